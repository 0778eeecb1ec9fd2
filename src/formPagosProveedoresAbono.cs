/*
 * Dialog that records or edits one supplier payment against a purchase. The caller fills the
 * public fields before showing it. Aceptar checks the amount, then writes the pagos row: an insert
 * when m_funcion is "Agregar", otherwise an update by m_id. It then adds to the purchase's abono
 * in compras. The dialog closes with OK only when both statements report success.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formPagosProveedoresAbono : Form
    {
        /// <summary>
        /// Starting text of t_abono. In Modificar it is also the payment's previous amount, which
        /// the new amount is compared against.
        /// </summary>
        public string m_cantidad = "0.00";
        public string m_folio = "";
        public string m_clave = "";
        /// <summary>
        /// "Agregar" inserts; any other value takes the update branch keyed by m_id.
        /// </summary>
        public string m_funcion = "";
        public string m_id = "";
        public string m_formapago = "";

        public formPagosProveedoresAbono()
        {
            InitializeComponent();
        }

        private static string EscaparSql(string valor)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal; null becomes
            // an empty string.
            return valor == null ? "" : valor.Replace("'", "''");
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void formPagosProveedoresAbono_Load(object sender, EventArgs e)
        {
            // Default to the first form of payment; in Modificar the stored one then replaces it.
            t_formapago.SelectedIndex = 0;
            t_abono.Text = m_cantidad;
            if (m_funcion == "Modificar")
                t_formapago.SelectedItem = m_formapago;
        }

        /// <summary>
        /// Agregar registra el pago en pagos y lo suma al abono de la compra; Modificar cambia el
        /// pago y suma a la compra solo la diferencia con el importe anterior (m_cantidad).
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (!function.isDouble(t_abono.Text) || Convert.ToDouble(t_abono.Text) <= 0)
            {
                MessageBox.Show("El importe del pago debe ser mayor a 0.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_abono.Focus();
                return;
            }
            double m_dcantidad;
            if (m_funcion == "Agregar")
            {
                if (!function.ejecuta("INSERT INTO pagos (folio, clave, fecha, turno, caja, importe, formapago) VALUES ("
                    + EscaparSql(m_folio) + ", "
                    + EscaparSql(m_clave) + ", '"
                    + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "', "
                    + Globales.mp_turno + ", "
                    + (Globales.mp_caja != "" ? Globales.mp_caja : "0") + ", "
                    + Convert.ToDouble(t_abono.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '"
                    + EscaparSql(t_formapago.Text) + "')"))
                    return;
                m_dcantidad = Convert.ToDouble(t_abono.Text);
            }
            else
            {
                if (!function.ejecuta("UPDATE pagos SET importe=" + Convert.ToDouble(t_abono.Text).ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + ", formapago='" + EscaparSql(t_formapago.Text) + "' WHERE Id=" + EscaparSql(m_id)))
                    return;
                // Only the change is added: old 100.00 and new 80.00 give -20, so abono drops by
                // 20.
                m_dcantidad = Convert.ToDouble(t_abono.Text) - Convert.ToDouble(m_cantidad);
            }
            // The parentheses let a negative delta read as abono + (-20).
            if (!function.ejecuta("UPDATE compras SET abono= abono + (" + m_dcantidad.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") WHERE folio=" + EscaparSql(m_folio)))
                return;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void t_abono_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) moves on to the payment form; other keys go through SoloDecimales.
            if (e.KeyChar == 13)
                t_formapago.Focus();
            else
                function.SoloDecimales(sender, e);
        }

        private void t_abono_Leave(object sender, EventArgs e)
        {
            // Normalises to two decimals, e.g. "12.5" becomes "12.50"; anything non-numeric
            // becomes "0.00".
            if (function.isDouble(t_abono.Text))
                t_abono.Text = Convert.ToDouble(t_abono.Text).ToString("####0.00");
            else
                t_abono.Text = "0.00";
        }

        private void t_formapago_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                b_aceptar.Focus();
        }
    }
}
