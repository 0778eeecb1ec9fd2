/*
 * Edits and stamps one payment receipt row of pagoscfdi, chosen by m_folioconserie. BloquearVenta
 * loads that row into the fields and locks it, and the Load handler copies those fields into the
 * controls, so BloquearVenta has to run before the form is shown. The add, modify and delete
 * buttons change rows of pagosdocumentorelacionado through formPagosAgregar or a DELETE, then
 * rebuild m_tbdocumentos and the grid. Sealing saves the header, builds a type P CFDI with one
 * payment that lists every grid row, sends it to the PAC and stores the stamped XML. Once the
 * receipt is stamped, cancelled or printed, editing is disabled. Leaving saves only an editable
 * receipt and then clears the lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TeldaLor
{
    /// <summary>
    /// Datos de un CFDI de pago (recibo de pagoscfdi): fecha, forma y monto del pago, cliente y
    /// las facturas que paga (pagosdocumentorelacionado, que se capturan en formPagosAgregar).
    /// Se sella y timbra como CFDI 3.3 de tipo P con el complemento de pagos 1.0.
    /// </summary>
    public partial class formPagosDatos : Form
    {
        /// <summary>
        /// Key for every query on this receipt. Sealing splits it into series and number with
        /// RecuperaSerie and RecuperaFolio.
        /// </summary>
        public string m_folioconserie = "";
        public string m_clave = "";
        public string m_factura = "";
        public string m_fechapago = "";
        public string m_formapago = "";
        /// <summary>
        /// Filled from the row. A value that is not numeric becomes 0.
        /// </summary>
        public double m_monto = 0;
        public string m_parcialidad = "";

        /// <summary>
        /// Set when the receipt is stamped. Together with m_cancelado and m_impreso it disables the
        /// editing controls and makes b_salir skip GuardarPago.
        /// </summary>
        private bool m_cfdi = false;
        private bool m_cancelado = false;
        private bool m_impreso = false;
        /// <summary>
        /// Stamped XML text, empty while the receipt is not stamped. Printing refuses an empty
        /// value, and Load reads the UUID out of it.
        /// </summary>
        private string m_facturaxml = "";
        /// <summary>
        /// Loaded in Load. BuscarCliente and sealing look customers up here by clave, and sealing
        /// takes the receiver's rfc from it.
        /// </summary>
        private DataTable m_tbclientes;
        /// <summary>
        /// Rebuilt by ListaDocumentos after each change. b_modificar reads it by grid row index, so
        /// its row order must match the grid's.
        /// </summary>
        private DataTable m_tbdocumentos;

        public formPagosDatos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Carga el recibo y lo marca como abierto; si ya estaba abierto pide la contraseña. Un
        /// recibo impreso o cancelado se abre solo para consultarlo.
        /// </summary>
        public bool BloquearVenta()
        {
            // If no row has this folio, nothing is loaded and false is returned.
            DataTable m_tabla = function.inicia_parametros("SELECT * FROM pagoscfdi WHERE folio=?", "pagoscfdi", m_folioconserie);
            if (m_tabla == null || m_tabla.Rows.Count == 0)
                return false;

            DataRow m_fila = m_tabla.Rows[0];
            m_clave = m_fila["clave"].ToString();
            m_factura = m_fila["factura"].ToString();
            m_monto = function.isDouble(m_fila["monto"].ToString()) ? Convert.ToDouble(m_fila["monto"].ToString()) : 0;
            m_parcialidad = m_fila["numparcialidad"].ToString();
            // Stored in the same dd/MM/yyyy form that t_fechapago uses. An empty value stays empty
            // so that Load shows today's date.
            m_fechapago = m_fila["fechapago"].ToString() != "" ? Convert.ToDateTime(m_fila["fechapago"]).ToString("dd/MM/yyyy") : "";
            m_formapago = m_fila["formapago"].ToString();
            // Flags are compared by their text "True". Any other text, including the empty text of
            // a null, counts as false.
            m_cfdi = m_fila["cfdi"].ToString() == "True";
            m_cancelado = m_fila["cancelada"].ToString() == "True";
            m_impreso = m_fila["impresa"].ToString() == "True";
            m_facturaxml = m_fila["facturaxml"].ToString();

            // Printed or cancelled receipts open read-only. They skip the lock check and are never
            // marked bloqueado.
            if (m_impreso || m_cancelado)
                return true;
            // The row is already marked as open. It opens again only if formDesbloquearRegistro
            // closes with OK.
            if (m_fila["bloqueado"].ToString() == "True")
            {
                formDesbloquearRegistro fp = new formDesbloquearRegistro();
                fp.ShowDialog();
                if (fp.DialogResult != DialogResult.OK)
                    return false;
            }
            // The result of the lock UPDATE is the return value, so a failed update reports false.
            return function.ejecuta_parametros("UPDATE pagoscfdi SET bloqueado=True WHERE folio=?", m_folioconserie);
        }

        private void formPagosDatos_Load(object sender, EventArgs e)
        {
            t_folio.Text = m_folioconserie;
            // An empty date shows today's date instead.
            t_fechapago.Text = m_fechapago != "" ? m_fechapago : DateTime.Today.ToString("dd/MM/yyyy");
            // "####0.00" gives two decimals and no thousands separator, e.g. 1234.5 becomes
            // "1234.50".
            t_monto.Text = m_monto.ToString("####0.00");
            t_factura.Text = m_factura;
            t_parcialidad.Text = m_parcialidad;

            m_tbclientes = function.inicia("SELECT clave, nombre, rfc FROM clientes ORDER BY nombre", "clientes");
            cb_cliente.ValueMember = "clave";
            cb_cliente.DisplayMember = "nombre";
            cb_cliente.DataSource = m_tbclientes;
            // GuardarPago stores 0 when the clave is not an integer, so 0 is shown as no customer.
            t_clave.Text = m_clave != "0" ? m_clave : "";
            // Runs after DataSource is set, so the combo can select the customer or fall back to
            // index -1.
            BuscarCliente();

            // La forma de pago llega como la escribe la caja (EFECTIVO, TARJETA CREDITO...) o
            // como su clave del SAT.
            string m_forma = m_formapago.ToUpper();
            // The first item is the default. The loop keeps the last item that matches, and each
            // item's first two characters are treated as the SAT code.
            cb_formapago.SelectedIndex = 0;
            for (int i = 0; i < cb_formapago.Items.Count; i++)
            {
                string m_item = cb_formapago.Items[i].ToString();
                // The stored text matches either the code itself or, after spelling changes, part
                // of an item. For example "TARJETA CREDITO" becomes "TARJETA DE CRÉDITO". The
                // m_forma != "" test matters because Contains("") is true for every item.
                if (m_forma == m_item.Substring(0, 2) || (m_forma != "" && m_item.ToUpper().Contains(m_forma.Replace("TARJETA ", "TARJETA DE ").Replace("CREDITO", "CRÉDITO").Replace("DEBITO", "DÉBITO").Replace("TRANSFERENCIA", "TRANSFERENCIA ELECTRÓNICA"))))
                    cb_formapago.SelectedIndex = i;
            }

            // The columns exist before binding, so the data fills them by DataPropertyName.
            crea_columnas();
            ListaDocumentos();

            if (m_cfdi || m_cancelado || m_impreso)
            {
                t_fechapago.Enabled = false;
                t_clave.Enabled = false;
                cb_cliente.Enabled = false;
                cb_formapago.Enabled = false;
                t_monto.Enabled = false;
                b_agregar.Enabled = false;
                b_modificar.Enabled = false;
                b_borrar.Enabled = false;
                b_sellar.Enabled = false;
            }
            l_textocancelado.Visible = m_cancelado;
            // LeerCFDIdeXML33 reads from a file, so the XML is first written over the shared path
            // Globales.m_rutacfditimbrado. The UUID is shown only when the timbre is present.
            if (m_facturaxml != "")
            {
                File.WriteAllText(Globales.m_rutacfditimbrado, m_facturaxml, Encoding.UTF8);
                CFDIV33 m_cfdileido = CFDIV33.LeerCFDIdeXML33(Globales.m_rutacfditimbrado);
                if (m_cfdileido != null && m_cfdileido.Complemento != null && m_cfdileido.Complemento.TimbreFiscalDigital != null)
                    t_uuid.Text = m_cfdileido.Complemento.TimbreFiscalDigital.UUID;
            }
        }

        private void BuscarCliente()
        {
            // Text that is not an integer is replaced by -1, which keeps the Select filter a valid
            // expression.
            DataRow[] m_filas = m_tbclientes.Select("clave=" + (function.isInt(t_clave.Text) ? t_clave.Text : "-1"));
            if (m_filas.Length > 0)
                cb_cliente.SelectedValue = m_filas[0]["clave"];
            else
                cb_cliente.SelectedIndex = -1;
        }

        private void t_clave_Leave(object sender, EventArgs e)
        {
            BuscarCliente();
        }

        private void cb_cliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen customer's clave into t_clave. Index -1 leaves the text unchanged.
            if (cb_cliente.SelectedIndex >= 0 && cb_cliente.SelectedValue != null)
                t_clave.Text = cb_cliente.SelectedValue.ToString();
        }

        private void t_fechapago_Leave(object sender, EventArgs e)
        {
            t_fechapago.Text = function.analiza_fecha(t_fechapago.Text);
        }

        private void t_monto_Leave(object sender, EventArgs e)
        {
            // Text that is not a number becomes "0.00". Otherwise it is shown with two decimals.
            t_monto.Text = function.isDouble(t_monto.Text) ? Convert.ToDouble(t_monto.Text).ToString("####0.00") : "0.00";
        }

        private void crea_columnas()
        {
            // Each row holds the column name (also its DataPropertyName), the header text and the
            // width.
            string[,] m_columnas = { { "foliodr", "Factura", "80" }, { "iddocumento", "UUID", "250" }, { "numparcialidad", "Parcialidad", "75" },
                                     { "impsaldoant", "Saldo anterior", "100" }, { "importe", "Importe pagado", "100" }, { "saldoinsoluto", "Saldo insoluto", "100" } };
            GridDocumentos.Columns.Clear();
            for (int i = 0; i < m_columnas.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn m_col = new DataGridViewTextBoxColumn();
                m_col.Name = m_columnas[i, 0];
                m_col.DataPropertyName = m_columnas[i, 0];
                m_col.HeaderText = m_columnas[i, 1];
                m_col.Width = Convert.ToInt32(m_columnas[i, 2]);
                m_col.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Columns 3 to 5 hold amounts and get grouping, e.g. 12345.6 is shown as
                // "12,345.60" with the current culture's separators.
                if (i >= 3) m_col.DefaultCellStyle.Format = "####,0.00";
                GridDocumentos.Columns.Add(m_col);
            }
            // Hidden id column that gives modify and delete the row key.
            DataGridViewTextBoxColumn m_id = new DataGridViewTextBoxColumn();
            m_id.Name = "id";
            m_id.DataPropertyName = "id";
            m_id.Visible = false;
            GridDocumentos.Columns.Add(m_id);
        }

        private void ListaDocumentos()
        {
            // saldoinsoluto is computed in the query, not stored, e.g. 1000 - 400 = 600. monedadr,
            // tipocambiodr and metododepagodr have no grid column but are read from this table.
            m_tbdocumentos = function.inicia_parametros("SELECT id, foliodr, iddocumento, numparcialidad, impsaldoant, importe, (impsaldoant - importe) AS saldoinsoluto, monedadr, tipocambiodr, metododepagodr FROM pagosdocumentorelacionado WHERE folio=? ORDER BY id", "pagosdocumentorelacionado", m_folioconserie);
            GridDocumentos.DataSource = m_tbdocumentos;
        }

        private bool GuardarPago()
        {
            // A clave or monto that is not a number is saved as 0, and an invalid parcialidad or
            // date as null. Only the first two characters of the payment form are stored. A false
            // result stops both sealing and exit.
            return function.ejecuta_parametros("UPDATE pagoscfdi SET clave=?, monto=?, factura=?, numparcialidad=?, fechapago=?, formapago=? WHERE folio=?",
                function.isInt(t_clave.Text) ? Convert.ToInt32(t_clave.Text) : 0, function.isDouble(t_monto.Text) ? Convert.ToDouble(t_monto.Text) : 0,
                t_factura.Text, function.isInt(t_parcialidad.Text) ? (object)Convert.ToInt32(t_parcialidad.Text) : DBNull.Value,
                function.IsDate(t_fechapago.Text) ? (object)Convert.ToDateTime(t_fechapago.Text) : DBNull.Value, cb_formapago.Text.Substring(0, 2), m_folioconserie);
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            // formPagosAgregar is given the clave and the name shown, so a customer must be chosen
            // first.
            if (!function.isInt(t_clave.Text) || cb_cliente.SelectedIndex < 0)
            {
                MessageBox.Show("Debe seleccionar el cliente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_clave.Focus();
                return;
            }
            formPagosAgregar f = new formPagosAgregar();
            f.m_foliop = m_folioconserie;
            f.m_cliente = t_clave.Text;
            f.m_nombremostrado = cb_cliente.Text;
            // The grid is reloaded only when the dialog confirms with OK.
            if (f.ShowDialog() == DialogResult.OK)
                ListaDocumentos();
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (GridDocumentos.CurrentRow == null) return;
            DataGridViewRow m_fila = GridDocumentos.CurrentRow;
            formPagosAgregar f = new formPagosAgregar();
            f.m_modifica = true;
            f.m_foliop = m_folioconserie;
            f.m_cliente = t_clave.Text;
            f.m_nombremostrado = cb_cliente.Text;
            f.m_id = m_fila.Cells["id"].Value.ToString();
            f.m_foliodr = m_fila.Cells["foliodr"].Value.ToString();
            f.m_uuid = m_fila.Cells["iddocumento"].Value.ToString();
            f.m_numparcialidad = m_fila.Cells["numparcialidad"].Value.ToString();
            // Amount cells are passed through format_double before going to the dialog.
            f.m_impsalsoant = function.format_double(m_fila.Cells["impsaldoant"].Value.ToString());
            f.m_importe = function.format_double(m_fila.Cells["importe"].Value.ToString());
            // These fields are not grid columns, so they are read from m_tbdocumentos at the grid
            // row's index. The columns are NotSortable, which keeps that index aligned.
            f.m_monedadr = m_tbdocumentos.Rows[m_fila.Index]["monedadr"].ToString();
            f.m_tipocambiodr = m_tbdocumentos.Rows[m_fila.Index]["tipocambiodr"].ToString();
            if (f.ShowDialog() == DialogResult.OK)
                ListaDocumentos();
        }

        private void GridDocumentos_DoubleClick(object sender, EventArgs e)
        {
            // Double-click edits only while the receipt is editable.
            if (b_modificar.Enabled) b_modificar_Click(sender, e);
        }

        private void b_borrar_Click(object sender, EventArgs e)
        {
            if (GridDocumentos.CurrentRow == null) return;
            if (MessageBox.Show("¿Desea quitar la factura " + GridDocumentos.CurrentRow.Cells["foliodr"].Value.ToString() + " del pago?", Globales.mp_titulo,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Deletes by the hidden id, then reloads the grid.
                if (function.ejecuta_parametros("DELETE FROM pagosdocumentorelacionado WHERE id=?", Convert.ToInt32(GridDocumentos.CurrentRow.Cells["id"].Value)))
                    ListaDocumentos();
            }
        }

        /// <summary>
        /// Arma el CFDI de pago (tipo P: un concepto 84111506 "Pago" en cero, moneda XXX) con un
        /// pago que liquida las facturas relacionadas, lo sella, lo timbra con el PAC y lo guarda.
        /// </summary>
        private void b_sellar_Click(object sender, EventArgs e)
        {
            // Checks run in order: a customer, at least one invoice, a valid date with a positive
            // amount, then confirmation.
            if (!function.isInt(t_clave.Text) || cb_cliente.SelectedIndex < 0)
            {
                MessageBox.Show("Debe seleccionar el cliente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_tbdocumentos == null || m_tbdocumentos.Rows.Count == 0)
            {
                MessageBox.Show("Debe agregar las facturas que se pagan.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!function.IsDate(t_fechapago.Text) || !function.isDouble(t_monto.Text) || Convert.ToDouble(t_monto.Text) <= 0)
            {
                MessageBox.Show("Debe indicar la fecha y el monto del pago.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("¿Desea sellar el cfdi de pago?", Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The header is saved first so the stored row matches what gets stamped. If the save
            // fails, nothing is sent.
            if (!GuardarPago()) return;

            Cursor.Current = Cursors.WaitCursor;
            // Fills the company and PAC values in Globales that are read below.
            function.CargaDatosEmpresa();
            new Globales().datos_pac();

            // One timestamp serves as both the CFDI Fecha and the stored fecha column.
            DateTime m_fecha = DateTime.Now;
            CFDIV33 m_cfdi33 = new CFDIV33();
            m_cfdi33.Serie = function.RecuperaSerie(m_folioconserie);
            m_cfdi33.Folio = function.RecuperaFolio(m_folioconserie);
            m_cfdi33.Fecha = m_fecha.ToString("yyyy-MM-ddTHH:mm:ss");
            m_cfdi33.NoCertificado = Globales.m_certificadoserie;
            m_cfdi33.Certificado = Globales.m_certificadodecodificado;
            // For type P, SubTotal and Total are 0 with Moneda XXX. The amounts go in the payment
            // complement.
            m_cfdi33.SubTotal = "0";
            m_cfdi33.Moneda = "XXX";
            m_cfdi33.Total = "0";
            m_cfdi33.TipoDeComprobante = "P";
            m_cfdi33.LugarExpedicion = Globales.m_cpemisor;
            m_cfdi33.Emisor.Rfc = Globales.m_rfcemisor;
            m_cfdi33.Emisor.Nombre = Globales.mp_propietario;
            m_cfdi33.Emisor.RegimenFiscal = Globales.m_regimen1;
            // The validation above ensured t_clave is an integer, so the filter is a valid
            // expression.
            DataRow[] m_cliente = m_tbclientes.Select("clave=" + t_clave.Text);
            m_cfdi33.Receptor.Rfc = m_cliente[0]["rfc"].ToString().Trim();
            m_cfdi33.Receptor.Nombre = cb_cliente.Text;
            m_cfdi33.Receptor.UsoCFDI = "P01";

            CFDIV33Concepto m_concepto = new CFDIV33Concepto();
            m_concepto.ClaveProdServ = "84111506";
            m_concepto.Cantidad = "1";
            m_concepto.ClaveUnidad = "ACT";
            m_concepto.Descripcion = "Pago";
            m_concepto.ValorUnitario = "0";
            m_concepto.Importe = "0";
            m_cfdi33.Conceptos.Add(m_concepto);

            CFDI33Pago10 m_pago = new CFDI33Pago10();
            // The payment date is the entered day at a fixed 12:00:00.
            m_pago.FechaPago = Convert.ToDateTime(t_fechapago.Text).ToString("yyyy-MM-dd") + "T12:00:00";
            // The same two-character code that GuardarPago stores.
            m_pago.FormaDePagoP = cb_formapago.Text.Substring(0, 2);
            m_pago.MonedaP = "MXN";
            m_pago.Monto = Convert.ToDouble(t_monto.Text).ToString("####0.00");
            m_pago.DoctoRelacionado = new List<Pagos10DoctoRelacionado>();
            // Adds one related document per grid row. An empty monedadr defaults to MXN, and
            // amounts are written with two decimals.
            foreach (DataRow m_fila in m_tbdocumentos.Rows)
            {
                Pagos10DoctoRelacionado m_docto = new Pagos10DoctoRelacionado();
                m_docto.IdDocumento = m_fila["iddocumento"].ToString();
                m_docto.Serie = function.RecuperaSerie(m_fila["foliodr"].ToString());
                m_docto.Folio = function.RecuperaFolio(m_fila["foliodr"].ToString());
                m_docto.MonedaDR = m_fila["monedadr"].ToString() != "" ? m_fila["monedadr"].ToString() : "MXN";
                m_docto.MetodoDePagoDR = m_fila["metododepagodr"].ToString();
                m_docto.NumParcialidad = m_fila["numparcialidad"].ToString();
                m_docto.ImpSaldoAnt = Convert.ToDouble(m_fila["impsaldoant"]).ToString("####0.00");
                m_docto.ImpPagado = Convert.ToDouble(m_fila["importe"]).ToString("####0.00");
                m_docto.ImpSaldoInsoluto = Convert.ToDouble(m_fila["saldoinsoluto"]).ToString("####0.00");
                m_pago.DoctoRelacionado.Add(m_docto);
            }
            m_cfdi33.ComplementoPagos10 = new CFDI33ComplementoPagos10();
            m_cfdi33.ComplementoPagos10.Pago.Add(m_pago);

            // On false nothing is sent. On success m_CFDItexto holds the XML that is sent next.
            if (!m_cfdi33.GeneraXMLSinTimbrar()) return;

            // An empty response stops here. The parsed answer is then read back from the file at
            // Globales.m_rutasoappac.
            string m_soappac = function.TimbrarPorSOAP(m_cfdi33.m_CFDItexto);
            if (m_soappac == "") return;
            DataSet mds = new DataSet();
            mds.ReadXml(Globales.m_rutasoappac);
            string m_xmltimbrado = function.ValorRespuestaSOAP(mds, "xml", "cfdiTimbrado");
            // No stamped XML: shows the error code through ErroresSoap and the incident message if
            // there is one, and nothing is saved.
            if (m_xmltimbrado == "")
            {
                function.ErroresSoap(function.ValorRespuestaSOAP(mds, "CodigoError", "status"));
                string m_incidencia = function.ValorRespuestaSOAP(mds, "MensajeIncidencia", "mensaje");
                if (m_incidencia != "")
                    MessageBox.Show(m_incidencia, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Stores the stamp time, the flag, the XML and the raw SOAP reply. If the update
            // fails, the form state stays unchanged.
            if (!function.ejecuta_parametros("UPDATE pagoscfdi SET fecha=?, cfdi=True, facturaxml=?, soappac=? WHERE folio=?", m_fecha, m_xmltimbrado, m_soappac, m_folioconserie))
                return;
            // Kept in memory as well, so printing works right away and b_salir no longer calls
            // GuardarPago.
            m_facturaxml = m_xmltimbrado;
            m_cfdi = true;
            t_uuid.Text = function.ValorRespuestaSOAP(mds, "UUID", "uuid");
            b_sellar.Enabled = b_agregar.Enabled = b_modificar.Enabled = b_borrar.Enabled = false;
            t_fechapago.Enabled = t_clave.Enabled = cb_cliente.Enabled = cb_formapago.Enabled = t_monto.Enabled = false;
            Cursor.Current = Cursors.Default;
            MessageBox.Show("El cfdi de pago fue sellado y timbrado.\nFolio fiscal: " + t_uuid.Text, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Imprime el CFDI de pago timbrado con sus facturas pagadas.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // Only a stamped receipt can be printed.
            if (m_facturaxml == "")
            {
                MessageBox.Show("No se puede imprimir un cfdi de pago sin sello.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            function.CargaDatosEmpresa();
            // Uses the same file path as Load, because the reader works from a file.
            File.WriteAllText(Globales.m_rutacfditimbrado, m_facturaxml, Encoding.UTF8);
            CFDIV33 m_cfdi33 = CFDIV33.LeerCFDIdeXML33(Globales.m_rutacfditimbrado);
            if (m_cfdi33 == null) return;
            // The QR image is saved as a PNG file, which the report loads through the RutaCodeQR
            // file URL.
            File.WriteAllBytes(Globales.m_rutaQRCode, ImagenPng(m_cfdi33.CodigoQRImagen()));

            CFDIV33TimbreFiscalDigital m_timbre = m_cfdi33.Complemento.TimbreFiscalDigital;
            // Only the first payment is printed; b_sellar builds exactly one.
            CFDI33Pago10 m_pago = m_cfdi33.ComplementoPagos10.Pago[0];
            formVisorReporte f = new formVisorReporte();
            f.m_nomreporte = "rvPagos.rdlc";
            f.m_datasetreporte = "DataSet1";
            f.m_informeexterno = true;
            // The related documents become the report table for DataSet1.
            f.TablaOrigen = m_cfdi33.DocRelacionados();
            // Folio shows the number before the series. FormaPago is the combo text. Estado is
            // "CANCELADO" only for a cancelled receipt.
            f.m_parametros = new ReportParameter[] {
                new ReportParameter("Empresa", m_cfdi33.Emisor.Nombre),
                new ReportParameter("Rfc", "RFC. " + m_cfdi33.Emisor.Rfc),
                new ReportParameter("LugarExpedicion", m_cfdi33.LugarExpedicion),
                new ReportParameter("Folio", m_cfdi33.Folio + " " + m_cfdi33.Serie),
                new ReportParameter("FechaEmision", m_cfdi33.Fecha),
                new ReportParameter("ClienteNombre", m_cfdi33.Receptor.Nombre + " [" + t_clave.Text + "]"),
                new ReportParameter("ClienteRFC", m_cfdi33.Receptor.Rfc),
                new ReportParameter("FechaPago", m_pago.FechaPago),
                new ReportParameter("FormaPago", cb_formapago.Text),
                new ReportParameter("Monto", m_pago.Monto),
                new ReportParameter("MonedaP", m_pago.MonedaP),
                new ReportParameter("FolioFiscalSAT", m_timbre.UUID),
                new ReportParameter("CertificadoSAT", m_timbre.NoCertificadoSAT),
                new ReportParameter("FechaTimbrado", m_timbre.FechaTimbrado),
                new ReportParameter("CertificadoEmisor", m_cfdi33.NoCertificado),
                new ReportParameter("CadenaOriginalSAT", m_timbre.cadenaOriginalTimbre()),
                new ReportParameter("SelloEmisor", m_cfdi33.Sello),
                new ReportParameter("SelloSAT", m_timbre.SelloSAT),
                new ReportParameter("RutaCodeQR", "file:///" + Globales.m_rutaQRCode),
                new ReportParameter("Estado", m_cancelado ? "CANCELADO" : "") };
            f.ShowDialog();
        }

        private static byte[] ImagenPng(System.Drawing.Image m_imagen)
        {
            // Encodes the image as PNG in memory and returns its bytes.
            using (MemoryStream ms = new MemoryStream())
            {
                m_imagen.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Guarda los datos del recibo (si aún no se sella) y lo desbloquea.
        /// </summary>
        private void b_salir_Click(object sender, EventArgs e)
        {
            // Only an editable receipt is saved. If that save fails, the form stays open and the
            // lock stays set.
            if (!m_cfdi && !m_cancelado && !m_impreso && !GuardarPago())
                return;
            // Clears the lock whether or not a save was needed. Its result is not checked before
            // closing.
            function.ejecuta_parametros("UPDATE pagoscfdi SET bloqueado=False WHERE folio=?", m_folioconserie);
            Close();
        }
    }
}
