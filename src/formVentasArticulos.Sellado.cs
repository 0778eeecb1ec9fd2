/*
 * Seals and stamps a sale document as a CFDI, then reads the stamping service's answer.
 * b_sellar_Click saves and validates the document and reloads company and PAC data. It then has
 * CFDIV33Actual build and sign the 3.3 XML and sends the text with function.TimbrarPorSOAP. The
 * SOAP response is loaded from the file at Globales.m_rutasoappac into a DataSet, and
 * ExtraerInformacionSOAP turns it into the m_*Respuesta fields. The QR file at
 * Globales.m_rutaQRCode is shared state: ExtraerInformacionSOAP deletes it and rewrites it only
 * from a response QR, ExtraerInformacionXMLTimbrado32 draws one only when the file is missing, and
 * CrearReporteFacturaSinSello removes it so a draft prints without one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TeldaLor
{
    public partial class formVentasArticulos : Form
    {
        /// <summary>
        /// Sella y timbra el documento: lo guarda como está en pantalla, valida sus datos, arma el
        /// CFDI 3.3 (LlenarCFDI33), genera su cadena original, lo sella con la llave del CSD y lo
        /// escribe (CFDIV33.GeneraXMLSinTimbrar), lo envía al PAC, lee el XML timbrado de la
        /// respuesta y guarda el documento como CFDI.
        /// </summary>
        private void b_sellar_Click(object sender, EventArgs e)
        {
            // Nothing is saved or changed before this question, so any answer other than Yes
            // leaves the document as it was.
            if (MessageBox.Show("¿Desea sellar la " + m_nombresingular + "? Una vez sellada ya no podrá modificarse.", Globales.mp_titulo,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // Each step below stops the seal on failure. The document is saved first because the
            // final UPDATE finds its row by m_folioconserie.
            if (!GuardarVenta()) return;
            ListaRegistros();
            if (!CamposValidos()) return;

            // Company and PAC data are reloaded on every seal, so the certificate and key checked
            // next are the ones stored at this moment.
            function.CargaDatosEmpresa();
            new Globales().datos_pac();
            // Without the key bytes or the decoded certificate the XML cannot be signed, so the
            // seal stops before anything is built or sent.
            if (Globales.m_archivokeybytes == null || Globales.m_certificadodecodificado == "")
            {
                MessageBox.Show("Debe cargar el certificado y la llave del CSD en los datos de la empresa para poder sellar.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The stamp time is taken before LlenarCFDI33 runs, and this same value is later
            // written to the fecha column and shown in t_fecha.
            m_fechafactura = DateTime.Now;
            LlenarCFDI33();
            // The original chain, the seal and m_CFDItexto used below are taken from CFDIV33Actual
            // only after this call succeeds.
            if (!CFDIV33Actual.GeneraXMLSinTimbrar()) return;
            m_cadenaoriginal = CFDIV33Actual.m_cadenaoriginal;
            m_sello = CFDIV33Actual.m_sello;

            // An empty answer means the call failed, and the document stays unsealed.
            m_soappac = function.TimbrarPorSOAP(CFDIV33Actual.m_CFDItexto);
            if (m_soappac == "") return;

            DataSet mds = new DataSet();
            // ReadXml turns each repeated element of the saved response into a DataTable, such as
            // the Incidencia table that ExtraerInformacionSOAP walks.
            mds.ReadXml(Globales.m_rutasoappac);
            if (!ExtraerInformacionSOAP(mds)) return;
            // A response without stamped XML counts as a rejection. ErroresSoap gets the status
            // code, which may be the first incidencia's code, and the collected incidencia
            // messages are shown when there are any.
            if (m_cfdiTimbradoRespuesta == "")
            {
                function.ErroresSoap(m_statusRespuesta);
                if (m_mensajeincidencias != "")
                    MessageBox.Show(m_mensajeincidencias, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!ExtraerInformacionXMLTimbrado33()) return;

            // OleDb parameters are positional, so the four values must keep the order of the
            // question marks: fecha, facturaxml, soappac, folio.
            m_facturaxml = m_cfdiTimbradoRespuesta;
            if (!function.ejecuta_parametros("UPDATE " + m_tablaprincipal + " SET fecha=?, cfdi=True, facturaxml=?, soappac=?, bloqueado=0 WHERE folio=?",
                m_fechafactura, m_facturaxml, m_soappac, m_folioconserie))
                return;

            // The form state changes only after the row is written. m_fecha uses the pattern
            // dd/MM/yyyy HH:mm:ss, and m_permitemodificar is cleared to match the sealed state.
            m_cfdi = "True";
            m_fecha = m_fechafactura.ToString("dd/MM/yyyy HH:mm:ss");
            t_fecha.Text = m_fecha;
            t_serie2.Text = "CFDI";
            BloquearVentaCFDI(false);
            m_permitemodificar = false;
            // The wait cursor is reset on this success path, before the final message shows the
            // UUID read from the response.
            Cursor.Current = Cursors.Default;
            MessageBox.Show("La " + m_nombresingular + " fue sellada y timbrada.\nFolio fiscal: " + m_uuidRespuesta, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lee la respuesta SOAP del timbrado (la de stamp del PAC: xml, UUID, Fecha, CodEstatus,
        /// SatSeal, NoCertificadoSAT e Incidencias; o, en respuestas guardadas de otros servicios,
        /// cfdiTimbrado, uuid, fechaTimbrado, status, mensaje, selloSAT, certificadoSAT,
        /// cadenaOriginal, qrCode y versionTFD). Falso si la respuesta no se puede leer.
        /// </summary>
        private bool ExtraerInformacionSOAP(DataSet m_dscamposRespuesta)
        {
            // Deleting the QR file first means it exists afterwards only if this response carried
            // a QR code, which ExtraerInformacionXMLTimbrado32 checks before drawing its own.
            if (File.Exists(Globales.m_rutaQRCode))
                File.Delete(Globales.m_rutaQRCode);

            // Every response field is cleared first, so a field missing from this response is
            // empty rather than left over from an earlier stamping.
            m_statusRespuesta = "";
            m_mensajeRespuesta = "";
            m_cadenaOriginalRespuesta = "";
            m_certificadoSATRespuesta = "";
            m_cfdiTimbradoRespuesta = "";
            m_fechaTimbradoRespuesta = "";
            m_qrCodeRespuesta = "";
            m_selloSATRespuesta = "";
            m_uuidRespuesta = "";
            m_versionTFDRespuesta = "";
            m_mensajeincidencias = "";
            m_qrCodeBytesRespuesta = null;

            try
            {
                // Each field is looked up under two names, the stamp service's name first. A
                // status left empty here can still be filled from the incidencias below.
                m_cfdiTimbradoRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "xml", "cfdiTimbrado");
                m_uuidRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "UUID", "uuid");
                m_fechaTimbradoRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "Fecha", "fechaTimbrado");
                m_statusRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "CodEstatus", "status");
                m_mensajeRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "mensaje", "mensaje");
                m_selloSATRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "SatSeal", "selloSAT");
                m_certificadoSATRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "NoCertificadoSAT", "certificadoSAT");
                m_cadenaOriginalRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "cadenaOriginal", "cadenaOriginal");
                m_qrCodeRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "qrCode", "qrCode");
                m_versionTFDRespuesta = function.ValorRespuestaSOAP(m_dscamposRespuesta, "versionTFD", "versionTFD");

                // Cada incidencia trae su código y su mensaje; el código de la primera queda como
                // estado de la respuesta.
                if (m_dscamposRespuesta.Tables["Incidencia"] != null)
                {
                    // Columns are checked because a response need not carry both. For incidencias
                    // with codes A and B and messages X and Y, the status becomes A if it is still
                    // empty, and m_mensajeincidencias becomes "X\nY\n".
                    foreach (DataRow m_incidencia in m_dscamposRespuesta.Tables["Incidencia"].Rows)
                    {
                        if (m_statusRespuesta == "" && m_incidencia.Table.Columns.Contains("CodigoError"))
                            m_statusRespuesta = m_incidencia["CodigoError"].ToString();
                        if (m_incidencia.Table.Columns.Contains("MensajeIncidencia"))
                            m_mensajeincidencias += m_incidencia["MensajeIncidencia"].ToString() + "\n";
                    }
                }

                if (m_qrCodeRespuesta != "")
                {
                    // An invalid Base64 QR throws FormatException, which the catch below reports;
                    // the method then returns false and no QR file is written.
                    m_qrCodeBytesRespuesta = Convert.FromBase64String(m_qrCodeRespuesta);
                    File.WriteAllBytes(Globales.m_rutaQRCode, m_qrCodeBytesRespuesta);
                }
                return true;
            }
            catch (Exception error)
            {
                // Any failure is shown and returns false. Fields read before the failure keep the
                // values already assigned.
                MessageBox.Show("Error al procesar la respuesta del servicio de timbrado: " + error.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Llena CFDI32 con el comprobante 3.2 timbrado que está en m_facturaxml (lo escribe en
        /// Globales.m_rutacfditimbrado). Cuando la respuesta del timbrado no traía la cadena original
        /// del timbre ni el código QR, se forman aquí.
        /// </summary>
        private bool ExtraerInformacionXMLTimbrado32()
        {
            try
            {
                // The stamped XML is written to Globales.m_rutacfditimbrado and loaded back from
                // there, so the file holds exactly the text kept in m_facturaxml.
                File.WriteAllText(Globales.m_rutacfditimbrado, m_facturaxml, Encoding.UTF8);
                XmlDocument m_xml = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities that the
                // document names.
                m_xml.XmlResolver = null;
                m_xml.Load(Globales.m_rutacfditimbrado);

                // A new CFDIV32 is created so that nothing from a previously read document remains
                // in CFDI32.
                CFDI32 = new CFDIV32();
                XmlElement m_comprobante = m_xml.DocumentElement;
                // GetAttribute returns an empty string for an absent attribute, so optional ones
                // such as descuento or NumCtaPago simply stay empty.
                CFDI32.version = m_comprobante.GetAttribute("version");
                CFDI32.serie = m_comprobante.GetAttribute("serie");
                CFDI32.folio = m_comprobante.GetAttribute("folio");
                CFDI32.fecha = m_comprobante.GetAttribute("fecha");
                CFDI32.sello = m_comprobante.GetAttribute("sello");
                CFDI32.formaDePago = m_comprobante.GetAttribute("formaDePago");
                CFDI32.noCertificado = m_comprobante.GetAttribute("noCertificado");
                CFDI32.certificado = m_comprobante.GetAttribute("certificado");
                CFDI32.condicionesDePago = m_comprobante.GetAttribute("condicionesDePago");
                CFDI32.subTotal = m_comprobante.GetAttribute("subTotal");
                CFDI32.descuento = m_comprobante.GetAttribute("descuento");
                CFDI32.TipoCambio = m_comprobante.GetAttribute("TipoCambio");
                CFDI32.Moneda = m_comprobante.GetAttribute("Moneda");
                CFDI32.total = m_comprobante.GetAttribute("total");
                CFDI32.tipoDeComprobante = m_comprobante.GetAttribute("tipoDeComprobante");
                CFDI32.metodoDePago = m_comprobante.GetAttribute("metodoDePago");
                CFDI32.LugarExpedicion = m_comprobante.GetAttribute("LugarExpedicion");
                CFDI32.NumCtaPago = m_comprobante.GetAttribute("NumCtaPago");

                // Only direct children of the comprobante are walked, matched by LocalName so the
                // namespace prefix does not matter. Unknown children and text nodes are ignored.
                foreach (XmlNode m_nodo in m_comprobante.ChildNodes)
                {
                    if (m_nodo.LocalName == "Emisor")
                    {
                        CFDI32.Emisor.rfc = ((XmlElement)m_nodo).GetAttribute("rfc");
                        CFDI32.Emisor.nombre = ((XmlElement)m_nodo).GetAttribute("nombre");
                        foreach (XmlNode m_hijo in m_nodo.ChildNodes)
                        {
                            // RegimenFiscal can repeat, and each one adds its Regimen to the list.
                            // A repeated DomicilioFiscal or ExpedidoEn keeps the last one read.
                            if (m_hijo.LocalName == "DomicilioFiscal") CFDI32.Emisor.DomicilioFiscal = Domicilio32((XmlElement)m_hijo);
                            else if (m_hijo.LocalName == "ExpedidoEn") CFDI32.Emisor.ExpedidoEn = Domicilio32((XmlElement)m_hijo);
                            else if (m_hijo.LocalName == "RegimenFiscal") CFDI32.Emisor.RegimenFiscal.Add(((XmlElement)m_hijo).GetAttribute("Regimen"));
                        }
                    }
                    else if (m_nodo.LocalName == "Receptor")
                    {
                        CFDI32.Receptor.rfc = ((XmlElement)m_nodo).GetAttribute("rfc");
                        CFDI32.Receptor.nombre = ((XmlElement)m_nodo).GetAttribute("nombre");
                        foreach (XmlNode m_hijo in m_nodo.ChildNodes)
                            if (m_hijo.LocalName == "Domicilio") CFDI32.Receptor.Domicilio = Domicilio32((XmlElement)m_hijo);
                    }
                    else if (m_nodo.LocalName == "Conceptos")
                    {
                        foreach (XmlNode m_hijo in m_nodo.ChildNodes)
                        {
                            // The name check skips whitespace and comment nodes before the cast to
                            // XmlElement.
                            if (m_hijo.LocalName != "Concepto") continue;
                            XmlElement m_concepto = (XmlElement)m_hijo;
                            CFDIV32Concepto c = new CFDIV32Concepto();
                            c.cantidad = m_concepto.GetAttribute("cantidad");
                            c.unidad = m_concepto.GetAttribute("unidad");
                            c.noIdentificacion = m_concepto.GetAttribute("noIdentificacion");
                            c.descripcion = m_concepto.GetAttribute("descripcion");
                            c.valorUnitario = m_concepto.GetAttribute("valorUnitario");
                            c.importe = m_concepto.GetAttribute("importe");
                            CFDI32.Conceptos.Add(c);
                        }
                    }
                    else if (m_nodo.LocalName == "Impuestos")
                    {
                        CFDI32.Impuestos.totalImpuestosRetenidos = ((XmlElement)m_nodo).GetAttribute("totalImpuestosRetenidos");
                        CFDI32.Impuestos.totalImpuestosTrasladados = ((XmlElement)m_nodo).GetAttribute("totalImpuestosTrasladados");
                        // GetElementsByTagName("*") returns every descendant element, so Retencion
                        // and Traslado are found inside their Retenciones and Traslados wrappers,
                        // which match neither name.
                        foreach (XmlElement m_impuesto in ((XmlElement)m_nodo).GetElementsByTagName("*"))
                        {
                            if (m_impuesto.LocalName == "Retencion")
                            {
                                CFDIV32Retencion r = new CFDIV32Retencion();
                                r.impuesto = m_impuesto.GetAttribute("impuesto");
                                r.importe = m_impuesto.GetAttribute("importe");
                                CFDI32.Impuestos.Retenciones.Add(r);
                            }
                            else if (m_impuesto.LocalName == "Traslado")
                            {
                                CFDIV32Traslado t = new CFDIV32Traslado();
                                t.impuesto = m_impuesto.GetAttribute("impuesto");
                                t.tasa = m_impuesto.GetAttribute("tasa");
                                t.importe = m_impuesto.GetAttribute("importe");
                                CFDI32.Impuestos.Traslados.Add(t);
                            }
                        }
                    }
                    else if (m_nodo.LocalName == "Complemento")
                    {
                        // Only TimbreFiscalDigital fills the complement; if there were several,
                        // the last one read wins.
                        foreach (XmlElement m_timbre in ((XmlElement)m_nodo).GetElementsByTagName("*"))
                        {
                            if (m_timbre.LocalName != "TimbreFiscalDigital") continue;
                            CFDI32.Complemento.version = m_timbre.GetAttribute("version");
                            CFDI32.Complemento.UUID = m_timbre.GetAttribute("UUID");
                            CFDI32.Complemento.FechaTimbrado = m_timbre.GetAttribute("FechaTimbrado");
                            CFDI32.Complemento.selloCFD = m_timbre.GetAttribute("selloCFD");
                            CFDI32.Complemento.noCertificadoSAT = m_timbre.GetAttribute("noCertificadoSAT");
                            CFDI32.Complemento.selloSAT = m_timbre.GetAttribute("selloSAT");
                        }
                    }
                }

                // The chain is formed only when the response did not bring it, as
                // "||version|UUID|FechaTimbrado|selloCFD|noCertificadoSAT||", from the timbre
                // attributes read above.
                if (m_cadenaOriginalRespuesta == "")
                    m_cadenaOriginalRespuesta = "||" + CFDI32.Complemento.version + "|" + CFDI32.Complemento.UUID + "|" + CFDI32.Complemento.FechaTimbrado + "|" +
                                                CFDI32.Complemento.selloCFD + "|" + CFDI32.Complemento.noCertificadoSAT + "||";
                // The file is missing only when the SOAP response carried no QR image, because
                // ExtraerInformacionSOAP deletes it and writes it only from a response QR.
                if (!File.Exists(Globales.m_rutaQRCode))
                {
                    // Código QR de un CFDI 3.2: RFC del emisor y del receptor, total con 17
                    // posiciones (10 enteros y 6 decimales) y folio fiscal.
                    string m_qr = "?re=" + CFDI32.Emisor.rfc + "&rr=" + CFDI32.Receptor.rfc + "&tt=" +
                                  Convert.ToDouble(CFDI32.total != "" ? CFDI32.total : "0").ToString("0000000000.000000", System.Globalization.CultureInfo.InvariantCulture) +
                                  "&id=" + CFDI32.Complemento.UUID;
                    // For a total of 1160.5 the tt value is 0000001160.500000, and an empty total
                    // gives all zeros. File.Create replaces any file at the QR path before the PNG
                    // is written into it.
                    using (FileStream m_archivo = File.Create(Globales.m_rutaQRCode))
                        Quricol.Barcode.QRCode.GetPng(m_archivo, m_qr, 2, 4, Quricol.Barcode.ErrorCorrectionLevel.M);
                }
                return true;
            }
            catch (Exception error)
            {
                // Any failure, from writing or loading the XML to drawing the QR, is shown and
                // returns false.
                MessageBox.Show(error.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Copies the ten attributes of a 3.2 address element, each one empty when absent. It
        /// serves the issuer's DomicilioFiscal and ExpedidoEn and the receiver's Domicilio.
        /// </summary>
        private static CFDIV32Domicilio Domicilio32(XmlElement m_nodo)
        {
            CFDIV32Domicilio d = new CFDIV32Domicilio();
            d.calle = m_nodo.GetAttribute("calle");
            d.noExterior = m_nodo.GetAttribute("noExterior");
            d.noInterior = m_nodo.GetAttribute("noInterior");
            d.colonia = m_nodo.GetAttribute("colonia");
            d.localidad = m_nodo.GetAttribute("localidad");
            d.referencia = m_nodo.GetAttribute("referencia");
            d.municipio = m_nodo.GetAttribute("municipio");
            d.estado = m_nodo.GetAttribute("estado");
            d.pais = m_nodo.GetAttribute("pais");
            d.codigoPostal = m_nodo.GetAttribute("codigoPostal");
            return d;
        }

        /// <summary>
        /// Imprime el documento que aún no se sella: el CFDI 3.3 armado con los datos de la
        /// pantalla, con el timbre vacío y sin código QR.
        /// </summary>
        private void CrearReporteFacturaSinSello(string m_opcion)
        {
            // Company data and the item list are reloaded so the draft follows the screen. The
            // date comes from t_fecha when it parses as a date, and is the current time otherwise.
            function.CargaDatosEmpresa();
            ListaRegistros();
            m_fechafactura = function.IsDate(t_fecha.Text) ? Convert.ToDateTime(t_fecha.Text) : DateTime.Now;
            LlenarCFDI33();
            // An empty complement with an empty TimbreFiscalDigital replaces whatever LlenarCFDI33
            // left, so the report prints blank stamp fields.
            CFDIV33Actual.Complemento = new CFDIV33Complemento();
            CFDIV33Actual.Complemento.TimbreFiscalDigital = new CFDIV33TimbreFiscalDigital();
            // Removing a QR left from an earlier stamping keeps it off the draft; m_opcion then
            // passes unchanged to CrearReporteFactura33.
            if (File.Exists(Globales.m_rutaQRCode))
                File.Delete(Globales.m_rutaQRCode);
            CrearReporteFactura33(m_opcion);
        }
    }
}
