/*
 * Shows purchase records in three tabs: purchases for the working date, purchases for one
 * supplier, and purchases for a chosen year and month. Each tab has its own refresh method. The
 * method rebuilds the grid's columns, binds a DataTable from an Access-style SQL query, and then
 * writes the row count and the summed importe into the shared t_registros and t_total boxes.
 * Because those boxes are shared, the last refresh to run decides what they show, so every event
 * that changes data or selection ends by refreshing the visible tab through muestra_control.
 * Double-clicking a row copies its fields into Globales.mp_compras and opens
 * formInventarioNuevaCompraDatos; cancelled purchases can be deleted with b_eliminar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace TeldaLor
{
    public partial class formInventarioCompras : Form
    {
        /// <summary>
        /// Runs parallel to cb_proveedor's items: proveedores[i] holds the clave of the supplier
        /// shown at combo index i, so a combo index can be turned into a key for SQL.
        /// </summary>
        public string[] proveedores;
        /// <summary>
        /// Month names in calendar order, so index i is month i + 1; the month combo is filled from
        /// this array and its SelectedIndex + 1 becomes the SQL month number.
        /// </summary>
        public string[] m_meses =
        {
            //          0          1          2          3         4        5            6         7         8              9           10           11
            "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto","Septiembre", "Octubre", "Noviembre", "Diciembre"

        };
        /// <summary>
        /// Supplier clave/nombre pairs sorted by name, loaded once in Load; modifica uses it to
        /// turn a grid's supplier name back into its clave.
        /// </summary>
        DataTable m_tabla_proveedor;

        public formInventarioCompras()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilds the grid's columns from scratch and binds it to the purchases whose fecha
        /// equals Globales.mp_fecha, then sums importe into the footer boxes.
        /// </summary>
        private void actualiza_compras_hoy(System.Windows.Forms.DataGridView datagrid)
        {
            double monto_total;
            // Columns are recreated on every refresh, so clearing first keeps repeated calls from
            // stacking duplicate columns.
            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;

            System.Windows.Forms.DataGridViewTextBoxColumn folio = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn fecha = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn proveedor = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn importe = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn condicion = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn referencia = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn descuento = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn usuario = new DataGridViewTextBoxColumn();


            // DataPropertyName must match the column alias in the SELECT; a column whose name is
            // missing from the result stays empty.
            folio.Name = "folio";
            folio.DataPropertyName = "folio";
            folio.HeaderText = "Folio";
            folio.Width = 70;
            folio.SortMode = DataGridViewColumnSortMode.NotSortable;

            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Fecha";
            fecha.Width = 100;
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            proveedor.Name = "proveedor";
            proveedor.DataPropertyName = "proveedor";
            proveedor.HeaderText = "Proveedor";
            proveedor.Width = 350;
            proveedor.SortMode = DataGridViewColumnSortMode.NotSortable;

            importe.Name = "importe";
            importe.DataPropertyName = "importe";
            importe.HeaderText = "Importe";
            importe.Width = 100;
            importe.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            importe.SortMode = DataGridViewColumnSortMode.NotSortable;

            condicion.Name = "condicion";
            condicion.DataPropertyName = "condicion";
            condicion.HeaderText = "Condición";
            condicion.Width = 100;
            condicion.SortMode = DataGridViewColumnSortMode.NotSortable;

            referencia.Name = "referencia";
            referencia.DataPropertyName = "referencia";
            referencia.HeaderText = "Referencia";
            referencia.Width = 150;
            referencia.SortMode = DataGridViewColumnSortMode.NotSortable;

            descuento.Name = "descuento";
            descuento.DataPropertyName = "descuento";
            descuento.HeaderText = "descuento";
            descuento.Width = 150;
            descuento.SortMode = DataGridViewColumnSortMode.NotSortable;
            // descuento and usuario stay bound but hidden so modifica can still read their cells
            // from the row.
            descuento.Visible = false;

            usuario.Name = "usuario";
            usuario.DataPropertyName = "usuario";
            usuario.HeaderText = "usuario";
            usuario.Width = 150;
            usuario.SortMode = DataGridViewColumnSortMode.NotSortable;
            usuario.Visible = false;


            datagrid.Columns.AddRange(folio, fecha, proveedor, importe, condicion, referencia, descuento, usuario);
            // importe is the combined subtotal minus descuento percent of it, e.g. 800 + 200 =
            // 1000 with descuento 10 gives 1000 - (1000 / 100) * 10 = 900. A clave of 0 or less
            // yields an empty supplier name. The date is written month-first inside # delimiters,
            // which is how Access reads date literals.
            datagrid.DataSource = (DataTable)new TeldaLor.Globales().inicia_compra("SELECT folio, fecha, IIF(clave > 0, (SELECT nombre FROM proveedores WHERE clave = c.clave), '') AS proveedor, ((subtotalsiniva + subtotalconiva) - (((subtotalsiniva + subtotalconiva) / 100) * descuento)) AS importe, condicion, referencia, descuento, usuario FROM compras AS c WHERE fecha =#" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# ORDER BY folio", "compras");
            if (datagrid.Rows.Count > 0)
            {
                monto_total = 0;
                foreach (DataGridViewRow dgvRow in datagrid.Rows)
                {
                    if (dgvRow.Cells["importe"].Value.ToString() != "")
                        monto_total = monto_total + Convert.ToDouble(dgvRow.Cells["importe"].Value.ToString());
                }

                // These footer controls are shared by all three tabs, so this overwrites whatever
                // another tab's refresh wrote.
                b_eliminar.Enabled = true;
                t_registros.Text = datagrid.Rows.Count.ToString();
                t_total.Text = "$" + TeldaLor.function.format_double(monto_total.ToString());
            }
            else
            {
                b_eliminar.Enabled = false;
                t_registros.Text = "0";
                t_total.Text = "";
            }
        }
        /// <summary>
        /// Same column layout, summing and footer handling as actualiza_compras_hoy, but filtered
        /// by the year text in cb_anio and the month picked in cb_mes.
        /// </summary>
        private void actualiza_compras_mes(System.Windows.Forms.DataGridView datagrid)
        {
            double monto_total;
            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;

            System.Windows.Forms.DataGridViewTextBoxColumn folio = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn fecha = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn proveedor = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn importe = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn condicion = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn referencia = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn descuento = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn usuario = new DataGridViewTextBoxColumn();

            folio.Name = "folio";
            folio.DataPropertyName = "folio";
            folio.HeaderText = "Folio";
            folio.Width = 70;
            folio.SortMode = DataGridViewColumnSortMode.NotSortable;

            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Fecha";
            fecha.Width = 100;
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            proveedor.Name = "proveedor";
            proveedor.DataPropertyName = "proveedor";
            proveedor.HeaderText = "Proveedor";
            proveedor.Width = 350;
            proveedor.SortMode = DataGridViewColumnSortMode.NotSortable;

            importe.Name = "importe";
            importe.DataPropertyName = "importe";
            importe.HeaderText = "Importe";
            importe.Width = 100;
            importe.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            importe.SortMode = DataGridViewColumnSortMode.NotSortable;

            condicion.Name = "condicion";
            condicion.DataPropertyName = "condicion";
            condicion.HeaderText = "Condición";
            condicion.Width = 100;
            condicion.SortMode = DataGridViewColumnSortMode.NotSortable;

            referencia.Name = "referencia";
            referencia.DataPropertyName = "referencia";
            referencia.HeaderText = "Referencia";
            referencia.Width = 150;
            referencia.SortMode = DataGridViewColumnSortMode.NotSortable;

            descuento.Name = "descuento";
            descuento.DataPropertyName = "descuento";
            descuento.HeaderText = "descuento";
            descuento.Width = 150;
            descuento.SortMode = DataGridViewColumnSortMode.NotSortable;
            descuento.Visible = false;

            usuario.Name = "usuario";
            usuario.DataPropertyName = "usuario";
            usuario.HeaderText = "usuario";
            usuario.Width = 150;
            usuario.SortMode = DataGridViewColumnSortMode.NotSortable;
            usuario.Visible = false;

            datagrid.Columns.AddRange(folio, fecha, proveedor, importe, condicion, referencia, descuento, usuario);
            // Month number is SelectedIndex + 1, so "Enero" at index 0 queries MONTH(fecha) = 1;
            // the year is taken from the combo's text as it stands.
            datagrid.DataSource = (DataTable)new TeldaLor.Globales().inicia_compra("SELECT folio, fecha, IIF(clave > 0, (SELECT nombre FROM proveedores WHERE clave = c.clave), '') AS proveedor, ((subtotalsiniva + subtotalconiva) - (((subtotalsiniva + subtotalconiva) / 100) * descuento)) AS importe, condicion, referencia, descuento, usuario FROM compras AS c WHERE YEAR(fecha) = " + cb_anio.Text + " AND MONTH(fecha) = "+ (cb_mes.SelectedIndex+1).ToString()+ " ORDER BY folio", "compras");
            if (datagrid.Rows.Count > 0)
            {
                monto_total = 0;
                foreach (DataGridViewRow dgvRow in datagrid.Rows)
                {
                    if (dgvRow.Cells["importe"].Value.ToString() != "")
                        monto_total = monto_total + Convert.ToDouble(dgvRow.Cells["importe"].Value.ToString());
                }

                b_eliminar.Enabled = true;
                t_registros.Text = datagrid.Rows.Count.ToString();
                t_total.Text = "$" + TeldaLor.function.format_double(monto_total.ToString());
            }
            else
            {
                b_eliminar.Enabled = false;
                t_registros.Text = "0";
                t_total.Text = "";
            }
        }
        /// <summary>
        /// Fills dgv_compras_proveedor with every purchase whose clave is the key stored in
        /// proveedores at the combo's selected index.
        /// </summary>
        private void actualiza_compras_proveedor()
        {
            double monto_total;
            dgv_compras_proveedor.Columns.Clear();
            dgv_compras_proveedor.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dgv_compras_proveedor.RowHeadersVisible = false;

            System.Windows.Forms.DataGridViewTextBoxColumn folio = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn fecha = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn importe = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn condicion = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn referencia = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn descuento = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn usuario = new DataGridViewTextBoxColumn();

            folio.Name = "folio";
            folio.DataPropertyName = "folio";
            folio.HeaderText = "Folio";
            folio.Width = 70;
            folio.SortMode = DataGridViewColumnSortMode.NotSortable;

            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Fecha";
            fecha.Width = 100;
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            importe.Name = "importe";
            importe.DataPropertyName = "importe";
            importe.HeaderText = "Importe";
            importe.Width = 100;
            importe.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            importe.SortMode = DataGridViewColumnSortMode.NotSortable;

            condicion.Name = "condicion";
            condicion.DataPropertyName = "condicion";
            condicion.HeaderText = "Condición";
            condicion.Width = 100;
            condicion.SortMode = DataGridViewColumnSortMode.NotSortable;

            referencia.Name = "referencia";
            referencia.DataPropertyName = "referencia";
            referencia.HeaderText = "Referencia";
            referencia.Width = 150;
            referencia.SortMode = DataGridViewColumnSortMode.NotSortable;

            descuento.Name = "descuento";
            descuento.DataPropertyName = "descuento";
            descuento.HeaderText = "descuento";
            descuento.Width = 150;
            descuento.SortMode = DataGridViewColumnSortMode.NotSortable;
            descuento.Visible = false;

            usuario.Name = "usuario";
            usuario.DataPropertyName = "usuario";
            usuario.HeaderText = "usuario";
            usuario.Width = 150;
            usuario.SortMode = DataGridViewColumnSortMode.NotSortable;
            usuario.Visible = false;

            // This grid has no proveedor column, since the supplier is already fixed by the combo;
            // modifica therefore reads the key from the combo when called from this tab.
            dgv_compras_proveedor.Columns.AddRange(folio, fecha, importe, condicion, referencia, descuento, usuario);
            try
            {

                // Any exception here is swallowed, including an index of -1 or a null proveedores
                // array when no suppliers loaded; the DataSource is then left as it was before the
                // call.
                dgv_compras_proveedor.DataSource = (DataTable)new TeldaLor.Globales().inicia_compra("SELECT folio, fecha, IIF(clave > 0, (SELECT nombre FROM proveedores WHERE clave = c.clave), '') AS proveedor, ((subtotalsiniva + subtotalconiva) - (((subtotalsiniva + subtotalconiva) / 100) * descuento)) AS importe, condicion, referencia, descuento, usuario FROM compras AS c WHERE clave = " + proveedores[cb_proveedor.SelectedIndex] + " ORDER BY folio", "compras");
            }
            catch (Exception)
            {

            }
            if (dgv_compras_proveedor.Rows.Count > 0)
            {
                monto_total = 0;
                foreach (DataGridViewRow dgvRow in dgv_compras_proveedor.Rows)
                {
                    if (dgvRow.Cells["importe"].Value.ToString() != "")
                        monto_total = monto_total + Convert.ToDouble(dgvRow.Cells["importe"].Value.ToString());
                }

                b_eliminar.Enabled = true;
                t_registros.Text = dgv_compras_proveedor.Rows.Count.ToString();
                t_total.Text = "$" + TeldaLor.function.format_double(monto_total.ToString());
            }
            else
            {
                b_eliminar.Enabled = false;
                t_registros.Text = "0";
                t_total.Text = "";
            }
        }
        /// <summary>
        /// Gathers the current row's fields into Globales.mp_compras and sets the mp_ban_compras
        /// flag. It then opens the purchase detail form modally and, once that form closes,
        /// refreshes the visible tab and clears the globals. m_tab2 is true only for the supplier
        /// tab, whose grid has no proveedor column.
        /// </summary>
        private void modifica(System.Windows.Forms.DataGridView datagrid,bool m_tab2)
        {
            DataTable m_tabla;

            // Fetches the purchase's almacen by folio, because the grids do not carry it; it is
            // passed to the detail form below.
            m_tabla = TeldaLor.function.inicia("SELECT almacen FROM compras WHERE folio = " + datagrid.Rows[datagrid.CurrentRow.Index].Cells["folio"].Value.ToString(), "compras");


            // The globals are filled before ShowDialog and cleared only after it returns, so they
            // hold this row's data for the whole time the dialog is open.
            Globales.mp_ban_compras = true;
            Globales.mp_compras[0] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["folio"].Value.ToString();
            Globales.mp_compras[1] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["fecha"].Value.ToString();
            // On the supplier tab the key comes straight from the parallel proveedores array.
            if (m_tab2) Globales.mp_compras[2] = proveedores[cb_proveedor.SelectedIndex];
            else
            {
                try
                {
                    // Looks the displayed supplier name up in m_tabla_proveedor, doubling single
                    // quotes so a name with an apostrophe does not break the filter expression.
                    DataRow[] r = m_tabla_proveedor.Select("nombre = '" + datagrid.Rows[datagrid.CurrentRow.Index].Cells["proveedor"].Value.ToString().Replace("'", "''") + "'");

                    Globales.mp_compras[2] = r[0]["clave"].ToString();

                }
                catch (Exception)
                {
                    // With no match, for example the empty name produced when clave is 0, r[0]
                    // throws and the key becomes the literal text "null".
                    Globales.mp_compras[2] = "null";
                }


            }



            // Slot 6 is never assigned here, so after a clear it stays an empty string.
            Globales.mp_compras[3] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["importe"].Value.ToString();
            Globales.mp_compras[4] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["condicion"].Value.ToString();
            Globales.mp_compras[5] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["referencia"].Value.ToString();
            Globales.mp_compras[7] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["descuento"].Value.ToString();
            Globales.mp_compras[8] = (datagrid.Rows[datagrid.CurrentRow.Index].Cells["usuario"].Value.ToString() != null) ? datagrid.Rows[datagrid.CurrentRow.Index].Cells["usuario"].Value.ToString() : "";

            formInventarioNuevaCompraDatos m_form= new formInventarioNuevaCompraDatos();
            m_form.m_almacen = m_tabla.Rows[0]["almacen"].ToString();
            // Blocks until the detail form closes, so the refresh and clearing below only run
            // after any edits there.
            m_form.ShowDialog();

            // Refreshes the visible tab because the detail form may have changed the purchase.
            muestra_control(tabControl1.SelectedIndex);

            // Resets slots 0 through 8 so a later form does not see this purchase's values.
            for (int x = 0; x < 9; x++)
            {
                Globales.mp_compras[x] = "";
            }

            Globales.mp_ban_compras = false;
        }
        /// <summary>
        /// Loads the turn date, the supplier list, and the year and month choices, then refreshes
        /// the tab that is selected.
        /// </summary>
        private void formInventarioCompras_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable tabla_turno;
                // The turno columns are picked by appending Globales.mp_caja to "fecha" and
                // "turno", so each value of mp_caja reads its own pair of columns.
                tabla_turno = function.inicia("SELECT fecha" + Globales.mp_caja + ", turno" + Globales.mp_caja + " FROM turno", "turno");

                //obtiene proveedores:
                m_tabla_proveedor = function.inicia("SELECT clave, nombre FROM proveedores ORDER BY nombre", "proveedores");

                // Sized to the supplier count so index x in the loop below matches the combo item
                // added at the same step.
                proveedores = new string[m_tabla_proveedor.Rows.Count];

                // Only the tab caption uses the turno date; the today grid itself filters on
                // Globales.mp_fecha.
                tab_hoy.Text = tab_hoy.Text + " " + Convert.ToDateTime(tabla_turno.Rows[0]["fecha" + Globales.mp_caja].ToString()).ToString("dd/MMM/yyyy");

                int x = 0;
                foreach (DataRow r in m_tabla_proveedor.Rows)
                {
                    cb_proveedor.Items.Add(r["nombre"].ToString());
                    proveedores[x] = r["clave"].ToString();
                    x++;
                }
                // Selecting an item raises SelectedIndexChanged, which loads the supplier grid.
                // With no suppliers this throws, and the catch skips straight to the year setup.
                cb_proveedor.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }

            // The year list covers 21 years, from ten before to ten after the year of
            // Globales.mp_fecha.
            int y = Convert.ToInt32(Convert.ToDateTime(Globales.mp_fecha).ToString("yyyy"));
            int z = y - 10;
            for(;z<= y + 10;z++) cb_anio.Items.Add(z);
            // On a DropDownList combo, setting Text selects the matching item, which raises
            // SelectedIndexChanged and reloads the month grid.
            cb_anio.Text = y.ToString();

            for (z = 0; z < 12; z++) cb_mes.Items.Add(m_meses[z]);
            // Picks the name at the zero-based month index, e.g. month 03 gives index 2, "Marzo";
            // this selection also reloads the month grid.
            cb_mes.Text = m_meses[(Convert.ToInt32(Convert.ToDateTime(Globales.mp_fecha).ToString("MM"))-1)];


            // The combo events above may have left another tab's totals in the footer, so
            // refreshing the selected tab last makes the footer match what is shown.
            muestra_control(tabControl1.SelectedIndex);
        }
        /// <summary>
        /// Maps a tab index to its refresh method; 0 is today, 1 is the supplier, 2 is the month,
        /// and any other index does nothing.
        /// </summary>
        private void muestra_control(int index)
        {
            switch (index)
            {
                case 0:
                    muestra_tab1();
                    break;
                case 1:
                    muestra_tab2();
                    break;
                case 2:
                    muestra_tab3();
                    break;
            }
        }
        private void muestra_tab1()
        {
            actualiza_compras_hoy(dgv_compras_hoy);
        }
        private void muestra_tab2()
        {
            actualiza_compras_proveedor();
        }
        private void muestra_tab3()
        {
            actualiza_compras_mes(dgv_compras_mes);
        }
        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Switching tabs must refresh, since the footer boxes still hold the previous tab's
        /// totals.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            muestra_control(tabControl1.SelectedIndex);
        }

        /// <summary>
        /// Runs on every supplier change, including the first selection made during Load.
        /// </summary>
        private void cb_proveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            actualiza_compras_proveedor();
        }

        /// <summary>
        /// Year and month changes both reload the month grid with the current pair of selections.
        /// </summary>
        private void cb_anio_SelectedIndexChanged(object sender, EventArgs e)
        {
            actualiza_compras_mes(dgv_compras_mes);
        }

        private void cb_mes_SelectedIndexChanged(object sender, EventArgs e)
        {
            actualiza_compras_mes(dgv_compras_mes);
        }

        /// <summary>
        /// The new-purchase dialog is modal, so the refresh runs only after it closes and will
        /// include any purchase it saved.
        /// </summary>
        private void b_nueva_compra_Click(object sender, EventArgs e)
        {
            new formInventarioNuevaCompra().ShowDialog();
            muestra_control(tabControl1.SelectedIndex);
        }

        /// <summary>
        /// Deletes the selected purchase on whichever tab is visible, but only when its condicion
        /// is exactly "Cancelado" and the user confirms. The header row in compras is deleted
        /// first, then its lines in compraarticulos. If either delete reports failure, the method
        /// returns at once and neither refresh runs.
        /// </summary>
        private void b_eliminar_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // The three branches differ only in which grid they read; each keys the deletes on
                // the folio of that grid's current row.
                if (dgv_compras_hoy.Rows[dgv_compras_hoy.CurrentRow.Index].Cells["condicion"].Value.ToString() == "Cancelado")
                {
                    if (MessageBox.Show("¿Desea eliminar el documento " + dgv_compras_hoy.Rows[dgv_compras_hoy.CurrentRow.Index].Cells["folio"].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == System.Windows.Forms.DialogResult.OK)
                    {
                        //borra encabezado de compra
                        if (!function.ejecuta("DELETE FROM compras WHERE folio=" + dgv_compras_hoy.Rows[dgv_compras_hoy.CurrentRow.Index].Cells["folio"].Value.ToString())) return;
                        //borra detalle de compra
                        if (!function.ejecuta("DELETE FROM compraarticulos WHERE folio=" + dgv_compras_hoy.Rows[dgv_compras_hoy.CurrentRow.Index].Cells["folio"].Value.ToString())) return;
                        // Refreshes after a delete in this branch; the refresh at the end of the
                        // method then runs a second time.
                        muestra_control(tabControl1.SelectedIndex);
                    }
                }
                else
                {
                    MessageBox.Show("No se puede eliminar una compra que no este cancelada.", Globales.mp_propietario, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else if(tabControl1.SelectedIndex == 1)
            {
                if (dgv_compras_proveedor.Rows[dgv_compras_proveedor.CurrentRow.Index].Cells["condicion"].Value.ToString() == "Cancelado")
                {
                    if (MessageBox.Show("¿Desea eliminar el documento " + dgv_compras_proveedor.Rows[dgv_compras_proveedor.CurrentRow.Index].Cells["folio"].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == System.Windows.Forms.DialogResult.OK)
                    {
                        //borra encabezado de compra
                        if (!function.ejecuta("DELETE FROM compras WHERE folio=" + dgv_compras_proveedor.Rows[dgv_compras_proveedor.CurrentRow.Index].Cells["folio"].Value.ToString())) return;
                        //borra detalle de compra
                        if (!function.ejecuta("DELETE FROM compraarticulos WHERE folio=" + dgv_compras_proveedor.Rows[dgv_compras_proveedor.CurrentRow.Index].Cells["folio"].Value.ToString())) return;
                        muestra_control(tabControl1.SelectedIndex);
                    }
                }
                else
                {
                    MessageBox.Show("No se puede eliminar una compra que no este cancelada.", Globales.mp_propietario, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (dgv_compras_mes.Rows[dgv_compras_mes.CurrentRow.Index].Cells["condicion"].Value.ToString() == "Cancelado")
                {
                    if (MessageBox.Show("¿Desea eliminar el documento " + dgv_compras_mes.Rows[dgv_compras_mes.CurrentRow.Index].Cells["folio"].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == System.Windows.Forms.DialogResult.OK)
                    {
                        //borra encabezado de compra
                        if (!function.ejecuta("DELETE FROM compras WHERE folio=" + dgv_compras_mes.Rows[dgv_compras_mes.CurrentRow.Index].Cells["folio"].Value.ToString())) return;
                        //borra detalle de compra
                        if (!function.ejecuta("DELETE FROM compraarticulos WHERE folio=" + dgv_compras_mes.Rows[dgv_compras_mes.CurrentRow.Index].Cells["folio"].Value.ToString())) return;
                        muestra_control(tabControl1.SelectedIndex);
                    }
                }
                else
                {
                    MessageBox.Show("No se puede eliminar una compra que no este cancelada.", Globales.mp_propietario, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            // Runs after every path that does not return early, including a cancelled confirmation
            // and the refusal message.
            muestra_control(tabControl1.SelectedIndex);
        }

        /// <summary>
        /// The row-count guard keeps modifica from running on an empty grid, where there is no
        /// current row to read.
        /// </summary>
        private void dgv_compras_hoy_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_compras_hoy.Rows.Count > 0)  modifica(dgv_compras_hoy, false);
        }

        private void dgv_compras_proveedor_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_compras_proveedor.Rows.Count > 0) modifica(dgv_compras_proveedor,true);
        }

        private void dgv_compras_mes_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_compras_mes.Rows.Count > 0) modifica(dgv_compras_mes, false);
        }
    }
}
