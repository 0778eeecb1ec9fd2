namespace TeldaLor
{
    partial class formInventarioDatosArticuloComprado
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
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.b_aplica_precio_sugerido = new System.Windows.Forms.Button();
            this.b_redondeo = new System.Windows.Forms.Button();
            this.t_precio_neto = new System.Windows.Forms.TextBox();
            this.l_precio_neto = new System.Windows.Forms.Label();
            this.t_iva = new System.Windows.Forms.TextBox();
            this.l_iva = new System.Windows.Forms.Label();
            this.t_precio = new System.Windows.Forms.TextBox();
            this.l_precio = new System.Windows.Forms.Label();
            this.t_precio_sugerido = new System.Windows.Forms.TextBox();
            this.l_precio_sugerido = new System.Windows.Forms.Label();
            this.t_utilidad = new System.Windows.Forms.TextBox();
            this.l_utilidad = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_descuento = new System.Windows.Forms.TextBox();
            this.l_descuento = new System.Windows.Forms.Label();
            this.gb_ultima_compra = new System.Windows.Forms.GroupBox();
            this.t_proveedor = new System.Windows.Forms.TextBox();
            this.l_proveedor = new System.Windows.Forms.Label();
            this.t_fecha_ultimacompra = new System.Windows.Forms.TextBox();
            this.l_fecha_ultimacompra = new System.Windows.Forms.Label();
            this.t_existencia = new System.Windows.Forms.TextBox();
            this.l_existencia = new System.Windows.Forms.Label();
            this.t_costo = new System.Windows.Forms.TextBox();
            this.l_costo = new System.Windows.Forms.Label();
            this.t_cantidad = new System.Windows.Forms.TextBox();
            this.l_cantidad = new System.Windows.Forms.Label();
            this.cb_descripcion = new System.Windows.Forms.ComboBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_codigo = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.t_preciomayoreo = new System.Windows.Forms.TextBox();
            this.t_cantidadmayoreo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.b_agregar_articulo = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_ultima_compra.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(387, 417);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 38);
            this.b_cancelar.TabIndex = 37;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(184, 417);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 38);
            this.b_aceptar.TabIndex = 36;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.b_aplica_precio_sugerido);
            this.groupBox2.Controls.Add(this.b_redondeo);
            this.groupBox2.Controls.Add(this.t_precio_neto);
            this.groupBox2.Controls.Add(this.l_precio_neto);
            this.groupBox2.Controls.Add(this.t_iva);
            this.groupBox2.Controls.Add(this.l_iva);
            this.groupBox2.Controls.Add(this.t_precio);
            this.groupBox2.Controls.Add(this.l_precio);
            this.groupBox2.Controls.Add(this.t_precio_sugerido);
            this.groupBox2.Controls.Add(this.l_precio_sugerido);
            this.groupBox2.Controls.Add(this.t_utilidad);
            this.groupBox2.Controls.Add(this.l_utilidad);
            this.groupBox2.Location = new System.Drawing.Point(21, 250);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(649, 101);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            // 
            // b_aplica_precio_sugerido
            // 
            this.b_aplica_precio_sugerido.Location = new System.Drawing.Point(445, 23);
            this.b_aplica_precio_sugerido.Name = "b_aplica_precio_sugerido";
            this.b_aplica_precio_sugerido.Size = new System.Drawing.Size(176, 25);
            this.b_aplica_precio_sugerido.TabIndex = 31;
            this.b_aplica_precio_sugerido.Text = "Aplicar precio sugerido";
            this.b_aplica_precio_sugerido.UseVisualStyleBackColor = true;
            this.b_aplica_precio_sugerido.Click += new System.EventHandler(this.b_aplica_precio_sugerido_Click);
            // 
            // b_redondeo
            // 
            this.b_redondeo.Font = new System.Drawing.Font("Arial", 10F);
            this.b_redondeo.Location = new System.Drawing.Point(69, 61);
            this.b_redondeo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_redondeo.Name = "b_redondeo";
            this.b_redondeo.Size = new System.Drawing.Size(36, 27);
            this.b_redondeo.TabIndex = 27;
            this.b_redondeo.Text = ">.0";
            this.b_redondeo.UseVisualStyleBackColor = true;
            this.b_redondeo.Click += new System.EventHandler(this.b_redondeo_Click);
            // 
            // t_precio_neto
            // 
            this.t_precio_neto.Enabled = false;
            this.t_precio_neto.Font = new System.Drawing.Font("Arial", 10F);
            this.t_precio_neto.Location = new System.Drawing.Point(511, 63);
            this.t_precio_neto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_precio_neto.Name = "t_precio_neto";
            this.t_precio_neto.Size = new System.Drawing.Size(110, 23);
            this.t_precio_neto.TabIndex = 30;
            // 
            // l_precio_neto
            // 
            this.l_precio_neto.AutoSize = true;
            this.l_precio_neto.Font = new System.Drawing.Font("Arial", 10F);
            this.l_precio_neto.Location = new System.Drawing.Point(418, 66);
            this.l_precio_neto.Name = "l_precio_neto";
            this.l_precio_neto.Size = new System.Drawing.Size(96, 16);
            this.l_precio_neto.TabIndex = 29;
            this.l_precio_neto.Text = "Precio sin imp";
            // 
            // t_iva
            // 
            this.t_iva.Enabled = false;
            this.t_iva.Font = new System.Drawing.Font("Arial", 10F);
            this.t_iva.Location = new System.Drawing.Point(290, 63);
            this.t_iva.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_iva.Name = "t_iva";
            this.t_iva.Size = new System.Drawing.Size(110, 23);
            this.t_iva.TabIndex = 28;
            // 
            // l_iva
            // 
            this.l_iva.AutoSize = true;
            this.l_iva.Font = new System.Drawing.Font("Arial", 10F);
            this.l_iva.Location = new System.Drawing.Point(258, 66);
            this.l_iva.Name = "l_iva";
            this.l_iva.Size = new System.Drawing.Size(26, 16);
            this.l_iva.TabIndex = 27;
            this.l_iva.Text = "Iva";
            // 
            // t_precio
            // 
            this.t_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.t_precio.Location = new System.Drawing.Point(111, 63);
            this.t_precio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_precio.Name = "t_precio";
            this.t_precio.Size = new System.Drawing.Size(110, 23);
            this.t_precio.TabIndex = 26;
            this.t_precio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_precio_KeyPress);
            this.t_precio.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_precio_KeyUp);
            this.t_precio.Leave += new System.EventHandler(this.t_precio_Leave);
            // 
            // l_precio
            // 
            this.l_precio.AutoSize = true;
            this.l_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.l_precio.Location = new System.Drawing.Point(13, 66);
            this.l_precio.Name = "l_precio";
            this.l_precio.Size = new System.Drawing.Size(48, 16);
            this.l_precio.TabIndex = 25;
            this.l_precio.Text = "Precio";
            // 
            // t_precio_sugerido
            // 
            this.t_precio_sugerido.Enabled = false;
            this.t_precio_sugerido.Font = new System.Drawing.Font("Arial", 10F);
            this.t_precio_sugerido.Location = new System.Drawing.Point(290, 23);
            this.t_precio_sugerido.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_precio_sugerido.Name = "t_precio_sugerido";
            this.t_precio_sugerido.Size = new System.Drawing.Size(110, 23);
            this.t_precio_sugerido.TabIndex = 24;
            // 
            // l_precio_sugerido
            // 
            this.l_precio_sugerido.AutoSize = true;
            this.l_precio_sugerido.Font = new System.Drawing.Font("Arial", 10F);
            this.l_precio_sugerido.Location = new System.Drawing.Point(186, 28);
            this.l_precio_sugerido.Name = "l_precio_sugerido";
            this.l_precio_sugerido.Size = new System.Drawing.Size(107, 16);
            this.l_precio_sugerido.TabIndex = 23;
            this.l_precio_sugerido.Text = "Precio sugerido";
            // 
            // t_utilidad
            // 
            this.t_utilidad.Font = new System.Drawing.Font("Arial", 10F);
            this.t_utilidad.Location = new System.Drawing.Point(69, 24);
            this.t_utilidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_utilidad.Name = "t_utilidad";
            this.t_utilidad.Size = new System.Drawing.Size(110, 23);
            this.t_utilidad.TabIndex = 22;
            this.t_utilidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_utilidad_KeyPress);
            this.t_utilidad.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_utilidad_KeyUp);
            this.t_utilidad.Leave += new System.EventHandler(this.t_utilidad_Leave);
            // 
            // l_utilidad
            // 
            this.l_utilidad.AutoSize = true;
            this.l_utilidad.Font = new System.Drawing.Font("Arial", 10F);
            this.l_utilidad.Location = new System.Drawing.Point(2, 28);
            this.l_utilidad.Name = "l_utilidad";
            this.l_utilidad.Size = new System.Drawing.Size(70, 16);
            this.l_utilidad.TabIndex = 21;
            this.l_utilidad.Text = "% Utilidad";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_descuento);
            this.groupBox1.Controls.Add(this.l_descuento);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(21, 182);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(649, 60);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            // 
            // t_descuento
            // 
            this.t_descuento.Font = new System.Drawing.Font("Arial", 10F);
            this.t_descuento.Location = new System.Drawing.Point(96, 23);
            this.t_descuento.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_descuento.Name = "t_descuento";
            this.t_descuento.Size = new System.Drawing.Size(88, 23);
            this.t_descuento.TabIndex = 20;
            this.t_descuento.Text = "0";
            this.t_descuento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descuento_KeyPress);
            this.t_descuento.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_descuento_KeyUp);
            this.t_descuento.Leave += new System.EventHandler(this.t_descuento_Leave);
            // 
            // l_descuento
            // 
            this.l_descuento.AutoSize = true;
            this.l_descuento.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descuento.Location = new System.Drawing.Point(7, 27);
            this.l_descuento.Name = "l_descuento";
            this.l_descuento.Size = new System.Drawing.Size(76, 16);
            this.l_descuento.TabIndex = 19;
            this.l_descuento.Text = "Descuento";
            // 
            // gb_ultima_compra
            // 
            this.gb_ultima_compra.Controls.Add(this.t_proveedor);
            this.gb_ultima_compra.Controls.Add(this.l_proveedor);
            this.gb_ultima_compra.Controls.Add(this.t_fecha_ultimacompra);
            this.gb_ultima_compra.Controls.Add(this.l_fecha_ultimacompra);
            this.gb_ultima_compra.Font = new System.Drawing.Font("Arial", 10F);
            this.gb_ultima_compra.Location = new System.Drawing.Point(21, 113);
            this.gb_ultima_compra.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_ultima_compra.Name = "gb_ultima_compra";
            this.gb_ultima_compra.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_ultima_compra.Size = new System.Drawing.Size(649, 62);
            this.gb_ultima_compra.TabIndex = 33;
            this.gb_ultima_compra.TabStop = false;
            this.gb_ultima_compra.Text = "Última compra";
            // 
            // t_proveedor
            // 
            this.t_proveedor.Enabled = false;
            this.t_proveedor.Font = new System.Drawing.Font("Arial", 10F);
            this.t_proveedor.Location = new System.Drawing.Point(260, 21);
            this.t_proveedor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_proveedor.Name = "t_proveedor";
            this.t_proveedor.Size = new System.Drawing.Size(382, 23);
            this.t_proveedor.TabIndex = 21;
            // 
            // l_proveedor
            // 
            this.l_proveedor.AutoSize = true;
            this.l_proveedor.Font = new System.Drawing.Font("Arial", 10F);
            this.l_proveedor.Location = new System.Drawing.Point(188, 25);
            this.l_proveedor.Name = "l_proveedor";
            this.l_proveedor.Size = new System.Drawing.Size(74, 16);
            this.l_proveedor.TabIndex = 20;
            this.l_proveedor.Text = "Proveedor";
            // 
            // t_fecha_ultimacompra
            // 
            this.t_fecha_ultimacompra.Enabled = false;
            this.t_fecha_ultimacompra.Font = new System.Drawing.Font("Arial", 10F);
            this.t_fecha_ultimacompra.Location = new System.Drawing.Point(72, 21);
            this.t_fecha_ultimacompra.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_fecha_ultimacompra.Name = "t_fecha_ultimacompra";
            this.t_fecha_ultimacompra.Size = new System.Drawing.Size(93, 23);
            this.t_fecha_ultimacompra.TabIndex = 19;
            // 
            // l_fecha_ultimacompra
            // 
            this.l_fecha_ultimacompra.AutoSize = true;
            this.l_fecha_ultimacompra.Font = new System.Drawing.Font("Arial", 10F);
            this.l_fecha_ultimacompra.Location = new System.Drawing.Point(7, 25);
            this.l_fecha_ultimacompra.Name = "l_fecha_ultimacompra";
            this.l_fecha_ultimacompra.Size = new System.Drawing.Size(48, 16);
            this.l_fecha_ultimacompra.TabIndex = 18;
            this.l_fecha_ultimacompra.Text = "Fecha";
            // 
            // t_existencia
            // 
            this.t_existencia.Enabled = false;
            this.t_existencia.Font = new System.Drawing.Font("Arial", 10F);
            this.t_existencia.Location = new System.Drawing.Point(575, 82);
            this.t_existencia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_existencia.Name = "t_existencia";
            this.t_existencia.Size = new System.Drawing.Size(88, 23);
            this.t_existencia.TabIndex = 32;
            // 
            // l_existencia
            // 
            this.l_existencia.AutoSize = true;
            this.l_existencia.Font = new System.Drawing.Font("Arial", 10F);
            this.l_existencia.Location = new System.Drawing.Point(504, 86);
            this.l_existencia.Name = "l_existencia";
            this.l_existencia.Size = new System.Drawing.Size(71, 16);
            this.l_existencia.TabIndex = 31;
            this.l_existencia.Text = "Existencia";
            // 
            // t_costo
            // 
            this.t_costo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_costo.Location = new System.Drawing.Point(295, 81);
            this.t_costo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_costo.Name = "t_costo";
            this.t_costo.Size = new System.Drawing.Size(88, 23);
            this.t_costo.TabIndex = 30;
            this.t_costo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_costo_KeyPress);
            this.t_costo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_costo_KeyUp);
            this.t_costo.Leave += new System.EventHandler(this.t_costo_Leave);
            // 
            // l_costo
            // 
            this.l_costo.AutoSize = true;
            this.l_costo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_costo.Location = new System.Drawing.Point(248, 85);
            this.l_costo.Name = "l_costo";
            this.l_costo.Size = new System.Drawing.Size(45, 16);
            this.l_costo.TabIndex = 29;
            this.l_costo.Text = "Costo";
            // 
            // t_cantidad
            // 
            this.t_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cantidad.Location = new System.Drawing.Point(117, 81);
            this.t_cantidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new System.Drawing.Size(88, 23);
            this.t_cantidad.TabIndex = 28;
            this.t_cantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidad_KeyPress);
            this.t_cantidad.Leave += new System.EventHandler(this.t_cantidad_Leave);
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cantidad.Location = new System.Drawing.Point(17, 85);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new System.Drawing.Size(65, 16);
            this.l_cantidad.TabIndex = 27;
            this.l_cantidad.Text = "Cantidad";
            // 
            // cb_descripcion
            // 
            this.cb_descripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_descripcion.FormattingEnabled = true;
            this.cb_descripcion.Location = new System.Drawing.Point(117, 43);
            this.cb_descripcion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_descripcion.Name = "cb_descripcion";
            this.cb_descripcion.Size = new System.Drawing.Size(512, 24);
            this.cb_descripcion.TabIndex = 25;
            this.cb_descripcion.SelectedIndexChanged += new System.EventHandler(this.cb_descripcion_SelectedIndexChanged);
            this.cb_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_descripcion_KeyPress);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descripcion.Location = new System.Drawing.Point(17, 47);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(82, 16);
            this.l_descripcion.TabIndex = 24;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_codigo.Location = new System.Drawing.Point(117, 11);
            this.t_codigo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(135, 23);
            this.t_codigo.TabIndex = 23;
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_codigo.Location = new System.Drawing.Point(17, 15);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(53, 16);
            this.l_codigo.TabIndex = 22;
            this.l_codigo.Text = "Código";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.t_preciomayoreo);
            this.groupBox6.Controls.Add(this.t_cantidadmayoreo);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Location = new System.Drawing.Point(21, 358);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(649, 52);
            this.groupBox6.TabIndex = 69;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Para venta mayoreo:";
            // 
            // t_preciomayoreo
            // 
            this.t_preciomayoreo.Location = new System.Drawing.Point(521, 19);
            this.t_preciomayoreo.Name = "t_preciomayoreo";
            this.t_preciomayoreo.Size = new System.Drawing.Size(100, 23);
            this.t_preciomayoreo.TabIndex = 3;
            this.t_preciomayoreo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_preciomayoreo_KeyPress);
            this.t_preciomayoreo.Leave += new System.EventHandler(this.t_preciomayoreo_Leave);
            // 
            // t_cantidadmayoreo
            // 
            this.t_cantidadmayoreo.Location = new System.Drawing.Point(139, 19);
            this.t_cantidadmayoreo.Name = "t_cantidadmayoreo";
            this.t_cantidadmayoreo.Size = new System.Drawing.Size(100, 23);
            this.t_cantidadmayoreo.TabIndex = 2;
            this.t_cantidadmayoreo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidadmayoreo_KeyPress);
            this.t_cantidadmayoreo.Leave += new System.EventHandler(this.t_cantidadmayoreo_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(383, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(132, 16);
            this.label7.TabIndex = 1;
            this.label7.Text = "Precio por mayoreo";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Cantidad mayoreo";
            // 
            // b_agregar_articulo
            // 
            this.b_agregar_articulo.Font = new System.Drawing.Font("Arial", 10F);
            this.b_agregar_articulo.Location = new System.Drawing.Point(635, 37);
            this.b_agregar_articulo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_agregar_articulo.Name = "b_agregar_articulo";
            this.b_agregar_articulo.Size = new System.Drawing.Size(28, 34);
            this.b_agregar_articulo.TabIndex = 26;
            this.b_agregar_articulo.Text = "+";
            this.b_agregar_articulo.UseVisualStyleBackColor = true;
            this.b_agregar_articulo.Click += new System.EventHandler(this.b_agregar_articulo_Click);
            // 
            // formInventarioDatosArticuloComprado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(682, 468);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb_ultima_compra);
            this.Controls.Add(this.t_existencia);
            this.Controls.Add(this.l_existencia);
            this.Controls.Add(this.t_costo);
            this.Controls.Add(this.l_costo);
            this.Controls.Add(this.t_cantidad);
            this.Controls.Add(this.l_cantidad);
            this.Controls.Add(this.b_agregar_articulo);
            this.Controls.Add(this.cb_descripcion);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.l_codigo);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formInventarioDatosArticuloComprado";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del artículo";
            this.Activated += new System.EventHandler(this.formInventarioDatosArticuloComprado_Activated);
            this.Deactivate += new System.EventHandler(this.formInventarioDatosArticuloComprado_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formInventarioDatosArticuloComprado_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formInventarioDatosArticuloComprado_FormClosed);
            this.Load += new System.EventHandler(this.formInventarioDatosArticuloComprado_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_ultima_compra.ResumeLayout(false);
            this.gb_ultima_compra.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button b_redondeo;
        private System.Windows.Forms.TextBox t_precio_neto;
        private System.Windows.Forms.Label l_precio_neto;
        private System.Windows.Forms.TextBox t_iva;
        private System.Windows.Forms.Label l_iva;
        private System.Windows.Forms.TextBox t_precio;
        private System.Windows.Forms.Label l_precio;
        private System.Windows.Forms.TextBox t_precio_sugerido;
        private System.Windows.Forms.Label l_precio_sugerido;
        private System.Windows.Forms.TextBox t_utilidad;
        private System.Windows.Forms.Label l_utilidad;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_descuento;
        private System.Windows.Forms.Label l_descuento;
        private System.Windows.Forms.GroupBox gb_ultima_compra;
        private System.Windows.Forms.TextBox t_proveedor;
        private System.Windows.Forms.Label l_proveedor;
        private System.Windows.Forms.TextBox t_fecha_ultimacompra;
        private System.Windows.Forms.Label l_fecha_ultimacompra;
        private System.Windows.Forms.TextBox t_existencia;
        private System.Windows.Forms.Label l_existencia;
        private System.Windows.Forms.TextBox t_costo;
        private System.Windows.Forms.Label l_costo;
        private System.Windows.Forms.TextBox t_cantidad;
        private System.Windows.Forms.Label l_cantidad;
        private System.Windows.Forms.ComboBox cb_descripcion;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.Button b_aplica_precio_sugerido;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox t_preciomayoreo;
        private System.Windows.Forms.TextBox t_cantidadmayoreo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button b_agregar_articulo;
    }
}
