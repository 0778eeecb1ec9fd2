namespace TeldaLor
{
    partial class formCajaBascula
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPortBascula = new System.IO.Ports.SerialPort(this.components);
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.t_peso = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.t_descripcion = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_precio = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_importe = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.t_lectura = new System.Windows.Forms.TextBox();
            this.timerBascula = new System.Windows.Forms.Timer(this.components);
            this.pb_foto11 = new System.Windows.Forms.PictureBox();
            this.pb_foto10 = new System.Windows.Forms.PictureBox();
            this.pb_foto9 = new System.Windows.Forms.PictureBox();
            this.pb_foto8 = new System.Windows.Forms.PictureBox();
            this.pb_foto7 = new System.Windows.Forms.PictureBox();
            this.pb_foto6 = new System.Windows.Forms.PictureBox();
            this.pb_foto5 = new System.Windows.Forms.PictureBox();
            this.pb_foto4 = new System.Windows.Forms.PictureBox();
            this.pb_foto3 = new System.Windows.Forms.PictureBox();
            this.pb_foto2 = new System.Windows.Forms.PictureBox();
            this.pb_foto1 = new System.Windows.Forms.PictureBox();
            this.pb_foto22 = new System.Windows.Forms.PictureBox();
            this.pb_foto21 = new System.Windows.Forms.PictureBox();
            this.pb_foto20 = new System.Windows.Forms.PictureBox();
            this.pb_foto19 = new System.Windows.Forms.PictureBox();
            this.pb_foto18 = new System.Windows.Forms.PictureBox();
            this.pb_foto17 = new System.Windows.Forms.PictureBox();
            this.pb_foto16 = new System.Windows.Forms.PictureBox();
            this.pb_foto15 = new System.Windows.Forms.PictureBox();
            this.pb_foto14 = new System.Windows.Forms.PictureBox();
            this.pb_foto13 = new System.Windows.Forms.PictureBox();
            this.pb_foto12 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto12)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPortBascula
            // 
            this.serialPortBascula.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_aceptar.Location = new System.Drawing.Point(206, 335);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(91, 48);
            this.b_aceptar.TabIndex = 1;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cancelar.Location = new System.Drawing.Point(504, 335);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(104, 48);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // t_peso
            // 
            this.t_peso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.t_peso.Enabled = false;
            this.t_peso.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_peso.Location = new System.Drawing.Point(284, 24);
            this.t_peso.Name = "t_peso";
            this.t_peso.Size = new System.Drawing.Size(233, 53);
            this.t_peso.TabIndex = 0;
            this.t_peso.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_peso.TextChanged += new System.EventHandler(this.t_peso_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(165, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 46);
            this.label1.TabIndex = 4;
            this.label1.Text = "Peso";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(57, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 22);
            this.label2.TabIndex = 5;
            this.label2.Text = "Artículo";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_codigo.Location = new System.Drawing.Point(129, 94);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(149, 27);
            this.t_codigo.TabIndex = 2;
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // t_descripcion
            // 
            this.t_descripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_descripcion.FormattingEnabled = true;
            this.t_descripcion.Location = new System.Drawing.Point(284, 94);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(463, 28);
            this.t_descripcion.TabIndex = 4;
            this.t_descripcion.SelectedIndexChanged += new System.EventHandler(this.t_descripcion_SelectedIndexChanged);
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            this.t_descripcion.Leave += new System.EventHandler(this.t_descripcion_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(57, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 22);
            this.label3.TabIndex = 8;
            this.label3.Text = "Precio";
            // 
            // t_precio
            // 
            this.t_precio.Enabled = false;
            this.t_precio.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_precio.Location = new System.Drawing.Point(129, 142);
            this.t_precio.Name = "t_precio";
            this.t_precio.Size = new System.Drawing.Size(149, 27);
            this.t_precio.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(324, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 22);
            this.label4.TabIndex = 10;
            this.label4.Text = "Importe";
            // 
            // t_importe
            // 
            this.t_importe.Enabled = false;
            this.t_importe.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_importe.Location = new System.Drawing.Point(399, 142);
            this.t_importe.Name = "t_importe";
            this.t_importe.Size = new System.Drawing.Size(132, 27);
            this.t_importe.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(523, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 46);
            this.label5.TabIndex = 4;
            this.label5.Text = "KGS";
            // 
            // t_lectura
            // 
            this.t_lectura.Enabled = false;
            this.t_lectura.Location = new System.Drawing.Point(174, 406);
            this.t_lectura.Multiline = true;
            this.t_lectura.Name = "t_lectura";
            this.t_lectura.Size = new System.Drawing.Size(510, 66);
            this.t_lectura.TabIndex = 11;
            // 
            // timerBascula
            // 
            this.timerBascula.Interval = 1000;
            this.timerBascula.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pb_foto11
            // 
            this.pb_foto11.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto11.Location = new System.Drawing.Point(711, 189);
            this.pb_foto11.Name = "pb_foto11";
            this.pb_foto11.Size = new System.Drawing.Size(69, 69);
            this.pb_foto11.TabIndex = 148;
            this.pb_foto11.TabStop = false;
            this.pb_foto11.Visible = false;
            this.pb_foto11.Click += new System.EventHandler(this.pb_foto11_Click);
            // 
            // pb_foto10
            // 
            this.pb_foto10.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto10.Location = new System.Drawing.Point(642, 189);
            this.pb_foto10.Name = "pb_foto10";
            this.pb_foto10.Size = new System.Drawing.Size(69, 69);
            this.pb_foto10.TabIndex = 147;
            this.pb_foto10.TabStop = false;
            this.pb_foto10.Visible = false;
            this.pb_foto10.Click += new System.EventHandler(this.pb_foto10_Click);
            // 
            // pb_foto9
            // 
            this.pb_foto9.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto9.Location = new System.Drawing.Point(573, 189);
            this.pb_foto9.Name = "pb_foto9";
            this.pb_foto9.Size = new System.Drawing.Size(69, 69);
            this.pb_foto9.TabIndex = 146;
            this.pb_foto9.TabStop = false;
            this.pb_foto9.Visible = false;
            this.pb_foto9.Click += new System.EventHandler(this.pb_foto9_Click);
            // 
            // pb_foto8
            // 
            this.pb_foto8.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto8.Location = new System.Drawing.Point(504, 189);
            this.pb_foto8.Name = "pb_foto8";
            this.pb_foto8.Size = new System.Drawing.Size(69, 69);
            this.pb_foto8.TabIndex = 145;
            this.pb_foto8.TabStop = false;
            this.pb_foto8.Visible = false;
            this.pb_foto8.Click += new System.EventHandler(this.pb_foto8_Click);
            // 
            // pb_foto7
            // 
            this.pb_foto7.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto7.Location = new System.Drawing.Point(435, 189);
            this.pb_foto7.Name = "pb_foto7";
            this.pb_foto7.Size = new System.Drawing.Size(69, 69);
            this.pb_foto7.TabIndex = 144;
            this.pb_foto7.TabStop = false;
            this.pb_foto7.Visible = false;
            this.pb_foto7.Click += new System.EventHandler(this.pb_foto7_Click);
            // 
            // pb_foto6
            // 
            this.pb_foto6.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto6.Location = new System.Drawing.Point(366, 189);
            this.pb_foto6.Name = "pb_foto6";
            this.pb_foto6.Size = new System.Drawing.Size(69, 69);
            this.pb_foto6.TabIndex = 143;
            this.pb_foto6.TabStop = false;
            this.pb_foto6.Visible = false;
            this.pb_foto6.Click += new System.EventHandler(this.pb_foto6_Click);
            // 
            // pb_foto5
            // 
            this.pb_foto5.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto5.Location = new System.Drawing.Point(297, 189);
            this.pb_foto5.Name = "pb_foto5";
            this.pb_foto5.Size = new System.Drawing.Size(69, 69);
            this.pb_foto5.TabIndex = 142;
            this.pb_foto5.TabStop = false;
            this.pb_foto5.Visible = false;
            this.pb_foto5.Click += new System.EventHandler(this.pb_foto5_Click);
            // 
            // pb_foto4
            // 
            this.pb_foto4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto4.Location = new System.Drawing.Point(228, 189);
            this.pb_foto4.Name = "pb_foto4";
            this.pb_foto4.Size = new System.Drawing.Size(69, 69);
            this.pb_foto4.TabIndex = 141;
            this.pb_foto4.TabStop = false;
            this.pb_foto4.Visible = false;
            this.pb_foto4.Click += new System.EventHandler(this.pb_foto4_Click);
            // 
            // pb_foto3
            // 
            this.pb_foto3.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto3.Location = new System.Drawing.Point(159, 189);
            this.pb_foto3.Name = "pb_foto3";
            this.pb_foto3.Size = new System.Drawing.Size(69, 69);
            this.pb_foto3.TabIndex = 140;
            this.pb_foto3.TabStop = false;
            this.pb_foto3.Visible = false;
            this.pb_foto3.Click += new System.EventHandler(this.pb_foto3_Click);
            // 
            // pb_foto2
            // 
            this.pb_foto2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto2.Location = new System.Drawing.Point(90, 189);
            this.pb_foto2.Name = "pb_foto2";
            this.pb_foto2.Size = new System.Drawing.Size(69, 69);
            this.pb_foto2.TabIndex = 139;
            this.pb_foto2.TabStop = false;
            this.pb_foto2.Visible = false;
            this.pb_foto2.Click += new System.EventHandler(this.pb_foto2_Click);
            // 
            // pb_foto1
            // 
            this.pb_foto1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto1.Location = new System.Drawing.Point(21, 189);
            this.pb_foto1.Name = "pb_foto1";
            this.pb_foto1.Size = new System.Drawing.Size(69, 69);
            this.pb_foto1.TabIndex = 138;
            this.pb_foto1.TabStop = false;
            this.pb_foto1.Visible = false;
            this.pb_foto1.Click += new System.EventHandler(this.pb_foto1_Click);
            // 
            // pb_foto22
            // 
            this.pb_foto22.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto22.Location = new System.Drawing.Point(711, 258);
            this.pb_foto22.Name = "pb_foto22";
            this.pb_foto22.Size = new System.Drawing.Size(69, 69);
            this.pb_foto22.TabIndex = 137;
            this.pb_foto22.TabStop = false;
            this.pb_foto22.Visible = false;
            this.pb_foto22.Click += new System.EventHandler(this.pb_foto22_Click);
            // 
            // pb_foto21
            // 
            this.pb_foto21.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto21.Location = new System.Drawing.Point(642, 258);
            this.pb_foto21.Name = "pb_foto21";
            this.pb_foto21.Size = new System.Drawing.Size(69, 69);
            this.pb_foto21.TabIndex = 136;
            this.pb_foto21.TabStop = false;
            this.pb_foto21.Visible = false;
            this.pb_foto21.Click += new System.EventHandler(this.pb_foto21_Click);
            // 
            // pb_foto20
            // 
            this.pb_foto20.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto20.Location = new System.Drawing.Point(573, 258);
            this.pb_foto20.Name = "pb_foto20";
            this.pb_foto20.Size = new System.Drawing.Size(69, 69);
            this.pb_foto20.TabIndex = 135;
            this.pb_foto20.TabStop = false;
            this.pb_foto20.Visible = false;
            this.pb_foto20.Click += new System.EventHandler(this.pb_foto20_Click);
            // 
            // pb_foto19
            // 
            this.pb_foto19.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto19.Location = new System.Drawing.Point(504, 258);
            this.pb_foto19.Name = "pb_foto19";
            this.pb_foto19.Size = new System.Drawing.Size(69, 69);
            this.pb_foto19.TabIndex = 134;
            this.pb_foto19.TabStop = false;
            this.pb_foto19.Visible = false;
            this.pb_foto19.Click += new System.EventHandler(this.pb_foto19_Click);
            // 
            // pb_foto18
            // 
            this.pb_foto18.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto18.Location = new System.Drawing.Point(435, 258);
            this.pb_foto18.Name = "pb_foto18";
            this.pb_foto18.Size = new System.Drawing.Size(69, 69);
            this.pb_foto18.TabIndex = 133;
            this.pb_foto18.TabStop = false;
            this.pb_foto18.Visible = false;
            this.pb_foto18.Click += new System.EventHandler(this.pb_foto18_Click);
            // 
            // pb_foto17
            // 
            this.pb_foto17.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto17.Location = new System.Drawing.Point(366, 258);
            this.pb_foto17.Name = "pb_foto17";
            this.pb_foto17.Size = new System.Drawing.Size(69, 69);
            this.pb_foto17.TabIndex = 132;
            this.pb_foto17.TabStop = false;
            this.pb_foto17.Visible = false;
            this.pb_foto17.Click += new System.EventHandler(this.pb_foto17_Click);
            // 
            // pb_foto16
            // 
            this.pb_foto16.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto16.Location = new System.Drawing.Point(297, 258);
            this.pb_foto16.Name = "pb_foto16";
            this.pb_foto16.Size = new System.Drawing.Size(69, 69);
            this.pb_foto16.TabIndex = 131;
            this.pb_foto16.TabStop = false;
            this.pb_foto16.Visible = false;
            this.pb_foto16.Click += new System.EventHandler(this.pb_foto16_Click);
            // 
            // pb_foto15
            // 
            this.pb_foto15.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto15.Location = new System.Drawing.Point(228, 258);
            this.pb_foto15.Name = "pb_foto15";
            this.pb_foto15.Size = new System.Drawing.Size(69, 69);
            this.pb_foto15.TabIndex = 130;
            this.pb_foto15.TabStop = false;
            this.pb_foto15.Visible = false;
            this.pb_foto15.Click += new System.EventHandler(this.pb_foto15_Click);
            // 
            // pb_foto14
            // 
            this.pb_foto14.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto14.Location = new System.Drawing.Point(159, 258);
            this.pb_foto14.Name = "pb_foto14";
            this.pb_foto14.Size = new System.Drawing.Size(69, 69);
            this.pb_foto14.TabIndex = 129;
            this.pb_foto14.TabStop = false;
            this.pb_foto14.Visible = false;
            this.pb_foto14.Click += new System.EventHandler(this.pb_foto14_Click);
            // 
            // pb_foto13
            // 
            this.pb_foto13.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto13.Location = new System.Drawing.Point(90, 258);
            this.pb_foto13.Name = "pb_foto13";
            this.pb_foto13.Size = new System.Drawing.Size(69, 69);
            this.pb_foto13.TabIndex = 128;
            this.pb_foto13.TabStop = false;
            this.pb_foto13.Visible = false;
            this.pb_foto13.Click += new System.EventHandler(this.pb_foto13_Click);
            // 
            // pb_foto12
            // 
            this.pb_foto12.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto12.Location = new System.Drawing.Point(21, 258);
            this.pb_foto12.Name = "pb_foto12";
            this.pb_foto12.Size = new System.Drawing.Size(69, 69);
            this.pb_foto12.TabIndex = 127;
            this.pb_foto12.TabStop = false;
            this.pb_foto12.Visible = false;
            this.pb_foto12.Click += new System.EventHandler(this.pb_foto12_Click);
            // 
            // formCajaBascula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(806, 394);
            this.ControlBox = false;
            this.Controls.Add(this.pb_foto11);
            this.Controls.Add(this.pb_foto10);
            this.Controls.Add(this.pb_foto9);
            this.Controls.Add(this.pb_foto8);
            this.Controls.Add(this.pb_foto7);
            this.Controls.Add(this.pb_foto6);
            this.Controls.Add(this.pb_foto5);
            this.Controls.Add(this.pb_foto4);
            this.Controls.Add(this.pb_foto3);
            this.Controls.Add(this.pb_foto2);
            this.Controls.Add(this.pb_foto1);
            this.Controls.Add(this.pb_foto22);
            this.Controls.Add(this.pb_foto21);
            this.Controls.Add(this.pb_foto20);
            this.Controls.Add(this.pb_foto19);
            this.Controls.Add(this.pb_foto18);
            this.Controls.Add(this.pb_foto17);
            this.Controls.Add(this.pb_foto16);
            this.Controls.Add(this.pb_foto15);
            this.Controls.Add(this.pb_foto14);
            this.Controls.Add(this.pb_foto13);
            this.Controls.Add(this.pb_foto12);
            this.Controls.Add(this.t_lectura);
            this.Controls.Add(this.t_importe);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.t_precio);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_peso);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Name = "formCajaBascula";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bascula";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formCajaBascula_FormClosing);
            this.Load += new System.EventHandler(this.formCajaBascula_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto12)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort serialPortBascula;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.TextBox t_peso;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.ComboBox t_descripcion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_precio;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox t_importe;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox t_lectura;
        private System.Windows.Forms.Timer timerBascula;
        private System.Windows.Forms.PictureBox pb_foto22;
        private System.Windows.Forms.PictureBox pb_foto21;
        private System.Windows.Forms.PictureBox pb_foto20;
        private System.Windows.Forms.PictureBox pb_foto19;
        private System.Windows.Forms.PictureBox pb_foto18;
        private System.Windows.Forms.PictureBox pb_foto17;
        private System.Windows.Forms.PictureBox pb_foto16;
        private System.Windows.Forms.PictureBox pb_foto15;
        private System.Windows.Forms.PictureBox pb_foto14;
        private System.Windows.Forms.PictureBox pb_foto13;
        private System.Windows.Forms.PictureBox pb_foto12;
        private System.Windows.Forms.PictureBox pb_foto11;
        private System.Windows.Forms.PictureBox pb_foto10;
        private System.Windows.Forms.PictureBox pb_foto9;
        private System.Windows.Forms.PictureBox pb_foto8;
        private System.Windows.Forms.PictureBox pb_foto7;
        private System.Windows.Forms.PictureBox pb_foto6;
        private System.Windows.Forms.PictureBox pb_foto5;
        private System.Windows.Forms.PictureBox pb_foto4;
        private System.Windows.Forms.PictureBox pb_foto3;
        private System.Windows.Forms.PictureBox pb_foto2;
        private System.Windows.Forms.PictureBox pb_foto1;
        private System.Windows.Forms.PictureBox[] ListaFotos;
    }
}
