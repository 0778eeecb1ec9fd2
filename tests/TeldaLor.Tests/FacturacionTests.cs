/*
 * These tests drive the invoicing screens from start to finish. Each test gets a fresh database
 * and company from Cfdi.Inicia, opens a new invoice through NuevaFactura and presses buttons by
 * reflection through Apoyo.Llama. It then checks the stored XML, the collected message box texts
 * and the files left on disk. Any click that opens a modal dialog runs inside Cfdi.Dialogos:
 * message boxes are answered Yes and their texts returned, and any other form goes to a callback
 * that fills it and presses its own buttons. Inicia must run before any invoice is opened, because
 * it creates the certificate, key and catalogue rows that sealing reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Reporting.WinForms;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// Invoices (CFDI 3.3) from formCaja's Facturas: formVentas → formVentasArticulos, sealed with the
    /// company's CSD and stamped by the local PAC (stubs/Pac), printed through the ReportViewer
    /// stand-in, e-mailed through the local SMTP receiver (stubs/Smtp) and zipped.
    /// </summary>
    public class FacturacionTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a rebuilt database
        /// with folio A1 unused and a certificate that is currently valid.
        /// </summary>
        public FacturacionTests()
        {
            Cfdi.Inicia(false);
        }

        [Fact]
        public void FacturaDeDosConceptosSeSellaTimbraEImprimeConSuQR()
        {
            List<string> mensajes = null;
            string visor = null;
            Cfdi.NuevaFactura("1", false, va =>
            {
                // The texts of every message box shown while sealing are collected; the success
                // line is the last one, because earlier boxes may come first.
                mensajes = Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty));
                // Printing opens the report viewer form, which Reporte turns into plain text so
                // its parameters can be matched.
                Cfdi.Dialogos(() => Apoyo.Llama(va, "b_imprimir_Click", null, EventArgs.Empty), d => visor = Cfdi.Reporte(d));
            });

            // Serie A comes from folioserie in Inicia, and this is the first folio issued, hence
            // A1.
            string xml = (string)Apoyo.Valor("SELECT facturaxml FROM facturasventa WHERE folio='A1'");
            XmlDocument cfdi = Cfdi.Xml(xml);
            string uuid = Cfdi.Atributo(cfdi, "TimbreFiscalDigital", "UUID");
            Assert.Equal("La factura fue sellada y timbrada.\nFolio fiscal: " + uuid, mensajes.Last());
            Assert.Equal(true, Apoyo.Valor("SELECT cfdi FROM facturasventa WHERE folio='A1'"));
            // The path in this global holds the stamped XML file, which must carry the same UUID
            // as the database copy.
            Assert.Contains(uuid, File.ReadAllText(Globales.m_rutacfditimbrado));
            Assert.Contains("rvFacturaCFDI33.rdlc", visor);
            Assert.Contains("FolioFiscalSAT = " + uuid, visor);
            // The report loads the QR image by a file URL, so it is checked both as a parameter
            // and as a non-empty file on disk.
            Assert.Contains("RutaCodeQR = file:///" + Globales.m_rutaQRCode, visor);
            Assert.True(new FileInfo(Globales.m_rutaQRCode).Length > 0);

            // Totals and taxes: 2 × 15,000.00 with IVA 16 % and 3 × 450.00 exempt.
            Assert.Equal(new[] { "31350.00", "36150.00", "I", "PUE", "01" }, new[] { "SubTotal", "Total", "TipoDeComprobante", "MetodoPago", "FormaPago" }.Select(a => cfdi.DocumentElement.GetAttribute(a)));
            Assert.Equal("4800.00", Cfdi.Atributo(cfdi, "Impuestos", "TotalImpuestosTrasladados"));
            XmlNodeList conceptos = cfdi.GetElementsByTagName("Concepto", Cfdi.NsCfdi);
            // FirstChild three times walks Concepto → Impuestos → Traslados → Traslado, so this
            // relies on that element order within the first concept.
            Assert.Equal("30000.00|4800.00", ((XmlElement)conceptos[0]).GetAttribute("Importe") + "|" + ((XmlElement)conceptos[0].FirstChild.FirstChild.FirstChild).GetAttribute("Importe"));
            Assert.Equal("1350.00", ((XmlElement)conceptos[1]).GetAttribute("Importe"));
            // The exempt article must produce a concept with no Impuestos element at all, not one
            // with a zero amount.
            Assert.Empty(((XmlElement)conceptos[1]).GetElementsByTagName("Impuestos", Cfdi.NsCfdi).Cast<XmlNode>());

            // The original string holds what the XML says and the seal verifies with the certificate.
            string cadena = File.ReadAllText(Path.Combine(Application.StartupPath, "cadenaoriginal.txt"));
            XmlElement c = cfdi.DocumentElement;
            // The fields appear in the pipe-delimited order of the 3.3 original string: version,
            // serie, folio, date, payment form, certificate number, subtotal, currency, exchange
            // rate, total, type, method, place, then the issuer and receiver.
            Assert.StartsWith("||3.3|A|1|" + c.GetAttribute("Fecha") + "|01|" + c.GetAttribute("NoCertificado") + "|31350.00|MXN|1|36150.00|I|PUE|06600|AAA010101AAA|PRUEBA SA DE CV|601|CNO0101013A1|", cadena);
            Assert.EndsWith("|4800.00||", cadena);
            // Passing means the seal was made with the key that belongs to the embedded
            // certificate, over exactly this string.
            Assert.True(Cfdi.SelloValido(c, cadena));
        }

        [Fact]
        public void IepsPorCuotaSeCobraPorCadaUnidad()
        {
            // Factor 'C' with ieps 3 makes the IEPS a fixed amount per unit rather than a rate;
            // the price includes IVA.
            function.ejecuta("INSERT INTO articulos (codigo, descripcion, unidad, precio, gravado, iva, ieps, factorieps, claveproductosat, claveunidadsat, existencia) VALUES " +
                "('REF01', 'REFRESCO', 'PZA', 119.48, True, 16, 3, 'C', '01010101', 'H87', 10)");
            string ieps = null, total = null;
            Cfdi.NuevaFactura("1", false, va =>
            {
                // The invoice already has LAP01 and EXE01 from NuevaFactura, so this third line
                // adds to the 36150 total.
                Cfdi.Agrega(va, "REF01", "2");
                ieps = Apoyo.Campo<TextBox>(va, "t_totalieps").Text;
                total = Apoyo.Campo<TextBox>(va, "t_total").Text;
            });
            // 2 × (119.48 / 1.16 − 3) = 200.00 with 2 × 3.00 of IEPS and 16 % of IVA on 206.00.
            Assert.Equal("6.00", ieps);
            // The IVA on 206.00 is 32.96, so REF01 adds 206.00 + 32.96 = 238.96. The format
            // inserts a thousands separator, giving 36,388.96 under an invariant-like culture.
            Assert.Equal((36150 + 238.96).ToString("#####,0.00"), total);
        }

        [Fact]
        public void FacturaTimbradaSeEnviaPorCorreoConXmlYPdfYSeGuardaEnZip()
        {
            // Messages accepted by the SMTP server configured in Inicia are written as .eml files
            // to this folder next to the test assembly.
            string correos = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Cfdi).Assembly.Location), "..", "smtp", "correo"));
            // Starting one second early allows for file timestamp resolution, so only mail sent by
            // this test is considered.
            DateTime inicio = DateTime.Now.AddSeconds(-1);
            string carpeta = Path.Combine(Path.GetTempPath(), "tcfdi-zip");
            // The folder is emptied first so that a zip left by an earlier run cannot satisfy the
            // checks.
            if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
            Directory.CreateDirectory(carpeta);
            List<string> envio = null, zip = null;
            string destinatario = null;
            Cfdi.NuevaFactura("1", false, va =>
            {
                Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty));
                Cfdi.Dialogos(() => Apoyo.Llama(va, "b_enviar_Click", null, EventArgs.Empty), d =>
                {
                    destinatario = Apoyo.Campo<TextBox>(d, "t_destinatario").Text;
                    envio = Cfdi.Dialogos(() => Apoyo.Llama(d, "b_aceptar_Click", null, EventArgs.Empty));
                });
                // The save button asks for a folder; EligeCarpeta answers it with the temporary
                // folder.
                zip = Cfdi.Dialogos(() => Apoyo.Llama(va, "b_guardar_Click", null, EventArgs.Empty), d => Cfdi.EligeCarpeta(d, carpeta));
            });

            string uuid = Cfdi.Atributo(Cfdi.Xml((string)Apoyo.Valor("SELECT facturaxml FROM facturasventa WHERE folio='A1'")), "TimbreFiscalDigital", "UUID");
            Assert.Equal("compras@cliente.example", destinatario);
            Assert.Equal(new[] { "El correo electrónico ha sido enviado con éxito." }, envio);
            // Single fails if none or more than one new message carries the XML attachment name.
            string eml = Directory.GetFiles(correos, "*.eml").Where(f => File.GetLastWriteTime(f) >= inicio).Select(File.ReadAllText).Single(t => t.Contains("Factura-1A.xml"));
            Assert.Contains("compras@cliente.example", eml);
            Assert.Contains("Factura-1A.pdf", eml);
            // The PDF generated for the attachment must not remain in the program folder after
            // sending.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Factura-1A.pdf")));

            Assert.Equal(new[] { "Se ha creado correctamente el archivo 'Factura-1A.zip'" }, zip);
            using (ICSharpCode.SharpZipLib.Zip.ZipFile z = new ICSharpCode.SharpZipLib.Zip.ZipFile(Path.Combine(carpeta, "Factura-1A.zip")))
            {
                // Names are sorted so the test does not depend on the order in which entries were
                // added to the archive.
                Assert.Equal(new[] { "Factura-1A.pdf", "Factura-1A.xml" }, z.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(e => e.Name).OrderBy(n => n));
                string xml = new StreamReader(z.GetInputStream(z.GetEntry("Factura-1A.xml"))).ReadToEnd();
                string pdf = new StreamReader(z.GetInputStream(z.GetEntry("Factura-1A.pdf"))).ReadToEnd();
                Assert.Contains(uuid, xml);
                // The PDF is read as text only to check its header bytes.
                Assert.StartsWith("%PDF", pdf);
            }
        }

        [Fact]
        public void FacturaTimbradaSeCancelaEnElPacConLosDatosDelAdministrador()
        {
            Cfdi.NuevaFactura("1", false, va => Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty)));
            string uuid = Cfdi.Atributo(Cfdi.Xml((string)Apoyo.Valor("SELECT facturaxml FROM facturasventa WHERE folio='A1'")), "TimbreFiscalDigital", "UUID");
            // The password is stored in the encoded form that Codifica produces, so the unlock
            // dialog can compare it.
            function.ejecuta("INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('ADMIN', '" + function.Codifica("1234") + "', 'ADMINISTRADOR')");
            List<string> rechazo = null, cancelacion;
            using (formVentas v = Cfdi.Facturas())
            {
                v.Show();
                // Tab 2 is selected before cancelling; the result is then read from row 0 of
                // GridVentasMes.
                Apoyo.Campo<TabControl>(v, "TabPrincipal").SelectedIndex = 2;
                cancelacion = Cfdi.Dialogos(() => Apoyo.Llama(v, "b_cancelar_Click", null, EventArgs.Empty), d =>
                {
                    formDesbloquearFuncionFactura f = (formDesbloquearFuncionFactura)d;
                    f.t_usuario.Text = "ADMIN";
                    f.t_password.Text = "4321";
                    // The wrong password 4321 must be refused with its own message box, collected
                    // separately from the cancellation texts.
                    rechazo = Cfdi.Dialogos(() => Apoyo.Llama(f, "b_aceptar_Click", null, EventArgs.Empty));
                    f.t_password.Text = "1234";
                    f.t_clave.Text = "1";
                    // The expected amount is copied from the form's own m_importe, so the amount
                    // check passes.
                    f.t_importe.Text = f.m_importe;
                    // This click is not wrapped in its own Dialogos, so its confirmation and
                    // success boxes reach the outer handler and end up in cancelacion.
                    Apoyo.Llama(f, "b_aceptar_Click", null, EventArgs.Empty);
                });
                Assert.Equal("Si", Apoyo.Campo<DataGridView>(v, "GridVentasMes").Rows[0].Cells["cancelada"].Value);
            }

            Assert.Equal(new[] { "La contraseña del usuario es incorrecta." }, rechazo);
            Assert.Equal(new[] { "¿Está seguro que desea cancelar la factura con folio 'A1'?", "La factura fue cancelada con éxito." }, cancelacion);
            Assert.Equal(true, Apoyo.Valor("SELECT cancelada FROM facturasventa WHERE folio='A1'"));
            // The PAC's SOAP answer is stored as received; status 201 must be reported for this
            // UUID.
            Assert.Contains("<s0:EstatusUUID>201</s0:EstatusUUID><s0:UUID>" + uuid, (string)Apoyo.Valor("SELECT soapcancelado FROM facturasventa WHERE folio='A1'"));
        }

        [Fact]
        public void CfdiSimilarDeUnaFacturaTimbradaConservaElIvaDeCadaConcepto()
        {
            Cfdi.NuevaFactura("1", false, va => Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty)));
            function.ejecuta("INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('ADMIN', '" + function.Codifica("1234") + "', 'ADMINISTRADOR')");
            List<string> copia = null;
            using (formVentas v = Cfdi.Facturas())
            {
                v.Show();
                Apoyo.Campo<TabControl>(v, "TabPrincipal").SelectedIndex = 2;
                // The event handlers are called with null arguments; the handlers shown here do
                // not need them to open the row.
                Cfdi.Dialogos(() => Apoyo.Llama(v, "GridVentasMes_CellDoubleClick", null, null), va =>
                {
                    copia = Cfdi.Dialogos(() => Apoyo.Llama(va, "b_cfdisimilar_Click", null, EventArgs.Empty), d =>
                    {
                        Apoyo.Campo<TextBox>(d, "t_usuario").Text = "ADMIN";
                        Apoyo.Campo<TextBox>(d, "t_contrasenia").Text = "1234";
                        // One copy is requested, so the message must report 1 of 1, and the copy
                        // becomes folio A2.
                        Apoyo.Campo<ComboBox>(d, "cb_copias").Text = "1";
                        Apoyo.Llama(d, "b_aceptar_Click", null, EventArgs.Empty);
                    });
                    Cfdi.Dialogos(() => Apoyo.Llama(va, "b_salir_Click", null, EventArgs.Empty));
                });
                // The copy is issued today, so it is opened from tab 0's GridVentasHoy and sealed
                // there.
                Apoyo.Campo<TabControl>(v, "TabPrincipal").SelectedIndex = 0;
                Cfdi.Dialogos(() => Apoyo.Llama(v, "GridVentasHoy_CellDoubleClick", null, null), va =>
                {
                    Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty));
                    Cfdi.Dialogos(() => Apoyo.Llama(va, "b_salir_Click", null, EventArgs.Empty));
                });
            }

            Assert.Equal(new[] { "Se agregaron 1 de 1 copias solicitadas." }, copia);
            XmlDocument original = Cfdi.Xml((string)Apoyo.Valor("SELECT facturaxml FROM facturasventa WHERE folio='A1'"));
            XmlDocument similar = Cfdi.Xml((string)Apoyo.Valor("SELECT facturaxml FROM facturasventa WHERE folio='A2'"));
            XmlElement traslado = (XmlElement)similar.GetElementsByTagName("Concepto", Cfdi.NsCfdi)[0].FirstChild.FirstChild.FirstChild;
            // The copy must keep the 0.160000 rate and 4800.00 tax of the original's taxed concept
            // rather than recomputing it as exempt.
            Assert.Equal("0.160000|4800.00", traslado.GetAttribute("TasaOCuota") + "|" + traslado.GetAttribute("Importe"));
            // Atributo picks the last Traslado in each document, which is the summary under the
            // receipt.
            Assert.Equal(Cfdi.Atributo(original, "Traslado", "Importe"), Cfdi.Atributo(similar, "Traslado", "Importe"));
        }

        [Fact]
        public void NotaDeCreditoDeUnaFacturaSeSellaTimbraEImprime()
        {
            Cfdi.NuevaFactura("1", false, va => Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty)));
            string factura = Cfdi.Atributo(Cfdi.Xml((string)Apoyo.Valor("SELECT facturaxml FROM facturasventa WHERE folio='A1'")), "TimbreFiscalDigital", "UUID");
            // With notaserie NC, the first credit note becomes folio NC1.
            function.ejecuta("UPDATE empresa SET notaserie='NC'");
            List<string> sello = null;
            string visor = null;
            using (formVentas v = Cfdi.Facturas())
            {
                v.Show();
                Cfdi.Dialogos(() => Apoyo.Llama(v, "b_notascredito_Click", null, EventArgs.Empty), notas =>
                    Cfdi.Dialogos(() => Apoyo.Llama(notas, "b_nueva_compra_Click", null, EventArgs.Empty), va =>
                    {
                        Apoyo.Campo<TextBox>(va, "t_clave_cliente").Text = "1";
                        Apoyo.Llama(va, "BuscarCliente");
                        Apoyo.Campo<ComboBox>(va, "cb_usocfdi").SelectedValue = "G02";
                        // The search dialog locates invoice A1 by folio and serie, and its accept
                        // links that invoice's UUID to the note.
                        Cfdi.Dialogos(() => Apoyo.Llama(va, "b_buscar_Click", null, EventArgs.Empty), b =>
                        {
                            Apoyo.Campo<TextBox>(b, "t_folio").Text = "1";
                            Apoyo.Campo<TextBox>(b, "t_serie").Text = "A";
                            Apoyo.Llama(b, "b_buscar_Click", null, EventArgs.Empty);
                            Apoyo.Llama(b, "b_aceptar_Click", null, EventArgs.Empty);
                        });
                        // One exempt EXE01 at 450 yields an egreso (E) note of exactly 450.00 with
                        // no tax.
                        Cfdi.Agrega(va, "EXE01", "1");
                        sello = Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty));
                        Cfdi.Dialogos(() => Apoyo.Llama(va, "b_imprimir_Click", null, EventArgs.Empty), d => visor = Cfdi.Reporte(d));
                        Cfdi.Dialogos(() => Apoyo.Llama(va, "b_salir_Click", null, EventArgs.Empty));
                    }));
            }

            XmlDocument nota = Cfdi.Xml((string)Apoyo.Valor("SELECT facturaxml FROM notascreditoventa WHERE folio='NC1'"));
            string uuid = Cfdi.Atributo(nota, "TimbreFiscalDigital", "UUID");
            Assert.Equal("La nota de crédito fue sellada y timbrada.\nFolio fiscal: " + uuid, sello.Last());
            Assert.Equal("E|450.00", nota.DocumentElement.GetAttribute("TipoDeComprobante") + "|" + nota.DocumentElement.GetAttribute("Total"));
            Assert.Equal("01|" + factura, Cfdi.Atributo(nota, "CfdiRelacionados", "TipoRelacion") + "|" + Cfdi.Atributo(nota, "CfdiRelacionado", "UUID"));
            Assert.Equal(factura, Apoyo.Valor("SELECT UUIDfactura FROM notascreditoventa WHERE folio='NC1'"));
            // Issuing the note advances the company's credit note counter from zero to one.
            Assert.Equal(1, Convert.ToInt32(Apoyo.Valor("SELECT notafolioreciente FROM empresa")));
            Assert.Contains("rvNotaCredito.rdlc", visor);
            Assert.Contains("FolioFiscalSAT = " + uuid, visor);
        }

        [Fact]
        public void FacturaConRfcInvalidoSeRechazaSinTimbrar()
        {
            List<string> mensajes = null;
            // Client 2 was inserted by Inicia with an RFC that does not fit the required
            // structure.
            Cfdi.NuevaFactura("2", false, va => mensajes = Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty)));

            Assert.Equal("El RFC del receptor 'XAXX-01010' no tiene una estructura válida.", mensajes.Last());
            Assert.Equal(false, Apoyo.Valor("SELECT cfdi FROM facturasventa WHERE folio='A1'"));
            // ToString turns both an empty string and DBNull into "", so either counts as no XML
            // saved.
            Assert.Equal("", Apoyo.Valor("SELECT facturaxml FROM facturasventa WHERE folio='A1'").ToString());
        }

        [Fact]
        public void FacturaSinSelloSeImprimeSinTimbreNiQR()
        {
            string visor = null;
            Cfdi.NuevaFactura("1", false, va =>
                Cfdi.Dialogos(() => Apoyo.Llama(va, "b_imprimir_Click", null, EventArgs.Empty), d => visor = Cfdi.Reporte(d)));

            // The trailing line break proves that each parameter's value ends there, so empty
            // fields are truly empty.
            Assert.Contains("Total = 36150.00\r\n", visor);
            Assert.Contains("FolioFiscalSAT = \r\n", visor);
            Assert.Contains("SelloEmisor = \r\n", visor);
            // Inicia deletes the QR file, so its absence shows that printing without a seal never
            // produced one.
            Assert.False(File.Exists(Globales.m_rutaQRCode));
            Assert.Equal(false, Apoyo.Valor("SELECT cfdi FROM facturasventa WHERE folio='A1'"));
        }

        [Fact]
        public void ErrorDelPacSeMuestraYLaFacturaQuedaSinTimbre()
        {
            // Rebuilding with certificadoVencido true replaces the constructor's setup. The
            // certificate was valid from 400 days ago for 365 days, so it expired 35 days before
            // the emission date.
            Cfdi.Inicia(true);
            List<string> mensajes = null;
            Cfdi.NuevaFactura("1", false, va => mensajes = Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty)));

            // The PAC's error appears twice: once on its own and then again followed by a newline,
            // as the last two boxes.
            Assert.Equal(new[] { "La fecha de emisión no está dentro de la vigencia del certificado.", "La fecha de emisión no está dentro de la vigencia del certificado.\n" },
                mensajes.Skip(mensajes.Count - 2));
            Assert.Equal(false, Apoyo.Valor("SELECT cfdi FROM facturasventa WHERE folio='A1'"));
            Assert.Equal("", Apoyo.Valor("SELECT facturaxml FROM facturasventa WHERE folio='A1'").ToString());
        }
    }

    /// <summary>
    /// What the invoice and payment tests share: the state that login leaves, the SAT catalogues, a
    /// company with a CSD made here (a .cer and a PKCS#8 .key as the SAT issues them), and the way
    /// the invoice screens are driven.
    /// </summary>
    static class Cfdi
    {
        /// <summary>
        /// CFDI 3.3 namespace, used when elements are looked up by namespace rather than by local
        /// name.
        /// </summary>
        public const string NsCfdi = "http://www.sat.gob.mx/cfd/3";
        /// <summary>
        /// Generated once per process and shared: Llave encrypts the same private key whose public
        /// half Certificado puts in the certificate, so Certificado must run first.
        /// </summary>
        static AsymmetricCipherKeyPair par;

        /// <summary>
        /// Resets the database and sets the globals that login would leave. It then stores the
        /// company with a freshly made CSD, the SMTP settings, two clients and two articles.
        /// </summary>
        public static void Inicia(bool certificadoVencido)
        {
            Apoyo.NuevaBd();
            Globales.mp_usuario = "ADMIN";
            Globales.mp_tipousuario = "ADMINISTRADOR";
            Globales.mp_caja = "1";
            Globales.mp_fecha = DateTime.Today.ToString("dd/MM/yyyy");
            Globales.mp_turno = 1;
            Globales.mp_turno_abierto = true;
            Globales.mp_autorizadas = "1";
            Globales.mp_version = "";
            Globales.mp_clave = "0001";
            Globales.m_clienteDEMO = "DEMO";
            Globales.mp_propietario = "PRUEBA SA DE CV";
            Globales.mp_empresa = "PRUEBA";
            Globales.mp_giro = "";
            Globales.mp_iva = "16";
            Globales.mp_imprime_ticket = false;
            Globales.mp_captura_cliente = true;
            Globales.m_puertoserial = "";
            Globales.EsPruebadeTimbrado = false;
            // Removing an old QR image lets tests tell whether printing created a new one.
            if (File.Exists(Globales.m_rutaQRCode)) File.Delete(Globales.m_rutaQRCode);

            // The SAT catalogues are loaded before the company and articles, whose SAT codes refer
            // to them.
            function.CreaCatalogosSAT();

            OpenSSLcer cer = new OpenSSLcer();
            OpenSSLkey key = new OpenSSLkey();
            // The certificate and key are parsed by the program's own readers. The key password
            // must match passwordkey below, or decoding fails and the assertion stops setup.
            Assert.True(cer.SetArrayByteCer(Certificado(certificadoVencido)) && key.DecodificarKeydeBytes(Llave(), "12345678a"));
            // The certificate number and decoded text come from the parsed certificate, so the
            // stored values match what the seal will embed. The raw .cer and .key bytes go in as
            // parameters, with no logo.
            Assert.True(function.GuardarDatosEmpresa("UPDATE empresa SET rfc='AAA010101AAA', calle='Av. Reforma', numeroexterior='10', colonia='Centro', municipio='Cuauhtémoc', " +
                "estado='Ciudad de México', cp='06600', regimen1='601', folioserie='A', passwordkey='12345678a', pacpassword='secreto', certificadoserie='" + cer.CertificateNumber +
                "', certificadodecodificado='" + cer.Certificado + "', archivocer=@parametrocer, archivokey=@parametrokey, logo=@imagen", cer.Archivocerbytes, key.Archivokeybytes, null));
            function.ejecuta("UPDATE configuraciones SET servidorsmtp='127.0.0.1', puertosmtp='2525', usuariosmtp='facturas@empresa.example', passwordsmtp='x'");
            function.ejecuta("INSERT INTO clientes (clave, nombre, calle, colonia, municipio, estado, cp, rfc, mail) VALUES " +
                "(1, 'COMERCIALIZADORA DEL NORTE', 'Juárez 120', 'Centro', 'Monterrey', 'Nuevo León', '64000', 'CNO0101013A1', 'compras@cliente.example'), " +
                "(2, 'CLIENTE SIN RFC VALIDO', 'Hidalgo 5', 'Centro', 'Puebla', 'Puebla', '72000', 'XAXX-01010', 'otro@cliente.example')");
            // LAP01's 17400 includes 16 % IVA (15000 net); EXE01 is untaxed at 450.
            function.ejecuta("INSERT INTO articulos (codigo, descripcion, unidad, precio, gravado, iva, ieps, factorieps, claveproductosat, claveunidadsat, existencia) VALUES " +
                "('LAP01', 'COMPUTADORA PORTATIL', 'PZA', 17400, True, 16, 0, 'T', '01010101', 'H87', 10), ('EXE01', 'LIBRO DE TEXTO', 'PZA', 450, False, 0, 0, 'T', '01010101', 'H87', 10)");
        }

        /// <summary>
        /// Builds a self-signed certificate in which issuer and subject are the same name, signed
        /// with SHA-256 and the shared RSA key.
        /// </summary>
        static byte[] Certificado(bool vencido)
        {
            if (par == null)
            {
                RsaKeyPairGenerator generador = new RsaKeyPairGenerator();
                generador.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
                par = generador.GenerateKeyPair();
            }
            X509V3CertificateGenerator gen = new X509V3CertificateGenerator();
            X509Name nombre = new X509Name("CN=PRUEBA SA DE CV, SERIALNUMBER=AAA010101AAA");
            // BigInteger(1, …) reads the ASCII bytes as a positive integer, so the certificate's
            // serial holds those digits as bytes.
            gen.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes("30001000000400002438")));
            gen.SetIssuerDN(nombre);
            gen.SetSubjectDN(nombre);
            // With vencido true the window is 400 to 35 days ago; otherwise it runs from yesterday
            // to 364 days ahead, covering today's emission date.
            DateTime desde = DateTime.UtcNow.AddDays(vencido ? -400 : -1);
            gen.SetNotBefore(desde);
            gen.SetNotAfter(desde.AddDays(365));
            gen.SetPublicKey(par.Public);
            return gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", par.Private)).GetEncoded();
        }

        static byte[] Llave()
        {
            // Wraps the shared private key as an encrypted PKCS#8 structure using PBE with SHA and
            // three-key triple DES, a fixed salt and 2048 iterations.
            return EncryptedPrivateKeyInfoFactory.CreateEncryptedPrivateKeyInfo(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc, "12345678a".ToCharArray(),
                new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 2048, par.Private).GetEncoded();
        }

        /// <summary>
        /// Runs accion answering Yes to each MessageBox (their texts are returned) and handing any
        /// other dialog to forma. The dialogs are disposed here: the program leaves them to the
        /// finalizer, where Mono's Form.Dispose fails.
        /// </summary>
        public static List<string> Dialogos(Action accion, Action<Form> forma = null)
        {
            // Texts of the message boxes, in the order they appeared.
            List<string> textos = new List<string>();
            // Every non-message form seen, kept so that all are disposed once the action finishes.
            List<Form> dialogos = new List<Form>();
            try
            {
                Apoyo.ConDialogos(accion, d =>
                {
                    // Message boxes are recognised by their runtime type name and never reach
                    // forma.
                    if (d.GetType().Name == "MessageBoxForm")
                    {
                        textos.Add(Apoyo.Mensaje(d));
                        d.DialogResult = DialogResult.Yes;
                        return;
                    }
                    dialogos.Add(d);
                    if (forma != null)
                        forma(d);
                });
            }
            finally
            {
                // Runs even when the callback's assertions throw, so no dialog outlives the test.
                dialogos.ForEach(d => d.Dispose());
            }
            return textos;
        }

        /// <summary>
        /// A new invoice from formVentas (folio 1A) for the client, with 2 × LAP01 (IVA) and 3 × EXE01
        /// (exempt), on credit (PPD, "Por Definir") or cash; trabajo runs while it is open.
        /// </summary>
        public static void NuevaFactura(string cliente, bool credito, Action<Form> trabajo)
        {
            formVentas v = Facturas();
            v.Show();
            // The new invoice form opens modally from b_nueva_compra, so the whole invoice is
            // filled inside this callback.
            Dialogos(() => Apoyo.Llama(v, "b_nueva_compra_Click", null, EventArgs.Empty), va =>
            {
                Apoyo.Campo<TextBox>(va, "t_clave_cliente").Text = cliente;
                // Filling the client key alone does not load the client; BuscarCliente must run
                // before the usage is set.
                Apoyo.Llama(va, "BuscarCliente");
                Apoyo.Campo<ComboBox>(va, "cb_usocfdi").SelectedValue = "G03";
                if (credito)
                {
                    Apoyo.Campo<RadioButton>(va, "rb_credito").Checked = true;
                    Apoyo.Campo<ComboBox>(va, "cb_metodopago").SelectedValue = "PPD";
                    // Credit also changes the payment form, set here by list position.
                    Apoyo.Campo<ComboBox>(va, "t_formapago").SelectedIndex = 6;
                }
                Agrega(va, "LAP01", "2");
                Agrega(va, "EXE01", "3");
                trabajo(va);
                // Leaving goes through Dialogos so that any confirmation box on closing is
                // answered.
                Dialogos(() => Apoyo.Llama(va, "b_salir_Click", null, EventArgs.Empty));
            });
            // The list form is closed after the modal invoice returns, so each test starts from a
            // new formVentas.
            v.Close();
        }

        /// <summary>
        /// Adds the article to the open invoice or credit note through its Agregar dialog.
        /// </summary>
        public static void Agrega(Form documento, string codigo, string cantidad)
        {
            // The add dialog is modal, so it is filled and accepted inside the callback.
            Dialogos(() => Apoyo.Llama(documento, "b_agregar_Click", null, EventArgs.Empty), ag =>
            {
                Apoyo.Campo<TextBox>(ag, "t_codigo").Text = codigo;
                // Leaving the code box looks up the article before the quantity is entered and
                // accepted.
                Apoyo.Llama(ag, "t_codigo_Leave", null, EventArgs.Empty);
                Apoyo.Campo<TextBox>(ag, "t_cantidad").Text = cantidad;
                Apoyo.Llama(ag, "b_aceptar_Click", null, EventArgs.Empty);
            });
        }

        /// <summary>
        /// The invoices screen as the till's Facturas opens it.
        /// </summary>
        public static formVentas Facturas()
        {
            // These four settings choose the invoice tables, the folio counter and the sale type
            // that the screen reads and writes.
            return new formVentas { m_tipoventa = Globales.m_facturas, m_tablaprincipal = "facturasventa", m_tabladetalles = "facturaventaarticulos", m_tipofolio = "foliorecientefact" };
        }

        /// <summary>
        /// The text of the report a formVisorReporte shows (the ReportViewer stand-in's lines).
        /// </summary>
        public static string Reporte(Form visor)
        {
            // Renders the local report in TXT format and decodes the bytes as UTF-8.
            return Encoding.UTF8.GetString(Apoyo.Campo<ReportViewer>(visor, "reportViewer1").LocalReport.Render("TXT"));
        }

        /// <summary>
        /// Answers a FolderBrowserDialog with the folder.
        /// </summary>
        public static void EligeCarpeta(Form dialogo, string carpeta)
        {
            // The dialog form keeps the FolderBrowserDialog that created it in a private field
            // named owner; setting its path there is how the chosen folder reaches the program.
            FolderBrowserDialog fb = (FolderBrowserDialog)dialogo.GetType().GetField("owner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialogo);
            fb.SelectedPath = carpeta;
            dialogo.DialogResult = DialogResult.OK;
        }

        public static XmlDocument Xml(string texto)
        {
            XmlDocument d = new XmlDocument();
            d.LoadXml(texto);
            return d;
        }

        public static string Atributo(XmlDocument d, string elemento, string atributo)
        {
            XmlNodeList l = d.GetElementsByTagName("*");
            // Matches by local name, ignoring namespace, and takes the last element that has the
            // attribute. For Traslado this is the receipt-level summary, which follows the
            // concepts.
            return l.Cast<XmlElement>().Last(e => e.LocalName == elemento && e.HasAttribute(atributo)).GetAttribute(atributo);
        }

        public static bool SelloValido(XmlElement comprobante, string cadena)
        {
            // The Certificado attribute is the DER certificate in Base64, so the check uses the
            // key embedded in the XML itself.
            X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(comprobante.GetAttribute("Certificado")));
            // The Sello is verified as an RSA PKCS#1 v1.5 signature over the SHA-256 hash of the
            // string's UTF-8 bytes.
            using (RSA rsa = cert.GetRSAPublicKey())
                return rsa.VerifyData(Encoding.UTF8.GetBytes(cadena), Convert.FromBase64String(comprobante.GetAttribute("Sello")), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }
    }
}
