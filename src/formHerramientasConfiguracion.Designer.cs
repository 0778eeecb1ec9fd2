namespace TeldaLor
{
    partial class formHerramientasConfiguracion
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.l_servicios = new System.Windows.Forms.Label();
            this.t_servicios = new System.Windows.Forms.TextBox();
            this.l_cedulaespecialidad = new System.Windows.Forms.Label();
            this.t_cedulaespecialidad = new System.Windows.Forms.TextBox();
            this.l_cedulaprofesional = new System.Windows.Forms.Label();
            this.t_cedulaprofesional = new System.Windows.Forms.TextBox();
            this.cb_regimen = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.t_email = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.t_telefono = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.t_estado = new System.Windows.Forms.TextBox();
            this.t_referencia = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.t_pais = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.t_localidad = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.t_num_int = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.t_cp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.t_colonia = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.t_num_ext = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_rfc = new System.Windows.Forms.TextBox();
            this.l_rfc = new System.Windows.Forms.Label();
            this.t_municipio = new System.Windows.Forms.TextBox();
            this.l_municipio = new System.Windows.Forms.Label();
            this.t_calle = new System.Windows.Forms.TextBox();
            this.l_direccion = new System.Windows.Forms.Label();
            this.t_password = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.t_factura_siguiente = new System.Windows.Forms.TextBox();
            this.l_factura_siguiente = new System.Windows.Forms.Label();
            this.cb_serie = new System.Windows.Forms.ComboBox();
            this.t_folio_siguiente = new System.Windows.Forms.TextBox();
            this.l_folio_siguiente = new System.Windows.Forms.Label();
            this.t_turno = new System.Windows.Forms.TextBox();
            this.l_turno = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_fecha = new System.Windows.Forms.Label();
            this.t_iva = new System.Windows.Forms.TextBox();
            this.l_iva = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.t_notaserie = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.t_nota_siguiente = new System.Windows.Forms.TextBox();
            this.t_folioserie = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.t_usuario = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.t_expedicionpais = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.t_expedicioncp = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.t_expedicionestado = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.t_expedicionmunicipio = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.t_expedicionreferencia = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.t_expedicionlocalidad = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.t_expedicioncolonia = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.t_expedicionnumerointerior = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.t_expedicionnumeroexterior = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.t_expedicioncalle = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.b_eliminarimg = new System.Windows.Forms.Button();
            this.b_examinarimg = new System.Windows.Forms.Button();
            this.t_imagenarticulo = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.b_abrirllave = new System.Windows.Forms.Button();
            this.b_abrircertificado = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.t_passwordllave = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.t_llavecertificado = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.t_certificado = new System.Windows.Forms.TextBox();
            this.t_passwordpac = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t_imagenarticulo)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(550, 564);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 17;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(371, 565);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 16;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.l_servicios);
            this.groupBox1.Controls.Add(this.t_servicios);
            this.groupBox1.Controls.Add(this.l_cedulaespecialidad);
            this.groupBox1.Controls.Add(this.t_cedulaespecialidad);
            this.groupBox1.Controls.Add(this.l_cedulaprofesional);
            this.groupBox1.Controls.Add(this.t_cedulaprofesional);
            this.groupBox1.Controls.Add(this.cb_regimen);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.t_email);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.t_telefono);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.t_estado);
            this.groupBox1.Controls.Add(this.t_referencia);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.t_pais);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.t_localidad);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.t_num_int);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.t_cp);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.t_colonia);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.t_num_ext);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.t_rfc);
            this.groupBox1.Controls.Add(this.l_rfc);
            this.groupBox1.Controls.Add(this.t_municipio);
            this.groupBox1.Controls.Add(this.l_municipio);
            this.groupBox1.Controls.Add(this.t_calle);
            this.groupBox1.Controls.Add(this.l_direccion);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(668, 258);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos de la empresa:";
            // 
            // l_servicios
            // 
            this.l_servicios.AutoSize = true;
            this.l_servicios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_servicios.Location = new System.Drawing.Point(7, 235);
            this.l_servicios.Name = "l_servicios";
            this.l_servicios.Size = new System.Drawing.Size(50, 13);
            this.l_servicios.TabIndex = 69;
            this.l_servicios.Text = "Servicios";
            this.l_servicios.Visible = false;
            // 
            // t_servicios
            // 
            this.t_servicios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_servicios.Location = new System.Drawing.Point(65, 232);
            this.t_servicios.MaxLength = 100;
            this.t_servicios.Name = "t_servicios";
            this.t_servicios.Size = new System.Drawing.Size(570, 20);
            this.t_servicios.TabIndex = 68;
            this.t_servicios.Visible = false;
            this.t_servicios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_servicios_KeyPress);
            this.t_servicios.Leave += new System.EventHandler(this.t_servicios_Leave);
            // 
            // l_cedulaespecialidad
            // 
            this.l_cedulaespecialidad.AutoSize = true;
            this.l_cedulaespecialidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_cedulaespecialidad.Location = new System.Drawing.Point(314, 214);
            this.l_cedulaespecialidad.Name = "l_cedulaespecialidad";
            this.l_cedulaespecialidad.Size = new System.Drawing.Size(52, 13);
            this.l_cedulaespecialidad.TabIndex = 67;
            this.l_cedulaespecialidad.Text = "Céd. esp.";
            this.l_cedulaespecialidad.Visible = false;
            // 
            // t_cedulaespecialidad
            // 
            this.t_cedulaespecialidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_cedulaespecialidad.Location = new System.Drawing.Point(366, 209);
            this.t_cedulaespecialidad.MaxLength = 40;
            this.t_cedulaespecialidad.Name = "t_cedulaespecialidad";
            this.t_cedulaespecialidad.Size = new System.Drawing.Size(269, 20);
            this.t_cedulaespecialidad.TabIndex = 66;
            this.t_cedulaespecialidad.Visible = false;
            this.t_cedulaespecialidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cedulaespecialidad_KeyPress);
            this.t_cedulaespecialidad.Leave += new System.EventHandler(this.t_cedulaespecialidad_Leave);
            // 
            // l_cedulaprofesional
            // 
            this.l_cedulaprofesional.AutoSize = true;
            this.l_cedulaprofesional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_cedulaprofesional.Location = new System.Drawing.Point(7, 212);
            this.l_cedulaprofesional.Name = "l_cedulaprofesional";
            this.l_cedulaprofesional.Size = new System.Drawing.Size(53, 13);
            this.l_cedulaprofesional.TabIndex = 65;
            this.l_cedulaprofesional.Text = "Céd. prof.";
            this.l_cedulaprofesional.Visible = false;
            // 
            // t_cedulaprofesional
            // 
            this.t_cedulaprofesional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_cedulaprofesional.Location = new System.Drawing.Point(65, 209);
            this.t_cedulaprofesional.MaxLength = 40;
            this.t_cedulaprofesional.Name = "t_cedulaprofesional";
            this.t_cedulaprofesional.Size = new System.Drawing.Size(243, 20);
            this.t_cedulaprofesional.TabIndex = 64;
            this.t_cedulaprofesional.Visible = false;
            this.t_cedulaprofesional.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cedulaprofesional_KeyPress);
            this.t_cedulaprofesional.Leave += new System.EventHandler(this.t_cedulaprofesional_Leave);
            // 
            // cb_regimen
            // 
            this.cb_regimen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_regimen.FormattingEnabled = true;
            this.cb_regimen.Location = new System.Drawing.Point(66, 153);
            this.cb_regimen.Name = "cb_regimen";
            this.cb_regimen.Size = new System.Drawing.Size(569, 21);
            this.cb_regimen.TabIndex = 63;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(8, 156);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(49, 13);
            this.label35.TabIndex = 62;
            this.label35.Text = "Régimen";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(315, 186);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(35, 13);
            this.label39.TabIndex = 61;
            this.label39.Text = "E-mail";
            // 
            // t_email
            // 
            this.t_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_email.Location = new System.Drawing.Point(366, 183);
            this.t_email.MaxLength = 50;
            this.t_email.Name = "t_email";
            this.t_email.Size = new System.Drawing.Size(269, 20);
            this.t_email.TabIndex = 13;
            this.t_email.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_email_KeyPress);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(8, 186);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(49, 13);
            this.label40.TabIndex = 60;
            this.label40.Text = "Teléfono";
            // 
            // t_telefono
            // 
            this.t_telefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_telefono.Location = new System.Drawing.Point(66, 183);
            this.t_telefono.MaxLength = 30;
            this.t_telefono.Name = "t_telefono";
            this.t_telefono.Size = new System.Drawing.Size(243, 20);
            this.t_telefono.TabIndex = 12;
            this.t_telefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_telefono_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(348, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 48;
            this.label10.Text = "Estado";
            // 
            // t_estado
            // 
            this.t_estado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_estado.Location = new System.Drawing.Point(401, 101);
            this.t_estado.MaxLength = 30;
            this.t_estado.Name = "t_estado";
            this.t_estado.Size = new System.Drawing.Size(234, 20);
            this.t_estado.TabIndex = 8;
            this.t_estado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_estado_KeyPress);
            this.t_estado.Leave += new System.EventHandler(this.t_estado_Leave);
            // 
            // t_referencia
            // 
            this.t_referencia.Location = new System.Drawing.Point(401, 75);
            this.t_referencia.Name = "t_referencia";
            this.t_referencia.Size = new System.Drawing.Size(234, 20);
            this.t_referencia.TabIndex = 7;
            this.t_referencia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_referencia_KeyPress);
            this.t_referencia.Leave += new System.EventHandler(this.t_referencia_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(336, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 13);
            this.label9.TabIndex = 46;
            this.label9.Text = "Referencia";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(332, 130);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(237, 13);
            this.label32.TabIndex = 44;
            this.label32.Text = "(Cuando es México el campo puede estar vacío)";
            // 
            // t_pais
            // 
            this.t_pais.Location = new System.Drawing.Point(201, 127);
            this.t_pais.Name = "t_pais";
            this.t_pais.Size = new System.Drawing.Size(125, 20);
            this.t_pais.TabIndex = 10;
            this.t_pais.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_pais_KeyPress);
            this.t_pais.Leave += new System.EventHandler(this.t_pais_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(166, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 32;
            this.label8.Text = "País";
            // 
            // t_localidad
            // 
            this.t_localidad.Location = new System.Drawing.Point(66, 75);
            this.t_localidad.Name = "t_localidad";
            this.t_localidad.Size = new System.Drawing.Size(261, 20);
            this.t_localidad.TabIndex = 6;
            this.t_localidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_localidad_KeyPress);
            this.t_localidad.Leave += new System.EventHandler(this.t_localidad_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "Localidad";
            // 
            // t_num_int
            // 
            this.t_num_int.Location = new System.Drawing.Point(247, 49);
            this.t_num_int.Name = "t_num_int";
            this.t_num_int.Size = new System.Drawing.Size(80, 20);
            this.t_num_int.TabIndex = 4;
            this.t_num_int.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_num_int_KeyPress);
            this.t_num_int.Leave += new System.EventHandler(this.t_num_int_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(179, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "No. Interior";
            // 
            // t_cp
            // 
            this.t_cp.AccessibleDescription = "";
            this.t_cp.AccessibleName = "";
            this.t_cp.Location = new System.Drawing.Point(65, 127);
            this.t_cp.Name = "t_cp";
            this.t_cp.Size = new System.Drawing.Size(87, 20);
            this.t_cp.TabIndex = 9;
            this.t_cp.Tag = "";
            this.t_cp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cp_KeyPress);
            this.t_cp.Leave += new System.EventHandler(this.t_cp_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 130);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "CP";
            // 
            // t_colonia
            // 
            this.t_colonia.Location = new System.Drawing.Point(384, 49);
            this.t_colonia.Name = "t_colonia";
            this.t_colonia.Size = new System.Drawing.Size(251, 20);
            this.t_colonia.TabIndex = 5;
            this.t_colonia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_colonia_KeyPress);
            this.t_colonia.Leave += new System.EventHandler(this.t_colonia_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(336, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Colonia";
            // 
            // t_num_ext
            // 
            this.t_num_ext.Location = new System.Drawing.Point(85, 49);
            this.t_num_ext.Name = "t_num_ext";
            this.t_num_ext.Size = new System.Drawing.Size(80, 20);
            this.t_num_ext.TabIndex = 3;
            this.t_num_ext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_num_KeyPress);
            this.t_num_ext.Leave += new System.EventHandler(this.t_num_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "No. Exterior";
            // 
            // t_rfc
            // 
            this.t_rfc.Location = new System.Drawing.Point(52, 23);
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.Size = new System.Drawing.Size(275, 20);
            this.t_rfc.TabIndex = 1;
            this.t_rfc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_rfc_KeyPress);
            this.t_rfc.Leave += new System.EventHandler(this.t_rfc_Leave);
            // 
            // l_rfc
            // 
            this.l_rfc.AutoSize = true;
            this.l_rfc.Location = new System.Drawing.Point(18, 26);
            this.l_rfc.Name = "l_rfc";
            this.l_rfc.Size = new System.Drawing.Size(28, 13);
            this.l_rfc.TabIndex = 4;
            this.l_rfc.Text = "RFC";
            // 
            // t_municipio
            // 
            this.t_municipio.Location = new System.Drawing.Point(66, 101);
            this.t_municipio.Name = "t_municipio";
            this.t_municipio.Size = new System.Drawing.Size(261, 20);
            this.t_municipio.TabIndex = 8;
            this.t_municipio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_ciudad_KeyPress);
            this.t_municipio.Leave += new System.EventHandler(this.t_ciudad_Leave);
            // 
            // l_municipio
            // 
            this.l_municipio.AutoSize = true;
            this.l_municipio.Location = new System.Drawing.Point(8, 104);
            this.l_municipio.Name = "l_municipio";
            this.l_municipio.Size = new System.Drawing.Size(52, 13);
            this.l_municipio.TabIndex = 2;
            this.l_municipio.Text = "Municipio";
            // 
            // t_calle
            // 
            this.t_calle.Location = new System.Drawing.Point(384, 23);
            this.t_calle.Name = "t_calle";
            this.t_calle.Size = new System.Drawing.Size(251, 20);
            this.t_calle.TabIndex = 2;
            this.t_calle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_direccion_KeyPress);
            this.t_calle.Leave += new System.EventHandler(this.t_direccion_Leave);
            // 
            // l_direccion
            // 
            this.l_direccion.AutoSize = true;
            this.l_direccion.Location = new System.Drawing.Point(348, 26);
            this.l_direccion.Name = "l_direccion";
            this.l_direccion.Size = new System.Drawing.Size(30, 13);
            this.l_direccion.TabIndex = 0;
            this.l_direccion.Text = "Calle";
            // 
            // t_password
            // 
            this.t_password.Location = new System.Drawing.Point(353, 19);
            this.t_password.Name = "t_password";
            this.t_password.PasswordChar = '*';
            this.t_password.Size = new System.Drawing.Size(100, 20);
            this.t_password.TabIndex = 15;
            this.t_password.UseSystemPasswordChar = true;
            this.t_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_password_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(263, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Clave de acceso";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Usuario";
            // 
            // t_factura_siguiente
            // 
            this.t_factura_siguiente.Location = new System.Drawing.Point(95, 53);
            this.t_factura_siguiente.Name = "t_factura_siguiente";
            this.t_factura_siguiente.Size = new System.Drawing.Size(94, 20);
            this.t_factura_siguiente.TabIndex = 16;
            this.t_factura_siguiente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_factura_siguiente_KeyPress);
            this.t_factura_siguiente.Leave += new System.EventHandler(this.t_factura_siguiente_Leave);
            // 
            // l_factura_siguiente
            // 
            this.l_factura_siguiente.AutoSize = true;
            this.l_factura_siguiente.Location = new System.Drawing.Point(9, 56);
            this.l_factura_siguiente.Name = "l_factura_siguiente";
            this.l_factura_siguiente.Size = new System.Drawing.Size(43, 13);
            this.l_factura_siguiente.TabIndex = 15;
            this.l_factura_siguiente.Text = "Factura";
            // 
            // cb_serie
            // 
            this.cb_serie.FormattingEnabled = true;
            this.cb_serie.Items.AddRange(new object[] {
            "",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I"});
            this.cb_serie.Location = new System.Drawing.Point(196, 27);
            this.cb_serie.Name = "cb_serie";
            this.cb_serie.Size = new System.Drawing.Size(49, 21);
            this.cb_serie.TabIndex = 15;
            // 
            // t_folio_siguiente
            // 
            this.t_folio_siguiente.Location = new System.Drawing.Point(95, 27);
            this.t_folio_siguiente.Name = "t_folio_siguiente";
            this.t_folio_siguiente.Size = new System.Drawing.Size(95, 20);
            this.t_folio_siguiente.TabIndex = 14;
            this.t_folio_siguiente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_folio_siguiente_KeyPress);
            this.t_folio_siguiente.Leave += new System.EventHandler(this.t_folio_siguiente_Leave);
            // 
            // l_folio_siguiente
            // 
            this.l_folio_siguiente.AutoSize = true;
            this.l_folio_siguiente.Location = new System.Drawing.Point(9, 30);
            this.l_folio_siguiente.Name = "l_folio_siguiente";
            this.l_folio_siguiente.Size = new System.Drawing.Size(50, 13);
            this.l_folio_siguiente.TabIndex = 12;
            this.l_folio_siguiente.Text = "Remisión";
            // 
            // t_turno
            // 
            this.t_turno.Location = new System.Drawing.Point(209, 26);
            this.t_turno.Name = "t_turno";
            this.t_turno.Size = new System.Drawing.Size(52, 20);
            this.t_turno.TabIndex = 18;
            this.t_turno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_turno_KeyPress);
            this.t_turno.Leave += new System.EventHandler(this.t_turno_Leave);
            // 
            // l_turno
            // 
            this.l_turno.AutoSize = true;
            this.l_turno.Location = new System.Drawing.Point(166, 29);
            this.l_turno.Name = "l_turno";
            this.l_turno.Size = new System.Drawing.Size(35, 13);
            this.l_turno.TabIndex = 10;
            this.l_turno.Text = "Turno";
            // 
            // t_fecha
            // 
            this.t_fecha.Location = new System.Drawing.Point(52, 26);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(101, 20);
            this.t_fecha.TabIndex = 17;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Location = new System.Drawing.Point(9, 29);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(37, 13);
            this.l_fecha.TabIndex = 8;
            this.l_fecha.Text = "Fecha";
            // 
            // t_iva
            // 
            this.t_iva.Enabled = false;
            this.t_iva.Location = new System.Drawing.Point(52, 50);
            this.t_iva.Name = "t_iva";
            this.t_iva.Size = new System.Drawing.Size(50, 20);
            this.t_iva.TabIndex = 19;
            this.t_iva.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_iva_KeyPress);
            this.t_iva.Leave += new System.EventHandler(this.t_iva_Leave);
            // 
            // l_iva
            // 
            this.l_iva.AutoSize = true;
            this.l_iva.Location = new System.Drawing.Point(24, 53);
            this.l_iva.Name = "l_iva";
            this.l_iva.Size = new System.Drawing.Size(22, 13);
            this.l_iva.TabIndex = 6;
            this.l_iva.Text = "Iva";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.l_fecha);
            this.groupBox2.Controls.Add(this.l_iva);
            this.groupBox2.Controls.Add(this.t_iva);
            this.groupBox2.Controls.Add(this.t_fecha);
            this.groupBox2.Controls.Add(this.l_turno);
            this.groupBox2.Controls.Add(this.t_turno);
            this.groupBox2.Location = new System.Drawing.Point(686, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(267, 81);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fecha y turno:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.t_notaserie);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.t_nota_siguiente);
            this.groupBox3.Controls.Add(this.t_folioserie);
            this.groupBox3.Controls.Add(this.l_folio_siguiente);
            this.groupBox3.Controls.Add(this.t_folio_siguiente);
            this.groupBox3.Controls.Add(this.cb_serie);
            this.groupBox3.Controls.Add(this.l_factura_siguiente);
            this.groupBox3.Controls.Add(this.t_factura_siguiente);
            this.groupBox3.Location = new System.Drawing.Point(686, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(267, 105);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Folios usados";
            // 
            // t_notaserie
            // 
            this.t_notaserie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_notaserie.Location = new System.Drawing.Point(196, 79);
            this.t_notaserie.MaxLength = 3;
            this.t_notaserie.Name = "t_notaserie";
            this.t_notaserie.Size = new System.Drawing.Size(51, 20);
            this.t_notaserie.TabIndex = 48;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 82);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 13);
            this.label11.TabIndex = 46;
            this.label11.Text = "Nota de crédito";
            // 
            // t_nota_siguiente
            // 
            this.t_nota_siguiente.Location = new System.Drawing.Point(95, 79);
            this.t_nota_siguiente.Name = "t_nota_siguiente";
            this.t_nota_siguiente.Size = new System.Drawing.Size(94, 20);
            this.t_nota_siguiente.TabIndex = 47;
            // 
            // t_folioserie
            // 
            this.t_folioserie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_folioserie.Location = new System.Drawing.Point(196, 53);
            this.t_folioserie.MaxLength = 3;
            this.t_folioserie.Name = "t_folioserie";
            this.t_folioserie.Size = new System.Drawing.Size(51, 20);
            this.t_folioserie.TabIndex = 45;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.t_usuario);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.t_password);
            this.groupBox4.Location = new System.Drawing.Point(268, 509);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(477, 49);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Autoriza:";
            // 
            // t_usuario
            // 
            this.t_usuario.Location = new System.Drawing.Point(65, 19);
            this.t_usuario.Name = "t_usuario";
            this.t_usuario.Size = new System.Drawing.Size(169, 20);
            this.t_usuario.TabIndex = 14;
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.t_expedicionpais);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.t_expedicioncp);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.t_expedicionestado);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.t_expedicionmunicipio);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.t_expedicionreferencia);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.t_expedicionlocalidad);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.t_expedicioncolonia);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.t_expedicionnumerointerior);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.t_expedicionnumeroexterior);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.t_expedicioncalle);
            this.groupBox5.Location = new System.Drawing.Point(13, 276);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(722, 143);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Lugar de expedición:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(438, 118);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(237, 13);
            this.label34.TabIndex = 44;
            this.label34.Text = "(Cuando es México el campo puede estar vacío)";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(241, 116);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(29, 13);
            this.label33.TabIndex = 43;
            this.label33.Text = "País";
            // 
            // t_expedicionpais
            // 
            this.t_expedicionpais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicionpais.Location = new System.Drawing.Point(281, 113);
            this.t_expedicionpais.MaxLength = 30;
            this.t_expedicionpais.Name = "t_expedicionpais";
            this.t_expedicionpais.Size = new System.Drawing.Size(151, 20);
            this.t_expedicionpais.TabIndex = 29;
            this.t_expedicionpais.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicionpais_KeyPress);
            this.t_expedicionpais.Leave += new System.EventHandler(this.t_expedicionpais_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(16, 116);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(21, 13);
            this.label12.TabIndex = 41;
            this.label12.Text = "CP";
            // 
            // t_expedicioncp
            // 
            this.t_expedicioncp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicioncp.Location = new System.Drawing.Point(99, 113);
            this.t_expedicioncp.MaxLength = 5;
            this.t_expedicioncp.Name = "t_expedicioncp";
            this.t_expedicioncp.Size = new System.Drawing.Size(100, 20);
            this.t_expedicioncp.TabIndex = 28;
            this.t_expedicioncp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicioncp_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(362, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.TabIndex = 39;
            this.label13.Text = "Estado";
            // 
            // t_expedicionestado
            // 
            this.t_expedicionestado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicionestado.Location = new System.Drawing.Point(435, 89);
            this.t_expedicionestado.MaxLength = 30;
            this.t_expedicionestado.Name = "t_expedicionestado";
            this.t_expedicionestado.Size = new System.Drawing.Size(265, 20);
            this.t_expedicionestado.TabIndex = 27;
            this.t_expedicionestado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicionestado_KeyPress);
            this.t_expedicionestado.Leave += new System.EventHandler(this.t_expedicionestado_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(16, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 13);
            this.label14.TabIndex = 37;
            this.label14.Text = "Municipio";
            // 
            // t_expedicionmunicipio
            // 
            this.t_expedicionmunicipio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicionmunicipio.Location = new System.Drawing.Point(99, 89);
            this.t_expedicionmunicipio.MaxLength = 30;
            this.t_expedicionmunicipio.Name = "t_expedicionmunicipio";
            this.t_expedicionmunicipio.Size = new System.Drawing.Size(243, 20);
            this.t_expedicionmunicipio.TabIndex = 26;
            this.t_expedicionmunicipio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicionmunicipio_KeyPress);
            this.t_expedicionmunicipio.Leave += new System.EventHandler(this.t_expedicionmunicipio_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(362, 69);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 13);
            this.label15.TabIndex = 35;
            this.label15.Text = "Referencia";
            // 
            // t_expedicionreferencia
            // 
            this.t_expedicionreferencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicionreferencia.Location = new System.Drawing.Point(435, 66);
            this.t_expedicionreferencia.MaxLength = 40;
            this.t_expedicionreferencia.Name = "t_expedicionreferencia";
            this.t_expedicionreferencia.Size = new System.Drawing.Size(265, 20);
            this.t_expedicionreferencia.TabIndex = 25;
            this.t_expedicionreferencia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicionreferencia_KeyPress);
            this.t_expedicionreferencia.Leave += new System.EventHandler(this.t_expedicionreferencia_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(16, 69);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Localidad";
            // 
            // t_expedicionlocalidad
            // 
            this.t_expedicionlocalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicionlocalidad.Location = new System.Drawing.Point(99, 66);
            this.t_expedicionlocalidad.MaxLength = 30;
            this.t_expedicionlocalidad.Name = "t_expedicionlocalidad";
            this.t_expedicionlocalidad.Size = new System.Drawing.Size(243, 20);
            this.t_expedicionlocalidad.TabIndex = 24;
            this.t_expedicionlocalidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicionlocalidad_KeyPress);
            this.t_expedicionlocalidad.Leave += new System.EventHandler(this.t_expedicionlocalidad_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(362, 45);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 13);
            this.label17.TabIndex = 31;
            this.label17.Text = "Colonia";
            // 
            // t_expedicioncolonia
            // 
            this.t_expedicioncolonia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicioncolonia.Location = new System.Drawing.Point(435, 42);
            this.t_expedicioncolonia.MaxLength = 30;
            this.t_expedicioncolonia.Name = "t_expedicioncolonia";
            this.t_expedicioncolonia.Size = new System.Drawing.Size(265, 20);
            this.t_expedicioncolonia.TabIndex = 23;
            this.t_expedicioncolonia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicioncolonia_KeyPress);
            this.t_expedicioncolonia.Leave += new System.EventHandler(this.t_expedicioncolonia_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(208, 45);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(58, 13);
            this.label18.TabIndex = 29;
            this.label18.Text = "No. interior";
            // 
            // t_expedicionnumerointerior
            // 
            this.t_expedicionnumerointerior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicionnumerointerior.Location = new System.Drawing.Point(281, 42);
            this.t_expedicionnumerointerior.MaxLength = 40;
            this.t_expedicionnumerointerior.Name = "t_expedicionnumerointerior";
            this.t_expedicionnumerointerior.Size = new System.Drawing.Size(61, 20);
            this.t_expedicionnumerointerior.TabIndex = 22;
            this.t_expedicionnumerointerior.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicionnumerointerior_KeyPress);
            this.t_expedicionnumerointerior.Leave += new System.EventHandler(this.t_expedicionnumerointerior_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(16, 45);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(61, 13);
            this.label19.TabIndex = 27;
            this.label19.Text = "No. exterior";
            // 
            // t_expedicionnumeroexterior
            // 
            this.t_expedicionnumeroexterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicionnumeroexterior.Location = new System.Drawing.Point(99, 42);
            this.t_expedicionnumeroexterior.MaxLength = 40;
            this.t_expedicionnumeroexterior.Name = "t_expedicionnumeroexterior";
            this.t_expedicionnumeroexterior.Size = new System.Drawing.Size(61, 20);
            this.t_expedicionnumeroexterior.TabIndex = 21;
            this.t_expedicionnumeroexterior.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicionnumeroexterior_KeyPress);
            this.t_expedicionnumeroexterior.Leave += new System.EventHandler(this.t_expedicionnumeroexterior_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(16, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 13);
            this.label20.TabIndex = 25;
            this.label20.Text = "Calle";
            // 
            // t_expedicioncalle
            // 
            this.t_expedicioncalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_expedicioncalle.Location = new System.Drawing.Point(99, 19);
            this.t_expedicioncalle.MaxLength = 40;
            this.t_expedicioncalle.Name = "t_expedicioncalle";
            this.t_expedicioncalle.Size = new System.Drawing.Size(243, 20);
            this.t_expedicioncalle.TabIndex = 20;
            this.t_expedicioncalle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_expedicioncalle_KeyPress);
            this.t_expedicioncalle.Leave += new System.EventHandler(this.t_expedicioncalle_Leave);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.b_eliminarimg);
            this.groupBox6.Controls.Add(this.b_examinarimg);
            this.groupBox6.Controls.Add(this.t_imagenarticulo);
            this.groupBox6.Location = new System.Drawing.Point(741, 276);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(213, 143);
            this.groupBox6.TabIndex = 22;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Logo:";
            // 
            // b_eliminarimg
            // 
            this.b_eliminarimg.BackgroundImage = global::TeldaLor.Properties.Resources.borrar;
            this.b_eliminarimg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.b_eliminarimg.Location = new System.Drawing.Point(162, 64);
            this.b_eliminarimg.Name = "b_eliminarimg";
            this.b_eliminarimg.Size = new System.Drawing.Size(39, 36);
            this.b_eliminarimg.TabIndex = 117;
            this.b_eliminarimg.UseVisualStyleBackColor = true;
            this.b_eliminarimg.Click += new System.EventHandler(this.b_eliminarimg_Click);
            // 
            // b_examinarimg
            // 
            this.b_examinarimg.BackgroundImage = global::TeldaLor.Properties.Resources.buscar;
            this.b_examinarimg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.b_examinarimg.Location = new System.Drawing.Point(162, 22);
            this.b_examinarimg.Name = "b_examinarimg";
            this.b_examinarimg.Size = new System.Drawing.Size(39, 36);
            this.b_examinarimg.TabIndex = 116;
            this.b_examinarimg.UseVisualStyleBackColor = true;
            this.b_examinarimg.Click += new System.EventHandler(this.b_examinarimg_Click);
            // 
            // t_imagenarticulo
            // 
            this.t_imagenarticulo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.t_imagenarticulo.Location = new System.Drawing.Point(17, 15);
            this.t_imagenarticulo.Name = "t_imagenarticulo";
            this.t_imagenarticulo.Size = new System.Drawing.Size(125, 125);
            this.t_imagenarticulo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.t_imagenarticulo.TabIndex = 114;
            this.t_imagenarticulo.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.b_abrirllave);
            this.groupBox7.Controls.Add(this.b_abrircertificado);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.t_passwordllave);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.t_llavecertificado);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.t_certificado);
            this.groupBox7.Location = new System.Drawing.Point(13, 425);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(940, 78);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Certificado de sello digital:";
            // 
            // b_abrirllave
            // 
            this.b_abrirllave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_abrirllave.Location = new System.Drawing.Point(882, 19);
            this.b_abrirllave.Name = "b_abrirllave";
            this.b_abrirllave.Size = new System.Drawing.Size(29, 23);
            this.b_abrirllave.TabIndex = 59;
            this.b_abrirllave.Text = "...";
            this.b_abrirllave.UseVisualStyleBackColor = true;
            this.b_abrirllave.Click += new System.EventHandler(this.b_abrirllave_Click);
            // 
            // b_abrircertificado
            // 
            this.b_abrircertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_abrircertificado.Location = new System.Drawing.Point(403, 19);
            this.b_abrircertificado.Name = "b_abrircertificado";
            this.b_abrircertificado.Size = new System.Drawing.Size(29, 23);
            this.b_abrircertificado.TabIndex = 57;
            this.b_abrircertificado.Text = "...";
            this.b_abrircertificado.UseVisualStyleBackColor = true;
            this.b_abrircertificado.Click += new System.EventHandler(this.b_abrircertificado_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(459, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 13);
            this.label22.TabIndex = 37;
            this.label22.Text = "Password";
            // 
            // t_passwordllave
            // 
            this.t_passwordllave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_passwordllave.Location = new System.Drawing.Point(526, 49);
            this.t_passwordllave.MaxLength = 50;
            this.t_passwordllave.Name = "t_passwordllave";
            this.t_passwordllave.PasswordChar = '*';
            this.t_passwordllave.Size = new System.Drawing.Size(281, 20);
            this.t_passwordllave.TabIndex = 60;
            this.t_passwordllave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_passwordllave_KeyPress);
            this.t_passwordllave.Leave += new System.EventHandler(this.t_passwordllave_Leave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(484, 23);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(33, 13);
            this.label23.TabIndex = 35;
            this.label23.Text = "Llave";
            // 
            // t_llavecertificado
            // 
            this.t_llavecertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_llavecertificado.Location = new System.Drawing.Point(526, 20);
            this.t_llavecertificado.MaxLength = 50;
            this.t_llavecertificado.Name = "t_llavecertificado";
            this.t_llavecertificado.Size = new System.Drawing.Size(350, 20);
            this.t_llavecertificado.TabIndex = 58;
            this.t_llavecertificado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_llavecertificado_KeyPress);
            this.t_llavecertificado.Leave += new System.EventHandler(this.t_llavecertificado_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(19, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(57, 13);
            this.label24.TabIndex = 33;
            this.label24.Text = "Certificado";
            // 
            // t_certificado
            // 
            this.t_certificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_certificado.Location = new System.Drawing.Point(102, 20);
            this.t_certificado.MaxLength = 50;
            this.t_certificado.Name = "t_certificado";
            this.t_certificado.Size = new System.Drawing.Size(295, 20);
            this.t_certificado.TabIndex = 56;
            this.t_certificado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_certificado_KeyPress);
            this.t_certificado.Leave += new System.EventHandler(this.t_certificado_Leave);
            // 
            // t_passwordpac
            // 
            this.t_passwordpac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_passwordpac.Location = new System.Drawing.Point(686, 223);
            this.t_passwordpac.MaxLength = 20;
            this.t_passwordpac.Name = "t_passwordpac";
            this.t_passwordpac.PasswordChar = '*';
            this.t_passwordpac.Size = new System.Drawing.Size(186, 20);
            this.t_passwordpac.TabIndex = 116;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(695, 207);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(117, 13);
            this.label41.TabIndex = 117;
            this.label41.Text = "Contraseña del servicio";
            // 
            // formHerramientasConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(965, 594);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.t_passwordpac);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Name = "formHerramientasConfiguracion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración";
            this.Load += new System.EventHandler(this.formHerramientasConfiguracion_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.t_imagenarticulo)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_password;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_factura_siguiente;
        private System.Windows.Forms.Label l_factura_siguiente;
        private System.Windows.Forms.ComboBox cb_serie;
        private System.Windows.Forms.TextBox t_folio_siguiente;
        private System.Windows.Forms.Label l_folio_siguiente;
        private System.Windows.Forms.TextBox t_turno;
        private System.Windows.Forms.Label l_turno;
        private System.Windows.Forms.TextBox t_fecha;
        private System.Windows.Forms.Label l_fecha;
        private System.Windows.Forms.TextBox t_iva;
        private System.Windows.Forms.Label l_iva;
        private System.Windows.Forms.TextBox t_rfc;
        private System.Windows.Forms.Label l_rfc;
        private System.Windows.Forms.TextBox t_municipio;
        private System.Windows.Forms.Label l_municipio;
        private System.Windows.Forms.TextBox t_calle;
        private System.Windows.Forms.Label l_direccion;
        private System.Windows.Forms.TextBox t_cp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox t_colonia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox t_num_ext;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox t_num_int;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox t_pais;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox t_localidad;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cb_regimen;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox t_email;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox t_telefono;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox t_estado;
        private System.Windows.Forms.TextBox t_referencia;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox t_expedicionpais;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox t_expedicioncp;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox t_expedicionestado;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox t_expedicionmunicipio;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox t_expedicionreferencia;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox t_expedicionlocalidad;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox t_expedicioncolonia;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox t_expedicionnumerointerior;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox t_expedicionnumeroexterior;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox t_expedicioncalle;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button b_eliminarimg;
        private System.Windows.Forms.Button b_examinarimg;
        private System.Windows.Forms.PictureBox t_imagenarticulo;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button b_abrirllave;
        private System.Windows.Forms.Button b_abrircertificado;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox t_passwordllave;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox t_llavecertificado;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox t_certificado;
        private System.Windows.Forms.TextBox t_passwordpac;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox t_folioserie;
        private System.Windows.Forms.TextBox t_usuario;
        private System.Windows.Forms.TextBox t_notaserie;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox t_nota_siguiente;
        private System.Windows.Forms.Label l_servicios;
        private System.Windows.Forms.TextBox t_servicios;
        private System.Windows.Forms.Label l_cedulaespecialidad;
        private System.Windows.Forms.TextBox t_cedulaespecialidad;
        private System.Windows.Forms.Label l_cedulaprofesional;
        private System.Windows.Forms.TextBox t_cedulaprofesional;
    }
}
