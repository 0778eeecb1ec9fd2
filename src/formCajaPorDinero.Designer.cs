namespace TeldaLor
{
    partial class formCajaPorDinero
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cb_descripcion = new System.Windows.Forms.ComboBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_codigo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.t_dinero = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_kilos = new System.Windows.Forms.TextBox();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.t_precio = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cb_descripcion
            // 
            this.cb_descripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_descripcion.FormattingEnabled = true;
            this.cb_descripcion.Location = new System.Drawing.Point(121, 45);
            this.cb_descripcion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_descripcion.Name = "cb_descripcion";
            this.cb_descripcion.Size = new System.Drawing.Size(512, 24);
            this.cb_descripcion.TabIndex = 29;
            this.cb_descripcion.SelectedIndexChanged += new System.EventHandler(this.cb_descripcion_SelectedIndexChanged);
            this.cb_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_descripcion_KeyPress);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descripcion.Location = new System.Drawing.Point(21, 49);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(82, 16);
            this.l_descripcion.TabIndex = 28;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_codigo.Location = new System.Drawing.Point(121, 13);
            this.t_codigo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(135, 23);
            this.t_codigo.TabIndex = 27;
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_codigo.Location = new System.Drawing.Point(21, 17);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(53, 16);
            this.l_codigo.TabIndex = 26;
            this.l_codigo.Text = "Código";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(21, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 30;
            this.label1.Text = "Dinero";
            // 
            // t_dinero
            // 
            this.t_dinero.Font = new System.Drawing.Font("Arial", 10F);
            this.t_dinero.Location = new System.Drawing.Point(121, 78);
            this.t_dinero.Name = "t_dinero";
            this.t_dinero.Size = new System.Drawing.Size(100, 23);
            this.t_dinero.TabIndex = 31;
            this.t_dinero.TextChanged += new System.EventHandler(this.t_dinero_TextChanged);
            this.t_dinero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_dinero_KeyPress);
            this.t_dinero.Leave += new System.EventHandler(this.t_dinero_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(477, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 16);
            this.label2.TabIndex = 32;
            this.label2.Text = "Kgrs";
            // 
            // t_kilos
            // 
            this.t_kilos.Enabled = false;
            this.t_kilos.Font = new System.Drawing.Font("Arial", 10F);
            this.t_kilos.Location = new System.Drawing.Point(520, 78);
            this.t_kilos.Name = "t_kilos";
            this.t_kilos.Size = new System.Drawing.Size(100, 23);
            this.t_kilos.TabIndex = 33;
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(372, 126);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 38);
            this.b_cancelar.TabIndex = 39;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(169, 126);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 38);
            this.b_aceptar.TabIndex = 38;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(255, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 16);
            this.label3.TabIndex = 40;
            this.label3.Text = "Precio";
            // 
            // t_precio
            // 
            this.t_precio.Enabled = false;
            this.t_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.t_precio.Location = new System.Drawing.Point(315, 80);
            this.t_precio.Name = "t_precio";
            this.t_precio.Size = new System.Drawing.Size(100, 23);
            this.t_precio.TabIndex = 41;
            // 
            // formCajaPorDinero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(655, 191);
            this.ControlBox = false;
            this.Controls.Add(this.t_precio);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_kilos);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_dinero);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_descripcion);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.l_codigo);
            this.Name = "formCajaPorDinero";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Por dinero";
            this.Load += new System.EventHandler(this.formCajaPorDinero_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cb_descripcion;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_dinero;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_kilos;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_precio;
    }
}
