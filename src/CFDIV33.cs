/*
 * Holds a version 3.3 CFDI invoice as plain string fields plus nested emitter, receiver,
 * line-item, tax, related-document and complement objects, and converts it between that in-memory
 * form, a pipe-delimited original chain and XML text. Callers either fill the fields or load them
 * with LeerCFDIdeXML33 (from a file location) or LeerCFDIdeXML33BD (from XML text).
 * GeneraXMLSinTimbrar then runs ValidarCFDI, builds the chain with GeneraCadenaOriginal, signs it,
 * assembles the XML in a fixed element order and writes it to Globales.m_rutacfd33. Results and
 * errors come back both through return values and through the public m_ fields. The remaining
 * methods project line items or payment documents into DataTables, pick single tax amounts out of
 * the totals, and render a verification QR image.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace TeldaLor
{
    /// <summary>
    /// Every optional value is held as a string, and the empty string means absent. Both builders
    /// test != "" before emitting an optional field, so "0" is written while "" is dropped. The
    /// section objects CfdiRelacionados, Impuestos, Complemento and ComplementoPagos10 start out
    /// null, and null means the whole section is left out of the chain and the XML.
    /// </summary>
    public class CFDIV33
    {
        /// <summary>
        /// Complete XML text produced by the last successful GeneraXMLSinTimbrar call. It stays
        /// empty until then, and it is left unchanged when validation rejects the invoice or when
        /// generation throws.
        /// </summary>
        public string m_CFDItexto = "";

        public string m_cadenaoriginal = ""; //contiene la cadena original para timbrar

        public string m_sello = ""; //contiene el sello creado a partir de la cadena original

        /// <summary>
        /// Text of the first rule ValidarCFDI found broken. Each failure overwrites it, but a
        /// successful validation does not clear it, so read it only after a false return.
        /// </summary>
        public string m_mensajeerror = "";

        /// <summary>
        /// When true, ValidarCFDI also shows each failure in an error message box; set it to false
        /// to validate silently. The exception handlers in GeneraXMLSinTimbrar and in both readers
        /// show their boxes regardless of this flag.
        /// </summary>
        public bool m_mostrarmsj = true;


        // ==========================
        // Comprobante
        // ==========================

        public string Version = "3.3";

        /// <summary>
        /// Optional. The XML builder emits Serie only when it is not blank after Trim, while the
        /// chain builder tests the untrimmed value, so a Serie made only of spaces reaches the
        /// chain but not the XML.
        /// </summary>
        public string Serie = "";

        public string Folio = "";

        /// <summary>
        /// Always emitted, both in the chain and as an XML attribute, with no reformatting, so it
        /// must already hold its final text form.
        /// </summary>
        public string Fecha = "";

        /// <summary>
        /// Filled only by the readers from a loaded XML, and used by CodigoQRImagen. The XML
        /// builder writes m_sello instead, so generating XML does not update this field.
        /// </summary>
        public string Sello = "";

        public string FormaPago = "";

        /// <summary>
        /// Part of both the chain and the XML, whereas Certificado below goes only into the XML and
        /// is not signed as part of the chain.
        /// </summary>
        public string NoCertificado = "";

        /// <summary>
        /// Always written as an XML attribute, even when empty, and never appended to the original
        /// chain.
        /// </summary>
        public string Certificado = "";

        /// <summary>
        /// Free text; in the chain it passes through FormatoCadenaOriginal, and in the XML through
        /// FormatoCadenaXML.
        /// </summary>
        public string CondicionesDePago = "";

        /// <summary>
        /// SubTotal and Total are copied verbatim into the chain and the XML, so their decimal text
        /// form is exactly what the caller stored.
        /// </summary>
        public string SubTotal = "";

        /// <summary>
        /// Optional. It passes through FormatoCadenaOriginal in the chain but is written raw in the
        /// XML.
        /// </summary>
        public string Descuento = "";

        /// <summary>
        /// Defaults to "MXN". The readers replace it only when the loaded Comprobante carries a
        /// Moneda attribute.
        /// </summary>
        public string Moneda = "MXN";

        /// <summary>
        /// Optional, emitted only when not empty; in the chain it is normalized with
        /// FormatoCadenaOriginal.
        /// </summary>
        public string TipoCambio = "";

        public string Total = "";

        /// <summary>
        /// Always emitted, even when empty, in both the chain and the XML.
        /// </summary>
        public string TipoDeComprobante = "";

        /// <summary>
        /// Optional in both builders. ValidarCFDI ties the value "PPD" to FormaPago "99".
        /// </summary>
        public string MetodoPago = "";

        /// <summary>
        /// ValidarCFDI rejects the invoice when this is blank after Trim, and both builders always
        /// emit it.
        /// </summary>
        public string LugarExpedicion = "";

        /// <summary>
        /// Optional. When present it follows LugarExpedicion in the chain and is normalized there.
        /// </summary>
        public string Confirmacion = "";

        /// <summary>
        /// Null means there is no related-documents section. When set, TipoRelacion is appended to
        /// the chain and each non-empty UUID follows it; the XML writes one CfdiRelacionado element
        /// per entry.
        /// </summary>
        public CFDIV33CFDIRelacionados CfdiRelacionados;

        // ==========================
        // Emisor
        // ==========================

        public CFDIV33Emisor Emisor = new CFDIV33Emisor();

        // ==========================
        // Receptor
        // ==========================

        public CFDIV33Receptor Receptor = new CFDIV33Receptor();

        // ==========================
        // Conceptos
        // ==========================

        public List<CFDIV33Concepto> Conceptos = new List<CFDIV33Concepto>();

        // ==========================
        // Totales
        // ==========================

        public CFDIV33Impuestos Impuestos;


        // ==========================
        // Complemento
        // ==========================

        public CFDIV33Complemento Complemento;

        /// <summary>
        /// When set, its GeneraCadenaOriginalPagos text is appended to the chain just before the
        /// closing pipes, and its GeneraXML output is written first inside cfdi:Complemento.
        /// DocRelacionados reads it without a null check.
        /// </summary>
        public CFDI33ComplementoPagos10 ComplementoPagos10;

        /// <summary>
        /// Returns the Importe of the first global retention whose Impuesto is "002", or 0 when
        /// there are no totals, no retention list, no match, or an empty Importe. For example,
        /// retentions [{"001","10.00"},{"002","16.00"}] give 16 here and 10 from totalISRRetencion,
        /// on a culture whose decimal separator is a period.
        /// </summary>
        public double totalIVARetencion()
        {
            double monto = 0;

            if (Impuestos != null)
            {
                if (Impuestos.Retenciones != null)
                {
                    foreach (CFDIV33Retencion rt in Impuestos.Retenciones)
                    {
                        // Only the first matching entry counts; a later entry with the same code
                        // is not added to it.
                        if (rt.Impuesto == "002")
                        {
                            monto = rt.Importe != "" ? Convert.ToDouble(rt.Importe) : 0;
                            return monto;
                        }
                    }
                }
            }
            return monto;
        }

        /// <summary>
        /// Same lookup as totalIVARetencion, but over the global transfer list: the first Traslado
        /// whose Impuesto is "002" supplies the amount, and missing sections or an empty Importe
        /// yield 0.
        /// </summary>
        public double totalIVATraslado()
        {
            double monto = 0;

            if (Impuestos != null)
            {
                if (Impuestos.Traslados != null)
                {
                    foreach (CFDIV33Traslado tr in Impuestos.Traslados)
                    {
                        // The search stops at the first match, so with two "002" transfers only
                        // the first Importe is returned.
                        if (tr.Impuesto == "002")
                        {
                            monto = tr.Importe != "" ? Convert.ToDouble(tr.Importe) : 0;
                            return monto;
                        }
                    }
                }
            }

            return monto;
        }

        /// <summary>
        /// Same lookup over the global retentions with code "001". The first match wins, and a
        /// missing section, a missing match or an empty Importe gives 0.
        /// </summary>
        public double totalISRRetencion()
        {
            double monto = 0;

            if (Impuestos != null)
            {
                if (Impuestos.Retenciones != null)
                {
                    foreach (CFDIV33Retencion rt in Impuestos.Retenciones)
                    {
                        if (rt.Impuesto == "001")
                        {
                            monto = rt.Importe != "" ? Convert.ToDouble(rt.Importe) : 0;
                            return monto;
                        }
                    }
                }
            }
            return monto;
        }

        /// <summary>
        /// Checks the invoice in a fixed order: place of issue, the PPD/99 rule, emitter RFC and
        /// regime, receiver RFC, then each line item's product and unit keys against catalog
        /// tables. It stops at the first broken rule, stores its text in m_mensajeerror, optionally
        /// shows it, and returns false; true means every check passed. Nothing in the invoice is
        /// changed.
        /// </summary>
        public bool ValidarCFDI()
        {
            if (LugarExpedicion.Trim() == "")
            {
                m_mensajeerror = "El campo LugarExpedicion es requerido: debe contener el código postal del emisor.";
                if (m_mostrarmsj)
                    MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A method of payment of "PPD" demands a FormaPago of exactly "99"; any other method
            // skips this rule.
            if (MetodoPago == "PPD") //pagos en parcialidades
            {
                if (FormaPago != "99")
                {
                    m_mensajeerror = "En el caso de que el método de pago es en parcialidades entonces la forma de pago debe ser 99 - Por definir";
                    if (m_mostrarmsj)
                        MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }



            // Emptiness is tested before length and structure, so an empty RFC reports the
            // required-field message rather than the length message.
            if (Emisor.Rfc == "")
            {
                m_mensajeerror = "El campo rfc del Emisor es requerido.";
                if (m_mostrarmsj)
                    MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            // Only lengths 12 and 13 pass. The length later decides which regime flag is checked:
            // 12 requires the "moral" column and 13 requires the "fisica" column.
            if (Emisor.Rfc.Length != 12 && Emisor.Rfc.Length != 13)
            {
                m_mensajeerror = "El campo rfc del Emisor debe tener una longitud de 12 para persona moral o 13 para persona física.";
                if (m_mostrarmsj)
                    MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Structural validation is delegated to CFDIV33ValidaCampo.ValidaRFC and runs only
            // after the length check has passed.
            if (!CFDIV33ValidaCampo.ValidaRFC(Emisor.Rfc))
            {
                m_mensajeerror = "El RFC del emisor '" + Emisor.Rfc + "' no tiene una estructura válida.";
                if (m_mostrarmsj)
                    MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The blank test uses Trim, so a regime made of spaces is rejected here.
            if (Emisor.RegimenFiscal.Trim() == "")
            {
                m_mensajeerror = "Debe indicar el Régimen Fiscal del Emisor.";
                if (m_mostrarmsj)
                    MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (Emisor.RegimenFiscal.Trim() != "")
            {
                DataRow[] foundRows;
                // The regime key is inserted into the filter expression as is, so a key containing
                // a quote makes Select throw. When no row matches, validation fails with a message
                // before foundRows[0] is read.
                foundRows = Globales.c_RegimenFiscalSAT.Select("clave='" + Emisor.RegimenFiscal + "'");

                if (foundRows.Length == 0)
                {
                    m_mensajeerror = "El Régimen Fiscal del Emisor '" + Emisor.RegimenFiscal + "' no se encuentra en el catálogo del SAT.";
                    if (m_mostrarmsj)
                        MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The catalog flag is compared as text, so a boolean column whose ToString gives
                // "True" passes. For example, a 12-character RFC whose regime row has moral false
                // fails with the legal-entity message.
                if (Emisor.Rfc.Length == 12)
                {
                    if (foundRows[0]["moral"].ToString() != "True")
                    {
                        m_mensajeerror = "El Regimen Fiscal del Emisor debe correspoder al de una persona moral ya que el RFC es de 12 caracteres.";
                        if (m_mostrarmsj)
                            MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }


                }
                // The length is taken after Trim here, while the 12-character branch above uses
                // the raw length; with a 13-character RFC, a regime row whose fisica flag is not
                // "True" fails.
                if (Emisor.Rfc.Trim().Length == 13)
                {
                    if (foundRows[0]["fisica"].ToString() != "True")
                    {
                        m_mensajeerror = "El Regimen Fiscal del Emisor debe correspoder al de una persona física ya que el RFC es de 13 caracteres.";
                        if (m_mostrarmsj)
                            MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }



            // The receiver RFC gets no length check, only the emptiness test and the structural
            // ValidaRFC test.
            if (Receptor.Rfc == "")
            {
                m_mensajeerror = "El campo rfc del Receptor es requerido.";
                if (m_mostrarmsj)
                    MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!CFDIV33ValidaCampo.ValidaRFC(Receptor.Rfc))
            {
                m_mensajeerror = "El RFC del receptor '" + Receptor.Rfc + "' no tiene una estructura válida.";
                if (m_mostrarmsj)
                    MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            // Both catalogs are queried each time ValidarCFDI runs, before the item loop, so they
            // load even when Conceptos is empty.
            DataTable dtp = function.iniciasat("SELECT * FROM productossat", "productossat");
            DataTable dtu = function.iniciasat("SELECT * FROM c_claveunidad", "unidadessat");

            DataRow[] foundRows3;


            // An empty Conceptos list passes this loop. Otherwise each item must match both
            // catalogs, and the first item that fails ends validation with a message naming its
            // Descripcion.
            foreach (CFDIV33Concepto c in Conceptos)
            {
                // Both lookups run before the emptiness tests, so an empty key is simply searched
                // as clave='' and then rejected by the test below.
                foundRows3 = dtp.Select("clave='" + c.ClaveProdServ + "'");
                DataRow[] foundRows4 = dtu.Select("clave='" + c.ClaveUnidad + "'");

                // The product key is checked before the unit key, so an item missing both reports
                // only the product message.
                if (c.ClaveProdServ == "" || foundRows3.Length == 0)
                {
                    m_mensajeerror = "Al producto " + c.Descripcion + " no se le ha registrado la clave de producto o servicio que corresponde con el catálogo del SAT.";
                    if (m_mostrarmsj)
                        MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (c.ClaveUnidad == "" || foundRows4.Length == 0)
                {
                    m_mensajeerror = "Al producto " + c.Descripcion + " no se le ha registrado la clave de unidad de medida que corresponde con el catálogo del SAT.";
                    if (m_mostrarmsj)
                        MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Reached only when every rule above held; m_mensajeerror keeps whatever an earlier
            // failed call left in it.
            return true;
        }

        /// <summary>
        /// Builds the chain, then signs it through OpenSSLkey.SignStringSHA256 with the key bytes
        /// and password held in Globales, storing the result in m_sello and returning it. It does
        /// not run ValidarCFDI first. GeneraXMLSinTimbrar does not call this method; it signs
        /// through function.GenerarSello33 instead.
        /// </summary>
        public string GeneraSello()
        {
            // GeneraCadenaOriginal also writes m_cadenaoriginal itself; the assignment here stores
            // the same returned text.
            m_cadenaoriginal = GeneraCadenaOriginal();

            OpenSSLkey k = new OpenSSLkey();
            // Clearing m_sello first means that if signing throws, the field holds an empty string
            // rather than the previous invoice's signature.
            m_sello = "";

            m_sello = k.SignStringSHA256(Globales.m_archivokeybytes, Globales.m_passwordkey, m_cadenaoriginal);


            return m_sello;
        }

        /// <summary>
        /// Emits the invoice as one pipe-separated line in a fixed order: header attributes,
        /// related UUIDs, emitter, receiver, each item with its taxes and property account, global
        /// retentions then transfers, then the payments complement. Required fields are always
        /// appended, even when empty, and optional fields only when non-empty. Free-text optional
        /// values go through FormatoCadenaOriginal. The result is stored in m_cadenaoriginal,
        /// written to a file and returned.
        /// </summary>
        public string GeneraCadenaOriginal()
        {
            //encoding(UTF - 8) debe ser sin BOM
            RichTextBox rtb = new RichTextBox();

            // The chain opens with two pipes before the version, and each later field brings its
            // own leading pipe.
            rtb.Text = "||" + Version;

            // For example, with Version "3.3", Serie "" and Folio "15", the text so far is
            // "||3.3|15", and Fecha then adds "|" plus its value.
            rtb.Text += Serie != "" ? "|" + Serie : "";

            rtb.Text += Folio != "" ? "|" + Folio : "";

            rtb.Text += "|" + Fecha;


            // FormaPago and MetodoPago are appended raw when present, while CondicionesDePago,
            // Descuento, TipoCambio and Confirmacion are normalized.
            rtb.Text += FormaPago != "" ? "|" + FormaPago : "";

            rtb.Text += "|" + NoCertificado;

            // Normalizing removes any pipe inside the value, so free text cannot add extra
            // separators to the chain.
            rtb.Text += CondicionesDePago != "" ? "|" + FormatoCadenaOriginal(CondicionesDePago) : "";

            rtb.Text += "|" + SubTotal;

            rtb.Text += Descuento != "" ? "|" + FormatoCadenaOriginal(Descuento) : "";

            rtb.Text += "|" + Moneda;

            rtb.Text += TipoCambio != "" ? "|" + FormatoCadenaOriginal(TipoCambio) : "";

            rtb.Text += "|" + Total;

            rtb.Text += "|" + TipoDeComprobante;



            rtb.Text += MetodoPago != "" ? "|" + MetodoPago : "";

            rtb.Text += "|" + LugarExpedicion;

            // Confirmacion is the last header attribute; everything after this comes from nested
            // sections.
            rtb.Text += Confirmacion != "" ? "|" + FormatoCadenaOriginal(Confirmacion) : "";

            // TipoRelacion is appended whenever the section exists, followed only by the UUIDs
            // that are non-empty.
            if (CfdiRelacionados != null)
            {
                rtb.Text += "|" + FormatoCadenaOriginal(CfdiRelacionados.TipoRelacion);

                if (CfdiRelacionados.CfdiRelacionado != null)
                {
                    foreach (CFDIV33CFDIRelacionado re in CfdiRelacionados.CfdiRelacionado)
                    {
                        if (re.UUID != "")
                            rtb.Text += "|" + FormatoCadenaOriginal(re.UUID);
                    }
                }
            }



            // Rfc and RegimenFiscal are always appended, while Nombre is appended only when
            // non-empty.
            rtb.Text += "|" + Emisor.Rfc;

            rtb.Text += Emisor.Nombre != "" ? "|" + FormatoCadenaOriginal(Emisor.Nombre) : "";

            rtb.Text += "|" + Emisor.RegimenFiscal;

            // The receiver contributes Rfc, then the optional Nombre, ResidenciaFiscal and
            // NumRegIdTrib, then UsoCFDI, which is always appended.
            rtb.Text += "|" + Receptor.Rfc;

            rtb.Text += Receptor.Nombre != "" ? "|" + FormatoCadenaOriginal(Receptor.Nombre) : "";

            rtb.Text += Receptor.ResidenciaFiscal != "" ? "|" + FormatoCadenaOriginal(Receptor.ResidenciaFiscal) : "";

            rtb.Text += Receptor.NumRegIdTrib != "" ? "|" + FormatoCadenaOriginal(Receptor.NumRegIdTrib) : "";

            rtb.Text += "|" + Receptor.UsoCFDI;

            // For each item the order is ClaveProdServ, optional NoIdentificacion, Cantidad,
            // ClaveUnidad, optional Unidad and Descripcion, ValorUnitario, Importe and optional
            // Descuento; then its transfers, its retentions and its property account number.
            foreach (CFDIV33Concepto c in Conceptos)
            {
                rtb.Text += "|" + c.ClaveProdServ;

                rtb.Text += c.NoIdentificacion != "" ? "|" + FormatoCadenaOriginal(c.NoIdentificacion) : "";

                rtb.Text += "|" + c.Cantidad;

                rtb.Text += "|" + c.ClaveUnidad;

                rtb.Text += c.Unidad != "" ? "|" + FormatoCadenaOriginal(c.Unidad) : "";

                // Descripcion is left out of the chain when empty, whereas the XML builder always
                // writes the attribute.
                rtb.Text += c.Descripcion != "" ? "|" + FormatoCadenaOriginal(c.Descripcion) : "";

                rtb.Text += "|" + c.ValorUnitario;

                rtb.Text += "|" + c.Importe;

                rtb.Text += c.Descuento != "" ? "|" + FormatoCadenaOriginal(c.Descuento) : "";

                // Within an item, every transfer is written before any retention; each tax
                // contributes Base, Impuesto, TipoFactor and then the optional TasaOCuota and
                // Importe.
                if (c.Impuestos != null)
                {
                    if (c.Impuestos.Traslados != null)
                    {
                        // A null list and an empty list both add nothing here.
                        if (c.Impuestos.Traslados.Count > 0)
                        {
                            foreach (CFDIV33TrasladoConcepto t in c.Impuestos.Traslados)
                            {
                                rtb.Text += "|" + t.Base;

                                rtb.Text += "|" + t.Impuesto;

                                rtb.Text += "|" + t.TipoFactor;

                                rtb.Text += t.TasaOCuota != "" ? "|" + FormatoCadenaOriginal(t.TasaOCuota) : "";

                                rtb.Text += t.Importe != "" ? "|" + FormatoCadenaOriginal(t.Importe) : "";
                            }
                        }
                    }

                    if (c.Impuestos.Retenciones != null)
                    {
                        if (c.Impuestos.Retenciones.Count > 0)
                        {
                            foreach (CFDIV33RetencionConcepto r in c.Impuestos.Retenciones)
                            {
                                rtb.Text += "|" + r.Base;

                                rtb.Text += "|" + r.Impuesto;

                                rtb.Text += "|" + r.TipoFactor;

                                rtb.Text += r.TasaOCuota != "" ? "|" + FormatoCadenaOriginal(r.TasaOCuota) : "";

                                rtb.Text += r.Importe != "" ? "|" + FormatoCadenaOriginal(r.Importe) : "";
                            }
                        }
                    }
                }

                // Only the account Numero is appended, after the item's taxes.
                if (c.CuentaPredial != null)
                {
                    rtb.Text += "|" + c.CuentaPredial.Numero;
                }
            }

            // Global retentions come before global transfers, and each list is followed by its
            // total. A total is appended only when its list has entries and the total itself is
            // non-empty.
            if (Impuestos != null)
            {
                if (Impuestos.Retenciones != null)
                {
                    if (Impuestos.Retenciones.Count > 0)
                    {
                        // A global retention contributes just Impuesto and Importe, with no base
                        // or factor.
                        foreach (CFDIV33Retencion r in Impuestos.Retenciones)
                        {
                            rtb.Text += "|" + r.Impuesto;

                            rtb.Text += "|" + r.Importe;
                        }

                        rtb.Text += Impuestos.TotalImpuestosRetenidos != "" ? "|" + FormatoCadenaOriginal(Impuestos.TotalImpuestosRetenidos) : "";
                    }
                }

                if (Impuestos.Traslados != null)
                {
                    if (Impuestos.Traslados.Count > 0)
                    {
                        // A global transfer contributes Impuesto, TipoFactor, TasaOCuota and
                        // Importe, all appended raw and all unconditionally.
                        foreach (CFDIV33Traslado ts in Impuestos.Traslados)
                        {
                            rtb.Text += "|" + ts.Impuesto;

                            rtb.Text += "|" + ts.TipoFactor;

                            rtb.Text += "|" + ts.TasaOCuota;

                            rtb.Text += "|" + ts.Importe;
                        }

                        rtb.Text += Impuestos.TotalImpuestosTrasladados != "" ? "|" + FormatoCadenaOriginal(Impuestos.TotalImpuestosTrasladados) : "";
                    }
                }
            }

            // The complement supplies its own text, so it must include its own leading pipes for
            // the separators to stay consistent.
            if (ComplementoPagos10 != null)
            {
                rtb.Text += ComplementoPagos10.GeneraCadenaOriginalPagos();
            }



            // The closing "||" mirrors the opening pair.
            rtb.Text += "||";

            m_cadenaoriginal = rtb.Text;

            // Each call overwrites cadenaoriginal.txt in the application's startup folder, using
            // UTF-8 without a byte order mark. An I/O failure throws out of this method; inside
            // GeneraXMLSinTimbrar that exception lands in its catch.
            File.WriteAllText(Application.StartupPath + "\\cadenaoriginal.txt", rtb.Text, new UTF8Encoding(false));

            return rtb.Text;
        }

        /// <summary>
        /// Validates, builds and signs the chain, then writes the whole XML as text, escaping
        /// free-text attributes with FormatoCadenaXML. On success it writes the file, sets
        /// m_CFDItexto and returns true. A validation failure returns false before anything is
        /// built. Any exception during building is shown in a message box and turned into false.
        /// </summary>
        public bool GeneraXMLSinTimbrar()
        {
            // Validation runs outside the try block, so an exception from loading the catalogs or
            // from a catalog filter propagates to the caller instead of becoming false.
            if (!ValidarCFDI()) return false;

            RichTextBox rtb = new RichTextBox();
            OpenSSLkey k = new OpenSSLkey();

            try
            {
                // The chain is rebuilt here from the current fields, so it always matches the
                // values written into the XML below.
                m_cadenaoriginal = GeneraCadenaOriginal();

                m_sello = "";
                // The signature is stored in m_sello, and that field, not Sello, supplies the
                // Sello attribute.
                m_sello = function.GenerarSello33(m_cadenaoriginal);

                rtb.Text = string.Empty;
                // The declaration states UTF-8, matching the encoding passed to File.WriteAllText
                // at the end.
                rtb.Text = "<?xml version= \"1.0\" encoding=\"UTF-8\"?>\n";
                rtb.Text += "<cfdi:Comprobante \n xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv33.xsd\" ";
                rtb.Text += "Version=\"" + Version + "\" ";

                // A Serie that is blank after Trim is omitted here.
                if (Serie.Trim() != "") rtb.Text += "Serie=\"" + Serie + "\" ";

                if (Folio != "") rtb.Text += "Folio=\"" + Folio + "\" ";

                rtb.Text += "Fecha=\"" + Fecha + "\" ";

                // FormatoCadenaXML is applied to the signature as well, so it passes through the
                // same escaping and whitespace collapsing as the free-text fields.
                rtb.Text += "Sello=\"" + FormatoCadenaXML(m_sello) + "\" ";

                if (FormaPago != "") rtb.Text += "FormaPago=\"" + FormaPago + "\" ";

                rtb.Text += "NoCertificado=\"" + NoCertificado + "\" ";

                // Written even when empty, unlike the optional attributes around it.
                rtb.Text += "Certificado=\"" + Certificado + "\" ";

                if (CondicionesDePago != "") rtb.Text += "CondicionesDePago=\"" + FormatoCadenaXML(CondicionesDePago) + "\" ";

                rtb.Text += "SubTotal=\"" + SubTotal + "\" ";

                if (Descuento != "") rtb.Text += "Descuento=\"" + Descuento + "\" ";

                rtb.Text += "Moneda=\"" + Moneda + "\" ";

                if (TipoCambio != "") rtb.Text += "TipoCambio=\"" + TipoCambio + "\" ";

                rtb.Text += "Total=\"" + Total + "\" ";

                rtb.Text += "TipoDeComprobante=\"" + TipoDeComprobante + "\" ";

                // MetodoPago, LugarExpedicion and Confirmacion are escaped, while the amounts,
                // Moneda and TipoCambio are written raw.
                if (MetodoPago != "") rtb.Text += "MetodoPago=\"" + FormatoCadenaXML(MetodoPago) + "\" ";

                rtb.Text += "LugarExpedicion=\"" + FormatoCadenaXML(LugarExpedicion) + "\" ";

                if (Confirmacion != "") rtb.Text += "Confirmacion=\"" + FormatoCadenaXML(Confirmacion) + "\" ";

                // Closes the Comprobante start tag; every child element below is appended directly
                // after it.
                rtb.Text += " >";

                if (CfdiRelacionados != null)
                {
                    // TipoRelacion is always written when the section exists, even if it is empty.
                    rtb.Text += "<cfdi:CfdiRelacionados ";

                    rtb.Text += "TipoRelacion=\"" + FormatoCadenaXML(CfdiRelacionados.TipoRelacion) + "\" ";

                    rtb.Text += "> ";

                    if (CfdiRelacionados.CfdiRelacionado != null)
                    {

                        foreach (CFDIV33CFDIRelacionado re in CfdiRelacionados.CfdiRelacionado)
                        {
                            // An element is written for every entry; an entry with an empty UUID
                            // becomes a CfdiRelacionado with no attributes.
                            rtb.Text += "<cfdi:CfdiRelacionado \n ";


                            if (re.UUID != "") rtb.Text += "UUID=\"" + re.UUID + "\" ";

                            rtb.Text += "/>";
                        }
                    }

                    rtb.Text += "</cfdi:CfdiRelacionados>";
                }

                // Nombre and RegimenFiscal are optional here, and Rfc is always written after
                // escaping.
                rtb.Text += "<cfdi:Emisor ";

                rtb.Text += "Rfc=\"" + FormatoCadenaXML(Emisor.Rfc) + "\" ";

                if (Emisor.Nombre != "") rtb.Text += "Nombre=\"" + FormatoCadenaXML(Emisor.Nombre) + "\" ";

                if (Emisor.RegimenFiscal != "") rtb.Text += "RegimenFiscal=\"" + FormatoCadenaXML(Emisor.RegimenFiscal) + "\" ";

                rtb.Text += "/>";

                // UsoCFDI is always written; the other receiver attributes only when non-empty.
                rtb.Text += "<cfdi:Receptor ";

                rtb.Text += "Rfc=\"" + FormatoCadenaXML(Receptor.Rfc) + "\" ";

                if (Receptor.Nombre != "") rtb.Text += "Nombre=\"" + FormatoCadenaXML(Receptor.Nombre) + "\" ";

                if (Receptor.ResidenciaFiscal != "") rtb.Text += "ResidenciaFiscal=\"" + FormatoCadenaXML(Receptor.ResidenciaFiscal) + "\" ";

                if (Receptor.NumRegIdTrib != "") rtb.Text += "NumRegIdTrib=\"" + FormatoCadenaXML(Receptor.NumRegIdTrib) + "\" ";

                rtb.Text += "UsoCFDI=\"" + FormatoCadenaXML(Receptor.UsoCFDI) + "\" ";

                rtb.Text += " />";

                rtb.Text += "<cfdi:Conceptos>";


                // Items are written in list order, which matches the order the chain used.
                foreach (CFDIV33Concepto c in Conceptos)
                {
                    rtb.Text += "<cfdi:Concepto \n";

                    rtb.Text += "ClaveProdServ=\"" + c.ClaveProdServ + "\" ";

                    if (c.NoIdentificacion != "") rtb.Text += "NoIdentificacion=\"" + FormatoCadenaXML(c.NoIdentificacion) + "\" ";

                    rtb.Text += "Cantidad=\"" + c.Cantidad + "\" ";

                    rtb.Text += "ClaveUnidad=\"" + c.ClaveUnidad + "\" ";

                    if (c.Unidad != "") rtb.Text += "Unidad=\"" + FormatoCadenaXML(c.Unidad) + "\" ";

                    // Descripcion is always written here, even when empty.
                    rtb.Text += "Descripcion=\"" + FormatoCadenaXML(c.Descripcion) + "\" ";

                    rtb.Text += "ValorUnitario=\"" + c.ValorUnitario + "\" ";

                    rtb.Text += "Importe=\"" + c.Importe + "\" ";

                    if (c.Descuento != "") rtb.Text += "Descuento=\"" + c.Descuento + "\" ";

                    rtb.Text += ">";

                    // The Impuestos wrapper is emitted whenever the object exists, so an item
                    // whose two lists are null or empty gets an empty Impuestos element.
                    if (c.Impuestos != null)
                    {
                        rtb.Text += "<cfdi:Impuestos> ";


                        // Transfers are written before retentions, in the same order the chain
                        // used, and an empty list adds no Traslados element.
                        if (c.Impuestos.Traslados != null)
                        {
                            if (c.Impuestos.Traslados.Count > 0)
                            {
                                rtb.Text += "<cfdi:Traslados> ";

                                foreach (CFDIV33TrasladoConcepto tr in c.Impuestos.Traslados)
                                {
                                    rtb.Text += "<cfdi:Traslado \n ";

                                    rtb.Text += "Base=\"" + tr.Base + "\" ";

                                    rtb.Text += "Impuesto=\"" + tr.Impuesto + "\" ";

                                    rtb.Text += "TipoFactor=\"" + tr.TipoFactor + "\" ";

                                    if (tr.TasaOCuota != "") rtb.Text += "TasaOCuota=\"" + tr.TasaOCuota + "\" ";

                                    if (tr.Importe != "") rtb.Text += "Importe=\"" + tr.Importe + "\" ";

                                    rtb.Text += "/>";
                                }

                                rtb.Text += "</cfdi:Traslados>";
                            }
                        }

                        if (c.Impuestos.Retenciones != null)
                        {
                            if (c.Impuestos.Retenciones.Count > 0)
                            {
                                rtb.Text += "<cfdi:Retenciones> ";

                                // Retentions are only written when the list is non-null and
                                // non-empty.
                                foreach (CFDIV33RetencionConcepto re in c.Impuestos.Retenciones)
                                {
                                    rtb.Text += "<cfdi:Retencion \n ";

                                    rtb.Text += "Base=\"" + re.Base + "\" ";

                                    rtb.Text += "Impuesto=\"" + re.Impuesto + "\" ";

                                    rtb.Text += "TipoFactor=\"" + re.TipoFactor + "\" ";

                                    if (re.TasaOCuota != "") rtb.Text += "TasaOCuota=\"" + re.TasaOCuota + "\" ";

                                    if (re.Importe != "") rtb.Text += "Importe=\"" + re.Importe + "\" ";

                                    rtb.Text += "/>";
                                }
                                rtb.Text += "</cfdi:Retenciones>";
                            }
                        }
                        rtb.Text += "</cfdi:Impuestos>";
                    }

                    // Each item carries at most one property account, written after its taxes.
                    if (c.CuentaPredial != null)
                    {
                        rtb.Text += "<cfdi:CuentaPredial ";

                        rtb.Text += "Numero=\"" + c.CuentaPredial.Numero + "\" ";

                        rtb.Text += "/>";
                    }
                    rtb.Text += "</cfdi:Concepto>";
                }

                rtb.Text += "</cfdi:Conceptos>";


                // The totals attributes appear only when non-empty; retentions are then written
                // before transfers, as in the chain.
                if (Impuestos != null)
                {
                    rtb.Text += "<cfdi:Impuestos ";

                    if (Impuestos.TotalImpuestosRetenidos != "") rtb.Text += "TotalImpuestosRetenidos=\"" + Impuestos.TotalImpuestosRetenidos + "\" ";

                    if (Impuestos.TotalImpuestosTrasladados != "") rtb.Text += "TotalImpuestosTrasladados=\"" + Impuestos.TotalImpuestosTrasladados + "\" ";

                    rtb.Text += " >";



                    if (Impuestos.Retenciones != null)
                    {
                        if (Impuestos.Retenciones.Count > 0)
                        {
                            rtb.Text += "<cfdi:Retenciones> ";

                            // Global retentions carry only Impuesto and Importe.
                            foreach (CFDIV33Retencion rt in Impuestos.Retenciones)
                            {
                                rtb.Text += "<cfdi:Retencion \n ";

                                rtb.Text += "Impuesto=\"" + rt.Impuesto + "\" ";

                                rtb.Text += "Importe=\"" + rt.Importe + "\" ";

                                rtb.Text += "/>";
                            }
                            rtb.Text += "</cfdi:Retenciones>";
                        }
                    }

                    if (Impuestos.Traslados != null)
                    {
                        if (Impuestos.Traslados.Count > 0)
                        {
                            rtb.Text += "<cfdi:Traslados> ";

                            // Every global transfer writes all four attributes, even empty ones.
                            foreach (CFDIV33Traslado tr in Impuestos.Traslados)
                            {
                                rtb.Text += "<cfdi:Traslado \n ";

                                rtb.Text += "Impuesto=\"" + tr.Impuesto + "\" ";

                                rtb.Text += "TipoFactor=\"" + tr.TipoFactor + "\" ";

                                rtb.Text += "TasaOCuota=\"" + tr.TasaOCuota + "\" ";

                                rtb.Text += "Importe=\"" + tr.Importe + "\" ";

                                rtb.Text += "/>";
                            }
                            rtb.Text += "</cfdi:Traslados>";
                        }
                    }
                    rtb.Text += "</cfdi:Impuestos>";
                }

                // The Complemento element is written even when there is nothing to put in it.
                rtb.Text += "<cfdi:Complemento>";

                if (ComplementoPagos10 != null)
                {
                    // The payments complement text is inserted as returned, so it must already be
                    // well-formed XML with its own namespace declarations.
                    rtb.Text += ComplementoPagos10.GeneraXML();
                }

                // A loaded invoice that already carries a stamp gets it written back, so reading
                // an XML and regenerating it keeps the TimbreFiscalDigital element.
                if (Complemento != null)
                {
                    if (Complemento.TimbreFiscalDigital != null)
                    {
                        rtb.Text += "<tfd:TimbreFiscalDigital ";

                        rtb.Text += "xsi:schemaLocation=\"http://www.sat.gob.mx/TimbreFiscalDigital http://www.sat.gob.mx/sitio_internet/cfd/TimbreFiscalDigital/TimbreFiscalDigitalv11.xsd\" ";
                        rtb.Text += "xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" ";

                        rtb.Text += "Version=\"" + Complemento.TimbreFiscalDigital.Version + "\" ";

                        rtb.Text += "UUID=\"" + Complemento.TimbreFiscalDigital.UUID + "\" ";

                        rtb.Text += "FechaTimbrado=\"" + Complemento.TimbreFiscalDigital.FechaTimbrado + "\" ";

                        rtb.Text += "RfcProvCertif=\"" + Complemento.TimbreFiscalDigital.RfcProvCertif + "\" ";

                        // Leyenda is the only stamp attribute that is escaped and the only
                        // optional one.
                        if (Complemento.TimbreFiscalDigital.Leyenda != "") rtb.Text += "Leyenda=\"" + FormatoCadenaXML(Complemento.TimbreFiscalDigital.Leyenda) + "\" ";

                        rtb.Text += "SelloCFD=\"" + Complemento.TimbreFiscalDigital.SelloCFD + "\" ";

                        rtb.Text += "NoCertificadoSAT=\"" + Complemento.TimbreFiscalDigital.NoCertificadoSAT + "\" ";

                        rtb.Text += "SelloSAT=\"" + Complemento.TimbreFiscalDigital.SelloSAT + "\" ";

                        rtb.Text += "/>";
                    }
                }

                rtb.Text += "</cfdi:Complemento>";

                rtb.Text += "</cfdi:Comprobante>";

                // Overwrites the file at Globales.m_rutacfd33. Encoding.UTF8 writes a byte order
                // mark, unlike the chain file, which is written without one.
                File.WriteAllText(Globales.m_rutacfd33, rtb.Text, Encoding.UTF8);

                // Set only after the file write succeeds, so a failed write leaves the previous
                // text.
                m_CFDItexto = rtb.Text;

                return true;

            }
            catch (Exception e)
            {
                // Shown regardless of m_mostrarmsj. When this runs, m_cadenaoriginal and m_sello
                // may already hold the new chain and signature even though no XML was produced.
                MessageBox.Show(e.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Projects each line item into a row with quantity, code, SAT keys, unit, description,
        /// price and amount, in list order. Quantity, price and amount are string fields stored
        /// into double columns, so the DataTable converts them, and a value it cannot convert
        /// throws out of this method.
        /// </summary>
        public DataTable ConceptosTabla()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("cantidad", typeof(double));
            dt.Columns.Add("codigo", typeof(string));
            dt.Columns.Add("claveproductosat", typeof(string));
            dt.Columns.Add("unidad", typeof(string));
            dt.Columns.Add("claveunidadsat", typeof(string));
            dt.Columns.Add("descripcion", typeof(string));

            dt.Columns.Add("precio", typeof(double));
            dt.Columns.Add("importe", typeof(double));

            for (int n = 0; n < Conceptos.Count; n++)
            {
                DataRow row = dt.NewRow();

                row["cantidad"] = Conceptos[n].Cantidad;

                row["codigo"] = Conceptos[n].NoIdentificacion;

                row["claveproductosat"] = Conceptos[n].ClaveProdServ != "" ? Conceptos[n].ClaveProdServ : "";

                row["unidad"] = Conceptos[n].Unidad;

                row["claveunidadsat"] = Conceptos[n].ClaveUnidad != "" ? Conceptos[n].ClaveUnidad : "";

                // An item with a property account gets the number appended to its description; for
                // example "Renta" with Numero "123" becomes "Renta Cta.Predial.123".
                row["descripcion"] = Conceptos[n].Descripcion + (Conceptos[n].CuentaPredial != null ? " Cta.Predial." + Conceptos[n].CuentaPredial.Numero : "");


                row["precio"] = Conceptos[n].ValorUnitario;

                row["importe"] = Conceptos[n].Importe;

                dt.Rows.Add(row);
            }

            return dt;
        }

        /// <summary>
        /// Same projection as ConceptosTabla with an extra descuento column placed before the
        /// price.
        /// </summary>
        public DataTable ConceptosTablaCompra()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("cantidad", typeof(double));
            dt.Columns.Add("codigo", typeof(string));
            dt.Columns.Add("claveproductosat", typeof(string));
            dt.Columns.Add("unidad", typeof(string));
            dt.Columns.Add("claveunidadsat", typeof(string));
            dt.Columns.Add("descripcion", typeof(string));

            dt.Columns.Add("descuento", typeof(double));

            dt.Columns.Add("precio", typeof(double));

            dt.Columns.Add("importe", typeof(double));

            for (int n = 0; n < Conceptos.Count; n++)
            {
                DataRow row = dt.NewRow();

                row["cantidad"] = Conceptos[n].Cantidad;

                row["codigo"] = Conceptos[n].NoIdentificacion;

                row["claveproductosat"] = Conceptos[n].ClaveProdServ != "" ? Conceptos[n].ClaveProdServ : "";

                row["unidad"] = Conceptos[n].Unidad;

                row["claveunidadsat"] = Conceptos[n].ClaveUnidad != "" ? Conceptos[n].ClaveUnidad : "";

                row["descripcion"] = Conceptos[n].Descripcion + (Conceptos[n].CuentaPredial != null ? " Cta.Predial." + Conceptos[n].CuentaPredial.Numero : "");

                row["descuento"] = Conceptos[n].Descuento != null ? Convert.ToDouble(Conceptos[n].Descuento != "" ? Conceptos[n].Descuento : "0") : 0;

                row["precio"] = Conceptos[n].ValorUnitario;

                row["importe"] = Conceptos[n].Importe;

                dt.Rows.Add(row);
            }

            return dt;
        }

        /// <summary>
        /// Lists the related documents of the first payment only, one row per DoctoRelacionado. It
        /// reads ComplementoPagos10.Pago[0] directly, so it throws when the complement is null,
        /// when there is no payment, or when that payment's document list is null.
        /// </summary>
        public DataTable DocRelacionados()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("IdDocumento", typeof(string));
            dt.Columns.Add("Serie", typeof(string));
            dt.Columns.Add("Folio", typeof(string));

            dt.Columns.Add("MonedaDR", typeof(string));

            dt.Columns.Add("TipoCambioDR", typeof(string));

            dt.Columns.Add("MetodoDePagoDR", typeof(string));

            dt.Columns.Add("NumParcialidad", typeof(string));

            // The three balance columns are doubles, so the stored strings are converted on
            // assignment.
            dt.Columns.Add("ImpSaldoAnt", typeof(double));

            dt.Columns.Add("ImpPagado", typeof(double));

            dt.Columns.Add("ImpSaldoInsoluto", typeof(double));



            for (int n = 0; n < ComplementoPagos10.Pago[0].DoctoRelacionado.Count; n++)
            {
                DataRow row = dt.NewRow();


                row["IdDocumento"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].IdDocumento;
                row["Serie"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].Serie;
                row["Folio"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].Folio;

                row["MonedaDR"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].MonedaDR;

                row["TipoCambioDR"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].TipoCambioDR;

                row["MetodoDePagoDR"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].MetodoDePagoDR;

                row["NumParcialidad"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].NumParcialidad;

                row["ImpSaldoAnt"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].ImpSaldoAnt;

                // An empty ImpPagado is replaced with "0" before conversion; ImpSaldoAnt and
                // ImpSaldoInsoluto get no such substitution.
                row["ImpPagado"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].ImpPagado != "" ? ComplementoPagos10.Pago[0].DoctoRelacionado[n].ImpPagado : "0";

                row["ImpSaldoInsoluto"] = ComplementoPagos10.Pago[0].DoctoRelacionado[n].ImpSaldoInsoluto;

                dt.Rows.Add(row);
            }

            return dt;
        }

        /// <summary>
        /// Parses the argument as XML text through LoadXml, not as a path, and maps the Comprobante
        /// and its children into a new instance. Any exception, including a missing element or a
        /// missing required attribute, is shown in a message box and yields null. Its mapping
        /// matches LeerCFDIdeXML33 step for step; only the loading call differs.
        /// </summary>
        public static CFDIV33 LeerCFDIdeXML33BD(string m_ruta)
        {
            try
            {
                XmlDocument m_xmldoc = new XmlDocument();

                // With no resolver, no external resource such as a DTD or an external entity is
                // fetched while parsing.
                m_xmldoc.XmlResolver = null;

                m_xmldoc.LoadXml(m_ruta);

                CFDIV33 cfdiMemoria = new CFDIV33();

                // The lookup matches the qualified name with the "cfdi" prefix, so a document
                // using another prefix finds nothing; the null then makes the attribute loop throw
                // into the catch.
                XmlNode m_nodecfdi = m_xmldoc.GetElementsByTagName("cfdi:Comprobante")[0];

                // Only the listed attribute names are copied; namespace declarations and any other
                // attributes are ignored, and fields whose attribute is absent keep their
                // defaults.
                foreach (XmlAttribute att in m_nodecfdi.Attributes)
                {
                    if (att.Name == "Version")
                        cfdiMemoria.Version = att.Value;
                    else if (att.Name == "Serie")
                        cfdiMemoria.Serie = att.Value;
                    else if (att.Name == "Folio")
                        cfdiMemoria.Folio = att.Value;
                    else if (att.Name == "Fecha")
                        cfdiMemoria.Fecha = att.Value;
                    else if (att.Name == "Sello")
                        cfdiMemoria.Sello = att.Value;
                    else if (att.Name == "FormaPago")
                        cfdiMemoria.FormaPago = att.Value;
                    else if (att.Name == "NoCertificado")
                        cfdiMemoria.NoCertificado = att.Value;
                    else if (att.Name == "Certificado")
                        cfdiMemoria.Certificado = att.Value;
                    else if (att.Name == "CondicionesDePago")
                        cfdiMemoria.CondicionesDePago = att.Value;
                    else if (att.Name == "SubTotal")
                        cfdiMemoria.SubTotal = att.Value;
                    else if (att.Name == "Descuento")
                        cfdiMemoria.Descuento = att.Value;
                    else if (att.Name == "Moneda")
                        cfdiMemoria.Moneda = att.Value;
                    else if (att.Name == "TipoCambio")
                        cfdiMemoria.TipoCambio = att.Value;
                    else if (att.Name == "Total")
                        cfdiMemoria.Total = att.Value;
                    else if (att.Name == "TipoDeComprobante")
                        cfdiMemoria.TipoDeComprobante = att.Value;
                    else if (att.Name == "MetodoPago")
                        cfdiMemoria.MetodoPago = att.Value;
                    else if (att.Name == "LugarExpedicion")
                        cfdiMemoria.LugarExpedicion = att.Value;
                    else if (att.Name == "Confirmacion")
                        cfdiMemoria.Confirmacion = att.Value;
                }

                // CfdiRelacionados, Emisor and Receptor are tested with independent ifs, while
                // Conceptos, Impuestos and Complemento form one else-if chain; children with other
                // names are skipped.
                foreach (XmlNode node in m_nodecfdi.ChildNodes)
                {
                    if (node.Name == "cfdi:CfdiRelacionados")
                    {
                        cfdiMemoria.CfdiRelacionados = new CFDIV33CFDIRelacionados();

                        // Reading .Value of a missing attribute throws, so a required attribute
                        // that is absent aborts the whole read into the catch.
                        cfdiMemoria.CfdiRelacionados.TipoRelacion = node.Attributes["TipoRelacion"].Value;

                        XmlNodeList cfdirelacionadosnodes = node.ChildNodes;

                        foreach (XmlNode rel in cfdirelacionadosnodes)
                        {
                            CFDIV33CFDIRelacionado cfdirelacionado = new CFDIV33CFDIRelacionado();

                            // Every child of CfdiRelacionados is read as a related element with a
                            // required UUID.
                            cfdirelacionado.UUID = rel.Attributes["UUID"].Value;

                            cfdiMemoria.CfdiRelacionados.CfdiRelacionado.Add(cfdirelacionado);
                        }
                    }

                    if (node.Name == "cfdi:Emisor")
                    {
                        foreach (XmlAttribute att in node.Attributes)
                        {
                            if (att.Name == "Rfc")
                                cfdiMemoria.Emisor.Rfc = att.Value;
                            else if (att.Name == "Nombre")
                                cfdiMemoria.Emisor.Nombre = att.Value;
                            else if (att.Name == "RegimenFiscal")
                                cfdiMemoria.Emisor.RegimenFiscal = att.Value;
                        }
                    }

                    if (node.Name == "cfdi:Receptor")
                    {
                        foreach (XmlAttribute att in node.Attributes)
                        {
                            if (att.Name == "Rfc")
                                cfdiMemoria.Receptor.Rfc = att.Value;
                            else if (att.Name == "Nombre")
                                cfdiMemoria.Receptor.Nombre = att.Value;
                            else if (att.Name == "ResidenciaFiscal")
                                cfdiMemoria.Receptor.ResidenciaFiscal = att.Value;
                            else if (att.Name == "NumRegIdTrib")
                                cfdiMemoria.Receptor.NumRegIdTrib = att.Value;
                            else if (att.Name == "UsoCFDI")
                                cfdiMemoria.Receptor.UsoCFDI = att.Value;
                        }
                    }

                    if (node.Name == "cfdi:Conceptos")
                    {
                        XmlNodeList cnodos = node.ChildNodes;

                        // Every child node of Conceptos is read as an item; a non-element child
                        // such as a comment has no attributes, and the read fails.
                        foreach (XmlNode cnodo in cnodos)
                        {
                            CFDIV33Concepto cfc = new CFDIV33Concepto();

                            // ClaveProdServ, Cantidad, ClaveUnidad, Descripcion, ValorUnitario and
                            // Importe are required here; NoIdentificacion, Unidad and Descuento
                            // are copied only when present.
                            cfc.ClaveProdServ = cnodo.Attributes["ClaveProdServ"].Value;

                            if (cnodo.Attributes["NoIdentificacion"] != null)
                                cfc.NoIdentificacion = cnodo.Attributes["NoIdentificacion"].Value;

                            cfc.Cantidad = cnodo.Attributes["Cantidad"].Value;

                            cfc.ClaveUnidad = cnodo.Attributes["ClaveUnidad"].Value;

                            if (cnodo.Attributes["Unidad"] != null)
                                cfc.Unidad = cnodo.Attributes["Unidad"].Value;

                            cfc.Descripcion = cnodo.Attributes["Descripcion"].Value;

                            cfc.ValorUnitario = cnodo.Attributes["ValorUnitario"].Value;

                            cfc.Importe = cnodo.Attributes["Importe"].Value;

                            if (cnodo.Attributes["Descuento"] != null)
                                cfc.Descuento = cnodo.Attributes["Descuento"].Value;

                            // An item's children are matched by name; taxes, customs data,
                            // property account and part are recognized, and other children are
                            // skipped.
                            foreach (XmlNode cfnodo in cnodo.ChildNodes)
                            {
                                if (cfnodo.Name == "cfdi:Impuestos")
                                {
                                    cfc.Impuestos = new CFDIV33ImpuestosConcepto();

                                    foreach (XmlNode imp in cfnodo.ChildNodes)
                                    {
                                        if (imp.Name == "cfdi:Traslados")
                                        {
                                            // A fresh list is created on each Traslados element,
                                            // so if an item had two such elements only the last
                                            // one's entries would remain.
                                            cfc.Impuestos.Traslados = new List<CFDIV33TrasladoConcepto>();

                                            foreach (XmlNode tr in imp.ChildNodes)
                                            {
                                                CFDIV33TrasladoConcepto tct = new CFDIV33TrasladoConcepto();

                                                tct.Base = tr.Attributes["Base"].Value;

                                                tct.Impuesto = tr.Attributes["Impuesto"].Value;

                                                tct.TipoFactor = tr.Attributes["TipoFactor"].Value;

                                                // TasaOCuota and Importe are optional for item
                                                // taxes, while Base, Impuesto and TipoFactor are
                                                // required.
                                                if (tr.Attributes["TasaOCuota"] != null)
                                                    tct.TasaOCuota = tr.Attributes["TasaOCuota"].Value;

                                                if (tr.Attributes["Importe"] != null)
                                                    tct.Importe = tr.Attributes["Importe"].Value;

                                                cfc.Impuestos.Traslados.Add(tct);
                                            }
                                        }
                                        else if (imp.Name == "cfdi:Retenciones")
                                        {
                                            cfc.Impuestos.Retenciones = new List<CFDIV33RetencionConcepto>();

                                            foreach (XmlNode ret in imp.ChildNodes)
                                            {
                                                CFDIV33RetencionConcepto rct = new CFDIV33RetencionConcepto();

                                                rct.Base = ret.Attributes["Base"].Value;

                                                rct.Impuesto = ret.Attributes["Impuesto"].Value;

                                                rct.TipoFactor = ret.Attributes["TipoFactor"].Value;

                                                if (ret.Attributes["TasaOCuota"] != null)
                                                    rct.TasaOCuota = ret.Attributes["TasaOCuota"].Value;

                                                if (ret.Attributes["Importe"] != null)
                                                    rct.Importe = ret.Attributes["Importe"].Value;

                                                cfc.Impuestos.Retenciones.Add(rct);
                                            }
                                        }
                                    }
                                }
                                else if (cfnodo.Name == "cfdi:InformacionAduanera")
                                {
                                    // Only NumeroPedimento is read from the customs element, and
                                    // it is required.
                                    cfc.InformacionAduanera = new CFDI33InformacionAduanera();

                                    cfc.InformacionAduanera.NumeroPedimento = cfnodo.Attributes["NumeroPedimento"].Value;
                                }
                                else if (cfnodo.Name == "cfdi:CuentaPredial")
                                {
                                    cfc.CuentaPredial = new CFDIV33CuentaPredial();

                                    cfc.CuentaPredial.Numero = cfnodo.Attributes["Numero"].Value;
                                }
                                else if (cfnodo.Name == "cfdi:Parte")
                                {
                                    // A Parte element produces an empty object; none of its
                                    // attributes are read.
                                    cfc.Parte = new CFDIV33Parte();
                                }
                            }

                            cfdiMemoria.Conceptos.Add(cfc);
                        }
                    }
                    else if (node.Name == "cfdi:Impuestos")
                    {
                        // The totals object is created whenever the element exists; both total
                        // attributes are optional.
                        cfdiMemoria.Impuestos = new CFDIV33Impuestos();

                        if (node.Attributes["TotalImpuestosRetenidos"] != null)
                            cfdiMemoria.Impuestos.TotalImpuestosRetenidos = node.Attributes["TotalImpuestosRetenidos"].Value;

                        if (node.Attributes["TotalImpuestosTrasladados"] != null)
                            cfdiMemoria.Impuestos.TotalImpuestosTrasladados = node.Attributes["TotalImpuestosTrasladados"].Value;

                        foreach (XmlNode imp in node.ChildNodes)
                        {
                            if (imp.Name == "cfdi:Traslados")
                            {
                                cfdiMemoria.Impuestos.Traslados = new List<CFDIV33Traslado>();

                                foreach (XmlNode tr in imp.ChildNodes)
                                {
                                    CFDIV33Traslado tct = new CFDIV33Traslado();

                                    tct.Impuesto = tr.Attributes["Impuesto"].Value;

                                    tct.TipoFactor = tr.Attributes["TipoFactor"].Value;

                                    // For global transfers TasaOCuota and Importe are required,
                                    // unlike the item-level transfers above.
                                    tct.TasaOCuota = tr.Attributes["TasaOCuota"].Value;

                                    tct.Importe = tr.Attributes["Importe"].Value;

                                    cfdiMemoria.Impuestos.Traslados.Add(tct);
                                }
                            }
                            else if (imp.Name == "cfdi:Retenciones")
                            {
                                cfdiMemoria.Impuestos.Retenciones = new List<CFDIV33Retencion>();

                                foreach (XmlNode ret in imp.ChildNodes)
                                {
                                    CFDIV33Retencion rct = new CFDIV33Retencion();

                                    rct.Impuesto = ret.Attributes["Impuesto"].Value;

                                    rct.Importe = ret.Attributes["Importe"].Value;

                                    cfdiMemoria.Impuestos.Retenciones.Add(rct);
                                }
                            }
                        }
                    }

                    else if (node.Name == "cfdi:Complemento")
                    {
                        // The complement object is created on the first Complemento element and
                        // reused if another follows.
                        if (cfdiMemoria.Complemento == null)
                            cfdiMemoria.Complemento = new CFDIV33Complemento();

                        foreach (XmlNode com in node.ChildNodes)
                        {
                            if (com.Name == "tfd:TimbreFiscalDigital")
                            {
                                cfdiMemoria.Complemento.TimbreFiscalDigital = new CFDIV33TimbreFiscalDigital();

                                cfdiMemoria.Complemento.TimbreFiscalDigital.Version = com.Attributes["Version"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.UUID = com.Attributes["UUID"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.FechaTimbrado = com.Attributes["FechaTimbrado"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.RfcProvCertif = com.Attributes["RfcProvCertif"].Value;

                                if (com.Attributes["Leyenda"] != null)
                                    cfdiMemoria.Complemento.TimbreFiscalDigital.Leyenda = com.Attributes["Leyenda"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.SelloCFD = com.Attributes["SelloCFD"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.NoCertificadoSAT = com.Attributes["NoCertificadoSAT"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.SelloSAT = com.Attributes["SelloSAT"].Value;
                            }

                            // A stamp and a payments complement in the same Complemento are both
                            // read; a second Pagos element would replace the first object.
                            if (com.Name == "pago10:Pagos")
                            {
                                cfdiMemoria.ComplementoPagos10 = new CFDI33ComplementoPagos10();

                                cfdiMemoria.ComplementoPagos10.Version = com.Attributes["Version"].Value;



                                // Each child of Pagos becomes one payment, whose FechaPago,
                                // FormaDePagoP, MonedaP and Monto are required.
                                foreach (XmlNode pag in com.ChildNodes)
                                {
                                    CFDI33Pago10 cfdipago = new CFDI33Pago10();

                                    cfdipago.FechaPago = pag.Attributes["FechaPago"].Value;

                                    cfdipago.FormaDePagoP = pag.Attributes["FormaDePagoP"].Value;

                                    cfdipago.MonedaP = pag.Attributes["MonedaP"].Value;

                                    if (pag.Attributes["TipoCambioP"] != null)
                                        cfdipago.TipoCambioP = pag.Attributes["TipoCambioP"].Value;

                                    cfdipago.Monto = pag.Attributes["Monto"].Value;

                                    if (pag.Attributes["NumOperacion"] != null)
                                        cfdipago.NumOperacion = pag.Attributes["NumOperacion"].Value;

                                    if (pag.Attributes["RfcEmisorCtaOrd"] != null)
                                        cfdipago.RfcEmisorCtaOrd = pag.Attributes["RfcEmisorCtaOrd"].Value;

                                    if (pag.Attributes["NomBancoOrdExt"] != null)
                                        cfdipago.NomBancoOrdExt = pag.Attributes["NomBancoOrdExt"].Value;

                                    if (pag.Attributes["CtaOrdenante"] != null)
                                        cfdipago.CtaOrdenante = pag.Attributes["CtaOrdenante"].Value;

                                    if (pag.Attributes["RfcEmisorCtaBen"] != null)
                                        cfdipago.RfcEmisorCtaBen = pag.Attributes["RfcEmisorCtaBen"].Value;

                                    if (pag.Attributes["CtaBeneficiario"] != null)
                                        cfdipago.CtaBeneficiario = pag.Attributes["CtaBeneficiario"].Value;

                                    if (pag.Attributes["TipoCadPago"] != null)
                                        cfdipago.TipoCadPago = pag.Attributes["TipoCadPago"].Value;

                                    if (pag.Attributes["CertPago"] != null)
                                        cfdipago.CertPago = pag.Attributes["CertPago"].Value;

                                    if (pag.Attributes["CadPago"] != null)
                                        cfdipago.CadPago = pag.Attributes["CadPago"].Value;

                                    if (pag.Attributes["SelloPago"] != null)
                                        cfdipago.SelloPago = pag.Attributes["SelloPago"].Value;

                                    foreach (XmlNode childpago in pag.ChildNodes)
                                    {
                                        if (childpago.Name == "pago10:DoctoRelacionado")
                                        {
                                            Pagos10DoctoRelacionado doctorelacionado = new Pagos10DoctoRelacionado();

                                            doctorelacionado.IdDocumento = childpago.Attributes["IdDocumento"].Value;

                                            if (childpago.Attributes["Serie"] != null)
                                                doctorelacionado.Serie = childpago.Attributes["Serie"].Value;

                                            if (childpago.Attributes["Folio"] != null)
                                                doctorelacionado.Folio = childpago.Attributes["Folio"].Value;

                                            doctorelacionado.MonedaDR = childpago.Attributes["MonedaDR"].Value;

                                            if (childpago.Attributes["TipoCambioDR"] != null)
                                                doctorelacionado.TipoCambioDR = childpago.Attributes["TipoCambioDR"].Value;

                                            doctorelacionado.MetodoDePagoDR = childpago.Attributes["MetodoDePagoDR"].Value;

                                            if (childpago.Attributes["NumParcialidad"] != null)
                                                doctorelacionado.NumParcialidad = childpago.Attributes["NumParcialidad"].Value;

                                            if (childpago.Attributes["ImpSaldoAnt"] != null)
                                                doctorelacionado.ImpSaldoAnt = childpago.Attributes["ImpSaldoAnt"].Value;

                                            if (childpago.Attributes["ImpPagado"] != null)
                                                doctorelacionado.ImpPagado = childpago.Attributes["ImpPagado"].Value;

                                            if (childpago.Attributes["ImpSaldoInsoluto"] != null)
                                                doctorelacionado.ImpSaldoInsoluto = childpago.Attributes["ImpSaldoInsoluto"].Value;


                                            // The document list is created on first use, so a
                                            // payment without related documents keeps
                                            // DoctoRelacionado null.
                                            if (cfdipago.DoctoRelacionado != null)
                                            {
                                                cfdipago.DoctoRelacionado.Add(doctorelacionado);
                                            }
                                            else
                                            {
                                                cfdipago.DoctoRelacionado = new List<Pagos10DoctoRelacionado>();
                                                cfdipago.DoctoRelacionado.Add(doctorelacionado);
                                            }
                                        }

                                        if (childpago.Name == "pago10:Impuestos")
                                        {
                                            // Each Impuestos child of a payment becomes a separate
                                            // entry in the payment's Impuestos list, with its
                                            // retentions and transfers read as required four- or
                                            // two-attribute elements.
                                            Pagos10Impuestos pagosimpuestos = new Pagos10Impuestos();

                                            if (childpago.Attributes["TotalImpuestosRetenidos"] != null)
                                                pagosimpuestos.TotalImpuestosRetenidos = childpago.Attributes["TotalImpuestosRetenidos"].Value;

                                            if (childpago.Attributes["TotalImpuestosTrasladados"] != null)
                                                pagosimpuestos.TotalImpuestosTrasladados = childpago.Attributes["TotalImpuestosTrasladados"].Value;

                                            foreach (XmlNode imp in childpago.ChildNodes)
                                            {
                                                if (imp.Name == "pago10:Retenciones")
                                                {
                                                    pagosimpuestos.ImpuestosRetenciones = new List<Pagos10ImpuestosRetenciones>();

                                                    foreach (XmlNode ret in imp.ChildNodes)
                                                    {
                                                        Pagos10ImpuestosRetenciones rct = new Pagos10ImpuestosRetenciones();

                                                        rct.Impuesto = ret.Attributes["Impuesto"].Value;

                                                        rct.Importe = ret.Attributes["Importe"].Value;

                                                        pagosimpuestos.ImpuestosRetenciones.Add(rct);
                                                    }
                                                }

                                                if (imp.Name == "pago10:Traslados")
                                                {
                                                    pagosimpuestos.ImpuestosTraslados = new List<Pagos10ImpuestosTraslados>();

                                                    foreach (XmlNode tr in imp.ChildNodes)
                                                    {
                                                        Pagos10ImpuestosTraslados tct = new Pagos10ImpuestosTraslados();

                                                        tct.Impuesto = tr.Attributes["Impuesto"].Value;

                                                        tct.TipoFactor = tr.Attributes["TipoFactor"].Value;

                                                        tct.TasaOCuota = tr.Attributes["TasaOCuota"].Value;

                                                        tct.Importe = tr.Attributes["Importe"].Value;

                                                        pagosimpuestos.ImpuestosTraslados.Add(tct);
                                                    }
                                                }
                                            }

                                            // Same lazy creation as the document list: no
                                            // Impuestos child leaves the payment's list null.
                                            if (cfdipago.Impuestos != null)
                                            {
                                                cfdipago.Impuestos.Add(pagosimpuestos);
                                            }
                                            else
                                            {
                                                cfdipago.Impuestos = new List<Pagos10Impuestos>();
                                                cfdipago.Impuestos.Add(pagosimpuestos);
                                            }
                                        }
                                    }


                                    // The payment is added after all its children have been read.
                                    cfdiMemoria.ComplementoPagos10.Pago.Add(cfdipago);

                                }
                            }
                        }
                    }
                }

                return cfdiMemoria;
            }
            catch (Exception e)
            {
                // Unlike ValidarCFDI, this box has no title or icon, and the caller only sees the
                // null return.
                MessageBox.Show("Error al leer el archivo xml: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the document from the given location with XmlDocument.Load and then applies
        /// exactly the same mapping as LeerCFDIdeXML33BD. A file that cannot be opened or parsed,
        /// or that lacks a required element or attribute, results in a message box and a null
        /// return.
        /// </summary>
        public static CFDIV33 LeerCFDIdeXML33(string m_ruta)
        {
            try
            {
                XmlDocument m_xmldoc = new XmlDocument();

                // With the resolver cleared, the parser fetches no DTDs or external entities
                // referenced by the file.
                m_xmldoc.XmlResolver = null;

                m_xmldoc.Load(m_ruta);

                CFDIV33 cfdiMemoria = new CFDIV33();

                // As in the text reader, the root is found by its "cfdi:"-prefixed qualified name.
                XmlNode m_nodecfdi = m_xmldoc.GetElementsByTagName("cfdi:Comprobante")[0];

                foreach (XmlAttribute att in m_nodecfdi.Attributes)
                {
                    if (att.Name == "Version")
                        cfdiMemoria.Version = att.Value;
                    else if (att.Name == "Serie")
                        cfdiMemoria.Serie = att.Value;
                    else if (att.Name == "Folio")
                        cfdiMemoria.Folio = att.Value;
                    else if (att.Name == "Fecha")
                        cfdiMemoria.Fecha = att.Value;
                    else if (att.Name == "Sello")
                        cfdiMemoria.Sello = att.Value;
                    else if (att.Name == "FormaPago")
                        cfdiMemoria.FormaPago = att.Value;
                    else if (att.Name == "NoCertificado")
                        cfdiMemoria.NoCertificado = att.Value;
                    else if (att.Name == "Certificado")
                        cfdiMemoria.Certificado = att.Value;
                    else if (att.Name == "CondicionesDePago")
                        cfdiMemoria.CondicionesDePago = att.Value;
                    else if (att.Name == "SubTotal")
                        cfdiMemoria.SubTotal = att.Value;
                    else if (att.Name == "Descuento")
                        cfdiMemoria.Descuento = att.Value;
                    else if (att.Name == "Moneda")
                        cfdiMemoria.Moneda = att.Value;
                    else if (att.Name == "TipoCambio")
                        cfdiMemoria.TipoCambio = att.Value;
                    else if (att.Name == "Total")
                        cfdiMemoria.Total = att.Value;
                    else if (att.Name == "TipoDeComprobante")
                        cfdiMemoria.TipoDeComprobante = att.Value;
                    else if (att.Name == "MetodoPago")
                        cfdiMemoria.MetodoPago = att.Value;
                    else if (att.Name == "LugarExpedicion")
                        cfdiMemoria.LugarExpedicion = att.Value;
                    else if (att.Name == "Confirmacion")
                        cfdiMemoria.Confirmacion = att.Value;
                }

                // The same name dispatch as the text reader: three independent ifs, then one
                // else-if chain for items, totals and complement.
                foreach (XmlNode node in m_nodecfdi.ChildNodes)
                {

                    if (node.Name == "cfdi:CfdiRelacionados")
                    {
                        cfdiMemoria.CfdiRelacionados = new CFDIV33CFDIRelacionados();

                        cfdiMemoria.CfdiRelacionados.TipoRelacion = node.Attributes["TipoRelacion"].Value;

                        XmlNodeList cfdirelacionadosnodes = node.ChildNodes;

                        foreach (XmlNode rel in cfdirelacionadosnodes)
                        {
                            CFDIV33CFDIRelacionado cfdirelacionado = new CFDIV33CFDIRelacionado();

                            cfdirelacionado.UUID = rel.Attributes["UUID"].Value;

                            cfdiMemoria.CfdiRelacionados.CfdiRelacionado.Add(cfdirelacionado);
                        }
                    }

                    if (node.Name == "cfdi:Emisor")
                    {
                        foreach (XmlAttribute att in node.Attributes)
                        {
                            if (att.Name == "Rfc")
                                cfdiMemoria.Emisor.Rfc = att.Value;
                            else if (att.Name == "Nombre")
                                cfdiMemoria.Emisor.Nombre = att.Value;
                            else if (att.Name == "RegimenFiscal")
                                cfdiMemoria.Emisor.RegimenFiscal = att.Value;
                        }
                    }

                    if (node.Name == "cfdi:Receptor")
                    {
                        foreach (XmlAttribute att in node.Attributes)
                        {
                            if (att.Name == "Rfc")
                                cfdiMemoria.Receptor.Rfc = att.Value;
                            else if (att.Name == "Nombre")
                                cfdiMemoria.Receptor.Nombre = att.Value;
                            else if (att.Name == "ResidenciaFiscal")
                                cfdiMemoria.Receptor.ResidenciaFiscal = att.Value;
                            else if (att.Name == "NumRegIdTrib")
                                cfdiMemoria.Receptor.NumRegIdTrib = att.Value;
                            else if (att.Name == "UsoCFDI")
                                cfdiMemoria.Receptor.UsoCFDI = att.Value;
                        }
                    }

                    if (node.Name == "cfdi:Conceptos")
                    {
                        XmlNodeList cnodos = node.ChildNodes;

                        // Each child node is treated as an item element, and its required
                        // attributes are read without null checks.
                        foreach (XmlNode cnodo in cnodos)
                        {
                            CFDIV33Concepto cfc = new CFDIV33Concepto();

                            cfc.ClaveProdServ = cnodo.Attributes["ClaveProdServ"].Value;

                            if (cnodo.Attributes["NoIdentificacion"] != null)
                                cfc.NoIdentificacion = cnodo.Attributes["NoIdentificacion"].Value;

                            cfc.Cantidad = cnodo.Attributes["Cantidad"].Value;

                            cfc.ClaveUnidad = cnodo.Attributes["ClaveUnidad"].Value;

                            if (cnodo.Attributes["Unidad"] != null)
                                cfc.Unidad = cnodo.Attributes["Unidad"].Value;

                            cfc.Descripcion = cnodo.Attributes["Descripcion"].Value;

                            cfc.ValorUnitario = cnodo.Attributes["ValorUnitario"].Value;

                            cfc.Importe = cnodo.Attributes["Importe"].Value;

                            if (cnodo.Attributes["Descuento"] != null)
                                cfc.Descuento = cnodo.Attributes["Descuento"].Value;

                            foreach (XmlNode cfnodo in cnodo.ChildNodes)
                            {
                                if (cfnodo.Name == "cfdi:Impuestos")
                                {
                                    cfc.Impuestos = new CFDIV33ImpuestosConcepto();

                                    // Item taxes hold transfers and retentions in separate lists,
                                    // each created when its element appears.
                                    foreach (XmlNode imp in cfnodo.ChildNodes)
                                    {
                                        if (imp.Name == "cfdi:Traslados")
                                        {
                                            cfc.Impuestos.Traslados = new List<CFDIV33TrasladoConcepto>();

                                            foreach (XmlNode tr in imp.ChildNodes)
                                            {
                                                CFDIV33TrasladoConcepto tct = new CFDIV33TrasladoConcepto();

                                                tct.Base = tr.Attributes["Base"].Value;

                                                tct.Impuesto = tr.Attributes["Impuesto"].Value;

                                                tct.TipoFactor = tr.Attributes["TipoFactor"].Value;

                                                if (tr.Attributes["TasaOCuota"] != null)
                                                    tct.TasaOCuota = tr.Attributes["TasaOCuota"].Value;

                                                if (tr.Attributes["Importe"] != null)
                                                    tct.Importe = tr.Attributes["Importe"].Value;

                                                cfc.Impuestos.Traslados.Add(tct);
                                            }
                                        }
                                        else if (imp.Name == "cfdi:Retenciones")
                                        {
                                            cfc.Impuestos.Retenciones = new List<CFDIV33RetencionConcepto>();

                                            foreach (XmlNode ret in imp.ChildNodes)
                                            {
                                                CFDIV33RetencionConcepto rct = new CFDIV33RetencionConcepto();

                                                rct.Base = ret.Attributes["Base"].Value;

                                                rct.Impuesto = ret.Attributes["Impuesto"].Value;

                                                rct.TipoFactor = ret.Attributes["TipoFactor"].Value;

                                                if (ret.Attributes["TasaOCuota"] != null)
                                                    rct.TasaOCuota = ret.Attributes["TasaOCuota"].Value;

                                                if (ret.Attributes["Importe"] != null)
                                                    rct.Importe = ret.Attributes["Importe"].Value;

                                                cfc.Impuestos.Retenciones.Add(rct);
                                            }
                                        }
                                    }
                                }
                                else if (cfnodo.Name == "cfdi:InformacionAduanera")
                                {
                                    cfc.InformacionAduanera = new CFDI33InformacionAduanera();

                                    cfc.InformacionAduanera.NumeroPedimento = cfnodo.Attributes["NumeroPedimento"].Value;
                                }
                                else if (cfnodo.Name == "cfdi:CuentaPredial")
                                {
                                    cfc.CuentaPredial = new CFDIV33CuentaPredial();

                                    cfc.CuentaPredial.Numero = cfnodo.Attributes["Numero"].Value;
                                }
                                else if (cfnodo.Name == "cfdi:Parte")
                                {
                                    cfc.Parte = new CFDIV33Parte();
                                }
                            }

                            cfdiMemoria.Conceptos.Add(cfc);
                        }
                    }
                    else if (node.Name == "cfdi:Impuestos")
                    {
                        // Global totals are optional attributes; their entry lists are read with
                        // every attribute required.
                        cfdiMemoria.Impuestos = new CFDIV33Impuestos();

                        if (node.Attributes["TotalImpuestosRetenidos"] != null)
                            cfdiMemoria.Impuestos.TotalImpuestosRetenidos = node.Attributes["TotalImpuestosRetenidos"].Value;

                        if (node.Attributes["TotalImpuestosTrasladados"] != null)
                            cfdiMemoria.Impuestos.TotalImpuestosTrasladados = node.Attributes["TotalImpuestosTrasladados"].Value;

                        foreach (XmlNode imp in node.ChildNodes)
                        {
                            if (imp.Name == "cfdi:Traslados")
                            {
                                cfdiMemoria.Impuestos.Traslados = new List<CFDIV33Traslado>();

                                foreach (XmlNode tr in imp.ChildNodes)
                                {
                                    CFDIV33Traslado tct = new CFDIV33Traslado();

                                    tct.Impuesto = tr.Attributes["Impuesto"].Value;

                                    tct.TipoFactor = tr.Attributes["TipoFactor"].Value;

                                    tct.TasaOCuota = tr.Attributes["TasaOCuota"].Value;

                                    tct.Importe = tr.Attributes["Importe"].Value;

                                    cfdiMemoria.Impuestos.Traslados.Add(tct);
                                }
                            }
                            else if (imp.Name == "cfdi:Retenciones")
                            {
                                cfdiMemoria.Impuestos.Retenciones = new List<CFDIV33Retencion>();

                                foreach (XmlNode ret in imp.ChildNodes)
                                {
                                    CFDIV33Retencion rct = new CFDIV33Retencion();

                                    rct.Impuesto = ret.Attributes["Impuesto"].Value;

                                    rct.Importe = ret.Attributes["Importe"].Value;

                                    cfdiMemoria.Impuestos.Retenciones.Add(rct);
                                }
                            }
                        }
                    }
                    
                    else if (node.Name == "cfdi:Complemento")
                    {
                        // The stamp and the payments complement are read independently from the
                        // same Complemento element.
                        if (cfdiMemoria.Complemento == null)
                            cfdiMemoria.Complemento = new CFDIV33Complemento();

                        foreach (XmlNode com in node.ChildNodes)
                        {
                            if (com.Name == "tfd:TimbreFiscalDigital")
                            {
                                cfdiMemoria.Complemento.TimbreFiscalDigital = new CFDIV33TimbreFiscalDigital();

                                cfdiMemoria.Complemento.TimbreFiscalDigital.Version = com.Attributes["Version"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.UUID = com.Attributes["UUID"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.FechaTimbrado = com.Attributes["FechaTimbrado"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.RfcProvCertif = com.Attributes["RfcProvCertif"].Value;

                                if (com.Attributes["Leyenda"] != null)
                                    cfdiMemoria.Complemento.TimbreFiscalDigital.Leyenda = com.Attributes["Leyenda"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.SelloCFD = com.Attributes["SelloCFD"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.NoCertificadoSAT = com.Attributes["NoCertificadoSAT"].Value;

                                cfdiMemoria.Complemento.TimbreFiscalDigital.SelloSAT = com.Attributes["SelloSAT"].Value;
                            }

                            if (com.Name == "pago10:Pagos")
                            {
                                cfdiMemoria.ComplementoPagos10 = new CFDI33ComplementoPagos10();

                                cfdiMemoria.ComplementoPagos10.Version = com.Attributes["Version"].Value;



                                // Payments are appended in document order, and each one's
                                // documents and taxes are attached before it is added.
                                foreach (XmlNode pag in com.ChildNodes)
                                {
                                    CFDI33Pago10 cfdipago = new CFDI33Pago10();

                                    cfdipago.FechaPago = pag.Attributes["FechaPago"].Value;

                                    cfdipago.FormaDePagoP = pag.Attributes["FormaDePagoP"].Value;

                                    cfdipago.MonedaP = pag.Attributes["MonedaP"].Value;

                                    if (pag.Attributes["TipoCambioP"] != null)
                                        cfdipago.TipoCambioP = pag.Attributes["TipoCambioP"].Value;

                                    cfdipago.Monto = pag.Attributes["Monto"].Value;

                                    if (pag.Attributes["NumOperacion"] != null)
                                        cfdipago.NumOperacion = pag.Attributes["NumOperacion"].Value;

                                    if (pag.Attributes["RfcEmisorCtaOrd"] != null)
                                        cfdipago.RfcEmisorCtaOrd = pag.Attributes["RfcEmisorCtaOrd"].Value;

                                    if (pag.Attributes["NomBancoOrdExt"] != null)
                                        cfdipago.NomBancoOrdExt = pag.Attributes["NomBancoOrdExt"].Value;

                                    if (pag.Attributes["CtaOrdenante"] != null)
                                        cfdipago.CtaOrdenante = pag.Attributes["CtaOrdenante"].Value;

                                    if (pag.Attributes["RfcEmisorCtaBen"] != null)
                                        cfdipago.RfcEmisorCtaBen = pag.Attributes["RfcEmisorCtaBen"].Value;

                                    if (pag.Attributes["CtaBeneficiario"] != null)
                                        cfdipago.CtaBeneficiario = pag.Attributes["CtaBeneficiario"].Value;

                                    if (pag.Attributes["TipoCadPago"] != null)
                                        cfdipago.TipoCadPago = pag.Attributes["TipoCadPago"].Value;

                                    if (pag.Attributes["CertPago"] != null)
                                        cfdipago.CertPago = pag.Attributes["CertPago"].Value;

                                    if (pag.Attributes["CadPago"] != null)
                                        cfdipago.CadPago = pag.Attributes["CadPago"].Value;

                                    if (pag.Attributes["SelloPago"] != null)
                                        cfdipago.SelloPago = pag.Attributes["SelloPago"].Value;

                                    foreach (XmlNode childpago in pag.ChildNodes)
                                    {
                                        if (childpago.Name == "pago10:DoctoRelacionado")
                                        {
                                            Pagos10DoctoRelacionado doctorelacionado = new Pagos10DoctoRelacionado();

                                            doctorelacionado.IdDocumento = childpago.Attributes["IdDocumento"].Value;

                                            if (childpago.Attributes["Serie"] != null)
                                                doctorelacionado.Serie = childpago.Attributes["Serie"].Value;

                                            if (childpago.Attributes["Folio"] != null)
                                                doctorelacionado.Folio = childpago.Attributes["Folio"].Value;

                                            doctorelacionado.MonedaDR = childpago.Attributes["MonedaDR"].Value;

                                            if (childpago.Attributes["TipoCambioDR"] != null)
                                                doctorelacionado.TipoCambioDR = childpago.Attributes["TipoCambioDR"].Value;

                                            doctorelacionado.MetodoDePagoDR = childpago.Attributes["MetodoDePagoDR"].Value;

                                            if (childpago.Attributes["NumParcialidad"] != null)
                                                doctorelacionado.NumParcialidad = childpago.Attributes["NumParcialidad"].Value;

                                            if (childpago.Attributes["ImpSaldoAnt"] != null)
                                                doctorelacionado.ImpSaldoAnt = childpago.Attributes["ImpSaldoAnt"].Value;

                                            if (childpago.Attributes["ImpPagado"] != null)
                                                doctorelacionado.ImpPagado = childpago.Attributes["ImpPagado"].Value;

                                            if (childpago.Attributes["ImpSaldoInsoluto"] != null)
                                                doctorelacionado.ImpSaldoInsoluto = childpago.Attributes["ImpSaldoInsoluto"].Value;


                                            // The list is created the first time a document
                                            // appears.
                                            if (cfdipago.DoctoRelacionado != null)
                                            {
                                                cfdipago.DoctoRelacionado.Add(doctorelacionado);
                                            }
                                            else
                                            {
                                                cfdipago.DoctoRelacionado = new List<Pagos10DoctoRelacionado>();
                                                cfdipago.DoctoRelacionado.Add(doctorelacionado);
                                            }
                                        }

                                        if (childpago.Name == "pago10:Impuestos")
                                        {
                                            Pagos10Impuestos pagosimpuestos = new Pagos10Impuestos();

                                            if (childpago.Attributes["TotalImpuestosRetenidos"] != null)
                                                pagosimpuestos.TotalImpuestosRetenidos = childpago.Attributes["TotalImpuestosRetenidos"].Value;

                                            if (childpago.Attributes["TotalImpuestosTrasladados"] != null)
                                                pagosimpuestos.TotalImpuestosTrasladados = childpago.Attributes["TotalImpuestosTrasladados"].Value;

                                            foreach (XmlNode imp in childpago.ChildNodes)
                                            {
                                                if (imp.Name == "pago10:Retenciones")
                                                {
                                                    pagosimpuestos.ImpuestosRetenciones = new List<Pagos10ImpuestosRetenciones>();

                                                    foreach (XmlNode ret in imp.ChildNodes)
                                                    {
                                                        Pagos10ImpuestosRetenciones rct = new Pagos10ImpuestosRetenciones();

                                                        rct.Impuesto = ret.Attributes["Impuesto"].Value;

                                                        rct.Importe = ret.Attributes["Importe"].Value;

                                                        pagosimpuestos.ImpuestosRetenciones.Add(rct);
                                                    }
                                                }

                                                if (imp.Name == "pago10:Traslados")
                                                {
                                                    pagosimpuestos.ImpuestosTraslados = new List<Pagos10ImpuestosTraslados>();

                                                    foreach (XmlNode tr in imp.ChildNodes)
                                                    {
                                                        Pagos10ImpuestosTraslados tct = new Pagos10ImpuestosTraslados();

                                                        tct.Impuesto = tr.Attributes["Impuesto"].Value;

                                                        tct.TipoFactor = tr.Attributes["TipoFactor"].Value;

                                                        tct.TasaOCuota = tr.Attributes["TasaOCuota"].Value;

                                                        tct.Importe = tr.Attributes["Importe"].Value;

                                                        pagosimpuestos.ImpuestosTraslados.Add(tct);
                                                    }
                                                }
                                            }

                                            if (cfdipago.Impuestos != null)
                                            {
                                                cfdipago.Impuestos.Add(pagosimpuestos);
                                            }
                                            else
                                            {
                                                // A payment's tax list is created only once a
                                                // pago10:Impuestos child is found.
                                                cfdipago.Impuestos = new List<Pagos10Impuestos>();
                                                cfdipago.Impuestos.Add(pagosimpuestos);
                                            }
                                        }
                                    }


                                    cfdiMemoria.ComplementoPagos10.Pago.Add(cfdipago);

                                }
                            }
                        }
                    }
                }

                return cfdiMemoria;
            }
            catch (Exception e)
            {
                // The failure text is prefixed with the same message the text reader uses.
                MessageBox.Show("Error al leer el archivo xml: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Prepares free text for the chain: trim, replace each double quote with two acute
        /// accents, drop pipes so they cannot act as separators, turn newlines, tabs and carriage
        /// returns into spaces, collapse runs of whitespace to a single space and trim again. For
        /// example, "  Pago  a\t30 |días " becomes "Pago a 30 días".
        /// </summary>
        public string FormatoCadenaOriginal(string m_texto)
        {
            string m_txt = "";

            m_txt = m_texto.Trim();

            // The replacement matches the one in FormatoCadenaXML, so a value with quotes reads
            // the same in the chain and in the attribute.
            m_txt = m_txt.Replace("\"", "´´");

            m_txt = m_txt.Replace("|", "");

            m_txt = m_txt.Replace("\n", " ");

            m_txt = m_txt.Replace("\t", " ");

            m_txt = m_txt.Replace("\r", " ");

            // This runs after the individual replacements, so the space left where a pipe stood
            // between two spaces also collapses.
            m_txt = Regex.Replace(m_txt, @"\s+", " ");

            m_txt = m_txt.Trim();

            return m_txt;
        }

        /// <summary>
        /// Escapes text for a double-quoted XML attribute and collapses whitespace runs to single
        /// spaces, without trimming. For example, 'A&amp;B "X"' becomes "A&amp;amp;B ´´X´´".
        /// </summary>
        public string FormatoCadenaXML(string m_texto)
        {
            string m_txt = "";

            m_txt = m_texto;

            // The ampersand is replaced first; otherwise the ampersands introduced by the later
            // entities would themselves be escaped again.
            m_txt = m_txt.Replace("&", "&amp;");

            m_txt = m_txt.Replace("<", "&lt;");

            m_txt = m_txt.Replace(">", "&gt;");

            m_txt = m_txt.Replace("'", "&apos;");

            // Double quotes are turned into acute accents rather than an entity, so the
            // attribute's own delimiters are never closed early.
            m_txt = m_txt.Replace("\"", "´´");

            m_txt = Regex.Replace(m_txt, @"\s+", " ");

            return m_txt;
        }

        /// <summary>
        /// Builds the verification query text from the stamp UUID, both RFCs, Total and the last
        /// eight characters of Sello, and encodes it as a PNG QR image. It needs a loaded stamp and
        /// a Sello of at least eight characters, otherwise it throws.
        /// </summary>
        public Image CodigoQRImagen()
        {
            // Sello, not m_sello, supplies the tail, so this works on an invoice read back from
            // XML; a Sello ending in "AbCdEf12" contributes exactly "AbCdEf12".
            string m_formatostr = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=" + Complemento.TimbreFiscalDigital.UUID + "&re=" + Emisor.Rfc + "&rr=" + Receptor.Rfc + "&tt=" + Total + "&fe=" + Sello.Substring((Sello.Length - 8), 8);//8 caracteres al final del sello digital

            // The stream is not disposed here, because an Image created from a stream reads from
            // it for the image's lifetime.
            MemoryStream ImageEnMemoria = new MemoryStream();

            // The text is written to the stream as PNG with error-correction level M.
            Quricol.Barcode.QRCode.GetPng(ImageEnMemoria, m_formatostr, 2, 4, Quricol.Barcode.ErrorCorrectionLevel.M);

            // The caller owns the returned image and the stream behind it.
            Image m_qrcode = Image.FromStream(ImageEnMemoria);

            return m_qrcode;
        }
    }
}
