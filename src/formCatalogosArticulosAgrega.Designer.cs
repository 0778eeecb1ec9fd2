namespace TeldaLor
{
    partial class formCatalogosArticulosAgrega
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se están usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.gb_complementos = new System.Windows.Forms.GroupBox();
            this.b_modificar_complemento = new System.Windows.Forms.Button();
            this.b_agregar_complemento = new System.Windows.Forms.Button();
            this.b_eliminar_complemento = new System.Windows.Forms.Button();
            this.dgv_articulos_complementos = new System.Windows.Forms.DataGridView();
            this.b_control_caducidad = new System.Windows.Forms.Button();
            this.b_codigo_barras = new System.Windows.Forms.Button();
            this.b_eliminar = new System.Windows.Forms.Button();
            this.b_buscar = new System.Windows.Forms.Button();
            this.b_capturar = new System.Windows.Forms.Button();
            this.pb_foto = new System.Windows.Forms.PictureBox();
            this.t_observaciones = new System.Windows.Forms.TextBox();
            this.l_observaciones = new System.Windows.Forms.Label();
            this.ch_caducidad = new System.Windows.Forms.CheckBox();
            this.gb_ultima_compra = new System.Windows.Forms.GroupBox();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_fecha = new System.Windows.Forms.Label();
            this.cb_proveedor = new System.Windows.Forms.ComboBox();
            this.l_proveedor = new System.Windows.Forms.Label();
            this.gb_datos_articulo = new System.Windows.Forms.GroupBox();
            this.ch_consumo_interno = new System.Windows.Forms.CheckBox();
            this.t_clasificacion = new System.Windows.Forms.TextBox();
            this.l_clasificacion = new System.Windows.Forms.Label();
            this.l_existencia = new System.Windows.Forms.Label();
            this.t_existencia = new System.Windows.Forms.TextBox();
            this.t_marca = new System.Windows.Forms.TextBox();
            this.l_marca = new System.Windows.Forms.Label();
            this.ch_sininventario = new System.Windows.Forms.CheckBox();
            this.rb_descuento_maximo = new System.Windows.Forms.RadioButton();
            this.rb_descuento_fijo = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.t_descuento = new System.Windows.Forms.TextBox();
            this.l_descuento = new System.Windows.Forms.Label();
            this.t_precio_neto = new System.Windows.Forms.TextBox();
            this.b_redondeo = new System.Windows.Forms.Button();
            this.l_precio_neto = new System.Windows.Forms.Label();
            this.t_iva = new System.Windows.Forms.TextBox();
            this.l_iva = new System.Windows.Forms.Label();
            this.t_precio = new System.Windows.Forms.TextBox();
            this.l_precio = new System.Windows.Forms.Label();
            this.b_precio_sugerido = new System.Windows.Forms.Button();
            this.t_precio_antes_iva = new System.Windows.Forms.TextBox();
            this.l_precio_antes_iva = new System.Windows.Forms.Label();
            this.t_costo = new System.Windows.Forms.TextBox();
            this.l_costo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.t_utilidad = new System.Windows.Forms.TextBox();
            this.l_utilidad = new System.Windows.Forms.Label();
            this.ch_causaiva = new System.Windows.Forms.CheckBox();
            this.t_maximo = new System.Windows.Forms.TextBox();
            this.l_maximo = new System.Windows.Forms.Label();
            this.t_minimo = new System.Windows.Forms.TextBox();
            this.l_minimo = new System.Windows.Forms.Label();
            this.t_unidad = new System.Windows.Forms.TextBox();
            this.l_unidad = new System.Windows.Forms.Label();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.cb_grupo = new System.Windows.Forms.ComboBox();
            this.l_grupo = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_codigo = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_preciopieza = new System.Windows.Forms.TextBox();
            this.t_piezzas = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gb_caja = new System.Windows.Forms.GroupBox();
            this.t_cantidadcaja = new System.Windows.Forms.TextBox();
            this.t_codigocaja = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cb_factorieps = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ch_ish = new System.Windows.Forms.CheckBox();
            this.t_ieps = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ch_retencioniva = new System.Windows.Forms.CheckBox();
            this.ch_retencionisr = new System.Windows.Forms.CheckBox();
            this.b_buscarunidad = new System.Windows.Forms.Button();
            this.b_buscarproducto = new System.Windows.Forms.Button();
            this.t_claveunidadsat = new System.Windows.Forms.TextBox();
            this.t_claveproductosat = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ch_llevacuentapredial = new System.Windows.Forms.CheckBox();
            this.gb_mayoreo = new System.Windows.Forms.GroupBox();
            this.t_preciomayoreo = new System.Windows.Forms.TextBox();
            this.t_cantidadmayoreo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.gb_complementos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos_complementos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto)).BeginInit();
            this.gb_ultima_compra.SuspendLayout();
            this.gb_datos_articulo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_caja.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gb_mayoreo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_complementos
            // 
            this.gb_complementos.Controls.Add(this.b_modificar_complemento);
            this.gb_complementos.Controls.Add(this.b_agregar_complemento);
            this.gb_complementos.Controls.Add(this.b_eliminar_complemento);
            this.gb_complementos.Controls.Add(this.dgv_articulos_complementos);
            this.gb_complementos.Location = new System.Drawing.Point(394, 409);
            this.gb_complementos.Name = "gb_complementos";
            this.gb_complementos.Size = new System.Drawing.Size(600, 163);
            this.gb_complementos.TabIndex = 63;
            this.gb_complementos.TabStop = false;
            this.gb_complementos.Text = "Complementos";
            this.gb_complementos.Visible = false;
            // 
            // b_modificar_complemento
            // 
            this.b_modificar_complemento.Enabled = false;
            this.b_modificar_complemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_modificar_complemento.Location = new System.Drawing.Point(55, 127);
            this.b_modificar_complemento.Name = "b_modificar_complemento";
            this.b_modificar_complemento.Size = new System.Drawing.Size(57, 23);
            this.b_modificar_complemento.TabIndex = 46;
            this.b_modificar_complemento.Text = "&Modificar";
            this.b_modificar_complemento.UseVisualStyleBackColor = true;
            this.b_modificar_complemento.Click += new System.EventHandler(this.b_modificar_complemento_Click);
            // 
            // b_agregar_complemento
            // 
            this.b_agregar_complemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_agregar_complemento.Location = new System.Drawing.Point(6, 127);
            this.b_agregar_complemento.Name = "b_agregar_complemento";
            this.b_agregar_complemento.Size = new System.Drawing.Size(50, 23);
            this.b_agregar_complemento.TabIndex = 45;
            this.b_agregar_complemento.Text = "&Agregar";
            this.b_agregar_complemento.UseVisualStyleBackColor = true;
            this.b_agregar_complemento.Click += new System.EventHandler(this.b_agregar_complemento_Click);
            // 
            // b_eliminar_complemento
            // 
            this.b_eliminar_complemento.Enabled = false;
            this.b_eliminar_complemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_eliminar_complemento.Location = new System.Drawing.Point(111, 127);
            this.b_eliminar_complemento.Name = "b_eliminar_complemento";
            this.b_eliminar_complemento.Size = new System.Drawing.Size(50, 23);
            this.b_eliminar_complemento.TabIndex = 44;
            this.b_eliminar_complemento.Text = "&Eliminar";
            this.b_eliminar_complemento.UseVisualStyleBackColor = true;
            this.b_eliminar_complemento.Click += new System.EventHandler(this.b_eliminar_complemento_Click);
            // 
            // dgv_articulos_complementos
            // 
            this.dgv_articulos_complementos.AllowUserToAddRows = false;
            this.dgv_articulos_complementos.AllowUserToDeleteRows = false;
            this.dgv_articulos_complementos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_articulos_complementos.Location = new System.Drawing.Point(6, 19);
            this.dgv_articulos_complementos.MultiSelect = false;
            this.dgv_articulos_complementos.Name = "dgv_articulos_complementos";
            this.dgv_articulos_complementos.ReadOnly = true;
            this.dgv_articulos_complementos.RowHeadersVisible = false;
            this.dgv_articulos_complementos.Size = new System.Drawing.Size(588, 108);
            this.dgv_articulos_complementos.TabIndex = 1;
            this.dgv_articulos_complementos.DoubleClick += new System.EventHandler(this.dgv_articulos_complementos_DoubleClick);
            // 
            // b_control_caducidad
            // 
            this.b_control_caducidad.Location = new System.Drawing.Point(108, 405);
            this.b_control_caducidad.Name = "b_control_caducidad";
            this.b_control_caducidad.Size = new System.Drawing.Size(129, 23);
            this.b_control_caducidad.TabIndex = 62;
            this.b_control_caducidad.Text = "Control de caducidad";
            this.b_control_caducidad.UseVisualStyleBackColor = true;
            this.b_control_caducidad.Visible = false;
            this.b_control_caducidad.Click += new System.EventHandler(this.b_control_caducidad_Click);
            // 
            // b_codigo_barras
            // 
            this.b_codigo_barras.Location = new System.Drawing.Point(794, 254);
            this.b_codigo_barras.Name = "b_codigo_barras";
            this.b_codigo_barras.Size = new System.Drawing.Size(132, 22);
            this.b_codigo_barras.TabIndex = 61;
            this.b_codigo_barras.Text = "Código de barras";
            this.b_codigo_barras.UseVisualStyleBackColor = true;
            this.b_codigo_barras.Click += new System.EventHandler(this.b_codigo_barras_Click);
            // 
            // b_eliminar
            // 
            this.b_eliminar.BackgroundImage = global::TeldaLor.Properties.Resources.borrar;
            this.b_eliminar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.b_eliminar.Location = new System.Drawing.Point(861, 211);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new System.Drawing.Size(47, 37);
            this.b_eliminar.TabIndex = 59;
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new System.EventHandler(this.b_eliminar_Click);
            // 
            // b_buscar
            // 
            this.b_buscar.BackgroundImage = global::TeldaLor.Properties.Resources.buscar;
            this.b_buscar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.b_buscar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.b_buscar.Location = new System.Drawing.Point(811, 211);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(44, 37);
            this.b_buscar.TabIndex = 58;
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // b_capturar
            // 
            this.b_capturar.Location = new System.Drawing.Point(727, 33);
            this.b_capturar.Name = "b_capturar";
            this.b_capturar.Size = new System.Drawing.Size(27, 23);
            this.b_capturar.TabIndex = 57;
            this.b_capturar.Text = "F";
            this.b_capturar.UseVisualStyleBackColor = true;
            this.b_capturar.Visible = false;
            this.b_capturar.Click += new System.EventHandler(this.b_capturar_Click);
            // 
            // pb_foto
            // 
            this.pb_foto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_foto.Location = new System.Drawing.Point(720, 12);
            this.pb_foto.Name = "pb_foto";
            this.pb_foto.Size = new System.Drawing.Size(274, 193);
            this.pb_foto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_foto.TabIndex = 60;
            this.pb_foto.TabStop = false;
            // 
            // t_observaciones
            // 
            this.t_observaciones.Location = new System.Drawing.Point(12, 455);
            this.t_observaciones.Multiline = true;
            this.t_observaciones.Name = "t_observaciones";
            this.t_observaciones.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.t_observaciones.Size = new System.Drawing.Size(368, 117);
            this.t_observaciones.TabIndex = 56;
            this.t_observaciones.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_observaciones_KeyPress);
            this.t_observaciones.Leave += new System.EventHandler(this.t_observaciones_Leave);
            // 
            // l_observaciones
            // 
            this.l_observaciones.AutoSize = true;
            this.l_observaciones.Location = new System.Drawing.Point(9, 439);
            this.l_observaciones.Name = "l_observaciones";
            this.l_observaciones.Size = new System.Drawing.Size(81, 13);
            this.l_observaciones.TabIndex = 55;
            this.l_observaciones.Text = "Observaciones:";
            // 
            // ch_caducidad
            // 
            this.ch_caducidad.AutoSize = true;
            this.ch_caducidad.Location = new System.Drawing.Point(12, 409);
            this.ch_caducidad.Name = "ch_caducidad";
            this.ch_caducidad.Size = new System.Drawing.Size(77, 17);
            this.ch_caducidad.TabIndex = 54;
            this.ch_caducidad.Text = "Caducidad";
            this.ch_caducidad.UseVisualStyleBackColor = true;
            this.ch_caducidad.CheckedChanged += new System.EventHandler(this.ch_caducidad_CheckedChanged);
            this.ch_caducidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ch_caducidad_KeyPress);
            // 
            // gb_ultima_compra
            // 
            this.gb_ultima_compra.Controls.Add(this.t_fecha);
            this.gb_ultima_compra.Controls.Add(this.l_fecha);
            this.gb_ultima_compra.Controls.Add(this.cb_proveedor);
            this.gb_ultima_compra.Controls.Add(this.l_proveedor);
            this.gb_ultima_compra.Location = new System.Drawing.Point(12, 313);
            this.gb_ultima_compra.Name = "gb_ultima_compra";
            this.gb_ultima_compra.Size = new System.Drawing.Size(406, 90);
            this.gb_ultima_compra.TabIndex = 53;
            this.gb_ultima_compra.TabStop = false;
            this.gb_ultima_compra.Text = "Última compra";
            // 
            // t_fecha
            // 
            this.t_fecha.Location = new System.Drawing.Point(68, 57);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(80, 20);
            this.t_fecha.TabIndex = 3;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Location = new System.Drawing.Point(6, 60);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(37, 13);
            this.l_fecha.TabIndex = 2;
            this.l_fecha.Text = "Fecha";
            // 
            // cb_proveedor
            // 
            this.cb_proveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_proveedor.FormattingEnabled = true;
            this.cb_proveedor.Location = new System.Drawing.Point(68, 26);
            this.cb_proveedor.Name = "cb_proveedor";
            this.cb_proveedor.Size = new System.Drawing.Size(327, 21);
            this.cb_proveedor.TabIndex = 1;
            this.cb_proveedor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_proveedor_KeyPress);
            // 
            // l_proveedor
            // 
            this.l_proveedor.AutoSize = true;
            this.l_proveedor.Location = new System.Drawing.Point(6, 29);
            this.l_proveedor.Name = "l_proveedor";
            this.l_proveedor.Size = new System.Drawing.Size(56, 13);
            this.l_proveedor.TabIndex = 0;
            this.l_proveedor.Text = "Proveedor";
            // 
            // gb_datos_articulo
            // 
            this.gb_datos_articulo.Controls.Add(this.ch_consumo_interno);
            this.gb_datos_articulo.Controls.Add(this.t_clasificacion);
            this.gb_datos_articulo.Controls.Add(this.l_clasificacion);
            this.gb_datos_articulo.Controls.Add(this.l_existencia);
            this.gb_datos_articulo.Controls.Add(this.t_existencia);
            this.gb_datos_articulo.Controls.Add(this.t_marca);
            this.gb_datos_articulo.Controls.Add(this.l_marca);
            this.gb_datos_articulo.Controls.Add(this.ch_sininventario);
            this.gb_datos_articulo.Controls.Add(this.rb_descuento_maximo);
            this.gb_datos_articulo.Controls.Add(this.rb_descuento_fijo);
            this.gb_datos_articulo.Controls.Add(this.label3);
            this.gb_datos_articulo.Controls.Add(this.t_descuento);
            this.gb_datos_articulo.Controls.Add(this.l_descuento);
            this.gb_datos_articulo.Controls.Add(this.t_precio_neto);
            this.gb_datos_articulo.Controls.Add(this.b_redondeo);
            this.gb_datos_articulo.Controls.Add(this.l_precio_neto);
            this.gb_datos_articulo.Controls.Add(this.t_iva);
            this.gb_datos_articulo.Controls.Add(this.l_iva);
            this.gb_datos_articulo.Controls.Add(this.t_precio);
            this.gb_datos_articulo.Controls.Add(this.l_precio);
            this.gb_datos_articulo.Controls.Add(this.b_precio_sugerido);
            this.gb_datos_articulo.Controls.Add(this.t_precio_antes_iva);
            this.gb_datos_articulo.Controls.Add(this.l_precio_antes_iva);
            this.gb_datos_articulo.Controls.Add(this.t_costo);
            this.gb_datos_articulo.Controls.Add(this.l_costo);
            this.gb_datos_articulo.Controls.Add(this.label1);
            this.gb_datos_articulo.Controls.Add(this.t_utilidad);
            this.gb_datos_articulo.Controls.Add(this.l_utilidad);
            this.gb_datos_articulo.Controls.Add(this.ch_causaiva);
            this.gb_datos_articulo.Controls.Add(this.t_maximo);
            this.gb_datos_articulo.Controls.Add(this.l_maximo);
            this.gb_datos_articulo.Controls.Add(this.t_minimo);
            this.gb_datos_articulo.Controls.Add(this.l_minimo);
            this.gb_datos_articulo.Controls.Add(this.t_unidad);
            this.gb_datos_articulo.Controls.Add(this.l_unidad);
            this.gb_datos_articulo.Controls.Add(this.t_descripcion);
            this.gb_datos_articulo.Controls.Add(this.l_descripcion);
            this.gb_datos_articulo.Controls.Add(this.cb_grupo);
            this.gb_datos_articulo.Controls.Add(this.l_grupo);
            this.gb_datos_articulo.Controls.Add(this.t_codigo);
            this.gb_datos_articulo.Controls.Add(this.l_codigo);
            this.gb_datos_articulo.Location = new System.Drawing.Point(12, 12);
            this.gb_datos_articulo.Name = "gb_datos_articulo";
            this.gb_datos_articulo.Size = new System.Drawing.Size(468, 295);
            this.gb_datos_articulo.TabIndex = 52;
            this.gb_datos_articulo.TabStop = false;
            this.gb_datos_articulo.Text = "Detalles";
            // 
            // ch_consumo_interno
            // 
            this.ch_consumo_interno.AutoSize = true;
            this.ch_consumo_interno.Location = new System.Drawing.Point(9, 224);
            this.ch_consumo_interno.Name = "ch_consumo_interno";
            this.ch_consumo_interno.Size = new System.Drawing.Size(105, 17);
            this.ch_consumo_interno.TabIndex = 40;
            this.ch_consumo_interno.Text = "Consumo interno";
            this.ch_consumo_interno.UseVisualStyleBackColor = true;
            // 
            // t_clasificacion
            // 
            this.t_clasificacion.Location = new System.Drawing.Point(231, 267);
            this.t_clasificacion.Name = "t_clasificacion";
            this.t_clasificacion.Size = new System.Drawing.Size(231, 20);
            this.t_clasificacion.TabIndex = 39;
            this.t_clasificacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clasificacion_KeyPress);
            this.t_clasificacion.Leave += new System.EventHandler(this.t_clasificacion_Leave);
            // 
            // l_clasificacion
            // 
            this.l_clasificacion.AutoSize = true;
            this.l_clasificacion.Location = new System.Drawing.Point(159, 269);
            this.l_clasificacion.Name = "l_clasificacion";
            this.l_clasificacion.Size = new System.Drawing.Size(66, 13);
            this.l_clasificacion.TabIndex = 38;
            this.l_clasificacion.Text = "Clasificación";
            // 
            // l_existencia
            // 
            this.l_existencia.AutoSize = true;
            this.l_existencia.Location = new System.Drawing.Point(6, 269);
            this.l_existencia.Name = "l_existencia";
            this.l_existencia.Size = new System.Drawing.Size(55, 13);
            this.l_existencia.TabIndex = 36;
            this.l_existencia.Text = "Existencia";
            // 
            // t_existencia
            // 
            this.t_existencia.Enabled = false;
            this.t_existencia.Location = new System.Drawing.Point(75, 266);
            this.t_existencia.Name = "t_existencia";
            this.t_existencia.Size = new System.Drawing.Size(80, 20);
            this.t_existencia.TabIndex = 37;
            // 
            // t_marca
            // 
            this.t_marca.Location = new System.Drawing.Point(231, 241);
            this.t_marca.Name = "t_marca";
            this.t_marca.Size = new System.Drawing.Size(231, 20);
            this.t_marca.TabIndex = 35;
            this.t_marca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_marca_KeyPress);
            this.t_marca.Leave += new System.EventHandler(this.t_marca_Leave);
            // 
            // l_marca
            // 
            this.l_marca.AutoSize = true;
            this.l_marca.Location = new System.Drawing.Point(159, 244);
            this.l_marca.Name = "l_marca";
            this.l_marca.Size = new System.Drawing.Size(37, 13);
            this.l_marca.TabIndex = 34;
            this.l_marca.Text = "Marca";
            // 
            // ch_sininventario
            // 
            this.ch_sininventario.AutoSize = true;
            this.ch_sininventario.Location = new System.Drawing.Point(9, 243);
            this.ch_sininventario.Name = "ch_sininventario";
            this.ch_sininventario.Size = new System.Drawing.Size(90, 17);
            this.ch_sininventario.TabIndex = 33;
            this.ch_sininventario.Text = "Sin inventario";
            this.ch_sininventario.UseVisualStyleBackColor = true;
            this.ch_sininventario.CheckedChanged += new System.EventHandler(this.ch_sininventario_CheckedChanged);
            this.ch_sininventario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ch_sininventario_KeyPress);
            // 
            // rb_descuento_maximo
            // 
            this.rb_descuento_maximo.AutoSize = true;
            this.rb_descuento_maximo.Checked = true;
            this.rb_descuento_maximo.Location = new System.Drawing.Point(281, 204);
            this.rb_descuento_maximo.Name = "rb_descuento_maximo";
            this.rb_descuento_maximo.Size = new System.Drawing.Size(91, 17);
            this.rb_descuento_maximo.TabIndex = 32;
            this.rb_descuento_maximo.TabStop = true;
            this.rb_descuento_maximo.Text = "Desc. máximo";
            this.rb_descuento_maximo.UseVisualStyleBackColor = true;
            // 
            // rb_descuento_fijo
            // 
            this.rb_descuento_fijo.AutoSize = true;
            this.rb_descuento_fijo.Location = new System.Drawing.Point(171, 204);
            this.rb_descuento_fijo.Name = "rb_descuento_fijo";
            this.rb_descuento_fijo.Size = new System.Drawing.Size(69, 17);
            this.rb_descuento_fijo.TabIndex = 31;
            this.rb_descuento_fijo.Text = "Desc. fijo";
            this.rb_descuento_fijo.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(133, 204);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "%";
            // 
            // t_descuento
            // 
            this.t_descuento.Location = new System.Drawing.Point(75, 201);
            this.t_descuento.Name = "t_descuento";
            this.t_descuento.Size = new System.Drawing.Size(51, 20);
            this.t_descuento.TabIndex = 29;
            this.t_descuento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descuento_KeyPress);
            this.t_descuento.Leave += new System.EventHandler(this.t_descuento_Leave);
            // 
            // l_descuento
            // 
            this.l_descuento.AutoSize = true;
            this.l_descuento.Location = new System.Drawing.Point(6, 204);
            this.l_descuento.Name = "l_descuento";
            this.l_descuento.Size = new System.Drawing.Size(59, 13);
            this.l_descuento.TabIndex = 28;
            this.l_descuento.Text = "Descuento";
            // 
            // t_precio_neto
            // 
            this.t_precio_neto.Enabled = false;
            this.t_precio_neto.Location = new System.Drawing.Point(382, 174);
            this.t_precio_neto.Name = "t_precio_neto";
            this.t_precio_neto.Size = new System.Drawing.Size(80, 20);
            this.t_precio_neto.TabIndex = 27;
            // 
            // b_redondeo
            // 
            this.b_redondeo.Location = new System.Drawing.Point(346, 172);
            this.b_redondeo.Name = "b_redondeo";
            this.b_redondeo.Size = new System.Drawing.Size(31, 22);
            this.b_redondeo.TabIndex = 26;
            this.b_redondeo.Text = ">.0";
            this.b_redondeo.UseVisualStyleBackColor = true;
            this.b_redondeo.Visible = false;
            this.b_redondeo.Click += new System.EventHandler(this.b_redondeo_Click);
            // 
            // l_precio_neto
            // 
            this.l_precio_neto.AutoSize = true;
            this.l_precio_neto.Location = new System.Drawing.Point(334, 158);
            this.l_precio_neto.Name = "l_precio_neto";
            this.l_precio_neto.Size = new System.Drawing.Size(61, 13);
            this.l_precio_neto.TabIndex = 25;
            this.l_precio_neto.Text = "Precio neto";
            // 
            // t_iva
            // 
            this.t_iva.Enabled = false;
            this.t_iva.Location = new System.Drawing.Point(196, 174);
            this.t_iva.Name = "t_iva";
            this.t_iva.Size = new System.Drawing.Size(80, 20);
            this.t_iva.TabIndex = 24;
            this.t_iva.Text = "0.00";
            // 
            // l_iva
            // 
            this.l_iva.AutoSize = true;
            this.l_iva.Location = new System.Drawing.Point(168, 177);
            this.l_iva.Name = "l_iva";
            this.l_iva.Size = new System.Drawing.Size(22, 13);
            this.l_iva.TabIndex = 23;
            this.l_iva.Text = "Iva";
            // 
            // t_precio
            // 
            this.t_precio.Location = new System.Drawing.Point(75, 174);
            this.t_precio.Name = "t_precio";
            this.t_precio.Size = new System.Drawing.Size(80, 20);
            this.t_precio.TabIndex = 22;
            this.t_precio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_precio_KeyPress);
            this.t_precio.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_precio_KeyUp);
            this.t_precio.Leave += new System.EventHandler(this.t_precio_Leave);
            // 
            // l_precio
            // 
            this.l_precio.AutoSize = true;
            this.l_precio.Location = new System.Drawing.Point(6, 177);
            this.l_precio.Name = "l_precio";
            this.l_precio.Size = new System.Drawing.Size(37, 13);
            this.l_precio.TabIndex = 21;
            this.l_precio.Text = "Precio";
            // 
            // b_precio_sugerido
            // 
            this.b_precio_sugerido.Location = new System.Drawing.Point(9, 146);
            this.b_precio_sugerido.Name = "b_precio_sugerido";
            this.b_precio_sugerido.Size = new System.Drawing.Size(126, 22);
            this.b_precio_sugerido.TabIndex = 20;
            this.b_precio_sugerido.Text = "Aplica precio sugerido";
            this.b_precio_sugerido.UseVisualStyleBackColor = true;
            this.b_precio_sugerido.Click += new System.EventHandler(this.b_precio_sugerido_Click);
            // 
            // t_precio_antes_iva
            // 
            this.t_precio_antes_iva.Enabled = false;
            this.t_precio_antes_iva.Location = new System.Drawing.Point(382, 123);
            this.t_precio_antes_iva.Name = "t_precio_antes_iva";
            this.t_precio_antes_iva.Size = new System.Drawing.Size(80, 20);
            this.t_precio_antes_iva.TabIndex = 19;
            // 
            // l_precio_antes_iva
            // 
            this.l_precio_antes_iva.AutoSize = true;
            this.l_precio_antes_iva.Location = new System.Drawing.Point(296, 126);
            this.l_precio_antes_iva.Name = "l_precio_antes_iva";
            this.l_precio_antes_iva.Size = new System.Drawing.Size(80, 13);
            this.l_precio_antes_iva.TabIndex = 18;
            this.l_precio_antes_iva.Text = "Precio sugerido";
            // 
            // t_costo
            // 
            this.t_costo.Location = new System.Drawing.Point(382, 97);
            this.t_costo.Name = "t_costo";
            this.t_costo.Size = new System.Drawing.Size(80, 20);
            this.t_costo.TabIndex = 17;
            this.t_costo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_costo_KeyPress);
            this.t_costo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_costo_KeyUp);
            this.t_costo.Leave += new System.EventHandler(this.t_costo_Leave);
            // 
            // l_costo
            // 
            this.l_costo.AutoSize = true;
            this.l_costo.Location = new System.Drawing.Point(334, 100);
            this.l_costo.Name = "l_costo";
            this.l_costo.Size = new System.Drawing.Size(34, 13);
            this.l_costo.TabIndex = 16;
            this.l_costo.Text = "Costo";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(272, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "%";
            // 
            // t_utilidad
            // 
            this.t_utilidad.Location = new System.Drawing.Point(215, 97);
            this.t_utilidad.Name = "t_utilidad";
            this.t_utilidad.Size = new System.Drawing.Size(51, 20);
            this.t_utilidad.TabIndex = 14;
            this.t_utilidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_utilidad_KeyPress);
            this.t_utilidad.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_utilidad_KeyUp);
            this.t_utilidad.Leave += new System.EventHandler(this.t_utilidad_Leave);
            // 
            // l_utilidad
            // 
            this.l_utilidad.AutoSize = true;
            this.l_utilidad.Location = new System.Drawing.Point(170, 100);
            this.l_utilidad.Name = "l_utilidad";
            this.l_utilidad.Size = new System.Drawing.Size(42, 13);
            this.l_utilidad.TabIndex = 13;
            this.l_utilidad.Text = "Utilidad";
            // 
            // ch_causaiva
            // 
            this.ch_causaiva.AutoSize = true;
            this.ch_causaiva.BackColor = System.Drawing.Color.Khaki;
            this.ch_causaiva.Checked = true;
            this.ch_causaiva.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_causaiva.Location = new System.Drawing.Point(9, 99);
            this.ch_causaiva.Name = "ch_causaiva";
            this.ch_causaiva.Size = new System.Drawing.Size(73, 17);
            this.ch_causaiva.TabIndex = 12;
            this.ch_causaiva.Text = "Causa iva";
            this.ch_causaiva.UseVisualStyleBackColor = false;
            this.ch_causaiva.CheckedChanged += new System.EventHandler(this.ch_causaiva_CheckedChanged);
            this.ch_causaiva.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ch_causaiva_KeyPress);
            // 
            // t_maximo
            // 
            this.t_maximo.Location = new System.Drawing.Point(382, 71);
            this.t_maximo.Name = "t_maximo";
            this.t_maximo.Size = new System.Drawing.Size(80, 20);
            this.t_maximo.TabIndex = 11;
            this.t_maximo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_maximo_KeyPress);
            this.t_maximo.Leave += new System.EventHandler(this.t_maximo_Leave);
            // 
            // l_maximo
            // 
            this.l_maximo.AutoSize = true;
            this.l_maximo.Location = new System.Drawing.Point(334, 74);
            this.l_maximo.Name = "l_maximo";
            this.l_maximo.Size = new System.Drawing.Size(43, 13);
            this.l_maximo.TabIndex = 10;
            this.l_maximo.Text = "Máximo";
            // 
            // t_minimo
            // 
            this.t_minimo.Location = new System.Drawing.Point(215, 71);
            this.t_minimo.Name = "t_minimo";
            this.t_minimo.Size = new System.Drawing.Size(80, 20);
            this.t_minimo.TabIndex = 9;
            this.t_minimo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_minimo_KeyPress);
            this.t_minimo.Leave += new System.EventHandler(this.t_minimo_Leave);
            // 
            // l_minimo
            // 
            this.l_minimo.AutoSize = true;
            this.l_minimo.Location = new System.Drawing.Point(170, 74);
            this.l_minimo.Name = "l_minimo";
            this.l_minimo.Size = new System.Drawing.Size(42, 13);
            this.l_minimo.TabIndex = 8;
            this.l_minimo.Text = "Mínimo";
            // 
            // t_unidad
            // 
            this.t_unidad.BackColor = System.Drawing.Color.Khaki;
            this.t_unidad.Location = new System.Drawing.Point(75, 71);
            this.t_unidad.Name = "t_unidad";
            this.t_unidad.Size = new System.Drawing.Size(80, 20);
            this.t_unidad.TabIndex = 7;
            this.t_unidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_unidad_KeyPress);
            this.t_unidad.Leave += new System.EventHandler(this.t_unidad_Leave);
            // 
            // l_unidad
            // 
            this.l_unidad.AutoSize = true;
            this.l_unidad.Location = new System.Drawing.Point(6, 74);
            this.l_unidad.Name = "l_unidad";
            this.l_unidad.Size = new System.Drawing.Size(41, 13);
            this.l_unidad.TabIndex = 6;
            this.l_unidad.Text = "Unidad";
            // 
            // t_descripcion
            // 
            this.t_descripcion.BackColor = System.Drawing.Color.Khaki;
            this.t_descripcion.Location = new System.Drawing.Point(75, 45);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(387, 20);
            this.t_descripcion.TabIndex = 5;
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            this.t_descripcion.Leave += new System.EventHandler(this.t_descripcion_Leave);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Location = new System.Drawing.Point(6, 48);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(63, 13);
            this.l_descripcion.TabIndex = 4;
            this.l_descripcion.Text = "Descripción";
            // 
            // cb_grupo
            // 
            this.cb_grupo.BackColor = System.Drawing.Color.Khaki;
            this.cb_grupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_grupo.FormattingEnabled = true;
            this.cb_grupo.Location = new System.Drawing.Point(281, 18);
            this.cb_grupo.Name = "cb_grupo";
            this.cb_grupo.Size = new System.Drawing.Size(181, 21);
            this.cb_grupo.TabIndex = 3;
            this.cb_grupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_grupo_KeyPress);
            // 
            // l_grupo
            // 
            this.l_grupo.AutoSize = true;
            this.l_grupo.Location = new System.Drawing.Point(240, 21);
            this.l_grupo.Name = "l_grupo";
            this.l_grupo.Size = new System.Drawing.Size(36, 13);
            this.l_grupo.TabIndex = 2;
            this.l_grupo.Text = "Grupo";
            // 
            // t_codigo
            // 
            this.t_codigo.BackColor = System.Drawing.Color.Khaki;
            this.t_codigo.Location = new System.Drawing.Point(75, 18);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(135, 20);
            this.t_codigo.TabIndex = 1;
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Location = new System.Drawing.Point(6, 21);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(40, 13);
            this.l_codigo.TabIndex = 0;
            this.l_codigo.Text = "Código";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(548, 590);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 65;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(358, 590);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 64;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_preciopieza);
            this.groupBox1.Controls.Add(this.t_piezzas);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(486, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 75);
            this.groupBox1.TabIndex = 67;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Para venta menudeo:";
            // 
            // t_preciopieza
            // 
            this.t_preciopieza.Location = new System.Drawing.Point(113, 44);
            this.t_preciopieza.Name = "t_preciopieza";
            this.t_preciopieza.Size = new System.Drawing.Size(100, 20);
            this.t_preciopieza.TabIndex = 3;
            this.t_preciopieza.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_preciopieza_KeyPress);
            this.t_preciopieza.Leave += new System.EventHandler(this.t_preciopieza_Leave);
            // 
            // t_piezzas
            // 
            this.t_piezzas.Location = new System.Drawing.Point(113, 19);
            this.t_piezzas.Name = "t_piezzas";
            this.t_piezzas.Size = new System.Drawing.Size(100, 20);
            this.t_piezzas.TabIndex = 2;
            this.t_piezzas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_piezzas_KeyPress);
            this.t_piezzas.Leave += new System.EventHandler(this.t_piezzas_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Precio por pieza";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Piezas por paquete";
            // 
            // gb_caja
            // 
            this.gb_caja.Controls.Add(this.t_cantidadcaja);
            this.gb_caja.Controls.Add(this.t_codigocaja);
            this.gb_caja.Controls.Add(this.label6);
            this.gb_caja.Controls.Add(this.label5);
            this.gb_caja.Location = new System.Drawing.Point(486, 163);
            this.gb_caja.Name = "gb_caja";
            this.gb_caja.Size = new System.Drawing.Size(186, 73);
            this.gb_caja.TabIndex = 68;
            this.gb_caja.TabStop = false;
            this.gb_caja.Text = "Por caja:";
            // 
            // t_cantidadcaja
            // 
            this.t_cantidadcaja.Location = new System.Drawing.Point(62, 43);
            this.t_cantidadcaja.Name = "t_cantidadcaja";
            this.t_cantidadcaja.Size = new System.Drawing.Size(100, 20);
            this.t_cantidadcaja.TabIndex = 3;
            this.t_cantidadcaja.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidadcaja_KeyPress);
            this.t_cantidadcaja.Leave += new System.EventHandler(this.t_cantidadcaja_Leave);
            // 
            // t_codigocaja
            // 
            this.t_codigocaja.Location = new System.Drawing.Point(62, 19);
            this.t_codigocaja.Name = "t_codigocaja";
            this.t_codigocaja.Size = new System.Drawing.Size(100, 20);
            this.t_codigocaja.TabIndex = 2;
            this.t_codigocaja.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_codigocaja_KeyDown);
            this.t_codigocaja.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigocaja_KeyPress);
            this.t_codigocaja.Leave += new System.EventHandler(this.t_codigocaja_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Cantidad";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Código";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cb_factorieps);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.ch_ish);
            this.groupBox4.Controls.Add(this.t_ieps);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(424, 339);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(358, 64);
            this.groupBox4.TabIndex = 108;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Impuestos especiales:";
            // 
            // cb_factorieps
            // 
            this.cb_factorieps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_factorieps.FormattingEnabled = true;
            this.cb_factorieps.Items.AddRange(new object[] {
            "Tasa",
            "Cuota"});
            this.cb_factorieps.Location = new System.Drawing.Point(241, 28);
            this.cb_factorieps.Name = "cb_factorieps";
            this.cb_factorieps.Size = new System.Drawing.Size(81, 23);
            this.cb_factorieps.TabIndex = 63;
            this.cb_factorieps.SelectedIndexChanged += new System.EventHandler(this.cb_factorieps_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(204, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 15);
            this.label9.TabIndex = 36;
            this.label9.Text = "Tipo";
            // 
            // ch_ish
            // 
            this.ch_ish.AutoSize = true;
            this.ch_ish.Location = new System.Drawing.Point(316, 4);
            this.ch_ish.Name = "ch_ish";
            this.ch_ish.Size = new System.Drawing.Size(42, 19);
            this.ch_ish.TabIndex = 18;
            this.ch_ish.Text = "Ish";
            this.ch_ish.UseVisualStyleBackColor = true;
            this.ch_ish.Visible = false;
            // 
            // t_ieps
            // 
            this.t_ieps.Location = new System.Drawing.Point(74, 28);
            this.t_ieps.MaxLength = 10;
            this.t_ieps.Name = "t_ieps";
            this.t_ieps.Size = new System.Drawing.Size(63, 21);
            this.t_ieps.TabIndex = 16;
            this.t_ieps.Text = "0";
            this.t_ieps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_ieps.TextChanged += new System.EventHandler(this.t_ieps_TextChanged);
            this.t_ieps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_ieps_KeyPress);
            this.t_ieps.Leave += new System.EventHandler(this.t_ieps_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 15);
            this.label10.TabIndex = 35;
            this.label10.Text = "Ieps %";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ch_retencioniva);
            this.groupBox3.Controls.Add(this.ch_retencionisr);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(811, 343);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(120, 60);
            this.groupBox3.TabIndex = 109;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Retenciones:";
            // 
            // ch_retencioniva
            // 
            this.ch_retencioniva.AutoSize = true;
            this.ch_retencioniva.Location = new System.Drawing.Point(15, 25);
            this.ch_retencioniva.Name = "ch_retencioniva";
            this.ch_retencioniva.Size = new System.Drawing.Size(41, 19);
            this.ch_retencioniva.TabIndex = 20;
            this.ch_retencioniva.Text = "Iva";
            this.ch_retencioniva.UseVisualStyleBackColor = true;
            // 
            // ch_retencionisr
            // 
            this.ch_retencionisr.AutoSize = true;
            this.ch_retencionisr.Location = new System.Drawing.Point(62, 25);
            this.ch_retencionisr.Name = "ch_retencionisr";
            this.ch_retencionisr.Size = new System.Drawing.Size(39, 19);
            this.ch_retencionisr.TabIndex = 22;
            this.ch_retencionisr.Text = "Isr";
            this.ch_retencionisr.UseVisualStyleBackColor = true;
            // 
            // b_buscarunidad
            // 
            this.b_buscarunidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_buscarunidad.Location = new System.Drawing.Point(241, 47);
            this.b_buscarunidad.Name = "b_buscarunidad";
            this.b_buscarunidad.Size = new System.Drawing.Size(55, 23);
            this.b_buscarunidad.TabIndex = 115;
            this.b_buscarunidad.Text = "Buscar";
            this.b_buscarunidad.UseVisualStyleBackColor = true;
            this.b_buscarunidad.Click += new System.EventHandler(this.b_buscarunidad_Click);
            // 
            // b_buscarproducto
            // 
            this.b_buscarproducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_buscarproducto.Location = new System.Drawing.Point(241, 20);
            this.b_buscarproducto.Name = "b_buscarproducto";
            this.b_buscarproducto.Size = new System.Drawing.Size(55, 23);
            this.b_buscarproducto.TabIndex = 114;
            this.b_buscarproducto.Text = "Buscar";
            this.b_buscarproducto.UseVisualStyleBackColor = true;
            this.b_buscarproducto.Click += new System.EventHandler(this.b_buscarproducto_Click);
            // 
            // t_claveunidadsat
            // 
            this.t_claveunidadsat.Location = new System.Drawing.Point(120, 49);
            this.t_claveunidadsat.MaxLength = 10;
            this.t_claveunidadsat.Name = "t_claveunidadsat";
            this.t_claveunidadsat.Size = new System.Drawing.Size(92, 20);
            this.t_claveunidadsat.TabIndex = 113;
            this.t_claveunidadsat.Leave += new System.EventHandler(this.t_claveunidadsat_Leave);
            // 
            // t_claveproductosat
            // 
            this.t_claveproductosat.Location = new System.Drawing.Point(120, 22);
            this.t_claveproductosat.MaxLength = 10;
            this.t_claveproductosat.Name = "t_claveproductosat";
            this.t_claveproductosat.Size = new System.Drawing.Size(115, 20);
            this.t_claveproductosat.TabIndex = 112;
            this.t_claveproductosat.Leave += new System.EventHandler(this.t_claveproductosat_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 51);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 13);
            this.label11.TabIndex = 111;
            this.label11.Text = "ClaveUnidadSAT";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 13);
            this.label12.TabIndex = 110;
            this.label12.Text = "ClaveProductoSAT";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ch_llevacuentapredial);
            this.groupBox5.Controls.Add(this.b_buscarunidad);
            this.groupBox5.Controls.Add(this.b_buscarproducto);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.t_claveunidadsat);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.t_claveproductosat);
            this.groupBox5.Location = new System.Drawing.Point(486, 236);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(302, 100);
            this.groupBox5.TabIndex = 110;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "SAT";
            // 
            // ch_llevacuentapredial
            // 
            this.ch_llevacuentapredial.AutoSize = true;
            this.ch_llevacuentapredial.Location = new System.Drawing.Point(12, 77);
            this.ch_llevacuentapredial.Name = "ch_llevacuentapredial";
            this.ch_llevacuentapredial.Size = new System.Drawing.Size(122, 17);
            this.ch_llevacuentapredial.TabIndex = 111;
            this.ch_llevacuentapredial.Text = "Lleva cuenta predial";
            this.ch_llevacuentapredial.UseVisualStyleBackColor = true;
            this.ch_llevacuentapredial.Visible = false;
            // 
            // gb_mayoreo
            // 
            this.gb_mayoreo.Controls.Add(this.t_preciomayoreo);
            this.gb_mayoreo.Controls.Add(this.t_cantidadmayoreo);
            this.gb_mayoreo.Controls.Add(this.label7);
            this.gb_mayoreo.Controls.Add(this.label8);
            this.gb_mayoreo.Location = new System.Drawing.Point(486, 90);
            this.gb_mayoreo.Name = "gb_mayoreo";
            this.gb_mayoreo.Size = new System.Drawing.Size(225, 69);
            this.gb_mayoreo.TabIndex = 68;
            this.gb_mayoreo.TabStop = false;
            this.gb_mayoreo.Text = "Para venta mayoreo:";
            // 
            // t_preciomayoreo
            // 
            this.t_preciomayoreo.Location = new System.Drawing.Point(113, 44);
            this.t_preciomayoreo.Name = "t_preciomayoreo";
            this.t_preciomayoreo.Size = new System.Drawing.Size(100, 20);
            this.t_preciomayoreo.TabIndex = 3;
            // 
            // t_cantidadmayoreo
            // 
            this.t_cantidadmayoreo.Location = new System.Drawing.Point(113, 19);
            this.t_cantidadmayoreo.Name = "t_cantidadmayoreo";
            this.t_cantidadmayoreo.Size = new System.Drawing.Size(100, 20);
            this.t_cantidadmayoreo.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Precio por mayoreo";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Cantidad mayoreo";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // formCatalogosArticulosAgrega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(1006, 625);
            this.ControlBox = false;
            this.Controls.Add(this.gb_mayoreo);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.b_buscar);
            this.Controls.Add(this.b_codigo_barras);
            this.Controls.Add(this.b_eliminar);
            this.Controls.Add(this.gb_caja);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pb_foto);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.gb_complementos);
            this.Controls.Add(this.b_control_caducidad);
            this.Controls.Add(this.t_observaciones);
            this.Controls.Add(this.l_observaciones);
            this.Controls.Add(this.ch_caducidad);
            this.Controls.Add(this.gb_ultima_compra);
            this.Controls.Add(this.gb_datos_articulo);
            this.Controls.Add(this.b_capturar);
            this.Name = "formCatalogosArticulosAgrega";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de artículo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formCatalogosArticulosAgrega_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formCatalogosArticulosAgrega_FormClosed);
            this.Load += new System.EventHandler(this.formCatalogosArticulosAgrega_Load);
            this.gb_complementos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos_complementos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto)).EndInit();
            this.gb_ultima_compra.ResumeLayout(false);
            this.gb_ultima_compra.PerformLayout();
            this.gb_datos_articulo.ResumeLayout(false);
            this.gb_datos_articulo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_caja.ResumeLayout(false);
            this.gb_caja.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gb_mayoreo.ResumeLayout(false);
            this.gb_mayoreo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
