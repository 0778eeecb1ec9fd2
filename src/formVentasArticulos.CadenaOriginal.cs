/*
 * Builds the pipe-delimited original string for a sale invoice or credit note, and prints that
 * document. GeneraCadenaOriginal reads form text boxes, the emitter settings in Globales and the
 * selected client's row. It checks the required data and stops at the first gap, showing a message
 * and returning an empty string. Along the way it writes the receptor fields into Globales,
 * rebuilds m_Traslados and may save a looked-up unit back to the database. Printing writes the
 * stored stamped XML to disk and branches on its version, or prints an unsealed report when there
 * is no stamped XML.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using TeldaLor;
using Microsoft.Reporting.WinForms;

using System.Xml.XPath;

namespace TeldaLor
{
    public partial class formVentasArticulos : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each piece is first built as a string that already starts with "|", or is left empty
        /// when an optional value is blank, so concatenating them never produces an empty "||" slot
        /// mid-string. After validation the pieces are appended in a fixed order between a leading
        /// "||" and a trailing "||". An empty return value means validation or a database step
        /// failed.
        /// </summary>
        private string GeneraCadenaOriginal()
        {
            string m_version = "3.2";
            // The date is formatted to the second with a literal "T" separator and no time zone
            // suffix.
            string m_fecha = "|" + m_fechafactura.ToString("yyyy-MM-ddTHH:mm:ss");
            string m_tipocomprobante = "";
            // Invoices map to "|ingreso" and credit notes to "|egreso". Any other sale type leaves
            // the piece empty, so no voucher-type field is written at all.
            if (m_tipoventa == Globales.m_facturas)
                m_tipocomprobante = "|ingreso";
            else
                if (m_tipoventa == Globales.m_notascredito)
                m_tipocomprobante = "|egreso";
            string m_formapago = "|Pago en una sola exhibición";
            string m_nocertificado = "";
            string m_subtotal = t_subtotal.Text.Trim() != "" ? "|" + Convert.ToDouble(t_subtotal.Text).ToString("####0.00") : "|0.00";
            // A zero discount gives the same "|0.00" that formatting zero would produce, so the
            // output is identical either way.
            string m_descuento = m_totaldescuento != 0 ? "|" + m_totaldescuento.ToString("####0.00") : "|0.00";
            string m_tipocambio = "|1.00";
            string m_moneda = "|MXN";
            string m_total = t_total.Text.Trim() != "" ? "|" + Convert.ToDouble(t_total.Text).ToString("####0.00") : "|0.00";
            string m_metodopago = "|" + FormatoCadenaOriginal(m_metodopagocodigo);
            // The expedition place joins the emitter's locality and state with one space, each
            // normalized first. For example, "Monterrey" and "Nuevo León" give "|Monterrey Nuevo
            // León".
            string m_ubicacionexpedicion = "|" + FormatoCadenaOriginal(Globales.m_localidademisor) + " " + FormatoCadenaOriginal(Globales.m_estadoemisor);
            // The payment account is optional and disappears from the string entirely when the box
            // is blank.
            string m_numctapago = t_ctapago.Text.Trim() != "" ? "|" + FormatoCadenaOriginal(t_ctapago.Text) : "";
            // This piece and the next four are always empty, so they add nothing when appended.
            string m_confirmacion = "";
            string m_incluyeaddenda = "";
            string m_addenda = "";
            string m_leyendahonorariosdedicacion = "";
            string m_enajenaciondegravado = "";
            string m_rfcemisor = "|" + FormatoCadenaOriginal(Globales.m_rfcemisor);
            // Unlike the address fields below, the owner name is compared without Trim, so a value
            // made only of spaces still produces "|" followed by an empty normalized name.
            string m_nombre = Globales.mp_propietario != "" ? "|" + FormatoCadenaOriginal(Globales.mp_propietario) : "";
            // Each emitter address part follows the same rule: it is normalized and prefixed when
            // non-blank, and empty otherwise, so missing parts vanish from the sequence.
            string m_direccionfiscalcalle = Globales.m_calleemisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_calleemisor) : "";
            string m_direccionfiscalnoExterior = Globales.m_numexterioremisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_numexterioremisor) : "";
            string m_direccionfiscalnoInterior = Globales.m_numinterioremisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_numinterioremisor) : "";
            string m_direccionfiscalcolonia = Globales.m_coloniaemisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_coloniaemisor) : "";
            string m_direccionfiscallocalidad = Globales.m_localidademisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_localidademisor) : "";
            string m_direccionfiscalreferencia = Globales.m_referenciaemisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_referenciaemisor) : "";
            string m_direccionfiscalmunicipio = Globales.m_municipioemisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_municipioemisor) : "";
            string m_direccionfiscalestado = Globales.m_estadoemisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_estadoemisor) : "";
            // A blank emitter country falls back to Globales.m_paispredeterminado, which is
            // appended as is, without FormatoCadenaOriginal.
            string m_direccionfiscalpais = Globales.m_paisemisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_paisemisor) : "|" + Globales.m_paispredeterminado;
            string m_direccionfiscalcodigoPostal = Globales.m_cpemisor.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_cpemisor) : "";
            string m_expedidoencalle = Globales.m_calleexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_calleexpedicion) : "";
            string m_expedidoennoExterior = Globales.m_numexteriorexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_numexteriorexpedicion) : "";
            string m_expedidoennoInterior = Globales.m_numinteriorexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_numinteriorexpedicion) : "";
            string m_expedidoencolonia = Globales.m_coloniaexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_coloniaexpedicion) : "";
            string m_expedidoenlocalidad = Globales.m_localidadexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_localidadexpedicion) : "";
            string m_expedidoenreferencia = Globales.m_referenciaexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_referenciaexpedicion) : "";
            string m_expedidoenmunicipio = Globales.m_municipioexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_municipioexpedicion) : "";
            string m_expedidoenestado = Globales.m_estadoexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_estadoexpedicion) : "";
            string m_expedidoenpais = "";
            // The expedition country is written only when Globales.m_tienedomicilioexpedicion is
            // set. The other expedition parts above and below are written whenever they are
            // non-blank, whatever the flag.
            if (Globales.m_tienedomicilioexpedicion) m_expedidoenpais = Globales.m_paisexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_paisexpedicion) : "|" + Globales.m_paispredeterminado;
            string m_expedidoencodigoPostal = Globales.m_cpexpedicion.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_cpexpedicion) : "";
            // Up to three regimes are chained as separate fields, skipping blanks. For example,
            // regimes "A", blank and "C" give "|A|C".
            string m_regimenfiscal = Globales.m_regimen1.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_regimen1) : "";
            m_regimenfiscal += Globales.m_regimen2.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_regimen2) : "";
            m_regimenfiscal += Globales.m_regimen3.Trim() != "" ? "|" + FormatoCadenaOriginal(Globales.m_regimen3) : "";
            // The client key text is put into the filter unquoted, so it must form a valid
            // comparison against the clave column. Every later read uses mdr_fila[0], so a
            // matching row must exist, or an IndexOutOfRangeException is thrown.
            DataRow[] mdr_fila = m_tbclientes.Select("clave=" + t_clave_cliente.Text);
            // The receptor values are stored in Globales rather than in locals, already carrying
            // their "|" prefix. They keep these values after the method returns, even when
            // validation later fails.
            Globales.m_rfcreceptor = t_rfc.Text.Trim() != "" ? "|" + FormatoCadenaOriginal(t_rfc.Text) : "";
            Globales.m_nombrereceptor = cb_cliente.Text.Trim() != "" ? "|" + FormatoCadenaOriginal(cb_cliente.Text) : "";
            // The receptor counts as having an address when any one of the ten address columns is
            // non-blank. The flag then decides whether street, municipality, state and postal code
            // are required further down.
            if (mdr_fila[0]["calle"].ToString().Trim() != "" || mdr_fila[0]["numeroexterior"].ToString().Trim() != "" || mdr_fila[0]["numerointerior"].ToString().Trim() != "" || mdr_fila[0]["colonia"].ToString().Trim() != "" || mdr_fila[0]["ciudad"].ToString().Trim() != "" || mdr_fila[0]["referencia"].ToString().Trim() != "" || mdr_fila[0]["municipio"].ToString().Trim() != "" || mdr_fila[0]["estado"].ToString().Trim() != "" || mdr_fila[0]["pais"].ToString().Trim() != "" || mdr_fila[0]["cp"].ToString().Trim() != "")
            {
                m_tienedomicilioreceptor = true;
            }
            else
                m_tienedomicilioreceptor = false;
            Globales.m_callereceptor = mdr_fila[0]["calle"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["calle"].ToString()) : "";
            Globales.m_numexteriorreceptor = mdr_fila[0]["numeroexterior"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["numeroexterior"].ToString()) : "";
            Globales.m_numinteriorreceptor = mdr_fila[0]["numerointerior"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["numerointerior"].ToString()) : "";
            Globales.m_coloniareceptor = mdr_fila[0]["colonia"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["colonia"].ToString()) : "";
            Globales.m_localidadreceptor = mdr_fila[0]["ciudad"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["ciudad"].ToString()) : "";
            Globales.m_referenciareceptor = mdr_fila[0]["referencia"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["referencia"].ToString()) : "";
            Globales.m_municipioreceptor = mdr_fila[0]["municipio"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["municipio"].ToString()) : "";
            Globales.m_estadoreceptor = mdr_fila[0]["estado"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["estado"].ToString()) : "";
            // As with the emitter, a blank client country falls back to the default country,
            // unnormalized.
            Globales.m_paisreceptor = mdr_fila[0]["pais"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["pais"].ToString()) : "|" + Globales.m_paispredeterminado;
            Globales.m_cpreceptor = mdr_fila[0]["cp"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(mdr_fila[0]["cp"].ToString()) : "";
            // These concept holders are reassigned on each pass of the items loop below, so their
            // starting values never reach the output.
            string m_cantidad = "";
            string m_unidad = "|";
            string m_noidentificacion = "";
            string m_descripcion = "|";
            string m_valorunitario = "";
            string m_importe = "";
            string m_cuentapredial = "";
            string m_numero = "";
            // The checks run in a fixed order, and only the first failing one is reported. Each
            // failure shows an error box and returns "", so the caller has to treat an empty
            // result as "nothing to seal".
            if (m_metodopago.Trim() == "")
            {
                MessageBox.Show("Debe especificar el método de pago.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Focus moves to the payment-form box so the user can correct the value there.
                t_formapago.Focus();
                return "";
            }
            if (m_ubicacionexpedicion.Trim() == "")
            {
                MessageBox.Show("Debe especificar el municipio y el estado en los datos de la empresa (emisor).", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            if (m_rfcemisor.Trim() == "")
            {
                MessageBox.Show("Debe especificar el rfc del contribuyente en los datos de la empresa (emisor).", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            // The emitter's street, municipality, state and postal code are required only when the
            // emitter is flagged as having a fiscal address. Number, colony, locality and
            // reference stay optional either way.
            if (Globales.m_tienedomicilioemisor)
            {
                if (m_direccionfiscalcalle.Trim() == "")
                {
                    MessageBox.Show("Debe especificar la calle del domicilio fiscal del contribuyente en los datos de la empresa (emisor).", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                if (m_direccionfiscalmunicipio.Trim() == "")
                {
                    MessageBox.Show("Debe especificar el municipio del domicilio fiscal del contribuyente en los datos de la empresa (emisor).", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                if (m_direccionfiscalestado.Trim() == "")
                {
                    MessageBox.Show("Debe especificar el estado del domicilio fiscal del contribuyente en los datos de la empresa (emisor).", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                if (m_direccionfiscalcodigoPostal.Trim() == "")
                {
                    MessageBox.Show("Debe especificar el código postal del domicilio fiscal del contribuyente en los datos de la empresa (emisor).", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
            }
            // The expedition address follows the same rule, gated by its own flag.
            if (Globales.m_tienedomicilioexpedicion)
            {
                if (m_expedidoencalle.Trim() == "")
                {
                    MessageBox.Show("Debe especificar la calle del lugar de expedición del comprobante en los datos de la empresa.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                if (m_expedidoenmunicipio.Trim() == "")
                {
                    MessageBox.Show("Debe especificar el municipio del lugar de expedición del comprobante en los datos de la empresa.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                if (m_expedidoenestado.Trim() == "")
                {
                    MessageBox.Show("Debe especificar el estado del lugar de expedición del comprobante en los datos de la empresa.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                if (m_expedidoencodigoPostal.Trim() == "")
                {
                    MessageBox.Show("Debe especificar el código postal del lugar de expedición del comprobante en los datos de la empresa.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
            }
            // The check passes when at least one of the three regimes is non-blank.
            if (m_regimenfiscal.Trim() == "")
            {
                MessageBox.Show("Debe especificar el régimen fiscal del contribuyente en los datos de la empresa.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            if (Globales.m_rfcreceptor.Trim() == "")
            {
                MessageBox.Show("Debe especificar el rfc del receptor en el catálogo de clientes.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            // The check uses the flag computed from the client row, so a client with no address
            // data at all passes without these four checks.
            if (m_tienedomicilioreceptor)
            {
                if (Globales.m_callereceptor.Trim() == "")
                {
                    MessageBox.Show("Debe especificar la calle del domicilio del receptor en el catálogo de clientes.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                if (Globales.m_municipioreceptor.Trim() == "")
                {
                    MessageBox.Show("Debe especificar el municipio del domicilio del receptor en el catálogo de clientes.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                if (Globales.m_estadoreceptor.Trim() == "")
                {
                    MessageBox.Show("Debe especificar el estado del domicilio del receptor en el catálogo de clientes.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                if (Globales.m_cpreceptor.Trim() == "")
                {
                    MessageBox.Show("Debe especificar el código postal del domicilio del receptor en el catálogo de clientes.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
            }
            // There must be at least one item row, and the message uses the document's singular
            // name.
            if (m_tbfacturaarticulos.Rows.Count == 0)
            {
                MessageBox.Show("Debe agregar artículos a la " + m_nombresingular + ".", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            // A RichTextBox is used as the accumulator, and each += reads and reassigns its Text
            // property. The string starts with the opening "||".
            RichTextBox tb_tmp = new RichTextBox();
            tb_tmp.Text = "||";
            tb_tmp.Text += m_version;
            tb_tmp.Text += m_fecha;
            tb_tmp.Text += m_tipocomprobante;
            tb_tmp.Text += m_formapago;
            tb_tmp.Text += m_nocertificado;
            tb_tmp.Text += m_subtotal;
            tb_tmp.Text += m_descuento;
            tb_tmp.Text += m_tipocambio;
            tb_tmp.Text += m_moneda;
            tb_tmp.Text += m_total;
            tb_tmp.Text += m_metodopago;
            tb_tmp.Text += m_ubicacionexpedicion;
            tb_tmp.Text += m_numctapago;
            tb_tmp.Text += m_confirmacion;
            tb_tmp.Text += m_incluyeaddenda;
            tb_tmp.Text += m_addenda;
            tb_tmp.Text += m_leyendahonorariosdedicacion;
            tb_tmp.Text += m_enajenaciondegravado;
            tb_tmp.Text += m_rfcemisor;
            tb_tmp.Text += m_nombre;
            tb_tmp.Text += m_direccionfiscalcalle;
            tb_tmp.Text += m_direccionfiscalnoExterior;
            tb_tmp.Text += m_direccionfiscalnoInterior;
            tb_tmp.Text += m_direccionfiscalcolonia;
            tb_tmp.Text += m_direccionfiscallocalidad;
            tb_tmp.Text += m_direccionfiscalreferencia;
            tb_tmp.Text += m_direccionfiscalmunicipio;
            tb_tmp.Text += m_direccionfiscalestado;
            tb_tmp.Text += m_direccionfiscalpais;
            tb_tmp.Text += m_direccionfiscalcodigoPostal;
            tb_tmp.Text += m_expedidoencalle;
            tb_tmp.Text += m_expedidoennoExterior;
            tb_tmp.Text += m_expedidoennoInterior;
            tb_tmp.Text += m_expedidoencolonia;
            tb_tmp.Text += m_expedidoenlocalidad;
            tb_tmp.Text += m_expedidoenreferencia;
            tb_tmp.Text += m_expedidoenmunicipio;
            tb_tmp.Text += m_expedidoenestado;
            tb_tmp.Text += m_expedidoenpais;
            tb_tmp.Text += m_expedidoencodigoPostal;
            tb_tmp.Text += m_regimenfiscal;
            // The receptor fragments are read back from Globales, where they were set above.
            tb_tmp.Text += Globales.m_rfcreceptor;
            tb_tmp.Text += Globales.m_nombrereceptor;
            tb_tmp.Text += Globales.m_callereceptor;
            tb_tmp.Text += Globales.m_numexteriorreceptor;
            tb_tmp.Text += Globales.m_numinteriorreceptor;
            tb_tmp.Text += Globales.m_coloniareceptor;
            tb_tmp.Text += Globales.m_localidadreceptor;
            tb_tmp.Text += Globales.m_referenciareceptor;
            tb_tmp.Text += Globales.m_municipioreceptor;
            tb_tmp.Text += Globales.m_estadoreceptor;
            tb_tmp.Text += Globales.m_paisreceptor;
            tb_tmp.Text += Globales.m_cpreceptor;
            // En Conceptos
            for (int i = 0; i < m_tbfacturaarticulos.Rows.Count; i++)
            {
                // A row's unit comes from its own "unidad" column when that is non-blank.
                // Otherwise, when the row has a code, the unit is looked up in articulos and saved
                // to that row in facturaventaarticulos by id. Single quotes are doubled in the SQL
                // literals. A null lookup result or a failed update returns "" with no message
                // here.
                string m_unidad_concepto = "";
                if (m_tbfacturaarticulos.Rows[i]["unidad"].ToString().Trim() == "")
                {
                    if (m_tbfacturaarticulos.Rows[i]["codigo"].ToString().Trim() != "")
                    {
                        DataTable mdt_tbtabla = function.inicia("SELECT unidad FROM articulos  WHERE codigo='" + m_tbfacturaarticulos.Rows[i]["codigo"].ToString().Replace("'", "''") + "'", "articulos");
                        if (mdt_tbtabla == null) return "";
                        if (mdt_tbtabla.Rows.Count > 0)
                        {
                            m_unidad_concepto = mdt_tbtabla.Rows[0]["unidad"].ToString();
                            if (!function.ejecuta("UPDATE facturaventaarticulos SET unidad='" + m_unidad_concepto.Replace("'", "''") + "' WHERE id=" + m_tbfacturaarticulos.Rows[i]["id"].ToString()))
                                return "";
                        }
                    }
                }
                else
                    m_unidad_concepto = m_tbfacturaarticulos.Rows[i]["unidad"].ToString().Trim();
                // A row whose unit is still blank stops generation. This includes any row with
                // neither code nor unit that is not absorbed as a continuation of a previous
                // code-less row.
                if (m_unidad_concepto.Trim() == "")
                {
                    MessageBox.Show("No se ha especificado la unidad del articulo con código '" + m_tbfacturaarticulos.Rows[i]["codigo"].ToString() + "'");
                    return "";
                }
                // A row without a code starts a free-text concept. Its quantity gets two decimals,
                // where coded rows get three, and later continuation rows are merged into it.
                if (m_tbfacturaarticulos.Rows[i]["codigo"].ToString() == "")
                {
                    m_cantidad = m_tbfacturaarticulos.Rows[i]["cantidad"].ToString().Trim() != "" ? "|" + Convert.ToDouble(m_tbfacturaarticulos.Rows[i]["cantidad"].ToString()).ToString("####0.00") : "0.0";
                    m_unidad = m_unidad_concepto.Trim() != "" ? "|" + FormatoCadenaOriginal(m_unidad_concepto.ToString()) : "|NO APLICA";
                    m_noidentificacion = m_tbfacturaarticulos.Rows[i]["codigo"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(m_tbfacturaarticulos.Rows[i]["codigo"].ToString()) : "";
                    m_valorunitario = m_tbfacturaarticulos.Rows[i]["precio"].ToString().Trim() != "" ? "|" + Convert.ToDouble(m_tbfacturaarticulos.Rows[i]["precio"].ToString()).ToString("####0.00") : "0.00";
                    m_importe = m_tbfacturaarticulos.Rows[i]["importe"].ToString().Trim() != "" ? "|" + Convert.ToDouble(m_tbfacturaarticulos.Rows[i]["importe"].ToString()).ToString("####0.00") : "0.00";
                    m_cuentapredial = m_tbfacturaarticulos.Rows[i]["cuentapredial"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(m_tbfacturaarticulos.Rows[i]["cuentapredial"].ToString()) : "";
                    m_numero = "";
                    // Following rows with both code and unit blank are treated as continuation
                    // lines, and their descriptions are appended with single spaces. For example,
                    // rows ("", "SERV", "Consulta") and ("", "", "de seguimiento") become one
                    // concept, "Consulta de seguimiento".
                    int j = i;
                    string m_descripcion2 = m_tbfacturaarticulos.Rows[i]["descripcion"].ToString().Trim();
                    if (j < m_tbfacturaarticulos.Rows.Count - 1)
                    {
                        while (j < m_tbfacturaarticulos.Rows.Count - 1 && m_tbfacturaarticulos.Rows[j + 1]["codigo"].ToString().Trim() == "" && m_tbfacturaarticulos.Rows[j + 1]["unidad"].ToString().Trim() == "")
                        {
                            m_descripcion2 = m_descripcion2 + " " + m_tbfacturaarticulos.Rows[j + 1]["descripcion"].ToString().Trim();
                            j++;
                        }
                    }
                    m_descripcion = m_descripcion2 != "" ? "|" + FormatoCadenaOriginal(m_descripcion2) : "";
                    // Moving i to the last merged row makes the loop's i++ skip the continuation
                    // rows, so they are neither emitted again nor checked for a unit.
                    i = j;
                }
                else
                {
                    // Coded rows keep three decimals for quantity. For example, 2.5 becomes
                    // "|2.500", while price and amount use two.
                    m_cantidad = m_tbfacturaarticulos.Rows[i]["cantidad"].ToString().Trim() != "" ? "|" + Convert.ToDouble(m_tbfacturaarticulos.Rows[i]["cantidad"].ToString()).ToString("####0.000") : "0.0";
                    m_unidad = m_unidad_concepto.Trim() != "" ? "|" + FormatoCadenaOriginal(m_unidad_concepto.ToString()) : "|NO APLICA";
                    m_noidentificacion = m_tbfacturaarticulos.Rows[i]["codigo"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(m_tbfacturaarticulos.Rows[i]["codigo"].ToString()) : "";
                    m_descripcion = m_tbfacturaarticulos.Rows[i]["descripcion"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(m_tbfacturaarticulos.Rows[i]["descripcion"].ToString()) : "";
                    m_valorunitario = m_tbfacturaarticulos.Rows[i]["precio"].ToString().Trim() != "" ? "|" + Convert.ToDouble(m_tbfacturaarticulos.Rows[i]["precio"].ToString()).ToString("####0.00") : "0.00";
                    m_importe = m_tbfacturaarticulos.Rows[i]["importe"].ToString().Trim() != "" ? "|" + Convert.ToDouble(m_tbfacturaarticulos.Rows[i]["importe"].ToString()).ToString("####0.00") : "0.00";
                    m_cuentapredial = m_tbfacturaarticulos.Rows[i]["cuentapredial"].ToString().Trim() != "" ? "|" + FormatoCadenaOriginal(m_tbfacturaarticulos.Rows[i]["cuentapredial"].ToString()) : "";
                    m_numero = "";
                }
                // Each concept is written as quantity, unit, identification, description, unit
                // value, amount and property account, in that order. Empty optional pieces drop
                // out.
                tb_tmp.Text += m_cantidad + m_unidad + m_noidentificacion + m_descripcion + m_valorunitario + m_importe + m_cuentapredial;
            }
            // En Impuestos
            double m_totalretenidorIva = t_totalriva.Text != "" ? Convert.ToDouble(t_totalriva.Text) : 0;
            // Withheld IVA, then withheld ISR, are each written only when positive, followed by
            // their sum only when that is positive. For example, 16 and 10 give
            // "|IVA|16.00|ISR|10.00|26.00". With both zero, nothing is written.
            if (m_totalretenidorIva > 0)
            {
                string m_tipoimpuesto = "|IVA";
                string m_importeimpuesto = "|" + m_totalretenidorIva.ToString("####0.00");
                tb_tmp.Text += m_tipoimpuesto + m_importeimpuesto;
            }
            double m_totalretenidorIsr = t_totalrisr.Text != "" ? Convert.ToDouble(t_totalrisr.Text) : 0;
            if (m_totalretenidorIsr > 0)
            {
                string m_tipoimpuesto = "|ISR";
                string m_importeimpuesto = "|" + m_totalretenidorIsr.ToString("####0.00");
                tb_tmp.Text += m_tipoimpuesto + m_importeimpuesto;
            }
            double m_totalretenido = m_totalretenidorIva + m_totalretenidorIsr;
            if (m_totalretenido > 0)
            {
                tb_tmp.Text += "|" + m_totalretenido.ToString("####0.00");
            }
            // m_Traslados is cleared and rebuilt on every call, and always begins with exactly one
            // IVA entry. That entry has rate and amount 0 when total IVA is not positive.
            m_Traslados.Clear();
            double m_impuestoIVA = (t_totaliva.Text != "") ? Convert.ToDouble(t_totaliva.Text) : (double)0;
            if (m_impuestoIVA > 0)
            {
                Globales.ImpuestoTraslado mT = new Globales.ImpuestoTraslado();
                mT.impuesto = "IVA";
                // When IVA is positive, the percentage box must hold a parseable number.
                mT.tasa = Convert.ToDouble(t_porcentajeiva.Text);
                mT.importe = Convert.ToDouble(t_totaliva.Text);
                m_Traslados.Add(mT);
            } else
            {
                Globales.ImpuestoTraslado mT = new Globales.ImpuestoTraslado();
                mT.impuesto = "IVA";
                mT.tasa = 0d;
                mT.importe = 0d;
                m_Traslados.Add(mT);
            }
            // IEPS is grouped by rate across all item rows, using amount = importe × rate / 100.
            // For example, rows of 100 and 50 at 8% give one entry, rate 8, amount 12. A row at a
            // different rate opens a new entry. Rows with blank or non-positive IEPS are ignored.
            foreach (DataRow r in m_tbfacturaarticulos.Rows)
            {
                double m_tasa = r["ieps"].ToString().Trim() != "" ? Convert.ToDouble(r["ieps"].ToString()) : 0;
                if (m_tasa > 0)
                {
                    bool m_existe = false;
                    for (int i = 0; i < m_Traslados.Count; i++)
                    {
                        if (m_Traslados[i].impuesto == "IEPS" && m_Traslados[i].tasa == m_tasa)
                        {
                            m_existe = true;
                            // Entries are unique per rate, so at most one entry matches and
                            // receives the row's share.
                            m_Traslados[i].importe += Convert.ToDouble((Convert.ToDouble(r["importe"].ToString()) * m_tasa) / 100);
                        }
                    }
                    if (!m_existe)
                    {
                        Globales.ImpuestoTraslado mT = new Globales.ImpuestoTraslado();
                        mT.impuesto = "IEPS";
                        mT.tasa = Convert.ToDouble(m_tasa);
                        mT.importe = Convert.ToDouble((Convert.ToDouble(r["importe"].ToString()) * m_tasa) / 100);
                        m_Traslados.Add(mT);
                    }
                }
            }
            // Each transferred tax is written as name, rate and amount, both numbers with two
            // decimals. For example, IVA at 16 with 160 gives "|IVA|16.00|160.00".
            for (int i = 0; i < m_Traslados.Count; i++)
            {
                tb_tmp.Text += "|" + m_Traslados[i].impuesto;
                tb_tmp.Text += "|" + m_Traslados[i].tasa.ToString("####0.00");
                tb_tmp.Text += "|" + m_Traslados[i].importe.ToString("####0.00");
            }
            // The transfer total is the sum of the IVA and IEPS text boxes, not the sum of
            // m_Traslados, and both boxes must be parseable, since an empty string throws.
            tb_tmp.Text += "|" + (Convert.ToDouble(t_totaliva.Text) + Convert.ToDouble(t_totalieps.Text)).ToString("####0.00");
            // The closing "||" ends the original string.
            tb_tmp.Text += "||";
            return tb_tmp.Text;
        }
        
        /// <summary>
        /// Escapes the five XML special characters. The ampersand is replaced first so the entities
        /// added afterwards are not escaped again. For example, "A&amp;B &lt;C&gt;" becomes
        /// "A&amp;amp;B &amp;lt;C&amp;gt;".
        /// </summary>
        public static string FormatoCadenaXML(string m_texto)
        {
            string m_lin = "";
            m_lin = m_texto;
            m_lin = m_lin.Replace("&", "&amp;");
            m_lin = m_lin.Replace("\"", "&quot;");
            m_lin = m_lin.Replace("<", "&lt;");
            m_lin = m_lin.Replace(">", "&gt;");
            m_lin = m_lin.Replace("'", "&apos;");
            return m_lin;
        }

        /// <summary>
        /// Normalizes a value for the original string: it trims, removes every "|" so the value
        /// cannot add a field separator, turns CR, LF and tab into spaces, then collapses each
        /// whitespace run into one space. For example, " Calle\r\n 5|B " becomes "Calle 5B". A null
        /// argument throws on Trim.
        /// </summary>
        public static string FormatoCadenaOriginal(string m_texto)
        {
            string m_lin = "";
            m_lin = m_texto.Trim();
            m_lin = m_lin.Replace("|", "");
            m_lin = m_lin.Replace("\n", " ");
            m_lin = m_lin.Replace("\t", " ");
            m_lin = m_lin.Replace("\r", " ");
            m_lin = System.Text.RegularExpressions.Regex.Replace(m_lin, @"\s+", " ");
            return m_lin;
        }

        /// <summary>
        /// Printing only acts for invoices and credit notes. For any other sale type the click does
        /// nothing.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            if (m_tipoventa == Globales.m_facturas || m_tipoventa == Globales.m_notascredito)
            {
                ImprimirFactura(Globales.m_imprimir);
            }
        }

        /// <summary>
        /// With stamped XML present, the XML is written to a fixed path in UTF-8, its version is
        /// read back from that file, and the 3.3 or older branch is chosen.
        /// </summary>
        private void ImprimirFactura(string m_opcion)
        {
            if (m_facturaxml != "")
            {
                try
                {
                    File.WriteAllText(Globales.m_rutacfditimbrado, m_facturaxml, Encoding.UTF8);
                    m_versionCFDI = TeldaLor.function.VersionArchivoCFDI(Globales.m_rutacfditimbrado);
                    if (m_versionCFDI == "3.3")
                    {
                        // A null result from reading the 3.3 file ends printing with no message.
                        CFDIV33Actual = CFDIV33.LeerCFDIdeXML33(Globales.m_rutacfditimbrado);
                        if (CFDIV33Actual == null) return;
                        // Obtener la imagen bitmap del código QR
                        Image codigoQR;
                        // The QR image is saved as PNG to Globales.m_rutaQRCode before the 3.3
                        // report is created.
                        codigoQR = CFDIV33Actual.CodigoQRImagen();
                        // Se guarda como un archivo PNG
                        System.IO.MemoryStream ms_img = new MemoryStream();
                        codigoQR.Save(ms_img, ImageFormat.Png);
                        byte[] img_byte_arr = ms_img.GetBuffer();
                        File.WriteAllBytes(Globales.m_rutaQRCode, img_byte_arr);
                        CrearReporteFactura33(m_opcion);
                    }
                    else
                    {
                        // For other versions, the stored SOAP response is written to disk and
                        // loaded as a DataSet. The SOAP data and then the stamped 3.2 XML are
                        // extracted, and either step returning false stops printing before the
                        // report is created.
                        File.WriteAllText(Globales.m_rutasoappac, m_soappac, Encoding.UTF8);
                        DataSet mds1 = new DataSet();
                        mds1.ReadXml(Globales.m_rutasoappac);
                        if (!ExtraerInformacionSOAP(mds1)) return;
                        if (!ExtraerInformacionXMLTimbrado32()) return;
                        CrearReporteFactura(m_opcion);
                    }
                }
                catch (Exception f)
                {
                    // Any exception from the file writes, parsing or report creation in either
                    // branch is shown to the user, and printing stops.
                    MessageBox.Show(f.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Without stamped XML, an unsealed report is printed instead.
                CrearReporteFacturaSinSello(Globales.m_imprimir);
            }
        }
    }
}
