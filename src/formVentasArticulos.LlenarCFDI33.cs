/*
 * Builds the in-memory CFDI 3.3 invoice object, CFDIV33Actual, from the sale form's text boxes,
 * combo boxes and the article table m_tbfacturaarticulos, replacing whatever it held before.
 * Header fields come first, then issuer and receiver data and an optional related UUID. Then one
 * concept is built per article row, with its own transfer and withholding taxes and any following
 * description-only rows merged into it. Last, the per-concept taxes are grouped into the
 * document-level totals. Amounts are kept as formatted strings, and several later steps parse
 * those strings back into doubles.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formVentasArticulos : Form
    {
        /// <summary>
        /// Each call starts from a new CFDIV33, so every value comes from the form's current state.
        /// The code writes into Emisor, Receptor, Conceptos and CfdiRelacionados.CfdiRelacionado
        /// without creating them, so a new CFDIV33 and a new CFDIV33CFDIRelacionados must already
        /// hold these objects and lists.
        /// </summary>
        private void LlenarCFDI33()
        {
            // The loop index is shared by the concept loop and both aggregation loops; it can be
            // reused because each loop resets it and runs after the previous one has finished.
            int _r;
            CFDIV33Actual = new CFDIV33();
            CFDIV33Actual.Version = "3.3";
            CFDIV33Actual.Serie = m_serie.Trim();
            CFDIV33Actual.Folio = m_folio.Trim();
            // Produces a timestamp with no zone or fractional seconds, such as
            // 2024-03-05T14:07:09.
            CFDIV33Actual.Fecha = m_fechafactura.ToString("yyyy-MM-ddTHH:mm:ss");
            CFDIV33Actual.Sello = "";
            CFDIV33Actual.FormaPago = m_metodopagocodigo;
            CFDIV33Actual.NoCertificado = Globales.m_certificadoserie;
            CFDIV33Actual.Certificado = Globales.m_certificadodecodificado;
            CFDIV33Actual.CondicionesDePago = "";
            // "####0.00" always keeps at least one integer digit and two decimals: 1234.5 gives
            // "1234.50" and an empty box gives "0.00".
            CFDIV33Actual.SubTotal = t_subtotal.Text != "" ? Convert.ToDouble(t_subtotal.Text).ToString("####0.00") : "0.00";
            // Descuento is assigned only when the discount is above zero, so a sale with no
            // discount leaves the property unset rather than "0.00".
            if (Convert.ToDouble(t_totaldescuento.Text != "" ? Convert.ToDouble(t_totaldescuento.Text).ToString("####0.00") : "0") > 0) CFDIV33Actual.Descuento = t_totaldescuento.Text != "" ? Convert.ToDouble(t_totaldescuento.Text).ToString("####0.00") : "0.00";
            CFDIV33Actual.Moneda = cb_moneda.Text;
            // Pesos always get "1"; any other currency copies the exchange-rate box text as typed,
            // without formatting.
            CFDIV33Actual.TipoCambio = cb_moneda.Text != "MXN" ? t_tipocambio.Text : "1";
            CFDIV33Actual.Total = t_total.Text != "" ? Convert.ToDouble(t_total.Text).ToString("####0.00") : "0.00";
            // A sale type matching neither global leaves TipoDeComprobante unset.
            if (m_tipoventa == Globales.m_facturas) CFDIV33Actual.TipoDeComprobante = "I";
            else if (m_tipoventa == Globales.m_notascredito) CFDIV33Actual.TipoDeComprobante = "E";
            CFDIV33Actual.MetodoPago = cb_metodopago.SelectedValue.ToString();
            CFDIV33Actual.LugarExpedicion = Globales.m_cpemisor;

            // Datos Emisor
            CFDIV33Actual.Emisor.Rfc = Globales.m_rfcemisor;
            CFDIV33Actual.Emisor.Nombre = Globales.mp_propietario;
            CFDIV33Actual.Emisor.RegimenFiscal = Globales.m_regimen1;

            CFDIV33Actual.Receptor.Rfc = t_rfc.Text.Trim();
            CFDIV33Actual.Receptor.Nombre = cb_cliente.Text;
            CFDIV33Actual.Receptor.UsoCFDI = cb_usocfdi.SelectedValue.ToString();

            // CFDI Relacionados
            if (t_uuid.Text.Trim() != "")
            {
                // The relation block is created only when a UUID was typed, and it always carries
                // exactly one related document with relation type "01".
                CFDIV33Actual.CfdiRelacionados = new CFDIV33CFDIRelacionados();
                CFDIV33Actual.CfdiRelacionados.TipoRelacion = "01";
                CFDIV33CFDIRelacionado _cfdirelacionado = new CFDIV33CFDIRelacionado();
                _cfdirelacionado.UUID = t_uuid.Text;
                CFDIV33Actual.CfdiRelacionados.CfdiRelacionado.Add(_cfdirelacionado);
            }

            // Datos Conceptos
            for (_r = 0; _r < m_tbfacturaarticulos.Rows.Count; _r++)
            {
                CFDIV33Concepto _concepto = new CFDIV33Concepto();
                _concepto.ClaveProdServ = m_tbfacturaarticulos.Rows[_r]["claveproductosat"].ToString().Trim();
                _concepto.NoIdentificacion = m_tbfacturaarticulos.Rows[_r]["codigo"].ToString().Trim();
                // Quantity keeps three decimals, so 2.5 becomes "2.500", while prices and amounts
                // keep two.
                _concepto.Cantidad = m_tbfacturaarticulos.Rows[_r]["cantidad"].ToString() != "" ? Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["cantidad"].ToString()).ToString("####0.000") : "0.000";
                _concepto.ClaveUnidad = m_tbfacturaarticulos.Rows[_r]["claveunidadsat"].ToString().Trim();
                _concepto.Unidad = m_tbfacturaarticulos.Rows[_r]["unidad"].ToString();
                _concepto.Descripcion = m_tbfacturaarticulos.Rows[_r]["descripcion"].ToString();
                _concepto.ValorUnitario = m_tbfacturaarticulos.Rows[_r]["precio"].ToString() != "" ? Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["precio"].ToString()).ToString("####0.00") : "0.00";
                _concepto.Importe = m_tbfacturaarticulos.Rows[_r]["importe"].ToString() != "" ? Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["importe"].ToString()).ToString("####0.00") : "0.00";
                // As with the header discount, the concept Descuento is set only for a positive
                // importedescuento, so rows without a discount omit it.
                if (Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["importedescuento"].ToString() != "" ? m_tbfacturaarticulos.Rows[_r]["importedescuento"].ToString() : "0") > 0) _concepto.Descuento = m_tbfacturaarticulos.Rows[_r]["importedescuento"].ToString() != "" ? Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["importedescuento"].ToString()).ToString("####0.00") : "0.00";

                // Impuestos
                double _cantidad = m_tbfacturaarticulos.Rows[_r]["cantidad"].ToString() != "" ? Math.Round(Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["cantidad"].ToString()), 3) : 0;
                // Unlike importedescuento, the descuento column is read as a percentage of the row
                // amount (see the next step).
                double _desc = m_tbfacturaarticulos.Rows[_r]["descuento"].ToString() != "" ? Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["descuento"].ToString()) : 0;
                // The amount is rounded to two decimals by formatting and reparsing it, so every
                // tax below starts from the same value that was written to Importe.
                double _importe = m_tbfacturaarticulos.Rows[_r]["importe"].ToString() != "" ? Convert.ToDouble(Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["importe"].ToString()).ToString("####0.00")) : 0;
                double _ieps = m_tbfacturaarticulos.Rows[_r]["ieps"].ToString().Trim() != "" ? Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["ieps"].ToString()) : 0;
                double _porriva = t_porcentajeriva.Text.Trim() != "" ? Convert.ToDouble(t_porcentajeriva.Text) : 0;
                double _porisr = t_porcentajeisr.Text.Trim() != "" ? Convert.ToDouble(t_porcentajeisr.Text) : 0;
                double _preciosimpuestos = 0, _subtotalsimpuestos = 0, _ivasimpuestos = 0, _iepssimpuestos = 0, _ivarsimpuestos = 0, _importedescuentomaestro = 0, _isr = 0;
                // Example: importe 1000 with descuento 10 gives a discount of 100.00 and a taxable
                // subtotal of 900.00.
                _importedescuentomaestro = Math.Round(_importe * _desc * 0.01, 2);
                _subtotalsimpuestos = Math.Round(_importe - _importedescuentomaestro, 2);
                if (_ieps > 0)
                {
                    string _factor = m_tbfacturaarticulos.Rows[_r]["factorieps"].ToString();
                    if (_factor == "C")
                    {
                        // For factor "C", the ieps column is a fixed amount per unit, so the
                        // tax is the quantity times that amount rather than a percentage.
                        _iepssimpuestos = Math.Round(_cantidad * _ieps, 2);
                    }
                    else
                    {
                        // For a percentage IEPS, 8 on a subtotal of 900.00 gives 72.00; with
                        // factor "C" instead, quantity 5 at 2.5 per unit gives 12.50.
                        _iepssimpuestos = Math.Round((_subtotalsimpuestos * (_ieps * 0.01)), 2);
                    }
                }
                // IEPS is added before IVA, so the IVA base includes it: 900.00 + 72.00 = 972.00.
                _preciosimpuestos = Math.Round(_subtotalsimpuestos + _iepssimpuestos, 2);
                if (m_tbfacturaarticulos.Rows[_r]["gravado"].ToString() == "Si")
                {
                    // These three running values are not read again in this method. The concept's
                    // emitted tax amounts are recomputed below from the row's own rates.
                    _ivasimpuestos = Convert.ToDouble(((Math.Round(_preciosimpuestos, 2) * (Convert.ToDouble(Globales.mp_iva) * 0.01))).ToString("####0.00"));
                    if (m_tbfacturaarticulos.Rows[_r]["retencioniva"].ToString() == "True")
                    {
                        _ivarsimpuestos = Math.Round(Math.Round(_preciosimpuestos,2) * (_porriva * 0.01), 2);
                    }
                }
                if (m_tbfacturaarticulos.Rows[_r]["retencionisr"].ToString() == "True")
                {
                    _isr = Math.Round(_importe * (_porisr * 0.01), 2);
                }

                if (m_tbfacturaarticulos.Rows[_r]["gravado"].ToString() == "Si")
                {
                    if (_concepto.Impuestos == null) _concepto.Impuestos = new CFDIV33ImpuestosConcepto();
                    if (_concepto.Impuestos.Traslados == null) _concepto.Impuestos.Traslados = new List<CFDIV33TrasladoConcepto>();
                    CFDIV33TrasladoConcepto _traslado = new CFDIV33TrasladoConcepto();
                    // The IVA transfer (code 002) is based on the subtotal plus IEPS, and its rate
                    // comes from the row's iva column. For example, 16 becomes "0.160000", and
                    // 972.00 × 0.16 gives an Importe of "155.52".
                    _traslado.Base = _preciosimpuestos.ToString("####0.00");
                    _traslado.Impuesto = "002";
                    _traslado.TipoFactor = "Tasa";
                    _traslado.TasaOCuota = (Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["iva"].ToString()!="" ? m_tbfacturaarticulos.Rows[_r]["iva"].ToString() : "0") / 100).ToString("####0.000000");
                    // The amount is computed from the already-formatted Base and rate strings, so
                    // it reflects their rounding.
                    _traslado.Importe = (Convert.ToDouble(_traslado.Base) * Convert.ToDouble(_traslado.TasaOCuota)).ToString("####0.00");
                    _concepto.Impuestos.Traslados.Add(_traslado);
                }
                // The IEPS transfer (code 003) uses the subtotal without IEPS as its base, unlike
                // IVA, and is added after IVA in the same Traslados list.
                if (Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["ieps"].ToString()!="" ? m_tbfacturaarticulos.Rows[_r]["ieps"].ToString() : "0") > 0)
                {
                    if (_concepto.Impuestos == null) _concepto.Impuestos = new CFDIV33ImpuestosConcepto();
                    if (_concepto.Impuestos.Traslados == null) _concepto.Impuestos.Traslados = new List<CFDIV33TrasladoConcepto>();
                    double _cuotaieps = Convert.ToDouble(m_tbfacturaarticulos.Rows[_r]["ieps"].ToString()!="" ? m_tbfacturaarticulos.Rows[_r]["ieps"].ToString() : "0") * 0.01;
                    CFDIV33TrasladoConcepto _traslado = new CFDIV33TrasladoConcepto();
                    _traslado.Base = _subtotalsimpuestos.ToString("####0.00");
                    _traslado.Impuesto = "003";
                    _traslado.TipoFactor = (m_tbfacturaarticulos.Rows[_r]["factorieps"].ToString() == "C" ? "Cuota" : "Tasa");
                    if (_traslado.TipoFactor == "Cuota")
                    {
                        // For "Cuota", the emitted value is the IEPS amount divided by the base,
                        // rounded to two decimals. For example, 12.50 / 900.00 is about 0.0139,
                        // which gives "0.010000". A zero base keeps the ieps column value × 0.01
                        // instead.
                        if(_subtotalsimpuestos > 0) _cuotaieps = Math.Round(_iepssimpuestos / _subtotalsimpuestos, 2);
                        _traslado.TasaOCuota = _cuotaieps.ToString("####0.000000");
                    }
                    else _traslado.TasaOCuota = _cuotaieps.ToString("####0.000000");
                    // The Importe is the IEPS computed above, not rate × base, so a "Cuota" line
                    // keeps the exact per-unit total.
                    _traslado.Importe = _iepssimpuestos.ToString("####0.00");
                    _concepto.Impuestos.Traslados.Add(_traslado);
                }
                // An IVA withholding is emitted only when the form's withheld-IVA total is
                // positive and the row is flagged "True". Its rate comes from the form-wide
                // percentage, not from the row.
                if (Convert.ToDouble(t_totalriva.Text!="" ? t_totalriva.Text : "0")>0 && m_tbfacturaarticulos.Rows[_r]["retencioniva"].ToString()=="True")
                {
                    if (_concepto.Impuestos == null) _concepto.Impuestos = new CFDIV33ImpuestosConcepto();
                    if (_concepto.Impuestos.Retenciones == null) _concepto.Impuestos.Retenciones = new List<CFDIV33RetencionConcepto>();
                    CFDIV33RetencionConcepto _retencion = new CFDIV33RetencionConcepto();
                    _retencion.Base = _preciosimpuestos.ToString("####0.00");
                    _retencion.Impuesto = "002";
                    _retencion.TipoFactor = "Tasa";
                    _retencion.TasaOCuota = (Convert.ToDouble((t_porcentajeriva.Text !="" ? t_porcentajeriva.Text : "0")) / 100).ToString("0.000000");
                    _retencion.Importe = (Convert.ToDouble(_retencion.Base) * Convert.ToDouble(_retencion.TasaOCuota)).ToString("####0.00");
                    _concepto.Impuestos.Retenciones.Add(_retencion);
                }
                // The ISR withholding (code 001) follows the same rule and also uses the
                // subtotal-plus-IEPS base. For example, 10 percent of 972.00 gives "97.20".
                if (Convert.ToDouble(t_totalrisr.Text != "" ? t_totalrisr.Text : "0") > 0 && m_tbfacturaarticulos.Rows[_r]["retencionisr"].ToString() == "True")
                {
                    if (_concepto.Impuestos == null) _concepto.Impuestos = new CFDIV33ImpuestosConcepto();
                    if (_concepto.Impuestos.Retenciones == null) _concepto.Impuestos.Retenciones = new List<CFDIV33RetencionConcepto>();
                    CFDIV33RetencionConcepto _retencion = new CFDIV33RetencionConcepto();
                    _retencion.Base = _preciosimpuestos.ToString("####0.00");
                    _retencion.Impuesto = "001";
                    _retencion.TipoFactor = "Tasa";
                    _retencion.TasaOCuota = (Convert.ToDouble((t_porcentajeisr.Text != "" ? t_porcentajeisr.Text : "0")) / 100).ToString("0.000000");
                    _retencion.Importe = (Convert.ToDouble(_retencion.Base) * Convert.ToDouble(_retencion.TasaOCuota)).ToString("####0.00");
                    _concepto.Impuestos.Retenciones.Add(_retencion);
                }
                // Cuenta Predial
                if (m_tbfacturaarticulos.Rows[_r]["cuentapredial"].ToString().Trim() != "")
                {
                    _concepto.CuentaPredial = new CFDIV33CuentaPredial();
                    _concepto.CuentaPredial.Numero = m_tbfacturaarticulos.Rows[_r]["cuentapredial"].ToString().Trim();
                }
                // A row with a code keeps its own description unchanged.
                if (m_tbfacturaarticulos.Rows[_r]["codigo"].ToString() != "")
                {
                    _concepto.Descripcion = m_tbfacturaarticulos.Rows[_r]["descripcion"].ToString();
                }
                else
                {
                    // A row without a code still becomes a concept with its own amounts. Every
                    // following row whose code and unit are both blank is treated as more
                    // description text for it.
                    int _i = _r;
                    string _descripcionextra = m_tbfacturaarticulos.Rows[_r]["descripcion"].ToString().Trim();
                    // se concatenó una línea extra de la descripción.
                    if (_i < m_tbfacturaarticulos.Rows.Count - 1 && m_tbfacturaarticulos.Rows[_i + 1]["codigo"].ToString().Trim() == "" && m_tbfacturaarticulos.Rows[_i + 1]["unidad"].ToString().Trim() == "")
                    {
                        while (_i < m_tbfacturaarticulos.Rows.Count - 1 && m_tbfacturaarticulos.Rows[_i + 1]["codigo"].ToString().Trim() == "" && m_tbfacturaarticulos.Rows[_i + 1]["unidad"].ToString().Trim() == "")
                        {
                            // Example: "Caja" followed by blank-code rows "roja" and "grande"
                            // gives "Caja roja grande".
                            _descripcionextra = _descripcionextra + " " + m_tbfacturaarticulos.Rows[_i + 1]["descripcion"].ToString().Trim();
                            _i ++;
                        }
                    }
                    _concepto.Descripcion = _descripcionextra;
                    // Advancing the loop index to the last merged row stops those rows from
                    // becoming concepts of their own. The for loop's increment then moves past
                    // them.
                    _r = _i;
                }
                
                CFDIV33Actual.Conceptos.Add(_concepto);
            }

            // The document totals come from the form's total boxes, not from the concept sums. The
            // concept entries below only provide the per-rate breakdown.
            double _totaliva = t_totaliva.Text != "" ? Convert.ToDouble(t_totaliva.Text) : 0;
            double _totalieps = Convert.ToDouble(t_totalieps.Text != "" ? t_totalieps.Text : "0");
            if (_totaliva > 0 || _totalieps > 0)
            {
                if (CFDIV33Actual.Impuestos == null) CFDIV33Actual.Impuestos = new CFDIV33Impuestos();
                // The document-level tax block is created only when IVA or IEPS is positive. With
                // no such taxes it stays null, unless the withholding step below creates it.
                CFDIV33Actual.Impuestos.TotalImpuestosTrasladados = (_totaliva + _totalieps).ToString("####0.00");
                CFDIV33Actual.Impuestos.Traslados = new List<CFDIV33Traslado>();

                foreach (CFDIV33Concepto _c in CFDIV33Actual.Conceptos)
                {
                    CFDIV33Concepto _cv = _c;
                    if (_cv.Impuestos != null && _cv.Impuestos.Traslados != null && _cv.Impuestos.Traslados.Count > 0)
                    {
                        foreach (CFDIV33TrasladoConcepto _tc in _cv.Impuestos.Traslados)
                        {
                            bool _encontrado = false;
                            for (_r = 0; _r < CFDIV33Actual.Impuestos.Traslados.Count; _r++)
                            {
                                // Transfers are grouped by tax code, factor type and rate string
                                // all together, so the list holds at most one entry per
                                // combination. For example, IVA "0.160000" amounts of 155.52 and
                                // 16.00 merge into 171.52, while a "0.080000" IVA line gets its
                                // own entry.
                                if (CFDIV33Actual.Impuestos.Traslados[_r].Impuesto == _tc.Impuesto && CFDIV33Actual.Impuestos.Traslados[_r].TipoFactor == _tc.TipoFactor && CFDIV33Actual.Impuestos.Traslados[_r].TasaOCuota == _tc.TasaOCuota)
                                {
                                    _encontrado = true;
                                    // Amounts are summed by parsing and reformatting the strings,
                                    // so each running total stays rounded to two decimals.
                                    CFDIV33Actual.Impuestos.Traslados[_r].Importe = (Convert.ToDouble(CFDIV33Actual.Impuestos.Traslados[_r].Importe) + Convert.ToDouble(_tc.Importe)).ToString("####0.00");
                                }
                            }
                            if (!_encontrado)
                            {
                                // A new grouped entry copies code, factor, rate and amount but
                                // sets no Base.
                                CFDIV33Traslado _t = new CFDIV33Traslado();
                                _t.Impuesto = _tc.Impuesto;
                                _t.TipoFactor = _tc.TipoFactor;
                                _t.TasaOCuota = _tc.TasaOCuota;
                                _t.Importe = _tc.Importe;
                                CFDIV33Actual.Impuestos.Traslados.Add(_t);
                            }
                        }
                    }
                }
            }

            double _totalriva = Convert.ToDouble(t_totalriva.Text != "" ? t_totalriva.Text : "0");
            double _totalrisr = Convert.ToDouble(t_totalrisr.Text != "" ? t_totalrisr.Text : "0");
            // The withholding totals follow the same pattern. Here the list is created only if it
            // is missing, and the total is again taken from the form boxes.
            if (_totalriva > 0 || _totalrisr > 0)
            {
                if (CFDIV33Actual.Impuestos == null) CFDIV33Actual.Impuestos = new CFDIV33Impuestos();
                CFDIV33Actual.Impuestos.TotalImpuestosRetenidos = (_totalriva + _totalrisr).ToString("####0.00");
                if (CFDIV33Actual.Impuestos.Retenciones == null) CFDIV33Actual.Impuestos.Retenciones = new List<CFDIV33Retencion>();

                foreach (CFDIV33Concepto _c in CFDIV33Actual.Conceptos)
                {
                    CFDIV33Concepto _cv = _c;
                    if (_cv.Impuestos != null && _cv.Impuestos.Retenciones != null && _cv.Impuestos.Retenciones.Count > 0)
                    {
                        foreach (CFDIV33RetencionConcepto _rc in _cv.Impuestos.Retenciones)
                        {
                            bool _encontrado = false;
                            for (_r = 0; _r < CFDIV33Actual.Impuestos.Retenciones.Count; _r++)
                            {
                                // Withholdings are grouped by tax code alone, so all IVA
                                // withholdings end up in one entry and all ISR withholdings in
                                // another, whatever their rates.
                                if (CFDIV33Actual.Impuestos.Retenciones[_r].Impuesto == _rc.Impuesto)
                                {
                                    _encontrado = true;
                                    CFDIV33Actual.Impuestos.Retenciones[_r].Importe = (Convert.ToDouble(CFDIV33Actual.Impuestos.Retenciones[_r].Importe) + Convert.ToDouble(_rc.Importe)).ToString("####0.00");
                                }
                            }
                            if (!_encontrado)
                            {
                                // Only the code and the amount are carried into the document-level
                                // withholding entry.
                                CFDIV33Retencion _r1 = new CFDIV33Retencion();
                                _r1.Impuesto = _rc.Impuesto;
                                _r1.Importe  = _rc.Importe;
                                CFDIV33Actual.Impuestos.Retenciones.Add(_r1);
                            }
                        }
                    }
                }
            }
        }
    }
}
