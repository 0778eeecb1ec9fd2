namespace TeldaLor
{
    partial class formCajaConsultasAgregar
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_agregar_cliente = new System.Windows.Forms.Button();
            this.cb_cliente = new System.Windows.Forms.ComboBox();
            this.t_clave_cliente = new System.Windows.Forms.TextBox();
            this.l_cliente = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_fecha = new System.Windows.Forms.Label();
            this.t_observaciones = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_guardareimprimir = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.t_od_esf = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_observaciones3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.t_observaciones2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.t_observaciones1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.t_oi_eje = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.t_oi_cil = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.t_oi_esf = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.t_od_eje = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_od_cil = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_oi_add = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.t_od_add = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_agregar_cliente
            // 
            this.b_agregar_cliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_agregar_cliente.Location = new System.Drawing.Point(645, 46);
            this.b_agregar_cliente.Name = "b_agregar_cliente";
            this.b_agregar_cliente.Size = new System.Drawing.Size(24, 21);
            this.b_agregar_cliente.TabIndex = 25;
            this.b_agregar_cliente.Text = "+";
            this.b_agregar_cliente.UseVisualStyleBackColor = true;
            this.b_agregar_cliente.Click += new System.EventHandler(this.b_agregar_cliente_Click);
            // 
            // cb_cliente
            // 
            this.cb_cliente.FormattingEnabled = true;
            this.cb_cliente.Location = new System.Drawing.Point(169, 46);
            this.cb_cliente.Name = "cb_cliente";
            this.cb_cliente.Size = new System.Drawing.Size(470, 21);
            this.cb_cliente.TabIndex = 4;
            this.cb_cliente.SelectedIndexChanged += new System.EventHandler(this.cb_cliente_SelectedIndexChanged);
            this.cb_cliente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_cliente_KeyPress);
            // 
            // t_clave_cliente
            // 
            this.t_clave_cliente.Location = new System.Drawing.Point(96, 47);
            this.t_clave_cliente.Name = "t_clave_cliente";
            this.t_clave_cliente.Size = new System.Drawing.Size(67, 20);
            this.t_clave_cliente.TabIndex = 2;
            this.t_clave_cliente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_cliente_KeyPress);
            this.t_clave_cliente.Leave += new System.EventHandler(this.t_clave_cliente_Leave);
            // 
            // l_cliente
            // 
            this.l_cliente.AutoSize = true;
            this.l_cliente.Location = new System.Drawing.Point(12, 47);
            this.l_cliente.Name = "l_cliente";
            this.l_cliente.Size = new System.Drawing.Size(39, 13);
            this.l_cliente.TabIndex = 16;
            this.l_cliente.Text = "Cliente";
            // 
            // t_fecha
            // 
            this.t_fecha.Enabled = false;
            this.t_fecha.Location = new System.Drawing.Point(96, 22);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.ReadOnly = true;
            this.t_fecha.Size = new System.Drawing.Size(182, 20);
            this.t_fecha.TabIndex = 0;
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Location = new System.Drawing.Point(12, 22);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(37, 13);
            this.l_fecha.TabIndex = 11;
            this.l_fecha.Text = "Fecha";
            // 
            // t_observaciones
            // 
            this.t_observaciones.Location = new System.Drawing.Point(96, 73);
            this.t_observaciones.MaxLength = 300;
            this.t_observaciones.Multiline = true;
            this.t_observaciones.Name = "t_observaciones";
            this.t_observaciones.Size = new System.Drawing.Size(543, 149);
            this.t_observaciones.TabIndex = 6;
            this.t_observaciones.Leave += new System.EventHandler(this.t_observaciones_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Observaciones";
            // 
            // b_aceptar
            // 
            this.b_aceptar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_aceptar.Location = new System.Drawing.Point(133, 470);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(94, 23);
            this.b_aceptar.TabIndex = 50;
            this.b_aceptar.Text = "&Guardar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(443, 470);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(94, 23);
            this.b_cancelar.TabIndex = 54;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_guardareimprimir
            // 
            this.b_guardareimprimir.Location = new System.Drawing.Point(284, 470);
            this.b_guardareimprimir.Name = "b_guardareimprimir";
            this.b_guardareimprimir.Size = new System.Drawing.Size(109, 23);
            this.b_guardareimprimir.TabIndex = 52;
            this.b_guardareimprimir.Text = "Guardar e &imprimir";
            this.b_guardareimprimir.UseVisualStyleBackColor = true;
            this.b_guardareimprimir.Click += new System.EventHandler(this.b_guardareimprimir_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 55;
            this.label2.Text = "esf.";
            // 
            // t_od_esf
            // 
            this.t_od_esf.Location = new System.Drawing.Point(52, 17);
            this.t_od_esf.MaxLength = 5;
            this.t_od_esf.Name = "t_od_esf";
            this.t_od_esf.Size = new System.Drawing.Size(100, 20);
            this.t_od_esf.TabIndex = 9;
            this.t_od_esf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_od_esf_KeyPress);
            this.t_od_esf.Leave += new System.EventHandler(this.t_od_esf_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.t_observaciones3);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.t_observaciones2);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.t_observaciones1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(26, 242);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(639, 222);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // t_observaciones3
            // 
            this.t_observaciones3.Location = new System.Drawing.Point(115, 182);
            this.t_observaciones3.MaxLength = 40;
            this.t_observaciones3.Name = "t_observaciones3";
            this.t_observaciones3.Size = new System.Drawing.Size(498, 20);
            this.t_observaciones3.TabIndex = 26;
            this.t_observaciones3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_observaciones3_KeyPress);
            this.t_observaciones3.Leave += new System.EventHandler(this.t_observaciones3_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(25, 185);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 13);
            this.label10.TabIndex = 71;
            this.label10.Text = "Observaciones3";
            // 
            // t_observaciones2
            // 
            this.t_observaciones2.Location = new System.Drawing.Point(115, 156);
            this.t_observaciones2.MaxLength = 40;
            this.t_observaciones2.Name = "t_observaciones2";
            this.t_observaciones2.Size = new System.Drawing.Size(498, 20);
            this.t_observaciones2.TabIndex = 24;
            this.t_observaciones2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_observaciones2_KeyPress);
            this.t_observaciones2.Leave += new System.EventHandler(this.t_observaciones2_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(25, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 69;
            this.label9.Text = "Observaciones2";
            // 
            // t_observaciones1
            // 
            this.t_observaciones1.Location = new System.Drawing.Point(115, 130);
            this.t_observaciones1.MaxLength = 40;
            this.t_observaciones1.Name = "t_observaciones1";
            this.t_observaciones1.Size = new System.Drawing.Size(498, 20);
            this.t_observaciones1.TabIndex = 22;
            this.t_observaciones1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_observaciones1_KeyPress);
            this.t_observaciones1.Leave += new System.EventHandler(this.t_observaciones1_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 133);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 67;
            this.label8.Text = "Observaciones1";
            // 
            // t_oi_eje
            // 
            this.t_oi_eje.Location = new System.Drawing.Point(371, 22);
            this.t_oi_eje.MaxLength = 5;
            this.t_oi_eje.Name = "t_oi_eje";
            this.t_oi_eje.Size = new System.Drawing.Size(100, 20);
            this.t_oi_eje.TabIndex = 18;
            this.t_oi_eje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_oi_eje_KeyPress);
            this.t_oi_eje.Leave += new System.EventHandler(this.t_oi_eje_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(326, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 13);
            this.label5.TabIndex = 65;
            this.label5.Text = "eje";
            // 
            // t_oi_cil
            // 
            this.t_oi_cil.Location = new System.Drawing.Point(210, 22);
            this.t_oi_cil.MaxLength = 5;
            this.t_oi_cil.Name = "t_oi_cil";
            this.t_oi_cil.Size = new System.Drawing.Size(100, 20);
            this.t_oi_cil.TabIndex = 17;
            this.t_oi_cil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_oi_cil_KeyPress);
            this.t_oi_cil.Leave += new System.EventHandler(this.t_oi_cil_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(165, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 63;
            this.label6.Text = "cil.";
            // 
            // t_oi_esf
            // 
            this.t_oi_esf.Location = new System.Drawing.Point(56, 22);
            this.t_oi_esf.MaxLength = 5;
            this.t_oi_esf.Name = "t_oi_esf";
            this.t_oi_esf.Size = new System.Drawing.Size(100, 20);
            this.t_oi_esf.TabIndex = 16;
            this.t_oi_esf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_oi_esf_KeyPress);
            this.t_oi_esf.Leave += new System.EventHandler(this.t_oi_esf_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 61;
            this.label7.Text = "esf.";
            // 
            // t_od_eje
            // 
            this.t_od_eje.Location = new System.Drawing.Point(367, 17);
            this.t_od_eje.MaxLength = 5;
            this.t_od_eje.Name = "t_od_eje";
            this.t_od_eje.Size = new System.Drawing.Size(100, 20);
            this.t_od_eje.TabIndex = 12;
            this.t_od_eje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_od_eje_KeyPress);
            this.t_od_eje.Leave += new System.EventHandler(this.t_od_eje_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(322, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 59;
            this.label4.Text = "eje";
            // 
            // t_od_cil
            // 
            this.t_od_cil.Location = new System.Drawing.Point(206, 17);
            this.t_od_cil.MaxLength = 5;
            this.t_od_cil.Name = "t_od_cil";
            this.t_od_cil.Size = new System.Drawing.Size(100, 20);
            this.t_od_cil.TabIndex = 10;
            this.t_od_cil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_od_cil_KeyPress);
            this.t_od_cil.Leave += new System.EventHandler(this.t_od_cil_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(161, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 57;
            this.label3.Text = "cil.";
            // 
            // t_oi_add
            // 
            this.t_oi_add.Location = new System.Drawing.Point(525, 22);
            this.t_oi_add.MaxLength = 5;
            this.t_oi_add.Name = "t_oi_add";
            this.t_oi_add.Size = new System.Drawing.Size(100, 20);
            this.t_oi_add.TabIndex = 73;
            this.t_oi_add.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_oi_add_KeyPress);
            this.t_oi_add.Leave += new System.EventHandler(this.t_oi_add_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(480, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 13);
            this.label11.TabIndex = 75;
            this.label11.Text = "add.";
            // 
            // t_od_add
            // 
            this.t_od_add.Location = new System.Drawing.Point(521, 17);
            this.t_od_add.MaxLength = 5;
            this.t_od_add.Name = "t_od_add";
            this.t_od_add.Size = new System.Drawing.Size(100, 20);
            this.t_od_add.TabIndex = 14;
            this.t_od_add.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_od_add_KeyPress);
            this.t_od_add.Leave += new System.EventHandler(this.t_od_add_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(480, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 13);
            this.label12.TabIndex = 74;
            this.label12.Text = "add.";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.t_od_esf);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.t_od_add);
            this.groupBox2.Controls.Add(this.t_od_cil);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.t_od_eje);
            this.groupBox2.Location = new System.Drawing.Point(6, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(627, 52);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ojo derecho";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.t_oi_add);
            this.groupBox3.Controls.Add(this.t_oi_esf);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.t_oi_cil);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.t_oi_eje);
            this.groupBox3.Location = new System.Drawing.Point(6, 66);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(627, 52);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Ojo izquierdo";
            // 
            // formCajaConsultasAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(677, 505);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_guardareimprimir);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_observaciones);
            this.Controls.Add(this.b_agregar_cliente);
            this.Controls.Add(this.cb_cliente);
            this.Controls.Add(this.t_clave_cliente);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.l_cliente);
            this.Controls.Add(this.t_fecha);
            this.Controls.Add(this.l_fecha);
            this.Name = "formCajaConsultasAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de la consulta";
            this.Load += new System.EventHandler(this.formCajaConsultasAgregar_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button b_agregar_cliente;
        private System.Windows.Forms.ComboBox cb_cliente;
        private System.Windows.Forms.TextBox t_clave_cliente;
        private System.Windows.Forms.Label l_cliente;
        private System.Windows.Forms.TextBox t_fecha;
        private System.Windows.Forms.Label l_fecha;
        private System.Windows.Forms.TextBox t_observaciones;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_guardareimprimir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_od_esf;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_observaciones3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox t_observaciones2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox t_observaciones1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox t_oi_eje;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox t_oi_cil;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox t_oi_esf;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox t_od_eje;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox t_od_cil;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_oi_add;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox t_od_add;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
