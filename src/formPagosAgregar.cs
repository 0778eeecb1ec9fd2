/*
 * Records one payment against a credit invoice, either adding a row to pagosdocumentorelacionado
 * or updating an existing one. The caller sets the public fields before showing the form, and in
 * edit mode Load copies them into the text boxes. In add mode, Buscar looks up the invoice by
 * folio and serie. It rejects the invoice if it is cancelled, not on credit, not stamped or owned
 * by another client; otherwise it fills UUID, balance, next installment number, currency and
 * exchange rate from the stored XML. Leave handlers reformat amounts and recompute the unpaid
 * balance. Aceptar validates the fields and runs an INSERT or an UPDATE, returning DialogResult.OK
 * only when that statement succeeds.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formPagosAgregar : Form
    {
        /// <summary>
        /// Written into the folio column of the inserted row, so the caller must set it before an
        /// add.
        /// </summary>
        public string m_foliop = "";
        /// <summary>
        /// Compared with the invoice's clave column during a search; m_nombremostrado below is used
        /// only in the mismatch message.
        /// </summary>
        public string m_cliente = "";
        /// <summary>
        /// Empty until a search succeeds in add mode, and Aceptar refuses to insert while it is
        /// empty; in edit mode the caller supplies it and Load splits it into folio and serie.
        /// </summary>
        public string m_foliodr = "";
        /// <summary>
        /// Used only as the WHERE key of the edit-mode UPDATE.
        /// </summary>
        public string m_id = "";
        public string m_impsalsoant = "";
        public string m_importe = "";
        public string m_uuid = "";
        public string m_numparcialidad = "";
        public string m_monedadr = "", m_tipocambiodr = "";
        /// <summary>
        /// Selects edit mode: Load fills the boxes and locks the search group, and Aceptar runs
        /// UPDATE instead of INSERT.
        /// </summary>
        public bool m_modifica = false;
        public string m_nombremostrado = "";
        /// <summary>
        /// Numbers parsed by the last recalculation; both are reset to 0 on every call.
        /// </summary>
        double m_importenuevo = 0, m_saldoant = 0;
        public formPagosAgregar()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Text that does not parse counts as 0. For example, saldo anterior 1500 with a blank
        /// importe shows 1500, and 1500 with 400 shows 1100.
        /// </summary>
        private void calculaimpsaldoinsoluto()
        {
            m_importenuevo = 0;
            m_saldoant = 0;

            if (function.isDouble(t_importe.Text))
                m_importenuevo = Convert.ToDouble(t_importe.Text);

            if (function.isDouble(t_saldoanterior.Text))
                m_saldoant = Convert.ToDouble(t_saldoanterior.Text);

            // The result can be negative; the edit-mode validation reads this box back.
            t_saldoinsoluto.Text = function.format_double((m_saldoant - m_importenuevo).ToString());
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// In add mode nothing is copied, and the data group stays hidden, as the designer sets it,
        /// until a search succeeds.
        /// </summary>
        private void formPagosAgregar_Load(object sender, EventArgs e)
        {
            if (m_modifica)
            {
                t_foliofactura.Text = function.RecuperaFolio(m_foliodr);
                t_facturaserie.Text = function.RecuperaSerie(m_foliodr);
                t_importe.Text = m_importe;
                t_uuid.Text = m_uuid;
                t_saldoanterior.Text = m_impsalsoant;
                t_parcialidad.Text = m_numparcialidad;
                t_moneda.Text = m_monedadr;
                t_tipocambio.Text = m_tipocambiodr;

                gb_datos.Visible = true;
                // Locking the search group keeps the linked invoice from changing once its data is
                // shown.
                gb_folioserie.Enabled = false;

            }

            // Runs in both modes so the unpaid box matches whatever was loaded.
            calculaimpsaldoinsoluto();

        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. A'B
        /// becomes A''B; null becomes an empty string.
        /// </summary>
        private static string sqlTexto(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Checks run in order, and the first one that fails shows its message and stops, so
        /// nothing is written.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (!m_modifica)
            {
                if (m_foliodr == "")
                {
                    MessageBox.Show("Debe buscar los datos de una factura para continuar.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_foliofactura.Focus();
                }
                else if (t_saldoanterior.Text == "" || t_importe.Text == "" || t_parcialidad.Text == "")
                {
                    MessageBox.Show("Los campos num parcialidad, importe y saldo anterior no aceptan un argumento vacío.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else if (function.isDouble(t_importe.Text) == false || Convert.ToDouble(t_importe.Text) <= 0)
                {
                    MessageBox.Show("El importe del pago debe ser mayor a 0.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else if (function.isDouble(t_saldoanterior.Text) == false || Convert.ToDouble(t_saldoanterior.Text) <= 0)
                {
                    MessageBox.Show("El saldo anterior del pago debe ser mayor a 0.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else if (Convert.ToDouble(t_saldoanterior.Text) - Convert.ToDouble(t_importe.Text) < 0)
                {
                    MessageBox.Show("El saldoinsoluto no puede ser menor a 0.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else if (function.Islong(t_parcialidad.Text) == false || Convert.ToInt32(t_parcialidad.Text) <= 0)
                {
                    MessageBox.Show("El numero de parcialidad debe ser mayor a 0.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else
                {
                    // metododepagodr is always 'PPD'. If ejecuta returns false, the form stays
                    // open with the entered values.
                    if (function.ejecuta("INSERT INTO pagosdocumentorelacionado (folio, foliodr, iddocumento, numparcialidad, importe, impsaldoant, metododepagodr, monedadr, tipocambiodr) VALUES (" +
                                                                  "'" + sqlTexto(m_foliop) + "','" +
                                                                  sqlTexto(m_foliodr) + "','" +
                                                                  sqlTexto(t_uuid.Text) + "','" +
                                                                  t_parcialidad.Text + "','" +
                                                                  t_importe.Text + "','" +
                                                                  t_saldoanterior.Text + "','" + "PPD','" +
                                                                  sqlTexto(t_moneda.Text) + "', '" +
                                                                  sqlTexto(t_tipocambio.Text) + "')"))
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }

            else
            {
                //MODIFICA
                if (t_saldoanterior.Text == "" || t_importe.Text == "" || t_parcialidad.Text == "")
                {
                    MessageBox.Show("Los campos num parcialidad, importe y saldo anterior no aceptan un argumento vacío.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else if (function.isDouble(t_importe.Text) == false || Convert.ToDouble(t_importe.Text) <= 0)
                {
                    MessageBox.Show("El importe del pago debe ser mayor a 0.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else if (function.isDouble(t_saldoanterior.Text) == false || Convert.ToDouble(t_saldoanterior.Text) <= 0)
                {
                    MessageBox.Show("El saldo anterior del pago debe ser mayor a 0.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else if (Convert.ToDouble(t_saldoinsoluto.Text) < 0)
                {
                    MessageBox.Show("El saldoinsoluto no puede ser menor a 0.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else if (function.Islong(t_parcialidad.Text) == false || Convert.ToInt32(t_parcialidad.Text) <= 0)
                {
                    MessageBox.Show("El numero de parcialidad debe ser mayor a 0.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_importe.Focus();
                }
                else
                {
                    // Only importe, numparcialidad and impsaldoant are changed; UUID, currency and
                    // exchange rate keep their stored values.
                    if (function.ejecuta("UPDATE pagosdocumentorelacionado SET importe = " + t_importe.Text + ", numparcialidad = " + t_parcialidad.Text + ", impsaldoant= " + t_saldoanterior.Text + "  " +
                                                                  " WHERE id = " + m_id))
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the folio box is empty.
        /// </summary>
        private void b_buscar_Click(object sender, EventArgs e)
        {
            if (t_foliofactura.Text != "")
            {
                // abonado is the sum of importe over the invoice's existing payment rows and
                // parcialidades is their count; with no payments the sum has no value and is
                // treated as 0 below when it does not parse.
                System.Data.DataTable dt = function.inicia("SELECT *, (SELECT SUM(importe) FROM pagosdocumentorelacionado WHERE foliodr = facturasventa.folio) AS abonado, (SELECT COUNT(id) FROM pagosdocumentorelacionado WHERE foliodr = facturasventa.folio) AS parcialidades FROM facturasventa WHERE folio='" +
                                                                        sqlTexto(function.GeneraFolio(t_foliofactura.Text, t_facturaserie.Text)) + "'", "facturaoriginal");
                if (dt.Rows.Count > 0)
                {
                    // Rejections in order: cancelled, condicion other than "1", then no stored XML
                    // or cfdi not True.
                    if (dt.Rows[0]["cancelada"].ToString() == "True")
                    {
                        MessageBox.Show("La factura que desea buscar ya ha sido cancelada.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (dt.Rows[0]["condicion"].ToString() != "1")
                    {
                        MessageBox.Show("La factura que desea buscar no está a crédito.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (dt.Rows[0]["facturaxml"].ToString() == "" || dt.Rows[0]["cfdi"].ToString() != "True")
                    {
                        MessageBox.Show("La factura que desea buscar no está timbrada.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The stored XML is written to a file in the startup folder, overwriting it on
                    // each search, because the reader below takes a path.
                    System.IO.File.WriteAllText(Application.StartupPath + "\\facturaoriginal.xml", dt.Rows[0]["facturaxml"].ToString(), System.Text.Encoding.UTF8);

                    CFDIV33 var = CFDIV33.LeerCFDIdeXML33(Application.StartupPath + "\\facturaoriginal.xml");

                    // The client check runs only after the XML has been written and parsed.
                    if (m_cliente != dt.Rows[0]["clave"].ToString())
                    {
                        MessageBox.Show("La factura que desea buscar no pertenece al cliente " + m_nombremostrado + ".", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Set only after every check has passed, so a rejected search leaves it empty
                    // in add mode.
                    m_foliodr = function.GeneraFolio(t_foliofactura.Text, t_facturaserie.Text);
                    t_uuid.Text = var.Complemento.TimbreFiscalDigital.UUID;
                    // Previous balance is Total minus abonado, and importe defaults to the same
                    // amount; e.g. Total 1160 with 400 paid puts 760 in both boxes, so the unpaid
                    // balance starts at 0.
                    t_importe.Text = t_saldoanterior.Text = function.format_double(((function.isDouble(var.Total) ? Convert.ToDouble(var.Total) : 0) - (function.isDouble(dt.Rows[0]["abonado"].ToString()) ? Convert.ToDouble(dt.Rows[0]["abonado"].ToString()) : 0)).ToString());
                    // Next installment is the existing count plus one; e.g. two earlier payments
                    // give 3.
                    t_parcialidad.Text = ((function.isDouble(dt.Rows[0]["parcialidades"].ToString()) ? Convert.ToDouble(dt.Rows[0]["parcialidades"].ToString()) : 0) + 1).ToString();
                    t_moneda.Text = var.Moneda;
                    // A missing TipoCambio is shown as "0".
                    if(var.TipoCambio != null)
                        t_tipocambio.Text = var.TipoCambio;
                    else
                        t_tipocambio.Text = "0";

                    gb_datos.Visible = true;
                    gb_folioserie.Enabled = false;
                }
                else
                {
                    MessageBox.Show("No se encontró la factura original al que se le va a registrar el cfdi de pago.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reformats on leaving the box and refreshes the unpaid balance.
        /// </summary>
        private void t_importe_Leave(object sender, EventArgs e)
        {
            t_importe.Text = function.format_double(t_importe.Text);
            calculaimpsaldoinsoluto();
        }

        /// <summary>
        /// Same as importe: reformat, then recompute.
        /// </summary>
        private void t_saldoanterior_Leave(object sender, EventArgs e)
        {
            t_saldoanterior.Text = function.format_double(t_saldoanterior.Text);
            calculaimpsaldoinsoluto();
        }

        /// <summary>
        /// Enter moves focus along parcialidad, saldo anterior, importe and then Aceptar; other
        /// keys are filtered through function.str_num.
        /// </summary>
        private void t_parcialidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                t_saldoanterior.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        /// <summary>
        /// Text that Islong rejects is cleared rather than kept.
        /// </summary>
        private void t_parcialidad_Leave(object sender, EventArgs e)
        {
            if (function.Islong(t_parcialidad.Text) == false)
                t_parcialidad.Clear();
        }

        private void t_saldoanterior_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                t_importe.Focus();
        }

        private void t_importe_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                b_aceptar.Focus();
        }

        /// <summary>
        /// Enter moves to serie and then to Buscar; other keys are filtered like parcialidad.
        /// </summary>
        private void t_foliofactura_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                t_facturaserie.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        private void t_facturaserie_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                b_buscar.Focus();
        }

        /// <summary>
        /// A folio that Islong rejects is cleared, so the search is skipped.
        /// </summary>
        private void t_foliofactura_Leave(object sender, EventArgs e)
        {
            if (function.Islong(t_foliofactura.Text) == false)
                t_foliofactura.Clear();
        }

        /// <summary>
        /// Normalizes the serie with formato_textbox before it is combined with the folio.
        /// </summary>
        private void t_facturaserie_Leave(object sender, EventArgs e)
        {
            t_facturaserie.Text = function.formato_textbox(t_facturaserie.Text);
        }
    }
}
