namespace TeldaLor
{
    partial class formRegistro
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
            this.l_mensaje = new System.Windows.Forms.Label();
            this.l_propietario = new System.Windows.Forms.Label();
            this.t_propietario = new System.Windows.Forms.TextBox();
            this.l_empresa = new System.Windows.Forms.Label();
            this.t_empresa = new System.Windows.Forms.TextBox();
            this.l_giro = new System.Windows.Forms.Label();
            this.cb_giro = new System.Windows.Forms.ComboBox();
            this.l_version = new System.Windows.Forms.Label();
            this.cb_version = new System.Windows.Forms.ComboBox();
            this.l_clave = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.l_fechaprueba1 = new System.Windows.Forms.Label();
            this.dtp_fechaprueba1 = new System.Windows.Forms.DateTimePicker();
            this.l_fechaprueba2 = new System.Windows.Forms.Label();
            this.dtp_fechaprueba2 = new System.Windows.Forms.DateTimePicker();
            this.gb_series = new System.Windows.Forms.GroupBox();
            this.t_serie1 = new System.Windows.Forms.TextBox();
            this.t_serie2 = new System.Windows.Forms.TextBox();
            this.t_serie3 = new System.Windows.Forms.TextBox();
            this.t_serie4 = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.gb_series.SuspendLayout();
            this.SuspendLayout();
            // 
            // l_mensaje
            // 
            this.l_mensaje.Font = new System.Drawing.Font("Arial", 10F);
            this.l_mensaje.Location = new System.Drawing.Point(14, 12);
            this.l_mensaje.Name = "l_mensaje";
            this.l_mensaje.Size = new System.Drawing.Size(470, 20);
            this.l_mensaje.TabIndex = 0;
            this.l_mensaje.Text = "Escriba los datos de registro de su licencia.";
            // 
            // l_propietario
            // 
            this.l_propietario.AutoSize = true;
            this.l_propietario.Font = new System.Drawing.Font("Arial", 10F);
            this.l_propietario.Location = new System.Drawing.Point(14, 47);
            this.l_propietario.Name = "l_propietario";
            this.l_propietario.Size = new System.Drawing.Size(100, 16);
            this.l_propietario.TabIndex = 1;
            this.l_propietario.Text = "Propietario";
            // 
            // t_propietario
            // 
            this.t_propietario.Font = new System.Drawing.Font("Arial", 10F);
            this.t_propietario.Location = new System.Drawing.Point(130, 44);
            this.t_propietario.Name = "t_propietario";
            this.t_propietario.Size = new System.Drawing.Size(350, 23);
            this.t_propietario.TabIndex = 2;
            // 
            // l_empresa
            // 
            this.l_empresa.AutoSize = true;
            this.l_empresa.Font = new System.Drawing.Font("Arial", 10F);
            this.l_empresa.Location = new System.Drawing.Point(14, 81);
            this.l_empresa.Name = "l_empresa";
            this.l_empresa.Size = new System.Drawing.Size(100, 16);
            this.l_empresa.TabIndex = 3;
            this.l_empresa.Text = "Empresa";
            // 
            // t_empresa
            // 
            this.t_empresa.Font = new System.Drawing.Font("Arial", 10F);
            this.t_empresa.Location = new System.Drawing.Point(130, 78);
            this.t_empresa.Name = "t_empresa";
            this.t_empresa.Size = new System.Drawing.Size(350, 23);
            this.t_empresa.TabIndex = 4;
            // 
            // l_giro
            // 
            this.l_giro.AutoSize = true;
            this.l_giro.Font = new System.Drawing.Font("Arial", 10F);
            this.l_giro.Location = new System.Drawing.Point(14, 115);
            this.l_giro.Name = "l_giro";
            this.l_giro.Size = new System.Drawing.Size(100, 16);
            this.l_giro.TabIndex = 5;
            this.l_giro.Text = "Giro";
            // 
            // cb_giro
            // 
            this.cb_giro.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_giro.FormattingEnabled = true;
            this.cb_giro.Items.AddRange(new object[] {
            "",
            "OPTICA",
            "RESTAURANT"});
            this.cb_giro.Location = new System.Drawing.Point(130, 112);
            this.cb_giro.Name = "cb_giro";
            this.cb_giro.Size = new System.Drawing.Size(350, 24);
            this.cb_giro.TabIndex = 6;
            // 
            // l_version
            // 
            this.l_version.AutoSize = true;
            this.l_version.Font = new System.Drawing.Font("Arial", 10F);
            this.l_version.Location = new System.Drawing.Point(14, 149);
            this.l_version.Name = "l_version";
            this.l_version.Size = new System.Drawing.Size(100, 16);
            this.l_version.TabIndex = 7;
            this.l_version.Text = "Versión";
            // 
            // cb_version
            // 
            this.cb_version.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_version.FormattingEnabled = true;
            this.cb_version.Items.AddRange(new object[] {
            "Free"});
            this.cb_version.Location = new System.Drawing.Point(130, 146);
            this.cb_version.Name = "cb_version";
            this.cb_version.Size = new System.Drawing.Size(350, 24);
            this.cb_version.TabIndex = 8;
            // 
            // l_clave
            // 
            this.l_clave.AutoSize = true;
            this.l_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.l_clave.Location = new System.Drawing.Point(14, 183);
            this.l_clave.Name = "l_clave";
            this.l_clave.Size = new System.Drawing.Size(100, 16);
            this.l_clave.TabIndex = 9;
            this.l_clave.Text = "Clave";
            // 
            // t_clave
            // 
            this.t_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.t_clave.Location = new System.Drawing.Point(130, 180);
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(150, 23);
            this.t_clave.TabIndex = 10;
            // 
            // l_fechaprueba1
            // 
            this.l_fechaprueba1.AutoSize = true;
            this.l_fechaprueba1.Font = new System.Drawing.Font("Arial", 10F);
            this.l_fechaprueba1.Location = new System.Drawing.Point(14, 217);
            this.l_fechaprueba1.Name = "l_fechaprueba1";
            this.l_fechaprueba1.Size = new System.Drawing.Size(100, 16);
            this.l_fechaprueba1.TabIndex = 11;
            this.l_fechaprueba1.Text = "Prueba desde";
            // 
            // dtp_fechaprueba1
            // 
            this.dtp_fechaprueba1.Font = new System.Drawing.Font("Arial", 10F);
            this.dtp_fechaprueba1.CustomFormat = "dd/MM/yyyy";
            this.dtp_fechaprueba1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_fechaprueba1.ShowCheckBox = true;
            this.dtp_fechaprueba1.Location = new System.Drawing.Point(130, 214);
            this.dtp_fechaprueba1.Name = "dtp_fechaprueba1";
            this.dtp_fechaprueba1.Size = new System.Drawing.Size(150, 23);
            this.dtp_fechaprueba1.TabIndex = 12;
            // 
            // l_fechaprueba2
            // 
            this.l_fechaprueba2.AutoSize = true;
            this.l_fechaprueba2.Font = new System.Drawing.Font("Arial", 10F);
            this.l_fechaprueba2.Location = new System.Drawing.Point(14, 251);
            this.l_fechaprueba2.Name = "l_fechaprueba2";
            this.l_fechaprueba2.Size = new System.Drawing.Size(100, 16);
            this.l_fechaprueba2.TabIndex = 13;
            this.l_fechaprueba2.Text = "Prueba hasta";
            // 
            // dtp_fechaprueba2
            // 
            this.dtp_fechaprueba2.Font = new System.Drawing.Font("Arial", 10F);
            this.dtp_fechaprueba2.CustomFormat = "dd/MM/yyyy";
            this.dtp_fechaprueba2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_fechaprueba2.ShowCheckBox = true;
            this.dtp_fechaprueba2.Location = new System.Drawing.Point(130, 248);
            this.dtp_fechaprueba2.Name = "dtp_fechaprueba2";
            this.dtp_fechaprueba2.Size = new System.Drawing.Size(150, 23);
            this.dtp_fechaprueba2.TabIndex = 14;
            // 
            // gb_series
            // 
            this.gb_series.Controls.Add(this.t_serie1);
            this.gb_series.Controls.Add(this.t_serie2);
            this.gb_series.Controls.Add(this.t_serie3);
            this.gb_series.Controls.Add(this.t_serie4);
            this.gb_series.Font = new System.Drawing.Font("Arial", 10F);
            this.gb_series.Location = new System.Drawing.Point(14, 286);
            this.gb_series.Name = "gb_series";
            this.gb_series.Size = new System.Drawing.Size(466, 64);
            this.gb_series.TabIndex = 15;
            this.gb_series.TabStop = false;
            this.gb_series.Text = "Series";
            // 
            // t_serie1
            // 
            this.t_serie1.Font = new System.Drawing.Font("Arial", 10F);
            this.t_serie1.Location = new System.Drawing.Point(12, 26);
            this.t_serie1.Name = "t_serie1";
            this.t_serie1.Size = new System.Drawing.Size(100, 23);
            this.t_serie1.TabIndex = 0;
            // 
            // t_serie2
            // 
            this.t_serie2.Font = new System.Drawing.Font("Arial", 10F);
            this.t_serie2.Location = new System.Drawing.Point(124, 26);
            this.t_serie2.Name = "t_serie2";
            this.t_serie2.Size = new System.Drawing.Size(100, 23);
            this.t_serie2.TabIndex = 1;
            // 
            // t_serie3
            // 
            this.t_serie3.Font = new System.Drawing.Font("Arial", 10F);
            this.t_serie3.Location = new System.Drawing.Point(236, 26);
            this.t_serie3.Name = "t_serie3";
            this.t_serie3.Size = new System.Drawing.Size(100, 23);
            this.t_serie3.TabIndex = 2;
            // 
            // t_serie4
            // 
            this.t_serie4.Font = new System.Drawing.Font("Arial", 10F);
            this.t_serie4.Location = new System.Drawing.Point(348, 26);
            this.t_serie4.Name = "t_serie4";
            this.t_serie4.Size = new System.Drawing.Size(100, 23);
            this.t_serie4.TabIndex = 3;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(130, 366);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 34);
            this.b_aceptar.TabIndex = 16;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(280, 366);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 34);
            this.b_cancelar.TabIndex = 17;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            // 
            // formRegistro
            // 
            this.AcceptButton = this.b_aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(496, 416);
            this.Controls.Add(this.l_mensaje);
            this.Controls.Add(this.l_propietario);
            this.Controls.Add(this.t_propietario);
            this.Controls.Add(this.l_empresa);
            this.Controls.Add(this.t_empresa);
            this.Controls.Add(this.l_giro);
            this.Controls.Add(this.cb_giro);
            this.Controls.Add(this.l_version);
            this.Controls.Add(this.cb_version);
            this.Controls.Add(this.l_clave);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.l_fechaprueba1);
            this.Controls.Add(this.dtp_fechaprueba1);
            this.Controls.Add(this.l_fechaprueba2);
            this.Controls.Add(this.dtp_fechaprueba2);
            this.Controls.Add(this.gb_series);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formRegistro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registro";
            this.Load += new System.EventHandler(this.formRegistro_Load);
            this.gb_series.ResumeLayout(false);
            this.gb_series.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_mensaje;
        private System.Windows.Forms.Label l_propietario;
        private System.Windows.Forms.TextBox t_propietario;
        private System.Windows.Forms.Label l_empresa;
        private System.Windows.Forms.TextBox t_empresa;
        private System.Windows.Forms.Label l_giro;
        private System.Windows.Forms.ComboBox cb_giro;
        private System.Windows.Forms.Label l_version;
        private System.Windows.Forms.ComboBox cb_version;
        private System.Windows.Forms.Label l_clave;
        private System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.Label l_fechaprueba1;
        private System.Windows.Forms.DateTimePicker dtp_fechaprueba1;
        private System.Windows.Forms.Label l_fechaprueba2;
        private System.Windows.Forms.DateTimePicker dtp_fechaprueba2;
        private System.Windows.Forms.GroupBox gb_series;
        private System.Windows.Forms.TextBox t_serie1;
        private System.Windows.Forms.TextBox t_serie2;
        private System.Windows.Forms.TextBox t_serie3;
        private System.Windows.Forms.TextBox t_serie4;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
