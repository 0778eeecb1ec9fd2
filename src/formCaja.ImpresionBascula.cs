/*
 * Records a sale taken from the scale grid as a ticket and prints it. It also builds a fair-sale
 * note report. impresionbascula, on its first run for a sale, stores a header row under folio
 * m_venta and one detail row per grid line. It then prints through printModoGrafico and clears the
 * grid. When the sale is already marked printed, it only reprints. imprimeFeria copies the same
 * grid into a typed table, adds client and issuer data and, for credit sales, payments and
 * balance, then shows all of it in a report viewer. EscapaTexto doubles single quotes for the
 * values placed inside SQL literals.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using Quricol.Barcode;
using System.IO.Ports;
using Microsoft.Reporting.WinForms;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        /// <summary>
        /// Which branch runs depends only on impresa. This method never changes it, so the caller
        /// decides whether a call records and prints the sale or only reprints it.
        /// </summary>
        public void impresionbascula()
        {
            if (!impresa)
            {

                // Keeps the sale total in a global before the reset below sets the textbox back to
                // "0.00", so the total can still be read after printing.
                Globales.mp_totalventa = t_total_pagar.Text;

                DataTable dtWhile = null;
                // These builders are reused for every grid row and cleared at the start of each
                // pass, so no row's values carry over to the next.
                StringBuilder sbCodigo = new StringBuilder();
                StringBuilder sbDescripcion = new StringBuilder();
                StringBuilder sbCantidad = new StringBuilder();
                StringBuilder sbPrecio = new StringBuilder();
                StringBuilder sbDescuento = new StringBuilder();
                StringBuilder sbIva = new StringBuilder();
                StringBuilder sbFechaCaducidad = new StringBuilder();
                StringBuilder sbPrecioLista = new StringBuilder();
                StringBuilder sbCostoPromedio = new StringBuilder();
                StringBuilder sbIEPS = new StringBuilder();
                StringBuilder sbFactorIEPS = new StringBuilder();
                StringBuilder sbFactorInventario = new StringBuilder();
                string orden = "";

                // The client key is forced to "0" and goes into the SQL unquoted, as a numeric
                // literal.
                Globales.mp_clavecliente = "0";
                // Header row for the ticket: serie and formapago are empty, efectivo and cobrado
                // are 0, and total is the on-screen text.
                orden = "INSERT INTO cajacomplementobascula(folio,serie,clave,efectivo,formapago,total,cobrado) VALUES ('" + m_venta + "', " + 
                "'', " + Globales.mp_clavecliente + ", 0, '', '" + EscapaTexto(t_total_pagar.Text) + "', 0)";

                // If the first insert fails, the folio is recomputed from the highest stored folio
                // with empty serie, and the insert is tried once more.
                if (!ejecuta(orden))
                {
                    dtWhile = inicia("SELECT MAX(folio) AS foliomax FROM cajacomplementobascula WHERE serie = ''", "comprobacion");
                    // Example: foliomax "41" gives folio 42. A NULL result (an empty table) or
                    // non-numeric text fails Islong and restarts at 1.
                    if (dtWhile.Rows.Count > 0 && dtWhile.Rows[0]["foliomax"].ToString().Islong())
                        m_venta = Convert.ToInt32(dtWhile.Rows[0]["foliomax"].ToString()) + 1;
                    else
                        m_venta = 1;

                    orden = "INSERT INTO cajacomplementobascula(folio,serie,clave,efectivo,formapago,total,cobrado) VALUES ('" + m_venta + "', " + 
                    "'', " + Globales.mp_clavecliente + ", 0, '', '" + EscapaTexto(t_total_pagar.Text) + "', 0)";

                    // A second failure returns before folios is updated and before anything is
                    // printed.
                    if (!ejecuta(orden))
                        return;
                }

                // With no WHERE clause, every row of folios gets this folio. The result of ejecuta
                // is ignored.
                orden = "UPDATE folios SET foliobascula=" + m_venta;
                ejecuta(orden);

                // Each grid row becomes one cajabascula row. A failed insert returns midway,
                // leaving the header and the earlier detail rows stored but nothing printed.
                foreach (DataGridViewRow row in dgv_articulos.Rows)
                {
                    orden = "";
                    sbCodigo.Clear();
                    sbDescripcion.Clear();
                    sbCantidad.Clear();
                    sbPrecio.Clear();
                    sbDescuento.Clear();
                    sbIva.Clear();
                    sbFechaCaducidad.Clear();
                    sbPrecioLista.Clear();
                    sbCostoPromedio.Clear();
                    sbIEPS.Clear();
                    sbFactorIEPS.Clear();
                    sbFactorInventario.Clear();
                    DataTable dt;
                    // The article lookup supplies ieps, factorieps and costo. Only the first
                    // returned row is read.
                    orden = "SELECT * FROM articulos WHERE codigo='" + row.Cells["codigo"].Value.ToString().Replace("'", "''") + "'";

                    dt = inicia(orden, "articulos");
                    // Code and description are escaped inline the same way EscapaTexto does it.
                    sbCodigo.Append(row.Cells["codigo"].Value.ToString().Replace("'", "''"));
                    sbDescripcion.Append(row.Cells["descripcion"].Value.ToString().Replace("'", "''"));
                    sbCantidad.Append(EscapaTexto(row.Cells["cantidad"].Value.ToString()));
                    sbPrecio.Append(EscapaTexto(row.Cells["precio"].Value.ToString()));
                    sbDescuento.Append(EscapaTexto(row.Cells["descuento"].Value.ToString()));
                    // A cell holding exactly "Si" stores the global IVA rate. Any other value
                    // stores "0".
                    sbIva.Append(row.Cells["iva"].Value.ToString() == "Si" ? EscapaTexto(Globales.mp_iva) : "0");
                    // An empty ieps counts as 0. Example: ieps "8" stores "8" and copies
                    // factorieps, while "" or "0" stores "0" with an empty factor.
                    sbIEPS.Append(Convert.ToDouble(dt.Rows[0]["ieps"].ToString() != "" ? dt.Rows[0]["ieps"].ToString() : "0") > 0 ?
                    dt.Rows[0]["ieps"].ToString() : "0");
                    sbFactorIEPS.Append(Convert.ToDouble(dt.Rows[0]["ieps"].ToString() != "" ? dt.Rows[0]["ieps"].ToString() : "0") > 0 ?
                    dt.Rows[0]["factorieps"].ToString() : "");
                    sbFactorInventario.Append(EscapaTexto(row.Cells["factor_inventario"].Value.ToString()));
                    // Any exception while reading the expiry cell, such as a null Value, leaves
                    // the date empty. That empty date selects the insert without fechacaducidad.
                    try
                    {
                        sbFechaCaducidad.Append(EscapaTexto(row.Cells["fecha_caducidad"].Value.ToString()));
                    }
                    catch (Exception)
                    {
                        sbFechaCaducidad.Clear();
                    }
                    sbPrecioLista.Append(EscapaTexto(row.Cells["precio_lista"].Value.ToString()));
                    sbCostoPromedio.Append(EscapaTexto(row.Cells["costo_promedio"].Value.ToString()));
                    // The two inserts differ only in the fechacaducidad column, so a missing
                    // expiry is left out instead of being written as ''.
                    if (sbFechaCaducidad.ToString() != "")
                    {
                        // fecha comes from Globales.mp_fecha, while fechasistema is the current
                        // clock as dd/MM/yyyy HH:mm:ss. costoultimo is the article's costo.
                        orden = "INSERT INTO cajabascula(folio,serie,fecha,codigo,descripcion,cantidad,precio,descuento,preciolista," +
                            "iva,usuario,costopromedio,turno,caja,costoultimo,fechasistema,fechacaducidad,factorinventario,ieps,factorieps" +
                            ") VALUES('" + m_venta + "', " + "'', '" + EscapaTexto(Globales.mp_fecha) + "', '" + sbCodigo + "', '" + sbDescripcion + "'," +
                            "'" + sbCantidad + "', '" + sbPrecio + "', '" + sbDescuento + "', '" + sbPrecioLista + "'," +
                            "'" + sbIva + "', '" + EscapaTexto(Globales.mp_vendedor) + "', '" + sbCostoPromedio + "', '" + EscapaTexto(Globales.mp_turno) + "'," +
                            "'" + EscapaTexto(Globales.mp_caja) + "', '" + EscapaTexto(dt.Rows[0]["costo"].ToString()) + "'," +
                            "'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '" + sbFechaCaducidad + "'," +
                            "'" + sbFactorInventario + "', '" + EscapaTexto(sbIEPS.ToString()) + "', '" + EscapaTexto(sbFactorIEPS.ToString()) + "')";
                    }
                    else
                    {
                        orden = "INSERT INTO cajabascula(folio,serie,fecha,codigo,descripcion,cantidad,precio,descuento,preciolista," +
                            "iva,usuario,costopromedio,turno,caja,costoultimo,fechasistema,factorinventario,ieps,factorieps" +
                            ") VALUES('" + m_venta + "', " + "'', '" + EscapaTexto(Globales.mp_fecha) + "', '" + sbCodigo + "', '" + sbDescripcion + "'," +
                            "'" + sbCantidad + "', '" + sbPrecio + "', '" + sbDescuento + "', '" + sbPrecioLista + "'," +
                            "'" + sbIva + "', '" + EscapaTexto(Globales.mp_vendedor) + "', '" + sbCostoPromedio + "', '" + EscapaTexto(Globales.mp_turno) + "'," +
                            "'" + EscapaTexto(Globales.mp_caja) + "', '" + EscapaTexto(dt.Rows[0]["costo"].ToString()) + "'," +
                            "'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', " +
                            "'" + sbFactorInventario + "', '" + EscapaTexto(sbIEPS.ToString()) + "', '" + EscapaTexto(sbFactorIEPS.ToString()) + "')";
                    }
                    if (!ejecuta(orden))
                    {
                        return;
                    }

                }
                // imprimir runs before the print job is sent.
                imprimir();
                // An empty printer name keeps whatever printer printModoGrafico already has.
                if (Globales.mp_impresoraticket != "")
                {
                    printModoGrafico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                }
                printModoGrafico.Print();

                // After printing, the grid columns are rebuilt and the totals and IVA are zeroed.
                // mp_totalventa still holds the sale total.
                crea_columnas();
                t_total_pagar.Text = "0.00";
                t_descuento.Text = "0.00";
                m_total_iva = 0;

            }
            else
            {
                // The reprint branch writes nothing to the database and prints only when ticket
                // printing is enabled.
                if (Globales.mp_imprime_ticket)
                {
                    if (Globales.mp_impresoraticket != "")
                    {
                        printModoGrafico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    }
                    printModoGrafico.Print();
                }
            }
        }

        /// <summary>
        /// Null becomes "". Otherwise the value's text has each ' doubled, so "O'Neil" becomes
        /// "O''Neil", ready to go between quotes in a SQL literal.
        /// </summary>
        private static string EscapaTexto(object valor)
        {
            return valor == null ? "" : valor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Reads the on-screen grid, not the stored cajabascula rows. It relies on m_venta,
        /// m_venta_serie and mp_clavecliente being set before the call.
        /// </summary>
        void imprimeFeria()
        {
            // Loads the issuer data into Globales. The issuer fields used for the place of issue
            // below depend on it.
            function.CargaDatosEmpresa();

            // Typed columns hand the report numbers and dates instead of raw cell text.
            DataTable objDataTableNV = new DataTable();
            objDataTableNV.Columns.Add("codigo", typeof(string));
            objDataTableNV.Columns.Add("descripcion", typeof(string));
            objDataTableNV.Columns.Add("cantidad", typeof(double));
            objDataTableNV.Columns.Add("precio", typeof(double));
            objDataTableNV.Columns.Add("descuento", typeof(double));
            objDataTableNV.Columns.Add("importe", typeof(double));
            objDataTableNV.Columns.Add("gravado", typeof(string));
            objDataTableNV.Columns.Add("preciolista", typeof(double));
            objDataTableNV.Columns.Add("fechacaducidad", typeof(DateTime));
            objDataTableNV.Columns.Add("costopromedio", typeof(double));
            objDataTableNV.Columns.Add("ieps", typeof(double));
            objDataTableNV.Columns.Add("factorieps", typeof(double));
            objDataTableNV.Columns.Add("factorinventario", typeof(double));

            foreach (DataGridViewRow row in dgv_articulos.Rows)
            {
                DataRow objRowNV = objDataTableNV.NewRow();
                objRowNV["codigo"] = row.Cells["codigo"].Value.ToString();
                objRowNV["descripcion"] = row.Cells["descripcion"].Value.ToString();
                // Each numeric cell is checked with isDouble first, so text it rejects, such as
                // "", becomes 0 instead of throwing.
                objRowNV["cantidad"] = Convert.ToDouble(row.Cells["cantidad"].Value.ToString().isDouble() ? row.Cells["cantidad"].Value.ToString() : "0");
                objRowNV["precio"] = Convert.ToDouble(row.Cells["precio"].Value.ToString().isDouble() ? row.Cells["precio"].Value.ToString() : "0");
                objRowNV["descuento"] = Convert.ToDouble(row.Cells["descuento"].Value.ToString().isDouble() ? row.Cells["descuento"].Value.ToString() : "0");
                objRowNV["importe"] = Convert.ToDouble(row.Cells["importe"].Value.ToString().isDouble() ? row.Cells["importe"].Value.ToString() : "0");
                // The iva cell is parsed as a number. Text that isDouble rejects is stored as 0,
                // in the string column's text form.
                objRowNV["gravado"] = Convert.ToDouble(row.Cells["iva"].Value.ToString().isDouble() ? row.Cells["iva"].Value.ToString() : "0");
                objRowNV["preciolista"] = Convert.ToDouble(row.Cells["precio_lista"].Value.ToString().isDouble() ? row.Cells["precio_lista"].Value.ToString() : "0");
                // The expiry is set only when fechacorta yields non-empty text. Otherwise the
                // DateTime column stays DBNull.
                if (row.Cells["fecha_caducidad"].Value.ToString().fechacorta() != "")
                    objRowNV["fechacaducidad"] = Convert.ToDateTime(row.Cells["fecha_caducidad"].Value.ToString());
                objRowNV["costopromedio"] = Convert.ToDouble(row.Cells["costo_promedio"].Value.ToString().isDouble() ? row.Cells["costo_promedio"].Value.ToString() : "0");
                objRowNV["ieps"] = Convert.ToDouble(row.Cells["ieps"].Value.ToString().isDouble() ? row.Cells["ieps"].Value.ToString() : "0");
                // The IEPS factor comes from the grid cell named f_ieps.
                objRowNV["factorieps"] = Convert.ToDouble(row.Cells["f_ieps"].Value.ToString().isDouble() ? row.Cells["f_ieps"].Value.ToString() : "0");
                objRowNV["factorinventario"] = Convert.ToDouble(row.Cells["factor_inventario"].Value.ToString().isDouble() ? row.Cells["factor_inventario"].Value.ToString() : "0");
                objDataTableNV.Rows.Add(objRowNV);
            }
            formVisorReporte frmnota = new formVisorReporte();
            frmnota.m_nomreporte = "rvNotaVentaFeria.rdlc";
            frmnota.m_datasetreporte = "DataSet1";
            // Copy gives the viewer its own table, separate from this local one.
            frmnota.TablaOrigen = objDataTableNV.Copy();

            #region Datos del cliente
            // When no client matches, every builder stays empty and the client parameters show
            // blank.
            DataTable objdataCte = inicia("SELECT * FROM clientes WHERE clave = '" + EscapaTexto(Globales.mp_clavecliente) + "'", "clienteferia");
            StringBuilder sbCalle = new StringBuilder();
            StringBuilder sbNumEx = new StringBuilder();
            StringBuilder sbNumIn = new StringBuilder();
            StringBuilder sbColonia = new StringBuilder();
            StringBuilder sbLocalidad = new StringBuilder();
            StringBuilder sbMunicipio = new StringBuilder();
            StringBuilder sbState = new StringBuilder();
            StringBuilder sbCP = new StringBuilder();
            StringBuilder sbRfc = new StringBuilder();
            StringBuilder sbName = new StringBuilder();
            StringBuilder sbMail = new StringBuilder();
            StringBuilder sbTel = new StringBuilder();
            if (objdataCte.Rows.Count > 0)
            {
                // Each non-blank address part gets a trailing space so the joined domicile
                // separates its parts. estado gets no space, and cp gets a leading one.
                sbCalle.Append(objdataCte.Rows[0]["calle"].ToString().Trim() != "" ? (objdataCte.Rows[0]["calle"].ToString() + " ") : "");
                sbNumEx.Append(objdataCte.Rows[0]["numeroexterior"].ToString().Trim() != "" ? (objdataCte.Rows[0]["numeroexterior"].ToString() + " ") : "");
                sbNumIn.Append(objdataCte.Rows[0]["numerointerior"].ToString().Trim() != "" ? (objdataCte.Rows[0]["numerointerior"].ToString() + " ") : "");
                sbColonia.Append(objdataCte.Rows[0]["colonia"].ToString().Trim() != "" ? (objdataCte.Rows[0]["colonia"].ToString() + " ") : "");
                sbLocalidad.Append(objdataCte.Rows[0]["localidad"].ToString().Trim() != "" ? (objdataCte.Rows[0]["localidad"].ToString() + " ") : "");
                sbMunicipio.Append(objdataCte.Rows[0]["municipio"].ToString().Trim() != "" ? (objdataCte.Rows[0]["municipio"].ToString() + " ") : "");
                sbState.Append(objdataCte.Rows[0]["estado"].ToString().Trim() != "" ? (objdataCte.Rows[0]["estado"].ToString()) : "");
                sbCP.Append(objdataCte.Rows[0]["cp"].ToString().Trim() != "" ? (" " + objdataCte.Rows[0]["cp"].ToString()) : "");
                sbRfc.Append(objdataCte.Rows[0]["rfc"].ToString());
                sbName.Append(objdataCte.Rows[0]["nombre"].ToString() + (objdataCte.Rows[0]["nombre2"].ToString() != "" ? " " + objdataCte.Rows[0]["nombre2"].ToString() : ""));
                sbMail.Append(objdataCte.Rows[0]["mail"].ToString());
                sbTel.Append(objdataCte.Rows[0]["telefono"].ToString());
            }
            // The postal code in sbCP is not part of the client domicile.
            StringBuilder sbDomCliente = new StringBuilder(sbCalle.ToString() + sbNumEx.ToString() + sbNumIn.ToString() +
                sbColonia.ToString() + sbLocalidad.ToString() + sbMunicipio.ToString() + sbState.ToString());
            #endregion
            // Issuer address parts are added only when non-empty, each after a space, and the
            // postal code is prefixed "C.P. ". Example: calle "A", exterior "5", cp "100" give "A
            // 5 C.P. 100".
            string sLugarExpedicion = Globales.m_calleemisor + (Globales.m_referenciaemisor != "" ? " " + Globales.m_referenciaemisor : "") + (Globales.m_numexterioremisor != "" ? " " + Globales.m_numexterioremisor : "") +
                (Globales.m_numinterioremisor != "" ? " " + Globales.m_numinterioremisor : "") + (Globales.m_coloniaemisor != "" ? " " + Globales.m_coloniaemisor : "") +
                (Globales.m_localidademisor != "" ? " " + Globales.m_localidademisor : "") + (Globales.m_cpemisor != "" ? " C.P. " + Globales.m_cpemisor : "");
            string metodoPago = "***CONTADO***";
            string regimen1 = "";
            string planPago = "";
            // Only the exact text "CREDITO" builds a payment plan. Any other form leaves the
            // CONTADO label and empty plan and payment texts.
            if (Globales.mp_formapago == "CREDITO")
            {
                double dPago1 = 0;
                double dPago2 = 0;
                double dPago3 = 0;
                metodoPago = "***" + Globales.mp_formapago + "***";
                #region "Regimen1"
                dPago1 = (Convert.ToDouble(t_total_pagar.Text) * 0.50);
                dPago2 = (Convert.ToDouble(t_total_pagar.Text) * 0.30);
                dPago3 = (Convert.ToDouble(t_total_pagar.Text) * 0.20);
                // The three amounts are formatted with format_double and placed in a multi-line
                // plan text.
                planPago = "Plan de pago:\n50% al realizar el contrato $" + dPago1.ToString().format_double() +
                    "\n30% del 27 al 30 de diciembre del 2019 $" + dPago2.ToString().format_double() +
                    "\n20% al pagar hasta el 8/Ene/2020 $" + dPago3.ToString().format_double();
                // Reads the payments recorded in cobranza for this folio, serie and client.
                DataTable dtWhile = inicia("SELECT Id, fecha, turno, importe, caja,formapago, foliocfdi AS cfdi, comprobantep, comprobantepserie FROM cobranza WHERE folio=" +
        m_venta + " AND serie='" + EscapaTexto(m_venta_serie) + "' AND clave='" + EscapaTexto(Globales.mp_clavecliente) + "'", "abonosferia");
                for (int j = 0; j < dtWhile.Rows.Count; j++)
                {
                    // The first payment adds the heading. Later payments are separated by a space,
                    // not a newline. Example with two payments: "Pagos realizados:\n<p1> <p2>".
                    if (regimen1 == "") regimen1 += "Pagos realizados:\n";
                    else regimen1 += " ";
                    regimen1 += function.fechacorta(dtWhile.Rows[j]["fecha"].ToString()) + " " + dtWhile.Rows[j]["formapago"].ToString() +
    " $" + function.format_double(dtWhile.Rows[j]["importe"].ToString());
                }
                // The balance is total minus cobrado, taken from cajacomplemento rather than the
                // scale header table.
                DataTable dtSaldo = inicia("SELECT (total - cobrado) AS saldo FROM cajacomplemento WHERE folio=" + m_venta + 
                    " AND serie='" + EscapaTexto(m_venta_serie) + "' AND clave='" + EscapaTexto(Globales.mp_clavecliente) + "'", "abonosferia");
                // With no balance row, the method returns before any parameter is set. A credit
                // sale lacking a cajacomplemento row therefore shows no note.
                if (dtSaldo == null) return;
                if (dtSaldo.Rows.Count == 0) return;
                if (regimen1 != "") regimen1 += " ";
                regimen1 += "\nSaldo: $" + function.format_double(dtSaldo.Rows[0]["saldo"].ToString());
                #endregion
            }
            // Indexes 0 to 18 are all filled before the viewer is shown. Adding a parameter means
            // enlarging this array.
            frmnota.m_parametros = new ReportParameter[19];
            frmnota.m_parametros[0] = new ReportParameter("Propietario", Globales.mp_propietario);
            frmnota.m_parametros[1] = new ReportParameter("Empresa", Globales.mp_empresa);
            frmnota.m_parametros[2] = new ReportParameter("Rfc", "RFC. " + Globales.m_rfcemisor);
            frmnota.m_parametros[3] = new ReportParameter("Domicilio", sLugarExpedicion);
            frmnota.m_parametros[4] = new ReportParameter("Municipio", Globales.m_municipioemisor + " " + Globales.m_estadoemisor);
            // The folio is shown as the number followed by a space and the serie.
            frmnota.m_parametros[5] = new ReportParameter("Folio", m_venta + " " + m_venta_serie);
            frmnota.m_parametros[6] = new ReportParameter("FechaFactura", Globales.mp_fecha.fechacorta());
            frmnota.m_parametros[7] = new ReportParameter("ClienteNombre", sbName.ToString());
            frmnota.m_parametros[8] = new ReportParameter("ClienteDomicilio", sbDomCliente.ToString());
            frmnota.m_parametros[9] = new ReportParameter("ClienteRFC", sbRfc.ToString());
            frmnota.m_parametros[10] = new ReportParameter("CantidadLetras", Metodos.LetrasNumero(t_total_pagar.Text, "MXN"));
            frmnota.m_parametros[11] = new ReportParameter("Total", t_total_pagar.Text);
            // The logo path is passed as a file URI only when a logo is loaded. Otherwise it is an
            // empty string.
            frmnota.m_parametros[12] = new ReportParameter("RutaLogo", Globales.m_logo != null ? "file:///" + Globales.m_rutaLogo : "");
            frmnota.m_parametros[13] = new ReportParameter("Regimen1", regimen1);
            frmnota.m_parametros[14] = new ReportParameter("MetodoPago", metodoPago);
            frmnota.m_parametros[15] = new ReportParameter("ClienteEmail", sbMail.ToString());
            frmnota.m_parametros[16] = new ReportParameter("ClienteTelefono", sbTel.ToString());
            frmnota.m_parametros[17] = new ReportParameter("PlanPago", planPago);
            frmnota.m_parametros[18] = new ReportParameter("Observaciones", t_descripcionmesa.Text);
            // ShowDialog is modal, so the code below runs only after the viewer closes.
            frmnota.ShowDialog();
            // The observations box is cleared after the note only when mp_clave equals this value.
            if (Globales.mp_clave == "0307")
            {
                t_descripcionmesa.Text = "";
            }
        }
    }
}
