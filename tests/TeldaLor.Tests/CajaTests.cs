/*
 * Drives the till form (formCaja) through its own text boxes, buttons and private handlers, and
 * checks the rows the database then holds. Each test gets a fresh database and a fixed logged-in
 * state from the constructor, sells articles with Vende, and pays with Cobra. Both go through
 * Dialogos, which answers each modal window in the order it opens and records message-box texts in
 * avisos for later assertions. Dispose closes the till through CierraCaja so the next test can
 * replace the database file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// The till (formCaja) and its dialogs: sales, payment, restaurant tables, parking, reprint,
    /// cash-outs and optometry consultations.
    /// </summary>
    public class CajaTests : IDisposable
    {
        /// <summary>
        /// Today's date in the dd/MM/yyyy form the program keeps in mp_fecha; it also serves as the
        /// fechasistema of the scale ticket inserted in the stock test.
        /// </summary>
        static readonly string Hoy = DateTime.Today.ToString("dd/MM/yyyy");
        /// <summary>
        /// Texts of every message box that opened, in order; tests compare the whole list or its
        /// last entry.
        /// </summary>
        readonly List<string> avisos = new List<string>();
        /// <summary>
        /// The till of the running test, or null when none is open; CierraCaja and the helpers that
        /// read its controls rely on it.
        /// </summary>
        formCaja caja;

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from an empty database,
        /// this login state and these two articles.
        /// </summary>
        public CajaTests()
        {
            Apoyo.NuevaBd();
            Globales.mp_usuario = "ANA";
            Globales.mp_tipousuario = "ADMINISTRADOR";
            Globales.mp_caja = "1";
            Globales.mp_fecha = Hoy;
            Globales.mp_turno = 1;
            Globales.mp_turno_abierto = true;
            Globales.mp_autorizadas = "1";
            Globales.mp_version = "";
            Globales.mp_clave = "";
            Globales.mp_giro = "ABARROTES";
            Globales.mp_empresa = "ABARROTES LA ESPERANZA";
            Globales.mp_propietario = "MARIA LOPEZ";
            Globales.mp_iva = "16";
            Globales.mp_inva_incluido = true;
            Globales.mp_concentrar = false;
            Globales.mp_venta_sin_existencia = false;
            Globales.mp_captura_cliente = true;
            Globales.mp_saltar_cantidad = false;
            Globales.mp_imprime_ticket = false;
            Globales.m_puertoserial = Globales.m_puertoserial_bascula = "";
            Globales.mp_logo_TeldaLor = null;
            // User ANA's password is stored through function.Codifica, so the authorization dialog
            // in the deletion test accepts "pw". Client 7 is the one the credit and optometry
            // tests pick, and serie1 'A' yields folios such as "1A".
            Sql("INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('ANA', '" + function.Codifica("pw") + "', 'ADMINISTRADOR')",
                "INSERT INTO clientes (clave, nombre) VALUES (7, 'MARIA LOPEZ')",
                "INSERT INTO proveedores (clave, nombre) VALUES (1, 'DISTRIBUIDORA DEL NORTE')",
                "UPDATE folios SET serie1='A'");
            // ARROZ at 25.50 is untaxed with no discount; ACEITE at 40 is taxed, with a 'F'
            // discount of 10 that the assertions show as 10 percent (2 × 40 = 80 becomes 72).
            Articulo("'A001', 'ARROZ', 'PZA', 25.5, 18, 100, 0, '', 0, 0, '', 0, 0");
            Articulo("'B002', 'ACEITE', 'PZA', 40, 30, 20, 1, 'F', 10, 0, '', 0, 0");
        }

        /// <summary>
        /// Runs after every test, including failed ones, so a till left open does not keep the
        /// database busy.
        /// </summary>
        public void Dispose()
        {
            CierraCaja();
        }

        /// <summary>
        /// Closes the till without parking its lines, and the connection its restaurant
        /// transactions keep open, so that the next test can replace the database.
        /// </summary>
        void CierraCaja()
        {
            // Tests that already closed the till, or never opened one, leave nothing to do.
            if (caja == null)
                return;
            // Emptying the grid first keeps Close from parking the unfinished sale to
            // /productos.xml, as the parking test shows it does when lines remain.
            Grid.Rows.Clear();
            caja.Close();
            caja.Dispose();
            // The till's restaurant transaction object holds its own open connection; closing the
            // form alone leaves it open.
            Control<TransactionGlobal>(caja, "m_transaccion_restaurant").m_conexiontransaccion.Close();
            caja = null;
        }

        /// <summary>
        /// Each statement must report success, and a failing one names itself in the assertion
        /// message.
        /// </summary>
        static void Sql(params string[] sentencias)
        {
            foreach (string s in sentencias)
                Assert.True(function.ejecuta(s), s);
        }

        /// <summary>
        /// valores must give the thirteen columns from codigo to caducidad in this order; proveedor
        /// is always 1, the supplier inserted by the constructor.
        /// </summary>
        static void Articulo(string valores)
        {
            Sql("INSERT INTO articulos (codigo, descripcion, unidad, precio, costo, existencia, gravado, tipodescuento, descuento, ieps, factorieps, sininventario, caducidad, proveedor) VALUES (" + valores + ", 1)");
        }

        /// <summary>Each row of the query as its values joined by "|".</summary>
        static string[] Filas(string sql)
        {
            // Values join with their default text form, so a real 148.5 reads "148.5", not
            // "148.50".
            return Apoyo.Sql(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        static double Num(string sql)
        {
            // Valor reads only the first column of the first row; an empty result throws rather
            // than returning zero.
            return Convert.ToDouble(Apoyo.Valor(sql));
        }

        /// <summary>
        /// The sale's lines, read from the private grid of the current till.
        /// </summary>
        DataGridView Grid { get { return Control<DataGridView>(caja, "dgv_articulos"); } }

        /// <summary>The given cells of every line of the sale, joined by "|".</summary>
        string[] Renglones(params string[] columnas)
        {
            // Column names, not indexes, select the cells; a null cell joins as an empty piece.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", columnas.Select(c => r.Cells[c].Value))).ToArray();
        }

        /// <summary>
        /// The formatted amount to pay as the till shows it, such as "148.50".
        /// </summary>
        string Total { get { return Control<TextBox>(caja, "t_total_pagar").Text; } }

        /// <summary>
        /// DoEvents lets the shown form finish loading before the test types into it.
        /// </summary>
        void AbreCaja()
        {
            caja = new formCaja();
            caja.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs accion while each modal window it opens (a message box or a form) is handed, in
        /// the order they open, to the next of pasos; a window beyond them is closed. The text of
        /// every message box goes to avisos.
        /// </summary>
        void Dialogos(Action accion, params Action<Form>[] pasos)
        {
            // A window is answered once, even though the timer keeps seeing it while it stays
            // open.
            HashSet<Form> atendidos = new HashSet<Form>();
            int siguiente = 0;
            Exception fallo = null;
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // The last visible modal form is the one most recently opened, so a dialog raised
                // from another dialog is answered before its parent.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                if (f == null || !atendidos.Add(f))
                    return;
                // Steps are used up in the order windows appear; once they run out, each further
                // window gets null and is simply closed.
                Action<Form> paso = siguiente < pasos.Length ? pasos[siguiente++] : null;
                // Answered from the message loop, so that the dialogs it opens are answered too.
                f.BeginInvoke((Action)delegate
                {
                    // Only message boxes carry this private field, so forms add nothing to avisos.
                    FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (texto != null)
                        avisos.Add((string)texto.GetValue(f));
                    try
                    {
                        if (paso == null)
                            f.Close();
                        else
                            paso(f);
                    }
                    catch (Exception e)
                    {
                        // Only the first failure is kept; closing the window lets the blocked
                        // ShowDialog return so accion can finish.
                        fallo = fallo ?? e;
                        f.Close();
                    }
                });
            };
            t.Start();
            try { accion(); }
            finally
            {
                t.Stop();
                t.Dispose();
                // The program never disposes its dialogs; Mono's finalizer would then touch the
                // owner window after the test has closed it.
                foreach (Form f in atendidos)
                    f.Dispose();
            }
            // The failure is raised after accion ends and the timer is gone, so a broken step
            // fails the test instead of hanging it.
            if (fallo != null)
                throw new InvalidOperationException("Falló la respuesta a un diálogo", fallo);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return that value.
        /// </summary>
        static Action<Form> Responde(DialogResult r)
        {
            return f => f.DialogResult = r;
        }

        /// <summary>
        /// The usual answer to a message box with a single button.
        /// </summary>
        static readonly Action<Form> Ok = Responde(DialogResult.OK);

        /// <summary>
        /// PerformClick runs the button's Click handlers as a user click would.
        /// </summary>
        static void Clic(Form f, string boton)
        {
            Apoyo.Campo<Button>(f, boton).PerformClick();
        }

        /// <summary>
        /// Reads a private control field of a form by name; a wrong name fails with a null
        /// reference.
        /// </summary>
        static T Control<T>(Form f, string nombre)
        {
            return Apoyo.Campo<T>(f, nombre);
        }

        /// <summary>Restaurant giro with tables 1 and 2 and one waiter.</summary>
        static void Restaurante()
        {
            // The restaurant giro turns on table selection; a sale without a chosen table is
            // rejected, as the restaurant test checks.
            Globales.mp_giro = "RESTAURANT";
            Sql("INSERT INTO mesas (mesa) VALUES ('1')", "INSERT INTO mesas (mesa) VALUES ('2')", "INSERT INTO meseros (mesero, nombre) VALUES (1, 'PEDRO')");
        }

        /// <summary>Chooses a table; for a free one also the waiter and the number of people.</summary>
        void Mesa(int indice, int personas = 0)
        {
            // Choosing a table opens no window the test expects, but Dialogos closes any that
            // does.
            Dialogos(() =>
            {
                Control<ComboBox>(caja, "cb_mesas").SelectedIndex = indice;
                if (personas > 0)
                {
                    // With personas 0 the table is taken as already occupied and only reselected;
                    // personas 2 picks index 1, so the list starts at one person.
                    Control<ComboBox>(caja, "cb_meseros").SelectedIndex = 0;
                    Control<ComboBox>(caja, "cb_personas").SelectedIndex = personas - 1;
                }
            });
        }

        /// <summary>Types the code and the quantity and presses Enter in the quantity.</summary>
        void Vende(string codigo, string cantidad, params Action<Form>[] pasos)
        {
            // The steps answer whatever the sale raises: a stock or decimal refusal, the lot
            // chooser, or an authorization.
            Dialogos(() =>
            {
                caja.t_codigo.Text = codigo;
                caja.t_cantidad.Text = cantidad;
                // Calls the till's own Enter handling of the quantity box, which validates and
                // adds the line.
                caja.t_cantidad_enter();
            }, pasos);
        }

        /// <summary>Presses Imprime/Guarda.</summary>
        void Cobra(params Action<Form>[] pasos)
        {
            // Pressing the button on an empty sale gives the refusal message, or, with tickets on,
            // the reprint form.
            Dialogos(() => Clic(caja, "b_imprimir"), pasos);
        }

        /// <summary>The payment dialog paid in cash with the amount given.</summary>
        static Action<Form> Efectivo(string importe, Action<string> cambio = null)
        {
            // cambio reads the change box after the amount is typed, before the dialog is
            // accepted.
            return f =>
            {
                Control<TextBox>(f, "t_efectivo").Text = importe;
                if (cambio != null)
                    cambio(Control<TextBox>(f, "t_cambio").Text);
                Clic(f, "b_aceptar");
            };
        }

        [Fact]
        public void VentaEnEfectivoGuardaLaVentaElFolioYLaExistencia()
        {
            AbreCaja();
            // Worked totals: 3 × 25.50 = 76.50 and 2 × 40 = 80 less 10 % = 72, for 148.50 with
            // 8.00 of discount; change from 200 is 51.50.
            Vende("A001", "3");
            // The lowercase code is accepted and stored as B002.
            Vende("b002", "2");
            Assert.Equal("148.50", Total);
            Assert.Equal("8.00", Control<TextBox>(caja, "t_descuento").Text);

            string cambio = null, descuento = null;
            Cobra(f => { descuento = Control<TextBox>(f, "t_descuento").Text; Efectivo("200", c => cambio = c)(f); }, Ok);

            Assert.Equal("51.50", cambio);
            Assert.Equal("8.00", descuento);
            // The first folio of series A is 1, shown as "1A".
            Assert.Equal("La venta 1A se guardo correctamente", avisos.Last());
            Assert.Equal(new[] { "1|A|0|200|EFECTIVO|148.5|200" }, Filas("SELECT folio, serie, clave, efectivo, formapago, total, cobrado FROM cajacomplemento"));
            // Each line keeps its price, discount, VAT rate (16 only for the taxed article), user,
            // till, shift and cost.
            Assert.Equal(new[] { "A001|3|25.5|0|0|ANA|1|1|18", "B002|2|40|10|16|ANA|1|1|30" },
                Filas("SELECT codigo, cantidad, precio, descuento, iva, usuario, caja, turno, costoultimo FROM caja WHERE folio=1 AND serie='A' ORDER BY codigo"));
            Assert.Equal(1, Num("SELECT folio1 FROM folios"));
            // Stock drops by what was sold: 100 − 3 and 20 − 2.
            Assert.Equal(97, Num("SELECT existencia FROM articulos WHERE codigo='A001'"));
            Assert.Equal(18, Num("SELECT existencia FROM articulos WHERE codigo='B002'"));
            // After saving, the grid is emptied and the total reset.
            Assert.Equal(0, Grid.Rows.Count);
            Assert.Equal("0.00", Total);
        }

        [Fact]
        public void CodigoQueNoExisteNoAgregaNada()
        {
            AbreCaja();
            // An unknown code through the quantity path adds nothing and shows no message.
            Vende("ZZ99", "1");
            // With the quantity skipped, Enter in the code box sells at once; the code is
            // uppercased in the box before lookup.
            Globales.mp_saltar_cantidad = true;
            Dialogos(() =>
            {
                caja.t_codigo.Text = "zz98";
                Apoyo.Llama(caja, "t_codigo_KeyPress", null, new KeyPressEventArgs('\r'));
            });
            Assert.Equal(0, Grid.Rows.Count);
            Assert.Empty(avisos);
            Assert.Equal("ZZ98", caja.t_codigo.Text);
        }

        [Fact]
        public void VentaPorImporteCalculaLosKilos()
        {
            // QUESO sells by the kilo at 90.
            Articulo("'Q001', 'QUESO', 'KG', 90, 60, 10, 0, '', 0, 0, '', 0, 0");
            AbreCaja();
            string kilos = null;
            Dialogos(() => Clic(caja, "b_por_precio"), f =>
            {
                Control<TextBox>(f, "t_codigo").Text = "q001";
                Apoyo.Llama(f, "t_codigo_Leave", null, EventArgs.Empty);
                Control<TextBox>(f, "t_dinero").Text = "45";
                kilos = Control<TextBox>(f, "t_kilos").Text;
                Clic(f, "b_aceptar");
            });
            // 45 of money at 90 a kilo gives 0.500 kg, whose line comes to exactly 45.00.
            Assert.Equal("0.500", kilos);
            Assert.Equal(new[] { "Q001|QUESO|0.500|90.00|45.00" }, Renglones("codigo", "descripcion", "cantidad", "precio", "importe"));
            Assert.Equal("45.00", Total);
        }

        [Fact]
        public void BorraUnRenglonYAlMeseroLePideAutorizacion()
        {
            AbreCaja();
            Vende("A001", "1");
            Vende("B002", "1");
            // Deleting as administrator removes the current line with one confirmation; 40 less 10
            // % leaves 36.00.
            Grid.CurrentCell = Grid.Rows[0].Cells[0];
            Dialogos(() => Clic(caja, "b_borrar"), Ok);
            Assert.Equal(new[] { "B002" }, Renglones("codigo"));
            Assert.Equal("36.00", Total);
            CierraCaja();

            // A waiter deleting a line of a table's open bill must get an administrator's
            // authorization.
            Restaurante();
            Globales.mp_tipousuario = "MESERO";
            AbreCaja();
            Mesa(0, 2);
            Vende("A001", "1");
            Vende("B002", "1");
            Grid.CurrentCell = Grid.Rows[1].Cells[0];
            // Steps in order: confirm, the authorization form (a wrong password first, then "pw"),
            // then the last message box.
            Dialogos(() => Clic(caja, "b_borrar"), Ok, f =>
            {
                Control<TextBox>(f, "t_usuario").Text = "ANA";
                Control<TextBox>(f, "t_password").Text = "mal";
                Clic(f, "b_aceptar");
                Control<TextBox>(f, "t_password").Text = "pw";
                Clic(f, "b_aceptar");
            }, Ok);
            Assert.Contains("La contraseña del usuario es incorrecta.", avisos);
            Assert.Equal(new[] { "A001" }, Renglones("codigo"));
            // The deleted B002 is gone from the table's open bill too, not only from the grid.
            Assert.Equal(new[] { "1|A001" }, Filas("SELECT mesa, codigo FROM cuentasabiertas"));
        }

        [Fact]
        public void ReimprimeElUltimoTicket()
        {
            AbreCaja();
            Vende("A001", "2");
            // First sale: 2 × 25.50 = 51, paid exactly, so folio 1A has no change.
            Cobra(Efectivo("51"), Ok);
            Globales.mp_imprime_ticket = true;
            Form reimpresion = null;
            // With tickets on and no lines, the button opens the reprint form. Folio 2 does not
            // exist, so its message comes first; folio 1 of series A is then loaded and the
            // printer question is answered Cancel.
            Cobra(f =>
            {
                reimpresion = f;
                Control<TextBox>(f, "t_folio").Text = "2";
                Clic(f, "b_aceptar");
                Control<TextBox>(f, "t_folio").Text = "1";
                Control<ComboBox>(f, "cb_serie").SelectedItem = "A";
                Clic(f, "b_aceptar");
                Clic(f, "b_cancelar");
            }, Ok, Responde(DialogResult.Cancel));
            Assert.IsType<formCajaReimpresionTicket>(reimpresion);
            // Skip(1) drops the save message of the first sale.
            Assert.Equal(new[] { "No existe el ticket que se desea reimprimir", "¿Esta lista la impresora de tickets?" }, avisos.Skip(1));
            Assert.Equal("0|51|51|EFECTIVO|0", string.Join("|", Control<DataTable>(reimpresion, "m_cajacomplemento").Rows[0].ItemArray));
            Assert.Equal(new[] { "A001|2|25.5" }, Control<DataTable>(reimpresion, "m_caja").Rows.Cast<DataRow>().Select(r => r["codigo"] + "|" + r["cantidad"] + "|" + r["precio"]));
            Assert.Empty(Control<DataTable>(reimpresion, "m_clientes").Rows);
        }

        [Fact]
        public void VentaSinTerminarSeApartaAlCerrarYSePega()
        {
            // The parked sale is written to this file at the filesystem root; it is deleted before
            // and after so other tests start without one.
            string apartada = "/productos.xml";
            File.Delete(apartada);
            AbreCaja();
            Vende("A001", "2");
            Vende("B002", "1");
            string[] columnas = Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray();
            string[] venta = Renglones(columnas);
            // Closing the till with lines still on the grid parks them.
            caja.Close();
            caja.Dispose();
            Assert.True(File.Exists(apartada));

            AbreCaja();
            // Alt+P brings the parked lines back unchanged; 2 × 25.50 + 36 = 87.00.
            Dialogos(() => Apoyo.Llama(caja, "formCaja_KeyDown", caja, new KeyEventArgs(Keys.Alt | Keys.P)));
            Assert.Equal(venta, Renglones(columnas));
            Assert.Equal("87.00", Total);
            File.Delete(apartada);
        }

        [Fact]
        public void MesasConMeseroCuentasAbiertasConsolidacionYCobro()
        {
            Restaurante();
            Sql("INSERT INTO mesas (mesa) VALUES ('3')");
            // With concentrar on, a repeated article on a table adds to its line, so 2 and then 1
            // of A001 show as one line of 3.000.
            Globales.mp_concentrar = true;
            AbreCaja();
            // Selling before any table is chosen is refused.
            Vende("A001", "1", Ok);
            Assert.Equal(new[] { "Debe seleccionar primero una mesa" }, avisos);
            Mesa(0, 2);
            Vende("A001", "2");
            Vende("A001", "1");
            // Table 2 with 4 people and its own bill; returning to table 1 shows only table 1's
            // line.
            Mesa(1, 4);
            Vende("B002", "1");
            Mesa(0);
            Assert.Equal(new[] { "A001|3.000" }, Renglones("codigo", "cantidad"));
            Assert.Equal(new[] { "1|1|2", "2|1|4" }, Filas("SELECT mesa, mesero, personas FROM mesasocupadas ORDER BY mesa"));
            Assert.Equal(new[] { "1|A001|3", "2|B002|1" }, Filas("SELECT mesa, codigo, cantidad FROM cuentasabiertas ORDER BY mesa"));

            // Table 2 is merged into table 1 and its bill charged to it.
            Mesa(1);
            // Merging table 2 into table 1 leaves zero-quantity marker lines on both tables: "2
            // ->" on 1 and "-> 1" on 2.
            Dialogos(() => Clic(caja, "b_consolidad"), f => Clic(f, "b_aceptar"));
            Assert.Equal(new[] { "1|2 ->", "2|-> 1" }, Filas("SELECT mesa, codigo FROM cuentasabiertas WHERE cantidad=0 ORDER BY mesa"));
            // Charging the merged table moves its bill and people to table 1: 2 + 4 = 6 people,
            // both articles under table 1.
            Cobra(f => Clic(f, "b_aceptar"));
            Assert.Equal(new[] { "1|1|6" }, Filas("SELECT mesa, mesero, personas FROM mesasocupadas"));
            Assert.Equal(new[] { "1|A001|3", "1|B002|1" }, Filas("SELECT mesa, codigo, cantidad FROM cuentasabiertas ORDER BY codigo"));

            // Under Mono the bound table selector stays on the first table after the merge.
            Mesa(1);
            Mesa(0);
            // 3 × 25.50 = 76.50 plus 36 = 112.50; paying frees every table and open bill.
            Assert.Equal("112.50", Total);
            Cobra(Efectivo("112.50"), Ok);
            Assert.Equal(new[] { "1|A|112.5" }, Filas("SELECT folio, serie, total FROM cajacomplemento"));
            Assert.Empty(Filas("SELECT * FROM cuentasabiertas"));
            Assert.Empty(Filas("SELECT * FROM mesasocupadas"));
            // Stock falls only when the bill is paid: 100 − 3.
            Assert.Equal(97, Num("SELECT existencia FROM articulos WHERE codigo='A001'"));

            // Tables 2 and 3 both send their bill to table 1; undoing table 2's leaves table 3's.
            Mesa(0, 1);
            Vende("A001", "1");
            Mesa(1, 1);
            Vende("B002", "1");
            Mesa(2, 1);
            Vende("B002", "1");
            Mesa(1);
            Dialogos(() => Clic(caja, "b_consolidad"), f => Clic(f, "b_aceptar"));
            Mesa(2);
            Dialogos(() => Clic(caja, "b_consolidad"), f => Clic(f, "b_aceptar"));
            Mesa(1);
            // Undoing the merge of table 2 asks for confirmation, answered Yes; table 3's merge
            // into table 1 stays.
            Dialogos(() => Clic(caja, "b_consolidad"), Responde(DialogResult.Yes));
            Assert.Equal(new[] { "1|3 ->", "3|-> 1" }, Filas("SELECT mesa, codigo FROM cuentasabiertas WHERE cantidad=0 ORDER BY mesa"));
        }

        [Fact]
        public void EgresoDesdeOtros()
        {
            // An expense of till 2 with Id 40000 already exists; the assertion expects the new one
            // of till 1 to take 40001.
            Sql("INSERT INTO egresos (Id, caja, fecha, turno, concepto, importe, usuario) VALUES (40000, 2, '01/01/2020', 1, 'LUZ', 300, 'ANA')");
            AbreCaja();
            string total = null;
            // Three windows open in turn: the Otros menu, the expense list (whose total is read
            // after adding) and the new-expense form.
            Dialogos(() => Clic(caja, "b_otros"),
                f => { Clic(f, "b_egreso"); Clic(f, "b_salir"); },
                f => { Clic(f, "b_agregar"); total = Control<TextBox>(f, "t_total").Text; Clic(f, "b_salir"); },
                f =>
                {
                    Control<TextBox>(f, "t_concepto").Text = "PAGO DE GARRAFONES";
                    Control<TextBox>(f, "t_importe").Text = "45.50";
                    Clic(f, "b_aceptar");
                });
            Assert.Equal("45.50", total);
            Assert.Equal(new[] { "40001|1|1|PAGO DE GARRAFONES|45.5|ANA" }, Filas("SELECT Id, caja, turno, concepto, importe, usuario FROM egresos WHERE caja=1"));
            // The date is stored as a date and read back as DateTime today, not as the dd/MM/yyyy
            // text.
            Assert.Equal(DateTime.Today, (DateTime)Apoyo.Valor("SELECT fecha FROM egresos WHERE caja=1"));
        }

        [Fact]
        public void ConsultaDeOpticaDeUnCliente()
        {
            Globales.mp_giro = "OPTICA";
            AbreCaja();
            int deHoy = -1;
            // Menu, then the consultations list (its grid of today's rows counted after adding),
            // then the new consultation form, then its closing message.
            Dialogos(() => Clic(caja, "b_otros"),
                f => { Clic(f, "b_consultas"); Clic(f, "b_salir"); },
                f => { Clic(f, "b_nueva_compra"); deHoy = Control<DataGridView>(f, "GridVentasHoy").Rows.Count; Clic(f, "b_salir"); },
                f =>
                {
                    Control<TextBox>(f, "t_observaciones").Text = "MIOPIA LEVE";
                    // Accepting before choosing a client is refused with the first message.
                    Clic(f, "b_aceptar");
                    Control<ComboBox>(f, "cb_cliente").SelectedIndex = 1;
                    Control<TextBox>(f, "t_od_esf").Text = "-1.25";
                    Control<TextBox>(f, "t_oi_esf").Text = "-1.00";
                    Clic(f, "b_aceptar");
                }, Ok);
            Assert.Equal(new[] { "Debe seleccionar un cliente." }, avisos);
            // Client index 1 is clave 7; the graduations keep the typed text, such as -1.00.
            Assert.Equal(new[] { "1|7|MIOPIA LEVE|-1.25|-1.00|1|ANA" }, Filas("SELECT folio, clave, observaciones, od_esf, oi_esf, turno, usuario FROM consultas"));
            Assert.Equal(DateTime.Today, (DateTime)Apoyo.Valor("SELECT fecha FROM consultas"));
            Assert.Equal(1, deHoy);
        }

        [Fact]
        public void VentaACreditoRegistraElAbonoDelCliente()
        {
            AbreCaja();
            // 4 × 25.50 = 102 sold on credit to client 7.
            Vende("A001", "4");
            Cobra(f =>
            {
                Control<ComboBox>(f, "cb_formapago").SelectedItem = "CREDITO";
                Control<ComboBox>(f, "cb_cliente").SelectedIndex = 1;
                Control<TextBox>(f, "t_abono").Text = "40";
                Clic(f, "b_aceptar");
            }, Ok);
            // The sale records 40 collected and no cash; the 40 paid on account also goes to
            // cobranza as cash.
            Assert.Equal(new[] { "1|A|7|0|CREDITO|102|40" }, Filas("SELECT folio, serie, clave, efectivo, formapago, total, cobrado FROM cajacomplemento"));
            Assert.Equal(new[] { "1|A|7|40|1|ANA|1|EFECTIVO" }, Filas("SELECT folio, serie, clave, importe, caja, usuario, turno, formapago FROM cobranza"));
            Assert.Equal(DateTime.Today, (DateTime)Apoyo.Valor("SELECT fecha FROM cobranza"));
        }

        [Fact]
        public void PrecioConIvaIncluidoOAgregadoIepsYDescuentos()
        {
            // REFRESCO: taxed, price 20, with an IEPS of 8 under factor 'T'.
            Articulo("'R003', 'REFRESCO', 'PZA', 20, 12, 50, 1, '', 0, 8, 'T', 0, 0");
            AbreCaja();
            Vende("B002", "1");
            // From here, prices shown add VAT: 40 × 1.16 = 46.40, less 10 % = 41.76; REFRESCO
            // shows 20 × 1.16 = 23.20 with no IEPS in it.
            Globales.mp_inva_incluido = false;
            Vende("B002", "1");
            Vende("A001", "1");
            Vende("R003", "2");
            Assert.Equal(new[] { "B002|40.00|10|36.00|Si", "B002|46.40|10|41.76|Si", "A001|25.50|0|25.50|No", "R003|23.20|0|46.40|Si" },
                Renglones("codigo", "precio", "descuento", "importe", "iva"));
            // 36 + 41.76 + 25.50 + 46.40 = 149.66; discount 4 + 4.64 = 8.64.
            Assert.Equal("149.66", Total);
            Assert.Equal("8.64", Control<TextBox>(caja, "t_descuento").Text);

            Grid.CurrentCell = Grid.Rows[0].Cells[0];
            // A 50 % discount on the first line: 40 becomes 20.00, total 149.66 − 36 + 20 =
            // 133.66, discount 20 + 4.64 = 24.64.
            Dialogos(() => Clic(caja, "b_modificar"), f => { Control<TextBox>(f, "t_descuento").Text = "50"; Clic(f, "b_aceptar"); });
            Assert.Equal("20.00", Renglones("importe")[0]);
            Assert.Equal("133.66", Total);
            Assert.Equal("24.64", Control<TextBox>(caja, "t_descuento").Text);

            Cobra(Efectivo("200"), Ok);
            // Stored prices keep what each line showed (40 and 46.4); IEPS 8 is stored only for
            // REFRESCO.
            Assert.Equal(new[] { "B002|40|50|16|0", "B002|46.4|10|16|0", "A001|25.5|0|0|0", "R003|23.2|0|16|8" },
                Filas("SELECT codigo, precio, descuento, iva, ieps FROM caja"));
        }

        [Fact]
        public void MayoreoSinIvaIncluidoLlevaElIvaEnCadaRenglon()
        {
            Articulo("'M005', 'AGUA', 'PZA', 40, 20, 50, 1, '', 0, 0, '', 0, 0");
            // Wholesale at 30 from 3 pieces, with VAT added to prices.
            Sql("UPDATE articulos SET preciomayoreo=30, cantidadmayoreo=3 WHERE codigo='M005'");
            Globales.mp_inva_incluido = false;
            AbreCaja();
            Vende("M005", "2");
            // The second sale brings the article to 3, and both lines go to 30 × 1.16 = 34.80:
            // 69.60 + 34.80 = 104.40.
            Vende("M005", "1");
            Assert.Equal(new[] { "M005|34.80|69.60", "M005|34.80|34.80" }, Renglones("codigo", "precio", "importe"));
            Assert.Equal("104.40", Total);
        }

        [Fact]
        public void FolioYSerieDeCadaCaja()
        {
            // Till 1's counter says 41, yet series B already has folio 50, and the expected result
            // is 51B. Till 2 counts from 7 in series C.
            Sql("UPDATE folios SET folio1=41, serie1='B', folio2=7, serie2='C'",
                "INSERT INTO cajacomplemento (folio, serie, total) VALUES (42, 'B', 1)",
                "INSERT INTO cajacomplemento (folio, serie, total) VALUES (50, 'B', 1)");
            AbreCaja();
            Vende("A001", "1");
            Cobra(Efectivo("25.50"), Ok);
            // Changing mp_caja on the open till switches the folio and series used for the next
            // sale.
            Globales.mp_caja = "2";
            Vende("A001", "1");
            Cobra(Efectivo("25.50"), Ok);
            Assert.Equal(new[] { "La venta 51B se guardo correctamente", "La venta 8C se guardo correctamente" }, avisos);
            Assert.Equal(new[] { "51|B|8|C" }, Filas("SELECT folio1, serie1, folio2, serie2 FROM folios"));
            Assert.Equal(new[] { "51|B|1", "8|C|2" }, Filas("SELECT DISTINCT folio, serie, caja FROM caja"));
        }

        [Fact]
        public void ExistenciaControladaSinInventarioYVentaSinExistencia()
        {
            // SERVICIO has no stock control (sininventario 1) and zero stock.
            Articulo("'S004', 'SERVICIO', 'PZA', 10, 0, 0, 0, '', 0, 0, '', 1, 0");
            Sql("UPDATE articulos SET existencia=2 WHERE codigo='A001'");
            AbreCaja();
            // With 2 in stock: 3 is refused, 2 is accepted, then 1 more is refused because 2 are
            // already on the sale.
            Vende("A001", "3", Ok);
            Vende("A001", "2");
            Vende("A001", "1", Ok);
            // A scale ticket of the same article at another price counts the 2 already on the sale.
            Sql("INSERT INTO cajabascula (folio, codigo, descripcion, cantidad, precio, preciolista, iva, ieps, factorinventario, fechasistema) VALUES (1, 'A001', 'ARROZ', 1, 20, 20, 0, 0, 1, '" + Hoy + "')");
            // The scale ticket path also counts the 2 on the sale and is refused, the third stock
            // message.
            Dialogos(() => { caja.t_codigo.Text = "00000001"; caja.validar_codigo(true); }, Ok);
            Vende("S004", "5");
            Globales.mp_venta_sin_existencia = true;
            // Once sales without stock are allowed, the extra piece goes through: 3 × 25.50 + 5 ×
            // 10 = 126.50.
            Vende("A001", "1");
            Assert.Equal(Enumerable.Repeat("La existencia es menor a la cantidad que desea vender", 3), avisos);
            Assert.Equal("126.50", Total);
            Cobra(Efectivo("126.50"), Ok);
            // Stock may go negative, 2 − 3 = −1, while the uncontrolled article stays at 0.
            Assert.Equal(-1, Num("SELECT existencia FROM articulos WHERE codigo='A001'"));
            Assert.Equal(0, Num("SELECT existencia FROM articulos WHERE codigo='S004'"));
        }

        [Fact]
        public void LoteDeCaducidadElegido()
        {
            // LECHE tracks expiry lots, with two lots of 20 and 30.
            Articulo("'L001', 'LECHE', 'PZA', 22, 15, 50, 0, '', 0, 0, '', 0, 1");
            Sql("INSERT INTO caducidad (codigo, fecha, cantidad) VALUES ('L001', '15/08/2030', 20)",
                "INSERT INTO caducidad (codigo, fecha, cantidad) VALUES ('L001', '01/02/2031', 30)");
            AbreCaja();
            int lotes = 0;
            // The lot chooser lists both lots; the second row, the 2031 lot, is picked.
            Vende("L001", "2", f =>
            {
                DataGridView g = Control<DataGridView>(f, "dgv_lotes");
                lotes = g.Rows.Count;
                g.CurrentCell = g.Rows[1].Cells[0];
                Clic(f, "b_aceptar");
            });
            // Cancelling the chooser adds no line.
            Vende("L001", "1", f => Clic(f, "b_cancelar"));
            Assert.Equal(2, lotes);
            Assert.Equal(new[] { "L001|44.00|01/02/2031" }, Renglones("codigo", "importe", "fecha_caducidad"));
            Cobra(Efectivo("44"), Ok);
            // Only the chosen lot loses the 2 sold: 30 becomes 28.
            Assert.Equal(new[] { "20", "28" }, Filas("SELECT cantidad FROM caducidad ORDER BY fecha"));
            Assert.Equal(new DateTime(2031, 2, 1), (DateTime)Apoyo.Valor("SELECT fechacaducidad FROM caja"));
        }

        [Fact]
        public void RechazosDeLaCaja()
        {
            AbreCaja();
            // Each refusal below shows one message, in the order of avisos; "abc" and "0" are
            // dropped without one.
            Cobra(Ok);
            Vende("A001", "abc");
            Vende("A001", "0");
            Vende("A001", "1.5", Ok);
            Vende("A001", "2");
            Grid.CurrentCell = Grid.Rows[0].Cells[0];
            // A 150 % discount is refused; cancelling keeps the line at 0 % and 2 × 25.50 = 51.00.
            Dialogos(() => Clic(caja, "b_modificar"), f =>
            {
                Control<TextBox>(f, "t_descuento").Text = "150";
                Clic(f, "b_aceptar");
                Clic(f, "b_cancelar");
            }, Ok);
            // The payment form is refused three times: 50 cash is under 51, credit has no client,
            // and 60 on account exceeds 51; it is then cancelled.
            Cobra(f =>
            {
                Control<TextBox>(f, "t_efectivo").Text = "50";
                Clic(f, "b_aceptar");
                Control<ComboBox>(f, "cb_formapago").SelectedItem = "CREDITO";
                Clic(f, "b_aceptar");
                Control<ComboBox>(f, "cb_cliente").SelectedIndex = 1;
                Control<TextBox>(f, "t_abono").Text = "60";
                Clic(f, "b_aceptar");
                Clic(f, "b_cancelar");
            }, Ok, Ok, Ok);
            Assert.Equal(new[] {
                "Primero debe registrar artículos para poder guardar la venta",
                "Este producto no se puede vender en decimales",
                "El descuento debe ser un porcentaje de 0 a 100.",
                "El pago es menor que el total a pagar.",
                "Debe seleccionar el cliente de la venta a crédito.",
                "El abono no puede ser mayor que el total a pagar." }, avisos);
            Assert.Equal(new[] { "A001|0|51.00" }, Renglones("codigo", "descuento", "importe"));
            // Nothing is saved and the counter stays at 0.
            Assert.Empty(Filas("SELECT * FROM cajacomplemento"));
            Assert.Equal(0, Num("SELECT folio1 FROM folios"));
        }
    }
}
