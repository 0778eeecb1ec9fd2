/*
 * Drives the inventory forms of the program end to end through xUnit tests. Each test opens a
 * form, types and clicks into it through reflection helpers, and then checks both what the screens
 * show and the rows left in articulos, compras, ajustarinventario, traspasos, entradas and
 * salidas. The constructor resets the static Globales values and builds a new database seeded with
 * one group, two suppliers and four articles, so every test starts from the same stock. Modal
 * dialogs are served by Guion, which polls the open windows on a WinForms timer and hands each one
 * to the next scripted Paso, while message boxes are recorded in mensajes and answered. Files a
 * test writes go to a per-test folder, and ConPlantilla removes whatever an export adds outside
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// Inventario: purchases, import of a supplier's CFDI into a purchase, stock
    /// adjustments, transfers between the two stores, goods entries and issues with their export
    /// and import.
    /// </summary>
    public class InventarioTests : IDisposable
    {
        /// <summary>
        /// Today's date in day/month/year form; the tests write it into turno, salidas and entradas
        /// and type it into the export period. Being static, it is computed once, when the class is
        /// first used.
        /// </summary>
        static readonly string Hoy = DateTime.Today.ToString("dd/MM/yyyy");
        /// <summary>
        /// Texts of every message box Guion meets, in order. Several tests assert the whole list,
        /// so an extra or a missing prompt fails them.
        /// </summary>
        readonly List<string> mensajes = new List<string>();
        /// <summary>
        /// A unique temporary folder for each test instance, since xUnit builds a new instance for
        /// each test. CFDI files and exports are written here, and Dispose deletes it with all its
        /// contents.
        /// </summary>
        readonly string carpeta = Path.Combine(Path.GetTempPath(), "tinventario-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs before each test. It sets the session values in Globales, replaces the database
        /// with a new one and seeds it, and the seeded numbers are the starting point of every
        /// worked figure in the assertions.
        /// </summary>
        public InventarioTests()
        {
            Globales.mp_usuario = "ADMIN";
            Globales.mp_tipousuario = "ADMINISTRADOR";
            Globales.mp_caja = "1";
            Globales.mp_fecha = Hoy;
            Globales.mp_turno = 1;
            Globales.mp_turno_abierto = true;
            Globales.mp_autorizadas = "1";
            Globales.mp_version = "";
            Globales.mp_clave = "";
            Globales.mp_iva = "16";
            Globales.m_puertoserial = "";
            // The mp_ban flags are static, so they are cleared here to keep a value set during one
            // test from reaching the next.
            Globales.mp_ban = Globales.mp_ban_compras = Globales.mp_ban_comprainsumos = false;
            Globales.mp_ban_ajusteinventario = Globales.mp_ban_traspasos = false;
            // Runs before any Sql call so that the seed rows go into the new database.
            Apoyo.NuevaBd();
            Directory.CreateDirectory(carpeta);
            // Sets the turno row to today and shift 1, in step with mp_fecha and mp_turno above.
            Sql("UPDATE turno SET fecha1='" + Hoy + "', turno1=1");
            Sql("INSERT INTO grupos (grupo, descripcion, porcentaje) VALUES ('01', 'ABARROTES', 0)");
            Sql("INSERT INTO proveedores (clave, nombre) VALUES (1, 'ABARROTES DEL NORTE')");
            Sql("INSERT INTO proveedores (clave, nombre) VALUES (2, 'LACTEOS DEL SUR')");
            // Column list shared by the four articles. existencia is the point-of-sale stock and
            // existencia1 the stock of store 1, as the transfer tests show.
            const string columnas = "INSERT INTO articulos (codigo, descripcion, unidad, grupo, costo, precio, porcentaje, gravado, existencia, existencia1, costopromedio, sininventario, proveedor, codigocaja, cantidadcaja) VALUES ";
            // A1 starts with 10 units at average cost 10, so its stock is worth 100; it also has
            // cost 10, price 15 and supplier 1. Most of the averages asserted below are traced
            // from these figures.
            Sql(columnas + "('A1', 'ARROZ 1 KG', 'PZA', '01', 10, 15, 30, False, 10, 0, 10, False, 1, '', 0)");
            // B2 has no stock and no average, so its first purchase sets the average to the price
            // paid.
            Sql(columnas + "('B2', 'FRIJOL NEGRO', 'PZA', '01', 5, 9, 0, False, 0, 0, 0, False, 0, '', 0)");
            // C3 is taxed (gravado) and has the box code C3-CJ with 12 pieces per box, which the
            // box purchase and CFDI tests rely on.
            Sql(columnas + "('C3', 'ACEITE 1 L', 'PZA', '01', 20, 30, 0, True, 0, 0, 0, False, 1, 'C3-CJ', 12)");
            // S4 is flagged sininventario, so purchases and adjustments must leave its stock at
            // zero.
            Sql(columnas + "('S4', 'BOLSA', 'PZA', '01', 1, 2, 0, False, 0, 0, 0, True, 0, '', 0)");
        }

        /// <summary>
        /// Closes every form still open, then removes the test folder. The list is copied first
        /// because closing a form changes Application.OpenForms while it is being enumerated.
        /// </summary>
        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Runs a statement through the program's own function.ejecuta and fails the test, showing
        /// the statement, when the call returns false.
        /// </summary>
        static void Sql(string sql)
        {
            Assert.True(function.ejecuta(sql), sql);
        }

        /// <summary>
        /// Reads a single value and converts it to double; used for counts, sums and stock figures.
        /// </summary>
        static double Num(string sql)
        {
            return Convert.ToDouble(Apoyo.Valor(sql));
        }

        /// <summary>
        /// Joins the columns of the first row with '|'. Doubles are written with '0.####', so 12.0
        /// reads '12', 6.25 reads '6.25' and 11.5 reads '11.5'; booleans read 'True' or 'False'.
        /// </summary>
        static string Fila(string sql)
        {
            DataRow r = Apoyo.Sql(sql).Rows[0];
            return string.Join("|", r.ItemArray.Select(v => v is double ? ((double)v).ToString("0.####") : Convert.ToString(v)));
        }

        /// <summary>
        /// Reads the text of a control found by name through Apoyo.Campo.
        /// </summary>
        static string Texto(Form f, string control)
        {
            return Apoyo.Campo<Control>(f, control).Text;
        }

        /// <summary>
        /// Types into a box and leaves it, as the user does.
        /// </summary>
        static void Escribe(Form f, string caja, string valor)
        {
            Apoyo.Campo<Control>(f, caja).Text = valor;
            // The handler is found by convention: the box name plus '_Leave', looked up among
            // private instance methods only. A box without such a handler just keeps the new text.
            MethodInfo m = f.GetType().GetMethod(caja + "_Leave", BindingFlags.Instance | BindingFlags.NonPublic);
            if (m != null)
                m.Invoke(f, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// PerformClick runs the Click handler synchronously, so a modal dialog opened by the
        /// handler blocks this call until Guion closes that dialog.
        /// </summary>
        static void Clic(Form f, string boton)
        {
            Apoyo.Campo<Button>(f, boton).PerformClick();
        }

        static DataGridView Rejilla(Form f, string nombre)
        {
            return Apoyo.Campo<DataGridView>(f, nombre);
        }

        /// <summary>
        /// Returns one '|'-joined string per grid row, in grid order, from the named columns only;
        /// for example '1|164|Contado'.
        /// </summary>
        static string[] Renglones(DataGridView g, params string[] columnas)
        {
            return g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", columnas.Select(c => Convert.ToString(r.Cells[c].Value)))).ToArray();
        }

        /// <summary>
        /// One scripted step: the class name of the modal window it expects, and what to do with
        /// that window.
        /// </summary>
        sealed class Paso
        {
            public string Forma;
            public Action<Form> Haz;
        }

        /// <summary>
        /// Builds a Paso so that a script reads as a list of En(form, action).
        /// </summary>
        static Paso En(string forma, Action<Form> haz)
        {
            return new Paso { Forma = forma, Haz = haz };
        }

        /// <summary>
        /// Runs accion. The topmost modal window is handed to the next step naming its class, once
        /// the step before on that window has returned; steps run outside the timer, so they may
        /// open further windows. Message boxes go to mensajes and are answered OK (or Yes) unless a
        /// step names MessageBoxForm. Windows left over are closed after 20 seconds.
        /// </summary>
        void Guion(Action accion, params Paso[] pasos)
        {
            // Index of the next Paso to hand out. At the end it must equal the number of steps.
            int siguiente = 0;
            // True from the moment a step is posted until it starts, so the timer cannot hand out
            // a second step in between.
            bool pendiente = false;
            Exception fallo = null;
            // vistas keeps every modal window met, so each can be disposed after accion. ocupadas
            // holds the windows whose step is still running, so a step that opens a nested dialog
            // and later comes back to its own window is not interrupted.
            HashSet<Form> vistas = new HashSet<Form>(), ocupadas = new HashSet<Form>();
            // After this deadline, a window that no step claims and that is not a message box is
            // closed, so a stuck dialog cannot hang the test.
            DateTime limite = DateTime.Now.AddSeconds(20);
            // A WinForms timer ticks on the UI thread. It keeps ticking inside the nested message
            // loops of modal dialogs opened by accion or by a step.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // Only the last visible modal form in OpenForms is considered, which is the dialog
                // on top.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                // Nothing is done while a posted step has not yet started, or while the top window
                // is still running its step.
                if (f == null || pendiente || ocupadas.Contains(f))
                    return;
                vistas.Add(f);
                // Message boxes are recognised by class name, and their text and buttons are read
                // from the private fields msgbox_text and msgbox_buttons.
                bool caja = f.GetType().Name == "MessageBoxForm";
                if (caja)
                    mensajes.Add(Apoyo.Campo<string>(f, "msgbox_text"));
                // Steps are matched strictly in order. A window of another class is not skipped
                // over to find a later step; if it is not a message box, it is left alone until
                // the deadline.
                if (siguiente < pasos.Length && pasos[siguiente].Forma == f.GetType().Name)
                {
                    Paso p = pasos[siguiente++];
                    pendiente = true;
                    ocupadas.Add(f);
                    // The step is posted with BeginInvoke rather than run inside the tick. The
                    // tick returns first, so the step may open its own modal dialogs, which the
                    // timer then keeps serving.
                    f.BeginInvoke((Action)delegate
                    {
                        pendiente = false;
                        // Only the first exception is kept, and the window is freed even when the
                        // step fails, so later windows are still served.
                        try { p.Haz(f); }
                        catch (Exception e) { fallo = fallo ?? e; }
                        finally { ocupadas.Remove(f); }
                    });
                }
                else if (caja)
                {
                    // Yes/No boxes are answered Yes and every other box OK. Setting DialogResult
                    // on a modal form closes it.
                    MessageBoxButtons b = Apoyo.Campo<MessageBoxButtons>(f, "msgbox_buttons");
                    f.DialogResult = b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                }
                else if (DateTime.Now > limite)
                    f.Close();
            };
            t.Start();
            // accion returns only once the dialogs it opened have closed. The timer and the
            // windows seen are released even when it throws.
            try { accion(); }
            finally
            {
                t.Dispose();
                foreach (Form f in vistas)
                    f.Dispose();
            }
            // A failed step is rethrown as the inner exception once cleanup is done. Otherwise
            // every scripted step must have been used.
            if (fallo != null)
                throw new Exception("Paso fallido", fallo);
            Assert.Equal(pasos.Length, siguiente);
        }

        /// <summary>
        /// Writes a supplier's invoice of the CFDI version given, with these concepts, in the test's
        /// folder.
        /// </summary>
        string Cfdi(string nombre, string version, params string[] conceptos)
        {
            // Header, issuer and receiver data are fixed, so the version string and the concepts
            // are the only parts that differ between the 3.2 and 3.3 cases.
            File.WriteAllText(Path.Combine(carpeta, nombre), "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"" + version + "\" Serie=\"F\" Folio=\"501\" Fecha=\"2024-03-05T10:00:00\" SubTotal=\"0\" Moneda=\"MXN\" Total=\"0\" TipoDeComprobante=\"I\" LugarExpedicion=\"64000\">" +
                "<cfdi:Emisor Rfc=\"ANO010101AB1\" Nombre=\"ABARROTES DEL NORTE\" RegimenFiscal=\"601\"/><cfdi:Receptor Rfc=\"XAXX010101000\" UsoCFDI=\"G01\"/>" +
                "<cfdi:Conceptos>" + string.Concat(conceptos) + "</cfdi:Conceptos></cfdi:Comprobante>");
            return Path.Combine(carpeta, nombre);
        }

        /// <summary>
        /// Builds one Concepto. NoIdentificacion carries the code, Importe is cantidad times
        /// unitario, and Descuento is written only when it is above zero. For example, ('A1', 10,
        /// 15, 10) gives Importe 150.00 and Descuento 10.00.
        /// </summary>
        static string Concepto(string codigo, int cantidad, int unitario, int descuento)
        {
            return "<cfdi:Concepto ClaveProdServ=\"50221200\" NoIdentificacion=\"" + codigo + "\" Cantidad=\"" + cantidad + "\" ClaveUnidad=\"H87\" Unidad=\"PZA\" Descripcion=\"PRODUCTO " + codigo +
                "\" ValorUnitario=\"" + unitario + ".00\" Importe=\"" + cantidad * unitario + ".00\"" + (descuento > 0 ? " Descuento=\"" + descuento + ".00\"" : "") + "/>";
        }

        /// <summary>
        /// Reads the rows of a DataTable held in a private field of the form, joined with '|' in
        /// the order of the columns named.
        /// </summary>
        static string[] Tabla(Form f, string campo, params string[] columnas)
        {
            return Apoyo.Campo<DataTable>(f, campo).Rows.Cast<DataRow>().Select(r => string.Join("|", columnas.Select(c => Convert.ToString(r[c])))).ToArray();
        }

        /// <summary>
        /// Picks a file in the program's file browser: it shows the folder through the private
        /// muestra_carpeta, selects the file name in lb_archivos and accepts.
        /// </summary>
        static void Elige(Form explorador, string carpeta, string archivo)
        {
            Apoyo.Llama(explorador, "muestra_carpeta", carpeta);
            Apoyo.Campo<ListBox>(explorador, "lb_archivos").SelectedItem = archivo;
            Clic(explorador, "b_aceptar");
        }

        /// <summary>
        /// The export copies a template the program keeps in TeldaLor at the root of the drive;
        /// the folder is made as an installation leaves it and whatever the test adds is removed.
        /// </summary>
        static void ConPlantilla(Action accion)
        {
            string raiz = Path.GetPathRoot(Environment.CurrentDirectory) + "TeldaLor";
            string plantilla = Path.Combine(raiz, "teldalor_salida_.accdb");
            // The state before the test is recorded so that only what the test created is removed,
            // and an existing folder or template is left in place.
            bool habiaCarpeta = Directory.Exists(raiz), habiaPlantilla = File.Exists(plantilla);
            Directory.CreateDirectory(raiz);
            try { accion(); }
            finally
            {
                System.Data.SQLite.SQLiteConnection.ClearAllPools();
                if (!habiaPlantilla) File.Delete(plantilla);
                if (!habiaCarpeta) Directory.Delete(raiz);
            }
        }

        /// <summary>
        /// Fills the purchased-item dialog in the order code, quantity, cost, each through its
        /// Leave handler, and then accepts.
        /// </summary>
        static void Articulo(Form f, string codigo, string cantidad, string costo)
        {
            Escribe(f, "t_codigo", codigo);
            Escribe(f, "t_cantidad", cantidad);
            Escribe(f, "t_costo", costo);
            Clic(f, "b_aceptar");
        }

        // ---- Purchases ----

        [Fact]
        public void CompraDeDosArticulosEditadaEImpresa()
        {
            formInventarioCompras compras = new formInventarioCompras();
            compras.Show();
            string total = null;
            // Opens a new purchase, marks it as cash, adds 10 of A1 at 14 and 4 of B2 at 6, and
            // reads the total before leaving.
            Guion(() => Clic(compras, "b_nueva_compra"),
                En("formInventarioNuevaCompra", f => Clic(f, "b_aceptar")),
                En("formInventarioNuevaCompraDatos", f => { Apoyo.Campo<RadioButton>(f, "rb_contado").Checked = true; Clic(f, "b_agregar"); }),
                En("formInventarioDatosArticuloComprado", f => Articulo(f, "A1", "10", "14")),
                En("formInventarioNuevaCompraDatos", f => Clic(f, "b_agregar")),
                En("formInventarioDatosArticuloComprado", f => Articulo(f, "B2", "4", "6")),
                En("formInventarioNuevaCompraDatos", f => { total = Texto(f, "t_total"); Clic(f, "b_salir"); }));

            // The total is 10 × 14 + 4 × 6 = 140 + 24 = 164.
            Assert.Equal("164.00", total);
            // Folio 1 of supplier 1, condicion 0 for cash, and all 164 untaxed because neither
            // article is gravado; booked to store 0 by ADMIN.
            Assert.Equal("1|1|0|164|0|ADMIN", Fila("SELECT folio, clave, condicion, subtotalsiniva, almacen, usuario FROM compras"));
            // The purchase line stores the new average. A1 had 10 units worth 100, and 10 more at
            // 14 add 140, so 240 / 20 = 12.
            Assert.Equal("A1|10|14|12", Fila("SELECT codigo, cantidad, precio, costopromedio FROM compraarticulos WHERE codigo='A1'"));
            // Point-of-sale stock rises to 20 while store 1 is untouched; the last cost becomes 14
            // and the supplier stays 1.
            Assert.Equal("20|0|12|14|1", Fila("SELECT existencia, existencia1, costopromedio, costo, proveedor FROM articulos WHERE codigo='A1'"));
            // B2 had nothing, so its average is just the price paid.
            Assert.Equal("4|6", Fila("SELECT existencia, costopromedio FROM articulos WHERE codigo='B2'"));
            Assert.Equal(DateTime.Today, (DateTime)Apoyo.Valor("SELECT ultimacompra FROM articulos WHERE codigo='B2'"));
            Assert.Equal(new[] { "1|ABARROTES DEL NORTE|164|Contado" }, Renglones(Rejilla(compras, "dgv_compras_hoy"), "folio", "proveedor", "importe", "condicion"));

            LocalReport reporte = null;
            // Double-clicking today's purchase reopens it. The first line is changed from 10 to 12
            // units, and the purchase is then printed.
            Guion(() => Apoyo.Llama(compras, "dgv_compras_hoy_DoubleClick", null, EventArgs.Empty),
                En("formInventarioNuevaCompraDatos", f => Clic(f, "b_modificar")),
                En("formInventarioDatosArticuloComprado", f => { Escribe(f, "t_cantidad", "12"); Clic(f, "b_aceptar"); }),
                En("formInventarioNuevaCompraDatos", f => Clic(f, "b_imprimir")),
                En("formInventarioComprasImprimir", f => Clic(f, "b_imprimir")),
                En("formReporteCompra", f => { reporte = Apoyo.Campo<ReportViewer>(f, "reportViewer1").LocalReport; f.Close(); }),
                En("formInventarioNuevaCompraDatos", f => Clic(f, "b_salir")));

            Assert.Equal(12, Num("SELECT cantidad FROM compraarticulos WHERE codigo='A1'"));
            Assert.Equal(22, Num("SELECT existencia FROM articulos WHERE codigo='A1'"));
            // The edit recomputes from the stock before the purchase, not from 20: 10 at 10 plus
            // 12 at 14 is 100 + 168 = 268, spread over 22 units.
            Assert.Equal(268.0 / 22, Num("SELECT costopromedio FROM articulos WHERE codigo='A1'"), 6);
            // The list shows the new total, 12 × 14 + 24 = 192.
            Assert.Equal(new[] { "1|192|Contado" }, Renglones(Rejilla(compras, "dgv_compras_hoy"), "folio", "importe", "condicion"));
            Assert.Equal("TeldaLor.reportCompra.rdlc", reporte.ReportEmbeddedResource);
            // The report parameters are read from the private parameters list of the LocalReport.
            Assert.Equal(new[] { "1", "1-ABARROTES DEL NORTE", "Contado", "192.00" },
                new[] { "Folio", "Proveedor", "Pago", "Total" }.Select(n => Apoyo.Campo<List<ReportParameter>>(reporte, "parameters").First(r => r.Name == n).Value).ToArray());
            // The single data source of the report has one row per line, with importe = cantidad ×
            // precio.
            Assert.Equal(new[] { "A1|12|14|168", "B2|4|6|24" }, ((DataTable)reporte.DataSources.Single().Value).Rows.Cast<DataRow>().Select(r => string.Join("|", r["codigo"], r["cantidad"], r["precio"], r["importe"])).ToArray());
            compras.Close();
        }

        [Fact]
        public void CompraACredito()
        {
            formInventarioCompras compras = new formInventarioCompras();
            compras.Show();
            Guion(() => Clic(compras, "b_nueva_compra"),
                En("formInventarioNuevaCompra", f => Clic(f, "b_aceptar")),
                En("formInventarioNuevaCompraDatos", f => { Apoyo.Campo<RadioButton>(f, "rb_credito").Checked = true; Escribe(f, "t_referencia", "FAC-881"); Clic(f, "b_agregar"); }),
                En("formInventarioDatosArticuloComprado", f => Articulo(f, "C3", "5", "20")),
                En("formInventarioNuevaCompraDatos", f => Clic(f, "b_salir")));

            // Switching to credit asks for confirmation, and Guion answers Yes.
            Assert.Contains("Desea cambiar la condición de la remisión a CREDITO", mensajes);
            // C3 is taxed. The 5 × 20 = 100 of goods is stored in subtotalsiniva and the 16 of tax
            // (mp_iva is 16) in subtotalconiva, with condicion 1 for credit.
            Assert.Equal("1|FAC-881|1|100|16", Fila("SELECT clave, referencia, condicion, subtotalsiniva, subtotalconiva FROM compras"));
            // The open balance of supplier 1 on credit purchases is both parts minus abono: 100 +
            // 16 − 0 = 116.
            Assert.Equal(116, Num("SELECT SUM((subtotalsiniva + subtotalconiva) - abono) FROM compras WHERE condicion=1 AND clave=1"));
            Assert.Equal(new[] { "116|Crédito|FAC-881" }, Renglones(Rejilla(compras, "dgv_compras_hoy"), "importe", "condicion", "referencia"));
            compras.Close();
        }

        [Fact]
        public void CompraSinArticulosNoAgregaNada()
        {
            formInventarioCompras compras = new formInventarioCompras();
            compras.Show();
            // An unknown code asks whether to register it. The step answers Cancel, so the code
            // box is cleared, and accepting the empty dialog adds no line.
            Guion(() => Clic(compras, "b_nueva_compra"),
                En("formInventarioNuevaCompra", f => Clic(f, "b_aceptar")),
                En("formInventarioNuevaCompraDatos", f => Clic(f, "b_agregar")),
                En("formInventarioDatosArticuloComprado", f => Escribe(f, "t_codigo", "ZZ9")),
                En("MessageBoxForm", f => f.DialogResult = DialogResult.Cancel),
                En("formInventarioDatosArticuloComprado", f => { Assert.Equal("", Texto(f, "t_codigo")); Clic(f, "b_aceptar"); }),
                En("formInventarioNuevaCompraDatos", f => { Assert.Equal("0.00", Texto(f, "t_total")); Clic(f, "b_salir"); }));

            Assert.Equal("¿Desea dar de alta el código ZZ9?", mensajes[0]);
            Assert.Equal(0, Num("SELECT COUNT(*) FROM compraarticulos"));
            Assert.Equal(0, Num("SELECT COUNT(*) FROM articulos WHERE codigo='ZZ9'"));
            Assert.Equal("10|10", Fila("SELECT existencia, costopromedio FROM articulos WHERE codigo='A1'"));
            // The purchase header is still created, with folio 1 and importe 0, and A1's stock and
            // average stay at 10 and 10.
            Assert.Equal(new[] { "1|0" }, Renglones(Rejilla(compras, "dgv_compras_hoy"), "folio", "importe"));
            compras.Close();
        }

        // ---- A supplier's CFDI imported into a purchase ----

        [Fact]
        public void ImportaElCfdiDelProveedorEnUnaCompra()
        {
            Globales.mp_clave = "0130";
            // A1 matches an article code directly, while PRV-77 is no code in articulos and has to
            // be mapped by hand. For A1, 10 × 15 − 10 of discount = 140, which is a cost of 14 per
            // unit.
            Cfdi("factura.xml", "3.3", Concepto("A1", 10, 15, 10), Concepto("PRV-77", 6, 8, 0));
            formInventarioCompras compras = new formInventarioCompras();
            compras.Show();
            string[] automaticos = null, manuales = null;
            string total = null;
            Guion(() => Clic(compras, "b_nueva_compra"),
                En("formInventarioNuevaCompra", f => Clic(f, "b_aceptar")),
                En("formInventarioNuevaCompraDatos", f => { Apoyo.Campo<RadioButton>(f, "rb_contado").Checked = true; Clic(f, "b_importar"); }),
                En("formInventarioComprasImportar", f => Clic(f, "b_buscar")),
                En("formExploradorArchivos", f => Elige(f, carpeta, "factura.xml")),
                En("formInventarioComprasImportar", f =>
                {
                    Clic(f, "b_cargar");
                    // m_tbautomatico holds the concepts matched to an article, with the unit cost
                    // after discount and the article's current price as precioaplicar. m_tbmanual
                    // holds the rest.
                    automaticos = Tabla(f, "m_tbautomatico", "codigo", "cantidad", "costo", "precioaplicar");
                    manuales = Tabla(f, "m_tbmanual", "codigo", "cantidad", "costo");
                    // The unmatched PRV-77 is mapped to B2 in the change-code dialog before
                    // processing.
                    Clic(f, "b_cambiarcodigo");
                }),
                En("formInventarioComprasImportarCambiarCodigo", f => { Escribe(f, "t_codigo", "B2"); Clic(f, "b_aceptar"); }),
                En("formInventarioComprasImportar", f => Clic(f, "b_procesar")),
                En("formInventarioNuevaCompraDatos", f => { total = Texto(f, "t_total"); Clic(f, "b_salir"); }));

            Assert.Equal(new[] { "A1|10|14|15" }, automaticos);
            Assert.Equal(new[] { "PRV-77|6|8" }, manuales);
            // 140 for A1 plus 6 × 8 = 48 for B2 gives 188.
            Assert.Equal("188.00", total);
            Assert.Equal(new[] { "A1|10|14|12", "B2|6|8|8" }, Apoyo.Sql("SELECT codigo, cantidad, precio, costopromedio FROM compraarticulos WHERE folio=1 ORDER BY codigo").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            // The average works as in a typed purchase: (100 + 140) / 20 = 12. The cost becomes 14
            // and the price 15 from precioaplicar.
            Assert.Equal("20|12|14|15|1", Fila("SELECT existencia, costopromedio, costo, precio, proveedor FROM articulos WHERE codigo='A1'"));
            Assert.Equal("6|8|8", Fila("SELECT existencia, costopromedio, costo FROM articulos WHERE codigo='B2'"));
            // The manual mapping is saved for supplier 1. Rows of this kind are what the other
            // import test seeds to have codes matched.
            Assert.Equal("1|PRV-77|B2", Fila("SELECT proveedor, codigoproveedor, codigo FROM codigoproveedor"));
            compras.Close();
        }

        // ---- Stock adjustments ----

        static void Ajuste(Form f, int almacen, string codigo, string cantidad, string concepto)
        {
            // Index 0 is the point of sale and index 1 is store 1, as the grid text and the stock
            // columns in the assertions show.
            Apoyo.Campo<ComboBox>(f, "cb_almacen").SelectedIndex = almacen;
            Escribe(f, "t_codigo", codigo);
            Escribe(f, "t_cantidad", cantidad);
            Escribe(f, "t_concepto", concepto);
            Clic(f, "b_aceptar");
        }

        [Fact]
        public void AjusteHaciaArribaYHaciaAbajo()
        {
            formInventarioAjustarInventario ajustes = new formInventarioAjustarInventario();
            ajustes.Show();
            Clic(ajustes, "b_actualizar");
            Guion(() => Clic(ajustes, "b_agregar"), En("formInventarioNuevoAjuste", f => Ajuste(f, 0, "A1", "5", "SOBRANTE")));
            Guion(() => Clic(ajustes, "b_agregar"), En("formInventarioNuevoAjuste", f => Ajuste(f, 0, "A1", "-2", "MERMA")));

            // Adding 5 leaves the value at 100 but spreads it over 15 units, so the average drops
            // to 100/15 ≈ 6.667. Taking 2 away leaves 13 units and keeps that average, which is
            // also stored on the MERMA row.
            Assert.Equal(13, Num("SELECT existencia FROM articulos WHERE codigo='A1'"));
            Assert.Equal(100.0 / 15, Num("SELECT costopromedio FROM articulos WHERE codigo='A1'"), 6);
            Assert.Equal(100.0 / 15, Num("SELECT costopromedio FROM ajustarinventario WHERE concepto='MERMA'"), 6);
            Assert.Equal(new[] { "Punto de venta|A1|5|SOBRANTE", "Punto de venta|A1|-2|MERMA" },
                Renglones(Rejilla(ajustes, "dgv_ajustar_inventario"), "almacen", "codigo", "cantidad", "concepto"));
            ajustes.Close();
        }

        // ---- Transfers ----

        [Fact]
        public void TraspasoDelPuntoDeVentaAlAlmacen()
        {
            formInventarioTraspasos traspasos = new formInventarioTraspasos();
            traspasos.Show();
            Guion(() => Clic(traspasos, "b_nueva_compra"), En("formInventarioNuevoTraspaso", f =>
            {
                // When the source is the point of sale, the destination shows store 1.
                Assert.Equal("Almacén 1", Texto(f, "t_almacen2"));
                Escribe(f, "t_codigo", "A1");
                Escribe(f, "t_cantidad", "4");
                Clic(f, "b_aceptar");
            }));

            // A transfer moves units between the two stock columns without changing the average
            // cost.
            Assert.Equal("6|4|10", Fila("SELECT existencia, existencia1, costopromedio FROM articulos WHERE codigo='A1'"));
            // almacen1 is the source and almacen2 the destination, with 0 for the point of sale
            // and 1 for store 1.
            Assert.Equal("0|1|A1|4|ADMIN", Fila("SELECT almacen1, almacen2, codigo, cantidad, usuario FROM traspasos"));
            Assert.Equal(new[] { "Punto de venta|Almacén 1|A1|4" }, Renglones(Rejilla(traspasos, "dgv_traspasos_hoy"), "almacen1", "almacen2", "codigo", "cantidad"));

            // The same transfer again: deleting one row deletes both, and gives both back.
            Guion(() => Clic(traspasos, "b_nueva_compra"), En("formInventarioNuevoTraspaso", f => { Escribe(f, "t_codigo", "A1"); Escribe(f, "t_cantidad", "4"); Clic(f, "b_aceptar"); }));
            // No steps are scripted, so any confirmation is answered automatically by Guion.
            Guion(() => Clic(traspasos, "b_eliminar"));
            Assert.Equal("10|0", Fila("SELECT existencia, existencia1 FROM articulos WHERE codigo='A1'"));
            Assert.Equal(0, Num("SELECT COUNT(*) FROM traspasos"));

            // A code with an apostrophe is transferred, edited and deleted as any other.
            Sql("INSERT INTO articulos (codigo, descripcion, unidad, grupo, existencia, existencia1, sininventario) VALUES ('D''1', 'DULCE', 'PZA', '01', 5, 0, False)");
            // The code is typed with a single apostrophe, while the SQL in the assertions doubles
            // it.
            Guion(() => Clic(traspasos, "b_nueva_compra"), En("formInventarioNuevoTraspaso", f => { Escribe(f, "t_codigo", "D'1"); Escribe(f, "t_cantidad", "2"); Clic(f, "b_aceptar"); }));
            Assert.Equal("3|2", Fila("SELECT existencia, existencia1 FROM articulos WHERE codigo='D''1'"));
            Guion(() => Clic(traspasos, "b_modificar"), En("formInventarioNuevoTraspaso", f => { Escribe(f, "t_cantidad", "1"); Clic(f, "b_aceptar"); }));
            // Editing the quantity from 2 to 1 gives one unit back: 5 − 1 = 4 at the point of sale
            // and 1 in store 1, and the row now holds 1.
            Assert.Equal("4|1|1", Fila("SELECT existencia, existencia1, (SELECT cantidad FROM traspasos) FROM articulos WHERE codigo='D''1'"));
            Guion(() => Clic(traspasos, "b_eliminar"));
            Assert.Equal("5|0", Fila("SELECT existencia, existencia1 FROM articulos WHERE codigo='D''1'"));
            traspasos.Close();
        }

        // ---- Goods entries and issues, exported and imported ----

        [Fact]
        public void EntradaYSalidaConSuExportacionEImportacion()
        {
            Globales.mp_clave = "0130";
            formInventario inventario = new formInventario();
            inventario.Show();
            string[] entradas = null;
            // Entries and issues share formEntradas; which one opens depends on the button pressed
            // on formInventario, as the prompts show.
            ConPlantilla(() =>
            {
                Guion(() => Clic(inventario, "b_entradas"),
                    En("formEntradas", f => Clic(f, "b_agregar")),
                    En("formEntradasDatos", f => Clic(f, "b_agregar")),
                    En("formEntradasDatosAgrega", f => { Escribe(f, "t_codigo", "A1"); Escribe(f, "t_cantidad", "5"); Escribe(f, "t_costo", "16"); Clic(f, "b_aceptar"); }),
                    En("formEntradasDatos", f => Clic(f, "b_salir")),
                    En("formEntradas", f => Clic(f, "b_salir")));
                // An entry of 5 at 16 averages like a purchase: (100 + 80) / 15 = 12.
                Assert.Equal("15|12", Fila("SELECT existencia, costopromedio FROM articulos WHERE codigo='A1'"));

                Guion(() => Clic(inventario, "b_salidas"),
                    En("formEntradas", f => Clic(f, "b_agregar")),
                    En("formEntradasDatos", f => Clic(f, "b_agregar")),
                    En("formEntradasDatosAgrega", f => { Escribe(f, "t_codigo", "A1"); Escribe(f, "t_cantidad", "3"); Clic(f, "b_aceptar"); }),
                    En("formEntradasDatos", f => Clic(f, "b_salir")),
                    En("formEntradas", f => Clic(f, "b_importarexportar")),
                    En("formEntradasExportarImportar", f =>
                    {
                        // The export folder is typed with a trailing separator, and the period
                        // runs from today to today.
                        Escribe(f, "t_ruta", carpeta + Path.DirectorySeparatorChar);
                        Escribe(f, "t_fecha_inicial", Hoy);
                        Escribe(f, "t_fecha_final", Hoy);
                        Clic(f, "b_aceptar");
                    }),
                    En("formEntradas", f => Clic(f, "b_salir")));
                // An issue of 3 lowers the stock to 12 and keeps the average. The issue line
                // records the average 12 and A1's price 15.
                Assert.Equal("12|12", Fila("SELECT existencia, costopromedio FROM articulos WHERE codigo='A1'"));
                Assert.Equal("1|A1|3|12|15", Fila("SELECT folio, codigo, cantidad, costopromedio, precio FROM salidaarticulos"));
                // The export file name carries both period dates in dd-MM-yyyy form.
                string archivo = "teldalor_salida_" + DateTime.Today.ToString("dd-MM-yyyy") + "_" + DateTime.Today.ToString("dd-MM-yyyy") + ".accdb";
                Assert.True(File.Exists(Path.Combine(carpeta, archivo)));

                Guion(() => Clic(inventario, "b_entradas"),
                    En("formEntradas", f => Clic(f, "b_importarexportar")),
                    En("formEntradasExportarImportar", f => Clic(f, "b_buscar")),
                    En("formExploradorArchivos", f => Elige(f, carpeta, archivo)),
                    En("formEntradasExportarImportar", f => Clic(f, "b_aceptar")),
                    En("formEntradas", f => { entradas = Renglones(Rejilla(f, "GridCompras"), "folio"); Clic(f, "b_salir"); }));
            });

            // The two questions come from creating the entry and the issue, and the two success
            // messages from the export and the import.
            Assert.Equal(new[] { "¿Desea agregar una nueva entrada?", "¿Desea agregar una nueva salida?", "La operación se completó con éxito.", "La operación se completó con éxito." }, mensajes);
            Assert.Equal(new[] { "1", "2" }, entradas);
            // Importing the exported issue creates entry folio 2, linked through salida to issue
            // folio 1.
            Assert.Equal("2|1|ADMIN", Fila("SELECT folio, salida, usuario FROM entradas WHERE folio=2"));
            Assert.Equal("2|A1|3|12", Fila("SELECT folio, codigo, cantidad, costopromedio FROM entradaarticulos WHERE folio=2"));
            // 12 units at 12 plus 3 at 12 bring the stock back to 15 with the average still 12.
            Assert.Equal("15|12", Fila("SELECT existencia, costopromedio FROM articulos WHERE codigo='A1'"));
            inventario.Close();
        }
        // ---- The rules these operations rest on ----

        [Fact]
        public void CostoPromedioDeCompraEnElAlmacenPorCajaSinInventarioYAlBorrar()
        {
            // A1 also gets 5 units in store 1, so its 15 units are worth 150 at average 10.
            Sql("UPDATE articulos SET existencia1=5 WHERE codigo='A1'");
            formInventarioCompras compras = new formInventarioCompras();
            compras.Show();
            Guion(() => Clic(compras, "b_nueva_compra"),
                En("formInventarioNuevaCompra", f => { Apoyo.Campo<ComboBox>(f, "cb_almacen").SelectedIndex = 1; Clic(f, "b_aceptar"); }),
                En("formInventarioNuevaCompraDatos", f => { Apoyo.Campo<RadioButton>(f, "rb_contado").Checked = true; Clic(f, "b_agregar"); }),
                En("formInventarioDatosArticuloComprado", f => Articulo(f, "A1", "5", "16")),
                En("formInventarioNuevaCompraDatos", f => Clic(f, "b_agregar")),
                En("formInventarioDatosArticuloComprado", f => Articulo(f, "C3-CJ", "2", "20")),
                En("formInventarioNuevaCompraDatos", f => Clic(f, "b_agregar")),
                En("formInventarioDatosArticuloComprado", f => Articulo(f, "S4", "3", "1")),
                En("formInventarioNuevaCompraDatos", f =>
                {
                    // Checked before the delete: store 1 goes from 5 to 10 while the point of sale
                    // stays at 10, and the average covers both stores: (150 + 5 × 16) / 20 = 230 /
                    // 20 = 11.5.
                    Assert.Equal("10|10|11.5", Fila("SELECT existencia, existencia1, costopromedio FROM articulos WHERE codigo='A1'"));
                    Clic(f, "b_borrar");
                }),
                En("formInventarioNuevaCompraDatos", f => Clic(f, "b_salir")));

            Assert.Equal("¿Está seguro que desea borrar el artículo A1?", mensajes[0]);
            // Deleting the A1 line reverses it exactly: store 1 goes back to 5 and the average
            // back to 10.
            Assert.Equal("10|5|10", Fila("SELECT existencia, existencia1, costopromedio FROM articulos WHERE codigo='A1'"));
            // The box code enters as its article: 2 boxes of C3-CJ become 24 pieces of C3 in store
            // 1, at average 20.
            Assert.Equal("0|24|20", Fila("SELECT existencia, existencia1, costopromedio FROM articulos WHERE codigo='C3'"));
            // S4 is recorded on the purchase with average 0, but its stock and average stay at
            // zero.
            Assert.Equal("0|0|0", Fila("SELECT existencia, existencia1, costopromedio FROM articulos WHERE codigo='S4'"));
            Assert.Equal(new[] { "C3|24|20", "S4|3|0" }, Apoyo.Sql("SELECT codigo, cantidad, costopromedio FROM compraarticulos ORDER BY codigo").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            Assert.Equal(1, Num("SELECT almacen FROM compras"));
            compras.Close();
        }

        [Fact]
        public void ImportacionSoloDeCfdi33YConLosCodigosDelProveedor()
        {
            // Supplier codes are kept per supplier: PRV-CAJA belongs to supplier 1 and points at
            // the box code, while PRV-OTRO belongs to supplier 2.
            Sql("INSERT INTO codigoproveedor (proveedor, codigoproveedor, codigo) VALUES (1, 'PRV-CAJA', 'C3-CJ')");
            Sql("INSERT INTO codigoproveedor (proveedor, codigoproveedor, codigo) VALUES (2, 'PRV-OTRO', 'A1')");
            // The importer is opened directly with the folio, supplier and date that a purchase
            // passes in.
            formInventarioComprasImportar importar = new formInventarioComprasImportar { m_folio = "1", m_proveedor = "1", m_fecha = Hoy };
            importar.Show();
            // A 3.2 document is refused on load, and processing with nothing loaded is refused as
            // well.
            Escribe(importar, "t_ruta", Cfdi("v32.xml", "3.2", Concepto("A1", 1, 10, 0)));
            Guion(() => Clic(importar, "b_cargar"));
            Guion(() => Clic(importar, "b_procesar"));
            Escribe(importar, "t_ruta", Cfdi("v33.xml", "3.3", Concepto("PRV-CAJA", 2, 240, 0), Concepto("PRV-OTRO", 1, 10, 0)));
            Clic(importar, "b_cargar");

            Assert.Equal(new[] { "El archivo no cuenta con la estructura esperada.", "No cuenta con productos a procesar." }, mensajes);
            // PRV-CAJA becomes C3 counted in pieces: 2 boxes × 12 = 24, a cost of 240 / 12 = 20
            // per piece, and C3's price of 30 as precioaplicar.
            Assert.Equal(new[] { "C3|24|20|30" }, Tabla(importar, "m_tbautomatico", "codigo", "cantidad", "costo", "precioaplicar"));
            // PRV-OTRO is mapped only for supplier 2, so for supplier 1 it is left for manual
            // mapping.
            Assert.Equal(new[] { "PRV-OTRO|1|10" }, Tabla(importar, "m_tbmanual", "codigo", "cantidad", "costo"));
            importar.Close();

            // With m_codigocaja set, the dialog shows the box code that a supplier code maps to as
            // soon as it is shown.
            formInventarioComprasImportarCambiarCodigo cambiar = new formInventarioComprasImportarCambiarCodigo { m_proveedor = "1", m_codigocaja = true };
            cambiar.t_codigoproveedor.Text = "PRV-CAJA";
            cambiar.Show();
            Assert.Equal("C3-CJ", Texto(cambiar, "t_codigo"));
            cambiar.Close();
        }

        [Fact]
        public void ExistenciaTrasAjustesEnElAlmacenYSinInventario()
        {
            formInventarioAjustarInventario ajustes = new formInventarioAjustarInventario();
            ajustes.Show();
            Clic(ajustes, "b_actualizar");
            // S4 is not inventoried, so its adjustment is refused with a message and its stock
            // stays at 0.
            Guion(() => Clic(ajustes, "b_agregar"), En("formInventarioNuevoAjuste", f => Ajuste(f, 0, "S4", "5", "SOBRANTE")));
            Guion(() => Clic(ajustes, "b_agregar"), En("formInventarioNuevoAjuste", f => Ajuste(f, 1, "A1", "6", "CONTEO")));
            // Store 1 gains 6 units without adding value: 100 spread over 10 + 6 = 16 units gives
            // 6.25.
            Assert.Equal("10|6|6.25", Fila("SELECT existencia, existencia1, costopromedio FROM articulos WHERE codigo='A1'"));
            // Deletes the only adjustment row after confirmation; store 1 returns to 0 and the
            // average to 10.
            Guion(() => Clic(ajustes, "b_eliminar"));

            Assert.Equal(new[] { "El artículo no puede ajustarse ya que no es inventariable", "¿Está seguro que desea borra el artículo?" }, mensajes);
            Assert.Equal("0", Fila("SELECT existencia FROM articulos WHERE codigo='S4'"));
            Assert.Equal("10|0|10", Fila("SELECT existencia, existencia1, costopromedio FROM articulos WHERE codigo='A1'"));
            Assert.Equal(0, Num("SELECT COUNT(*) FROM ajustarinventario"));
            Assert.Empty(Rejilla(ajustes, "dgv_ajustar_inventario").Rows);
            ajustes.Close();
        }

        [Fact]
        public void TraspasoSinExistenciaSeRechazaYDelAlmacenRegresa()
        {
            Sql("UPDATE articulos SET existencia1=2 WHERE codigo='A1'");
            formInventarioTraspasos traspasos = new formInventarioTraspasos();
            traspasos.Show();
            // 11 is more than A1's 10 units at the point of sale, so the transfer is refused and
            // nothing is recorded.
            Guion(() => Clic(traspasos, "b_nueva_compra"), En("formInventarioNuevoTraspaso", f => { Escribe(f, "t_codigo", "A1"); Escribe(f, "t_cantidad", "11"); Clic(f, "b_aceptar"); }));
            Guion(() => Clic(traspasos, "b_nueva_compra"), En("formInventarioNuevoTraspaso", f =>
            {
                // Choosing store 1 as the source makes the point of sale the destination.
                Apoyo.Campo<ComboBox>(f, "cb_almacen1").SelectedIndex = 1;
                Assert.Equal("Punto de venta", Texto(f, "t_almacen2"));
                Escribe(f, "t_codigo", "A1");
                Escribe(f, "t_cantidad", "2");
                Clic(f, "b_aceptar");
            }));

            Assert.Equal(new[] { "No existe suficiente producto para transferir" }, mensajes);
            // The 2 units of store 1 return to the point of sale: 10 + 2 = 12, and store 1 is left
            // with 0.
            Assert.Equal("12|0", Fila("SELECT existencia, existencia1 FROM articulos WHERE codigo='A1'"));
            Assert.Equal(new[] { "Almacén 1|Punto de venta|A1|2" }, Renglones(Rejilla(traspasos, "dgv_traspasos_hoy"), "almacen1", "almacen2", "codigo", "cantidad"));
            traspasos.Close();
        }

        [Fact]
        public void ExportacionPorPeriodoEImportacionEnOtraSucursal()
        {
            string hace10 = DateTime.Today.AddDays(-10).ToString("dd/MM/yyyy");
            // Issue 1 is dated today and holds A1 and C3. Issue 2, with B2, is dated ten days
            // back, so a today-only export leaves it out.
            Sql("INSERT INTO salidas (folio, fecha, concepto, impresa, bloqueado) VALUES (1, '" + Hoy + "', 'A SUCURSAL 2', True, False)");
            Sql("INSERT INTO salidaarticulos (folio, codigo, cantidad, costopromedio, costo, precio) VALUES (1, 'A1', 3, 10, 10, 15)");
            Sql("INSERT INTO salidaarticulos (folio, codigo, cantidad, costopromedio, costo, precio) VALUES (1, 'C3', 2, 20, 20, 30)");
            Sql("INSERT INTO salidas (folio, fecha, concepto, impresa, bloqueado) VALUES (2, '" + hace10 + "', 'ANTERIOR', True, False)");
            Sql("INSERT INTO salidaarticulos (folio, codigo, cantidad, costopromedio, costo, precio) VALUES (2, 'B2', 1, 5, 5, 9)");
            string archivo = Path.Combine(carpeta, "teldalor_salida_" + DateTime.Today.ToString("dd-MM-yyyy") + "_" + DateTime.Today.ToString("dd-MM-yyyy") + ".accdb");
            string anterior = DateTime.Today.AddDays(-30).ToString("dd/MM/yyyy"), ayer = DateTime.Today.AddDays(-20).ToString("dd/MM/yyyy");
            bool vacia = true, exportada = false;
            formEntradas salidas = new formEntradas { m_tipooperacion = Globales.m_salidas };
            salidas.Show();
            ConPlantilla(() =>
            {
                // A period from 30 to 20 days ago holds no issue, so the export returns false and
                // shows a message. It runs inside Guion because that message box is modal.
                Guion(() => vacia = (bool)Apoyo.Llama(salidas, "exportar", anterior, ayer, carpeta + Path.DirectorySeparatorChar));
                // Today's export runs without Guion; the single recorded message shows that only
                // the empty export raised one.
                exportada = (bool)Apoyo.Llama(salidas, "exportar", Hoy, Hoy, carpeta + Path.DirectorySeparatorChar);
            });
            salidas.Close();
            Assert.False(vacia);
            Assert.Equal("No se encontraron salidas a exportar o las salidas dentro del periodo no contienen registros de productos.", mensajes.Single());
            // The empty export leaves no file, so today's file is the only one in the folder.
            Assert.Equal(new[] { Path.GetFileName(archivo) }, Directory.GetFiles(carpeta).Select(Path.GetFileName).ToArray());
            Assert.True(exportada);

            // A new database is used as the receiving branch: A1 with 1 unit at 9, cost 9 and
            // price 14, and no C3.
            Apoyo.NuevaBd();
            Sql("INSERT INTO articulos (codigo, descripcion, costo, precio, existencia, existencia1, costopromedio, proveedor) VALUES ('A1', 'ARROZ 1 KG', 9, 14, 1, 0, 9, 0)");
            formEntradas entradas = new formEntradas { m_tipooperacion = Globales.m_entradas };
            entradas.Show();
            // The same file is imported twice. Both calls return true, yet only one entry is
            // created, so the issue is not taken in twice.
            Assert.True((bool)Apoyo.Llama(entradas, "importar", "", "", archivo));
            Assert.True((bool)Apoyo.Llama(entradas, "importar", "", "", archivo));
            entradas.Close();

            Assert.Equal("1|1|A SUCURSAL 2|True", Fila("SELECT folio, salida, concepto, impresa FROM entradas"));
            Assert.Equal(new[] { "A1|3|10", "C3|2|20" }, Apoyo.Sql("SELECT codigo, cantidad, costopromedio FROM entradaarticulos ORDER BY codigo").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            // A1's average takes in the incoming units: (1 × 9 + 3 × 10) / 4 = 39 / 4 = 9.75. Its
            // cost and price take the file's 10 and 15.
            Assert.Equal("4|9.75|10|15", Fila("SELECT existencia, costopromedio, costo, precio FROM articulos WHERE codigo='A1'"));
            // C3 did not exist, so it is created from the file with its description, prices and
            // box data.
            Assert.Equal("ACEITE 1 L|2|20|20|30|C3-CJ|12", Fila("SELECT descripcion, existencia, costopromedio, costo, precio, codigocaja, cantidadcaja FROM articulos WHERE codigo='C3'"));
            Assert.Equal("ABARROTES", Apoyo.Valor("SELECT descripcion FROM grupos WHERE grupo='01'"));
            // B2's issue was outside the period, so B2 is not created.
            Assert.Equal(0, Num("SELECT COUNT(*) FROM articulos WHERE codigo='B2'"));
            // The entry folio counter ends at 1.
            Assert.Equal(1, Num("SELECT entrada FROM folios"));
        }

        [Fact]
        public void BorrarEntradasYSalidasDevuelveLaExistencia()
        {
            // A1 is set to 15 units at 12 so that each deletion can be traced.
            Sql("UPDATE articulos SET existencia=15, costopromedio=12 WHERE codigo='A1'");
            Sql("INSERT INTO entradas (folio, fecha, concepto, impresa, bloqueado) VALUES (1, '" + Hoy + "', 'COMPRA', False, False)");
            Sql("INSERT INTO entradaarticulos (folio, codigo, cantidad, costopromedio) VALUES (1, 'A1', 5, 16)");
            Sql("INSERT INTO entradas (folio, fecha, concepto, impresa, bloqueado) VALUES (2, '" + Hoy + "', 'YA VENDIDA', False, False)");
            // Entry 2 holds 20 units, more than the 15 in stock.
            Sql("INSERT INTO entradaarticulos (folio, codigo, cantidad, costopromedio) VALUES (2, 'A1', 20, 10)");
            Sql("INSERT INTO salidas (folio, fecha, concepto, impresa, bloqueado) VALUES (1, '" + Hoy + "', 'MERMA', False, False)");
            Sql("INSERT INTO salidaarticulos (folio, codigo, cantidad, costopromedio) VALUES (1, 'A1', 3, 10)");

            formEntradas entradas = new formEntradas { m_tipooperacion = Globales.m_entradas };
            entradas.Show();
            DataGridView rejilla = Rejilla(entradas, "GridCompras");
            // Row 1 holds entry 2, as the first prompt shows. Deleting it would take 20 of 15
            // units, so it is refused and the stock stays at 15 and 12.
            rejilla.CurrentCell = rejilla.Rows[1].Cells["folio"];
            Guion(() => Clic(entradas, "b_cancelar"));
            Assert.Equal("15|12", Fila("SELECT existencia, costopromedio FROM articulos WHERE codigo='A1'"));
            rejilla.CurrentCell = rejilla.Rows[0].Cells["folio"];
            // Entry 1 removes 5 units at 16: 15 − 5 = 10 units, and the value 180 − 80 = 100 gives
            // an average of 10.
            Guion(() => Clic(entradas, "b_cancelar"));
            Assert.Equal(new[] { "2" }, Renglones(rejilla, "folio"));
            entradas.Close();
            Assert.Equal("10|10", Fila("SELECT existencia, costopromedio FROM articulos WHERE codigo='A1'"));

            formEntradas salidas = new formEntradas { m_tipooperacion = Globales.m_salidas };
            salidas.Show();
            // Deleting the issue gives its 3 units back at 10, so the stock becomes 13 and the
            // average stays 10.
            Guion(() => Clic(salidas, "b_cancelar"));
            salidas.Close();

            Assert.Equal(new[] { "¿Está seguro que desea eliminar la entrada con folio '2'?", "No hay existencia suficiente del artículo A1.",
                "¿Está seguro que desea eliminar la entrada con folio '1'?", "¿Está seguro que desea eliminar la salida con folio '1'?" }, mensajes);
            Assert.Equal("13|10", Fila("SELECT existencia, costopromedio FROM articulos WHERE codigo='A1'"));
            // Only entry 2's line is left.
            Assert.Equal(1, Num("SELECT COUNT(*) FROM entradaarticulos"));
            Assert.Equal(0, Num("SELECT COUNT(*) FROM salidas"));
        }
    }
}
