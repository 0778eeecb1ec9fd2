namespace TeldaLor
{
    partial class formInventarioNuevoAjuste
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.l_nota = new System.Windows.Forms.Label();
            this.t_concepto = new System.Windows.Forms.TextBox();
            this.l_concepto = new System.Windows.Forms.Label();
            this.t_cantidad = new System.Windows.Forms.TextBox();
            this.l_cantidad = new System.Windows.Forms.Label();
            this.cb_descripcion = new System.Windows.Forms.ComboBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_codigo = new System.Windows.Forms.Label();
            this.cb_almacen = new System.Windows.Forms.ComboBox();
            this.l_inventario = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(388, 213);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 38);
            this.b_cancelar.TabIndex = 7;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(210, 213);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 38);
            this.b_aceptar.TabIndex = 6;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.l_nota);
            this.groupBox1.Controls.Add(this.t_concepto);
            this.groupBox1.Controls.Add(this.l_concepto);
            this.groupBox1.Controls.Add(this.t_cantidad);
            this.groupBox1.Controls.Add(this.l_cantidad);
            this.groupBox1.Controls.Add(this.cb_descripcion);
            this.groupBox1.Controls.Add(this.l_descripcion);
            this.groupBox1.Controls.Add(this.t_codigo);
            this.groupBox1.Controls.Add(this.l_codigo);
            this.groupBox1.Controls.Add(this.cb_almacen);
            this.groupBox1.Controls.Add(this.l_inventario);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(660, 190);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // l_nota
            // 
            this.l_nota.AutoSize = true;
            this.l_nota.Font = new System.Drawing.Font("Arial", 10F);
            this.l_nota.Location = new System.Drawing.Point(217, 118);
            this.l_nota.Name = "l_nota";
            this.l_nota.Size = new System.Drawing.Size(435, 16);
            this.l_nota.TabIndex = 20;
            this.l_nota.Text = "Si desea descontar la cantidad del inventario, escribala en negativo";
            this.l_nota.Click += new System.EventHandler(this.l_nota_Click);
            // 
            // t_concepto
            // 
            this.t_concepto.Font = new System.Drawing.Font("Arial", 10F);
            this.t_concepto.Location = new System.Drawing.Point(94, 146);
            this.t_concepto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_concepto.Name = "t_concepto";
            this.t_concepto.Size = new System.Drawing.Size(502, 23);
            this.t_concepto.TabIndex = 19;
            this.t_concepto.TextChanged += new System.EventHandler(this.t_concepto_TextChanged);
            this.t_concepto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_concepto_KeyPress);
            this.t_concepto.Leave += new System.EventHandler(this.t_concepto_Leave);
            // 
            // l_concepto
            // 
            this.l_concepto.AutoSize = true;
            this.l_concepto.Font = new System.Drawing.Font("Arial", 10F);
            this.l_concepto.Location = new System.Drawing.Point(7, 150);
            this.l_concepto.Name = "l_concepto";
            this.l_concepto.Size = new System.Drawing.Size(69, 16);
            this.l_concepto.TabIndex = 18;
            this.l_concepto.Text = "Concepto";
            this.l_concepto.Click += new System.EventHandler(this.l_concepto_Click);
            // 
            // t_cantidad
            // 
            this.t_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cantidad.Location = new System.Drawing.Point(94, 114);
            this.t_cantidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new System.Drawing.Size(115, 23);
            this.t_cantidad.TabIndex = 17;
            this.t_cantidad.TextChanged += new System.EventHandler(this.t_cantidad_TextChanged);
            this.t_cantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidad_KeyPress);
            this.t_cantidad.Leave += new System.EventHandler(this.t_cantidad_Leave);
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cantidad.Location = new System.Drawing.Point(7, 118);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new System.Drawing.Size(65, 16);
            this.l_cantidad.TabIndex = 16;
            this.l_cantidad.Text = "Cantidad";
            this.l_cantidad.Click += new System.EventHandler(this.l_cantidad_Click);
            // 
            // cb_descripcion
            // 
            this.cb_descripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_descripcion.FormattingEnabled = true;
            this.cb_descripcion.Location = new System.Drawing.Point(94, 81);
            this.cb_descripcion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_descripcion.Name = "cb_descripcion";
            this.cb_descripcion.Size = new System.Drawing.Size(502, 24);
            this.cb_descripcion.TabIndex = 15;
            this.cb_descripcion.SelectedIndexChanged += new System.EventHandler(this.cb_descripcion_SelectedIndexChanged);
            this.cb_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_descripcion_KeyPress);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descripcion.Location = new System.Drawing.Point(7, 85);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(82, 16);
            this.l_descripcion.TabIndex = 14;
            this.l_descripcion.Text = "Descripción";
            this.l_descripcion.Click += new System.EventHandler(this.l_descripcion_Click);
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_codigo.Location = new System.Drawing.Point(94, 49);
            this.t_codigo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(140, 23);
            this.t_codigo.TabIndex = 13;
            this.t_codigo.TextChanged += new System.EventHandler(this.t_codigo_TextChanged);
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_codigo.Location = new System.Drawing.Point(7, 53);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(53, 16);
            this.l_codigo.TabIndex = 12;
            this.l_codigo.Text = "Código";
            this.l_codigo.Click += new System.EventHandler(this.l_codigo_Click);
            // 
            // cb_almacen
            // 
            this.cb_almacen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_almacen.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_almacen.FormattingEnabled = true;
            this.cb_almacen.Items.AddRange(new object[] {
            "Punto de venta",
            "Almacén 1"});
            this.cb_almacen.Location = new System.Drawing.Point(94, 16);
            this.cb_almacen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_almacen.Name = "cb_almacen";
            this.cb_almacen.Size = new System.Drawing.Size(140, 24);
            this.cb_almacen.TabIndex = 3;
            this.cb_almacen.SelectedIndexChanged += new System.EventHandler(this.cb_almacen_SelectedIndexChanged);
            this.cb_almacen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_almacen_KeyPress);
            // 
            // l_inventario
            // 
            this.l_inventario.AutoSize = true;
            this.l_inventario.Font = new System.Drawing.Font("Arial", 10F);
            this.l_inventario.Location = new System.Drawing.Point(7, 20);
            this.l_inventario.Name = "l_inventario";
            this.l_inventario.Size = new System.Drawing.Size(70, 16);
            this.l_inventario.TabIndex = 2;
            this.l_inventario.Text = "Inventario";
            this.l_inventario.Click += new System.EventHandler(this.l_inventario_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // formInventarioNuevoAjuste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(686, 271);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formInventarioNuevoAjuste";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de ajuste";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formInventarioNuevoAjuste_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formInventarioNuevoAjuste_FormClosed);
            this.Load += new System.EventHandler(this.formInventarioNuevoAjuste_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label l_nota;
        private System.Windows.Forms.TextBox t_concepto;
        private System.Windows.Forms.Label l_concepto;
        private System.Windows.Forms.TextBox t_cantidad;
        private System.Windows.Forms.Label l_cantidad;
        private System.Windows.Forms.ComboBox cb_descripcion;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.ComboBox cb_almacen;
        private System.Windows.Forms.Label l_inventario;
        private System.IO.Ports.SerialPort serialPort1;
    }
}
