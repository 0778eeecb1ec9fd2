/*
 * Builds the printed form of the CFDI 3.3 held in CFDIV33Actual as a local RDLC report, and
 * handles this sales form's send, save, copy and field-navigation events. CrearReporteFactura33
 * loads a formVisorReporte with the concept table and 44 report parameters, then either shows it
 * or renders it to PDF. When it renders, it writes the PDF and the stamped XML (m_facturaxml) into
 * Application.StartupPath under names stored in Globales.m_nombrearchivopdf and
 * m_nombrearchivoxml. b_guardar_Click relies on those Globales names after calling
 * ImprimirFactura, zipping the two files into a chosen folder and then deleting them.
 * b_cfdisimilar_Click inserts copies of the current sale, each in its own transaction that also
 * advances the folio counter in the empresa table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SQLite;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;

namespace TeldaLor
{
    public partial class formVentasArticulos : Form
    {
        /// <summary>
        /// m_opcion is compared with Globales.m_imprimir, m_enviar and m_guardar; any other value
        /// builds the viewer and its parameters and then does nothing with them. CFDIV33Actual and
        /// its Complemento.TimbreFiscalDigital are dereferenced without checks, so the CFDI must
        /// already be stamped when this runs.
        /// </summary>
        private void CrearReporteFactura33(string m_opcion)
        {
            // Runs before any Globales emisor field is read below.
            function.CargaDatosEmpresa();

            formVisorReporte f = new formVisorReporte();
            
            f.m_datasetreporte = "DataSet1";
            f.m_informeexterno = true;

            // The report's detail rows come from the CFDI's concept table, not from the form's
            // grid.
            f.TablaOrigen = CFDIV33Actual.ConceptosTabla();

            // Invoices pick one of two layouts: the "coperativa" layout when Globales.mp_clave is
            // one of the five listed keys, the standard one otherwise. Every other sale type uses
            // the credit-note layout.
            if (m_tipoventa == Globales.m_facturas)
            {
                if (Globales.mp_clave == "0102" || Globales.mp_clave == "0103" || Globales.mp_clave == "0104" || Globales.mp_clave == "0105" || Globales.mp_clave == "0106")
                    f.m_nomreporte = "rvFacturaCFDI33coperativa.rdlc";
                else
                    f.m_nomreporte = "rvFacturaCFDI33.rdlc";
            }
            else
            {
                f.m_nomreporte = "rvNotaCredito.rdlc";
            }

                       
            // Each optional part is appended with a leading space only when it is non-empty, and
            // the postal code gets a "C.P. " prefix. For example, calle "Juarez", exterior number
            // "10" and postal code "12345", with the rest empty, give "Juarez 10 C.P. 12345". The
            // street itself is not checked.
            string m_domicilioemisor = Globales.m_calleemisor + (Globales.m_referenciaemisor != "" ? " " + Globales.m_referenciaemisor : "") + (Globales.m_numexterioremisor != "" ? " " + Globales.m_numexterioremisor : "") +
                                       (Globales.m_numinterioremisor != "" ? " " + Globales.m_numinterioremisor : "") + (Globales.m_coloniaemisor != "" ? " " + Globales.m_coloniaemisor : "") +
                                       (Globales.m_localidademisor != "" ? " " + Globales.m_localidademisor : "") + (Globales.m_cpemisor != "" ? " C.P. " + Globales.m_cpemisor : "");

            string m_regimen1 = ""; 
            // Looks up the emisor's RegimenFiscal key in the SAT catalogue table with a DataTable
            // filter expression. When no row matches, Regimen1 stays empty; otherwise it becomes
            // "REGIMEN " plus the upper-cased description of the first match.
            DataRow[] m_regimenes = Globales.c_RegimenFiscalSAT.Select("clave='" + CFDIV33Actual.Emisor.RegimenFiscal + "'");
            if (m_regimenes.Length > 0)
                m_regimen1 = "REGIMEN " + m_regimenes[0]["descripcion"].ToString().ToUpper();

            string m_formapago = "";
            // The "NA" form of payment is printed as the bare code. Any other code is followed by
            // " - " and the text of t_formapago.
            if (CFDIV33Actual.FormaPago == "NA")
                m_formapago = "Forma de Pago: " + CFDIV33Actual.FormaPago;
            else
                m_formapago = "Forma de Pago: " + CFDIV33Actual.FormaPago + " - " + t_formapago.Text;

            string m_telefonoemisor;
            // Trim is used only for the emptiness test; the untrimmed value is what gets printed.
            // A blank phone becomes a single space, not an empty string.
            string m_telefonoemisor2 = Globales.m_telefonoemisor.Trim();
            if (m_telefonoemisor2 != "")
                m_telefonoemisor = "Tel: " + Globales.m_telefonoemisor;
            else
                m_telefonoemisor = " ";

            string m_emailemisor;
            // Same rule as the phone: a blank e-mail yields a single space.
            string m_emailemisor2 = Globales.m_emailemisor.Trim();
            if (m_emailemisor2 != "")
                m_emailemisor = "E-mail: " + Globales.m_emailemisor;
            else
                m_emailemisor = " ";

            string m_rfcemisor = "RFC. " + CFDIV33Actual.Emisor.Rfc;
            string m_municipioemisor = Globales.m_municipioemisor + " " + Globales.m_estadoemisor;

            // The array length must equal the number of slots filled (indices 0 to 43). Adding a
            // parameter means growing the array and using a name the RDLC files declare.
            f.m_parametros = new ReportParameter[44];
            f.m_parametros[0] = new ReportParameter("Empresa", CFDIV33Actual.Emisor.Nombre);
            f.m_parametros[1] = new ReportParameter("Rfc", m_rfcemisor);
            f.m_parametros[2] = new ReportParameter("Domicilio", m_domicilioemisor);
            f.m_parametros[3] = new ReportParameter("Municipio", m_municipioemisor);
            f.m_parametros[4] = new ReportParameter("Telefono", m_telefonoemisor);
            f.m_parametros[5] = new ReportParameter("Email", m_emailemisor);            
            // Folio fiscal, SAT certificate and stamp date all come from the stamp complement, so
            // an unstamped CFDI fails here.
            f.m_parametros[6] = new ReportParameter("FolioFiscalSAT", CFDIV33Actual.Complemento.TimbreFiscalDigital.UUID);
            f.m_parametros[7] = new ReportParameter("CertificadoSAT", CFDIV33Actual.Complemento.TimbreFiscalDigital.NoCertificadoSAT);
            f.m_parametros[8] = new ReportParameter("FechaTimbrado", CFDIV33Actual.Complemento.TimbreFiscalDigital.FechaTimbrado);
            f.m_parametros[9] = new ReportParameter("CertificadoEmisor", CFDIV33Actual.NoCertificado);
            // Fecha is parsed with Convert.ToDateTime under the current culture. "MMM" prints the
            // culture's abbreviated month name, so the text depends on the machine's regional
            // settings.
            f.m_parametros[10] = new ReportParameter("FechaFactura", Convert.ToDateTime(CFDIV33Actual.Fecha).ToString("dd/MMM/yyyy HH:mm:ss"));
            // Folio and serie are printed in that order, separated by a space, e.g. "15 A".
            f.m_parametros[11] = new ReportParameter("Folio", CFDIV33Actual.Folio + " " + CFDIV33Actual.Serie);
            f.m_parametros[12] = new ReportParameter("Regimen1", m_regimen1);
            f.m_parametros[13] = new ReportParameter("Regimen2", Globales.m_regimen2);
            f.m_parametros[14] = new ReportParameter("Regimen3", Globales.m_regimen3);
            f.m_parametros[15] = new ReportParameter("LugarExpedicion", CFDIV33Actual.LugarExpedicion);
            // The receiver's name is followed by the client key from t_clave_cliente in brackets.
            f.m_parametros[16] = new ReportParameter("ClienteNombre", CFDIV33Actual.Receptor.Nombre + " [" + t_clave_cliente.Text + "]");
            // The client address fields are joined directly with no separator added here, so any
            // spacing must already be inside the m_ fields.
            f.m_parametros[17] = new ReportParameter("ClienteDomicilio", m_calle + m_numeroexterior + m_numerointerior + m_colonia + m_localidad + m_cp);
            f.m_parametros[18] = new ReportParameter("ClienteMunicipio", m_municipio + " " + m_estado);
            f.m_parametros[19] = new ReportParameter("ClienteRFC", CFDIV33Actual.Receptor.Rfc);
            f.m_parametros[20] = new ReportParameter("MetodoPago", m_formapago);
            f.m_parametros[21] = new ReportParameter("Subtotal", CFDIV33Actual.SubTotal);
            // Tax totals come from CFDIV33Actual's aggregate methods and pass through
            // function.format_double as strings. Subtotal and Total are passed exactly as stored
            // in the CFDI.
            f.m_parametros[22] = new ReportParameter("TotalIva", function.format_double(CFDIV33Actual.totalIVATraslado().ToString()));
            f.m_parametros[23] = new ReportParameter("RetencionISR", function.format_double(CFDIV33Actual.totalISRRetencion().ToString()));
            f.m_parametros[24] = new ReportParameter("RetencionIva", function.format_double(CFDIV33Actual.totalIVARetencion().ToString()));
            f.m_parametros[25] = new ReportParameter("Total", CFDIV33Actual.Total);
            // The total is spelled out in words together with the CFDI currency.
            f.m_parametros[26] = new ReportParameter("CantidadLetras", Metodos.LetrasNumero(CFDIV33Actual.Total, CFDIV33Actual.Moneda));
            // Despite its name, the "FormaPago" parameter carries the sale condition. A cancelled
            // sale prints "CANCELADA "; otherwise m_condicion "0" gives "CONTADO" and any other
            // value "CRÉDITO", each followed by the payment-method combo text. "MetodoPago" (slot
            // 20) holds the form-of-payment text built above.
            if (m_cancelada)
                f.m_parametros[27] = new ReportParameter("FormaPago", "CANCELADA ");
            else
            {
                if (m_condicion == "0")
                    f.m_parametros[27] = new ReportParameter("FormaPago", "CONTADO " + cb_metodopago.Text);
                else
                    f.m_parametros[27] = new ReportParameter("FormaPago", "CRÉDITO " + cb_metodopago.Text );
            }
            f.m_parametros[28] = new ReportParameter("TipoFactura", function.DescripcionTipoComprobante(CFDIV33Actual.TipoDeComprobante));
            f.m_parametros[29] = new ReportParameter("CadenaOriginalSAT", CFDIV33Actual.Complemento.TimbreFiscalDigital.cadenaOriginalTimbre());
            f.m_parametros[30] = new ReportParameter("SelloEmisor", CFDIV33Actual.Sello);
            f.m_parametros[31] = new ReportParameter("SelloSAT", CFDIV33Actual.Complemento.TimbreFiscalDigital.SelloSAT);
            f.m_parametros[32] = new ReportParameter("RutaCodeQR", "file:///" + Globales.m_rutaQRCode);
            f.m_parametros[33] = new ReportParameter("PorcentajeIva", this.t_porcentajeiva.Text);
            // Whether a logo is shown depends on Globales.m_logo being non-null, but the path
            // passed is Globales.m_rutaLogo.
            f.m_parametros[34] = new ReportParameter("RutaLogo", Globales.m_logo != null ? "file:///" + Globales.m_rutaLogo : ""); 
            // An empty discount is sent as "0".
            f.m_parametros[35] = new ReportParameter("Descuento", CFDIV33Actual.Descuento != "" ? CFDIV33Actual.Descuento : "0");
            f.m_parametros[36] = new ReportParameter("leyendafinal", "Este documento es una representación impresa de un CFDI");
            f.m_parametros[37] = new ReportParameter("Moneda", CFDIV33Actual.Moneda);
            // The exchange rate is printed only when the currency is not "MXN"; otherwise an empty
            // string is sent.
            f.m_parametros[38] = new ReportParameter("TipoCambio", CFDIV33Actual.Moneda != "MXN" ? CFDIV33Actual.TipoCambio : "");
            f.m_parametros[39] = new ReportParameter("UsoCFDI", CFDIV33Actual.Receptor.UsoCFDI);
            f.m_parametros[40] = new ReportParameter("Observaciones1", t_observaciones.Text);
            f.m_parametros[41] = new ReportParameter("Observaciones2", t_observaciones2.Text);
            f.m_parametros[42] = new ReportParameter("Totalieps", t_totalieps.Text);
            string m_cfdirelacionado;
            // When a related UUID was entered, a three-line text (embedded \n) with a fixed
            // relation type of 01 is built; otherwise the parameter is empty.
            if (t_uuid.Text.Trim() != "")
                m_cfdirelacionado = "Documento relacionado \nTipo de relación: 01-Nota de crédito de los documentos relacionados \nUUID relacionado: " + t_uuid.Text; 
            else
                m_cfdirelacionado = "";
            f.m_parametros[43] = new ReportParameter("CFDIRelacionado", m_cfdirelacionado);
            
            // Print mode only shows the viewer modally. Send and save modes render the report
            // without showing it.
            if (m_opcion == Globales.m_imprimir)
                f.ShowDialog();
            else if (m_opcion == Globales.m_enviar)
            {
                // If CargarInforme returns false, nothing is written or sent and no message is
                // shown here.
                if (f.CargarInforme())
                {
                    // Renders the whole report into one in-memory PDF byte array.
                    Byte[] mybytes = f.reportViewer1.LocalReport.Render("PDF");

                    // Both sale types produce the same pattern, m_nombrecfdi + "-" + folio +
                    // serie. For example, "Factura", "15" and "A" give "Factura-15A.pdf" and
                    // "Factura-15A.xml". For any other sale type the Globales names keep whatever
                    // values they held before.
                    if (m_tipoventa == Globales.m_facturas)
                    {
                        Globales.m_nombrearchivopdf = m_nombrecfdi + "-" + m_folio + m_serie + ".pdf";
                        Globales.m_nombrearchivoxml = m_nombrecfdi + "-" + m_folio + m_serie + ".xml";
                    }
                    else if (m_tipoventa == Globales.m_notascredito)
                    {
                        Globales.m_nombrearchivopdf = m_nombrecfdi + "-" + m_folio + m_serie + ".pdf";
                        Globales.m_nombrearchivoxml = m_nombrecfdi + "-" + m_folio + m_serie + ".xml";
                    }

                    // Both files go to the application's startup folder, and WriteAllBytes and
                    // WriteAllText overwrite existing files of the same name. The XML is the
                    // stamped text in m_facturaxml.
                    System.IO.File.WriteAllBytes(Application.StartupPath + "\\" + Globales.m_nombrearchivopdf, mybytes);
                    System.IO.File.WriteAllText(Application.StartupPath + "\\" + Globales.m_nombrearchivoxml, m_facturaxml);
                                        

                    // The send dialog receives full paths to the two temporary files.
                    formVentasEnviar f_ventasenviar = new formVentasEnviar();
                    f_ventasenviar.m_tipoventa = m_tipoventa;
                    f_ventasenviar.m_clave = t_clave_cliente.Text;
                    f_ventasenviar.m_folio = m_folio;
                    f_ventasenviar.m_serie = m_serie;
                    f_ventasenviar.m_rutaarchivopdf = Application.StartupPath + "\\" + Globales.m_nombrearchivopdf;
                    f_ventasenviar.m_rutaarchivoxml = Application.StartupPath + "\\" + Globales.m_nombrearchivoxml;
                    // m_clave is assigned twice. This second assignment, the form's own m_clave,
                    // is the value formVentasEnviar keeps.
                    f_ventasenviar.m_clave = this.m_clave;
                    // ShowDialog blocks, so the temporary files exist for the whole time the send
                    // dialog is open and are removed only after it closes.
                    f_ventasenviar.ShowDialog();

                    // The temporary files are deleted once sending is done, whatever the dialog's
                    // result.
                    if (System.IO.File.Exists(Application.StartupPath + "\\" + Globales.m_nombrearchivopdf))
                        System.IO.File.Delete(Application.StartupPath + "\\" + Globales.m_nombrearchivopdf);

                    if (System.IO.File.Exists(Application.StartupPath + "\\" + Globales.m_nombrearchivoxml))
                        System.IO.File.Delete(Application.StartupPath + "\\" + Globales.m_nombrearchivoxml);
                }
            }
            else if (m_opcion == Globales.m_guardar)
            {
                // Save mode leaves the PDF and XML in the startup folder; the caller is expected
                // to pick them up by the Globales names and remove them.
                if (f.CargarInforme())
                {
                    Byte[] mybytes = f.reportViewer1.LocalReport.Render("PDF");
                    
                    if (m_tipoventa == Globales.m_facturas)
                    {
                        Globales.m_nombrearchivopdf = m_nombrecfdi + "-" + m_folio + m_serie + ".pdf";
                        Globales.m_nombrearchivoxml = m_nombrecfdi + "-" + m_folio + m_serie + ".xml";
                    }
                    else if (m_tipoventa == Globales.m_notascredito)
                    {
                        Globales.m_nombrearchivopdf = m_nombrecfdi + "-" + m_folio + m_serie + ".pdf";
                        Globales.m_nombrearchivoxml = m_nombrecfdi + "-" + m_folio + m_serie + ".xml";
                    }

                    System.IO.File.WriteAllBytes(Application.StartupPath + "\\" + Globales.m_nombrearchivopdf, mybytes);
                    System.IO.File.WriteAllText(Application.StartupPath + "\\" + Globales.m_nombrearchivoxml, m_facturaxml);
                }
            }
        }

        // Enviar factura
        private void b_enviar_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the demo check, so it is already active when that
            // warning appears.
            Cursor.Current = Cursors.WaitCursor;

            // The demo client key blocks sending entirely.
            if (Globales.mp_clave == Globales.m_clienteDEMO)
            {
                MessageBox.Show("La función Enviar email no está disponible en la versión DEMO.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return; 
            }

            
           // Only invoices and credit notes can be sent, and only when stamped XML exists
           // (m_facturaxml non-empty).
           if (m_tipoventa == Globales.m_facturas || m_tipoventa == Globales.m_notascredito)
            {
                if (m_facturaxml != "")
                {
                    try {
                        // Any exception thrown along the send path is reported in an error box
                        // instead of escaping the click handler.
                        ImprimirFactura(Globales.m_enviar);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("No se puede enviar una " + m_nombresingular + " sin sello.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (m_tipoventa == Globales.m_cotizacion)
            {
                // A quote with no rows in GridArticulosVenta is rejected with a message.
                if (GridArticulosVenta.Rows.Count == 0)
                {
                    MessageBox.Show("No se han registrado artículos en la cotización.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
            }
        }

        // Guardar factura
        private void b_guardar_Click(object sender, EventArgs e)
        {
            // Export needs the stamped XML; without it only an error message is shown.
            if (m_facturaxml != "")
            {
                try {
                    FolderBrowserDialog f = new FolderBrowserDialog();
                    DialogResult m_resultado = f.ShowDialog();

                    if (m_resultado == DialogResult.OK)
                    {
                        // The zip name follows the same pattern as the PDF and XML names. If it
                        // already exists in the chosen folder, the user can overwrite it (the old
                        // zip is deleted first) or answer No to leave without changes.
                        if (System.IO.File.Exists(f.SelectedPath + "\\" + m_nombrecfdi + "-" + m_folio + m_serie + ".zip"))
                        {
                            if (MessageBox.Show("Ya se encuentra guardada esta " + m_nombresingular + " en el directorio indicado. ¿Desea sobreescribir los datos?",
                                                Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                System.IO.File.Delete(f.SelectedPath + "\\" + m_nombrecfdi + "-" + m_folio + m_serie + ".zip");
                            }
                            else
                                return;
                        }

                        Cursor.Current = Cursors.WaitCursor;

                        // Expected to leave the PDF and XML in the startup folder under the names
                        // in Globales.m_nombrearchivopdf and m_nombrearchivoxml, which the loop
                        // below matches.
                        ImprimirFactura(Globales.m_guardar);

                        // The zip is created in the folder the user picked; File.Create replaces
                        // any file of that name.
                        ZipOutputStream s = new ZipOutputStream(System.IO.File.Create(f.SelectedPath + "\\" + m_nombrecfdi + "-" + m_folio + m_serie + ".zip"));

                        // Every file in the startup folder is scanned, but only the two whose
                        // names equal the Globales PDF and XML names are added. "Thumbs.db" is
                        // skipped explicitly.
                        foreach (string file in System.IO.Directory.GetFiles(Application.StartupPath))
                        {
                            System.IO.FileInfo fi = new System.IO.FileInfo(file);

                            if (fi.Name == "Thumbs.db")
                                continue;
                            else if (fi.Name == Globales.m_nombrearchivopdf)
                            {

                                ZipEntry entry = new ZipEntry(fi.Name);
                                System.IO.FileStream fs = System.IO.File.OpenRead(file);
                                // Each file is read whole into a buffer sized from its length, so
                                // the int conversion limits entries to files under 2 GB. Size and
                                // timestamp are set on the entry before PutNextEntry, then the
                                // buffer is written as the entry's data.
                                byte[] buffer = new byte[Convert.ToInt32(fs.Length)];
                                fs.Read(buffer, 0, (int)fs.Length);
                                entry.DateTime = fi.LastWriteTime;
                                entry.Size = fs.Length;
                                fs.Close();
                                s.PutNextEntry(entry);
                                s.Write(buffer, 0, buffer.Length);
                            }
                            else if (fi.Name == Globales.m_nombrearchivoxml)
                            {

                                // Same steps as the PDF entry, applied to the XML file.
                                ZipEntry entry = new ZipEntry(fi.Name);
                                System.IO.FileStream fs = System.IO.File.OpenRead(file);
                                byte[] buffer = new byte[Convert.ToInt32(fs.Length)];
                                fs.Read(buffer, 0, (int)fs.Length);
                                entry.DateTime = fi.LastWriteTime;
                                entry.Size = fs.Length;
                                fs.Close();
                                s.PutNextEntry(entry);
                                s.Write(buffer, 0, buffer.Length);
                            }

                        }

                        // Finish writes the zip's central directory; Close then closes the
                        // underlying file stream. Without Finish the archive would be incomplete.
                        s.Finish();
                        s.Close();

                        // The temporary PDF and XML are removed from the startup folder after
                        // being archived.
                        if (System.IO.File.Exists(Application.StartupPath + "\\" + Globales.m_nombrearchivopdf))
                            System.IO.File.Delete(Application.StartupPath + "\\" + Globales.m_nombrearchivopdf);

                        if (System.IO.File.Exists(Application.StartupPath + "\\" + Globales.m_nombrearchivoxml))
                            System.IO.File.Delete(Application.StartupPath + "\\" + Globales.m_nombrearchivoxml);

                        // The success message names only the zip file, not its folder.
                        MessageBox.Show("Se ha creado correctamente el archivo '" + m_nombrecfdi + "-" + m_folio + m_serie + ".zip" + "'",
                                            Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            else
                MessageBox.Show("No se puede exportar una " + m_nombresingular + " sin sello.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        
        /// <summary>
        /// Left-pads a quantity with spaces to a width of 7. "12" gives five spaces then "12". A
        /// value already 7 characters or longer gets no padding, because the loop count is zero or
        /// negative.
        /// </summary>
        private string FormatoImprimirCantidad(string m_cantidad)
        {
            int cantletras = 7 - m_cantidad.Length;
            string m_espacios = "";
            
            for (int i = 0; i < cantletras; i++)
            {
                m_espacios = m_espacios + " ";
            }

            m_espacios = m_espacios + m_cantidad;
            
            return m_espacios;
        }
        /// <summary>
        /// Left-pads to 8 characters, then inserts "$" before the price. "12.50" gives three spaces
        /// + "$12.50", 9 characters in all. Longer values get no padding.
        /// </summary>
        private string FormatoImprimirPrecio(string m_precio)
        {
            int cantletras = 8 - m_precio.Length;
            string m_espacios = "";
            
            for (int i = 0; i < cantletras; i++)
            {
                m_espacios = m_espacios + " ";
            }

            m_espacios = m_espacios + "$" + m_precio;

            return m_espacios;
        }
        /// <summary>
        /// Same padding rule as the price: up to 8 spaces of width before the "$" and the amount.
        /// </summary>
        private string FormatoImprimirImporte(string m_importe)
        {
            int cantletras = 8 - m_importe.Length;
            string m_espacios = "";
             for (int i = 0; i < cantletras; i++)
            {
                m_espacios = m_espacios + " ";
            }

            m_espacios = m_espacios + "$" + m_importe;

            return m_espacios;
        }

        /// <summary>
        /// Leaving the client combo runs the client lookup.
        /// </summary>
        private void cb_cliente_Leave(object sender, EventArgs e)
        {BuscarCliente();}

        // cfdi similar
        private void b_cfdisimilar_Click(object sender, EventArgs e)
        {
            // The demo client key blocks creating copies.
            if (Globales.mp_clave == Globales.m_clienteDEMO)
            {
                MessageBox.Show("Esta función no está disponible en la versión DEMO.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The dialog supplies m_copias, the number of copies, and m_sustitucion. Its
            // DialogResult is read after it closes; anything other than OK creates nothing.
            formVentasProductosCfdiSimilar f_cfdi_similar = new formVentasProductosCfdiSimilar();
            f_cfdi_similar.ShowDialog();

            Cursor.Current = Cursors.WaitCursor;

            if (f_cfdi_similar.DialogResult == DialogResult.OK)
            {
                // One TransactionGlobal object is reused, but each copy begins and commits its own
                // transaction.
                TransactionGlobal m_transaction = new TransactionGlobal();
               
                int m_copiasagregadas = 0;
                string m_porcentajeriva = t_porcentajeriva.Text.Trim() != "" ? t_porcentajeriva.Text : "0";
                string m_porcentajeisr = t_porcentajeisr.Text.Trim() != "" ? t_porcentajeisr.Text : "0";
                double m_subtotal = t_subtotal.Text != "" ? Convert.ToDouble(t_subtotal.Text) : 0;
                double m_total = t_total.Text != "" ? Convert.ToDouble(t_total.Text) : 0;
                double m_ieps = t_totalieps.Text != "" ? Convert.ToDouble(t_totalieps.Text) : 0;
                
                // If any step fails, the method returns at once with no summary message. Copies
                // committed in earlier iterations remain.
                for (int copia = 0; copia < f_cfdi_similar.m_copias; copia++)
                {

                    if (!m_transaction.BeginTransaction())
                        return;

                    // These locals shadow the form's m_folio and m_serie fields, which is why the
                    // substitution text below uses this.m_folio.
                    string m_folio = "1", m_serie = "";

                    // m_tipofolio names the folio-counter column of the empresa table that is read
                    // here and updated at the end of the copy.
                    DataTable tb_folio = m_transaction.EjecutaSelectTransaction("SELECT " + m_tipofolio + " AS folio, folioserie AS serie FROM empresa ", "folios");

                    // A null result ends the method.
                    if (tb_folio == null)
                        return;

                    // When the table has no row or the folio is empty, nothing is inserted for
                    // this copy. The transaction is still committed and the copy is counted.
                    if (tb_folio.Rows.Count > 0)
                    {
                        if (tb_folio.Rows[0]["folio"].ToString() != "")
                        {
                            // The next folio is the stored counter plus one: a stored "41" gives
                            // "42". The serie is taken as stored.
                            m_folio = ((Convert.ToInt32(tb_folio.Rows[0]["folio"].ToString())) + 1).ToString();
                            m_serie = tb_folio.Rows[0]["serie"].ToString();
                            
                            string m_foliostring = function.GeneraFolio(m_folio, m_serie); // Agrega según formato el número de folio 

                            string m_sustitucion = "";
                            // With substitution requested, observaciones records the folio and
                            // serie of the sale currently open in the form.
                            if (f_cfdi_similar.m_sustitucion)
                                m_sustitucion = "Esta factura sustituye a la " + this.m_folio + " " + this.m_serie;

                            
                            string m_comandoagregaventa = ""; 



                            // Builds the header row of the copy. fecha is NULL and fechasistema is
                            // the current time. condicion is "0" for cash and "1" for credit. The
                            // client key is "0" when the client combo has no items. tipocambio is
                            // NULL when left empty. The substitution text goes into observaciones.
                            m_comandoagregaventa = "INSERT INTO " + m_tablaprincipal + 
                                                  " (folio, fecha, clave, subtotal, total, condicion, formapago, cuentapago, iva, usuario, ieps, porcentajeretencionisr, porcentajeretencioniva, nombre, observaciones, moneda, tipocambio, MetodoPago, UsoCFDI, fechasistema) " +
                                                  "VALUES ('" + function.FormatoCadenaSql(m_foliostring) + "',NULL,'" + ( cb_cliente.Items.Count > 0 ? function.FormatoCadenaSql(cb_cliente.SelectedValue.ToString()) : "0") + "','" + m_subtotal + "','" + m_total + "','" + 
                                                  (rb_contado.Checked ? "0" : "1") + "','" + function.FormatoCadenaSql(t_formapago.Text) + "','" + function.FormatoCadenaSql(t_ctapago.Text) + "','" +
                                                  function.FormatoCadenaSql(Globales.mp_iva.ToString()) + "','" + function.FormatoCadenaSql(Globales.mp_usuario.ToString()) + "','" + m_ieps + "','" + function.FormatoCadenaSql(m_porcentajeisr) + "','" + function.FormatoCadenaSql(m_porcentajeriva) + "','" + function.FormatoCadenaSql(cb_cliente.Text) +
                                                  "','" + function.FormatoCadenaSql(m_sustitucion) + "','" + function.FormatoCadenaSql(cb_moneda.Text) + "'," + (t_tipocambio.Text != "" ? "'" + function.FormatoCadenaSql(t_tipocambio.Text) + "'" : "NULL") + ",'" + function.FormatoCadenaSql(cb_metodopago.SelectedValue.ToString()) +
                                                  "','" + function.FormatoCadenaSql(cb_usocfdi.SelectedValue.ToString()) + "','" + DateTime.Now.ToString(Globales.mp_formatofechahorasql) +  "')"; 
                            
                            if (!m_transaction.EjecutaCommandTransaction(m_comandoagregaventa))
                                return;

                            // carga de articulos
                            foreach (DataRow m_dr in this.m_tbfacturaarticulos.Rows)
                            {
                                string m_comandoagregaarticulosventa = "INSERT INTO facturaventaarticulos (folio,codigo, descripcion, cantidad, precio, descuento, gravado, iva, ieps, ish, retencioniva, retencionisr, unidad, cuentapredial,claveproductosat,claveunidadsat,factorieps) " +
                                                                        "VALUES ('" + function.FormatoCadenaSql(m_foliostring)  + "','" + function.FormatoCadenaSql(m_dr["codigo"].ToString()) + "','" + function.FormatoCadenaSql(m_dr["descripcion"].ToString()) + 
                                                                        "','" + function.FormatoCadenaSql(m_dr["cantidad"].ToString()) + "','" + 
                                                                        function.FormatoCadenaSql(m_dr["precio"].ToString()) + "','" +  
                                                                        function.FormatoCadenaSql(m_dr["descuento"].ToString()) + "','" +  
                                                                        (m_dr["gravado"].ToString() == "Si" ? "1" : "0") + "','" + function.FormatoCadenaSql(m_dr["iva"].ToString()) + "','" +
                                                                        function.FormatoCadenaSql(m_dr["ieps"].ToString()) + "','" + function.FormatoCadenaSql(m_dr["ish"].ToString()) + "','" +
                                                                        (m_dr["retencioniva"].ToString() == "True" ? "1" : "0") + "','" + (m_dr["retencionisr"].ToString() == "True" ? "1" : "0") + "','" + 
                                                                        function.FormatoCadenaSql(m_dr["unidad"].ToString()) + "','" + function.FormatoCadenaSql(m_dr["cuentapredial"].ToString()) + "','" + 
                                                                        function.FormatoCadenaSql(m_dr["claveproductosat"].ToString()) + "','" + function.FormatoCadenaSql(m_dr["claveunidadsat"].ToString()) + "','" + 
                                                                        function.FormatoCadenaSql(m_dr["factorieps"].ToString()) + "')";
                                if (!m_transaction.EjecutaCommandTransaction(m_comandoagregaarticulosventa))
                                    return;
                            }

                            // The counter stores the numeric folio, not the formatted string.
                            // Because this runs inside the same transaction, the next copy reads
                            // the advanced value.
                            if (!m_transaction.EjecutaCommandTransaction("UPDATE empresa SET " + m_tipofolio + "='" + m_folio + "'"))
                                return;
                        }
                    }

                    // The copy counts as added only after its commit succeeds.
                    if (!m_transaction.CommitTransaction())
                        return;
                    
                    m_copiasagregadas = m_copiasagregadas + 1;
                } // copias

                // Reports how many copies were added out of those requested, e.g. "3 de 3".
                MessageBox.Show("Se agregaron " + m_copiasagregadas + " de " + f_cfdi_similar.m_copias + " copias solicitadas.",
                                Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void t_tipocambio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus to the form-of-payment field. Other keys go through
            // function.SoloDecimales.
            if (e.KeyChar == 13)
                t_formapago.Focus();
            else
                function.SoloDecimales(sender, e);
        }
        /// <summary>
        /// The field is passed by ref so function.ValidaCampoDecimal can act on the control itself
        /// when focus leaves it.
        /// </summary>
        private void t_tipocambio_Leave(object sender, EventArgs e)
        {function.ValidaCampoDecimal(ref t_tipocambio);}
        private void cb_moneda_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The exchange-rate field is visible only for non-"MXN" currencies, the same rule the
            // report uses for printing TipoCambio.
            if (cb_moneda.Text != "MXN")
            {
                l_tipocambio.Visible = true;
                t_tipocambio.Visible = true;
            }
            else
            {
                l_tipocambio.Visible = false;
                t_tipocambio.Visible = false;
            }
        }
        private void cb_metodopago_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus from the payment method to the currency.
            if (e.KeyChar == 13)
                cb_moneda.Focus();
        }
        private void cb_moneda_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter skips the exchange-rate box when it is hidden and goes straight to the
                // CFDI-use combo.
                if (t_tipocambio.Visible)
                    t_tipocambio.Focus();
                else
                    cb_usocfdi.Focus();
            }
        }

        private void b_buscar_Click(object sender, EventArgs e)
        {
            // A UUID chosen in the search dialog fills t_uuid, which later feeds the
            // CFDIRelacionado report parameter. Cancelling leaves it unchanged.
            formVentasArticulosBuscarUUID f = new formVentasArticulosBuscarUUID();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
                t_uuid.Text = f.m_UUID;
        }

        protected override void Dispose(bool disposing)
        {
            // The container for designer components is disposed only on an explicit dispose,
            // before the base Form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
