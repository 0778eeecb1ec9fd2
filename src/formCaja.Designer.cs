namespace TeldaLor
{
    partial class formCaja
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formCaja));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.b_limpiar = new System.Windows.Forms.Button();
            this.b_quitar = new System.Windows.Forms.Button();
            this.b_punto = new System.Windows.Forms.Button();
            this.b_cero = new System.Windows.Forms.Button();
            this.b_nueve = new System.Windows.Forms.Button();
            this.b_ocho = new System.Windows.Forms.Button();
            this.b_siete = new System.Windows.Forms.Button();
            this.b_seis = new System.Windows.Forms.Button();
            this.b_cinco = new System.Windows.Forms.Button();
            this.b_cuatro = new System.Windows.Forms.Button();
            this.b_tres = new System.Windows.Forms.Button();
            this.b_dos = new System.Windows.Forms.Button();
            this.b_uno = new System.Windows.Forms.Button();
            this.t_descuento = new System.Windows.Forms.TextBox();
            this.l_descuento = new System.Windows.Forms.Label();
            this.t_total_pagar = new System.Windows.Forms.TextBox();
            this.l_total_pagar = new System.Windows.Forms.Label();
            this.gb_busqueda = new System.Windows.Forms.GroupBox();
            this.b_buscar = new System.Windows.Forms.Button();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.cb_grupo = new System.Windows.Forms.ComboBox();
            this.l_grupo = new System.Windows.Forms.Label();
            this.b_egreso = new System.Windows.Forms.Button();
            this.gb_articulos = new System.Windows.Forms.GroupBox();
            this.l_descripcionarticulo = new System.Windows.Forms.Label();
            this.b_bascula = new System.Windows.Forms.Button();
            this.b_por_precio = new System.Windows.Forms.Button();
            this.t_cantidad = new System.Windows.Forms.TextBox();
            this.l_cantidad = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_codigo = new System.Windows.Forms.Label();
            this.dgv_articulos = new System.Windows.Forms.DataGridView();
            this.b_salir = new System.Windows.Forms.Button();
            this.l_propietario = new System.Windows.Forms.Label();
            this.l_empresa = new System.Windows.Forms.Label();
            this.l_venta = new System.Windows.Forms.Label();
            this.printModoGrafico = new System.Drawing.Printing.PrintDocument();
            this.l_factura = new System.Windows.Forms.Label();
            this.b_pagos = new System.Windows.Forms.Button();
            this.b_cobranza = new System.Windows.Forms.Button();
            this.p_restaurant = new System.Windows.Forms.Panel();
            this.b_consolidad = new System.Windows.Forms.Button();
            this.t_descripcionmesa = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_personas = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_meseros = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_mesas = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pb_logotelrorex = new System.Windows.Forms.PictureBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.printModoTexto = new System.Drawing.Printing.PrintDocument();
            this.serialPortBascula = new System.IO.Ports.SerialPort(this.components);
            this.timerBascula = new System.Windows.Forms.Timer(this.components);
            this.t_lectura = new System.Windows.Forms.TextBox();
            this.l_peso = new System.Windows.Forms.Label();
            this.timercerrar = new System.Windows.Forms.Timer(this.components);
            this.printModoGenerico = new System.Drawing.Printing.PrintDocument();
            this.b_consultas = new System.Windows.Forms.Button();
            this.b_factura = new System.Windows.Forms.Button();
            this.b_otros = new System.Windows.Forms.Button();
            this.b_pegar = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_borrar = new System.Windows.Forms.Button();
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
            this.pb_foto = new System.Windows.Forms.PictureBox();
            this.gb_busqueda.SuspendLayout();
            this.gb_articulos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos)).BeginInit();
            this.p_restaurant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logotelrorex)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.label2.Location = new System.Drawing.Point(588, 498);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(195, 41);
            this.label2.TabIndex = 102;
            this.label2.Text = "TeldaLor";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // b_limpiar
            // 
            this.b_limpiar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_limpiar.Location = new System.Drawing.Point(504, 498);
            this.b_limpiar.Name = "b_limpiar";
            this.b_limpiar.Size = new System.Drawing.Size(42, 34);
            this.b_limpiar.TabIndex = 101;
            this.b_limpiar.Text = "CE";
            this.b_limpiar.UseVisualStyleBackColor = true;
            this.b_limpiar.Visible = false;
            this.b_limpiar.Click += new System.EventHandler(this.b_limpiar_Click);
            // 
            // b_quitar
            // 
            this.b_quitar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_quitar.Location = new System.Drawing.Point(464, 498);
            this.b_quitar.Name = "b_quitar";
            this.b_quitar.Size = new System.Drawing.Size(42, 34);
            this.b_quitar.TabIndex = 100;
            this.b_quitar.Text = "<";
            this.b_quitar.UseVisualStyleBackColor = true;
            this.b_quitar.Visible = false;
            this.b_quitar.Click += new System.EventHandler(this.b_quitar_Click);
            // 
            // b_punto
            // 
            this.b_punto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_punto.Location = new System.Drawing.Point(424, 498);
            this.b_punto.Name = "b_punto";
            this.b_punto.Size = new System.Drawing.Size(42, 34);
            this.b_punto.TabIndex = 99;
            this.b_punto.Text = "&.";
            this.b_punto.UseVisualStyleBackColor = true;
            this.b_punto.Visible = false;
            this.b_punto.Click += new System.EventHandler(this.b_punto_Click);
            // 
            // b_cero
            // 
            this.b_cero.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cero.Location = new System.Drawing.Point(384, 498);
            this.b_cero.Name = "b_cero";
            this.b_cero.Size = new System.Drawing.Size(42, 34);
            this.b_cero.TabIndex = 98;
            this.b_cero.Text = "&0";
            this.b_cero.UseVisualStyleBackColor = true;
            this.b_cero.Visible = false;
            this.b_cero.Click += new System.EventHandler(this.b_cero_Click);
            // 
            // b_nueve
            // 
            this.b_nueve.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_nueve.Location = new System.Drawing.Point(344, 498);
            this.b_nueve.Name = "b_nueve";
            this.b_nueve.Size = new System.Drawing.Size(42, 34);
            this.b_nueve.TabIndex = 97;
            this.b_nueve.Text = "&9";
            this.b_nueve.UseVisualStyleBackColor = true;
            this.b_nueve.Visible = false;
            this.b_nueve.Click += new System.EventHandler(this.b_nueve_Click);
            // 
            // b_ocho
            // 
            this.b_ocho.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_ocho.Location = new System.Drawing.Point(304, 498);
            this.b_ocho.Name = "b_ocho";
            this.b_ocho.Size = new System.Drawing.Size(42, 34);
            this.b_ocho.TabIndex = 96;
            this.b_ocho.Text = "&8";
            this.b_ocho.UseVisualStyleBackColor = true;
            this.b_ocho.Visible = false;
            this.b_ocho.Click += new System.EventHandler(this.b_ocho_Click);
            // 
            // b_siete
            // 
            this.b_siete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_siete.Location = new System.Drawing.Point(264, 498);
            this.b_siete.Name = "b_siete";
            this.b_siete.Size = new System.Drawing.Size(42, 34);
            this.b_siete.TabIndex = 95;
            this.b_siete.Text = "&7";
            this.b_siete.UseVisualStyleBackColor = true;
            this.b_siete.Visible = false;
            this.b_siete.Click += new System.EventHandler(this.b_siete_Click);
            // 
            // b_seis
            // 
            this.b_seis.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_seis.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_seis.Location = new System.Drawing.Point(224, 498);
            this.b_seis.Name = "b_seis";
            this.b_seis.Size = new System.Drawing.Size(42, 34);
            this.b_seis.TabIndex = 94;
            this.b_seis.Text = "&6";
            this.b_seis.UseVisualStyleBackColor = true;
            this.b_seis.Visible = false;
            this.b_seis.Click += new System.EventHandler(this.b_seis_Click);
            // 
            // b_cinco
            // 
            this.b_cinco.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cinco.Location = new System.Drawing.Point(184, 498);
            this.b_cinco.Name = "b_cinco";
            this.b_cinco.Size = new System.Drawing.Size(42, 34);
            this.b_cinco.TabIndex = 93;
            this.b_cinco.Text = "&5";
            this.b_cinco.UseVisualStyleBackColor = true;
            this.b_cinco.Visible = false;
            this.b_cinco.Click += new System.EventHandler(this.b_cinco_Click);
            // 
            // b_cuatro
            // 
            this.b_cuatro.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cuatro.Location = new System.Drawing.Point(144, 498);
            this.b_cuatro.Name = "b_cuatro";
            this.b_cuatro.Size = new System.Drawing.Size(42, 34);
            this.b_cuatro.TabIndex = 92;
            this.b_cuatro.Text = "&4";
            this.b_cuatro.UseVisualStyleBackColor = true;
            this.b_cuatro.Visible = false;
            this.b_cuatro.Click += new System.EventHandler(this.b_cuatro_Click);
            // 
            // b_tres
            // 
            this.b_tres.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_tres.Location = new System.Drawing.Point(104, 498);
            this.b_tres.Name = "b_tres";
            this.b_tres.Size = new System.Drawing.Size(42, 34);
            this.b_tres.TabIndex = 91;
            this.b_tres.Text = "&3";
            this.b_tres.UseVisualStyleBackColor = true;
            this.b_tres.Visible = false;
            this.b_tres.Click += new System.EventHandler(this.b_tres_Click);
            // 
            // b_dos
            // 
            this.b_dos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_dos.Location = new System.Drawing.Point(64, 498);
            this.b_dos.Name = "b_dos";
            this.b_dos.Size = new System.Drawing.Size(42, 34);
            this.b_dos.TabIndex = 90;
            this.b_dos.Text = "&2";
            this.b_dos.UseVisualStyleBackColor = true;
            this.b_dos.Visible = false;
            this.b_dos.Click += new System.EventHandler(this.b_dos_Click);
            // 
            // b_uno
            // 
            this.b_uno.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_uno.Location = new System.Drawing.Point(24, 498);
            this.b_uno.Name = "b_uno";
            this.b_uno.Size = new System.Drawing.Size(42, 34);
            this.b_uno.TabIndex = 89;
            this.b_uno.Text = "&1";
            this.b_uno.UseVisualStyleBackColor = true;
            this.b_uno.Visible = false;
            this.b_uno.Click += new System.EventHandler(this.b_uno_Click);
            // 
            // t_descuento
            // 
            this.t_descuento.Enabled = false;
            this.t_descuento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_descuento.Location = new System.Drawing.Point(636, 380);
            this.t_descuento.Name = "t_descuento";
            this.t_descuento.Size = new System.Drawing.Size(99, 24);
            this.t_descuento.TabIndex = 88;
            this.t_descuento.Text = "0.00";
            // 
            // l_descuento
            // 
            this.l_descuento.AutoSize = true;
            this.l_descuento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_descuento.ForeColor = System.Drawing.Color.Black;
            this.l_descuento.Location = new System.Drawing.Point(499, 383);
            this.l_descuento.Name = "l_descuento";
            this.l_descuento.Size = new System.Drawing.Size(139, 18);
            this.l_descuento.TabIndex = 87;
            this.l_descuento.Text = "Descuento aplicado";
            // 
            // t_total_pagar
            // 
            this.t_total_pagar.Enabled = false;
            this.t_total_pagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_total_pagar.Location = new System.Drawing.Point(636, 354);
            this.t_total_pagar.Name = "t_total_pagar";
            this.t_total_pagar.Size = new System.Drawing.Size(99, 24);
            this.t_total_pagar.TabIndex = 86;
            this.t_total_pagar.Text = "0.00";
            // 
            // l_total_pagar
            // 
            this.l_total_pagar.AutoSize = true;
            this.l_total_pagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_total_pagar.ForeColor = System.Drawing.Color.Black;
            this.l_total_pagar.Location = new System.Drawing.Point(527, 357);
            this.l_total_pagar.Name = "l_total_pagar";
            this.l_total_pagar.Size = new System.Drawing.Size(94, 18);
            this.l_total_pagar.TabIndex = 85;
            this.l_total_pagar.Text = "Total a pagar";
            // 
            // gb_busqueda
            // 
            this.gb_busqueda.Controls.Add(this.b_buscar);
            this.gb_busqueda.Controls.Add(this.t_descripcion);
            this.gb_busqueda.Controls.Add(this.l_descripcion);
            this.gb_busqueda.Controls.Add(this.cb_grupo);
            this.gb_busqueda.Controls.Add(this.l_grupo);
            this.gb_busqueda.ForeColor = System.Drawing.Color.Black;
            this.gb_busqueda.Location = new System.Drawing.Point(13, 353);
            this.gb_busqueda.Name = "gb_busqueda";
            this.gb_busqueda.Size = new System.Drawing.Size(477, 70);
            this.gb_busqueda.TabIndex = 84;
            this.gb_busqueda.TabStop = false;
            this.gb_busqueda.Text = "Búsqueda";
            // 
            // b_buscar
            // 
            this.b_buscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_buscar.ForeColor = System.Drawing.Color.Black;
            this.b_buscar.Image = ((System.Drawing.Image)(resources.GetObject("b_buscar.Image")));
            this.b_buscar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_buscar.Location = new System.Drawing.Point(404, 11);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(65, 53);
            this.b_buscar.TabIndex = 4;
            this.b_buscar.Text = "Busca";
            this.b_buscar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // t_descripcion
            // 
            this.t_descripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_descripcion.Location = new System.Drawing.Point(98, 40);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(300, 24);
            this.t_descripcion.TabIndex = 3;
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            this.t_descripcion.Leave += new System.EventHandler(this.t_descripcion_Leave);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_descripcion.ForeColor = System.Drawing.Color.Black;
            this.l_descripcion.Location = new System.Drawing.Point(7, 43);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(87, 18);
            this.l_descripcion.TabIndex = 2;
            this.l_descripcion.Text = "Descripción";
            // 
            // cb_grupo
            // 
            this.cb_grupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_grupo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_grupo.FormattingEnabled = true;
            this.cb_grupo.Location = new System.Drawing.Point(98, 13);
            this.cb_grupo.Name = "cb_grupo";
            this.cb_grupo.Size = new System.Drawing.Size(300, 26);
            this.cb_grupo.TabIndex = 1;
            this.cb_grupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_grupo_KeyPress);
            // 
            // l_grupo
            // 
            this.l_grupo.AutoSize = true;
            this.l_grupo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_grupo.ForeColor = System.Drawing.Color.Black;
            this.l_grupo.Location = new System.Drawing.Point(6, 16);
            this.l_grupo.Name = "l_grupo";
            this.l_grupo.Size = new System.Drawing.Size(50, 18);
            this.l_grupo.TabIndex = 0;
            this.l_grupo.Text = "Grupo";
            // 
            // b_egreso
            // 
            this.b_egreso.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_egreso.ForeColor = System.Drawing.Color.Black;
            this.b_egreso.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_egreso.Location = new System.Drawing.Point(453, 144);
            this.b_egreso.Name = "b_egreso";
            this.b_egreso.Size = new System.Drawing.Size(71, 53);
            this.b_egreso.TabIndex = 83;
            this.b_egreso.Text = "Egreso";
            this.b_egreso.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_egreso.UseVisualStyleBackColor = true;
            this.b_egreso.Visible = false;
            this.b_egreso.Click += new System.EventHandler(this.b_egreso_Click);
            // 
            // gb_articulos
            // 
            this.gb_articulos.Controls.Add(this.l_descripcionarticulo);
            this.gb_articulos.Controls.Add(this.b_bascula);
            this.gb_articulos.Controls.Add(this.b_por_precio);
            this.gb_articulos.Controls.Add(this.t_cantidad);
            this.gb_articulos.Controls.Add(this.l_cantidad);
            this.gb_articulos.Controls.Add(this.t_codigo);
            this.gb_articulos.Controls.Add(this.l_codigo);
            this.gb_articulos.Location = new System.Drawing.Point(7, 299);
            this.gb_articulos.Name = "gb_articulos";
            this.gb_articulos.Size = new System.Drawing.Size(411, 49);
            this.gb_articulos.TabIndex = 78;
            this.gb_articulos.TabStop = false;
            // 
            // l_descripcionarticulo
            // 
            this.l_descripcionarticulo.Location = new System.Drawing.Point(64, 34);
            this.l_descripcionarticulo.Name = "l_descripcionarticulo";
            this.l_descripcionarticulo.Size = new System.Drawing.Size(339, 13);
            this.l_descripcionarticulo.TabIndex = 136;
            // 
            // b_bascula
            // 
            this.b_bascula.Location = new System.Drawing.Point(35, 13);
            this.b_bascula.Name = "b_bascula";
            this.b_bascula.Size = new System.Drawing.Size(24, 23);
            this.b_bascula.TabIndex = 135;
            this.b_bascula.Text = "B";
            this.b_bascula.UseVisualStyleBackColor = true;
            this.b_bascula.Visible = false;
            this.b_bascula.Click += new System.EventHandler(this.b_bascula_Click);
            // 
            // b_por_precio
            // 
            this.b_por_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.b_por_precio.Location = new System.Drawing.Point(6, 13);
            this.b_por_precio.Name = "b_por_precio";
            this.b_por_precio.Size = new System.Drawing.Size(23, 23);
            this.b_por_precio.TabIndex = 134;
            this.b_por_precio.Text = "$";
            this.b_por_precio.UseVisualStyleBackColor = true;
            this.b_por_precio.Click += new System.EventHandler(this.b_por_precio_Click);
            // 
            // t_cantidad
            // 
            this.t_cantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_cantidad.Location = new System.Drawing.Point(304, 13);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new System.Drawing.Size(99, 24);
            this.t_cantidad.TabIndex = 3;
            this.t_cantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidad_KeyPress);
            this.t_cantidad.Leave += new System.EventHandler(this.t_cantidad_Leave);
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_cantidad.ForeColor = System.Drawing.Color.Black;
            this.l_cantidad.Location = new System.Drawing.Point(240, 16);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new System.Drawing.Size(66, 18);
            this.l_cantidad.TabIndex = 2;
            this.l_cantidad.Text = "Cantidad";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_codigo.Location = new System.Drawing.Point(115, 13);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(121, 24);
            this.t_codigo.TabIndex = 1;
            this.t_codigo.TextChanged += new System.EventHandler(this.t_codigo_TextChanged);
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_codigo.ForeColor = System.Drawing.Color.Black;
            this.l_codigo.Location = new System.Drawing.Point(61, 16);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(56, 18);
            this.l_codigo.TabIndex = 0;
            this.l_codigo.Text = "Código";
            // 
            // dgv_articulos
            // 
            this.dgv_articulos.AllowUserToAddRows = false;
            this.dgv_articulos.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_articulos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_articulos.ColumnHeadersHeight = 28;
            this.dgv_articulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_articulos.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_articulos.Location = new System.Drawing.Point(17, 87);
            this.dgv_articulos.MultiSelect = false;
            this.dgv_articulos.Name = "dgv_articulos";
            this.dgv_articulos.ReadOnly = true;
            this.dgv_articulos.RowTemplate.Height = 30;
            this.dgv_articulos.Size = new System.Drawing.Size(690, 206);
            this.dgv_articulos.TabIndex = 77;
            this.dgv_articulos.DoubleClick += new System.EventHandler(this.dgv_articulos_DoubleClick);
            this.dgv_articulos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_articulos_KeyDown);
            this.dgv_articulos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgv_articulos_KeyPress);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.FlatAppearance.BorderSize = 0;
            this.b_salir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_salir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salir.ForeColor = System.Drawing.Color.Black;
            this.b_salir.Image = ((System.Drawing.Image)(resources.GetObject("b_salir.Image")));
            this.b_salir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_salir.Location = new System.Drawing.Point(825, 449);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(94, 88);
            this.b_salir.TabIndex = 103;
            this.b_salir.Text = "Salir";
            this.b_salir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // l_propietario
            // 
            this.l_propietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_propietario.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.l_propietario.Location = new System.Drawing.Point(0, 51);
            this.l_propietario.Name = "l_propietario";
            this.l_propietario.Size = new System.Drawing.Size(919, 24);
            this.l_propietario.TabIndex = 76;
            this.l_propietario.Text = "Propietario";
            this.l_propietario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_empresa
            // 
            this.l_empresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_empresa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(47)))), ((int)(((byte)(96)))));
            this.l_empresa.Location = new System.Drawing.Point(0, 9);
            this.l_empresa.Name = "l_empresa";
            this.l_empresa.Size = new System.Drawing.Size(919, 38);
            this.l_empresa.TabIndex = 75;
            this.l_empresa.Text = "Empresa";
            this.l_empresa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_venta
            // 
            this.l_venta.AutoSize = true;
            this.l_venta.Location = new System.Drawing.Point(624, 237);
            this.l_venta.Name = "l_venta";
            this.l_venta.Size = new System.Drawing.Size(38, 13);
            this.l_venta.TabIndex = 127;
            this.l_venta.Text = "Venta:";
            this.l_venta.Visible = false;
            // 
            // printModoGrafico
            // 
            this.printModoGrafico.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printMatriz40_PrintPage);
            // 
            // l_factura
            // 
            this.l_factura.AutoSize = true;
            this.l_factura.Location = new System.Drawing.Point(625, 254);
            this.l_factura.Name = "l_factura";
            this.l_factura.Size = new System.Drawing.Size(46, 13);
            this.l_factura.TabIndex = 128;
            this.l_factura.Text = "Factura:";
            this.l_factura.Visible = false;
            // 
            // b_pagos
            // 
            this.b_pagos.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_pagos.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_pagos.Location = new System.Drawing.Point(520, 197);
            this.b_pagos.Name = "b_pagos";
            this.b_pagos.Size = new System.Drawing.Size(65, 53);
            this.b_pagos.TabIndex = 130;
            this.b_pagos.Text = "Pagos";
            this.b_pagos.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_pagos.UseVisualStyleBackColor = true;
            this.b_pagos.Visible = false;
            this.b_pagos.Click += new System.EventHandler(this.b_pagos_Click);
            // 
            // b_cobranza
            // 
            this.b_cobranza.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cobranza.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_cobranza.Location = new System.Drawing.Point(511, 144);
            this.b_cobranza.Name = "b_cobranza";
            this.b_cobranza.Size = new System.Drawing.Size(90, 53);
            this.b_cobranza.TabIndex = 129;
            this.b_cobranza.Text = "Cobranza";
            this.b_cobranza.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cobranza.UseVisualStyleBackColor = true;
            this.b_cobranza.Visible = false;
            this.b_cobranza.Click += new System.EventHandler(this.b_cobranza_Click);
            // 
            // p_restaurant
            // 
            this.p_restaurant.Controls.Add(this.b_consolidad);
            this.p_restaurant.Controls.Add(this.t_descripcionmesa);
            this.p_restaurant.Controls.Add(this.label5);
            this.p_restaurant.Controls.Add(this.cb_personas);
            this.p_restaurant.Controls.Add(this.label4);
            this.p_restaurant.Controls.Add(this.cb_meseros);
            this.p_restaurant.Controls.Add(this.label3);
            this.p_restaurant.Controls.Add(this.cb_mesas);
            this.p_restaurant.Controls.Add(this.label1);
            this.p_restaurant.Location = new System.Drawing.Point(13, 12);
            this.p_restaurant.Name = "p_restaurant";
            this.p_restaurant.Size = new System.Drawing.Size(563, 69);
            this.p_restaurant.TabIndex = 133;
            this.p_restaurant.Visible = false;
            // 
            // b_consolidad
            // 
            this.b_consolidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_consolidad.Location = new System.Drawing.Point(541, 9);
            this.b_consolidad.Name = "b_consolidad";
            this.b_consolidad.Size = new System.Drawing.Size(21, 24);
            this.b_consolidad.TabIndex = 8;
            this.b_consolidad.Text = ">";
            this.b_consolidad.UseVisualStyleBackColor = true;
            this.b_consolidad.Click += new System.EventHandler(this.b_consolidad_Click);
            // 
            // t_descripcionmesa
            // 
            this.t_descripcionmesa.Font = new System.Drawing.Font("Arial", 10F);
            this.t_descripcionmesa.Location = new System.Drawing.Point(100, 39);
            this.t_descripcionmesa.MaxLength = 30;
            this.t_descripcionmesa.Name = "t_descripcionmesa";
            this.t_descripcionmesa.Size = new System.Drawing.Size(455, 23);
            this.t_descripcionmesa.TabIndex = 7;
            this.t_descripcionmesa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcionmesa_KeyPress);
            this.t_descripcionmesa.Leave += new System.EventHandler(this.t_descripcionmesa_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 10F);
            this.label5.Location = new System.Drawing.Point(11, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "Descripción";
            // 
            // cb_personas
            // 
            this.cb_personas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_personas.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_personas.FormattingEnabled = true;
            this.cb_personas.Location = new System.Drawing.Point(490, 9);
            this.cb_personas.Name = "cb_personas";
            this.cb_personas.Size = new System.Drawing.Size(45, 24);
            this.cb_personas.TabIndex = 5;
            this.cb_personas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_personas_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F);
            this.label4.Location = new System.Drawing.Point(416, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Personas";
            // 
            // cb_meseros
            // 
            this.cb_meseros.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_meseros.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_meseros.FormattingEnabled = true;
            this.cb_meseros.Location = new System.Drawing.Point(240, 9);
            this.cb_meseros.Name = "cb_meseros";
            this.cb_meseros.Size = new System.Drawing.Size(170, 24);
            this.cb_meseros.TabIndex = 3;
            this.cb_meseros.SelectedIndexChanged += new System.EventHandler(this.cb_meseros_SelectedIndexChanged);
            this.cb_meseros.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_meseros_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(181, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Mesero";
            // 
            // cb_mesas
            // 
            this.cb_mesas.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_mesas.FormattingEnabled = true;
            this.cb_mesas.Location = new System.Drawing.Point(58, 9);
            this.cb_mesas.Name = "cb_mesas";
            this.cb_mesas.Size = new System.Drawing.Size(117, 24);
            this.cb_mesas.TabIndex = 1;
            this.cb_mesas.SelectedIndexChanged += new System.EventHandler(this.cb_mesas_SelectedIndexChanged);
            this.cb_mesas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_mesas_KeyPress);
            this.cb_mesas.Leave += new System.EventHandler(this.cb_mesas_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mesa";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(576, 12);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(62, 36);
            this.webBrowser1.TabIndex = 134;
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // pb_logotelrorex
            // 
            this.pb_logotelrorex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_logotelrorex.Location = new System.Drawing.Point(713, 87);
            this.pb_logotelrorex.Name = "pb_logotelrorex";
            this.pb_logotelrorex.Size = new System.Drawing.Size(219, 206);
            this.pb_logotelrorex.TabIndex = 135;
            this.pb_logotelrorex.TabStop = false;
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // printModoTexto
            // 
            this.printModoTexto.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoTexto_PrintPage);
            // 
            // serialPortBascula
            // 
            this.serialPortBascula.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPortBascula_DataReceived);
            // 
            // timerBascula
            // 
            this.timerBascula.Interval = 500;
            this.timerBascula.Tick += new System.EventHandler(this.timerBascula_Tick);
            // 
            // t_lectura
            // 
            this.t_lectura.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.t_lectura.Location = new System.Drawing.Point(24, 534);
            this.t_lectura.Name = "t_lectura";
            this.t_lectura.ReadOnly = true;
            this.t_lectura.Size = new System.Drawing.Size(895, 20);
            this.t_lectura.TabIndex = 136;
            this.t_lectura.Visible = false;
            // 
            // l_peso
            // 
            this.l_peso.AutoSize = true;
            this.l_peso.Font = new System.Drawing.Font("Microsoft Sans Serif", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_peso.Location = new System.Drawing.Point(289, 163);
            this.l_peso.Name = "l_peso";
            this.l_peso.Size = new System.Drawing.Size(293, 63);
            this.l_peso.TabIndex = 137;
            this.l_peso.Text = "99.999 KG";
            this.l_peso.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_peso.Visible = false;
            // 
            // timercerrar
            // 
            this.timercerrar.Interval = 50;
            this.timercerrar.Tick += new System.EventHandler(this.timercerrar_Tick);
            // 
            // printModoGenerico
            // 
            this.printModoGenerico.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoGenerico_PrintPage);
            // 
            // b_consultas
            // 
            this.b_consultas.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_consultas.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_consultas.Location = new System.Drawing.Point(846, 301);
            this.b_consultas.Name = "b_consultas";
            this.b_consultas.Size = new System.Drawing.Size(86, 53);
            this.b_consultas.TabIndex = 132;
            this.b_consultas.Text = "Consultas";
            this.b_consultas.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_consultas.UseVisualStyleBackColor = true;
            this.b_consultas.Visible = false;
            this.b_consultas.Click += new System.EventHandler(this.b_consultas_Click);
            // 
            // b_factura
            // 
            this.b_factura.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_factura.Image = ((System.Drawing.Image)(resources.GetObject("b_factura.Image")));
            this.b_factura.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_factura.Location = new System.Drawing.Point(774, 301);
            this.b_factura.Name = "b_factura";
            this.b_factura.Size = new System.Drawing.Size(74, 53);
            this.b_factura.TabIndex = 132;
            this.b_factura.Text = "Facturas";
            this.b_factura.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_factura.UseVisualStyleBackColor = true;
            this.b_factura.Click += new System.EventHandler(this.b_factura_Click);
            // 
            // b_otros
            // 
            this.b_otros.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_otros.Image = ((System.Drawing.Image)(resources.GetObject("b_otros.Image")));
            this.b_otros.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_otros.Location = new System.Drawing.Point(705, 301);
            this.b_otros.Name = "b_otros";
            this.b_otros.Size = new System.Drawing.Size(70, 53);
            this.b_otros.TabIndex = 131;
            this.b_otros.Text = "Otros";
            this.b_otros.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_otros.UseVisualStyleBackColor = true;
            this.b_otros.Click += new System.EventHandler(this.b_otros_Click);
            // 
            // b_pegar
            // 
            this.b_pegar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_pegar.ForeColor = System.Drawing.Color.Black;
            this.b_pegar.Image = ((System.Drawing.Image)(resources.GetObject("b_pegar.Image")));
            this.b_pegar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_pegar.Location = new System.Drawing.Point(635, 301);
            this.b_pegar.Name = "b_pegar";
            this.b_pegar.Size = new System.Drawing.Size(71, 53);
            this.b_pegar.TabIndex = 82;
            this.b_pegar.Text = "Pega";
            this.b_pegar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_pegar.UseVisualStyleBackColor = true;
            this.b_pegar.Click += new System.EventHandler(this.b_pegar_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_modificar.ForeColor = System.Drawing.Color.Black;
            this.b_modificar.Image = ((System.Drawing.Image)(resources.GetObject("b_modificar.Image")));
            this.b_modificar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_modificar.Location = new System.Drawing.Point(564, 301);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(72, 53);
            this.b_modificar.TabIndex = 81;
            this.b_modificar.Text = "Modifica";
            this.b_modificar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_imprimir.ForeColor = System.Drawing.Color.Black;
            this.b_imprimir.Image = global::TeldaLor.Properties.Resources.imprimir;
            this.b_imprimir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_imprimir.Location = new System.Drawing.Point(494, 301);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(71, 53);
            this.b_imprimir.TabIndex = 80;
            this.b_imprimir.Text = "Imprime";
            this.b_imprimir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_borrar
            // 
            this.b_borrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_borrar.ForeColor = System.Drawing.Color.Black;
            this.b_borrar.Image = ((System.Drawing.Image)(resources.GetObject("b_borrar.Image")));
            this.b_borrar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_borrar.Location = new System.Drawing.Point(424, 301);
            this.b_borrar.Name = "b_borrar";
            this.b_borrar.Size = new System.Drawing.Size(71, 53);
            this.b_borrar.TabIndex = 79;
            this.b_borrar.Text = "Borra";
            this.b_borrar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_borrar.UseVisualStyleBackColor = true;
            this.b_borrar.Click += new System.EventHandler(this.b_borrar_Click);
            // 
            // pb_foto11
            // 
            this.pb_foto11.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto11.Location = new System.Drawing.Point(714, 354);
            this.pb_foto11.Name = "pb_foto11";
            this.pb_foto11.Size = new System.Drawing.Size(69, 69);
            this.pb_foto11.TabIndex = 126;
            this.pb_foto11.TabStop = false;
            this.pb_foto11.Visible = false;
            this.pb_foto11.Click += new System.EventHandler(this.pb_foto11_Click);
            // 
            // pb_foto10
            // 
            this.pb_foto10.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto10.Location = new System.Drawing.Point(645, 354);
            this.pb_foto10.Name = "pb_foto10";
            this.pb_foto10.Size = new System.Drawing.Size(69, 69);
            this.pb_foto10.TabIndex = 125;
            this.pb_foto10.TabStop = false;
            this.pb_foto10.Visible = false;
            this.pb_foto10.Click += new System.EventHandler(this.pb_foto10_Click);
            // 
            // pb_foto9
            // 
            this.pb_foto9.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto9.Location = new System.Drawing.Point(576, 354);
            this.pb_foto9.Name = "pb_foto9";
            this.pb_foto9.Size = new System.Drawing.Size(69, 69);
            this.pb_foto9.TabIndex = 124;
            this.pb_foto9.TabStop = false;
            this.pb_foto9.Visible = false;
            this.pb_foto9.Click += new System.EventHandler(this.pb_foto9_Click);
            // 
            // pb_foto8
            // 
            this.pb_foto8.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto8.Location = new System.Drawing.Point(507, 354);
            this.pb_foto8.Name = "pb_foto8";
            this.pb_foto8.Size = new System.Drawing.Size(69, 69);
            this.pb_foto8.TabIndex = 123;
            this.pb_foto8.TabStop = false;
            this.pb_foto8.Visible = false;
            this.pb_foto8.Click += new System.EventHandler(this.pb_foto8_Click);
            // 
            // pb_foto7
            // 
            this.pb_foto7.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto7.Location = new System.Drawing.Point(438, 354);
            this.pb_foto7.Name = "pb_foto7";
            this.pb_foto7.Size = new System.Drawing.Size(69, 69);
            this.pb_foto7.TabIndex = 122;
            this.pb_foto7.TabStop = false;
            this.pb_foto7.Visible = false;
            this.pb_foto7.Click += new System.EventHandler(this.pb_foto7_Click);
            // 
            // pb_foto6
            // 
            this.pb_foto6.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto6.Location = new System.Drawing.Point(369, 354);
            this.pb_foto6.Name = "pb_foto6";
            this.pb_foto6.Size = new System.Drawing.Size(69, 69);
            this.pb_foto6.TabIndex = 121;
            this.pb_foto6.TabStop = false;
            this.pb_foto6.Visible = false;
            this.pb_foto6.Click += new System.EventHandler(this.pb_foto6_Click);
            // 
            // pb_foto5
            // 
            this.pb_foto5.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto5.Location = new System.Drawing.Point(300, 354);
            this.pb_foto5.Name = "pb_foto5";
            this.pb_foto5.Size = new System.Drawing.Size(69, 69);
            this.pb_foto5.TabIndex = 120;
            this.pb_foto5.TabStop = false;
            this.pb_foto5.Visible = false;
            this.pb_foto5.Click += new System.EventHandler(this.pb_foto5_Click);
            // 
            // pb_foto4
            // 
            this.pb_foto4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto4.Location = new System.Drawing.Point(231, 354);
            this.pb_foto4.Name = "pb_foto4";
            this.pb_foto4.Size = new System.Drawing.Size(69, 69);
            this.pb_foto4.TabIndex = 119;
            this.pb_foto4.TabStop = false;
            this.pb_foto4.Visible = false;
            this.pb_foto4.Click += new System.EventHandler(this.pb_foto4_Click);
            // 
            // pb_foto3
            // 
            this.pb_foto3.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto3.Location = new System.Drawing.Point(162, 354);
            this.pb_foto3.Name = "pb_foto3";
            this.pb_foto3.Size = new System.Drawing.Size(69, 69);
            this.pb_foto3.TabIndex = 118;
            this.pb_foto3.TabStop = false;
            this.pb_foto3.Visible = false;
            this.pb_foto3.Click += new System.EventHandler(this.pb_foto3_Click);
            // 
            // pb_foto2
            // 
            this.pb_foto2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto2.Location = new System.Drawing.Point(93, 354);
            this.pb_foto2.Name = "pb_foto2";
            this.pb_foto2.Size = new System.Drawing.Size(69, 69);
            this.pb_foto2.TabIndex = 117;
            this.pb_foto2.TabStop = false;
            this.pb_foto2.Visible = false;
            this.pb_foto2.Click += new System.EventHandler(this.pb_foto2_Click);
            // 
            // pb_foto1
            // 
            this.pb_foto1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto1.Location = new System.Drawing.Point(24, 354);
            this.pb_foto1.Name = "pb_foto1";
            this.pb_foto1.Size = new System.Drawing.Size(69, 69);
            this.pb_foto1.TabIndex = 116;
            this.pb_foto1.TabStop = false;
            this.pb_foto1.Visible = false;
            this.pb_foto1.Click += new System.EventHandler(this.pb_foto1_Click);
            // 
            // pb_foto22
            // 
            this.pb_foto22.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto22.Location = new System.Drawing.Point(714, 423);
            this.pb_foto22.Name = "pb_foto22";
            this.pb_foto22.Size = new System.Drawing.Size(69, 69);
            this.pb_foto22.TabIndex = 115;
            this.pb_foto22.TabStop = false;
            this.pb_foto22.Visible = false;
            this.pb_foto22.Click += new System.EventHandler(this.pb_foto22_Click);
            // 
            // pb_foto21
            // 
            this.pb_foto21.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto21.Location = new System.Drawing.Point(645, 423);
            this.pb_foto21.Name = "pb_foto21";
            this.pb_foto21.Size = new System.Drawing.Size(69, 69);
            this.pb_foto21.TabIndex = 114;
            this.pb_foto21.TabStop = false;
            this.pb_foto21.Visible = false;
            this.pb_foto21.Click += new System.EventHandler(this.pb_foto21_Click);
            // 
            // pb_foto20
            // 
            this.pb_foto20.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto20.Location = new System.Drawing.Point(576, 423);
            this.pb_foto20.Name = "pb_foto20";
            this.pb_foto20.Size = new System.Drawing.Size(69, 69);
            this.pb_foto20.TabIndex = 113;
            this.pb_foto20.TabStop = false;
            this.pb_foto20.Visible = false;
            this.pb_foto20.Click += new System.EventHandler(this.pb_foto20_Click);
            // 
            // pb_foto19
            // 
            this.pb_foto19.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto19.Location = new System.Drawing.Point(507, 423);
            this.pb_foto19.Name = "pb_foto19";
            this.pb_foto19.Size = new System.Drawing.Size(69, 69);
            this.pb_foto19.TabIndex = 112;
            this.pb_foto19.TabStop = false;
            this.pb_foto19.Visible = false;
            this.pb_foto19.Click += new System.EventHandler(this.pb_foto19_Click);
            // 
            // pb_foto18
            // 
            this.pb_foto18.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto18.Location = new System.Drawing.Point(438, 423);
            this.pb_foto18.Name = "pb_foto18";
            this.pb_foto18.Size = new System.Drawing.Size(69, 69);
            this.pb_foto18.TabIndex = 111;
            this.pb_foto18.TabStop = false;
            this.pb_foto18.Visible = false;
            this.pb_foto18.Click += new System.EventHandler(this.pb_foto18_Click);
            // 
            // pb_foto17
            // 
            this.pb_foto17.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto17.Location = new System.Drawing.Point(369, 423);
            this.pb_foto17.Name = "pb_foto17";
            this.pb_foto17.Size = new System.Drawing.Size(69, 69);
            this.pb_foto17.TabIndex = 110;
            this.pb_foto17.TabStop = false;
            this.pb_foto17.Visible = false;
            this.pb_foto17.Click += new System.EventHandler(this.pb_foto17_Click);
            // 
            // pb_foto16
            // 
            this.pb_foto16.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto16.Location = new System.Drawing.Point(300, 423);
            this.pb_foto16.Name = "pb_foto16";
            this.pb_foto16.Size = new System.Drawing.Size(69, 69);
            this.pb_foto16.TabIndex = 109;
            this.pb_foto16.TabStop = false;
            this.pb_foto16.Visible = false;
            this.pb_foto16.Click += new System.EventHandler(this.pb_foto16_Click);
            // 
            // pb_foto15
            // 
            this.pb_foto15.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto15.Location = new System.Drawing.Point(231, 423);
            this.pb_foto15.Name = "pb_foto15";
            this.pb_foto15.Size = new System.Drawing.Size(69, 69);
            this.pb_foto15.TabIndex = 108;
            this.pb_foto15.TabStop = false;
            this.pb_foto15.Visible = false;
            this.pb_foto15.Click += new System.EventHandler(this.pb_foto15_Click);
            // 
            // pb_foto14
            // 
            this.pb_foto14.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto14.Location = new System.Drawing.Point(162, 423);
            this.pb_foto14.Name = "pb_foto14";
            this.pb_foto14.Size = new System.Drawing.Size(69, 69);
            this.pb_foto14.TabIndex = 107;
            this.pb_foto14.TabStop = false;
            this.pb_foto14.Visible = false;
            this.pb_foto14.Click += new System.EventHandler(this.pb_foto14_Click);
            // 
            // pb_foto13
            // 
            this.pb_foto13.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto13.Location = new System.Drawing.Point(93, 423);
            this.pb_foto13.Name = "pb_foto13";
            this.pb_foto13.Size = new System.Drawing.Size(69, 69);
            this.pb_foto13.TabIndex = 106;
            this.pb_foto13.TabStop = false;
            this.pb_foto13.Visible = false;
            this.pb_foto13.Click += new System.EventHandler(this.pb_foto13_Click);
            // 
            // pb_foto12
            // 
            this.pb_foto12.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pb_foto12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto12.Location = new System.Drawing.Point(24, 423);
            this.pb_foto12.Name = "pb_foto12";
            this.pb_foto12.Size = new System.Drawing.Size(69, 69);
            this.pb_foto12.TabIndex = 105;
            this.pb_foto12.TabStop = false;
            this.pb_foto12.Visible = false;
            this.pb_foto12.Click += new System.EventHandler(this.pb_foto12_Click);
            // 
            // pb_foto
            // 
            this.pb_foto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto.Location = new System.Drawing.Point(713, 87);
            this.pb_foto.Name = "pb_foto";
            this.pb_foto.Size = new System.Drawing.Size(206, 206);
            this.pb_foto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_foto.TabIndex = 104;
            this.pb_foto.TabStop = false;
            this.pb_foto.Visible = false;
            // 
            // formCaja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(936, 555);
            this.ControlBox = false;
            this.Controls.Add(this.gb_articulos);
            this.Controls.Add(this.l_peso);
            this.Controls.Add(this.t_lectura);
            this.Controls.Add(this.pb_logotelrorex);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.p_restaurant);
            this.Controls.Add(this.b_consultas);
            this.Controls.Add(this.b_factura);
            this.Controls.Add(this.b_otros);
            this.Controls.Add(this.b_pegar);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_borrar);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.b_limpiar);
            this.Controls.Add(this.b_quitar);
            this.Controls.Add(this.b_punto);
            this.Controls.Add(this.b_cero);
            this.Controls.Add(this.b_nueve);
            this.Controls.Add(this.b_ocho);
            this.Controls.Add(this.b_siete);
            this.Controls.Add(this.b_seis);
            this.Controls.Add(this.b_cinco);
            this.Controls.Add(this.b_cuatro);
            this.Controls.Add(this.b_tres);
            this.Controls.Add(this.b_dos);
            this.Controls.Add(this.b_uno);
            this.Controls.Add(this.t_descuento);
            this.Controls.Add(this.l_descuento);
            this.Controls.Add(this.t_total_pagar);
            this.Controls.Add(this.l_total_pagar);
            this.Controls.Add(this.gb_busqueda);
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
            this.Controls.Add(this.dgv_articulos);
            this.Controls.Add(this.pb_foto);
            this.Controls.Add(this.l_propietario);
            this.Controls.Add(this.l_empresa);
            this.Controls.Add(this.b_pagos);
            this.Controls.Add(this.b_cobranza);
            this.Controls.Add(this.b_egreso);
            this.Controls.Add(this.l_factura);
            this.Controls.Add(this.l_venta);
            this.KeyPreview = true;
            this.Name = "formCaja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.Activated += new System.EventHandler(this.formCaja_Activated);
            this.Deactivate += new System.EventHandler(this.formCaja_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formCaja_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formCaja_FormClosed);
            this.Load += new System.EventHandler(this.formCaja_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formCaja_KeyDown);
            this.gb_busqueda.ResumeLayout(false);
            this.gb_busqueda.PerformLayout();
            this.gb_articulos.ResumeLayout(false);
            this.gb_articulos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos)).EndInit();
            this.p_restaurant.ResumeLayout(false);
            this.p_restaurant.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logotelrorex)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
