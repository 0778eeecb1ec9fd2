namespace TeldaLor
{
    partial class formVentasProductosCfdiSimilar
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
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.ch_susticion = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_contrasenia = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_usuario = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_copias = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(369, 223);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 35);
            this.b_cancelar.TabIndex = 52;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(113, 223);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 35);
            this.b_aceptar.TabIndex = 51;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // ch_susticion
            // 
            this.ch_susticion.AutoSize = true;
            this.ch_susticion.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_susticion.Location = new System.Drawing.Point(14, 186);
            this.ch_susticion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_susticion.Name = "ch_susticion";
            this.ch_susticion.Size = new System.Drawing.Size(484, 20);
            this.ch_susticion.TabIndex = 50;
            this.ch_susticion.Text = "Es una sustitución. Poner leyenda en observaciones de la nueva factura";
            this.ch_susticion.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_contrasenia);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.t_usuario);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cb_copias);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(526, 162);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            // 
            // t_contrasenia
            // 
            this.t_contrasenia.Font = new System.Drawing.Font("Arial", 10F);
            this.t_contrasenia.Location = new System.Drawing.Point(389, 89);
            this.t_contrasenia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_contrasenia.Name = "t_contrasenia";
            this.t_contrasenia.PasswordChar = '*';
            this.t_contrasenia.Size = new System.Drawing.Size(116, 23);
            this.t_contrasenia.TabIndex = 5;
            this.t_contrasenia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_contrasenia_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(301, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Contraseña";
            // 
            // t_usuario
            // 
            this.t_usuario.Font = new System.Drawing.Font("Arial", 10F);
            this.t_usuario.Location = new System.Drawing.Point(90, 87);
            this.t_usuario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_usuario.Name = "t_usuario";
            this.t_usuario.Size = new System.Drawing.Size(116, 23);
            this.t_usuario.TabIndex = 3;
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(21, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Usuario";
            // 
            // cb_copias
            // 
            this.cb_copias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_copias.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_copias.FormattingEnabled = true;
            this.cb_copias.Location = new System.Drawing.Point(246, 24);
            this.cb_copias.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_copias.Name = "cb_copias";
            this.cb_copias.Size = new System.Drawing.Size(96, 24);
            this.cb_copias.TabIndex = 1;
            this.cb_copias.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_copias_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(110, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cantidad de copias";
            // 
            // formVentasProductosCfdiSimilar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(560, 282);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.ch_susticion);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formVentasProductosCfdiSimilar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CFDI similar";
            this.Load += new System.EventHandler(this.formVentasProductosCfdiSimilar_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.CheckBox ch_susticion;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_contrasenia;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_usuario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_copias;
        private System.Windows.Forms.Label label1;
    }
}
