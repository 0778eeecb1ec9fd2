/*
 * Turns a payments complement held in plain string fields into two outputs: the pago10:Pagos XML
 * fragment and a pipe-separated chain of the same values. Both methods walk Pago in list order.
 * For each payment they write its own values, then its related documents, then its tax groups,
 * with withholdings before transfers. They test the same optional values against the empty string
 * in the same order, so the chain follows the XML attribute order. Nothing is validated or
 * formatted: dates and amounts go out exactly as the caller stored them. The two methods share no
 * state and can be called in either order, any number of times.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace TeldaLor
{
    public class CFDI33ComplementoPagos10
    {
        /// <summary>
        /// Only GeneraXML reads this value. GeneraCadenaOriginalPagos writes a literal 1.0, so the
        /// two outputs agree on the version only while this keeps its default.
        /// </summary>
        public string Version = "1.0";
        /// <summary>
        /// With an empty list, GeneraXML returns a Pagos element with no Pago children and the
        /// chain is just "|1.0".
        /// </summary>
        public List<CFDI33Pago10> Pago = new List<CFDI33Pago10>();

        /// <summary>
        /// Builds the XML by plain string joining; only NumOperacion, RfcEmisorCtaOrd, NomBancoOrdExt,
        /// RfcEmisorCtaBen and the related documents' Serie and Folio are escaped, so other values containing quotes,
        /// &lt; or &amp; go into the output as they are. The xsi prefix is used here but not
        /// declared, so the enclosing document must declare it.
        /// </summary>
        public string GeneraXML()
        {
            string tmp = "";
            tmp += "<pago10:Pagos ";
            tmp += "Version=\"" + Version + "\" ";
            tmp += "xsi:schemaLocation=\"http://www.sat.gob.mx/Pagos http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos10.xsd\" ";
            tmp += "xmlns:pago10=\"http://www.sat.gob.mx/Pagos\"> ";
            
            /////////Registros
            foreach (CFDI33Pago10 p in Pago)
            {
                tmp += "<pago10:Pago ";
                tmp += "FechaPago=\"" + p.FechaPago + "\" ";
                tmp += "FormaDePagoP=\"" + p.FormaDePagoP + "\" ";
                tmp += "MonedaP=\"" + p.MonedaP + "\" ";
                // An optional attribute is skipped only for an exact empty string. A null field
                // passes this test and concatenates as nothing, giving an attribute with an empty
                // value such as TipoCambioP="".
                if(p.TipoCambioP!="")
                    tmp += "TipoCambioP=\"" + p.TipoCambioP + "\" ";
                
                // Required attributes such as FechaPago, FormaDePagoP, MonedaP and Monto are
                // written unconditionally, so an empty field still appears as Monto="".
                tmp += "Monto=\"" + p.Monto + "\" ";

                if (p.NumOperacion != "")
                    tmp += "NumOperacion=\"" + SecurityElement.Escape(p.NumOperacion) + "\" ";

                if (p.RfcEmisorCtaOrd != "")
                    tmp += "RfcEmisorCtaOrd=\"" + SecurityElement.Escape(p.RfcEmisorCtaOrd) + "\" ";

                if (p.NomBancoOrdExt != "")
                    tmp += "NomBancoOrdExt=\"" + SecurityElement.Escape(p.NomBancoOrdExt) + "\" ";

                if (p.CtaOrdenante != "")
                    tmp += "CtaOrdenante=\"" + p.CtaOrdenante + "\" ";

                if (p.RfcEmisorCtaBen != "")
                    tmp += "RfcEmisorCtaBen=\"" + SecurityElement.Escape(p.RfcEmisorCtaBen) + "\" ";

                if (p.CtaBeneficiario != "")
                    tmp += "CtaBeneficiario=\"" + p.CtaBeneficiario + "\" ";

                if (p.TipoCadPago != "")
                    tmp += "TipoCadPago=\"" + p.TipoCadPago + "\" ";

                if (p.CertPago != "")
                    tmp += "CertPago=\"" + p.CertPago + "\" ";

                if (p.CadPago != "")
                    tmp += "CadPago=\"" + p.CadPago + "\" ";

                if (p.SelloPago != "")
                    tmp += "SelloPago=\"" + p.SelloPago + "\" ";


                // This closes the Pago start tag. Child elements follow in a fixed order: every
                // related document first, then every tax group.
                tmp += ">";

                // DoctoRelacionado has no initializer in CFDI33Pago10, so it stays null, and this
                // block writes nothing, until the caller creates the list.
                if (p.DoctoRelacionado != null)
                {
                    foreach (Pagos10DoctoRelacionado d in p.DoctoRelacionado)
                    {
                        tmp += "<pago10:DoctoRelacionado ";
                        tmp += "IdDocumento=\"" + d.IdDocumento + "\" ";

                        if (d.Serie != "")
                            tmp += "Serie=\"" + SecurityElement.Escape(d.Serie) + "\" ";

                        if (d.Folio != "")
                            tmp += "Folio=\"" + SecurityElement.Escape(d.Folio) + "\" ";

                        tmp += "MonedaDR=\"" + d.MonedaDR + "\" ";

                        if (d.TipoCambioDR != "")
                            tmp += "TipoCambioDR=\"" + d.TipoCambioDR + "\" ";

                        tmp += "MetodoDePagoDR=\"" + d.MetodoDePagoDR + "\" ";

                        if (d.NumParcialidad != "")
                            tmp += "NumParcialidad=\"" + d.NumParcialidad + "\" ";

                        if (d.ImpSaldoAnt != "")
                            tmp += "ImpSaldoAnt=\"" + d.ImpSaldoAnt + "\" ";

                        if (d.ImpPagado != "")
                            tmp += "ImpPagado=\"" + d.ImpPagado + "\" ";

                        if (d.ImpSaldoInsoluto != "")
                            tmp += "ImpSaldoInsoluto=\"" + d.ImpSaldoInsoluto + "\" ";
                        
                        // Each related document is a self-closing element with attributes only.
                        tmp += "/>";
                    }
                }
                
                // Impuestos is also null by default. Each entry becomes its own Impuestos element,
                // holding its totals as attributes and its lists as children.
                if (p.Impuestos != null)
                {
                    foreach (Pagos10Impuestos d in p.Impuestos)
                    {
                        tmp += "<pago10:Impuestos ";

                        if (d.TotalImpuestosRetenidos != "")
                            tmp += "TotalImpuestosRetenidos=\"" + d.TotalImpuestosRetenidos + "\" ";

                        if (d.TotalImpuestosTrasladados != "")
                            tmp += "TotalImpuestosTrasladados=\"" + d.TotalImpuestosTrasladados + "\" ";
                        
                        
                        // Totals are optional attributes. With both empty the element opens as
                        // "<pago10:Impuestos >".
                        tmp += ">";
                        
                        // The Retenciones wrapper is written whenever the list exists. An empty
                        // but non-null list produces "<pago10:Retenciones></pago10:Retenciones>"
                        // with no Retencion inside.
                        if (d.ImpuestosRetenciones != null)
                        {
                            tmp += "<pago10:Retenciones>";
                            foreach (Pagos10ImpuestosRetenciones r in d.ImpuestosRetenciones)
                            {
                               
                                    tmp += "<pago10:Retencion ";
                                
                                        tmp += "Impuesto=\"" + r.Impuesto + "\" ";
                                
                                        tmp += "Importe=\"" + r.Importe + "\" ";

                                        tmp += "/>";
                           
                            }
                            tmp += "</pago10:Retenciones>";
                        }
                        

                        // The same rule applies to Traslados: a non-null empty list still yields
                        // an empty wrapper element.
                        if (d.ImpuestosTraslados != null)
                        {
                            tmp += "<pago10:Traslados>";
                            foreach (Pagos10ImpuestosTraslados t in d.ImpuestosTraslados)
                            {
                                
                                    tmp += "<pago10:Traslado ";
                                
                                        tmp += "Impuesto=\"" + t.Impuesto + "\" ";

                                        tmp += "TipoFactor=\"" + t.TipoFactor + "\" ";

                                        tmp += "TasaOCuota=\"" + t.TasaOCuota + "\" ";

                                        tmp += "Importe=\"" + t.Importe + "\" ";
                                        
                                        tmp += "/>";
                           
 
                            }
                            tmp += "</pago10:Traslados>";
                        }
                        
                        
                        
                        tmp += "</pago10:Impuestos>";
                    }
                }

                // The Pago element is closed only after its documents and taxes, so children never
                // leak into the next payment.
                tmp += "</pago10:Pago>";
            }
            
            /////////Registros
            

            tmp += "</pago10:Pagos>";
            return tmp;
        }
        /// <summary>
        /// Builds the chain by prefixing each value with one pipe and adding no trailing pipe.
        /// Example: one payment with FechaPago "F", FormaDePagoP "03", MonedaP "MXN", Monto
        /// "100.00", no optionals and null lists gives "|1.0|F|03|MXN|100.00". Values are appended
        /// as stored, without the escaping GeneraXML applies to some of them.
        /// </summary>
        public string GeneraCadenaOriginalPagos()
        {
            string tmp = "";
            // This is a literal, not the Version field.
            tmp += "|1.0";
            foreach (CFDI33Pago10 p in Pago)
            {
                tmp += "|" + p.FechaPago;
                tmp += "|" + p.FormaDePagoP;
                tmp += "|" + p.MonedaP;
                // Optional values use the same exact-empty test as the XML. A skipped value leaves
                // no empty slot, so "|MXN|100.00" stays adjacent when TipoCambioP is empty.
                if (p.TipoCambioP != "")
                    tmp += "|" + p.TipoCambioP ;

                tmp += "|" + p.Monto ;

                if (p.NumOperacion != "")
                    tmp += "|" + p.NumOperacion;

                if (p.RfcEmisorCtaOrd != "")
                    tmp += "|" + p.RfcEmisorCtaOrd;

                if (p.NomBancoOrdExt != "")
                    tmp += "|" + p.NomBancoOrdExt;

                if (p.CtaOrdenante != "")
                    tmp += "|" + p.CtaOrdenante;

                if (p.RfcEmisorCtaBen != "")
                    tmp += "|" + p.RfcEmisorCtaBen;

                if (p.CtaBeneficiario != "")
                    tmp += "|" + p.CtaBeneficiario;

                if (p.TipoCadPago != "")
                    tmp += "|" + p.TipoCadPago;


                if (p.CertPago != "")
                    tmp += "|" + p.CertPago;


                if (p.CadPago != "")
                    tmp += "|" + p.CadPago;

                
                if (p.SelloPago != "")
                    tmp += "|" + p.SelloPago;

               


                // A payment's related documents come right after its own values and before its
                // taxes. Two payments therefore chain as payment one, its documents, its taxes,
                // then payment two.
                if (p.DoctoRelacionado != null)
                {
                    foreach (Pagos10DoctoRelacionado d in p.DoctoRelacionado)
                    {
                        tmp += "|" + d.IdDocumento;

                        if (d.Serie != "")
                            tmp += "|" + d.Serie;

                        if (d.Folio != "")
                            tmp += "|" + d.Folio;

                        tmp += "|" + d.MonedaDR;

                        if (d.TipoCambioDR != "")
                            tmp += "|" + d.TipoCambioDR;

                        tmp += "|" + d.MetodoDePagoDR;

                        if (d.NumParcialidad != "")
                            tmp += "|" + d.NumParcialidad;

                        if (d.ImpSaldoAnt != "")
                            tmp += "|" + d.ImpSaldoAnt;

                        if (d.ImpPagado != "")
                            tmp += "|" + d.ImpPagado;

                        if (d.ImpSaldoInsoluto != "")
                            tmp += "|" + d.ImpSaldoInsoluto;

                        
                    }
                }

                if (p.Impuestos != null)
                {
                    foreach (Pagos10Impuestos d in p.Impuestos)
                    {
                        // The tax elements add nothing to the chain, only their values. A tax
                        // group with empty totals and null lists contributes no characters at all.
                        if (d.TotalImpuestosRetenidos != "")
                            tmp += "|" + d.TotalImpuestosRetenidos;

                        if (d.TotalImpuestosTrasladados != "")
                            tmp += "|" + d.TotalImpuestosTrasladados;


                        if (d.ImpuestosRetenciones != null)
                        {
                            foreach (Pagos10ImpuestosRetenciones r in d.ImpuestosRetenciones)
                            {
                                // Withholding and transfer values are appended without an empty
                                // check, so an empty Impuesto still adds a lone pipe.
                                tmp += "|" + r.Impuesto;

                                tmp += "|" + r.Importe;

                            }
                        }

                        if (d.ImpuestosTraslados != null)
                        {
                            foreach (Pagos10ImpuestosTraslados t in d.ImpuestosTraslados)
                            {
                                tmp += "|" + t.Impuesto;

                                tmp += "|" + t.TipoFactor;

                                tmp += "|" + t.TasaOCuota;

                                tmp += "|" + t.Importe;

                            }
                        }
                    }
                }
            }
            // Unlike cadenaOriginalTimbre, the result has no leading or trailing double pipe. It
            // starts with a single "|" and ends on the last value.
            return tmp;
        }
}
}
