/*
 * Turns a stamped invoice into data and printable output. ExtraerInformacionXMLTimbrado33 writes
 * the stamped CFDI text held in m_cfdiTimbradoRespuesta to the path in
 * Globales.m_rutacfditimbrado. It then reads that file back through a DataSet and copies header,
 * related-document, issuer, receiver and line-item values into a fresh CFDIV33Actual.
 * CrearReporteFactura works separately from the CFDI32 object and from form text boxes. It fills
 * the 35 parameters of an RDLC report and then, depending on m_opcion, shows the viewer, renders a
 * PDF and hands it with the XML to a send form, or renders and saves both files. The two methods
 * share only form fields and Globales values; neither calls the other.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formVentasArticulos : Form
    {
        /// <summary>
        /// Returns true only when m_soappac is non-empty and writing, reading and copying all
        /// finish without an exception. Any exception is shown in an error message box and the
        /// method returns false. CFDIV33Actual is replaced at the start, so a failed run leaves a
        /// partly filled object behind.
        /// </summary>
        private bool ExtraerInformacionXMLTimbrado33()
        {
            if (m_soappac != "")
            {
                try
                {
                    CFDIV33Actual = new CFDIV33();

                    // The response is written to disk first because DataSet.ReadXml is called with
                    // a file path. The file at Globales.m_rutacfditimbrado is overwritten on every
                    // call.
                    System.IO.File.WriteAllText(Globales.m_rutacfditimbrado, m_cfdiTimbradoRespuesta, Encoding.UTF8);

                    DataSet readXML = new DataSet();

                    // ReadXml infers one DataTable per repeated or attribute-bearing element name.
                    // Each XML attribute becomes a column, so a table holds only the attributes
                    // that appear in the document.
                    readXML.ReadXml(Globales.m_rutacfditimbrado);

                    // Tables are matched by element name only, so any table not listed below is
                    // ignored. Each branch reads at most what its own table holds.
                    foreach (DataTable tabla in readXML.Tables)
                    {
                        if (tabla.TableName == "Comprobante")
                        {
                            // Columns are looked up before reading because absent optional
                            // attributes produce no column, and indexing a missing column throws.
                            // Only the first row is read, since there is a single Comprobante
                            // element.
                            foreach (DataColumn columna in tabla.Columns)
                            {
                                if (columna.ColumnName == "Version")
                                    CFDIV33Actual.Version = tabla.Rows[0]["Version"].ToString();
                                else if (columna.ColumnName == "Serie")
                                    CFDIV33Actual.Serie = tabla.Rows[0]["Serie"].ToString();
                                else if (columna.ColumnName == "Folio")
                                    CFDIV33Actual.Folio = tabla.Rows[0]["Folio"].ToString();
                                else if (columna.ColumnName == "Fecha")
                                    CFDIV33Actual.Fecha = tabla.Rows[0]["Fecha"].ToString();
                                else if (columna.ColumnName == "Sello")
                                    CFDIV33Actual.Sello = tabla.Rows[0]["Sello"].ToString();
                                else if (columna.ColumnName == "FormaPago")
                                    CFDIV33Actual.FormaPago = tabla.Rows[0]["FormaPago"].ToString();
                                else if (columna.ColumnName == "NoCertificado")
                                    CFDIV33Actual.NoCertificado = tabla.Rows[0]["NoCertificado"].ToString();
                                else if (columna.ColumnName == "Certificado")
                                    CFDIV33Actual.Certificado = tabla.Rows[0]["Certificado"].ToString();
                                else if (columna.ColumnName == "CondicionesDePago")
                                    CFDIV33Actual.CondicionesDePago = tabla.Rows[0]["CondicionesDePago"].ToString();
                                else if (columna.ColumnName == "SubTotal")
                                    CFDIV33Actual.SubTotal = tabla.Rows[0]["SubTotal"].ToString();
                                else if (columna.ColumnName == "Descuento")
                                    CFDIV33Actual.Descuento = tabla.Rows[0]["Descuento"].ToString();
                                else if (columna.ColumnName == "Moneda")
                                    CFDIV33Actual.Moneda = tabla.Rows[0]["Moneda"].ToString();
                                else if (columna.ColumnName == "TipoCambio")
                                    CFDIV33Actual.TipoCambio = tabla.Rows[0]["TipoCambio"].ToString();
                                else if (columna.ColumnName == "Total")
                                    CFDIV33Actual.Total = tabla.Rows[0]["Total"].ToString();
                                else if (columna.ColumnName == "TipoDeComprobante")
                                    CFDIV33Actual.TipoDeComprobante = tabla.Rows[0]["TipoDeComprobante"].ToString();
                                else if (columna.ColumnName == "MetodoPago")
                                    CFDIV33Actual.MetodoPago = tabla.Rows[0]["MetodoPago"].ToString();
                                else if (columna.ColumnName == "LugarExpedicion")
                                    CFDIV33Actual.LugarExpedicion = tabla.Rows[0]["LugarExpedicion"].ToString();
                                else if (columna.ColumnName == "Confirmacion")
                                    CFDIV33Actual.Confirmacion = tabla.Rows[0]["Confirmacion"].ToString();
                            }
                        }
                        else if (tabla.TableName == "CfdiRelacionados")
                        {
                            // The CfdiRelacionados container is created lazily in both this branch
                            // and the CfdiRelacionado branch. Whichever table ReadXml lists first
                            // will find it ready, and the other branch reuses it.
                            if (CFDIV33Actual.CfdiRelacionados == null)
                                CFDIV33Actual.CfdiRelacionados = new CFDIV33CFDIRelacionados();

                            CFDIV33Actual.CfdiRelacionados.TipoRelacion = tabla.Rows[0]["TipoRelacion"].ToString();
                        }
                        else if (tabla.TableName == "CfdiRelacionado")
                        {
                            if (CFDIV33Actual.CfdiRelacionados == null)
                                CFDIV33Actual.CfdiRelacionados = new CFDIV33CFDIRelacionados();

                            // Each CfdiRelacionado row contributes one UUID, appended in row order
                            // to the container's CfdiRelacionado list.
                            foreach (DataRow fila in tabla.Rows)
                            {
                                CFDIV33CFDIRelacionado relacion = new CFDIV33CFDIRelacionado();

                                relacion.UUID = fila["UUID"].ToString();

                                CFDIV33Actual.CfdiRelacionados.CfdiRelacionado.Add(relacion);
                            }
                        }
                        else if (tabla.TableName == "Emisor")
                        {
                            // Writes into the existing CFDIV33Actual.Emisor object without
                            // creating it, so it depends on CFDIV33 supplying that object.
                            foreach (DataColumn columna in tabla.Columns)
                            {
                                if (columna.ColumnName == "Rfc")
                                    CFDIV33Actual.Emisor.Rfc = tabla.Rows[0]["Rfc"].ToString();
                                else if (columna.ColumnName == "Nombre")
                                    CFDIV33Actual.Emisor.Nombre = tabla.Rows[0]["Nombre"].ToString();
                                else if (columna.ColumnName == "RegimenFiscal")
                                    CFDIV33Actual.Emisor.RegimenFiscal = tabla.Rows[0]["RegimenFiscal"].ToString();
                            }
                        }
                        else if (tabla.TableName == "Receptor")
                        {
                            // As with Emisor, only attributes present as columns are copied, and
                            // values come from the first Receptor row.
                            foreach (DataColumn columna in tabla.Columns)
                            {
                                if (columna.ColumnName == "Rfc")
                                    CFDIV33Actual.Receptor.Rfc = tabla.Rows[0]["Rfc"].ToString();
                                else if (columna.ColumnName == "Nombre")
                                    CFDIV33Actual.Receptor.Nombre = tabla.Rows[0]["Nombre"].ToString();
                                else if (columna.ColumnName == "ResidenciaFiscal")
                                    CFDIV33Actual.Receptor.ResidenciaFiscal = tabla.Rows[0]["ResidenciaFiscal"].ToString();
                                else if (columna.ColumnName == "NumRegIdTrib")
                                    CFDIV33Actual.Receptor.NumRegIdTrib = tabla.Rows[0]["NumRegIdTrib"].ToString();
                                else if ( columna.ColumnName == "UsoCFDI" )
                                    CFDIV33Actual.Receptor.UsoCFDI = tabla.Rows[0]["UsoCFDI"].ToString();
                            }
                        }
                        else if (tabla.TableName == "Concepto")
                        {
                            // fi pairs each Concepto row with the row at the same position in
                            // m_tbfacturaarticulos. That keeps the XML line order aligned with the
                            // article table.
                            int fi = 0;

                            foreach (DataRow fila in tabla.Rows)
                            {
                                CFDIV33Concepto concepto = new CFDIV33Concepto();

                                // Every Concepto element lands in this one table, one row each, so
                                // the inner column check is repeated per row.
                                foreach (DataColumn columna in tabla.Columns)
                                {
                                    if (columna.ColumnName == "ClaveProdServ")
                                        concepto.ClaveProdServ = fila["ClaveProdServ"].ToString();
                                    else if (columna.ColumnName == "NoIdentificacion")
                                        concepto.NoIdentificacion = fila["NoIdentificacion"].ToString();
                                    else if (columna.ColumnName == "Cantidad")
                                        concepto.Cantidad = fila["Cantidad"].ToString();
                                    else if (columna.ColumnName == "ClaveUnidad")
                                        concepto.ClaveUnidad = fila["ClaveUnidad"].ToString();
                                    else if (columna.ColumnName == "Unidad")
                                        concepto.Unidad = fila["Unidad"].ToString();
                                    else if (columna.ColumnName == "Descripcion")
                                        concepto.Descripcion = fila["Descripcion"].ToString();
                                    else if (columna.ColumnName == "ValorUnitario")
                                        concepto.ValorUnitario = fila["ValorUnitario"].ToString();
                                    else if (columna.ColumnName == "Importe")
                                        concepto.Importe = fila["Importe"].ToString();
                                    else if (columna.ColumnName == "Descuento")
                                        concepto.Descuento = fila["Descuento"].ToString();
                                }


                                // Overwrites any NoIdentificacion read from the XML with the
                                // article table's codigo at the same index. If there are more
                                // Concepto rows than article rows, the index throws and the catch
                                // returns false.
                                concepto.NoIdentificacion = m_tbfacturaarticulos.Rows[fi]["codigo"].ToString();
                                fi++;


                                CFDIV33Actual.Conceptos.Add(concepto);
                            }
                        }
                    }

                    return true;
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return false;
        }

  
        /// <summary>
        /// m_opcion picks the output by equality with Globales.m_imprimir, Globales.m_enviar or
        /// Globales.m_guardar. Any other value builds the parameters and then does nothing.
        /// </summary>
        private void CrearReporteFactura( string m_opcion)
        {
              // Company data is loaded before any parameter is built; the Globales telephone,
              // email, regimen and logo values read below are used afterwards.
              function.CargaDatosEmpresa();

              formVisorReporte VisorReporte = new formVisorReporte();

              // Only Globales.m_facturas selects the invoice layout. Every other sale type falls
              // through to the credit-note layout.
              if ( m_tipoventa == Globales.m_facturas )
                  VisorReporte.m_nomreporte = "rvFacturaCFDI.rdlc";
              else
                  VisorReporte.m_nomreporte = "rvNotaCredito.rdlc";

              VisorReporte.m_datasetreporte = "DataSet1";

              // Both report and dataset name are set on the viewer, together with the
              // m_informeexterno flag. The line-item rows come from CFDI32.ConceptosTabla() as the
              // report's data source.
              VisorReporte.m_informeexterno = true;

              VisorReporte.TablaOrigen = CFDI32.ConceptosTabla();

              string domemisor = "";
              // Non-empty address parts are joined with single spaces, and the postal code is
              // prefixed with "C.P.". For example, calle "Juarez", noExterior "12", noInterior "",
              // colonia "Centro", localidad "", codigoPostal "44100" gives "Juarez 12 Centro C.P.
              // 44100". A null DomicilioFiscal leaves the string empty.
              if (CFDI32.Emisor.DomicilioFiscal != null)
              {
                  domemisor = CFDI32.Emisor.DomicilioFiscal.calle + (CFDI32.Emisor.DomicilioFiscal.noExterior != "" ? " " + CFDI32.Emisor.DomicilioFiscal.noExterior : "")
                            + (CFDI32.Emisor.DomicilioFiscal.noInterior != "" ? " " + CFDI32.Emisor.DomicilioFiscal.noInterior : "")
                            + (CFDI32.Emisor.DomicilioFiscal.colonia != "" ? " " + CFDI32.Emisor.DomicilioFiscal.colonia : "")
                            + (CFDI32.Emisor.DomicilioFiscal.localidad != "" ? " " + CFDI32.Emisor.DomicilioFiscal.localidad : "")
                            + (CFDI32.Emisor.DomicilioFiscal.codigoPostal != "" ? " C.P. " + CFDI32.Emisor.DomicilioFiscal.codigoPostal : "");
              }

              string domcliente = "";
              // Builds the receiver address by the same rules as the issuer address, or leaves it
              // empty when there is no Domicilio.
              if (CFDI32.Receptor.Domicilio != null)
              {
                  domcliente = CFDI32.Receptor.Domicilio.calle + (CFDI32.Receptor.Domicilio.noExterior != "" ? " " + CFDI32.Receptor.Domicilio.noExterior : "")
                             + (CFDI32.Receptor.Domicilio.noInterior != "" ? " " + CFDI32.Receptor.Domicilio.noInterior : "")
                             + (CFDI32.Receptor.Domicilio.colonia != "" ? " " + CFDI32.Receptor.Domicilio.colonia : "")
                             + (CFDI32.Receptor.Domicilio.localidad != "" ? " " + CFDI32.Receptor.Domicilio.localidad : "")
                             + (CFDI32.Receptor.Domicilio.codigoPostal != "" ? " C.P. " + CFDI32.Receptor.Domicilio.codigoPostal : "");
              }

              // The array length must match the highest index used: slots 0 through 34 are each
              // assigned below. A name that differs from the RDLC parameters would not bind.
              VisorReporte.m_parametros = new ReportParameter[35];
              VisorReporte.m_parametros[0] = new ReportParameter("Empresa", CFDI32.Emisor.nombre);
              VisorReporte.m_parametros[1] = new ReportParameter("Rfc", "RFC. " + CFDI32.Emisor.rfc);
              VisorReporte.m_parametros[2] = new ReportParameter("Domicilio", domemisor);
              // Missing address or contact data is passed as a single space rather than null. The
              // same pattern is used for Telefono, Email and ClienteMunicipio.
              VisorReporte.m_parametros[3] = new ReportParameter("Municipio", (CFDI32.Emisor.DomicilioFiscal != null ? CFDI32.Emisor.DomicilioFiscal.municipio + " " + CFDI32.Emisor.DomicilioFiscal.estado : " "));
              VisorReporte.m_parametros[4] = new ReportParameter("Telefono", (Globales.m_telefonoemisor.Trim() != "" ? "Tel: " + Globales.m_telefonoemisor : " " ));
              VisorReporte.m_parametros[5] = new ReportParameter("Email", (Globales.m_emailemisor.Trim() != "" ? "E-mail: " + Globales.m_emailemisor  : " "));
              VisorReporte.m_parametros[6] = new ReportParameter("FolioFiscalSAT", CFDI32.Complemento.UUID);
              VisorReporte.m_parametros[7] = new ReportParameter("CertificadoSAT", CFDI32.Complemento.noCertificadoSAT);
              VisorReporte.m_parametros[8] = new ReportParameter("FechaTimbrado", CFDI32.Complemento.FechaTimbrado);
              VisorReporte.m_parametros[9] = new ReportParameter("CertificadoEmisor", CFDI32.noCertificado);
              // CFDI32.fecha is parsed with Convert.ToDateTime and reformatted. The MMM month
              // abbreviation follows the current culture, and an unparsable date throws out of
              // this method.
              VisorReporte.m_parametros[10] = new ReportParameter("FechaFactura", Convert.ToDateTime( CFDI32.fecha ).ToString("dd/MMM/yyyy HH:mm:ss"));
              VisorReporte.m_parametros[11] = new ReportParameter("Folio", CFDI32.folio + " " + CFDI32.serie);
              // Only the first entry of RegimenFiscal is taken from the CFDI. The second and third
              // regimes come from Globales instead.
              VisorReporte.m_parametros[12] = new ReportParameter("Regimen1", CFDI32.Emisor.RegimenFiscal[0]);
              VisorReporte.m_parametros[13] = new ReportParameter("Regimen2", Globales.m_regimen2);
              VisorReporte.m_parametros[14] = new ReportParameter("Regimen3", Globales.m_regimen3);
              VisorReporte.m_parametros[15] = new ReportParameter("LugarExpedicion", CFDI32.LugarExpedicion);
              // The client key from the form is appended in brackets to the CFDI receiver name,
              // e.g. "ACME [C001]".
              VisorReporte.m_parametros[16] = new ReportParameter("ClienteNombre", CFDI32.Receptor.nombre + " [" + t_clave_cliente.Text + "]");
              VisorReporte.m_parametros[17] = new ReportParameter("ClienteDomicilio", domcliente);
              VisorReporte.m_parametros[18] = new ReportParameter("ClienteMunicipio", (CFDI32.Receptor.Domicilio != null ? CFDI32.Receptor.Domicilio.municipio + " " + CFDI32.Receptor.Domicilio.estado : " "));
              VisorReporte.m_parametros[19] = new ReportParameter("ClienteRFC", CFDI32.Receptor.rfc);

              // When the payment method is exactly "NA", the account text is never shown.
              // Otherwise the t_ctapago text is appended after " CtaPago " only if it is not
              // blank.
              if ( CFDI32.metodoDePago  == "NA" )
                 VisorReporte.m_parametros[20] = new ReportParameter("MetodoPago", "MétodoPago: " + CFDI32.metodoDePago );
              else
                 VisorReporte.m_parametros[20] = new ReportParameter("MetodoPago", "MétodoPago: " + CFDI32.metodoDePago + (t_ctapago.Text.Trim() != "" ? " CtaPago " + t_ctapago.Text : ""));

              VisorReporte.m_parametros[21] = new ReportParameter("Subtotal", CFDI32.subTotal);
              // VAT and both withholdings are taken from the form text boxes as displayed, not
              // from CFDI32. Subtotal and total, by contrast, come from the CFDI.
              VisorReporte.m_parametros[22] = new ReportParameter("TotalIva", t_totaliva.Text );
              VisorReporte.m_parametros[23] = new ReportParameter("RetencionISR", t_totalrisr.Text);
              VisorReporte.m_parametros[24] = new ReportParameter("RetencionIva", t_totalriva.Text );
              VisorReporte.m_parametros[25] = new ReportParameter("Total", CFDI32.total);
              // The amount in words is produced from the CFDI total string and its currency.
              VisorReporte.m_parametros[26] = new ReportParameter("CantidadLetras", Metodos.LetrasNumero(CFDI32.total, CFDI32.Moneda ));

              // Cancellation takes precedence over the payment condition. Otherwise m_condicion
              // "0" prints CONTADO followed by the payment form, and any other value prints
              // CRÉDITO.
              if (m_cancelada == true)
                VisorReporte.m_parametros[27] = new ReportParameter("FormaPago", "CANCELADA " );
              else
              {
                if (m_condicion == "0")
                  VisorReporte.m_parametros[27] = new ReportParameter("FormaPago", "CONTADO " + CFDI32.formaDePago);
                else
                  VisorReporte.m_parametros[27] = new ReportParameter("FormaPago", "CRÉDITO ");
              }

              VisorReporte.m_parametros[28] = new ReportParameter("TipoFactura", CFDI32.tipoDeComprobante);
              VisorReporte.m_parametros[29] = new ReportParameter("CadenaOriginalSAT", m_cadenaOriginalRespuesta);
              VisorReporte.m_parametros[30] = new ReportParameter("SelloEmisor", CFDI32.sello);
              VisorReporte.m_parametros[31] = new ReportParameter("SelloSAT", CFDI32.Complemento.selloSAT);
              // Image paths are passed as file URIs so the report can load local images. The logo
              // path is sent only when Globales.m_logo is non-null; otherwise it is an empty
              // string.
              VisorReporte.m_parametros[32] = new ReportParameter("RutaCodeQR", "file:///" + Globales.m_rutaQRCode );
              VisorReporte.m_parametros[33] = new ReportParameter("PorcentajeIva", t_porcentajeiva.Text);
              VisorReporte.m_parametros[34] = new ReportParameter("RutaLogo", (Globales.m_logo != null ? "file:///" + Globales.m_rutaLogo : "" ));

              // For printing, the fully parametrised viewer is shown modally.
              if (m_opcion == Globales.m_imprimir)
                  VisorReporte.ShowDialog();
              else if (m_opcion == Globales.m_enviar)
              {
                  // CargarInforme must succeed before LocalReport.Render is called. If it returns
                  // false, nothing is written or sent.
                  if ( VisorReporte.CargarInforme() )
                  {
                      byte[] bytes = VisorReporte.reportViewer1.LocalReport.Render("PDF");

                      // Both branches build the same name, "<m_nombrecfdi>-<m_folio><m_serie>"
                      // with .pdf and .xml. For any other sale type, the names left in Globales
                      // from an earlier call are reused.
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
                      // The PDF bytes and the m_facturaxml text are written under the
                      // application's startup folder. Existing files with the same names are
                      // overwritten.
                      System.IO.File.WriteAllBytes(Application.StartupPath + "\\" + Globales.m_nombrearchivopdf, bytes);
                      System.IO.File.WriteAllText(Application.StartupPath + "\\" + Globales.m_nombrearchivoxml, m_facturaxml);

                      // The send form receives full paths to both files. It is shown modally, so
                      // the files exist for as long as it is open.
                      formVentasEnviar VentasEnviar = new formVentasEnviar();

                      VentasEnviar.m_tipoventa = this.m_tipoventa;
                      VentasEnviar.m_clave     = t_clave_cliente.Text;

                      VentasEnviar.m_rutaarchivopdf = Application.StartupPath + "\\" + Globales.m_nombrearchivopdf;
                      VentasEnviar.m_rutaarchivoxml = Application.StartupPath + "\\" + Globales.m_nombrearchivoxml;
                      // This second assignment replaces the t_clave_cliente value set just above,
                      // so the send form ends up with the m_clave field.
                      VentasEnviar.m_clave = m_clave;

                      VentasEnviar.ShowDialog();

                      // Once the send dialog closes, both files are deleted. They act only as
                      // attachments for sending and do not persist.
                      if (File.Exists( Application.StartupPath + "\\" + Globales.m_nombrearchivopdf ) ) 
                         File.Delete( Application.StartupPath + "\\" + Globales.m_nombrearchivopdf );

                      if (File.Exists( Application.StartupPath + "\\" + Globales.m_nombrearchivoxml ) ) 
                         File.Delete( Application.StartupPath + "\\" + Globales.m_nombrearchivoxml );
                  }
              }
              else if (m_opcion == Globales.m_guardar)
              {
                  // Saving follows the same render and naming steps as sending, but the PDF and
                  // XML stay in the startup folder afterwards.
                  if (VisorReporte.CargarInforme())
                  {
                      byte[] bytes = VisorReporte.reportViewer1.LocalReport.Render("PDF");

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

                      System.IO.File.WriteAllBytes(Application.StartupPath + "\\" + Globales.m_nombrearchivopdf, bytes );
                      System.IO.File.WriteAllText(Application.StartupPath + "\\" + Globales.m_nombrearchivoxml, m_facturaxml);
                  }
              }
        }        
    }
}
