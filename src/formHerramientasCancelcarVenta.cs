/*
 * Lists the sales of one till, one grid row per sale, and hands the chosen sale to the
 * line-cancelling dialog. Load builds the columns, takes the working date from Globales.mp_fecha
 * and loads the grid. carga_ventas runs again after a search, after a date change and after each
 * return from the dialog, so the counts stay current. A typed folio overrides the date filter.
 * Changing the date clears the folio, so the date filter applies again.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Cancel a sale: lists the sales of this till (caja/cajacomplemento) of the chosen date, or the
    /// one with the typed folio and series, and opens formHerramientasCancelarVentaArticulos with the
    /// chosen sale's m_folio/m_serie; there the lines to cancel are chosen, authorised, their stock
    /// returned and the ticket reprinted.
    /// </summary>
    public partial class formHerramientasCancelcarVenta : Form
    {
        public formHerramientasCancelcarVenta()
        {
            InitializeComponent();
        }

        private void formHerramientasCancelcarVenta_Load(object sender, EventArgs e)
        {
            // The empty first entry, selected by default, stands for sales with no series; a folio
            // search then matches serie = ''.
            cb_serie.Items.AddRange(new object[] { "", "A", "B", "C", "D", "E", "F", "G", "H", "I" });
            cb_serie.SelectedIndex = 0;
            // Columns must exist before binding: with AutoGenerateColumns off, only these columns
            // appear, each filled from the query column named in its DataPropertyName.
            crea_columnas();
            // If mp_fecha is not a valid date, the picker keeps its own value.
            if (function.IsDate(Globales.mp_fecha))
                dtp_fecha.Value = Convert.ToDateTime(Globales.mp_fecha);
            carga_ventas();
        }

        private void crea_columnas()
        {
            dgv_ventas.Columns.Clear();
            dgv_ventas.AutoGenerateColumns = false;
            dgv_ventas.RowHeadersVisible = false;
            string[,] m_columnas = { { "folio", "Folio", "80" }, { "serie", "Serie", "50" }, { "formapago", "Forma de pago", "150" },
                { "total", "Total", "100" }, { "articulos", "Artículos", "80" }, { "cancelados", "Cancelados", "90" } };
            for (int i = 0; i < m_columnas.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn m_columna = new DataGridViewTextBoxColumn();
                m_columna.Name = m_columnas[i, 0];
                m_columna.DataPropertyName = m_columnas[i, 0];
                m_columna.HeaderText = m_columnas[i, 1];
                m_columna.Width = Convert.ToInt32(m_columnas[i, 2]);
                m_columna.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv_ventas.Columns.Add(m_columna);
            }
            // Shows totals with thousands separators and two decimals, e.g. 1234.5 as 1,234.50.
            dgv_ventas.Columns["total"].DefaultCellStyle.Format = "###,###,##0.00";
            dgv_ventas.Columns["total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void carga_ventas()
        {
            string m_where = " WHERE caja.caja = " + Globales.mp_caja;
            // A folio search ignores the date, so a sale from any day of this till can be found.
            // The folio goes into the SQL unquoted, which is why b_buscar_Click checks that it is
            // a number first. The series text has its single quotes doubled inside its literal.
            if (t_folio.Text.Trim() != "")
                m_where += " AND caja.folio = " + t_folio.Text.Trim() + " AND caja.serie = '" + cb_serie.Text.Replace("'", "''") + "'";
            else
                m_where += " AND caja.fecha = #" + dtp_fecha.Value.ToString("MM/dd/yyyy") + "#";
            // Grouping by the cajacomplemento columns gives one row per sale. COUNT(caja.codigo)
            // counts its lines, and COUNT(caja.canceladofecha) counts only lines that have a
            // cancellation date: 3 lines with one cancelled show 3 and 1.
            dgv_ventas.DataSource = function.inicia("SELECT cajacomplemento.folio, cajacomplemento.serie, cajacomplemento.formapago, cajacomplemento.total, COUNT(caja.codigo) AS articulos, COUNT(caja.canceladofecha) AS cancelados " +
                "FROM caja INNER JOIN cajacomplemento ON (caja.folio = cajacomplemento.folio AND caja.serie = cajacomplemento.serie)" + m_where +
                " GROUP BY cajacomplemento.folio, cajacomplemento.serie, cajacomplemento.formapago, cajacomplemento.total ORDER BY cajacomplemento.serie, cajacomplemento.folio", "ventas");
        }

        private void b_buscar_Click(object sender, EventArgs e)
        {
            // An empty folio is valid and means a search by date.
            if (t_folio.Text.Trim() != "" && !function.Islong(t_folio.Text.Trim()))
            {
                MessageBox.Show("El folio debe ser un número.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                t_folio.Focus();
                return;
            }
            carga_ventas();
        }

        private void dtp_fecha_ValueChanged(object sender, EventArgs e)
        {
            // Clearing the folio makes carga_ventas filter by the new date instead of the old
            // folio.
            t_folio.Text = "";
            carga_ventas();
        }

        private void t_folio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the folio box runs the same validated search as the button.
            if (e.KeyChar == '\r') b_buscar_Click(sender, e);
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty or nothing is selected.
            if (dgv_ventas.CurrentRow == null)
            {
                MessageBox.Show("Seleccione la venta que desea cancelar.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            formHerramientasCancelarVentaArticulos formArticulos = new formHerramientasCancelarVentaArticulos();
            formArticulos.m_folio = dgv_ventas.CurrentRow.Cells["folio"].Value.ToString();
            formArticulos.m_serie = dgv_ventas.CurrentRow.Cells["serie"].Value.ToString();
            // The dialog is modal, so the reload below runs only after it closes, and the grid
            // then shows the new cancelled counts.
            formArticulos.ShowDialog();
            carga_ventas();
        }

        private void dgv_ventas_DoubleClick(object sender, EventArgs e)
        {
            // Avoids opening the dialog from a double-click on an empty grid; b_cancelar_Click
            // still checks CurrentRow.
            if (dgv_ventas.Rows.Count > 0)
                b_cancelar_Click(sender, e);
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
