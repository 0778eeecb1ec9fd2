namespace TeldaLor
{
    partial class formHerramientasOpciones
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
            this.ch_saltar_cantidad = new System.Windows.Forms.CheckBox();
            this.ch_captura_cliente = new System.Windows.Forms.CheckBox();
            this.cb_turnos = new System.Windows.Forms.ComboBox();
            this.l_turnos = new System.Windows.Forms.Label();
            this.gb_opciones_autorizadas = new System.Windows.Forms.GroupBox();
            this.ch_inventario = new System.Windows.Forms.CheckBox();
            this.ch_restaurar = new System.Windows.Forms.CheckBox();
            this.ch_respaldo = new System.Windows.Forms.CheckBox();
            this.ch_cancelacion_ventas = new System.Windows.Forms.CheckBox();
            this.ch_cierre_diario = new System.Windows.Forms.CheckBox();
            this.ch_concentrados_ventas = new System.Windows.Forms.CheckBox();
            this.ch_resumen_ventas = new System.Windows.Forms.CheckBox();
            this.ch_costeo_inventario = new System.Windows.Forms.CheckBox();
            this.ch_faltantes = new System.Windows.Forms.CheckBox();
            this.ch_existencias = new System.Windows.Forms.CheckBox();
            this.ch_proveedores = new System.Windows.Forms.CheckBox();
            this.ch_grupos = new System.Windows.Forms.CheckBox();
            this.ch_articulos = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_fuente = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.b_prueba = new System.Windows.Forms.Button();
            this.b_buscar = new System.Windows.Forms.Button();
            this.ch_logo = new System.Windows.Forms.CheckBox();
            this.t_impresora_tickets = new System.Windows.Forms.TextBox();
            this.l_impresora = new System.Windows.Forms.Label();
            this.ch_imprimir_iva = new System.Windows.Forms.CheckBox();
            this.t_cajon5 = new System.Windows.Forms.TextBox();
            this.t_cajon4 = new System.Windows.Forms.TextBox();
            this.t_cajon3 = new System.Windows.Forms.TextBox();
            this.t_cajon2 = new System.Windows.Forms.TextBox();
            this.t_cajon1 = new System.Windows.Forms.TextBox();
            this.l_cajon = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.t_avanzar = new System.Windows.Forms.TextBox();
            this.l_avanzar = new System.Windows.Forms.Label();
            this.t_observaciones2 = new System.Windows.Forms.TextBox();
            this.t_observaciones = new System.Windows.Forms.TextBox();
            this.l_observaciones = new System.Windows.Forms.Label();
            this.ch_curp = new System.Windows.Forms.CheckBox();
            this.ch_direccion = new System.Windows.Forms.CheckBox();
            this.ch_imprimir_tickets = new System.Windows.Forms.CheckBox();
            this.ch_vender_sin_existencia = new System.Windows.Forms.CheckBox();
            this.ch_concentrar_articulo = new System.Windows.Forms.CheckBox();
            this.ch_iva_incluido = new System.Windows.Forms.CheckBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.gb_opciones_autorizadas.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.b_cancelar.Location = new System.Drawing.Point(437, 560);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 34);
            this.b_cancelar.TabIndex = 24;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.b_aceptar.Location = new System.Drawing.Point(220, 560);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 34);
            this.b_aceptar.TabIndex = 23;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // ch_saltar_cantidad
            // 
            this.ch_saltar_cantidad.AutoSize = true;
            this.ch_saltar_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_saltar_cantidad.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ch_saltar_cantidad.Location = new System.Drawing.Point(391, 491);
            this.ch_saltar_cantidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_saltar_cantidad.Name = "ch_saltar_cantidad";
            this.ch_saltar_cantidad.Size = new System.Drawing.Size(122, 20);
            this.ch_saltar_cantidad.TabIndex = 22;
            this.ch_saltar_cantidad.Text = "Saltar cantidad";
            this.ch_saltar_cantidad.UseVisualStyleBackColor = true;
            // 
            // ch_captura_cliente
            // 
            this.ch_captura_cliente.AutoSize = true;
            this.ch_captura_cliente.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_captura_cliente.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ch_captura_cliente.Location = new System.Drawing.Point(220, 491);
            this.ch_captura_cliente.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_captura_cliente.Name = "ch_captura_cliente";
            this.ch_captura_cliente.Size = new System.Drawing.Size(123, 20);
            this.ch_captura_cliente.TabIndex = 21;
            this.ch_captura_cliente.Text = "Captura cliente";
            this.ch_captura_cliente.UseVisualStyleBackColor = true;
            // 
            // cb_turnos
            // 
            this.cb_turnos.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_turnos.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cb_turnos.FormattingEnabled = true;
            this.cb_turnos.Location = new System.Drawing.Point(123, 487);
            this.cb_turnos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_turnos.Name = "cb_turnos";
            this.cb_turnos.Size = new System.Drawing.Size(76, 24);
            this.cb_turnos.TabIndex = 20;
            // 
            // l_turnos
            // 
            this.l_turnos.AutoSize = true;
            this.l_turnos.Font = new System.Drawing.Font("Arial", 10F);
            this.l_turnos.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.l_turnos.Location = new System.Drawing.Point(19, 490);
            this.l_turnos.Name = "l_turnos";
            this.l_turnos.Size = new System.Drawing.Size(101, 16);
            this.l_turnos.TabIndex = 19;
            this.l_turnos.Text = "Turnos por día";
            // 
            // gb_opciones_autorizadas
            // 
            this.gb_opciones_autorizadas.Controls.Add(this.ch_inventario);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_restaurar);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_respaldo);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_cancelacion_ventas);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_cierre_diario);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_concentrados_ventas);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_resumen_ventas);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_costeo_inventario);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_faltantes);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_existencias);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_proveedores);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_grupos);
            this.gb_opciones_autorizadas.Controls.Add(this.ch_articulos);
            this.gb_opciones_autorizadas.Font = new System.Drawing.Font("Arial", 10F);
            this.gb_opciones_autorizadas.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gb_opciones_autorizadas.Location = new System.Drawing.Point(15, 310);
            this.gb_opciones_autorizadas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_opciones_autorizadas.Name = "gb_opciones_autorizadas";
            this.gb_opciones_autorizadas.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_opciones_autorizadas.Size = new System.Drawing.Size(715, 165);
            this.gb_opciones_autorizadas.TabIndex = 18;
            this.gb_opciones_autorizadas.TabStop = false;
            this.gb_opciones_autorizadas.Text = "Opciones autorizadas para vendedores:";
            // 
            // ch_inventario
            // 
            this.ch_inventario.AutoSize = true;
            this.ch_inventario.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_inventario.Location = new System.Drawing.Point(527, 74);
            this.ch_inventario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_inventario.Name = "ch_inventario";
            this.ch_inventario.Size = new System.Drawing.Size(89, 20);
            this.ch_inventario.TabIndex = 12;
            this.ch_inventario.Text = "Inventario";
            this.ch_inventario.UseVisualStyleBackColor = true;
            // 
            // ch_restaurar
            // 
            this.ch_restaurar.AutoSize = true;
            this.ch_restaurar.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_restaurar.Location = new System.Drawing.Point(527, 54);
            this.ch_restaurar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_restaurar.Name = "ch_restaurar";
            this.ch_restaurar.Size = new System.Drawing.Size(149, 20);
            this.ch_restaurar.TabIndex = 11;
            this.ch_restaurar.Text = "Restaurar respaldo";
            this.ch_restaurar.UseVisualStyleBackColor = true;
            // 
            // ch_respaldo
            // 
            this.ch_respaldo.AutoSize = true;
            this.ch_respaldo.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_respaldo.Location = new System.Drawing.Point(527, 34);
            this.ch_respaldo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_respaldo.Name = "ch_respaldo";
            this.ch_respaldo.Size = new System.Drawing.Size(146, 20);
            this.ch_respaldo.TabIndex = 10;
            this.ch_respaldo.Text = "Respaldo de datos";
            this.ch_respaldo.UseVisualStyleBackColor = true;
            // 
            // ch_cancelacion_ventas
            // 
            this.ch_cancelacion_ventas.AutoSize = true;
            this.ch_cancelacion_ventas.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_cancelacion_ventas.Location = new System.Drawing.Point(257, 113);
            this.ch_cancelacion_ventas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_cancelacion_ventas.Name = "ch_cancelacion_ventas";
            this.ch_cancelacion_ventas.Size = new System.Drawing.Size(171, 20);
            this.ch_cancelacion_ventas.TabIndex = 9;
            this.ch_cancelacion_ventas.Text = "Cancelación de ventas";
            this.ch_cancelacion_ventas.UseVisualStyleBackColor = true;
            // 
            // ch_cierre_diario
            // 
            this.ch_cierre_diario.AutoSize = true;
            this.ch_cierre_diario.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_cierre_diario.Location = new System.Drawing.Point(257, 94);
            this.ch_cierre_diario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_cierre_diario.Name = "ch_cierre_diario";
            this.ch_cierre_diario.Size = new System.Drawing.Size(105, 20);
            this.ch_cierre_diario.TabIndex = 8;
            this.ch_cierre_diario.Text = "Cierre diario";
            this.ch_cierre_diario.UseVisualStyleBackColor = true;
            // 
            // ch_concentrados_ventas
            // 
            this.ch_concentrados_ventas.AutoSize = true;
            this.ch_concentrados_ventas.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_concentrados_ventas.Location = new System.Drawing.Point(257, 74);
            this.ch_concentrados_ventas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_concentrados_ventas.Name = "ch_concentrados_ventas";
            this.ch_concentrados_ventas.Size = new System.Drawing.Size(230, 20);
            this.ch_concentrados_ventas.TabIndex = 7;
            this.ch_concentrados_ventas.Text = "Resumen de ventas por periodo";
            this.ch_concentrados_ventas.UseVisualStyleBackColor = true;
            // 
            // ch_resumen_ventas
            // 
            this.ch_resumen_ventas.AutoSize = true;
            this.ch_resumen_ventas.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_resumen_ventas.Location = new System.Drawing.Point(257, 54);
            this.ch_resumen_ventas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_resumen_ventas.Name = "ch_resumen_ventas";
            this.ch_resumen_ventas.Size = new System.Drawing.Size(232, 20);
            this.ch_resumen_ventas.TabIndex = 6;
            this.ch_resumen_ventas.Text = "Resumen de ventas turno actual";
            this.ch_resumen_ventas.UseVisualStyleBackColor = true;
            // 
            // ch_costeo_inventario
            // 
            this.ch_costeo_inventario.AutoSize = true;
            this.ch_costeo_inventario.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_costeo_inventario.Location = new System.Drawing.Point(257, 34);
            this.ch_costeo_inventario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_costeo_inventario.Name = "ch_costeo_inventario";
            this.ch_costeo_inventario.Size = new System.Drawing.Size(230, 20);
            this.ch_costeo_inventario.TabIndex = 5;
            this.ch_costeo_inventario.Text = "Reporte de costeo de inventario";
            this.ch_costeo_inventario.UseVisualStyleBackColor = true;
            // 
            // ch_faltantes
            // 
            this.ch_faltantes.AutoSize = true;
            this.ch_faltantes.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_faltantes.Location = new System.Drawing.Point(7, 113);
            this.ch_faltantes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_faltantes.Name = "ch_faltantes";
            this.ch_faltantes.Size = new System.Drawing.Size(156, 20);
            this.ch_faltantes.TabIndex = 4;
            this.ch_faltantes.Text = "Reporte de faltantes";
            this.ch_faltantes.UseVisualStyleBackColor = true;
            // 
            // ch_existencias
            // 
            this.ch_existencias.AutoSize = true;
            this.ch_existencias.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_existencias.Location = new System.Drawing.Point(7, 94);
            this.ch_existencias.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_existencias.Name = "ch_existencias";
            this.ch_existencias.Size = new System.Drawing.Size(171, 20);
            this.ch_existencias.TabIndex = 3;
            this.ch_existencias.Text = "Reporte de existencias";
            this.ch_existencias.UseVisualStyleBackColor = true;
            // 
            // ch_proveedores
            // 
            this.ch_proveedores.AutoSize = true;
            this.ch_proveedores.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_proveedores.Location = new System.Drawing.Point(7, 74);
            this.ch_proveedores.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_proveedores.Name = "ch_proveedores";
            this.ch_proveedores.Size = new System.Drawing.Size(188, 20);
            this.ch_proveedores.TabIndex = 2;
            this.ch_proveedores.Text = "Catálogo de proveedores";
            this.ch_proveedores.UseVisualStyleBackColor = true;
            // 
            // ch_grupos
            // 
            this.ch_grupos.AutoSize = true;
            this.ch_grupos.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_grupos.Location = new System.Drawing.Point(7, 54);
            this.ch_grupos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_grupos.Name = "ch_grupos";
            this.ch_grupos.Size = new System.Drawing.Size(152, 20);
            this.ch_grupos.TabIndex = 1;
            this.ch_grupos.Text = "Catálogo de grupos";
            this.ch_grupos.UseVisualStyleBackColor = true;
            // 
            // ch_articulos
            // 
            this.ch_articulos.AutoSize = true;
            this.ch_articulos.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_articulos.Location = new System.Drawing.Point(7, 34);
            this.ch_articulos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_articulos.Name = "ch_articulos";
            this.ch_articulos.Size = new System.Drawing.Size(162, 20);
            this.ch_articulos.TabIndex = 0;
            this.ch_articulos.Text = "Catálogo de artículos";
            this.ch_articulos.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_fuente);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.b_prueba);
            this.groupBox1.Controls.Add(this.b_buscar);
            this.groupBox1.Controls.Add(this.ch_logo);
            this.groupBox1.Controls.Add(this.t_impresora_tickets);
            this.groupBox1.Controls.Add(this.l_impresora);
            this.groupBox1.Controls.Add(this.ch_imprimir_iva);
            this.groupBox1.Controls.Add(this.t_cajon5);
            this.groupBox1.Controls.Add(this.t_cajon4);
            this.groupBox1.Controls.Add(this.t_cajon3);
            this.groupBox1.Controls.Add(this.t_cajon2);
            this.groupBox1.Controls.Add(this.t_cajon1);
            this.groupBox1.Controls.Add(this.l_cajon);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.t_avanzar);
            this.groupBox1.Controls.Add(this.l_avanzar);
            this.groupBox1.Controls.Add(this.t_observaciones2);
            this.groupBox1.Controls.Add(this.t_observaciones);
            this.groupBox1.Controls.Add(this.l_observaciones);
            this.groupBox1.Controls.Add(this.ch_curp);
            this.groupBox1.Controls.Add(this.ch_direccion);
            this.groupBox1.Controls.Add(this.ch_imprimir_tickets);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(716, 287);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // cb_fuente
            // 
            this.cb_fuente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_fuente.FormattingEnabled = true;
            this.cb_fuente.Location = new System.Drawing.Point(91, 257);
            this.cb_fuente.Name = "cb_fuente";
            this.cb_fuente.Size = new System.Drawing.Size(216, 24);
            this.cb_fuente.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 260);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "Fuente";
            // 
            // b_prueba
            // 
            this.b_prueba.Location = new System.Drawing.Point(635, 249);
            this.b_prueba.Name = "b_prueba";
            this.b_prueba.Size = new System.Drawing.Size(75, 23);
            this.b_prueba.TabIndex = 20;
            this.b_prueba.Text = "Prueba de impresión";
            this.b_prueba.UseVisualStyleBackColor = true;
            this.b_prueba.Visible = false;
            this.b_prueba.Click += new System.EventHandler(this.b_prueba_Click);
            // 
            // b_buscar
            // 
            this.b_buscar.Location = new System.Drawing.Point(679, 219);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(31, 23);
            this.b_buscar.TabIndex = 19;
            this.b_buscar.Text = "...";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // ch_logo
            // 
            this.ch_logo.AutoSize = true;
            this.ch_logo.Location = new System.Drawing.Point(294, 42);
            this.ch_logo.Name = "ch_logo";
            this.ch_logo.Size = new System.Drawing.Size(59, 20);
            this.ch_logo.TabIndex = 18;
            this.ch_logo.Text = "Logo";
            this.ch_logo.UseVisualStyleBackColor = true;
            // 
            // t_impresora_tickets
            // 
            this.t_impresora_tickets.Font = new System.Drawing.Font("Arial", 10F);
            this.t_impresora_tickets.Location = new System.Drawing.Point(168, 219);
            this.t_impresora_tickets.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_impresora_tickets.Name = "t_impresora_tickets";
            this.t_impresora_tickets.Size = new System.Drawing.Size(505, 23);
            this.t_impresora_tickets.TabIndex = 17;
            this.t_impresora_tickets.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_impresora_tickets_KeyPress);
            // 
            // l_impresora
            // 
            this.l_impresora.AutoSize = true;
            this.l_impresora.Font = new System.Drawing.Font("Arial", 10F);
            this.l_impresora.Location = new System.Drawing.Point(34, 222);
            this.l_impresora.Name = "l_impresora";
            this.l_impresora.Size = new System.Drawing.Size(135, 16);
            this.l_impresora.TabIndex = 16;
            this.l_impresora.Text = "Impresora de tickets";
            // 
            // ch_imprimir_iva
            // 
            this.ch_imprimir_iva.AutoSize = true;
            this.ch_imprimir_iva.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_imprimir_iva.Location = new System.Drawing.Point(548, 181);
            this.ch_imprimir_iva.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_imprimir_iva.Name = "ch_imprimir_iva";
            this.ch_imprimir_iva.Size = new System.Drawing.Size(98, 20);
            this.ch_imprimir_iva.TabIndex = 15;
            this.ch_imprimir_iva.Text = "Imprimir iva";
            this.ch_imprimir_iva.UseVisualStyleBackColor = true;
            // 
            // t_cajon5
            // 
            this.t_cajon5.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cajon5.Location = new System.Drawing.Point(409, 178);
            this.t_cajon5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cajon5.Name = "t_cajon5";
            this.t_cajon5.Size = new System.Drawing.Size(55, 23);
            this.t_cajon5.TabIndex = 14;
            this.t_cajon5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cajon5_KeyPress);
            this.t_cajon5.Leave += new System.EventHandler(this.t_cajon5_Leave);
            // 
            // t_cajon4
            // 
            this.t_cajon4.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cajon4.Location = new System.Drawing.Point(346, 178);
            this.t_cajon4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cajon4.Name = "t_cajon4";
            this.t_cajon4.Size = new System.Drawing.Size(55, 23);
            this.t_cajon4.TabIndex = 13;
            this.t_cajon4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cajon4_KeyPress);
            this.t_cajon4.Leave += new System.EventHandler(this.t_cajon4_Leave);
            // 
            // t_cajon3
            // 
            this.t_cajon3.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cajon3.Location = new System.Drawing.Point(283, 178);
            this.t_cajon3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cajon3.Name = "t_cajon3";
            this.t_cajon3.Size = new System.Drawing.Size(55, 23);
            this.t_cajon3.TabIndex = 12;
            this.t_cajon3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cajon3_KeyPress);
            this.t_cajon3.Leave += new System.EventHandler(this.t_cajon3_Leave);
            // 
            // t_cajon2
            // 
            this.t_cajon2.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cajon2.Location = new System.Drawing.Point(220, 178);
            this.t_cajon2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cajon2.Name = "t_cajon2";
            this.t_cajon2.Size = new System.Drawing.Size(55, 23);
            this.t_cajon2.TabIndex = 11;
            this.t_cajon2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cajon2_KeyPress);
            this.t_cajon2.Leave += new System.EventHandler(this.t_cajon2_Leave);
            // 
            // t_cajon1
            // 
            this.t_cajon1.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cajon1.Location = new System.Drawing.Point(157, 178);
            this.t_cajon1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cajon1.Name = "t_cajon1";
            this.t_cajon1.Size = new System.Drawing.Size(55, 23);
            this.t_cajon1.TabIndex = 10;
            this.t_cajon1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cajon1_KeyPress);
            this.t_cajon1.Leave += new System.EventHandler(this.t_cajon1_Leave);
            // 
            // l_cajon
            // 
            this.l_cajon.AutoSize = true;
            this.l_cajon.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cajon.Location = new System.Drawing.Point(34, 182);
            this.l_cajon.Name = "l_cajon";
            this.l_cajon.Size = new System.Drawing.Size(109, 16);
            this.l_cajon.TabIndex = 9;
            this.l_cajon.Text = "Cajón de dinero";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(264, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "líneas para corte de papel";
            // 
            // t_avanzar
            // 
            this.t_avanzar.Font = new System.Drawing.Font("Arial", 10F);
            this.t_avanzar.Location = new System.Drawing.Point(157, 146);
            this.t_avanzar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_avanzar.Name = "t_avanzar";
            this.t_avanzar.Size = new System.Drawing.Size(83, 23);
            this.t_avanzar.TabIndex = 7;
            this.t_avanzar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_avanzar_KeyPress);
            this.t_avanzar.Leave += new System.EventHandler(this.t_avanzar_Leave);
            // 
            // l_avanzar
            // 
            this.l_avanzar.AutoSize = true;
            this.l_avanzar.Font = new System.Drawing.Font("Arial", 10F);
            this.l_avanzar.Location = new System.Drawing.Point(71, 150);
            this.l_avanzar.Name = "l_avanzar";
            this.l_avanzar.Size = new System.Drawing.Size(59, 16);
            this.l_avanzar.TabIndex = 6;
            this.l_avanzar.Text = "Avanzar";
            // 
            // t_observaciones2
            // 
            this.t_observaciones2.Font = new System.Drawing.Font("Arial", 10F);
            this.t_observaciones2.Location = new System.Drawing.Point(157, 114);
            this.t_observaciones2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_observaciones2.Name = "t_observaciones2";
            this.t_observaciones2.Size = new System.Drawing.Size(408, 23);
            this.t_observaciones2.TabIndex = 5;
            this.t_observaciones2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_observaciones2_KeyPress);
            // 
            // t_observaciones
            // 
            this.t_observaciones.Font = new System.Drawing.Font("Arial", 10F);
            this.t_observaciones.Location = new System.Drawing.Point(157, 82);
            this.t_observaciones.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_observaciones.Name = "t_observaciones";
            this.t_observaciones.Size = new System.Drawing.Size(408, 23);
            this.t_observaciones.TabIndex = 4;
            this.t_observaciones.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_observaciones_KeyPress);
            // 
            // l_observaciones
            // 
            this.l_observaciones.AutoSize = true;
            this.l_observaciones.Font = new System.Drawing.Font("Arial", 10F);
            this.l_observaciones.Location = new System.Drawing.Point(34, 86);
            this.l_observaciones.Name = "l_observaciones";
            this.l_observaciones.Size = new System.Drawing.Size(103, 16);
            this.l_observaciones.TabIndex = 3;
            this.l_observaciones.Text = "Observaciones";
            // 
            // ch_curp
            // 
            this.ch_curp.AutoSize = true;
            this.ch_curp.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_curp.Location = new System.Drawing.Point(187, 42);
            this.ch_curp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_curp.Name = "ch_curp";
            this.ch_curp.Size = new System.Drawing.Size(56, 20);
            this.ch_curp.TabIndex = 2;
            this.ch_curp.Text = "RFC";
            this.ch_curp.UseVisualStyleBackColor = true;
            // 
            // ch_direccion
            // 
            this.ch_direccion.AutoSize = true;
            this.ch_direccion.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_direccion.Location = new System.Drawing.Point(48, 42);
            this.ch_direccion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_direccion.Name = "ch_direccion";
            this.ch_direccion.Size = new System.Drawing.Size(86, 20);
            this.ch_direccion.TabIndex = 1;
            this.ch_direccion.Text = "Dirección";
            this.ch_direccion.UseVisualStyleBackColor = true;
            // 
            // ch_imprimir_tickets
            // 
            this.ch_imprimir_tickets.AutoSize = true;
            this.ch_imprimir_tickets.Location = new System.Drawing.Point(33, 0);
            this.ch_imprimir_tickets.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_imprimir_tickets.Name = "ch_imprimir_tickets";
            this.ch_imprimir_tickets.Size = new System.Drawing.Size(113, 20);
            this.ch_imprimir_tickets.TabIndex = 0;
            this.ch_imprimir_tickets.Text = "Imprimir ticket";
            this.ch_imprimir_tickets.UseVisualStyleBackColor = true;
            // 
            // ch_vender_sin_existencia
            // 
            this.ch_vender_sin_existencia.AutoSize = true;
            this.ch_vender_sin_existencia.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_vender_sin_existencia.Location = new System.Drawing.Point(22, 537);
            this.ch_vender_sin_existencia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_vender_sin_existencia.Name = "ch_vender_sin_existencia";
            this.ch_vender_sin_existencia.Size = new System.Drawing.Size(151, 20);
            this.ch_vender_sin_existencia.TabIndex = 25;
            this.ch_vender_sin_existencia.Text = "Venta sin existencia";
            this.ch_vender_sin_existencia.UseVisualStyleBackColor = true;
            // 
            // ch_concentrar_articulo
            // 
            this.ch_concentrar_articulo.AutoSize = true;
            this.ch_concentrar_articulo.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_concentrar_articulo.Location = new System.Drawing.Point(220, 537);
            this.ch_concentrar_articulo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_concentrar_articulo.Name = "ch_concentrar_articulo";
            this.ch_concentrar_articulo.Size = new System.Drawing.Size(174, 20);
            this.ch_concentrar_articulo.TabIndex = 27;
            this.ch_concentrar_articulo.Text = "Concentrar por artículo";
            this.ch_concentrar_articulo.UseVisualStyleBackColor = true;
            // 
            // ch_iva_incluido
            // 
            this.ch_iva_incluido.AutoSize = true;
            this.ch_iva_incluido.Enabled = false;
            this.ch_iva_incluido.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_iva_incluido.Location = new System.Drawing.Point(542, 489);
            this.ch_iva_incluido.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_iva_incluido.Name = "ch_iva_incluido";
            this.ch_iva_incluido.Size = new System.Drawing.Size(97, 20);
            this.ch_iva_incluido.TabIndex = 28;
            this.ch_iva_incluido.Text = "Iva incluido";
            this.ch_iva_incluido.UseVisualStyleBackColor = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // formHerramientasOpciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(758, 608);
            this.ControlBox = false;
            this.Controls.Add(this.ch_iva_incluido);
            this.Controls.Add(this.ch_concentrar_articulo);
            this.Controls.Add(this.ch_vender_sin_existencia);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.ch_saltar_cantidad);
            this.Controls.Add(this.ch_captura_cliente);
            this.Controls.Add(this.cb_turnos);
            this.Controls.Add(this.l_turnos);
            this.Controls.Add(this.gb_opciones_autorizadas);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formHerramientasOpciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opciones";
            this.Load += new System.EventHandler(this.formHerramientasOpciones_Load);
            this.gb_opciones_autorizadas.ResumeLayout(false);
            this.gb_opciones_autorizadas.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.CheckBox ch_saltar_cantidad;
        private System.Windows.Forms.CheckBox ch_captura_cliente;
        private System.Windows.Forms.ComboBox cb_turnos;
        private System.Windows.Forms.Label l_turnos;
        private System.Windows.Forms.GroupBox gb_opciones_autorizadas;
        private System.Windows.Forms.CheckBox ch_inventario;
        private System.Windows.Forms.CheckBox ch_restaurar;
        private System.Windows.Forms.CheckBox ch_respaldo;
        private System.Windows.Forms.CheckBox ch_cancelacion_ventas;
        private System.Windows.Forms.CheckBox ch_cierre_diario;
        private System.Windows.Forms.CheckBox ch_concentrados_ventas;
        private System.Windows.Forms.CheckBox ch_resumen_ventas;
        private System.Windows.Forms.CheckBox ch_costeo_inventario;
        private System.Windows.Forms.CheckBox ch_faltantes;
        private System.Windows.Forms.CheckBox ch_existencias;
        private System.Windows.Forms.CheckBox ch_proveedores;
        private System.Windows.Forms.CheckBox ch_grupos;
        private System.Windows.Forms.CheckBox ch_articulos;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_impresora_tickets;
        private System.Windows.Forms.Label l_impresora;
        private System.Windows.Forms.CheckBox ch_imprimir_iva;
        private System.Windows.Forms.TextBox t_cajon5;
        private System.Windows.Forms.TextBox t_cajon4;
        private System.Windows.Forms.TextBox t_cajon3;
        private System.Windows.Forms.TextBox t_cajon2;
        private System.Windows.Forms.TextBox t_cajon1;
        private System.Windows.Forms.Label l_cajon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_avanzar;
        private System.Windows.Forms.Label l_avanzar;
        private System.Windows.Forms.TextBox t_observaciones2;
        private System.Windows.Forms.TextBox t_observaciones;
        private System.Windows.Forms.Label l_observaciones;
        private System.Windows.Forms.CheckBox ch_curp;
        private System.Windows.Forms.CheckBox ch_direccion;
        private System.Windows.Forms.CheckBox ch_imprimir_tickets;
        private System.Windows.Forms.CheckBox ch_vender_sin_existencia;
        private System.Windows.Forms.CheckBox ch_concentrar_articulo;
        private System.Windows.Forms.CheckBox ch_iva_incluido;
        private System.Windows.Forms.CheckBox ch_logo;
        private System.Windows.Forms.Button b_buscar;
        private System.Windows.Forms.Button b_prueba;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ComboBox cb_fuente;
        private System.Windows.Forms.Label label2;
    }
}
