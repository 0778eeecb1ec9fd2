namespace TeldaLor
{
    partial class formCatalogosClientesAgrega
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
            this.l_clave = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.l_nombre = new System.Windows.Forms.Label();
            this.t_nombre = new System.Windows.Forms.TextBox();
            this.l_nombre2 = new System.Windows.Forms.Label();
            this.t_nombre2 = new System.Windows.Forms.TextBox();
            this.l_calle = new System.Windows.Forms.Label();
            this.t_calle = new System.Windows.Forms.TextBox();
            this.l_colonia = new System.Windows.Forms.Label();
            this.t_colonia = new System.Windows.Forms.TextBox();
            this.l_localidad = new System.Windows.Forms.Label();
            this.t_localidad = new System.Windows.Forms.TextBox();
            this.l_estado = new System.Windows.Forms.Label();
            this.t_estado = new System.Windows.Forms.TextBox();
            this.l_telefono = new System.Windows.Forms.Label();
            this.t_telefono = new System.Windows.Forms.TextBox();
            this.l_telefono2 = new System.Windows.Forms.Label();
            this.t_telefono2 = new System.Windows.Forms.TextBox();
            this.l_cp = new System.Windows.Forms.Label();
            this.t_cp = new System.Windows.Forms.TextBox();
            this.l_rfc = new System.Windows.Forms.Label();
            this.t_rfc = new System.Windows.Forms.TextBox();
            this.l_mail = new System.Windows.Forms.Label();
            this.t_mail = new System.Windows.Forms.TextBox();
            this.l_web = new System.Windows.Forms.Label();
            this.t_web = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_clave
            // 
            this.l_clave.AutoSize = true;
            this.l_clave.Location = new System.Drawing.Point(20, 23);
            this.l_clave.Name = "l_clave";
            this.l_clave.TabIndex = 0;
            this.l_clave.Text = "Clave";
            // 
            // t_clave
            // 
            this.t_clave.Location = new System.Drawing.Point(140, 20);
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(380, 23);
            this.t_clave.TabIndex = 1;
            this.t_clave.ReadOnly = true;
            this.t_clave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            // 
            // l_nombre
            // 
            this.l_nombre.AutoSize = true;
            this.l_nombre.Location = new System.Drawing.Point(20, 53);
            this.l_nombre.Name = "l_nombre";
            this.l_nombre.TabIndex = 2;
            this.l_nombre.Text = "Nombre";
            // 
            // t_nombre
            // 
            this.t_nombre.Location = new System.Drawing.Point(140, 50);
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(380, 23);
            this.t_nombre.TabIndex = 3;
            this.t_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_nombre.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_nombre2
            // 
            this.l_nombre2.AutoSize = true;
            this.l_nombre2.Location = new System.Drawing.Point(20, 83);
            this.l_nombre2.Name = "l_nombre2";
            this.l_nombre2.TabIndex = 4;
            this.l_nombre2.Text = "Nombre 2";
            // 
            // t_nombre2
            // 
            this.t_nombre2.Location = new System.Drawing.Point(140, 80);
            this.t_nombre2.Name = "t_nombre2";
            this.t_nombre2.Size = new System.Drawing.Size(380, 23);
            this.t_nombre2.TabIndex = 5;
            this.t_nombre2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_nombre2.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_calle
            // 
            this.l_calle.AutoSize = true;
            this.l_calle.Location = new System.Drawing.Point(20, 113);
            this.l_calle.Name = "l_calle";
            this.l_calle.TabIndex = 6;
            this.l_calle.Text = "Calle";
            // 
            // t_calle
            // 
            this.t_calle.Location = new System.Drawing.Point(140, 110);
            this.t_calle.Name = "t_calle";
            this.t_calle.Size = new System.Drawing.Size(380, 23);
            this.t_calle.TabIndex = 7;
            this.t_calle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_calle.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_colonia
            // 
            this.l_colonia.AutoSize = true;
            this.l_colonia.Location = new System.Drawing.Point(20, 143);
            this.l_colonia.Name = "l_colonia";
            this.l_colonia.TabIndex = 8;
            this.l_colonia.Text = "Colonia";
            // 
            // t_colonia
            // 
            this.t_colonia.Location = new System.Drawing.Point(140, 140);
            this.t_colonia.Name = "t_colonia";
            this.t_colonia.Size = new System.Drawing.Size(380, 23);
            this.t_colonia.TabIndex = 9;
            this.t_colonia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_colonia.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_localidad
            // 
            this.l_localidad.AutoSize = true;
            this.l_localidad.Location = new System.Drawing.Point(20, 173);
            this.l_localidad.Name = "l_localidad";
            this.l_localidad.TabIndex = 10;
            this.l_localidad.Text = "Localidad";
            // 
            // t_localidad
            // 
            this.t_localidad.Location = new System.Drawing.Point(140, 170);
            this.t_localidad.Name = "t_localidad";
            this.t_localidad.Size = new System.Drawing.Size(380, 23);
            this.t_localidad.TabIndex = 11;
            this.t_localidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_localidad.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_estado
            // 
            this.l_estado.AutoSize = true;
            this.l_estado.Location = new System.Drawing.Point(20, 203);
            this.l_estado.Name = "l_estado";
            this.l_estado.TabIndex = 12;
            this.l_estado.Text = "Estado";
            // 
            // t_estado
            // 
            this.t_estado.Location = new System.Drawing.Point(140, 200);
            this.t_estado.Name = "t_estado";
            this.t_estado.Size = new System.Drawing.Size(380, 23);
            this.t_estado.TabIndex = 13;
            this.t_estado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_estado.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_telefono
            // 
            this.l_telefono.AutoSize = true;
            this.l_telefono.Location = new System.Drawing.Point(20, 233);
            this.l_telefono.Name = "l_telefono";
            this.l_telefono.TabIndex = 14;
            this.l_telefono.Text = "Teléfono";
            // 
            // t_telefono
            // 
            this.t_telefono.Location = new System.Drawing.Point(140, 230);
            this.t_telefono.Name = "t_telefono";
            this.t_telefono.Size = new System.Drawing.Size(380, 23);
            this.t_telefono.TabIndex = 15;
            this.t_telefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_telefono.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_telefono2
            // 
            this.l_telefono2.AutoSize = true;
            this.l_telefono2.Location = new System.Drawing.Point(20, 263);
            this.l_telefono2.Name = "l_telefono2";
            this.l_telefono2.TabIndex = 16;
            this.l_telefono2.Text = "Teléfono 2";
            // 
            // t_telefono2
            // 
            this.t_telefono2.Location = new System.Drawing.Point(140, 260);
            this.t_telefono2.Name = "t_telefono2";
            this.t_telefono2.Size = new System.Drawing.Size(380, 23);
            this.t_telefono2.TabIndex = 17;
            this.t_telefono2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_telefono2.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_cp
            // 
            this.l_cp.AutoSize = true;
            this.l_cp.Location = new System.Drawing.Point(20, 293);
            this.l_cp.Name = "l_cp";
            this.l_cp.TabIndex = 18;
            this.l_cp.Text = "C.P.";
            // 
            // t_cp
            // 
            this.t_cp.Location = new System.Drawing.Point(140, 290);
            this.t_cp.Name = "t_cp";
            this.t_cp.Size = new System.Drawing.Size(380, 23);
            this.t_cp.TabIndex = 19;
            this.t_cp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_cp.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_rfc
            // 
            this.l_rfc.AutoSize = true;
            this.l_rfc.Location = new System.Drawing.Point(20, 323);
            this.l_rfc.Name = "l_rfc";
            this.l_rfc.TabIndex = 20;
            this.l_rfc.Text = "R.F.C.";
            // 
            // t_rfc
            // 
            this.t_rfc.Location = new System.Drawing.Point(140, 320);
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.Size = new System.Drawing.Size(380, 23);
            this.t_rfc.TabIndex = 21;
            this.t_rfc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            this.t_rfc.Leave += new System.EventHandler(this.t_Leave);
            // 
            // l_mail
            // 
            this.l_mail.AutoSize = true;
            this.l_mail.Location = new System.Drawing.Point(20, 353);
            this.l_mail.Name = "l_mail";
            this.l_mail.TabIndex = 22;
            this.l_mail.Text = "Correo";
            // 
            // t_mail
            // 
            this.t_mail.Location = new System.Drawing.Point(140, 350);
            this.t_mail.Name = "t_mail";
            this.t_mail.Size = new System.Drawing.Size(380, 23);
            this.t_mail.TabIndex = 23;
            this.t_mail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            // 
            // l_web
            // 
            this.l_web.AutoSize = true;
            this.l_web.Location = new System.Drawing.Point(20, 383);
            this.l_web.Name = "l_web";
            this.l_web.TabIndex = 24;
            this.l_web.Text = "Página web";
            // 
            // t_web
            // 
            this.t_web.Location = new System.Drawing.Point(140, 380);
            this.t_web.Name = "t_web";
            this.t_web.Size = new System.Drawing.Size(380, 23);
            this.t_web.TabIndex = 25;
            this.t_web.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_KeyPress);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(300, 425);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(100, 35);
            this.b_aceptar.TabIndex = 26;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(420, 425);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(100, 35);
            this.b_cancelar.TabIndex = 27;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formCatalogosClientesAgrega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(545, 475);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Name = "formCatalogosClientesAgrega";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del cliente";
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_web);
            this.Controls.Add(this.l_web);
            this.Controls.Add(this.t_mail);
            this.Controls.Add(this.l_mail);
            this.Controls.Add(this.t_rfc);
            this.Controls.Add(this.l_rfc);
            this.Controls.Add(this.t_cp);
            this.Controls.Add(this.l_cp);
            this.Controls.Add(this.t_telefono2);
            this.Controls.Add(this.l_telefono2);
            this.Controls.Add(this.t_telefono);
            this.Controls.Add(this.l_telefono);
            this.Controls.Add(this.t_estado);
            this.Controls.Add(this.l_estado);
            this.Controls.Add(this.t_localidad);
            this.Controls.Add(this.l_localidad);
            this.Controls.Add(this.t_colonia);
            this.Controls.Add(this.l_colonia);
            this.Controls.Add(this.t_calle);
            this.Controls.Add(this.l_calle);
            this.Controls.Add(this.t_nombre2);
            this.Controls.Add(this.l_nombre2);
            this.Controls.Add(this.t_nombre);
            this.Controls.Add(this.l_nombre);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.l_clave);
            this.Load += new System.EventHandler(this.formCatalogosClientesAgrega_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formCatalogosClientesAgrega_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label l_clave;
        private System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.Label l_nombre;
        private System.Windows.Forms.TextBox t_nombre;
        private System.Windows.Forms.Label l_nombre2;
        private System.Windows.Forms.TextBox t_nombre2;
        private System.Windows.Forms.Label l_calle;
        private System.Windows.Forms.TextBox t_calle;
        private System.Windows.Forms.Label l_colonia;
        private System.Windows.Forms.TextBox t_colonia;
        private System.Windows.Forms.Label l_localidad;
        private System.Windows.Forms.TextBox t_localidad;
        private System.Windows.Forms.Label l_estado;
        private System.Windows.Forms.TextBox t_estado;
        private System.Windows.Forms.Label l_telefono;
        private System.Windows.Forms.TextBox t_telefono;
        private System.Windows.Forms.Label l_telefono2;
        private System.Windows.Forms.TextBox t_telefono2;
        private System.Windows.Forms.Label l_cp;
        private System.Windows.Forms.TextBox t_cp;
        private System.Windows.Forms.Label l_rfc;
        private System.Windows.Forms.TextBox t_rfc;
        private System.Windows.Forms.Label l_mail;
        private System.Windows.Forms.TextBox t_mail;
        private System.Windows.Forms.Label l_web;
        private System.Windows.Forms.TextBox t_web;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
