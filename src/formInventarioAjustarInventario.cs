/*
 * A Windows Forms screen for inventory adjustments on one date: it lists them, adds, changes,
 * deletes and prints them, and writes stock and average cost back to the article. The date box
 * loads the grid. Each write reads the article's two stock levels and cost, works out new values
 * and sends SQL text through `function.ejecuta`. Adding and changing share the static
 * `Globales.mp_ajusteinventario` array and `Globales.mp_ban_ajusteinventario` flag with
 * `formInventarioNuevoAjuste`. The array is filled or cleared around that dialog's `ShowDialog`
 * call. Printing draws the loaded grid rows as a ticket in either a graphic or a text layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;

namespace TeldaLor
{
    /// <summary>
    /// The grid and the date box are the state every action relies on. Changes and deletes find the
    /// stored row by the date in `t_fecha`, so the box must still hold the date the grid was loaded
    /// for.
    /// </summary>
    public class formInventarioAjustarInventario : Form
    {
        /// <summary>
        /// Enabled by `actualiza` only while the grid has rows, and disabled again by
        /// `t_fecha_KeyUp` and `formInventarioAjustarInventario_Load`.
        /// </summary>
        private Button b_modificar;
        private Button b_salir;
        /// <summary>
        /// Has the same enabling rules as `b_modificar`.
        /// </summary>
        private Button b_eliminar;
        /// <summary>
        /// Disabled at load and on each key in the date box, and enabled only by a refresh. An
        /// adjustment can therefore only be added to a date that has been loaded.
        /// </summary>
        private Button b_agregar;
        /// <summary>
        /// Read-only and single-select, with user adds and deletes turned off, so every change to
        /// the data goes through the buttons. The handlers read the current row through the column
        /// names set in `actualiza`.
        /// </summary>
        private DataGridView dgv_ajustar_inventario;
        /// <summary>
        /// Re-enabled on each key in the date box and disabled after a refresh, so the user must
        /// press it before the grid can be edited again.
        /// </summary>
        private Button b_actualizar;
        /// <summary>
        /// Holds the date as dd/MM/yyyy text. It is parsed for the grid query, passed to
        /// `function.fecha_normal` for deletes, and inserted as-is as the fecha of new rows.
        /// </summary>
        private TextBox t_fecha;
        private Label l_fecha;
        private Button b_imprimir;
        /// <summary>
        /// Used when `Globales.mp_impresionticketmodo` equals `Globales.mp_impresionmodografico`;
        /// `printModoTexto` is used in every other case.
        /// </summary>
        private PrintDocument printModoGrafico;
        private PrintDocument printModoTexto;
        /// <summary>
        /// `Dispose` checks this container for null before it disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public formInventarioAjustarInventario() { InitializeComponent(); }

        /// <summary>
        /// Doubles each single quote so a value fits inside a '...' SQL literal; for example O'Neil
        /// becomes O''Neil. Null gives an empty string. Every text value joined into the SQL in
        /// this form goes through it.
        /// </summary>
        private static string escapa_comillas(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Parses with the current culture and writes the number with the invariant culture, so the
        /// SQL always gets a dot as decimal mark. In a comma culture "2,5" becomes "2.5". Text that
        /// is not a number throws a FormatException.
        /// </summary>
        private static string numero_sql(string valor)
        {
            return Convert.ToDouble(valor).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rebuilds the grid for the date in `t_fecha`. The columns are cleared and recreated on
        /// each call, so their Name values stay fixed for the `Cells["..."]` lookups elsewhere. The
        /// text must parse as a date, or `Convert.ToDateTime` throws.
        /// </summary>
        private void actualiza()
        {
            dgv_ajustar_inventario.Columns.Clear();
            dgv_ajustar_inventario.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv_ajustar_inventario.RowHeadersVisible = false;

            DataGridViewTextBoxColumn t_almacen = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn t_codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn t_descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn t_cantidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn t_concepto = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn t_costopromedio = new DataGridViewTextBoxColumn();

            // DataPropertyName binds each column to the field of the same name in the table set as
            // DataSource below. Name is what the rest of the form uses to read cells.
            t_almacen.Name = "almacen";
            t_almacen.DataPropertyName = "almacen";
            t_almacen.HeaderText = "Almacén";
            t_almacen.Width = 150;
            t_almacen.SortMode = DataGridViewColumnSortMode.NotSortable;

            t_codigo.Name = "codigo";
            t_codigo.DataPropertyName = "codigo";
            t_codigo.HeaderText = "Código";
            t_codigo.Width = 100;
            t_codigo.SortMode = DataGridViewColumnSortMode.NotSortable;

            t_descripcion.Name = "descripcion";
            t_descripcion.DataPropertyName = "descripcion";
            t_descripcion.HeaderText = "Descripción";
            t_descripcion.Width = 350;
            t_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            t_cantidad.Name = "cantidad";
            t_cantidad.DataPropertyName = "cantidad";
            t_cantidad.HeaderText = "Cantidad";
            t_cantidad.Width = 150;
            t_cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;

            t_concepto.Name = "concepto";
            t_concepto.DataPropertyName = "concepto";
            t_concepto.HeaderText = "Concepto";
            t_concepto.Width = 350;
            t_concepto.SortMode = DataGridViewColumnSortMode.NotSortable;

            t_costopromedio.Name = "costopromedio";
            t_costopromedio.DataPropertyName = "costopromedio";
            t_costopromedio.HeaderText = "Costo promedio";
            t_costopromedio.Width = 110;
            t_costopromedio.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgv_ajustar_inventario.Columns.AddRange(
                new DataGridViewTextBoxColumn[] { t_almacen, t_codigo, t_descripcion, t_cantidad, t_concepto, t_costopromedio });
            // The date goes into the query as MM/dd/yyyy between # signs, whatever order the box
            // shows. For example "05/03/2024" in a day-first culture is sent as #03/05/2024#. The
            // table name "ajustarinventario" is passed along with the query.
            dgv_ajustar_inventario.DataSource = (DataTable)new Globales().inicia_ajuste_inventario(
                "SELECT almacen, a.codigo AS codigo, b.descripcion AS descripcion, a.cantidad AS cantidad, " +
                "concepto, a.costopromedio " +
                "FROM ajustarinventario AS a, articulos AS b WHERE a.fecha =#" + Convert.ToDateTime(t_fecha.Text).ToString("MM/dd/yyyy") + "# " +
                "AND a.codigo = b.codigo ORDER BY fecha", "ajustarinventario");

            // Print, modify and delete need a current row, so they are usable only when the date
            // has at least one adjustment.
            if (dgv_ajustar_inventario.Rows.Count > 0)
                b_imprimir.Enabled = b_modificar.Enabled = b_eliminar.Enabled = true;
            else
                b_imprimir.Enabled = b_modificar.Enabled = b_eliminar.Enabled = false;
        }

        /// <summary>
        /// Changes the selected adjustment in two stages. First it undoes the old row's effect on
        /// the article's stock and cost and deletes that row. Then it applies the values the dialog
        /// left in `Globales.mp_ajusteinventario` as a new row. The method needs a current row, and
        /// the `return` statements after failed writes skip the final refresh and reset.
        /// </summary>
        private void modifica()
        {
            // The flag is set to true only here, before the dialog opens. `b_agregar_Click` leaves
            // it as it stands, so the flag tells the two uses of the dialog apart.
            Globales.mp_ban_ajusteinventario = true;
            // Slots 0 to 4 hold almacen, codigo, descripcion, cantidad and concepto. After the
            // dialog closes, the same slots are read as the new values.
            Globales.mp_ajusteinventario[0] = dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["almacen"].Value.ToString();
            Globales.mp_ajusteinventario[1] = dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString();
            Globales.mp_ajusteinventario[2] = dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["descripcion"].Value.ToString();
            Globales.mp_ajusteinventario[3] = dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString();
            Globales.mp_ajusteinventario[4] = dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["concepto"].Value.ToString();
            new formInventarioNuevoAjuste().ShowDialog();

            int posicion = -1, almacen_sel;
            double ex_pv, ex_a1, cp, total_ant, cp_viejo;
            string cantidadp, cadena;
            DataTable tabla_temporal;

            // An empty code in slot 1 skips all database work and goes straight to the refresh and
            // reset at the end.
            if (Globales.mp_ajusteinventario[1] != "")
            {
                posicion = -1;
                ex_pv = ex_a1 = cp = total_ant = cp_viejo = 0;
                cantidadp = cadena = "";

                // The stock is read by the code of the selected row, the article the reversal
                // writes to. The article must exist: an empty result throws at Rows[0].
                tabla_temporal = function.inicia("SELECT existencia, existencia1, costopromedio FROM " +
                    "articulos WHERE codigo = '" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'", "articulos");

                // An empty field counts as 0, so an article with no stored stock or cost still
                // gives numbers to work with.
                ex_pv = tabla_temporal.Rows[0]["existencia"].ToString() != "" ?
                    Convert.ToDouble(tabla_temporal.Rows[0]["existencia"].ToString()) : 0;
                ex_a1 = tabla_temporal.Rows[0]["existencia1"].ToString() != "" ?
                    Convert.ToDouble(tabla_temporal.Rows[0]["existencia1"].ToString()) : 0;
                cp = tabla_temporal.Rows[0]["costopromedio"].ToString() != "" ?
                    Convert.ToDouble(tabla_temporal.Rows[0]["costopromedio"].ToString()) : 0;
                // Both warehouses are added together, because average cost is kept over the whole
                // stock of the article.
                total_ant = ex_pv + ex_a1;
                // These copies are what the not-enough-stock branch below writes back to the
                // article.
                double pv_orig = ex_pv, a1_orig = ex_a1, cp_orig = cp;

                // The values are compared as text. A change only to the warehouse or the article,
                // with the same quantity and concept, skips the whole update. "2" against "2.0"
                // counts as a change.
                if (Globales.mp_ajusteinventario[3] != dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString() ||
                    Globales.mp_ajusteinventario[4] != dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["concepto"].Value.ToString())
                {
                    // Undoes a positive adjustment. New units are added below at a cost of 0, so
                    // taking them back out raises the average. For example, total 10 at cost 5
                    // with an old quantity of 2 gives 50/8 = 6.25. When no stock would remain, the
                    // cost is set to 0.
                    if (Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString()) > 0)
                    {
                        // Both levels are reduced, but only the one that matches the row's
                        // warehouse is written below.
                        ex_pv -= Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                        ex_a1 -= Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString());

                        if ((Convert.ToDouble(total_ant) - Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString())) > 0)
                            cp = (Convert.ToDouble(total_ant) * Convert.ToDouble(cp)) / (Convert.ToDouble(total_ant) -
                                Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString()));
                        else
                            cp = 0;

                        cantidadp = ", costopromedio=" + cp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // A zero quantity also comes here. This branch removes the row's own
                        // stored cost from the total value. For example, total 8 at cost 5 with
                        // quantity -2 and stored cost 4 gives (40 + 8) / 10 = 4.8.
                        ex_pv -= Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                        ex_a1 -= Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                        if ((Convert.ToDouble(total_ant) - Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString())) > 0)
                            cp = ((Convert.ToDouble(total_ant) * Convert.ToDouble(cp)) - (Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString())
                                * Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["costopromedio"].Value.ToString()))) /
                                (Convert.ToDouble(total_ant) - Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString()));
                        else
                            cp = 0;

                        cantidadp = ", costopromedio=" + cp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // The grid shows warehouse labels, not numbers. Any label other than these two
                    // leaves posicion at -1, so neither stock column is written, and the delete
                    // below matches almacen=-1.
                    if (dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["almacen"].Value.ToString() == "Punto de venta")
                        posicion = 0;
                    else if (dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["almacen"].Value.ToString() == "Almacén 1")
                        posicion = 1;

                    if (posicion == 0)
                    {
                        // Only existencia changes here; existencia1 keeps its stored value.
                        cadena = "UPDATE articulos SET existencia= " + ex_pv.ToString(System.Globalization.CultureInfo.InvariantCulture) + cantidadp + " WHERE codigo = '" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'";
                        if (!function.ejecuta(cadena))
                            return;
                    }
                    else if (posicion == 1)
                    {
                        cadena = "UPDATE articulos SET existencia1 = " + ex_a1.ToString(System.Globalization.CultureInfo.InvariantCulture) + cantidadp + " WHERE codigo = '" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'";
                        if (!function.ejecuta(cadena))
                            return;
                    }

                    // With no key column, the row is found by all five of warehouse, date, code,
                    // quantity and concept. `numero_sql` gives the quantity a dot as decimal mark,
                    // so it matches a numeric field.
                    cadena = "DELETE FROM ajustarinventario WHERE almacen=" + posicion +
                        " AND fecha=#" + function.fecha_normal(t_fecha.Text) +
                        "# AND codigo='" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) +
                        "' AND cantidad=" + numero_sql(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString()) +
                        " AND concepto='" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["concepto"].Value.ToString()) + "'";
                    if (!function.ejecuta(cadena))
                        return;

                    // This reads the article chosen in the dialog, which can differ from the one
                    // just reversed. Its stock is read after the reversal, so when both are the
                    // same article the freshly written values are used.
                    tabla_temporal = function.inicia("SELECT existencia, existencia1, costopromedio,sininventario FROM " +
                        "articulos WHERE codigo = '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "'", "articulos");
                    if (tabla_temporal.Rows.Count > 0)
                    {
                        // The field is compared through its text, so only "False" counts as an
                        // inventoried article. At this point the old row is already deleted and
                        // its stock reversed. These message branches do not write it back.
                        if (tabla_temporal.Rows[0]["sininventario"].ToString() == "False")
                        {
                            ex_pv = tabla_temporal.Rows[0]["existencia"].ToString() != "" ?
                                Convert.ToDouble(tabla_temporal.Rows[0]["existencia"].ToString()) : 0;
                            ex_a1 = tabla_temporal.Rows[0]["existencia1"].ToString() != "" ?
                                Convert.ToDouble(tabla_temporal.Rows[0]["existencia1"].ToString()) : 0;
                            cp = tabla_temporal.Rows[0]["costopromedio"].ToString() != "" ?
                                Convert.ToDouble(tabla_temporal.Rows[0]["costopromedio"].ToString()) : 0;
                            // This is the cost before the new adjustment. It is stored in the new
                            // row's costopromedio, and a later reversal of a negative quantity
                            // uses it.
                            cp_viejo = tabla_temporal.Rows[0]["costopromedio"].ToString() != "" ?
                                Convert.ToDouble(tabla_temporal.Rows[0]["costopromedio"].ToString()) : 0;
                            total_ant = ex_pv + ex_a1;

                            // Positive quantities enter at a cost of 0.0, which lowers the
                            // average. For example, 10 units at 5 plus 5 more gives 50/15 ≈ 3.33.
                            // If the new total is 0 or less, the cost becomes 0.
                            if (Convert.ToDouble(Globales.mp_ajusteinventario[3]) > 0)
                            {
                                ex_pv += Convert.ToDouble(Globales.mp_ajusteinventario[3]);
                                ex_a1 += Convert.ToDouble(Globales.mp_ajusteinventario[3]);

                                if ((Convert.ToDouble(total_ant) + Convert.ToDouble(Globales.mp_ajusteinventario[3])) > 0)
                                    cp = (Convert.ToDouble(total_ant) * Convert.ToDouble(cp) + Convert.ToDouble(Globales.mp_ajusteinventario[3]) *
                                        0.0) / (Convert.ToDouble(total_ant) + Convert.ToDouble(Globales.mp_ajusteinventario[3]));
                                else
                                    cp = 0;

                                cantidadp = ", costopromedio=" + cp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                // For a zero or negative quantity, only the stock moves here and
                                // the cost is not recalculated.
                                ex_pv += Convert.ToDouble(Globales.mp_ajusteinventario[3]);
                                ex_a1 += Convert.ToDouble(Globales.mp_ajusteinventario[3]);
                            }

                            // Unlike posicion above, every label other than "Punto de venta" is
                            // taken as warehouse 1.
                            if (Globales.mp_ajusteinventario[0] == "Punto de venta")
                                almacen_sel = 0;
                            else
                                almacen_sel = 1;

                            // The new level in the chosen warehouse must not fall below zero. When
                            // it would, the old adjustment, already reversed and deleted above, is
                            // written back together with the article's previous stock and cost.
                            if (almacen_sel == 0 && Convert.ToDouble(ex_pv) >= 0)
                            {
                                // The date is stored as the box's text inside quotes, not as a
                                // #...# literal. The cost is also sent as quoted text. If the
                                // insert fails, the method returns before the stock is changed.
                                cadena = "INSERT INTO ajustarinventario(fecha, almacen, codigo, cantidad, concepto, costopromedio) VALUES ('" +
                                    escapa_comillas(t_fecha.Text) + "', " + almacen_sel + ", '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "', " +
                                    numero_sql(Globales.mp_ajusteinventario[3]) + ", '" + escapa_comillas(Globales.mp_ajusteinventario[4]) + "', '" + cp_viejo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')";
                                if (!function.ejecuta(cadena))
                                    return;
                                // `cantidadp` is empty or holds the cost clause, so the stock and
                                // average cost are written in a single UPDATE.
                                cadena = "UPDATE articulos SET existencia= " + ex_pv.ToString(System.Globalization.CultureInfo.InvariantCulture) + cantidadp + " WHERE codigo = '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "'";
                                if (!function.ejecuta(cadena))
                                    return;
                            }
                            else if (almacen_sel == 1 && Convert.ToDouble(ex_a1) >= 0)
                            {
                                cadena = "INSERT INTO ajustarinventario(fecha, almacen, codigo, cantidad, concepto, costopromedio) VALUES ('" +
                                    escapa_comillas(t_fecha.Text) + "', " + almacen_sel + ", '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "', " +
                                    numero_sql(Globales.mp_ajusteinventario[3]) + ", '" + escapa_comillas(Globales.mp_ajusteinventario[4]) + "', '" + cp_viejo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')";
                                if (!function.ejecuta(cadena))
                                    return;
                                cadena = "UPDATE articulos SET existencia1 = " + ex_a1.ToString(System.Globalization.CultureInfo.InvariantCulture) + cantidadp + " WHERE codigo = '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "'";
                                if (!function.ejecuta(cadena))
                                    return;
                            }
                            else
                            {
                                MessageBox.Show("No hay suficiente producto para descontar", " Ajuste de inventario",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // This is skipped when posicion is -1, because no stock was
                                // reversed for an unknown warehouse. The results of these two
                                // writes are not checked.
                                if (posicion != -1)
                                {
                                    function.ejecuta("INSERT INTO ajustarinventario(fecha, almacen, codigo, cantidad, concepto, costopromedio) VALUES ('" +
                                        escapa_comillas(t_fecha.Text) + "', " + posicion + ", '" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "', " +
                                        numero_sql(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString()) + ", '" +
                                        escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["concepto"].Value.ToString()) + "', '" +
                                        escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["costopromedio"].Value.ToString()) + "')");
                                    // All three stored values are written back, because the
                                    // reversal above changed one stock column and the cost.
                                    function.ejecuta("UPDATE articulos SET existencia= " + pv_orig.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                                        ", existencia1 = " + a1_orig.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                                        ", costopromedio=" + cp_orig.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                                        " WHERE codigo = '" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'");
                                }
                            }

                            // This success path ends with a refresh and reset here, and the shared
                            // code below then does both again.
                            actualiza();
                            Globales.mp_ban_ajusteinventario = false;
                            for (int i = 0; i < 5; i++)
                                Globales.mp_ajusteinventario[i] = "";
                        }
                        else
                        {
                            MessageBox.Show("El artículo no puede ajustarse ya que no es inventariable",
                                Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("El artículo no existe en el catálogo", Globales.titulo_mensaje,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Every path that does not return early ends here. So the shared slots and the flag
            // are empty again before the next add or change.
            actualiza();
            for (int i = 0; i < 5; i++)
            {
                Globales.mp_ajusteinventario[i] = "";
            }
            Globales.mp_ban_ajusteinventario = false;
        }

        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the date box moves focus to the refresh button, so a second Enter
            // loads the date.
            if ((Char)Keys.Return == e.KeyChar) b_actualizar.Focus();
        }

        /// <summary>
        /// The date is normalised by `function.fechacorta` when focus leaves the box. If that
        /// returns empty, focus goes back to the box so an unusable date cannot be left there.
        /// </summary>
        private void t_fecha_Leave(object sender, EventArgs e)
        {
            if (t_fecha.Text != "")
            {
                t_fecha.Text = function.fechacorta(t_fecha.Text);
                if (t_fecha.Text == "") t_fecha.Focus();
            }
        }

        private void formInventarioAjustarInventario_Load(object sender, EventArgs e)
        {
            // Starts on the date in `Globales.mp_fecha`, written day first. The edit buttons stay
            // off until the user presses refresh.
            t_fecha.Text = Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy");
            b_agregar.Enabled = b_modificar.Enabled = b_eliminar.Enabled = false;
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds an adjustment from the values the dialog leaves in the shared slots. The stock and
        /// cost rules are the same as the second stage of `modifica`. Slot 0, the warehouse,
        /// decides whether anything is done. The shared slots and flag are cleared only when the
        /// article exists and is inventoried.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            new formInventarioNuevoAjuste().ShowDialog();
            int posicion = -1;
            double ex_pv = 0, ex_a1 = 0, cp = 0, total_ant = 0;
            double cp_viejo = 0;
            string cantidadp = "";
            DataTable tabla_temporal;

            if (Globales.mp_ajusteinventario[0] != "")
            {
                tabla_temporal = function.inicia("SELECT existencia, existencia1, costopromedio,sininventario FROM " +
                    "articulos WHERE codigo = '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "'", "articulos");
                if (tabla_temporal.Rows.Count > 0)
                {
                    // Any value other than "False" in sininventario stops the add with a message,
                    // and nothing is written.
                    if (tabla_temporal.Rows[0]["sininventario"].ToString() == "False")
                    {
                        ex_pv = tabla_temporal.Rows[0]["existencia"].ToString() != "" ?
                            Convert.ToDouble(tabla_temporal.Rows[0]["existencia"].ToString()) : 0;
                        ex_a1 = tabla_temporal.Rows[0]["existencia1"].ToString() != "" ?
                            Convert.ToDouble(tabla_temporal.Rows[0]["existencia1"].ToString()) : 0;
                        cp = tabla_temporal.Rows[0]["costopromedio"].ToString() != "" ?
                            Convert.ToDouble(tabla_temporal.Rows[0]["costopromedio"].ToString()) : 0;
                        cp_viejo = tabla_temporal.Rows[0]["costopromedio"].ToString() != "" ?
                            Convert.ToDouble(tabla_temporal.Rows[0]["costopromedio"].ToString()) : 0;
                        total_ant = ex_pv + ex_a1;

                        // New positive units are priced at 0.0. For example, 4 units at cost 10
                        // plus 4 more gives 40/8 = 5.
                        if (Convert.ToDouble(Globales.mp_ajusteinventario[3]) > 0)
                        {
                            ex_pv += Convert.ToDouble(Globales.mp_ajusteinventario[3]);
                            ex_a1 += Convert.ToDouble(Globales.mp_ajusteinventario[3]);

                            // This guards only an exact zero total. The other branch of `modifica`
                            // tests for greater than zero.
                            if (Convert.ToDouble(total_ant) + Convert.ToDouble(Globales.mp_ajusteinventario[3]) == 0)
                                cp = 0;
                            else
                                cp = ((Convert.ToDouble(total_ant) * Convert.ToDouble(cp)) + Convert.ToDouble(Globales.mp_ajusteinventario[3]) *
                                    0.0) / (Convert.ToDouble(total_ant) + Convert.ToDouble(Globales.mp_ajusteinventario[3]));
                            cantidadp = ", costopromedio=" + cp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Zero or negative quantities leave `cantidadp` empty, so the UPDATE
                            // below keeps the stored cost.
                            ex_pv += Convert.ToDouble(Globales.mp_ajusteinventario[3]);
                            ex_a1 += Convert.ToDouble(Globales.mp_ajusteinventario[3]);
                        }

                        // Any warehouse label other than "Punto de venta" is taken as warehouse 1.
                        if (Globales.mp_ajusteinventario[0] == "Punto de venta")
                            posicion = 0;
                        else
                            posicion = 1;

                        if (posicion == 0)
                        {
                            // The row is inserted first and the stock written after it. The
                            // results of both calls are ignored, so a failed insert still moves
                            // the stock.
                            function.ejecuta("INSERT INTO ajustarinventario(fecha, almacen, codigo, cantidad, concepto, costopromedio) VALUES ('" +
                                escapa_comillas(t_fecha.Text) + "', " + posicion + ", '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "', " +
                                numero_sql(Globales.mp_ajusteinventario[3]) + ", '" + escapa_comillas(Globales.mp_ajusteinventario[4]) + "', '" + cp_viejo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')");
                            function.ejecuta("UPDATE articulos SET existencia= " + ex_pv.ToString(System.Globalization.CultureInfo.InvariantCulture) + cantidadp + " WHERE codigo = '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "'");
                        }
                        else if (posicion == 1)
                        {
                            function.ejecuta("INSERT INTO ajustarinventario(fecha, almacen, codigo, cantidad, concepto, costopromedio) VALUES ('" +
                                escapa_comillas(t_fecha.Text) + "', " + posicion + ", '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "', " +
                                numero_sql(Globales.mp_ajusteinventario[3]) + ", '" + escapa_comillas(Globales.mp_ajusteinventario[4]) + "', '" + cp_viejo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')");
                            function.ejecuta("UPDATE articulos SET existencia1 = " + ex_a1.ToString(System.Globalization.CultureInfo.InvariantCulture) + cantidadp + " WHERE codigo = '" + escapa_comillas(Globales.mp_ajusteinventario[1]) + "'");
                        }

                        // The grid is refreshed so the new row appears. The slots are cleared so
                        // the next use of the dialog starts empty.
                        actualiza();
                        Globales.mp_ban_ajusteinventario = false;
                        for (int i = 0; i < 5; i++)
                            Globales.mp_ajusteinventario[i] = "";
                    }
                    else
                    {
                        MessageBox.Show("El artículo no puede ajustarse ya que no es inventariable",
                            Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("El artículo no existe en el catálogo", Globales.titulo_mensaje,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            // `b_modificar` is enabled only when the grid has rows, so `modifica` gets a current
            // row here.
            modifica();
        }

        /// <summary>
        /// Deletes the selected adjustment and undoes its effect on the article's stock and average
        /// cost. The same formulas as the first stage of `modifica` are used. The article must
        /// exist, or `Rows[0]` throws before any question is asked.
        /// </summary>
        private void b_eliminar_Click(object sender, EventArgs e)
        {
            int posicion = -1;
            double ex_pv = 0, ex_a1 = 0, cp = 0, total_ant = 0;
            string cantidadp = "";
            DataTable tabla_temporal;

            tabla_temporal = function.inicia("SELECT existencia, existencia1, costopromedio FROM articulos WHERE codigo = '" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'", "articulos");

            ex_pv = tabla_temporal.Rows[0]["existencia"].ToString() != "" ?
                Convert.ToDouble(tabla_temporal.Rows[0]["existencia"].ToString()) : 0;
            ex_a1 = tabla_temporal.Rows[0]["existencia1"].ToString() != "" ?
                Convert.ToDouble(tabla_temporal.Rows[0]["existencia1"].ToString()) : 0;
            cp = tabla_temporal.Rows[0]["costopromedio"].ToString() != "" ?
                Convert.ToDouble(tabla_temporal.Rows[0]["costopromedio"].ToString()) : 0;
            total_ant = ex_pv + ex_a1;

            // Undoes a positive quantity, which entered at cost 0. For example, total 12 at cost 5
            // minus 2 gives 60/10 = 6. When no stock would remain, the cost becomes 0.
            if (Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString()) > 0)
            {
                ex_pv -= Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                ex_a1 -= Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                if ((Convert.ToDouble(total_ant) - Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString())) > 0)
                    cp = (Convert.ToDouble(total_ant) * Convert.ToDouble(cp)) / (Convert.ToDouble(total_ant) -
                        Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString()));
                else
                    cp = 0;
                cantidadp = ", costopromedio=" + cp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                ex_pv -= Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                ex_a1 -= Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                // A zero or negative quantity takes this branch. It removes the row's stored cost
                // from the total value, and no guard checks the divisor.
                cp = ((Convert.ToDouble(total_ant) * Convert.ToDouble(cp)) - (Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString())
                    * Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["costopromedio"].Value.ToString()))) /
                    (Convert.ToDouble(total_ant) - Convert.ToDouble(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString()));
                cantidadp = ", costopromedio=" + cp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            // The grid label picks which stock column to write. An unknown label leaves posicion
            // at -1, so no stock column changes.
            if (dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["almacen"].Value.ToString() == "Punto de venta")
                posicion = 0;
            else if (dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["almacen"].Value.ToString() == "Almacén 1")
                posicion = 1;

            // The new values are worked out before this question. Cancel writes nothing, and the
            // grid is still refreshed below.
            if (MessageBox.Show("¿Está seguro que desea borra el artículo?", "¿Borrar registro?",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
            {
                // Only the stock column of the row's warehouse is written, together with the
                // recalculated cost.
                if (posicion == 0)
                {
                    function.ejecuta("UPDATE articulos SET existencia= " + ex_pv.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        cantidadp + " WHERE codigo = '" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'");
                }
                else if (posicion == 1)
                {
                    function.ejecuta("UPDATE articulos SET existencia1 = " + ex_a1.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        cantidadp + " WHERE codigo = '" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'");
                }

                // The row is matched on all five stored fields, the same way as in `modifica`. The
                // results of both writes are ignored.
                function.ejecuta("DELETE FROM ajustarinventario WHERE almacen=" + posicion +
                    " AND fecha=#" + function.fecha_normal(t_fecha.Text) + "# AND codigo='" +
                    escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["codigo"].Value.ToString()) +
                    "' AND cantidad=" + numero_sql(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["cantidad"].Value.ToString()) +
                    " AND concepto='" + escapa_comillas(dgv_ajustar_inventario.Rows[dgv_ajustar_inventario.CurrentRow.Index].Cells["concepto"].Value.ToString()) + "'");
            }
            // The refresh also switches print, modify and delete off when the last row of the date
            // has been removed.
            actualiza();
        }

        private void dgv_ajustar_inventario_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking empty grid space with no current row does nothing, so `modifica`
            // always gets a row to read.
            if (dgv_ajustar_inventario.CurrentRow != null)
                modifica();
        }

        private void b_actualizar_Click(object sender, EventArgs e)
        {
            // An empty date would make `Convert.ToDateTime` in `actualiza` throw, so the refresh
            // is skipped.
            if (t_fecha.Text == "")
                return;
            actualiza();
            // The refresh button stays off until the date text changes again. Adding becomes
            // possible only now, once the grid matches the date.
            b_actualizar.Enabled = false;
            b_agregar.Enabled = true;
        }

        /// <summary>
        /// Any key in the date box clears the grid and turns off editing. So a change or delete,
        /// which reads the date from the box, cannot act on rows loaded for a different date.
        /// </summary>
        private void t_fecha_KeyUp(object sender, KeyEventArgs e)
        {
            b_actualizar.Enabled = true;
            b_agregar.Enabled = b_modificar.Enabled = b_eliminar.Enabled = false;
            dgv_ajustar_inventario.DataSource = null;
        }

        /// <summary>
        /// Asks the user to confirm that the ticket printer is ready. If a printer name is
        /// configured, only the document for the current mode gets it; otherwise the document's own
        /// printer is used. `Print` raises that document's PrintPage handler.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (Globales.mp_impresoraticket != "")
                {
                    if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                        printModoGrafico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    else
                        printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                }
                if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                    printModoGrafico.Print();
                else
                    printModoTexto.Print();
            }
        }

        /// <summary>
        /// Draws the whole ticket on one page, with `lineasimpresas` as the running vertical
        /// position. Each DrawString uses a box one line high, `alto`, so text longer than the
        /// width is cut by the box. Every grid row is printed, with no further pages.
        /// </summary>
        private void printModoGrafico_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font printFont = new Font("Lucida Console", 9);
            int izquierda = 0;
            int derecha = 0;
            int top = 10;
            int ancho = Globales.mp_ancho_hoja_ticket - izquierda - derecha;
            // The font height is rounded down to whole pixels, so all line steps are whole
            // numbers. For example, a height of 14.6 gives 14.
            int alto = Convert.ToInt32(System.Math.Floor((double)printFont.GetHeight(e.Graphics)).ToString("####0"));
            int lineasimpresas = top;
            StringFormat centrado = new StringFormat();
            centrado.Alignment = StringAlignment.Center;
            StringFormat derecha_s = new StringFormat();
            derecha_s.Alignment = StringAlignment.Far;
            StringFormat izquierda_s = new StringFormat();
            izquierda_s.Alignment = StringAlignment.Near;

            // Names longer than 40 characters get a box two lines high so they can wrap onto a
            // second line. The cursor moves down by the same height.
            if (Globales.mp_empresa.Length > 40)
            {
                e.Graphics.DrawString(Globales.mp_empresa, printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto * 2), centrado);
                lineasimpresas += (alto * 2);
            }
            else
            {
                e.Graphics.DrawString(Globales.mp_empresa, printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), centrado);
                lineasimpresas += (alto);
            }

            if (Globales.mp_propietario.Length > 40)
            {
                e.Graphics.DrawString(Globales.mp_propietario, printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto * 2), centrado);
                lineasimpresas += (alto * 2);
            }
            else
            {
                e.Graphics.DrawString(Globales.mp_propietario, printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), centrado);
                lineasimpresas += (alto);
            }

            // The time is printed with hh, a 12-hour clock, and no AM/PM mark.
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), derecha_s);
            lineasimpresas += alto;

            e.Graphics.DrawString("Ajuste de inventario", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), izquierda_s);
            lineasimpresas += alto;

            e.Graphics.DrawString("Fecha: " + t_fecha.Text, printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), izquierda_s);
            lineasimpresas += alto;

            e.Graphics.DrawString("=========================================", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), centrado);
            lineasimpresas += alto;

            foreach (DataGridViewRow dr in dgv_ajustar_inventario.Rows)
            {
                string cod = dr.Cells["codigo"].Value.ToString(),
                    des = dr.Cells["descripcion"].Value.ToString(),
                    can = dr.Cells["cantidad"].Value.ToString(),
                    aln = dr.Cells["almacen"].Value.ToString();

                // Descriptions are cut to 40 characters, so each one fits on its single line.
                if (des.Length > 40)
                    des = des.Substring(0, 40);

                e.Graphics.DrawString("CODIGO: " + cod, printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), izquierda_s);
                lineasimpresas += alto;

                e.Graphics.DrawString(des, printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), izquierda_s);
                lineasimpresas += alto;

                // The warehouse label takes the width less 60 pixels. The quantity is drawn in a
                // 40-pixel box that starts 60 pixels from the right edge.
                e.Graphics.DrawString(aln, printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho - 60, alto), izquierda_s);
                // "###0.00" always keeps one whole digit and two decimals, so 0.5 prints as "0.50"
                // and 12 as "12.00".
                e.Graphics.DrawString(Convert.ToDouble(can).ToString("###0.00"), printFont, Brushes.Black, new Rectangle(ancho - 60, lineasimpresas, 40, alto), izquierda_s);
                // Each item ends with an extra third of a line of space before the next code.
                lineasimpresas += alto + alto / 3;
            }

            // Prints `Globales.mp_avance` blank lines before the footer.
            for (int i = 0; i < Globales.mp_avance; i++)
            {
                e.Graphics.DrawString(" ", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), centrado);
                lineasimpresas += alto;
            }

            Font printFont2 = new Font("Lucida Console", 7);
            e.Graphics.DrawString("TeldaLor-caja.example", printFont2, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), izquierda_s);
            lineasimpresas += alto;
        }

        /// <summary>
        /// Draws the ticket as fixed-width text lines that end in "\n". The character count per
        /// line follows the paper width. Like the graphic layout, it prints everything on a single
        /// page.
        /// </summary>
        private void printModoTexto_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font printFont = new Font("Arial Narrow", 9);
            int izquierda = 0;
            int derecha = 0;
            int top = 10;
            int ancho = Globales.mp_ancho_hoja_ticket - izquierda - derecha;
            int alto = Convert.ToInt32(System.Math.Floor((double)printFont.GetHeight(e.Graphics)).ToString("####0"));
            // A sheet width of 250 gives 42 characters per line, and any other width gives 32.
            int numerocaracteres = Globales.mp_ancho_hoja_ticket != 250 ? 32 : 42;
            int lineasimpresas = top;
            StringFormat centrado = new StringFormat();
            centrado.Alignment = StringAlignment.Center;
            StringFormat derecha_s = new StringFormat();
            derecha_s.Alignment = StringAlignment.Far;
            StringFormat izquierda_s = new StringFormat();
            izquierda_s.Alignment = StringAlignment.Near;
            // Prints a lone dot as the first line.
            e.Graphics.DrawString(".\n", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), new StringFormat());
            lineasimpresas += alto;
            int contalineas = 1;
            // The box height grows to the number of lines the name needs. For example, 70
            // characters at 32 per line gives ceil(2.19) = 3 lines.
            if (Globales.mp_empresa.Length > numerocaracteres)
                contalineas = Convert.ToInt32((System.Math.Ceiling((double)Globales.mp_empresa.Length / numerocaracteres)).ToString());
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, numerocaracteres), printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto * contalineas), new StringFormat());
            lineasimpresas += (alto * contalineas);
            contalineas = 1;
            if (Globales.mp_propietario.Length > numerocaracteres)
                contalineas = Convert.ToInt32((System.Math.Ceiling((double)Globales.mp_propietario.Length / numerocaracteres)).ToString());
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, numerocaracteres), printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto * contalineas), new StringFormat());
            lineasimpresas += (alto * contalineas);

            // `function.rellenaespaciosizq` gets the line width, `numerocaracteres`, as its second
            // argument.
            e.Graphics.DrawString(function.rellenaespaciosizq(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), numerocaracteres) + "\n", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), new StringFormat());
            lineasimpresas += alto;

            e.Graphics.DrawString("Ajuste de inventario\n", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), new StringFormat());
            lineasimpresas += alto;

            e.Graphics.DrawString("Fecha: " + t_fecha.Text + "\n", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), new StringFormat());
            lineasimpresas += alto;

            // Both rule lines match the character count per line: 42 equal signs for the 250
            // width, and 32 for the others.
            if (Globales.mp_ancho_hoja_ticket == 250)
                e.Graphics.DrawString("==========================================\n", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), new StringFormat());
            else
                e.Graphics.DrawString("================================\n", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), new StringFormat());
            lineasimpresas += alto;

            foreach (DataGridViewRow dr in dgv_ajustar_inventario.Rows)
            {
                string cod = dr.Cells["codigo"].Value.ToString(),
                    des = dr.Cells["descripcion"].Value.ToString(),
                    can = dr.Cells["cantidad"].Value.ToString(),
                    aln = dr.Cells["almacen"].Value.ToString();

                if (des.Length > 40)
                    des = des.Substring(0, 40);

                e.Graphics.DrawString("CODIGO: " + cod + "\n", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), izquierda_s);
                lineasimpresas += alto;

                e.Graphics.DrawString(des + "\n", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), izquierda_s);
                lineasimpresas += alto;

                // The two padded fields, 21 + 21 or 16 + 16, add up to exactly the line width of
                // 42 or 32.
                e.Graphics.DrawString(function.rellenaespaciosder(aln,
                    (Globales.mp_ancho_hoja_ticket == 250 ? 21 : 16)) + function.rellenaespaciosizq(Convert.ToDouble(can).ToString("###0.00"),
                    (Globales.mp_ancho_hoja_ticket == 250 ? 21 : 16)) + "\n", printFont,
                    Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), new StringFormat());
                lineasimpresas += alto;
            }

            for (int i = 0; i < Globales.mp_avance; i++)
            {
                e.Graphics.DrawString(" \n", printFont, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), centrado);
                lineasimpresas += alto;
            }

            Font printFont2 = new Font("Arial Narrow", 7);
            // The footer ends with a lone dot line, like the header.
            e.Graphics.DrawString("TeldaLor-caja.example\n.\n", printFont2, Brushes.Black, new Rectangle(izquierda, lineasimpresas, ancho, alto), izquierda_s);
            lineasimpresas += alto;
        }

        protected override void Dispose(bool disposing)
        {
            // `components` is disposed only when disposing is true and it is not null, and then
            // the base form releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and connects each event to its handler. Printing starts disabled.
        /// Salir is the CancelButton, so Esc closes the form; with no control box, that and the
        /// button are the ways out. The grid settings stop any editing of cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_eliminar = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            this.dgv_ajustar_inventario = new System.Windows.Forms.DataGridView();
            this.b_actualizar = new System.Windows.Forms.Button();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_fecha = new System.Windows.Forms.Label();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.printModoGrafico = new System.Drawing.Printing.PrintDocument();
            this.printModoTexto = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ajustar_inventario)).BeginInit();
            this.SuspendLayout();
            // 
            // b_modificar
            // 
            this.b_modificar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_modificar.Location = new System.Drawing.Point(112, 373);
            this.b_modificar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(106, 31);
            this.b_modificar.TabIndex = 26;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(598, 373);
            this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(87, 31);
            this.b_salir.TabIndex = 25;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_eliminar
            // 
            this.b_eliminar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_eliminar.Location = new System.Drawing.Point(223, 373);
            this.b_eliminar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new System.Drawing.Size(106, 31);
            this.b_eliminar.TabIndex = 24;
            this.b_eliminar.Text = "&Borrar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new System.EventHandler(this.b_eliminar_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_agregar.Location = new System.Drawing.Point(17, 373);
            this.b_agregar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(87, 31);
            this.b_agregar.TabIndex = 23;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // dgv_ajustar_inventario
            // 
            this.dgv_ajustar_inventario.AllowUserToAddRows = false;
            this.dgv_ajustar_inventario.AllowUserToDeleteRows = false;
            this.dgv_ajustar_inventario.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ajustar_inventario.Location = new System.Drawing.Point(17, 66);
            this.dgv_ajustar_inventario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv_ajustar_inventario.MultiSelect = false;
            this.dgv_ajustar_inventario.Name = "dgv_ajustar_inventario";
            this.dgv_ajustar_inventario.ReadOnly = true;
            this.dgv_ajustar_inventario.Size = new System.Drawing.Size(668, 299);
            this.dgv_ajustar_inventario.TabIndex = 22;
            this.dgv_ajustar_inventario.DoubleClick += new System.EventHandler(this.dgv_ajustar_inventario_DoubleClick);
            // 
            // b_actualizar
            // 
            this.b_actualizar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_actualizar.Location = new System.Drawing.Point(190, 16);
            this.b_actualizar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_actualizar.Name = "b_actualizar";
            this.b_actualizar.Size = new System.Drawing.Size(87, 31);
            this.b_actualizar.TabIndex = 21;
            this.b_actualizar.Text = "Actualizar";
            this.b_actualizar.UseVisualStyleBackColor = true;
            this.b_actualizar.Click += new System.EventHandler(this.b_actualizar_Click);
            // 
            // t_fecha
            // 
            this.t_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.t_fecha.Location = new System.Drawing.Point(68, 18);
            this.t_fecha.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(115, 23);
            this.t_fecha.TabIndex = 20;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_fecha_KeyUp);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.l_fecha.Location = new System.Drawing.Point(14, 22);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(52, 16);
            this.l_fecha.TabIndex = 19;
            this.l_fecha.Text = "Fecha:";
            // 
            // b_imprimir
            // 
            this.b_imprimir.Enabled = false;
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_imprimir.Location = new System.Drawing.Point(335, 373);
            this.b_imprimir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(106, 31);
            this.b_imprimir.TabIndex = 27;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // printModoGrafico
            // 
            this.printModoGrafico.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoGrafico_PrintPage);
            // 
            // printModoTexto
            // 
            this.printModoTexto.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoTexto_PrintPage);
            // 
            // formInventarioAjustarInventario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(712, 429);
            this.ControlBox = false;
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_eliminar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.dgv_ajustar_inventario);
            this.Controls.Add(this.b_actualizar);
            this.Controls.Add(this.t_fecha);
            this.Controls.Add(this.l_fecha);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formInventarioAjustarInventario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ajustar inventario";
            this.Load += new System.EventHandler(this.formInventarioAjustarInventario_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ajustar_inventario)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
