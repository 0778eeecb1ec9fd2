/*
 * Builds a cash-register closing report for the till, date and shift typed in, prefilled from
 * Globales. Each total is its own aggregate query run through suma and set as a property on
 * FormReporteGenerico before ShowDialog; m_sql carries the grouped sales and m_sql_aux the article
 * list. Dates go into the SQL as MM/dd/yyyy between # signs, the Access date literal form,
 * whatever format the text box shows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Cash-register closing of one till, date and shift. The sums are the ones the shift close
    /// (formHerramientasCierre) shows; they go to FormReporteGenerico as text parameters, the sales
    /// by group or by VAT rate as "DataSet1" and, when asked for, the articles sold as
    /// "DataSetart".
    /// </summary>
    public partial class formReporteCorteCajaFiltro : Form
    {
        /// <summary>
        /// The grouped query built on the last print; empty until then.
        /// </summary>
        private string m_sql = "";

        public formReporteCorteCajaFiltro()
        {
            InitializeComponent();
        }

        private void formReporteCorteCajaFiltro_Load(object sender, EventArgs e)
        {
            t_fecha.Text = function.fechacorta(Globales.mp_fecha);
            t_caja.Text = Globales.mp_caja;
            t_turno.Text = Globales.mp_turno.ToString();
            r_grupo.Checked = true;
            ch_articulos.Checked = true;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The first column of the first row of m_consulta as an amount "####0.00"; an empty sum
        /// is "0.00".
        /// </summary>
        private string suma(string m_consulta)
        {
            // Runs the query through function.inicia; a failed query, no rows or a NULL sum all
            // give "0.00". A sum of 1234.5 gives "1234.50".
            DataTable dt = function.inicia(m_consulta, "corte");
            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
                return Convert.ToDouble(dt.Rows[0][0].ToString()).ToString("####0.00");
            return "0.00";
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // All three fields are checked before any query is built, since each is written
            // straight into the SQL.
            if (!function.IsDate(t_fecha.Text) || !function.isInt(t_caja.Text) || !function.isInt(t_turno.Text))
            {
                MessageBox.Show("Escriba la fecha, la caja y el turno del corte.", Globales.titulo_mensaje);
                t_fecha.Focus();
                return;
            }
            string fecha = Convert.ToDateTime(t_fecha.Text).ToString("MM/dd/yyyy");
            int caja = Convert.ToInt32(t_caja.Text);
            int turno = Convert.ToInt32(t_turno.Text);

            // Line amount after a percentage discount: 3 at 50.00 with descuento 10 gives 150 − 15
            // = 135; with no discount it stays 150.
            string m_importe = "IIF(caja.descuento>0, (caja.cantidad*caja.precio) - (caja.cantidad*caja.precio*caja.descuento/100), (caja.cantidad*caja.precio))";
            // As in the shift close, the sales of the shift are all its lines; the cancelled ones
            // are given apart in Cancelacion, by the date and shift of the cancellation.
            string m_condicion = " WHERE caja.fecha=#" + fecha + "# AND caja.turno=" + turno + " AND caja.caja=" + caja;
            // Ends in "formapago=", so each call below appends one quoted payment form; the join
            // matches a sale line to its complement by both folio and serie.
            string m_ventas_forma = "SELECT SUM(" + m_importe + ") AS importe FROM caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie=cajacomplemento.serie)" + m_condicion + " AND cajacomplemento.formapago=";

            FormReporteGenerico formulario = new FormReporteGenerico();
            // The opening cash comes from resumenturno for the same till, date and shift.
            formulario.m_caja_inicial = suma("SELECT SUM(cajainicial) AS importe FROM resumenturno WHERE fecha=#" + fecha + "# AND turno=" + turno + " AND caja=" + caja);
            formulario.m_credito = suma(m_ventas_forma + "'CREDITO'");
            formulario.m_tarjetacredito = suma(m_ventas_forma + "'TARJETA CREDITO'");
            formulario.m_tarjetadebito = suma(m_ventas_forma + "'TARJETA DEBITO'");
            formulario.m_cheque = suma(m_ventas_forma + "'CHEQUE'");
            formulario.m_transferencia = suma(m_ventas_forma + "'TRANSFERENCIA'");
            // Customer payments and supplier payments count only when made in EFECTIVO.
            formulario.m_cobranza = suma("SELECT SUM(importe) AS importe FROM cobranza WHERE fecha=#" + fecha + "# AND turno=" + turno + " AND formapago='EFECTIVO' AND caja=" + caja);
            formulario.m_pagos = suma("SELECT SUM(importe) AS importe FROM pagos WHERE fecha=#" + fecha + "# AND turno=" + turno + " AND formapago='EFECTIVO' AND caja=" + caja);
            formulario.m_egresos = suma("SELECT SUM(importe) AS importe FROM egresos WHERE fecha=#" + fecha + "# AND turno=" + turno + " AND caja=" + caja);
            // Cancellations are picked by canceladofecha and canceladoturno, so a sale from
            // another day cancelled in this shift counts here.
            formulario.m_cancelacion = suma("SELECT SUM(" + m_importe + ") AS importe FROM caja WHERE canceladofecha=#" + fecha + "# AND canceladoturno=" + turno + " AND caja=" + caja);

            if (r_tasaiva.Checked)
            {
                // Prices carry their VAT (caja.iva is the rate, 0 when exempt) and, inside the
                // price without VAT, their IEPS (caja.ieps is the rate).
                formulario.m_tipo = "tasa iva";
                formulario.m_ventas_excento = suma("SELECT SUM(" + m_importe + ") AS importe FROM caja" + m_condicion + " AND caja.iva=0");
                formulario.m_ventas_iva = suma("SELECT SUM(" + m_importe + ") AS importe FROM caja" + m_condicion + " AND caja.iva>0");
                // VAT is taken back out of a VAT-inclusive amount: 116.00 at 16 gives 116 × 16 /
                // 116 = 16.00.
                formulario.m_iva = suma("SELECT SUM(" + m_importe + " * caja.iva / (100 + caja.iva)) AS importe FROM caja" + m_condicion + " AND caja.iva>0");
                // First the VAT is removed, 116 × 100 / 116 = 100, then the IEPS inside that: at 8
                // it is 100 × 8 / 108 ≈ 7.41.
                formulario.m_ieps = suma("SELECT SUM((" + m_importe + " * 100 / (100 + caja.iva)) * caja.ieps / (100 + caja.ieps)) AS importe FROM caja" + m_condicion + " AND caja.ieps>0");
                // One row per VAT rate, exempt lines included under rate 0.
                m_sql = "SELECT caja.iva AS tasa, SUM(caja.cantidad) AS cantidad, SUM(" + m_importe + ") AS importe FROM caja" + m_condicion + " GROUP BY caja.iva ORDER BY caja.iva";
            }
            else
            {
                formulario.m_tipo = "grupo";
                // The LEFT JOINs keep lines whose code has no article or whose article has no
                // group; they are summed under a null group description.
                m_sql = "SELECT grupos.descripcion AS grupo, SUM(caja.cantidad) AS cantidad, SUM(" + m_importe + ") AS importe FROM (caja LEFT JOIN articulos ON caja.codigo=articulos.codigo) LEFT JOIN grupos ON articulos.grupo=grupos.grupo" + m_condicion + " GROUP BY grupos.descripcion ORDER BY grupos.descripcion";
            }

            // Without the articles the viewer binds an empty "DataSetart".
            if (ch_articulos.Checked)
                formulario.m_sql_aux = "SELECT SUM(caja.cantidad) AS total, caja.descripcion AS descripcion, SUM(" + m_importe + ") AS importe FROM caja" + m_condicion + " GROUP BY caja.descripcion ORDER BY caja.descripcion";

            // The title uses the typed date in short form, not the MM/dd/yyyy text used in the
            // SQL.
            Globales.mp_nombre_reporte_teldalor = "Corte de caja " + caja + " del " + function.fechacorta(t_fecha.Text) + ", turno " + turno;
            formulario.m_sql = m_sql;
            formulario.ShowDialog();
        }

        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) reformats a valid date in short form and moves on to the till; an invalid
            // one is left for the Leave handler.
            if (e.KeyChar == (char)13)
            {
                if (function.IsDate(t_fecha.Text))
                    t_fecha.Text = function.fechacorta(t_fecha.Text);
                t_caja.Focus();
            }
        }

        private void t_fecha_Leave(object sender, EventArgs e)
        {
            // A non-empty invalid date is cleared and focus kept; an empty field may be left and
            // is caught when printing.
            if (!function.IsDate(t_fecha.Text) && t_fecha.Text != "")
            {
                t_fecha.Text = "";
                t_fecha.Focus();
            }
        }

        private void t_caja_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Other keys go to function.SoloEnteros, which filters what may be typed.
            if (e.KeyChar == (char)13)
                t_turno.Focus();
            else
                function.SoloEnteros(sender, e);
        }

        private void t_turno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                b_imprimir.Focus();
            else
                function.SoloEnteros(sender, e);
        }
    }
}
