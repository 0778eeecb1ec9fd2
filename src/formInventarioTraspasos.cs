/*
 * Lists stock transfers ("traspasos") of items between the point of sale (location code 0) and a
 * second location (code 1), and lets the user add, change or delete them. One tab shows the
 * transfers for the working date in Globales.mp_fecha. The other shows the transfers for the year
 * and month picked in cb_anio and cb_mes, and muestra_control sends every refresh to the grid of
 * the active tab. Transfer data passes to and from formInventarioNuevoTraspaso through six shared
 * Globales.mp_traspasos slots: origin, destination, date, code, description and quantity. Each
 * write to the traspasos table is paired with an update of the articulos row, which moves the
 * quantity between existencia (code 0) and existencia1 (code 1).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formInventarioTraspasos : Form
    {
        /// <summary>
        /// Spanish month names in calendar order. The order matters: cb_mes is filled from this
        /// array, so a SelectedIndex plus one is the month number that the month query passes to
        /// MONTH().
        /// </summary>
        public string[] m_meses = new string[] { "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };
        
        public formInventarioTraspasos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the six columns of the given grid and binds it to the transfers whose date
        /// equals Globales.mp_fecha, joined to articulos to show each item's description. It also
        /// sets the row counter and whether the modify and delete buttons are enabled.
        /// </summary>
        private void actualiza_traspasos_hoy(DataGridView datagrid)
        {
            // Clearing first keeps repeated refreshes from stacking a second set of the same six
            // columns.
            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;

            DataGridViewTextBoxColumn inv1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn inv2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn fecha = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cantidad = new DataGridViewTextBoxColumn();

            // Each DataPropertyName matches a column alias in the SELECT below, so the bound data
            // fills these columns. modifica and b_eliminar_Click read cells by these Name values.
            inv1.Name = "almacen1";
            inv1.DataPropertyName = "almacen1";
            inv1.HeaderText = "Del";
            inv1.Width = 150;
            inv1.SortMode = DataGridViewColumnSortMode.NotSortable;

            inv2.Name = "almacen2";
            inv2.DataPropertyName = "almacen2";
            inv2.HeaderText = "Para";
            inv2.Width = 150;
            inv2.SortMode = DataGridViewColumnSortMode.NotSortable;

            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Fecha";
            fecha.Width = 100;
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            codigo.Name = "codigo";
            codigo.DataPropertyName = "codigo";
            codigo.HeaderText = "Código";
            codigo.Width = 100;
            codigo.SortMode = DataGridViewColumnSortMode.NotSortable;

            descripcion.Name = "descripcion";
            descripcion.DataPropertyName = "descripcion";
            descripcion.HeaderText = "Descripción";
            descripcion.Width = 350;
            descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            cantidad.Name = "cantidad";
            cantidad.DataPropertyName = "cantidad";
            cantidad.HeaderText = "Cantidad";
            cantidad.Width = 150;
            cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;

            datagrid.Columns.AddRange(new DataGridViewTextBoxColumn[] { inv1, inv2, fecha, codigo, descripcion, cantidad });
            // The date is written month first between # signs, which is the Access date-literal
            // form. The join on codigo drops any transfer whose code has no matching articulos
            // row.
            datagrid.DataSource = new Globales().inicia_traspaso("SELECT almacen1, almacen2, t.fecha AS fecha, t.codigo AS codigo, a.descripcion AS descripcion, t.cantidad AS cantidad FROM traspasos AS t, articulos AS a WHERE t.fecha =#" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy")+ "# AND t.codigo = a.codigo ORDER BY fecha", "traspasos");

            // Modify and delete are enabled only when the grid has rows, so those buttons cannot
            // act on an empty list.
            if (datagrid.Rows.Count > 0)
            {
                b_modificar.Enabled = b_eliminar.Enabled = true;
                t_registros.Text = datagrid.Rows.Count.ToString();
            }
            else
            {
                b_modificar.Enabled = b_eliminar.Enabled = false;
                t_registros.Text = "0";
            }
        }


        /// <summary>
        /// Same column layout as actualiza_traspasos_hoy. The filter is a calendar month: YEAR() is
        /// compared with the cb_anio text and MONTH() with the cb_mes position.
        /// </summary>
        private void actualiza_traspasos_mes(DataGridView datagrid)
        {
            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;

            DataGridViewTextBoxColumn inv1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn inv2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn fecha = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cantidad = new DataGridViewTextBoxColumn();

            inv1.Name = "almacen1";
            inv1.DataPropertyName = "almacen1";
            inv1.HeaderText = "Del";
            inv1.Width = 150;
            inv1.SortMode = DataGridViewColumnSortMode.NotSortable;

            inv2.Name = "almacen2";
            inv2.DataPropertyName = "almacen2";
            inv2.HeaderText = "Para";
            inv2.Width = 150;
            inv2.SortMode = DataGridViewColumnSortMode.NotSortable;

            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Fecha";
            fecha.Width = 100;
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            codigo.Name = "codigo";
            codigo.DataPropertyName = "codigo";
            codigo.HeaderText = "Código";
            codigo.Width = 100;
            codigo.SortMode = DataGridViewColumnSortMode.NotSortable;

            descripcion.Name = "descripcion";
            descripcion.DataPropertyName = "descripcion";
            descripcion.HeaderText = "Descripción";
            descripcion.Width = 350;
            descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            cantidad.Name = "cantidad";
            cantidad.DataPropertyName = "cantidad";
            cantidad.HeaderText = "Cantidad";
            cantidad.Width = 150;
            cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;

            datagrid.Columns.AddRange(new DataGridViewTextBoxColumn[] { inv1, inv2, fecha, codigo, descripcion, cantidad });
            // For example, choosing "Marzo" gives SelectedIndex 2, so MONTH(t.fecha) = 3. With no
            // month selected the index is -1, MONTH() = 0 matches nothing, and the grid is empty.
            datagrid.DataSource = new Globales().inicia_traspaso("SELECT almacen1, almacen2, t.fecha AS fecha, t.codigo AS codigo, a.descripcion AS descripcion, t.cantidad AS cantidad FROM traspasos AS t, articulos AS a WHERE YEAR(t.fecha) = " + cb_anio.Text+ " AND MONTH(t.fecha) = " + (cb_mes.SelectedIndex+1)+" AND t.codigo = a.codigo ORDER BY fecha", "traspasos");

            if (datagrid.Rows.Count > 0)
            {
                b_modificar.Enabled = b_eliminar.Enabled = true;
                t_registros.Text = datagrid.Rows.Count.ToString();
            }
            else
            {
                b_modificar.Enabled = b_eliminar.Enabled = false;
                t_registros.Text = "0";
            }
        }

        /// <summary>
        /// Edits the quantity of the current row of the given grid. The row is copied into the
        /// shared slots and the transfer dialog is opened. If the quantity that comes back differs,
        /// the stored transfer is rewritten and the difference is moved between the two stock
        /// fields. The slots are emptied and the flag lowered at the end, whether or not anything
        /// was written.
        /// </summary>
        private void modifica(DataGridView datagrid)
        {
            // The flag is raised and the slots are filled before ShowDialog. Slot indexes 0 to 5
            // follow the grid column order: origin, destination, date, code, description,
            // quantity.
            Globales.mp_ban_traspasos = true;
            Globales.mp_traspasos[0] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["almacen1"].Value.ToString();
            Globales.mp_traspasos[1] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["almacen2"].Value.ToString();
            Globales.mp_traspasos[2] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["fecha"].Value.ToString();
            Globales.mp_traspasos[3] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["codigo"].Value.ToString();
            Globales.mp_traspasos[4] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["descripcion"].Value.ToString();
            Globales.mp_traspasos[5] = datagrid.Rows[datagrid.CurrentRow.Index].Cells["cantidad"].Value.ToString();
            new formInventarioNuevoTraspaso().ShowDialog();
            // An empty quantity slot after the dialog closes skips every database write.
            if (Globales.mp_traspasos[5] != "")
            {
                int tipo_inv1 = -1, tipo_inv2 = -1;
                long inv1 = 0, inv2 = 0;
                double cant1 = 0;
             
                // Both stock fields are read by item code. Rows[0] assumes the code exists in
                // articulos.
                DataTable tabla = function.inicia_parametros("SELECT existencia, existencia1 FROM articulos WHERE codigo = ?", "articulos", Globales.mp_traspasos[3]);

                // A NULL stock field turns into an empty string with ToString() and is then
                // treated as 0.
                inv1 = tabla.Rows[0]["existencia"].ToString() != "" ? Convert.ToInt64(tabla.Rows[0]["existencia"].ToString()) : 0;
                inv2 = tabla.Rows[0]["existencia1"].ToString() != "" ? Convert.ToInt64(tabla.Rows[0]["existencia1"].ToString()) : 0;
            
                // Only a change of quantity is saved. The quantity still shown in the grid is the
                // old value, used to compute the difference and to find the stored row.
                if (Globales.mp_traspasos[5] != datagrid.Rows[datagrid.CurrentRow.Index].Cells["cantidad"].Value.ToString())
                {
                    // Location text is turned into a code: "Punto de venta" becomes 0 and any
                    // other text becomes 1.
                    tipo_inv1 = Globales.mp_traspasos[0] == "Punto de venta" ? 0 : 1;
                    tipo_inv2 = Globales.mp_traspasos[1] == "Punto de venta" ? 0 : 1;
                    if (tipo_inv1 == 0)
                    {
                        // cant1 = old minus new. Example: old 8 and new 10 give cant1 = -2. With
                        // existencia at 12, the check 12 + (-2) >= 0 passes, existencia becomes
                        // 10, and existencia1 goes up by 2.
                        cant1 = Convert.ToDouble(datagrid.Rows[datagrid.CurrentRow.Index].Cells["cantidad"].Value.ToString()) - Convert.ToDouble(Globales.mp_traspasos[5]);
                        if (inv1 + cant1 >= 0)
                        {
                            // The row is found by origin, destination, date, code and the old
                            // quantity. Every stored row that matches all five gets the new
                            // quantity, the current user and the current time as text.
                            function.ejecuta_parametros("UPDATE traspasos SET cantidad= ?, usuario = ?, fechasistema = '" + DateTime.Now + "' WHERE almacen1 = " + tipo_inv1 + " AND almacen2 = " + tipo_inv2 + " AND fecha = #" + function.fecha_normal(Globales.mp_traspasos[2]) + "# AND codigo = ? AND cantidad = " + datagrid.Rows[datagrid.CurrentRow.Index].Cells["cantidad"].Value.ToString() + "", Globales.mp_traspasos[5], Globales.mp_usuario, Globales.mp_traspasos[3]);
                            // The difference goes back to the origin's field (existencia) and
                            // comes out of the other field, so the total stock of the item stays
                            // the same.
                            function.ejecuta_parametros("UPDATE articulos SET existencia= existencia + (" + cant1 + "), existencia1 = existencia1 - ("+ cant1 + ") WHERE codigo = ?", Globales.mp_traspasos[3]);
                        }
                        else
                        {
                            MessageBox.Show("No existe suficiente producto en el punto de venta para transferir", "Traspaso", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        }
                    }
                    
                    else if (tipo_inv1 == 1)
                    {
                        // Same difference as the branch above, but the origin is code 1. The check
                        // and the signs are mirrored: existencia1 is raised by cant1 and
                        // existencia is lowered by cant1.
                        cant1 = Convert.ToDouble(datagrid.Rows[datagrid.CurrentRow.Index].Cells["cantidad"].Value.ToString()) - Convert.ToDouble(Globales.mp_traspasos[5]);
                        if (inv2 + cant1 >= 0)
                        {
                            function.ejecuta_parametros("UPDATE traspasos SET cantidad= ?, usuario = ?, fechasistema = '" + DateTime.Now + "' WHERE almacen1 = " + tipo_inv1 + " AND almacen2 = " + tipo_inv2 + " AND fecha = #" + function.fecha_normal(Globales.mp_traspasos[2]) + "# AND codigo = ? AND cantidad = " + datagrid.Rows[datagrid.CurrentRow.Index].Cells["cantidad"].Value.ToString() + "", Globales.mp_traspasos[5], Globales.mp_usuario, Globales.mp_traspasos[3]);
                            function.ejecuta_parametros("UPDATE articulos SET existencia= existencia - (" + cant1 + "), existencia1 = existencia1 + (" + cant1 + ") WHERE codigo = ?", Globales.mp_traspasos[3]);
                        }
                        else
                        {
                            MessageBox.Show("No existe suficiente producto en el almacén para transferir", "Traspaso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
            
                }
            }
            // The reload happens before the slots are cleared and runs on every path, including a
            // cancelled dialog or an unchanged quantity.
            muestra_control(tabControl1.SelectedIndex);
            for (int i = 0; i < 6; i++)
            {
                Globales.mp_traspasos[i] = "";
            }
            Globales.mp_ban_traspasos = false;
        }

        /// <summary>
        /// Fills the year and month combos from the working date, then loads the grid of the tab
        /// that is open first.
        /// </summary>
        private void formInventarioTraspasos_Load(object sender, EventArgs e)
        {
            DataTable tabla;

            tabla = function.inicia("SELECT fecha" + Globales.mp_caja + ", turno" + Globales.mp_caja + " FROM turno", "turno"); 
            
            // The year list holds 21 entries, running from ten years before to ten years after the
            // year of Globales.mp_fecha. The current year is preselected.
            int anio_actual = Convert.ToInt32(Convert.ToDateTime(Globales.mp_fecha).ToString("yyyy"));
            int anio_inicio = anio_actual - 10;
            for (; anio_inicio <= anio_actual + 10; anio_inicio++)
                cb_anio.Items.Add(anio_inicio);
            cb_anio.Text = anio_actual.ToString();

            for (int i = 0; i < 12; i++)
                cb_mes.Items.Add(m_meses[i]);
            // The two-digit month of the working date minus one gives the array index. For
            // example, "03" selects m_meses[2], "Marzo".
            cb_mes.Text = m_meses[Convert.ToInt32(Convert.ToDateTime(Globales.mp_fecha).ToString("MM")) - 1];

            muestra_control(tabControl1.SelectedIndex); 
        }

        /// <summary>
        /// Sends a refresh to the grid of the tab index given. Any index other than 0 or 1 does
        /// nothing.
        /// </summary>
        private void muestra_control(int index)
        {
            switch (index)
            {
                case 0: //de hoy
                    muestra_tab1();
                    break;
                case 1: // traspasos del mes
                    muestra_tab2();
                    break;
             }
        }

        private void muestra_tab1()
        {
            actualiza_traspasos_hoy(dgv_traspasos_hoy);
        }

        private void muestra_tab2()
        {
            actualiza_traspasos_mes(dgv_traspasos_mes);
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            muestra_control(tabControl1.SelectedIndex);
        }

        /// <summary>
        /// Both combos reload the month grid directly, even while the daily tab is showing.
        /// </summary>
        private void cb_anio_SelectedIndexChanged(object sender, EventArgs e)
        {
            actualiza_traspasos_mes(dgv_traspasos_mes);
        }

        private void cb_mes_SelectedIndexChanged(object sender, EventArgs e)
        {
            actualiza_traspasos_mes(dgv_traspasos_mes);
        }

        /// <summary>
        /// Opens the transfer dialog to create a transfer and then saves it. The save happens only
        /// if the origin still holds enough stock, and the transfer row and the new stock values
        /// are written together.
        /// </summary>
        private void b_nueva_compra_Click(object sender, EventArgs e)
        {
            new formInventarioNuevoTraspaso().ShowDialog();
            int tipo_inv1 = -1, tipo_inv2 = -1;
            long inv1 = 0, inv2 = 0;
            // An empty origin slot after the dialog means nothing was entered, and the form is
            // left as it was.
            if (Globales.mp_traspasos[0] != "")
            {
                DataTable tabla = function.inicia_parametros("SELECT existencia, existencia1 FROM articulos WHERE codigo = ?", "articulos", Globales.mp_traspasos[3]);

                inv1 = tabla.Rows[0]["existencia"].ToString() != "" ? Convert.ToInt64(tabla.Rows[0]["existencia"].ToString()) : 0;
                inv2 = tabla.Rows[0]["existencia1"].ToString() != "" ? Convert.ToInt64(tabla.Rows[0]["existencia1"].ToString()) : 0;
                tipo_inv1 = Globales.mp_traspasos[0] == "Punto de venta" ? 0 : 1;
                tipo_inv2 = Globales.mp_traspasos[1] == "Punto de venta" ? 0 : 1;

                // The stock check runs in two directions. Origin code 1 needs existencia1 above
                // zero and at least the quantity. Destination code 1 needs existencia above zero
                // and at least the quantity. Example: existencia 20, existencia1 5, moving 8 from
                // "Punto de venta" to another location: 20 - 8 = 12 >= 0, so the move goes ahead.
                // A move between two "Punto de venta" entries meets neither check and is refused.
                if ((tipo_inv1 == 1 && Convert.ToInt32(inv2) > 0 && Convert.ToInt32((inv2 - Convert.ToInt64(Globales.mp_traspasos[5]))) >= 0) || (tipo_inv2 == 1 && inv1 > 0 && Convert.ToInt32((inv1 - Convert.ToInt64(Globales.mp_traspasos[5]))) >= 0)){
                    // The codes, the date slot and the current time are placed in the SQL text.
                    // Code, quantity and user are supplied in that order after the SQL, matching
                    // the order of the ? marks.
                    function.ejecuta_parametros("INSERT INTO traspasos(almacen1, almacen2, fecha, codigo, cantidad, usuario, fechasistema) VALUES (" + tipo_inv1 + ", " + tipo_inv2 + ", '" + Globales.mp_traspasos[2] + "', ?, ?, ?, '" + DateTime.Now + "')", Globales.mp_traspasos[3], Globales.mp_traspasos[5], Globales.mp_usuario);
                    // Both stock fields are written as absolute values worked out from the values
                    // read above. In the example, existencia becomes 12 and existencia1 becomes
                    // 13.
                    if (tipo_inv1 == 0)
                        function.ejecuta_parametros("UPDATE articulos SET existencia= " + (inv1 - Convert.ToInt64(Globales.mp_traspasos[5])) + ", existencia1 = " + (inv2 + Convert.ToInt64(Globales.mp_traspasos[5])) + " WHERE codigo = ?", Globales.mp_traspasos[3]);
                    else if (tipo_inv1 == 1)
                        function.ejecuta_parametros("UPDATE articulos SET existencia= " + (inv1 + Convert.ToInt64(Globales.mp_traspasos[5])) + ", existencia1 = " + (inv2 - Convert.ToInt64(Globales.mp_traspasos[5])) + " WHERE codigo = ?", Globales.mp_traspasos[3]);

                }
                else
                {
                    MessageBox.Show("No existe suficiente producto para transferir", "Traspaso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The reload and the clearing of the shared slots and flag also follow a refused
                // transfer.
                muestra_control(tabControl1.SelectedIndex); 
                Globales.mp_ban_traspasos = false;
                for (int i = 0; i < 6; i++)
                    Globales.mp_traspasos[i] = "";
            }
      }

        /// <summary>
        /// Sends the edit to the grid of the active tab.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
                modifica(dgv_traspasos_hoy);
            else if (tabControl1.SelectedIndex == 1)
                modifica(dgv_traspasos_mes);
        }

        /// <summary>
        /// Deletes the selected transfer on the active tab. The quantity goes back to the origin's
        /// stock field once for each stored row that matches the transfer, and then all matching
        /// rows are deleted.
        /// </summary>
        private void b_eliminar_Click(object sender, EventArgs e)
        {
            int tipo_inv1 = -1, tipo_inv2 = -1;
            long inv1 = 0, inv2 = 0;

            if (tabControl1.SelectedIndex == 0)
            {
                DataTable tabla = function.inicia_parametros("SELECT existencia, existencia1 FROM articulos WHERE codigo = ?", "articulos", dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["codigo"].Value.ToString());

                inv1 = tabla.Rows[0]["existencia"].ToString() != "" ? Convert.ToInt64(tabla.Rows[0]["existencia"].ToString()) : 0;
                inv2 = tabla.Rows[0]["existencia1"].ToString() != "" ? Convert.ToInt64(tabla.Rows[0]["existencia1"].ToString()) : 0;

                // Here the location is mapped from the exact cell text: "Punto de venta" becomes 0
                // and "Almacén 1" becomes 1. Any other text leaves the code at -1, and then
                // neither stock update runs.
                if (dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["almacen1"].Value.ToString() == "Punto de venta")
                    tipo_inv1 = 0;
                else if (dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["almacen1"].Value.ToString() == "Almacén 1")
                    tipo_inv1 = 1;

                if (dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["almacen2"].Value.ToString() == "Punto de venta")
                    tipo_inv2 = 0;
                else if (dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["almacen2"].Value.ToString() == "Almacén 1")
                    tipo_inv2 = 1;

                // Nothing is read from traspasos or written until the user confirms.
                if (MessageBox.Show("¿Desea eliminar el traspaso?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    // This counts how many stored rows share origin, destination, date, code and
                    // quantity. The delete below removes all of them.
                    DataTable tabla1 = function.inicia_parametros("SELECT * FROM traspasos WHERE almacen1=" + tipo_inv1 + " AND almacen2=" + tipo_inv2 + " AND fecha=#" + function.fecha_normal(dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["fecha"].Value.ToString()) + "# AND codigo=? AND cantidad=" + dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["cantidad"].Value.ToString() + "", "traspasos", dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["codigo"].Value.ToString());
                    if (tabla1.Rows.Count > 0)
                    {
                        // The adjustment is the count times the quantity. Example: two identical
                        // rows of 8 moved from the point of sale add 16 to existencia and take 16
                        // from existencia1.
                        if (tipo_inv1 == 0)
                            function.ejecuta_parametros("UPDATE articulos SET existencia= " + (inv1 + tabla1.Rows.Count * Convert.ToInt64(dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["cantidad"].Value.ToString())) + ", existencia1 = " + (inv2 - tabla1.Rows.Count * Convert.ToInt64(dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["cantidad"].Value.ToString())) + " WHERE codigo = ?", dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["codigo"].Value.ToString());
                        else if (tipo_inv1 == 1)
                            function.ejecuta_parametros("UPDATE articulos SET existencia= " + (inv1 - tabla1.Rows.Count * Convert.ToInt64(dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["cantidad"].Value.ToString())) + ", existencia1 = " + (inv2 + tabla1.Rows.Count * Convert.ToInt64(dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["cantidad"].Value.ToString())) + " WHERE codigo = ?", dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["codigo"].Value.ToString());
                        // The stock is updated before the rows are deleted. The delete uses the
                        // same five-field match as the count, so the amount restored matches the
                        // rows removed.
                        function.ejecuta_parametros("DELETE FROM traspasos WHERE almacen1=" + tipo_inv1 + " AND almacen2=" + tipo_inv2 + " AND fecha=#" + function.fecha_normal(dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["fecha"].Value.ToString()) + "# AND codigo=? AND cantidad=" + dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["cantidad"].Value.ToString() + "", dgv_traspasos_hoy.Rows[dgv_traspasos_hoy.CurrentRow.Index].Cells["codigo"].Value.ToString());
                    }
                    else
                    {
                        MessageBox.Show("No existe registro que desea borrar", "¿Borrar registro?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    muestra_control(tabControl1.SelectedIndex);
                }
            }

            else if (tabControl1.SelectedIndex == 1)
            {
                DataTable tabla = function.inicia_parametros("SELECT existencia, existencia1 FROM articulos WHERE codigo = ?", "articulos", dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["codigo"].Value.ToString());

                inv1 = tabla.Rows[0]["existencia"].ToString() != "" ? Convert.ToInt64(tabla.Rows[0]["existencia"].ToString()) : 0;
                inv2 = tabla.Rows[0]["existencia1"].ToString() != "" ? Convert.ToInt64(tabla.Rows[0]["existencia1"].ToString()) : 0;

                if (dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["almacen1"].Value.ToString() == "Punto de venta")
                    tipo_inv1 = 0;
                else if (dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["almacen1"].Value.ToString() == "Almacén 1")
                    tipo_inv1 = 1;

                if (dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["almacen2"].Value.ToString() == "Punto de venta")
                    tipo_inv2 = 0;
                else if (dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["almacen2"].Value.ToString() == "Almacén 1")
                    tipo_inv2 = 1;

                if (MessageBox.Show("¿Desea eliminar el traspaso?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    // In the month tab the stock update and the delete run without first checking
                    // the count. With no match the count is 0, and the stock values written back
                    // are the ones just read.
                    DataTable tabla1 = function.inicia_parametros("SELECT * FROM traspasos WHERE almacen1=" + tipo_inv1 + " AND almacen2=" + tipo_inv2 + " AND fecha=#" + function.fecha_normal(dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["fecha"].Value.ToString()) + "# AND codigo=? AND cantidad=" + dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["cantidad"].Value.ToString() + "", "traspasos", dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["codigo"].Value.ToString());
                    if (tipo_inv1 == 0)
                        function.ejecuta_parametros("UPDATE articulos SET existencia= " + (inv1 + tabla1.Rows.Count * Convert.ToInt64(dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["cantidad"].Value.ToString())) + ", existencia1 = " + (inv2 - tabla1.Rows.Count * Convert.ToInt64(dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["cantidad"].Value.ToString())) + " WHERE codigo = ?", dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["codigo"].Value.ToString());
                    else if (tipo_inv1 == 1)
                        function.ejecuta_parametros("UPDATE articulos SET existencia= " + (inv1 - tabla1.Rows.Count * Convert.ToInt64(dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["cantidad"].Value.ToString())) + ", existencia1 = " + (inv2 + tabla1.Rows.Count * Convert.ToInt64(dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["cantidad"].Value.ToString())) + " WHERE codigo = ?", dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["codigo"].Value.ToString());
                    function.ejecuta_parametros("DELETE FROM traspasos WHERE almacen1=" + tipo_inv1 + " AND almacen2=" + tipo_inv2 + " AND fecha=#" + function.fecha_normal(dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["fecha"].Value.ToString()) + "# AND codigo=? AND cantidad=" + dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["cantidad"].Value.ToString() + "", dgv_traspasos_mes.Rows[dgv_traspasos_mes.CurrentRow.Index].Cells["codigo"].Value.ToString());
                    muestra_control(tabControl1.SelectedIndex);
                }
            }
            // The active tab's grid is reloaded after every delete attempt, including a cancelled
            // one.
            muestra_control(tabControl1.SelectedIndex);
        }

        /// <summary>
        /// A double-click edits the current row, but only when the daily grid has rows.
        /// </summary>
        private void dgv_traspasos_hoy_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_traspasos_hoy.Rows.Count > 0)
                modifica(dgv_traspasos_hoy);
        }
    }
}
