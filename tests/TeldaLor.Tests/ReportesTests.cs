/*
 * Opens each report from the formReportes menu against one fixed data set and checks the
 * parameters and DataTables handed to the report viewer. The constructor sets the session globals
 * and rebuilds the database through Datos, so every test sees the same sales, purchases and stock.
 * Informe clicks a menu button and uses a polling timer to work through the modal dialogs that
 * follow. The timer fills in the filter dialog, captures the viewer's LocalReport and counts
 * message boxes. Tabla and P turn that report into strings, so the expected values below can be
 * traced by hand from Datos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// The reports reached from formReportes, read from what each viewer was handed.
    /// </summary>
    public class ReportesTests
    {
        /// <summary>
        /// Dates are stored and compared as dd/MM/yyyy text, so both days use that format.
        /// </summary>
        static readonly string Hoy = DateTime.Today.ToString("dd/MM/yyyy");
        static readonly string Ayer = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
        /// <summary>
        /// Set by Informe to the number of message boxes shown during its last call.
        /// </summary>
        int mensajes;

        public ReportesTests()
        {
            // An administrator on shift 1 of till 1, with the turn open and the session date set
            // to today; these values decide which rows count as the current shift.
            Globales.mp_usuario = "ADMIN";
            Globales.mp_tipousuario = "ADMINISTRADOR";
            Globales.mp_caja = "1";
            Globales.mp_fecha = Hoy;
            Globales.mp_turno = 1;
            Globales.mp_turno_abierto = true;
            Globales.mp_autorizadas = "1";
            Globales.mp_version = "";
            Globales.mp_clave = "";
            Globales.mp_empresa = "ABARROTES LA ESPERANZA";
            Globales.mp_propietario = "MARIA LOPEZ";
            Datos();
        }

        static void Sql(string sql)
        {
            // Fails the test on any statement that function.ejecuta reports as failed, with the
            // SQL as the message.
            Assert.True(function.ejecuta(sql), sql);
        }

        /// <summary>
        /// Each line is "codigo,descripcion,cantidad,precio,descuento,iva,costo"; precio also fills
        /// preciolista, and costo fills both costopromedio and costoultimo. Example:
        /// "001,REFRESCO,3,20,10,16,12" is 3 × 20 with a 10 discount, which is the 54 total of
        /// folio 2.
        /// </summary>
        static void Venta(int folio, string fecha, int clave, string forma, double total, double cobrado, params string[] lineas)
        {
            Sql("INSERT INTO cajacomplemento(folio,serie,clave,efectivo,formapago,total,cobrado, abono) VALUES (" + folio + ", 'A', " + clave + ", 0, '" + forma + "', " + total + ", " + cobrado + ", 0)");
            foreach (string l in lineas)
            {
                string[] c = l.Split(',');
                Sql("INSERT INTO caja(folio,serie,fecha,codigo,descripcion,cantidad,precio,descuento,preciolista,iva,usuario,costopromedio,turno,caja,costoultimo,fechasistema,factorinventario,ieps,factorieps) VALUES('"
                    + folio + "', 'A', '" + fecha + "', '" + c[0] + "', '" + c[1] + "','" + c[2] + "', '" + c[3] + "', '" + c[4] + "', '" + c[3] + "','" + c[5] + "', 'ADMIN', '" + c[6] + "', '1', '1', '" + c[6] + "','" + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss") + "', '1', '0', '')");
            }
        }

        /// <summary>
        /// Today: a cash sale, a credit sale (20 collected), a debit-card sale cancelled the same
        /// shift; yesterday: a second credit sale of the same customer. Also a purchase on credit
        /// with its payment, an older purchase of another supplier, a cash-out, expiry lots, a
        /// shrinkage adjustment, a stock withdrawal and the opening cash.
        /// </summary>
        static void Datos()
        {
            // Starts from an empty database, so rows never pile up across tests.
            Apoyo.NuevaBd();
            Sql("INSERT INTO grupos(grupo, descripcion, porcentaje) VALUES('01','BEBIDAS',0)");
            Sql("INSERT INTO grupos(grupo, descripcion, porcentaje) VALUES('02','PANADERIA',0)");
            // Stock for later reports: REFRESCO 41, PAN 4 + 1 in existencia1, AZUCAR 7; minimo is
            // 60, 10 and 5.
            Sql("INSERT INTO articulos(codigo, descripcion, unidad, grupo, precio, costo, costopromedio, existencia, existencia1, minimo, iva) VALUES('001','REFRESCO','PZA','01',20,12,11,41,0,60,16)");
            Sql("INSERT INTO articulos(codigo, descripcion, unidad, grupo, precio, costo, costopromedio, existencia, existencia1, minimo, iva) VALUES('002','PAN','PZA','02',10,5,4,4,1,10,0)");
            Sql("INSERT INTO articulos(codigo, descripcion, unidad, grupo, precio, costo, costopromedio, existencia, existencia1, minimo, iva) VALUES('003','AZUCAR','KG','02',30,20,18,7,0,5,0)");
            Sql("INSERT INTO clientes(clave, nombre) VALUES(1,'JUAN PEREZ')");
            Sql("INSERT INTO clientes(clave, nombre) VALUES(2,'ANA RUIZ')");
            Sql("INSERT INTO proveedores(clave, nombre) VALUES(1,'DISTRIBUIDORA DEL NORTE')");
            Sql("INSERT INTO proveedores(clave, nombre) VALUES(2,'ABASTOS DEL SUR')");
            Venta(1, Hoy, 0, "EFECTIVO", 50, 100, "001,REFRESCO,2,20,0,16,12", "002,PAN,1,10,0,0,5");
            Venta(2, Hoy, 1, "CREDITO", 54, 20, "001,REFRESCO,3,20,10,16,12");
            Venta(4, Hoy, 2, "TARJETA DEBITO", 20, 20, "002,PAN,2,10,0,0,5");
            // Folio 4 is cancelled today on shift 1; some reports drop it and others list it as a
            // cancellation.
            Sql("UPDATE caja SET canceladofecha='" + Hoy + "', canceladoturno=1 WHERE folio=4");
            Venta(3, Ayer, 1, "CREDITO", 20, 0, "002,PAN,2,10,0,0,5");
            Venta(5, Ayer, 2, "CREDITO", 30, 30, "003,AZUCAR,1,30,0,0,18");
            // 20 collected on folio 2 leaves it owing 34.
            Sql("INSERT INTO cobranza(folio,serie,clave,fecha,importe,caja,usuario,fechasistema,turno,formapago) VALUES(2, 'A', 1, '" + Hoy + "', '20', '1', 'ADMIN', '" + Hoy + "', '1', 'EFECTIVO')");
            // Credit purchase (condicion 1) of 100 + 50 = 150 with 30 paid, so supplier 1 owes
            // 120.
            Sql("INSERT INTO compras(folio, fecha, referencia, clave, subtotalsiniva, subtotalconiva, condicion, abono, almacen) VALUES(1, '" + Hoy + "', 'FAC-77', 1, 100, 50, 1, 30, 0)");
            Sql("INSERT INTO compraarticulos(folio, codigo, descripcion, cantidad, precio) VALUES(1, '001', 'REFRESCO', 10, 12)");
            Sql("INSERT INTO compras(folio, fecha, referencia, clave, subtotalsiniva, subtotalconiva, condicion, abono, almacen) VALUES(2, '" + DateTime.Today.AddDays(-5).ToString("dd/MM/yyyy") + "', 'R-5', 2, 200, 0, 1, 0, 0)");
            // condicion 0 is a cash purchase, and it never shows in the balances.
            Sql("INSERT INTO compras(folio, fecha, referencia, clave, subtotalsiniva, subtotalconiva, condicion, abono, almacen) VALUES(3, '" + Hoy + "', 'C-1', 2, 80, 0, 0, 0, 0)");
            Sql("INSERT INTO pagos(folio, clave, fecha, turno, caja, importe, formapago) VALUES(1, 1, '" + Hoy + "', 1, 1, 30, 'EFECTIVO')");
            Sql("INSERT INTO egresos(caja,fecha,turno,concepto,importe,usuario,fechasistema) VALUES('1', '" + Hoy + "', '1', 'PAPELERIA', '15', 'ADMIN', '" + Hoy + "')");
            Sql("INSERT INTO caducidad(codigo, fecha, cantidad) VALUES('001', '" + DateTime.Today.AddDays(10).ToString("dd/MM/yyyy") + "', 5)");
            Sql("INSERT INTO caducidad(codigo, fecha, cantidad) VALUES('002', '" + DateTime.Today.AddDays(60).ToString("dd/MM/yyyy") + "', 3)");
            // A lot with quantity 0 is never listed among expiries.
            Sql("INSERT INTO caducidad(codigo, fecha, cantidad) VALUES('003', '" + DateTime.Today.AddDays(5).ToString("dd/MM/yyyy") + "', 0)");
            Sql("INSERT INTO ajustarinventario(fecha, almacen, codigo, cantidad, concepto, costopromedio) VALUES ('" + Hoy + "', 0, '002', -1, 'MERMA', 4)");
            Sql("INSERT INTO salidas(folio, clave, fecha) VALUES(1, 1, '" + Hoy + "')");
            Sql("INSERT INTO salidaarticulos(folio, codigo, cantidad) VALUES(1, '001', 4)");
            Sql("INSERT INTO resumenturno(caja, fecha, turno, usuario, fechasistemainicio, cajainicial) VALUES(1, '" + Hoy + "', 1, 'ADMIN', '" + Hoy + "', 500)");
        }

        /// <summary>
        /// Clicks the menu button; the filter dialog it opens is handed to filtro and accepted with
        /// its button aceptar. Returns what the viewer was given (null if none opened); the
        /// messages shown are counted in mensajes.
        /// </summary>
        LocalReport Informe(string boton, Action<Form> filtro = null, string aceptar = "b_imprimir")
        {
            formReportes menu = new formReportes();
            menu.Show();
            LocalReport informe = null;
            bool aceptado = false;
            mensajes = 0;
            // A WinForms timer keeps ticking while PerformClick sits in a modal loop, so it can
            // act on each dialog the click opens.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // Only the topmost visible modal form is handled on each tick; with none open, the
                // tick does nothing.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                if (f == null) return;
                ReportViewer visor = f.Controls.OfType<ReportViewer>().FirstOrDefault();
                if (visor != null) informe = visor.LocalReport;
                else if (f.GetType().Name.Contains("MessageBox")) mensajes++;
                else if (!aceptado)
                {
                    aceptado = true;
                    if (filtro != null) filtro(f);
                    // The accept click is queued with BeginInvoke so this tick returns first; the
                    // dialog it opens is handled by later ticks.
                    f.BeginInvoke((Action)Apoyo.Campo<Button>(f, aceptar).PerformClick);
                    return;
                }
                // The viewer, every message box and any filter dialog after the first are closed,
                // which lets the blocking click return.
                f.Close();
            };
            t.Start();
            // The menu and timer are released even when the click throws, so one failure does not
            // leave forms open for the next test.
            try { Apoyo.Campo<Button>(menu, boton).PerformClick(); }
            finally { t.Dispose(); menu.Close(); }
            return informe;
        }

        static DataTable Filas(LocalReport r, string datos = "DataSet1")
        {
            return (DataTable)r.DataSources.First(d => d.Name == datos).Value;
        }

        static string P(LocalReport r, string nombre)
        {
            // Reads the parameter list the report holds under the field name parameters and
            // returns the value of the one named.
            return Apoyo.Campo<List<ReportParameter>>(r, "parameters").First(p => p.Name == nombre).Value;
        }

        static string[] Tabla(LocalReport r, string datos = "DataSet1")
        {
            // Each row becomes its cells joined by '|', formatted by Texto.
            return Filas(r, datos).Rows.Cast<DataRow>().Select(f => string.Join("|", f.ItemArray.Select(Texto))).ToArray();
        }

        static string Texto(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("dd/MM/yyyy");
            // Numbers print with at most two decimals and no trailing zeros: 94.0 gives "94", and
            // 12.5 gives "12.5".
            if (v is double || v is decimal || v is float) return Convert.ToDouble(v).ToString("0.##");
            // A DBNull cell becomes "", which shows up as an empty slot between bars.
            return Convert.ToString(v);
        }

        static void Texto(Form f, string caja, string valor)
        {
            Apoyo.Campo<Control>(f, caja).Text = valor;
        }

        static void Marca(Form f, string opcion)
        {
            Apoyo.Campo<RadioButton>(f, opcion).Checked = true;
        }

        [Fact]
        public void FeriaDeUnaSeccionConLosAbonosDeCadaVenta()
        {
            Globales.mp_clave = "0307";
            // Index 1 is the section whose title names 01 BEBIDAS; the accept button of this
            // dialog is b_aceptar.
            LocalReport r = Informe("b_feria", f => Apoyo.Campo<ComboBox>(f, "t_seccion").SelectedIndex = 1, "b_aceptar");
            Assert.Equal("Reporte de situación actual de los espacios comerciales de la sección 01 BEBIDAS", P(r, "Titulo"));
            // The single row is folio 2, the credit sale of 54 with 20 collected and 34 still
            // owed.
            Assert.Equal(new[] { "50% ABONADO|2 A||001|JUAN PEREZ|||20|34||20||" }, Tabla(r));
        }

        [Fact]
        public void VentasDelTurnoPorArticuloSinCanceladasNiOtrosDias()
        {
            LocalReport r = Informe("b_ventas_actual");
            Assert.Equal("TeldaLor.reportVentasActual.rdlc", r.ReportEmbeddedResource);
            // Only today's non-cancelled sales count: PAN 1 from folio 1; REFRESCO 2 + 3 = 5 for
            // 40 + 54 = 94.
            Assert.Equal(new[] { "002|PAN|1|10|10", "001|REFRESCO|5|20|94" }, Tabla(r));
            Assert.Equal("Ventas por artículo del turno actual", P(r, "Titulo"));
        }

        [Fact]
        public void VentasPorPeriodoPorGrupo()
        {
            LocalReport r = Informe("b_ventas_periodo", f => { Texto(f, "t_fecha_inicial", Ayer); Marca(f, "r_grupo"); });
            Assert.Equal("TeldaLor.reportVentasActualGrupo.rdlc", r.ReportEmbeddedResource);
            // From yesterday onward, PANADERIA has PAN 1 + 2 and AZUCAR 1, which is 4, for 10 + 20
            // + 30 = 60; the cancelled folio 4 is left out.
            Assert.Equal(new[] { "BEBIDAS|5|94", "PANADERIA|4|60" }, Tabla(r));
        }

        [Fact]
        public void UtilidadPorArticuloYPorGrupo()
        {
            LocalReport r = Informe("b_utilidad_periodo");
            Assert.Equal("TeldaLor.reportUtilidad.rdlc", r.ReportEmbeddedResource);
            // Cost is quantity × costopromedio of the sale line: REFRESCO 5 × 12 = 60 against 94,
            // a profit of 34; PAN 1 × 5 against 10, a profit of 5.
            Assert.Equal(new[] { "002|PAN|1|5|10|5", "001|REFRESCO|5|60|94|34" }, Tabla(r));
            r = Informe("b_utilidad_periodo", f => Marca(f, "r_grupo"));
            Assert.Equal("TeldaLor.reportUtilidadGrupo.rdlc", r.ReportEmbeddedResource);
            Assert.Equal(new[] { "BEBIDAS|5|60|94|34", "PANADERIA|1|5|10|5" }, Tabla(r));
        }

        [Fact]
        public void CorteDeCajaPorGrupo()
        {
            LocalReport r = Informe("b_cortes_caja");
            Assert.Equal("TeldaLor.reportCorteCajaGrupo.rdlc", r.ReportEmbeddedResource);
            // The cut counts today's cancelled folio 4 as well: PAN 1 + 2 = 3 for 30.
            Assert.Equal(new[] { "BEBIDAS|5|94", "PANADERIA|3|30" }, Tabla(r));
            Assert.Equal(new[] { "3|PAN|30", "5|REFRESCO|94" }, Tabla(r, "DataSetart"));
        }

        [Fact]
        public void CorteDeCajaTotalesPorFormaDePagoYTasaDeIva()
        {
            LocalReport r = Informe("b_cortes_caja", f => { Marca(f, "r_tasaiva"); Apoyo.Campo<CheckBox>(f, "ch_articulos").Checked = false; });
            Assert.Equal("TeldaLor.reportCorteCajaTasaIva.rdlc", r.ReportEmbeddedResource);
            // Grouped by the iva rate of each line: 0% covers 3 pieces for 30, and 16% covers 5
            // for 94.
            Assert.Equal(new[] { "0|3|30", "16|5|94" }, Tabla(r));
            // With ch_articulos cleared, the per-article table arrives empty.
            Assert.Empty(Tabla(r, "DataSetart"));
            var esperado = new Dictionary<string, string>
            {
                { "Inicial", "500.00" }, { "VentasSinIva", "30.00" }, { "VentasConIva", "94.00" }, { "Iva", "12.97" }, { "Ieps", "0.00" },
                { "Credito", "54.00" }, { "TarjetaCredito", "0.00" }, { "TarjetaDebito", "20.00" }, { "Cheque", "0.00" }, { "Transferencia", "0.00" },
                { "Cobranza", "20.00" }, { "Pagos", "30.00" }, { "Egresos", "15.00" }, { "Cancelacion", "20.00" },
            };
            foreach (var p in esperado)
                Assert.Equal(p.Key + "=" + p.Value, p.Key + "=" + P(r, p.Key));
        }

        [Fact]
        public void ComprobantesDeVenta()
        {
            LocalReport r = Informe("b_comprobantes_venta");
            Assert.Equal("TeldaLor.reportComprobantesVenta.rdlc", r.ReportEmbeddedResource);
            // Today's receipts, the cancelled folio 4 included; customer 0 has no name, which
            // leaves an empty slot.
            Assert.Equal(new[] { Hoy + "|1|A|0||EFECTIVO|50", Hoy + "|2|A|1|JUAN PEREZ|CREDITO|54", Hoy + "|4|A|2|ANA RUIZ|TARJETA DEBITO|20" }, Tabla(r));
        }

        [Fact]
        public void Egresos()
        {
            LocalReport r = Informe("b_egresos");
            Assert.Equal("TeldaLor.reportEgresos.rdlc", r.ReportEmbeddedResource);
            Assert.Equal(new[] { Hoy + "|1|1|PAPELERIA|15|ADMIN" }, Tabla(r));
        }

        [Fact]
        public void CaducidadesTodasYHastaUnaFecha()
        {
            string en10 = DateTime.Today.AddDays(10).ToString("dd/MM/yyyy"), en60 = DateTime.Today.AddDays(60).ToString("dd/MM/yyyy");
            LocalReport r = Informe("b_caducidad");
            Assert.Equal("TeldaLor.reportCaducidades.rdlc", r.ReportEmbeddedResource);
            // The lot of AZUCAR with quantity 0 is missing from the list.
            Assert.Equal(new[] { "001|REFRESCO|5|" + en10, "002|PAN|3|" + en60 }, Tabla(r));
            r = Informe("b_caducidad", f => Texto(f, "t_fecha", DateTime.Today.AddDays(30).ToString("dd/MM/yyyy")));
            // A limit of 30 days from today drops the PAN lot that expires in 60.
            Assert.Equal(new[] { "001|REFRESCO|5|" + en10 }, Tabla(r));
        }

        [Fact]
        public void SaldosDeProveedoresConcentradoYDetallado()
        {
            LocalReport r = Informe("b_saldos_proveedores");
            Assert.Equal("TeldaLor.reportSaldoProveedoresConcentrado.rdlc", r.ReportEmbeddedResource);
            // Supplier 2 owes only the 200 credit purchase, because its cash purchase folio 3 is
            // excluded; supplier 1 owes 150 − 30 = 120.
            Assert.Equal(new[] { "2|ABASTOS DEL SUR|200", "1|DISTRIBUIDORA DEL NORTE|120" }, Tabla(r));
            r = Informe("b_saldos_proveedores", f => Marca(f, "r_detallado"));
            Assert.Equal("TeldaLor.reportSaldoProveedoresDetallado.rdlc", r.ReportEmbeddedResource);
            // Detail columns: date, age in days, folio, reference, amount, paid, balance.
            Assert.Equal(new[] { "2|ABASTOS DEL SUR|" + DateTime.Today.AddDays(-5).ToString("dd/MM/yyyy") + "|5|2|R-5|200|0|200", "1|DISTRIBUIDORA DEL NORTE|" + Hoy + "|0|1|FAC-77|150|30|120" }, Tabla(r));
        }

        [Fact]
        public void SaldoDeClientesConcentrado()
        {
            LocalReport r = Informe("b_saldosclientes");
            Assert.Equal("TeldaLor.reportSaldoClientesConcentrado.rdlc", r.ReportEmbeddedResource);
            // Customer 1 owes 34 on folio 2 plus 20 on folio 3, which is 54; customer 2 has no row
            // because folio 5 was paid in full and folio 4 was a debit-card sale.
            Assert.Equal(new[] { "1|JUAN PEREZ|54" }, Tabla(r));
            // The DataTable must carry exactly these three columns, in this order.
            Assert.Equal(new[] { "clave", "nombre", "importe" }, Filas(r).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void SaldoDeClientesDetalladoPorDocumentoYAntiguedad()
        {
            LocalReport r = Informe("b_saldosclientes", f => Marca(f, "r_detallado"));
            Assert.Equal("TeldaLor.reportSaldoClientesDetallado.rdlc", r.ReportEmbeddedResource);
            // Rows are sorted by folio before comparing, so the report's own order does not matter
            // here.
            Assert.Equal(new[] { "1|JUAN PEREZ|" + Hoy + "|0|2|A|54|20|34", "1|JUAN PEREZ|" + Ayer + "|1|3|A|20|0|20" }, Tabla(r).OrderBy(x => x.Split('|')[4]));
        }

        [Fact]
        public void SaldoDeClientesDeUnClientePorFecha()
        {
            LocalReport r = Informe("b_saldosclientes", f => { Apoyo.Campo<ComboBox>(f, "cb_cliente").SelectedIndex = 2; Texto(f, "t_fecha", Ayer); });
            // With the cutoff at yesterday, only folio 3's 20 is counted; folio 2 from today is
            // left out.
            Assert.Equal(new[] { "1|JUAN PEREZ|20" }, Tabla(r));
        }

        [Fact]
        public void AjustesDeInventario()
        {
            LocalReport r = Informe("b_ajuste_inventario");
            Assert.Equal("TeldaLor.reportAjusteInventario.rdlc", r.ReportEmbeddedResource);
            // Warehouse 0 is shown as Punto de venta.
            Assert.Equal(new[] { Hoy + "|Punto de venta|002|PAN|-1|MERMA|4" }, Tabla(r));
        }

        [Fact]
        public void PagosAProveedoresYAbonosDeClientes()
        {
            LocalReport r = Informe("b_pagos");
            Assert.Equal("TeldaLor.reportPagos.rdlc", r.ReportEmbeddedResource);
            Assert.Equal(new[] { Hoy + "|1|1|DISTRIBUIDORA DEL NORTE|30|EFECTIVO" }, Tabla(r));
            r = Informe("b_abonos");
            Assert.Equal("TeldaLor.reportAbonos.rdlc", r.ReportEmbeddedResource);
            Assert.Equal(new[] { Hoy + "|2|A|1|JUAN PEREZ|20|EFECTIVO" }, Tabla(r));
        }

        [Fact]
        public void KardexConCompraSalidaYVentas()
        {
            LocalReport r = Informe("b_kardex", f => Texto(f, "t_codigo", "001"));
            Assert.Equal("TeldaLor.ReportKardex.rdlc", r.ReportEmbeddedResource);
            // Running balance for 001: 40 + 10 bought = 50, − 4 withdrawn = 46, − 2 sold = 44, − 3
            // sold = 41.
            Assert.Equal(new[] { Hoy + "|1|Compra|10||50", Hoy + "||Salida||4|46", Hoy + "|1A|Venta||2|44", Hoy + "|2A|Venta||3|41" }, Tabla(r));
            // The opening 40 works back from stock 41: + 5 sold + 4 withdrawn − 10 bought.
            Assert.Equal("40", P(r, "Inicial"));
            Assert.Equal("41", P(r, "Final"));
        }

        [Fact]
        public void KardexSaldoCorridoEntreDiasConAjusteYCancelacion()
        {
            LocalReport r = Informe("b_kardex", f => { Texto(f, "t_codigo", "002"); Texto(f, "t_fecha_inicial", Ayer); });
            // Running balance for 002 from yesterday: 8 − 2 = 6, − 1 adjustment = 5, − 1 = 4, − 2
            // on folio 4 = 2, and the cancellation of folio 4 returns 2 for 4.
            Assert.Equal(new[] { Ayer + "|3A|Venta||2|6", Hoy + "||Ajuste||-1|5", Hoy + "|1A|Venta||1|4", Hoy + "|4A|Venta||2|2", Hoy + "|4A|Venta cancelada|2||4" }, Tabla(r));
            Assert.Equal("8", P(r, "Inicial"));
            Assert.Equal("4", P(r, "Final"));

            // An unknown code opens no viewer and shows exactly one message.
            Assert.Null(Informe("b_kardex", f => Texto(f, "t_codigo", "999")));
            Assert.Equal(1, mensajes);
        }

        [Fact]
        public void ListaDePrecios()
        {
            LocalReport r = Informe("b_lista_precios", null, "b_aceptar");
            Assert.Equal("TeldaLor.reportListaPrecios.rdlc", r.ReportEmbeddedResource);
            Assert.Equal(new[] { "003|AZUCAR|30|PANADERIA", "002|PAN|10|PANADERIA", "001|REFRESCO|20|BEBIDAS" }, Tabla(r));
            Assert.Equal("Lista de precios del grupo todos", P(r, "Titulo"));
        }

        [Fact]
        public void Faltantes()
        {
            LocalReport r = Informe("b_faltantes", null, "b_aceptar");
            Assert.Equal("TeldaLor.reportFaltantes.rdlc", r.ReportEmbeddedResource);
            // Shortage is minimo minus stock: PAN 10 − (4 + 1) = 5, REFRESCO 60 − 41 = 19; AZUCAR
            // has 7 against a minimum of 5 and is not listed.
            Assert.Equal(new[] { "002|PAN|5|5|PANADERIA", "001|REFRESCO|41|19|BEBIDAS" }, Tabla(r));
        }

        [Fact]
        public void CosteoPorCostoPromedioYPorPrecio()
        {
            LocalReport r = Informe("b_costeo", f => Marca(f, "r_costopromedio"), "b_aceptar");
            Assert.Equal("TeldaLor.reportCosteo.rdlc", r.ReportEmbeddedResource);
            Assert.Equal("Costo promedio", P(r, "TipoCosteo"));
            // Value is costopromedio × stock: 18 × 7 = 126, 4 × 5 = 20, 11 × 41 = 451.
            Assert.Equal(new[] { "003|AZUCAR|18|7|126|PANADERIA", "002|PAN|4|5|20|PANADERIA", "001|REFRESCO|11|41|451|BEBIDAS" }, Tabla(r));
            r = Informe("b_costeo", f => Marca(f, "r_precio"), "b_aceptar");
            Assert.Equal("Precio", P(r, "TipoCosteo"));
            // At price the values are 30 × 7 = 210, 10 × 5 = 50 and 20 × 41 = 820.
            Assert.Equal(new[] { 210.0, 50.0, 820.0 }, Filas(r).Rows.Cast<DataRow>().Select(f => Convert.ToDouble(f["importe"])));
        }

        [Fact]
        public void SinDatosEnElPeriodoLasTablasVanVaciasYSinFechasSeAvisa()
        {
            string antes = DateTime.Today.AddDays(-30).ToString("dd/MM/yyyy");
            // Thirty days back there is no activity, so both tables are empty and every listed
            // total is 0.00.
            LocalReport r = Informe("b_cortes_caja", f => Texto(f, "t_fecha", antes));
            Assert.Empty(Tabla(r));
            Assert.Empty(Tabla(r, "DataSetart"));
            foreach (string p in new[] { "Inicial", "Credito", "TarjetaDebito", "Cobranza", "Pagos", "Egresos", "Cancelacion" })
                Assert.Equal("0.00", P(r, p));
            r = Informe("b_egresos", f => { Texto(f, "t_fecha_inicial", antes); Texto(f, "t_fecha_final", antes); });
            Assert.Empty(Tabla(r));

            // An empty start date opens no report and shows one message.
            Assert.Null(Informe("b_ventas_periodo", f => Texto(f, "t_fecha_inicial", "")));
            Assert.Equal(1, mensajes);
        }

        [Fact]
        public void LasPuertasDelMenu()
        {
            var vistos = new List<string>();
            Action<string> clic = b =>
            {
                formReportes menu = new formReportes();
                menu.Show();
                // Every dialog the click opens is recorded by its type name.
                Apoyo.ConDialogos(Apoyo.Campo<Button>(menu, b).PerformClick, d => vistos.Add(d.GetType().Name));
                menu.Close();
            };
            // With mp_version set to Free, each of these five buttons shows a single message box
            // and nothing else.
            Globales.mp_version = "Free";
            foreach (string b in new[] { "b_caducidad", "b_saldos_proveedores", "b_pagos", "b_abonos", "b_saldosclientes" })
                clic(b);
            Assert.Equal(5, vistos.Count(v => v.Contains("MessageBox")));
            Assert.Equal(5, vistos.Count);

            vistos.Clear();
            // For a CAJERO with these authorisations, b_ventas_actual opens only formDesbloquear,
            // while b_ventas_periodo reaches its filter dialog.
            Globales.mp_tipousuario = "CAJERO";
            Globales.mp_autorizadas = "19";
            clic("b_ventas_actual");
            clic("b_ventas_periodo");
            Assert.Equal(new[] { "formDesbloquear", "FormReporteVentasActualFiltro" }, vistos);
        }
    }
}
