namespace TeldaLor
{
	public class formConsultas : System.Windows.Forms.Form
	{
		public string[] clientes;
		private System.Data.DataTable m_tabla_cliente;
		public formConsultas()
		{
			InitializeComponent();
		}
		private void b_salir_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void crea_columnas(ref System.Windows.Forms.DataGridView GridRecibido)
		{
			GridRecibido.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			System.Windows.Forms.DataGridViewTextBoxColumn folio = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn importe = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn condicion = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn cobrado = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewTextBoxColumn cancelada = new System.Windows.Forms.DataGridViewTextBoxColumn();
			// 
			// folio
			// 
			folio.Name = "folio";
			folio.DataPropertyName = "folio";
			folio.HeaderText = "Folio";
			folio.Width = 75;
			folio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			folio.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			// 
			// fecha
			// 
			fecha.Name = "fecha";
			fecha.DataPropertyName = "fecha";
			fecha.HeaderText = "Fecha";
			fecha.Width = 90;
			fecha.DefaultCellStyle.Format = "dd/MMM/yyyy";
			fecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clave
			// 
			clave.Name = "clave";
			clave.DataPropertyName = "clave";
			clave.HeaderText = "Clave";
			clave.Width = 350;
			clave.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			clave.Visible = false;
			// 
			// nombre
			// 
			nombre.Name = "nombre";
			nombre.DataPropertyName = "nombre";
			nombre.HeaderText = "Cliente";
			nombre.Width = 300;
			nombre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// importe
			// 
			importe.Name = "importe";
			importe.DataPropertyName = "importe";
			importe.HeaderText = "Importe";
			importe.Width = 100;
			importe.DefaultCellStyle.Format = "####0.00";
			importe.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			importe.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// condicion
			// 
			condicion.Name = "condicion";
			condicion.DataPropertyName = "condicion";
			condicion.HeaderText = "Forma de pago";
			condicion.Width = 120;
			condicion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			if (Globales.mp_opcion == 4)
				condicion.Visible = false;
			// 
			// serie
			// 
			serie.Name = "serie";
			serie.DataPropertyName = "serie";
			serie.HeaderText = "Serie";
			serie.Width = 80;
			serie.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// cobrado
			// 
			cobrado.Name = "cobrado";
			cobrado.DataPropertyName = "cobrado";
			cobrado.HeaderText = "Cobrado";
			cobrado.Width = 80;
			cobrado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// cancelada
			// 
			cancelada.Name = "cancelada";
			cancelada.DataPropertyName = "cancelada";
			cancelada.HeaderText = "Cancelada";
			cancelada.Width = 80;
			cancelada.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// GridRecibido.Columns
			// 
			GridRecibido.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				folio,
				serie,
				fecha,
				clave,
				nombre,
				importe,
				condicion,
				cobrado,
				cancelada});
		}
		private void LLenaCmbClientes()
		{
			m_tabla_cliente = function.inicia("SELECT clave, nombre FROM clientes ORDER BY nombre,clave", "clientes");
			try
			{
				this.cb_cliente.ValueMember = "clave";
				this.cb_cliente.DisplayMember = "nombre";
				this.cb_cliente.DataSource = m_tabla_cliente;
			}
			catch (System.Exception excep)
			{
				System.Windows.Forms.MessageBox.Show(excep.Message, Globales.mp_titulo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		private void LlenaCmbAnioMes()
		{
			int elAnio = System.DateTime.Today.Year;
			while (elAnio > System.DateTime.Today.Year - 11)
			{
				this.cb_aniocliente.Items.Add(elAnio);
				elAnio = elAnio - 1;
			}
			cb_aniocliente.Text = System.DateTime.Today.Year.ToString();
			elAnio = System.DateTime.Today.Year;
			while (elAnio > System.DateTime.Today.Year - 11)
			{
				this.cb_anio.Items.Add(elAnio);
				elAnio = elAnio - 1;
			}
			cb_anio.Text = System.DateTime.Today.Year.ToString();
			int elMes = 0;
			while (elMes < 12)
				this.cb_mes.Items.Add(Globales.mp_meses[elMes++]);
			cb_mes.Text = Globales.mp_meses[System.DateTime.Today.Month - 1];
		}
		private void ListaRegistros()
		{
			string elQuery = "";
			string fecha;
			System.Data.DataTable tabla;
			double total;
			if (TabPrincipal.SelectedIndex == 0)
			{
				fecha = function.fecha_normal(Globales.mp_fecha);
				elQuery = "SELECT cajacomp.folio, cajacomp.serie, cajacomp.fechaf AS fecha, cajacomp.clave, clientes.nombre, cajacomp.total AS importe, cajacomp.formapago AS condicion, cajacomp.cobrado, IIF(cajacomp.canceladaf > 0, 'Si', '') AS cancelada FROM (SELECT cajacomplemento.*, cajaf.fechaf, cajaf.canceladaf FROM cajacomplemento LEFT JOIN (SELECT first(folio) AS foliof, FIRST(serie) AS serief, TRIM(Cstr(folio)+serie) AS folioserief, FIRST(fecha) AS fechaf, MIN(canceladocaja) AS canceladaf FROM caja GROUP BY (Cstr(folio)+serie)) AS cajaf ON (TRIM(Cstr(cajacomplemento.folio)+cajacomplemento.serie) = cajaf.folioserief)) AS cajacomp LEFT JOIN clientes ON (cajacomp.clave = clientes.clave) WHERE cajacomp.fechaf = #" + fecha + "# ORDER BY folio";
				tabla = function.inicia(elQuery, "nombre");
				GridVentasHoy.DataSource = tabla;
				if (GridVentasHoy.Rows.Count > 0)
				{
					total = 0;
					foreach (System.Windows.Forms.DataGridViewRow row in GridVentasHoy.Rows)
					{
						if (row.Cells["cancelada"].Value.ToString() != "Si" && row.Cells["importe"].Value.ToString() != "")
							total = total + System.Convert.ToDouble(row.Cells["importe"].Value.ToString());
					}
					b_modificar.Enabled = true;
					t_registros.Text = GridVentasHoy.Rows.Count.ToString();
					t_total.Text = "$" + total.ToString("####,0.00");
				}
				else
				{
					b_modificar.Enabled = false;
					t_registros.Text = "0";
					t_total.Text = "";
				}
			}
			else if (TabPrincipal.SelectedIndex == 1 && cb_cliente.SelectedValue != null)
			{
				elQuery = "SELECT cajacomp.folio, cajacomp.serie, cajacomp.fechaf AS fecha, cajacomp.clave, clientes.nombre, cajacomp.total AS importe, cajacomp.formapago AS condicion, cajacomp.cobrado, IIF(cajacomp.canceladaf > 0, 'Si', '') AS cancelada FROM (SELECT cajacomplemento.*, cajaf.fechaf, cajaf.canceladaf FROM cajacomplemento LEFT JOIN (SELECT first(folio) AS foliof, FIRST(serie) AS serief, TRIM(Cstr(folio)+serie) AS folioserief, FIRST(fecha) AS fechaf, MIN(canceladocaja) AS canceladaf FROM caja GROUP BY (Cstr(folio)+serie)) AS cajaf ON (TRIM(Cstr(cajacomplemento.folio)+cajacomplemento.serie) = cajaf.folioserief)) AS cajacomp LEFT JOIN clientes ON (cajacomp.clave = clientes.clave) WHERE cajacomp.clave = " + cb_cliente.SelectedValue.ToString() + " AND YEAR(cajacomp.fechaf) = " + cb_aniocliente.Text + " ORDER BY folio";
				tabla = function.inicia(elQuery, "nombre");
				GridVentasCliente.DataSource = tabla;
				if (GridVentasCliente.Rows.Count > 0)
				{
					total = 0;
					foreach (System.Windows.Forms.DataGridViewRow row in GridVentasCliente.Rows)
					{
						if (row.Cells["cancelada"].Value.ToString() != "Si" && row.Cells["importe"].Value.ToString() != "")
							total = total + System.Convert.ToDouble(row.Cells["importe"].Value.ToString());
					}
					b_modificar.Enabled = true;
					t_registros.Text = GridVentasCliente.Rows.Count.ToString();
					t_total.Text = "$" + total.ToString("####,0.00");
				}
				else
				{
					b_modificar.Enabled = false;
					t_registros.Text = "0";
					t_total.Text = "";
				}
			}
			else if (TabPrincipal.SelectedIndex == 2)
			{
				elQuery = "SELECT cajacomp.folio, cajacomp.serie, cajacomp.fechaf AS fecha, cajacomp.clave, clientes.nombre, cajacomp.total AS importe, cajacomp.formapago AS condicion, cajacomp.cobrado, IIF(cajacomp.canceladaf > 0, 'Si', '') AS cancelada FROM (SELECT cajacomplemento.*, cajaf.fechaf, cajaf.canceladaf FROM cajacomplemento LEFT JOIN (SELECT first(folio) AS foliof, FIRST(serie) AS serief, TRIM(Cstr(folio)+serie) AS folioserief, FIRST(fecha) AS fechaf, MIN(canceladocaja) AS canceladaf FROM caja GROUP BY (Cstr(folio)+serie)) AS cajaf ON (TRIM(Cstr(cajacomplemento.folio)+cajacomplemento.serie) = cajaf.folioserief)) AS cajacomp LEFT JOIN clientes ON (cajacomp.clave = clientes.clave) WHERE MONTH(cajacomp.fechaf)=" + (cb_mes.SelectedIndex + 1) + " AND YEAR(cajacomp.fechaf) = " + cb_anio.Text + " ORDER BY folio";
				tabla = function.inicia(elQuery, "nombre");
				GridVentasMes.DataSource = tabla;
				if (GridVentasMes.Rows.Count > 0)
				{
					total = 0;
					foreach (System.Windows.Forms.DataGridViewRow row in GridVentasMes.Rows)
					{
						if (row.Cells["cancelada"].Value.ToString() != "Si" && row.Cells["importe"].Value.ToString() != "")
							total = total + System.Convert.ToDouble(row.Cells["importe"].Value.ToString());
					}
					b_modificar.Enabled = true;
					t_registros.Text = GridVentasMes.Rows.Count.ToString();
					t_total.Text = "$" + total.ToString("####,0.00");
				}
				else
				{
					b_modificar.Enabled = false;
					t_registros.Text = "0";
					t_total.Text = "";
				}
			}
		}
		private void formConsultas_Load(object sender, System.EventArgs e)
		{
			crea_columnas(ref GridVentasHoy);
			crea_columnas(ref GridVentasCliente);
			crea_columnas(ref GridVentasMes);
			LLenaCmbClientes();
			LlenaCmbAnioMes();
			ListaRegistros();
		}
		private void cb_mes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListaRegistros();
		}
		private void cb_anio_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListaRegistros();
		}
		private void cb_aniocliente_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListaRegistros();
		}
		private void cb_cliente_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListaRegistros();
		}
		private void TabPrincipal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListaRegistros();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.b_salir = new System.Windows.Forms.Button();
			this.t_total = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.t_registros = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.b_modificar = new System.Windows.Forms.Button();
			this.b_nueva_compra = new System.Windows.Forms.Button();
			this.TabPrincipal = new System.Windows.Forms.TabControl();
			this.tab_hoy = new System.Windows.Forms.TabPage();
			this.GridVentasHoy = new System.Windows.Forms.DataGridView();
			this.tab_proveedor = new System.Windows.Forms.TabPage();
			this.cb_aniocliente = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.GridVentasCliente = new System.Windows.Forms.DataGridView();
			this.cb_cliente = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tab_mes = new System.Windows.Forms.TabPage();
			this.GridVentasMes = new System.Windows.Forms.DataGridView();
			this.cb_mes = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cb_anio = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.TabPrincipal.SuspendLayout();
			this.tab_hoy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridVentasHoy)).BeginInit();
			this.tab_proveedor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridVentasCliente)).BeginInit();
			this.tab_mes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridVentasMes)).BeginInit();
			this.SuspendLayout();
			// 
			// b_salir
			// 
			this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
			this.b_salir.Location = new System.Drawing.Point(637, 500);
			this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.b_salir.Name = "b_salir";
			this.b_salir.Size = new System.Drawing.Size(87, 32);
			this.b_salir.TabIndex = 34;
			this.b_salir.Text = "&Salir";
			this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
			// 
			// t_total
			// 
			this.t_total.Enabled = false;
			this.t_total.Font = new System.Drawing.Font("Arial", 10F);
			this.t_total.Location = new System.Drawing.Point(593, 454);
			this.t_total.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.t_total.Name = "t_total";
			this.t_total.Size = new System.Drawing.Size(130, 23);
			this.t_total.TabIndex = 33;
			this.t_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Arial", 10F);
			this.label4.Location = new System.Drawing.Point(550, 457);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 16);
			this.label4.TabIndex = 32;
			this.label4.Text = "Total";
			// 
			// t_registros
			// 
			this.t_registros.Enabled = false;
			this.t_registros.Font = new System.Drawing.Font("Arial", 10F);
			this.t_registros.Location = new System.Drawing.Point(436, 454);
			this.t_registros.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.t_registros.Name = "t_registros";
			this.t_registros.Size = new System.Drawing.Size(87, 23);
			this.t_registros.TabIndex = 31;
			this.t_registros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 10F);
			this.label1.Location = new System.Drawing.Point(369, 457);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 16);
			this.label1.TabIndex = 30;
			this.label1.Text = "Registros";
			// 
			// b_modificar
			// 
			this.b_modificar.Enabled = false;
			this.b_modificar.Font = new System.Drawing.Font("Arial", 10F);
			this.b_modificar.Location = new System.Drawing.Point(107, 451);
			this.b_modificar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.b_modificar.Name = "b_modificar";
			this.b_modificar.Size = new System.Drawing.Size(136, 32);
			this.b_modificar.TabIndex = 29;
			this.b_modificar.Text = "&Cancelar";
			this.b_modificar.UseVisualStyleBackColor = true;
			this.b_modificar.Visible = false;
			// 
			// b_nueva_compra
			// 
			this.b_nueva_compra.Font = new System.Drawing.Font("Arial", 10F);
			this.b_nueva_compra.Location = new System.Drawing.Point(12, 451);
			this.b_nueva_compra.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.b_nueva_compra.Name = "b_nueva_compra";
			this.b_nueva_compra.Size = new System.Drawing.Size(87, 32);
			this.b_nueva_compra.TabIndex = 28;
			this.b_nueva_compra.Text = "&Agregar";
			this.b_nueva_compra.UseVisualStyleBackColor = true;
			this.b_nueva_compra.Visible = false;
			// 
			// TabPrincipal
			// 
			this.TabPrincipal.Controls.Add(this.tab_hoy);
			this.TabPrincipal.Controls.Add(this.tab_proveedor);
			this.TabPrincipal.Controls.Add(this.tab_mes);
			this.TabPrincipal.Font = new System.Drawing.Font("Arial", 10F);
			this.TabPrincipal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.TabPrincipal.Location = new System.Drawing.Point(12, 13);
			this.TabPrincipal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TabPrincipal.Name = "TabPrincipal";
			this.TabPrincipal.SelectedIndex = 0;
			this.TabPrincipal.Size = new System.Drawing.Size(716, 423);
			this.TabPrincipal.TabIndex = 27;
			this.TabPrincipal.SelectedIndexChanged += new System.EventHandler(this.TabPrincipal_SelectedIndexChanged);
			// 
			// tab_hoy
			// 
			this.tab_hoy.BackColor = System.Drawing.SystemColors.Control;
			this.tab_hoy.Controls.Add(this.GridVentasHoy);
			this.tab_hoy.Location = new System.Drawing.Point(4, 25);
			this.tab_hoy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tab_hoy.Name = "tab_hoy";
			this.tab_hoy.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tab_hoy.Size = new System.Drawing.Size(708, 394);
			this.tab_hoy.TabIndex = 0;
			this.tab_hoy.Text = "De hoy";
			// 
			// GridVentasHoy
			// 
			this.GridVentasHoy.AllowUserToAddRows = false;
			this.GridVentasHoy.AllowUserToDeleteRows = false;
			this.GridVentasHoy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GridVentasHoy.Location = new System.Drawing.Point(7, 22);
			this.GridVentasHoy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GridVentasHoy.MultiSelect = false;
			this.GridVentasHoy.Name = "GridVentasHoy";
			this.GridVentasHoy.ReadOnly = true;
			this.GridVentasHoy.Size = new System.Drawing.Size(693, 362);
			this.GridVentasHoy.TabIndex = 0;
			// 
			// tab_proveedor
			// 
			this.tab_proveedor.BackColor = System.Drawing.SystemColors.Control;
			this.tab_proveedor.Controls.Add(this.cb_aniocliente);
			this.tab_proveedor.Controls.Add(this.label6);
			this.tab_proveedor.Controls.Add(this.GridVentasCliente);
			this.tab_proveedor.Controls.Add(this.cb_cliente);
			this.tab_proveedor.Controls.Add(this.label2);
			this.tab_proveedor.Location = new System.Drawing.Point(4, 25);
			this.tab_proveedor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tab_proveedor.Name = "tab_proveedor";
			this.tab_proveedor.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tab_proveedor.Size = new System.Drawing.Size(708, 394);
			this.tab_proveedor.TabIndex = 1;
			this.tab_proveedor.Text = "Por cliente";
			// 
			// cb_aniocliente
			// 
			this.cb_aniocliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_aniocliente.FormattingEnabled = true;
			this.cb_aniocliente.Location = new System.Drawing.Point(627, 18);
			this.cb_aniocliente.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cb_aniocliente.Name = "cb_aniocliente";
			this.cb_aniocliente.Size = new System.Drawing.Size(73, 24);
			this.cb_aniocliente.TabIndex = 10;
			this.cb_aniocliente.SelectedIndexChanged += new System.EventHandler(this.cb_aniocliente_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(572, 22);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(33, 16);
			this.label6.TabIndex = 9;
			this.label6.Text = "Año";
			// 
			// GridVentasCliente
			// 
			this.GridVentasCliente.AllowUserToAddRows = false;
			this.GridVentasCliente.AllowUserToDeleteRows = false;
			this.GridVentasCliente.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GridVentasCliente.Location = new System.Drawing.Point(7, 57);
			this.GridVentasCliente.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GridVentasCliente.MultiSelect = false;
			this.GridVentasCliente.Name = "GridVentasCliente";
			this.GridVentasCliente.ReadOnly = true;
			this.GridVentasCliente.Size = new System.Drawing.Size(693, 327);
			this.GridVentasCliente.TabIndex = 6;
			// 
			// cb_cliente
			// 
			this.cb_cliente.FormattingEnabled = true;
			this.cb_cliente.Location = new System.Drawing.Point(107, 18);
			this.cb_cliente.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cb_cliente.Name = "cb_cliente";
			this.cb_cliente.Size = new System.Drawing.Size(437, 24);
			this.cb_cliente.TabIndex = 5;
			this.cb_cliente.SelectedIndexChanged += new System.EventHandler(this.cb_cliente_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(21, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Cliente";
			// 
			// tab_mes
			// 
			this.tab_mes.BackColor = System.Drawing.SystemColors.Control;
			this.tab_mes.Controls.Add(this.GridVentasMes);
			this.tab_mes.Controls.Add(this.cb_mes);
			this.tab_mes.Controls.Add(this.label5);
			this.tab_mes.Controls.Add(this.cb_anio);
			this.tab_mes.Controls.Add(this.label3);
			this.tab_mes.Location = new System.Drawing.Point(4, 25);
			this.tab_mes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tab_mes.Name = "tab_mes";
			this.tab_mes.Size = new System.Drawing.Size(708, 394);
			this.tab_mes.TabIndex = 2;
			this.tab_mes.Text = "Por mes";
			// 
			// GridVentasMes
			// 
			this.GridVentasMes.AllowUserToAddRows = false;
			this.GridVentasMes.AllowUserToDeleteRows = false;
			this.GridVentasMes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GridVentasMes.Location = new System.Drawing.Point(7, 57);
			this.GridVentasMes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GridVentasMes.MultiSelect = false;
			this.GridVentasMes.Name = "GridVentasMes";
			this.GridVentasMes.ReadOnly = true;
			this.GridVentasMes.Size = new System.Drawing.Size(693, 327);
			this.GridVentasMes.TabIndex = 11;
			// 
			// cb_mes
			// 
			this.cb_mes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_mes.FormattingEnabled = true;
			this.cb_mes.Location = new System.Drawing.Point(257, 18);
			this.cb_mes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cb_mes.Name = "cb_mes";
			this.cb_mes.Size = new System.Drawing.Size(173, 24);
			this.cb_mes.TabIndex = 10;
			this.cb_mes.SelectedIndexChanged += new System.EventHandler(this.cb_mes_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(202, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "Mes";
			// 
			// cb_anio
			// 
			this.cb_anio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_anio.FormattingEnabled = true;
			this.cb_anio.Location = new System.Drawing.Point(76, 18);
			this.cb_anio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cb_anio.Name = "cb_anio";
			this.cb_anio.Size = new System.Drawing.Size(73, 24);
			this.cb_anio.TabIndex = 8;
			this.cb_anio.SelectedIndexChanged += new System.EventHandler(this.cb_anio_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(21, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(33, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Año";
			// 
			// formConsultas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.b_salir;
			this.ClientSize = new System.Drawing.Size(735, 538);
			this.ControlBox = false;
			this.Controls.Add(this.b_salir);
			this.Controls.Add(this.t_total);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.t_registros);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.b_modificar);
			this.Controls.Add(this.b_nueva_compra);
			this.Controls.Add(this.TabPrincipal);
			this.Name = "formConsultas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Consultas";
			this.Load += new System.EventHandler(this.formConsultas_Load);
			this.TabPrincipal.ResumeLayout(false);
			this.tab_hoy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GridVentasHoy)).EndInit();
			this.tab_proveedor.ResumeLayout(false);
			this.tab_proveedor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridVentasCliente)).EndInit();
			this.tab_mes.ResumeLayout(false);
			this.tab_mes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridVentasMes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Button b_salir;
		private System.Windows.Forms.TextBox t_total;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox t_registros;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button b_modificar;
		private System.Windows.Forms.Button b_nueva_compra;
		private System.Windows.Forms.TabControl TabPrincipal;
		private System.Windows.Forms.TabPage tab_hoy;
		private System.Windows.Forms.DataGridView GridVentasHoy;
		private System.Windows.Forms.TabPage tab_proveedor;
		private System.Windows.Forms.DataGridView GridVentasCliente;
		private System.Windows.Forms.ComboBox cb_cliente;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tab_mes;
		private System.Windows.Forms.DataGridView GridVentasMes;
		private System.Windows.Forms.ComboBox cb_mes;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cb_anio;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cb_aniocliente;
		private System.Windows.Forms.Label label6;
        private System.ComponentModel.IContainer components = null;
	}
}
