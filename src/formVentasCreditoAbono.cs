/*
 * Shows a dialog that takes a payment amount and a payment method. Depending on how the caller set
 * its fields, it either writes the payment to the cobranza table and adjusts the running cobrado
 * total in cajacomplemento, or hands the values back through Globales. The caller fills the public
 * m_ fields before showing the form. Load copies them into the controls, and Aceptar applies them,
 * then closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace TeldaLor
{
    public partial class formVentasCreditoAbono : Form
    {
        /// <summary>
        /// Starting text for the amount box. In edit mode it holds the amount already recorded,
        /// which is why Aceptar applies only the difference from it.
        /// </summary>
        public string m_cantidad = "0.00";
        public string m_proviene = "";
        public string m_folio = "";
        public string m_serie = "";
        public string m_clave = "";
        public string m_funcion = "";
        public string m_id = "";
        public string m_formapago = "";

        public formVentasCreditoAbono()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, so a'b becomes
        /// a''b. Null becomes an empty string.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void formVentasCreditoAbono_Load(object sender, EventArgs e)
        {
            // Picks the first method before anything else so the drop-down list never starts
            // blank. In Modificar mode, SelectedItem then replaces it when m_formapago matches an
            // item.
            t_formapago.SelectedIndex = 0;
            t_abono.Text = m_cantidad;
            if (m_funcion == "Modificar")
            {
                t_formapago.SelectedItem = m_formapago;
                if (Globales.mp_clave == "0307")
                    t_abono.Enabled = false;
            }
            else if (Globales.mp_clave == "0307")
            {
                String sql = "SELECT total, cobrado, (total-cobrado) AS saldo FROM cajacomplemento WHERE folio='" + EscaparSql(m_folio) + "' AND serie='" + EscaparSql(m_serie) + "'";
                var tabla = function.inicia(sql, "agregar");
                sql = "SELECT fecha FROM cobranza WHERE folio='" + EscaparSql(m_folio) + "' AND serie='" + EscaparSql(m_serie) + "'";
                var tablaCobranza = function.inicia(sql, "agregar");
                // The amount is chosen by how many cobranza rows already exist. With none it is
                // half the total, with one it is 30 percent, and with two it is the remaining
                // saldo. With a total of 1000 that gives 500, then 300, then whatever is left.
                // Three or more rows, or no cajacomplemento row, leave it at 0.
                double monto = 0;
                if(tabla.Rows.Count > 0) {
                    if (tablaCobranza.Rows.Count == 0)
                        monto = Convert.ToDouble(tabla.Rows[0]["total"].ToString()) * 0.5;
                    if(tablaCobranza.Rows.Count == 1)
                        monto = Convert.ToDouble(tabla.Rows[0]["total"].ToString()) * 0.3;
                    if(tablaCobranza.Rows.Count == 2)
                        monto = Convert.ToDouble(tabla.Rows[0]["saldo"].ToString());
                }
                t_abono.Text = function.format_double(monto.ToString());
                t_abono.Enabled = false;
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (m_proviene == "Por nota")
            {
                string l_cadena = "";
                if (m_funcion == "Agregar")
                {
                    // New payment row, with both dates written as dd/MM/yyyy text.
                    l_cadena = "INSERT INTO cobranza(folio,serie,clave,fecha,importe,caja,usuario,"
                    + "fechasistema,turno,formapago) VALUES('"
                    + EscaparSql(m_folio) + "', '"
                    + EscaparSql(m_serie) + "', '"
                    + EscaparSql(m_clave) + "', '"
                    + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "', '"
                    + EscaparSql(t_abono.Text) + "', '"
                    + Globales.mp_caja + "', '"               
                    + Globales.mp_usuario + "', '"
                    + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '"
                    + Globales.mp_turno + "', '"
                    + EscaparSql(t_formapago.Text) + "')";
                    function.inicia(l_cadena, "agregar");

                    double m_dcantidad = Convert.ToDouble(t_abono.Text);

                    // Adds the new payment to the amount already collected on the same folio and
                    // serie.
                    l_cadena = "UPDATE cajacomplemento SET cobrado= cobrado + (" + m_dcantidad +
                        ") WHERE folio='" + EscaparSql(m_folio) + "' AND serie='" + EscaparSql(m_serie) + "'";

                    function.inicia(l_cadena, "agregar");
                }
                else
                {
                    // Edit mode adds only the change. An old value of 300 and a new value of 250
                    // adds -50, and then the cobranza row is overwritten by Id.
                    double m_dcantidad = Convert.ToDouble(t_abono.Text) - Convert.ToDouble(m_cantidad);
                    l_cadena = "UPDATE cajacomplemento SET cobrado= cobrado + (" + m_dcantidad +
                        ") WHERE folio='" + EscaparSql(m_folio) + "' AND serie='" + EscaparSql(m_serie) + "'";
                    function.inicia(l_cadena, "agregar");

                    l_cadena = "UPDATE cobranza SET importe='" + EscaparSql(t_abono.Text) + "', formapago='" + EscaparSql(t_formapago.Text) + "' WHERE Id='" + EscaparSql(m_id) + "'";
                    function.inicia(l_cadena, "agregar");
                }
            }
            else if (m_proviene == "General")
            {
                // No database write here; the caller reads the values from Globales after the
                // dialog closes.
                Globales.mp_abono = t_abono.Text;
                Globales.mp_forma_pago = t_formapago.Text;
            }

            // OK is returned even when m_proviene matches neither branch.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void t_abono_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the payment method. Other keys are filtered by
            // function.SoloDecimales.
            if (e.KeyChar == 13)
                t_formapago.Focus();
            else
                function.SoloDecimales(sender, e);
        }

        private void t_abono_Leave(object sender, EventArgs e)
        {
            // Normalizes to two decimals, so 12.5 becomes 12.50. Anything that is not a number
            // resets to 0.00.
            if (function.isDouble(t_abono.Text))
                t_abono.Text = Convert.ToDouble(t_abono.Text).ToString("####0.00");
            else
                t_abono.Text = "0.00";
        }

        private void t_formapago_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to Aceptar without pressing it.
            if (e.KeyChar == 13)
                b_aceptar.Focus();
        }
    }
}
