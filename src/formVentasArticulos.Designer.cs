namespace TeldaLor
{
    partial class formVentasArticulos
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Controles de la ventana y sus eventos. Los campos de los controles y components están
        /// declarados en formVentasArticulos.cs y Dispose en formVentasArticulos.ReporteFactura33.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.l_folio = new System.Windows.Forms.Label();
            this.t_folio = new System.Windows.Forms.TextBox();
            this.l_serie = new System.Windows.Forms.Label();
            this.t_serie1 = new System.Windows.Forms.TextBox();
            this.t_serie2 = new System.Windows.Forms.TextBox();
            this.l_textocancelada = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.l_fecha = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_cliente = new System.Windows.Forms.Label();
            this.t_clave_cliente = new System.Windows.Forms.TextBox();
            this.cb_cliente = new System.Windows.Forms.ComboBox();
            this.b_agregar_cliente = new System.Windows.Forms.Button();
            this.t_rfc = new System.Windows.Forms.TextBox();
            this.t_direccion = new System.Windows.Forms.TextBox();
            this.gb_modopago = new System.Windows.Forms.GroupBox();
            this.rb_contado = new System.Windows.Forms.RadioButton();
            this.rb_credito = new System.Windows.Forms.RadioButton();
            this.gb_factura = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.t_uuid = new System.Windows.Forms.TextBox();
            this.b_buscar = new System.Windows.Forms.Button();
            this.l_ctapago = new System.Windows.Forms.Label();
            this.t_formapago = new System.Windows.Forms.ComboBox();
            this.t_ctapago = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_metodopago = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_usocfdi = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_moneda = new System.Windows.Forms.ComboBox();
            this.l_tipocambio = new System.Windows.Forms.Label();
            this.t_tipocambio = new System.Windows.Forms.TextBox();
            this.GridArticulosVenta = new System.Windows.Forms.DataGridView();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_agregarsincodigo = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_borrar = new System.Windows.Forms.Button();
            this.l_porcentajeiva = new System.Windows.Forms.Label();
            this.t_porcentajeiva = new System.Windows.Forms.TextBox();
            this.l_porcentajeriva = new System.Windows.Forms.Label();
            this.t_porcentajeriva = new System.Windows.Forms.TextBox();
            this.l_porcentajeisr = new System.Windows.Forms.Label();
            this.t_porcentajeisr = new System.Windows.Forms.TextBox();
            this.l_observaciones = new System.Windows.Forms.Label();
            this.t_observaciones = new System.Windows.Forms.TextBox();
            this.t_observaciones2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.t_subtotal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_totaldescuento = new System.Windows.Forms.TextBox();
            this.l_ieps = new System.Windows.Forms.Label();
            this.t_totalieps = new System.Windows.Forms.TextBox();
            this.l_iva = new System.Windows.Forms.Label();
            this.t_totaliva = new System.Windows.Forms.TextBox();
            this.l_riva = new System.Windows.Forms.Label();
            this.t_totalriva = new System.Windows.Forms.TextBox();
            this.l_risr = new System.Windows.Forms.Label();
            this.t_totalrisr = new System.Windows.Forms.TextBox();
            this.l_total = new System.Windows.Forms.Label();
            this.t_total = new System.Windows.Forms.TextBox();
            this.b_sellar = new System.Windows.Forms.Button();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_enviar = new System.Windows.Forms.Button();
            this.b_guardar = new System.Windows.Forms.Button();
            this.b_cfdisimilar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_modopago.SuspendLayout();
            this.gb_factura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridArticulosVenta)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.l_folio);
            this.groupBox1.Controls.Add(this.t_folio);
            this.groupBox1.Controls.Add(this.l_serie);
            this.groupBox1.Controls.Add(this.t_serie1);
            this.groupBox1.Controls.Add(this.t_serie2);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Folio";
            // 
            // l_folio
            // 
            this.l_folio.AutoSize = true;
            this.l_folio.Location = new System.Drawing.Point(10, 24);
            this.l_folio.Name = "l_folio";
            this.l_folio.Size = new System.Drawing.Size(40, 18);
            this.l_folio.TabIndex = 1;
            this.l_folio.Text = "Folio";
            // 
            // t_folio
            // 
            this.t_folio.Location = new System.Drawing.Point(52, 21);
            this.t_folio.Name = "t_folio";
            this.t_folio.Size = new System.Drawing.Size(90, 23);
            this.t_folio.TabIndex = 2;
            this.t_folio.ReadOnly = true;
            // 
            // l_serie
            // 
            this.l_serie.AutoSize = true;
            this.l_serie.Location = new System.Drawing.Point(150, 24);
            this.l_serie.Name = "l_serie";
            this.l_serie.Size = new System.Drawing.Size(40, 18);
            this.l_serie.TabIndex = 3;
            this.l_serie.Text = "Serie";
            // 
            // t_serie1
            // 
            this.t_serie1.Location = new System.Drawing.Point(192, 21);
            this.t_serie1.Name = "t_serie1";
            this.t_serie1.Size = new System.Drawing.Size(40, 23);
            this.t_serie1.TabIndex = 4;
            this.t_serie1.ReadOnly = true;
            // 
            // t_serie2
            // 
            this.t_serie2.Location = new System.Drawing.Point(236, 21);
            this.t_serie2.Name = "t_serie2";
            this.t_serie2.Size = new System.Drawing.Size(54, 23);
            this.t_serie2.TabIndex = 5;
            this.t_serie2.ReadOnly = true;
            // 
            // l_textocancelada
            // 
            this.l_textocancelada.AutoSize = true;
            this.l_textocancelada.Location = new System.Drawing.Point(330, 18);
            this.l_textocancelada.Name = "l_textocancelada";
            this.l_textocancelada.Size = new System.Drawing.Size(260, 30);
            this.l_textocancelada.TabIndex = 6;
            this.l_textocancelada.Text = "CANCELADA";
            this.l_textocancelada.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.l_textocancelada.ForeColor = System.Drawing.Color.Red;
            this.l_textocancelada.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.l_fecha);
            this.groupBox2.Controls.Add(this.t_fecha);
            this.groupBox2.Controls.Add(this.l_cliente);
            this.groupBox2.Controls.Add(this.t_clave_cliente);
            this.groupBox2.Controls.Add(this.cb_cliente);
            this.groupBox2.Controls.Add(this.b_agregar_cliente);
            this.groupBox2.Controls.Add(this.t_rfc);
            this.groupBox2.Controls.Add(this.t_direccion);
            this.groupBox2.Location = new System.Drawing.Point(12, 66);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(760, 112);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.Text = "Datos del cliente";
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Location = new System.Drawing.Point(10, 24);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(60, 18);
            this.l_fecha.TabIndex = 8;
            this.l_fecha.Text = "Fecha";
            // 
            // t_fecha
            // 
            this.t_fecha.Location = new System.Drawing.Point(80, 21);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(160, 23);
            this.t_fecha.TabIndex = 9;
            this.t_fecha.ReadOnly = true;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            // 
            // l_cliente
            // 
            this.l_cliente.AutoSize = true;
            this.l_cliente.Location = new System.Drawing.Point(10, 52);
            this.l_cliente.Name = "l_cliente";
            this.l_cliente.Size = new System.Drawing.Size(60, 18);
            this.l_cliente.TabIndex = 10;
            this.l_cliente.Text = "Cliente";
            // 
            // t_clave_cliente
            // 
            this.t_clave_cliente.Location = new System.Drawing.Point(80, 49);
            this.t_clave_cliente.Name = "t_clave_cliente";
            this.t_clave_cliente.Size = new System.Drawing.Size(70, 23);
            this.t_clave_cliente.TabIndex = 11;
            this.t_clave_cliente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_cliente_KeyPress);
            this.t_clave_cliente.Leave += new System.EventHandler(this.t_clave_cliente_Leave);
            // 
            // cb_cliente
            // 
            this.cb_cliente.Location = new System.Drawing.Point(156, 49);
            this.cb_cliente.Name = "cb_cliente";
            this.cb_cliente.Size = new System.Drawing.Size(540, 24);
            this.cb_cliente.TabIndex = 12;
            this.cb_cliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_cliente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_cliente_KeyPress);
            this.cb_cliente.Leave += new System.EventHandler(this.cb_cliente_Leave);
            this.cb_cliente.SelectedIndexChanged += new System.EventHandler(this.cb_cliente_SelectedIndexChanged);
            // 
            // b_agregar_cliente
            // 
            this.b_agregar_cliente.Location = new System.Drawing.Point(702, 48);
            this.b_agregar_cliente.Name = "b_agregar_cliente";
            this.b_agregar_cliente.Size = new System.Drawing.Size(48, 26);
            this.b_agregar_cliente.TabIndex = 13;
            this.b_agregar_cliente.Text = "+";
            this.b_agregar_cliente.UseVisualStyleBackColor = true;
            this.b_agregar_cliente.Click += new System.EventHandler(this.b_agregar_cliente_Click);
            // 
            // t_rfc
            // 
            this.t_rfc.Location = new System.Drawing.Point(80, 79);
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.Size = new System.Drawing.Size(160, 23);
            this.t_rfc.TabIndex = 14;
            this.t_rfc.ReadOnly = true;
            // 
            // t_direccion
            // 
            this.t_direccion.Location = new System.Drawing.Point(246, 79);
            this.t_direccion.Name = "t_direccion";
            this.t_direccion.Size = new System.Drawing.Size(504, 23);
            this.t_direccion.TabIndex = 15;
            this.t_direccion.ReadOnly = true;
            // 
            // gb_modopago
            // 
            this.gb_modopago.Controls.Add(this.rb_contado);
            this.gb_modopago.Controls.Add(this.rb_credito);
            this.gb_modopago.Location = new System.Drawing.Point(780, 66);
            this.gb_modopago.Name = "gb_modopago";
            this.gb_modopago.Size = new System.Drawing.Size(200, 56);
            this.gb_modopago.TabIndex = 16;
            this.gb_modopago.Text = "Condición";
            // 
            // rb_contado
            // 
            this.rb_contado.Location = new System.Drawing.Point(12, 24);
            this.rb_contado.Name = "rb_contado";
            this.rb_contado.Size = new System.Drawing.Size(85, 22);
            this.rb_contado.TabIndex = 17;
            this.rb_contado.Text = "Contado";
            this.rb_contado.UseVisualStyleBackColor = true;
            // 
            // rb_credito
            // 
            this.rb_credito.Location = new System.Drawing.Point(105, 24);
            this.rb_credito.Name = "rb_credito";
            this.rb_credito.Size = new System.Drawing.Size(85, 22);
            this.rb_credito.TabIndex = 18;
            this.rb_credito.Text = "Crédito";
            this.rb_credito.UseVisualStyleBackColor = true;
            // 
            // gb_factura
            // 
            this.gb_factura.Controls.Add(this.label19);
            this.gb_factura.Controls.Add(this.t_uuid);
            this.gb_factura.Controls.Add(this.b_buscar);
            this.gb_factura.Location = new System.Drawing.Point(780, 124);
            this.gb_factura.Name = "gb_factura";
            this.gb_factura.Size = new System.Drawing.Size(200, 88);
            this.gb_factura.TabIndex = 19;
            this.gb_factura.Text = "CFDI relacionado";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 18);
            this.label19.TabIndex = 20;
            this.label19.Text = "UUID";
            // 
            // t_uuid
            // 
            this.t_uuid.Location = new System.Drawing.Point(8, 38);
            this.t_uuid.Name = "t_uuid";
            this.t_uuid.Size = new System.Drawing.Size(184, 23);
            this.t_uuid.TabIndex = 21;
            // 
            // b_buscar
            // 
            this.b_buscar.Location = new System.Drawing.Point(117, 62);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(75, 24);
            this.b_buscar.TabIndex = 22;
            this.b_buscar.Text = "Buscar";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // l_ctapago
            // 
            this.l_ctapago.AutoSize = true;
            this.l_ctapago.Location = new System.Drawing.Point(12, 188);
            this.l_ctapago.Name = "l_ctapago";
            this.l_ctapago.Size = new System.Drawing.Size(130, 18);
            this.l_ctapago.TabIndex = 23;
            this.l_ctapago.Text = "Forma / cuenta pago";
            // 
            // t_formapago
            // 
            this.t_formapago.Location = new System.Drawing.Point(146, 185);
            this.t_formapago.Name = "t_formapago";
            this.t_formapago.Size = new System.Drawing.Size(160, 24);
            this.t_formapago.TabIndex = 24;
            this.t_formapago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_formapago.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_formapago_KeyPress);
            this.t_formapago.SelectedIndexChanged += new System.EventHandler(this.t_formapago_SelectedIndexChanged);
            // 
            // t_ctapago
            // 
            this.t_ctapago.Location = new System.Drawing.Point(312, 185);
            this.t_ctapago.Name = "t_ctapago";
            this.t_ctapago.Size = new System.Drawing.Size(100, 23);
            this.t_ctapago.TabIndex = 25;
            this.t_ctapago.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_ctapago_KeyPress);
            this.t_ctapago.Leave += new System.EventHandler(this.t_ctapago_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(422, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 18);
            this.label1.TabIndex = 26;
            this.label1.Text = "Método de pago";
            // 
            // cb_metodopago
            // 
            this.cb_metodopago.Location = new System.Drawing.Point(536, 185);
            this.cb_metodopago.Name = "cb_metodopago";
            this.cb_metodopago.Size = new System.Drawing.Size(236, 24);
            this.cb_metodopago.TabIndex = 27;
            this.cb_metodopago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_metodopago.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_metodopago_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 218);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 18);
            this.label2.TabIndex = 28;
            this.label2.Text = "Uso del CFDI";
            // 
            // cb_usocfdi
            // 
            this.cb_usocfdi.Location = new System.Drawing.Point(146, 215);
            this.cb_usocfdi.Name = "cb_usocfdi";
            this.cb_usocfdi.Size = new System.Drawing.Size(266, 24);
            this.cb_usocfdi.TabIndex = 29;
            this.cb_usocfdi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(422, 218);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.TabIndex = 30;
            this.label4.Text = "Moneda";
            // 
            // cb_moneda
            // 
            this.cb_moneda.Location = new System.Drawing.Point(486, 215);
            this.cb_moneda.Name = "cb_moneda";
            this.cb_moneda.Size = new System.Drawing.Size(80, 24);
            this.cb_moneda.TabIndex = 31;
            this.cb_moneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_moneda.Items.AddRange(new object[] { "MXN", "USD", "EUR" });
            this.cb_moneda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_moneda_KeyPress);
            this.cb_moneda.SelectedIndexChanged += new System.EventHandler(this.cb_moneda_SelectedIndexChanged);
            // 
            // l_tipocambio
            // 
            this.l_tipocambio.AutoSize = true;
            this.l_tipocambio.Location = new System.Drawing.Point(576, 218);
            this.l_tipocambio.Name = "l_tipocambio";
            this.l_tipocambio.Size = new System.Drawing.Size(100, 18);
            this.l_tipocambio.TabIndex = 32;
            this.l_tipocambio.Text = "Tipo de cambio";
            this.l_tipocambio.Visible = false;
            // 
            // t_tipocambio
            // 
            this.t_tipocambio.Location = new System.Drawing.Point(680, 215);
            this.t_tipocambio.Name = "t_tipocambio";
            this.t_tipocambio.Size = new System.Drawing.Size(92, 23);
            this.t_tipocambio.TabIndex = 33;
            this.t_tipocambio.Visible = false;
            this.t_tipocambio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_tipocambio_KeyPress);
            this.t_tipocambio.Leave += new System.EventHandler(this.t_tipocambio_Leave);
            // 
            // GridArticulosVenta
            // 
            this.GridArticulosVenta.Location = new System.Drawing.Point(12, 248);
            this.GridArticulosVenta.Name = "GridArticulosVenta";
            this.GridArticulosVenta.Size = new System.Drawing.Size(968, 220);
            this.GridArticulosVenta.TabIndex = 34;
            this.GridArticulosVenta.AllowUserToAddRows = false;
            this.GridArticulosVenta.AllowUserToDeleteRows = false;
            this.GridArticulosVenta.ReadOnly = true;
            this.GridArticulosVenta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridArticulosVenta.MultiSelect = false;
            this.GridArticulosVenta.RowHeadersVisible = false;
            this.GridArticulosVenta.AutoGenerateColumns = false;
            this.GridArticulosVenta.DoubleClick += new System.EventHandler(this.GridArticulosVenta_DoubleClick);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(12, 474);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(100, 28);
            this.b_agregar.TabIndex = 35;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_agregarsincodigo
            // 
            this.b_agregarsincodigo.Location = new System.Drawing.Point(118, 474);
            this.b_agregarsincodigo.Name = "b_agregarsincodigo";
            this.b_agregarsincodigo.Size = new System.Drawing.Size(140, 28);
            this.b_agregarsincodigo.TabIndex = 36;
            this.b_agregarsincodigo.Text = "Agregar sin código";
            this.b_agregarsincodigo.UseVisualStyleBackColor = true;
            this.b_agregarsincodigo.Click += new System.EventHandler(this.b_agregarsincodigo_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Location = new System.Drawing.Point(264, 474);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(100, 28);
            this.b_modificar.TabIndex = 37;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_borrar
            // 
            this.b_borrar.Location = new System.Drawing.Point(370, 474);
            this.b_borrar.Name = "b_borrar";
            this.b_borrar.Size = new System.Drawing.Size(100, 28);
            this.b_borrar.TabIndex = 38;
            this.b_borrar.Text = "&Borrar";
            this.b_borrar.UseVisualStyleBackColor = true;
            this.b_borrar.Click += new System.EventHandler(this.b_borrar_Click);
            // 
            // l_porcentajeiva
            // 
            this.l_porcentajeiva.AutoSize = true;
            this.l_porcentajeiva.Location = new System.Drawing.Point(12, 514);
            this.l_porcentajeiva.Name = "l_porcentajeiva";
            this.l_porcentajeiva.Size = new System.Drawing.Size(80, 18);
            this.l_porcentajeiva.TabIndex = 39;
            this.l_porcentajeiva.Text = "% IVA";
            // 
            // t_porcentajeiva
            // 
            this.t_porcentajeiva.Location = new System.Drawing.Point(96, 511);
            this.t_porcentajeiva.Name = "t_porcentajeiva";
            this.t_porcentajeiva.Size = new System.Drawing.Size(70, 23);
            this.t_porcentajeiva.TabIndex = 40;
            this.t_porcentajeiva.ReadOnly = true;
            this.t_porcentajeiva.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_porcentajeiva_KeyPress);
            this.t_porcentajeiva.Leave += new System.EventHandler(this.t_porcentajeiva_Leave);
            // 
            // l_porcentajeriva
            // 
            this.l_porcentajeriva.AutoSize = true;
            this.l_porcentajeriva.Location = new System.Drawing.Point(176, 514);
            this.l_porcentajeriva.Name = "l_porcentajeriva";
            this.l_porcentajeriva.Size = new System.Drawing.Size(90, 18);
            this.l_porcentajeriva.TabIndex = 41;
            this.l_porcentajeriva.Text = "% Ret. IVA";
            // 
            // t_porcentajeriva
            // 
            this.t_porcentajeriva.Location = new System.Drawing.Point(270, 511);
            this.t_porcentajeriva.Name = "t_porcentajeriva";
            this.t_porcentajeriva.Size = new System.Drawing.Size(70, 23);
            this.t_porcentajeriva.TabIndex = 42;
            this.t_porcentajeriva.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_porcentajeriva_KeyPress);
            this.t_porcentajeriva.Leave += new System.EventHandler(this.t_porcentajeriva_Leave);
            // 
            // l_porcentajeisr
            // 
            this.l_porcentajeisr.AutoSize = true;
            this.l_porcentajeisr.Location = new System.Drawing.Point(350, 514);
            this.l_porcentajeisr.Name = "l_porcentajeisr";
            this.l_porcentajeisr.Size = new System.Drawing.Size(90, 18);
            this.l_porcentajeisr.TabIndex = 43;
            this.l_porcentajeisr.Text = "% Ret. ISR";
            // 
            // t_porcentajeisr
            // 
            this.t_porcentajeisr.Location = new System.Drawing.Point(444, 511);
            this.t_porcentajeisr.Name = "t_porcentajeisr";
            this.t_porcentajeisr.Size = new System.Drawing.Size(70, 23);
            this.t_porcentajeisr.TabIndex = 44;
            this.t_porcentajeisr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_porcentajeisr_KeyPress);
            this.t_porcentajeisr.Leave += new System.EventHandler(this.t_porcentajeisr_Leave);
            // 
            // l_observaciones
            // 
            this.l_observaciones.AutoSize = true;
            this.l_observaciones.Location = new System.Drawing.Point(12, 544);
            this.l_observaciones.Name = "l_observaciones";
            this.l_observaciones.Size = new System.Drawing.Size(120, 18);
            this.l_observaciones.TabIndex = 45;
            this.l_observaciones.Text = "Observaciones";
            // 
            // t_observaciones
            // 
            this.t_observaciones.Location = new System.Drawing.Point(12, 564);
            this.t_observaciones.Name = "t_observaciones";
            this.t_observaciones.Size = new System.Drawing.Size(600, 23);
            this.t_observaciones.TabIndex = 46;
            this.t_observaciones.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_observaciones_KeyPress);
            // 
            // t_observaciones2
            // 
            this.t_observaciones2.Location = new System.Drawing.Point(12, 592);
            this.t_observaciones2.Name = "t_observaciones2";
            this.t_observaciones2.Size = new System.Drawing.Size(600, 23);
            this.t_observaciones2.TabIndex = 47;
            this.t_observaciones2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_observaciones2_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(760, 477);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 18);
            this.label6.TabIndex = 48;
            this.label6.Text = "Subtotal";
            // 
            // t_subtotal
            // 
            this.t_subtotal.Location = new System.Drawing.Point(856, 474);
            this.t_subtotal.Name = "t_subtotal";
            this.t_subtotal.Size = new System.Drawing.Size(124, 23);
            this.t_subtotal.TabIndex = 49;
            this.t_subtotal.ReadOnly = true;
            this.t_subtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(760, 503);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 18);
            this.label3.TabIndex = 50;
            this.label3.Text = "Descuento";
            // 
            // t_totaldescuento
            // 
            this.t_totaldescuento.Location = new System.Drawing.Point(856, 500);
            this.t_totaldescuento.Name = "t_totaldescuento";
            this.t_totaldescuento.Size = new System.Drawing.Size(124, 23);
            this.t_totaldescuento.TabIndex = 51;
            this.t_totaldescuento.ReadOnly = true;
            this.t_totaldescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_ieps
            // 
            this.l_ieps.AutoSize = true;
            this.l_ieps.Location = new System.Drawing.Point(760, 529);
            this.l_ieps.Name = "l_ieps";
            this.l_ieps.Size = new System.Drawing.Size(90, 18);
            this.l_ieps.TabIndex = 52;
            this.l_ieps.Text = "IEPS";
            // 
            // t_totalieps
            // 
            this.t_totalieps.Location = new System.Drawing.Point(856, 526);
            this.t_totalieps.Name = "t_totalieps";
            this.t_totalieps.Size = new System.Drawing.Size(124, 23);
            this.t_totalieps.TabIndex = 53;
            this.t_totalieps.ReadOnly = true;
            this.t_totalieps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_iva
            // 
            this.l_iva.AutoSize = true;
            this.l_iva.Location = new System.Drawing.Point(760, 555);
            this.l_iva.Name = "l_iva";
            this.l_iva.Size = new System.Drawing.Size(90, 18);
            this.l_iva.TabIndex = 54;
            this.l_iva.Text = "IVA";
            // 
            // t_totaliva
            // 
            this.t_totaliva.Location = new System.Drawing.Point(856, 552);
            this.t_totaliva.Name = "t_totaliva";
            this.t_totaliva.Size = new System.Drawing.Size(124, 23);
            this.t_totaliva.TabIndex = 55;
            this.t_totaliva.ReadOnly = true;
            this.t_totaliva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_riva
            // 
            this.l_riva.AutoSize = true;
            this.l_riva.Location = new System.Drawing.Point(760, 581);
            this.l_riva.Name = "l_riva";
            this.l_riva.Size = new System.Drawing.Size(90, 18);
            this.l_riva.TabIndex = 56;
            this.l_riva.Text = "Ret. IVA";
            // 
            // t_totalriva
            // 
            this.t_totalriva.Location = new System.Drawing.Point(856, 578);
            this.t_totalriva.Name = "t_totalriva";
            this.t_totalriva.Size = new System.Drawing.Size(124, 23);
            this.t_totalriva.TabIndex = 57;
            this.t_totalriva.ReadOnly = true;
            this.t_totalriva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_risr
            // 
            this.l_risr.AutoSize = true;
            this.l_risr.Location = new System.Drawing.Point(760, 607);
            this.l_risr.Name = "l_risr";
            this.l_risr.Size = new System.Drawing.Size(90, 18);
            this.l_risr.TabIndex = 58;
            this.l_risr.Text = "Ret. ISR";
            // 
            // t_totalrisr
            // 
            this.t_totalrisr.Location = new System.Drawing.Point(856, 604);
            this.t_totalrisr.Name = "t_totalrisr";
            this.t_totalrisr.Size = new System.Drawing.Size(124, 23);
            this.t_totalrisr.TabIndex = 59;
            this.t_totalrisr.ReadOnly = true;
            this.t_totalrisr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_total
            // 
            this.l_total.AutoSize = true;
            this.l_total.Location = new System.Drawing.Point(760, 633);
            this.l_total.Name = "l_total";
            this.l_total.Size = new System.Drawing.Size(90, 18);
            this.l_total.TabIndex = 60;
            this.l_total.Text = "Total";
            // 
            // t_total
            // 
            this.t_total.Location = new System.Drawing.Point(856, 630);
            this.t_total.Name = "t_total";
            this.t_total.Size = new System.Drawing.Size(124, 23);
            this.t_total.TabIndex = 61;
            this.t_total.ReadOnly = true;
            this.t_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // b_sellar
            // 
            this.b_sellar.Location = new System.Drawing.Point(12, 660);
            this.b_sellar.Name = "b_sellar";
            this.b_sellar.Size = new System.Drawing.Size(110, 30);
            this.b_sellar.TabIndex = 62;
            this.b_sellar.Text = "&Sellar";
            this.b_sellar.UseVisualStyleBackColor = true;
            this.b_sellar.Click += new System.EventHandler(this.b_sellar_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.Location = new System.Drawing.Point(128, 660);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(110, 30);
            this.b_imprimir.TabIndex = 63;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_enviar
            // 
            this.b_enviar.Location = new System.Drawing.Point(244, 660);
            this.b_enviar.Name = "b_enviar";
            this.b_enviar.Size = new System.Drawing.Size(110, 30);
            this.b_enviar.TabIndex = 64;
            this.b_enviar.Text = "&Enviar";
            this.b_enviar.UseVisualStyleBackColor = true;
            this.b_enviar.Click += new System.EventHandler(this.b_enviar_Click);
            // 
            // b_guardar
            // 
            this.b_guardar.Location = new System.Drawing.Point(360, 660);
            this.b_guardar.Name = "b_guardar";
            this.b_guardar.Size = new System.Drawing.Size(110, 30);
            this.b_guardar.TabIndex = 65;
            this.b_guardar.Text = "&Guardar";
            this.b_guardar.UseVisualStyleBackColor = true;
            this.b_guardar.Click += new System.EventHandler(this.b_guardar_Click);
            // 
            // b_cfdisimilar
            // 
            this.b_cfdisimilar.Location = new System.Drawing.Point(476, 660);
            this.b_cfdisimilar.Name = "b_cfdisimilar";
            this.b_cfdisimilar.Size = new System.Drawing.Size(110, 30);
            this.b_cfdisimilar.TabIndex = 66;
            this.b_cfdisimilar.Text = "CFDI similar";
            this.b_cfdisimilar.UseVisualStyleBackColor = true;
            this.b_cfdisimilar.Click += new System.EventHandler(this.b_cfdisimilar_Click);
            // 
            // b_salir
            // 
            this.b_salir.Location = new System.Drawing.Point(870, 660);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(110, 30);
            this.b_salir.TabIndex = 67;
            this.b_salir.Text = "Sa&lir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formVentasArticulos
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(992, 730);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_cfdisimilar);
            this.Controls.Add(this.b_guardar);
            this.Controls.Add(this.b_enviar);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_sellar);
            this.Controls.Add(this.t_total);
            this.Controls.Add(this.l_total);
            this.Controls.Add(this.t_totalrisr);
            this.Controls.Add(this.l_risr);
            this.Controls.Add(this.t_totalriva);
            this.Controls.Add(this.l_riva);
            this.Controls.Add(this.t_totaliva);
            this.Controls.Add(this.l_iva);
            this.Controls.Add(this.t_totalieps);
            this.Controls.Add(this.l_ieps);
            this.Controls.Add(this.t_totaldescuento);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.t_subtotal);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.t_observaciones2);
            this.Controls.Add(this.t_observaciones);
            this.Controls.Add(this.l_observaciones);
            this.Controls.Add(this.t_porcentajeisr);
            this.Controls.Add(this.l_porcentajeisr);
            this.Controls.Add(this.t_porcentajeriva);
            this.Controls.Add(this.l_porcentajeriva);
            this.Controls.Add(this.t_porcentajeiva);
            this.Controls.Add(this.l_porcentajeiva);
            this.Controls.Add(this.b_borrar);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregarsincodigo);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.GridArticulosVenta);
            this.Controls.Add(this.t_tipocambio);
            this.Controls.Add(this.l_tipocambio);
            this.Controls.Add(this.cb_moneda);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cb_usocfdi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_metodopago);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_ctapago);
            this.Controls.Add(this.t_formapago);
            this.Controls.Add(this.l_ctapago);
            this.Controls.Add(this.gb_factura);
            this.Controls.Add(this.gb_modopago);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.l_textocancelada);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formVentasArticulos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Factura";
            this.Load += new System.EventHandler(this.formVentasAgregar_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_modopago.ResumeLayout(false);
            this.gb_modopago.PerformLayout();
            this.gb_factura.ResumeLayout(false);
            this.gb_factura.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridArticulosVenta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
