/*
 * Lists the expiry lots of one article and lets the user add, re-quantify or delete them. The
 * caller sets mp_codigo before the form loads, since every query filters on it. Load shows the
 * article, builds the grid columns and then binds the data, so the rows land in the formatted
 * columns. Selecting a row copies its date and quantity into the editors. Each button writes to
 * table caducidad and then calls actualiza, which rebinds the grid and resets the buttons.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// The expiry lots of the article mp_codigo (table caducidad: codigo, fecha, cantidad): one
    /// row per expiry date with the quantity that expires then. Lots are added, their quantity
    /// changed, or removed; a date can hold only one lot.
    /// </summary>
    public partial class formCatalogosControlCaducidad : Form
    {
        public string mp_codigo = "";

        public formCatalogosControlCaducidad()
        {
            InitializeComponent();
        }

        private void crea_columnas()
        {
            dgv_caducidad.RowHeadersVisible = false;
            DataGridViewTextBoxColumn fecha = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cantidad = new DataGridViewTextBoxColumn();

            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Caducidad";
            fecha.Width = 150;
            fecha.DefaultCellStyle.Format = "dd/MM/yyyy";
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            cantidad.Name = "cantidad";
            cantidad.DataPropertyName = "cantidad";
            cantidad.HeaderText = "Cantidad";
            cantidad.Width = 150;
            cantidad.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgv_caducidad.Columns.AddRange(new DataGridViewColumn[] { fecha, cantidad });
        }

        private void actualiza()
        {
            // Replaces the grid's source with a fresh query on every call, so edits made elsewhere
            // show up too.
            dgv_caducidad.DataSource = function.inicia_parametros("SELECT fecha, cantidad FROM caducidad WHERE codigo = ? ORDER BY fecha", "caducidad", mp_codigo);
            // Modificar and Eliminar work on the current row, so they stay off while the article
            // has no lots.
            b_modificar.Enabled = b_eliminar.Enabled = dgv_caducidad.Rows.Count > 0;
        }

        private void formCatalogosControlCaducidad_Load(object sender, EventArgs e)
        {
            DataTable dt = function.inicia_parametros("SELECT descripcion FROM articulos WHERE codigo = ?", "articulos", mp_codigo);
            // With no matching article row, the label shows only the code.
            l_articulo.Text = "Artículo: " + mp_codigo + (dt != null && dt.Rows.Count > 0 ? " " + dt.Rows[0]["descripcion"].ToString() : "");
            dtp_fecha.Value = DateTime.Today;
            crea_columnas();
            actualiza();
        }

        // The selected lot fills the date and quantity, ready to change or delete.
        private void dgv_caducidad_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv_caducidad.CurrentRow == null) return;
            object fecha = dgv_caducidad.CurrentRow.Cells["fecha"].Value;
            // The picker moves only when the cell holds a real date; any other value leaves the
            // picker as it is.
            if (fecha is DateTime)
                dtp_fecha.Value = (DateTime)fecha;
            t_cantidad.Text = dgv_caducidad.CurrentRow.Cells["cantidad"].Value.ToString();
        }

        private bool cantidad_valida()
        {
            if (function.isDouble(t_cantidad.Text))
                return true;
            MessageBox.Show("Escriba la cantidad.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            t_cantidad.Focus();
            return false;
        }

        /// <summary>
        /// Conexion.guarda_caducidad refuses a date the article already has (it compares dates as
        /// dd/MMM/yyyy) and otherwise inserts the lot.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            if (!cantidad_valida()) return;
            // Drops the time of day so the lot is stored under the date alone.
            DateTime fecha = dtp_fecha.Value.Date;
            // Single quotes are doubled because the code is joined into SQL text rather than
            // passed as a parameter.
            string codigo = mp_codigo.Replace("'", "''");
            Conexion conexion = new Conexion();
            // The quantity is read in the current culture and written with the invariant one, so
            // 2,5 typed under a comma-decimal culture reaches the SQL as 2.5; the grid reloads
            // only when guarda_caducidad returns false.
            if (!conexion.guarda_caducidad("SELECT fecha FROM caducidad WHERE codigo='" + codigo + "'",
                "INSERT INTO caducidad(codigo, fecha, cantidad) VALUES('" + codigo + "', #" + fecha.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#, " + Convert.ToDouble(t_cantidad.Text).ToString(CultureInfo.InvariantCulture) + ")",
                fecha.ToString("dd/MMM/yyyy"), "caducidad", "fecha"))
                actualiza();
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (dgv_caducidad.CurrentRow == null || !cantidad_valida()) return;
            // The row is found by the selected lot's date, not by the picker, so changing the
            // picker does not move a lot to another date.
            function.ejecuta_parametros("UPDATE caducidad SET cantidad = ? WHERE codigo = ? AND fecha = ?", Convert.ToDouble(t_cantidad.Text), mp_codigo, dgv_caducidad.CurrentRow.Cells["fecha"].Value);
            actualiza();
        }

        private void b_eliminar_Click(object sender, EventArgs e)
        {
            if (dgv_caducidad.CurrentRow == null) return;
            // FormattedValue gives the date in the column's dd/MM/yyyy format.
            if (MessageBox.Show("¿Está seguro que desea eliminar la caducidad del " + dgv_caducidad.CurrentRow.Cells["fecha"].FormattedValue.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                function.ejecuta_parametros("DELETE FROM caducidad WHERE codigo = ? AND fecha = ?", mp_codigo, dgv_caducidad.CurrentRow.Cells["fecha"].Value);
                actualiza();
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void t_cantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter sends focus to Agregar; every other key goes through function.parse_double.
            if ('\r' == e.KeyChar)
                b_agregar.Focus();
            else
                function.parse_double(e.KeyChar, t_cantidad.Text);
        }

        private void t_cantidad_Leave(object sender, EventArgs e)
        {
            // Text that does not parse as a number is cleared, so cantidad_valida asks for it
            // again.
            if (!function.isDouble(t_cantidad.Text))
                t_cantidad.Clear();
        }
    }
}
