namespace TeldaLor
{
    partial class formVentasArticulosAgrega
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_cuentapredial = new System.Windows.Forms.TextBox();
            this.l_cuentapredial = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ch_retencionisr = new System.Windows.Forms.CheckBox();
            this.ch_retencioniva = new System.Windows.Forms.CheckBox();
            this.t_porcentajeieps = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_porcentajeish = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.b_precioconiva = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.t_descuento = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.t_unidad = new System.Windows.Forms.TextBox();
            this.l_unidad = new System.Windows.Forms.Label();
            this.b_buscar = new System.Windows.Forms.Button();
            this.t_existencia = new System.Windows.Forms.TextBox();
            this.l_existencia = new System.Windows.Forms.Label();
            this.t_precio = new System.Windows.Forms.TextBox();
            this.l_precio = new System.Windows.Forms.Label();
            this.t_cantidad = new System.Windows.Forms.TextBox();
            this.l_cantidad = new System.Windows.Forms.Label();
            this.cb_descripcion = new System.Windows.Forms.ComboBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_codigo = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_cuentapredial);
            this.groupBox1.Controls.Add(this.l_cuentapredial);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.b_precioconiva);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_descuento);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.t_unidad);
            this.groupBox1.Controls.Add(this.l_unidad);
            this.groupBox1.Controls.Add(this.b_buscar);
            this.groupBox1.Controls.Add(this.t_existencia);
            this.groupBox1.Controls.Add(this.l_existencia);
            this.groupBox1.Controls.Add(this.t_precio);
            this.groupBox1.Controls.Add(this.l_precio);
            this.groupBox1.Controls.Add(this.t_cantidad);
            this.groupBox1.Controls.Add(this.l_cantidad);
            this.groupBox1.Controls.Add(this.cb_descripcion);
            this.groupBox1.Controls.Add(this.l_descripcion);
            this.groupBox1.Controls.Add(this.t_codigo);
            this.groupBox1.Controls.Add(this.l_codigo);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(796, 300);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            // 
            // t_cuentapredial
            // 
            this.t_cuentapredial.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cuentapredial.Location = new System.Drawing.Point(615, 105);
            this.t_cuentapredial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cuentapredial.MaxLength = 20;
            this.t_cuentapredial.Name = "t_cuentapredial";
            this.t_cuentapredial.Size = new System.Drawing.Size(165, 23);
            this.t_cuentapredial.TabIndex = 38;
            this.t_cuentapredial.Visible = false;
            this.t_cuentapredial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cuentapredial_KeyPress);
            // 
            // l_cuentapredial
            // 
            this.l_cuentapredial.AutoSize = true;
            this.l_cuentapredial.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cuentapredial.Location = new System.Drawing.Point(508, 108);
            this.l_cuentapredial.Name = "l_cuentapredial";
            this.l_cuentapredial.Size = new System.Drawing.Size(101, 16);
            this.l_cuentapredial.TabIndex = 39;
            this.l_cuentapredial.Text = "Cuenta predial";
            this.l_cuentapredial.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ch_retencionisr);
            this.groupBox2.Controls.Add(this.ch_retencioniva);
            this.groupBox2.Controls.Add(this.t_porcentajeieps);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.t_porcentajeish);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox2.Location = new System.Drawing.Point(10, 193);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(770, 82);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Impuestos especiales:";
            // 
            // ch_retencionisr
            // 
            this.ch_retencionisr.AutoSize = true;
            this.ch_retencionisr.Enabled = false;
            this.ch_retencionisr.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_retencionisr.Location = new System.Drawing.Point(630, 39);
            this.ch_retencionisr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_retencionisr.Name = "ch_retencionisr";
            this.ch_retencionisr.Size = new System.Drawing.Size(110, 20);
            this.ch_retencionisr.TabIndex = 36;
            this.ch_retencionisr.Text = "Retención isr";
            this.ch_retencionisr.UseVisualStyleBackColor = true;
            // 
            // ch_retencioniva
            // 
            this.ch_retencioniva.AutoSize = true;
            this.ch_retencioniva.Enabled = false;
            this.ch_retencioniva.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_retencioniva.Location = new System.Drawing.Point(485, 41);
            this.ch_retencioniva.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_retencioniva.Name = "ch_retencioniva";
            this.ch_retencioniva.Size = new System.Drawing.Size(113, 20);
            this.ch_retencioniva.TabIndex = 35;
            this.ch_retencioniva.Text = "Retención iva";
            this.ch_retencioniva.UseVisualStyleBackColor = true;
            // 
            // t_porcentajeieps
            // 
            this.t_porcentajeieps.Enabled = false;
            this.t_porcentajeieps.Font = new System.Drawing.Font("Arial", 10F);
            this.t_porcentajeieps.Location = new System.Drawing.Point(80, 37);
            this.t_porcentajeieps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_porcentajeieps.Name = "t_porcentajeieps";
            this.t_porcentajeieps.Size = new System.Drawing.Size(104, 23);
            this.t_porcentajeieps.TabIndex = 28;
            this.t_porcentajeieps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_porcentajeieps_KeyPress);
            this.t_porcentajeieps.Leave += new System.EventHandler(this.t_porcentajeieps_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F);
            this.label4.Location = new System.Drawing.Point(16, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 16);
            this.label4.TabIndex = 34;
            this.label4.Text = "Ieps %";
            // 
            // t_porcentajeish
            // 
            this.t_porcentajeish.Enabled = false;
            this.t_porcentajeish.Font = new System.Drawing.Font("Arial", 10F);
            this.t_porcentajeish.Location = new System.Drawing.Point(303, 37);
            this.t_porcentajeish.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_porcentajeish.Name = "t_porcentajeish";
            this.t_porcentajeish.Size = new System.Drawing.Size(112, 23);
            this.t_porcentajeish.TabIndex = 30;
            this.t_porcentajeish.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_porcentajeish_KeyPress);
            this.t_porcentajeish.Leave += new System.EventHandler(this.t_porcentajeish_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 10F);
            this.label6.Location = new System.Drawing.Point(248, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 16);
            this.label6.TabIndex = 32;
            this.label6.Text = "Ish %";
            // 
            // b_precioconiva
            // 
            this.b_precioconiva.Font = new System.Drawing.Font("Arial", 10F);
            this.b_precioconiva.Location = new System.Drawing.Point(434, 144);
            this.b_precioconiva.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_precioconiva.Name = "b_precioconiva";
            this.b_precioconiva.Size = new System.Drawing.Size(30, 28);
            this.b_precioconiva.TabIndex = 36;
            this.b_precioconiva.Text = "d";
            this.b_precioconiva.UseVisualStyleBackColor = true;
            this.b_precioconiva.Click += new System.EventHandler(this.b_precioconiva_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(672, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 16);
            this.label2.TabIndex = 31;
            this.label2.Text = "%";
            // 
            // t_descuento
            // 
            this.t_descuento.Font = new System.Drawing.Font("Arial", 10F);
            this.t_descuento.Location = new System.Drawing.Point(615, 144);
            this.t_descuento.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_descuento.Name = "t_descuento";
            this.t_descuento.Size = new System.Drawing.Size(49, 23);
            this.t_descuento.TabIndex = 14;
            this.t_descuento.Text = "0";
            this.t_descuento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descuento_KeyPress);
            this.t_descuento.Leave += new System.EventHandler(this.t_descuento_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(539, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 16);
            this.label1.TabIndex = 29;
            this.label1.Text = "Descuento";
            // 
            // t_unidad
            // 
            this.t_unidad.AcceptsReturn = true;
            this.t_unidad.Enabled = false;
            this.t_unidad.Font = new System.Drawing.Font("Arial", 10F);
            this.t_unidad.Location = new System.Drawing.Point(314, 105);
            this.t_unidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_unidad.Name = "t_unidad";
            this.t_unidad.Size = new System.Drawing.Size(112, 23);
            this.t_unidad.TabIndex = 8;
            // 
            // l_unidad
            // 
            this.l_unidad.AutoSize = true;
            this.l_unidad.Font = new System.Drawing.Font("Arial", 10F);
            this.l_unidad.Location = new System.Drawing.Point(259, 108);
            this.l_unidad.Name = "l_unidad";
            this.l_unidad.Size = new System.Drawing.Size(52, 16);
            this.l_unidad.TabIndex = 27;
            this.l_unidad.Text = "Unidad";
            // 
            // b_buscar
            // 
            this.b_buscar.Location = new System.Drawing.Point(750, 64);
            this.b_buscar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(30, 28);
            this.b_buscar.TabIndex = 25;
            this.b_buscar.Text = "&?";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // t_existencia
            // 
            this.t_existencia.Enabled = false;
            this.t_existencia.Font = new System.Drawing.Font("Arial", 10F);
            this.t_existencia.Location = new System.Drawing.Point(91, 105);
            this.t_existencia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_existencia.Name = "t_existencia";
            this.t_existencia.Size = new System.Drawing.Size(104, 23);
            this.t_existencia.TabIndex = 6;
            // 
            // l_existencia
            // 
            this.l_existencia.AutoSize = true;
            this.l_existencia.Font = new System.Drawing.Font("Arial", 10F);
            this.l_existencia.Location = new System.Drawing.Point(7, 108);
            this.l_existencia.Name = "l_existencia";
            this.l_existencia.Size = new System.Drawing.Size(71, 16);
            this.l_existencia.TabIndex = 25;
            this.l_existencia.Text = "Existencia";
            // 
            // t_precio
            // 
            this.t_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.t_precio.Location = new System.Drawing.Point(314, 144);
            this.t_precio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_precio.Name = "t_precio";
            this.t_precio.Size = new System.Drawing.Size(112, 23);
            this.t_precio.TabIndex = 12;
            this.t_precio.Text = "0";
            this.t_precio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_precio_KeyPress);
            this.t_precio.Leave += new System.EventHandler(this.t_precio_Leave);
            // 
            // l_precio
            // 
            this.l_precio.AutoSize = true;
            this.l_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.l_precio.Location = new System.Drawing.Point(259, 148);
            this.l_precio.Name = "l_precio";
            this.l_precio.Size = new System.Drawing.Size(48, 16);
            this.l_precio.TabIndex = 23;
            this.l_precio.Text = "Precio";
            // 
            // t_cantidad
            // 
            this.t_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cantidad.Location = new System.Drawing.Point(91, 144);
            this.t_cantidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new System.Drawing.Size(104, 23);
            this.t_cantidad.TabIndex = 10;
            this.t_cantidad.Text = "1";
            this.t_cantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidad_KeyPress);
            this.t_cantidad.Leave += new System.EventHandler(this.t_cantidad_Leave);
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cantidad.Location = new System.Drawing.Point(7, 148);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new System.Drawing.Size(65, 16);
            this.l_cantidad.TabIndex = 21;
            this.l_cantidad.Text = "Cantidad";
            // 
            // cb_descripcion
            // 
            this.cb_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_descripcion.FormattingEnabled = true;
            this.cb_descripcion.Location = new System.Drawing.Point(91, 66);
            this.cb_descripcion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_descripcion.Name = "cb_descripcion";
            this.cb_descripcion.Size = new System.Drawing.Size(651, 24);
            this.cb_descripcion.TabIndex = 4;
            this.cb_descripcion.SelectedIndexChanged += new System.EventHandler(this.cb_descripcion_SelectedIndexChanged);
            this.cb_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_descripcion_KeyPress);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descripcion.Location = new System.Drawing.Point(7, 70);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(82, 16);
            this.l_descripcion.TabIndex = 19;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_codigo.Location = new System.Drawing.Point(91, 28);
            this.t_codigo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_codigo.MaxLength = 13;
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(135, 23);
            this.t_codigo.TabIndex = 2;
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_codigo.Location = new System.Drawing.Point(7, 32);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(53, 16);
            this.l_codigo.TabIndex = 17;
            this.l_codigo.Text = "Código";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(510, 341);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 39);
            this.b_cancelar.TabIndex = 38;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(216, 341);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 39);
            this.b_aceptar.TabIndex = 37;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // formVentasArticulosAgrega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(829, 393);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formVentasArticulosAgrega";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del artículo para agregar a la factura";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formVentasArticulosAgrega_FormClosing);
            this.Load += new System.EventHandler(this.formVentasArticulosAgrega_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_descuento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_unidad;
        private System.Windows.Forms.Label l_unidad;
        private System.Windows.Forms.Button b_buscar;
        private System.Windows.Forms.TextBox t_existencia;
        private System.Windows.Forms.Label l_existencia;
        private System.Windows.Forms.TextBox t_precio;
        private System.Windows.Forms.Label l_precio;
        private System.Windows.Forms.TextBox t_cantidad;
        private System.Windows.Forms.Label l_cantidad;
        private System.Windows.Forms.ComboBox cb_descripcion;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ch_retencionisr;
        private System.Windows.Forms.CheckBox ch_retencioniva;
        private System.Windows.Forms.TextBox t_porcentajeieps;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox t_porcentajeish;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button b_precioconiva;
        private System.Windows.Forms.TextBox t_cuentapredial;
        private System.Windows.Forms.Label l_cuentapredial;
        private System.IO.Ports.SerialPort serialPort1;
    }
}
