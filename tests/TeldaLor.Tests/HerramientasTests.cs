/*
 * Exercises the store's tools window and the forms it opens, each test against a fresh database
 * and reset globals. Most tests go through Menu, which opens formHerramientas, clicks one of its
 * buttons and hands every modal window that appears to a responder lambda through Dialogos.
 * Message boxes are never shown to a person: Dialogos records their text in avisos, and every
 * window type it sees in ventanas, so a test can check both the order of windows and the exact
 * messages. Results are then read back with Filas as one pipe-and-semicolon string, so a whole
 * table is checked in one assertion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// The tools reached from formHerramientas and the rules they rest on.
    /// </summary>
    public class HerramientasTests : IDisposable
    {
        /// <summary>
        /// Dates are stored as dd/MM/yyyy text, so every date written by the helpers uses this
        /// format. Antes lies three years back, far enough to fall before any cutoff the purge test
        /// picks.
        /// </summary>
        static readonly string Hoy = DateTime.Today.ToString("dd/MM/yyyy");
        static readonly string Antes = DateTime.Today.AddYears(-3).ToString("dd/MM/yyyy");
        /// <summary>
        /// The serial the unlock window expects when it guards the configuration, as opposed to the
        /// admin password.
        /// </summary>
        const string Llave = "SERIE1-DE-PRUEBA";
        /// <summary>
        /// Texts of the message boxes seen, in order; tests index into it, so its order is the
        /// order the boxes opened.
        /// </summary>
        readonly List<string> avisos = new List<string>();
        readonly List<string> ventanas = new List<string>();
        /// <summary>
        /// A unique folder per test instance, so backups and exports of one test never meet
        /// another's files; Dispose removes it.
        /// </summary>
        readonly string carpeta = Path.Combine(Path.GetTempPath(), "herramientas-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one: a new
        /// database, then a logged-in administrator whose password is stored through
        /// function.Codifica, today's shift open and all globals a test might have changed put
        /// back.
        /// </summary>
        public HerramientasTests()
        {
            Apoyo.NuevaBd();
            Directory.CreateDirectory(carpeta);
            Sql("INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('ADMIN', '" + function.Codifica("1234") + "', 'ADMINISTRADOR')");
            Sql("UPDATE turno SET fecha1 = '" + Hoy + "'");
            Globales.mp_usuario = "ADMIN";
            Globales.mp_tipousuario = "ADMINISTRADOR";
            Globales.mp_caja = "1";
            Globales.mp_fecha = Hoy;
            Globales.mp_turno = Globales.mp_turnos = 1;
            Globales.mp_turno_abierto = true;
            Globales.mp_autorizadas = "1";
            Globales.mp_version = Globales.mp_clave = Globales.mp_giro = Globales.mp_fechaprueba1 = Globales.mp_fechaprueba2 = "";
            Globales.mp_serie1 = Llave;
            Globales.mp_imprime_ticket = false;
            Globales.m_archivokeybytes = null;
        }

        /// <summary>
        /// Deletes recursively; tests that open SQLite files here clear the connection pools first,
        /// since an open file could block the delete.
        /// </summary>
        public void Dispose() => Directory.Delete(carpeta, true);

        /// <summary>
        /// Fails the test at once, showing the statement, when function.ejecuta reports failure, so
        /// a bad INSERT in setup never shows up as a wrong total later.
        /// </summary>
        static void Sql(string sql) => Assert.True(function.ejecuta(sql), sql);

        /// <summary>The rows of sql, values joined with "|" (dates as dd/MM/yyyy), rows with ";".</summary>
        static string Filas(string sql) => string.Join(";", Apoyo.Sql(sql).Rows.Cast<DataRow>().Select(r => string.Join("|",
            r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("dd/MM/yyyy") : Convert.ToString(v)))));

        /// <summary>
        /// Reaches a named member of a form through Apoyo.Campo; the fields tests read are looked
        /// up by name rather than through the form's public surface.
        /// </summary>
        static T C<T>(object f, string campo) => Apoyo.Campo<T>(f, campo);

        /// <summary>Types into f's boxes: pares holds box, text, box, text…</summary>
        static void Texto(Form f, params string[] pares)
        {
            // Pairs are read two at a time, so an odd count would index past the end.
            for (int i = 0; i < pares.Length; i += 2)
                C<Control>(f, pares[i]).Text = pares[i + 1];
        }

        static void Clic(Form f, string boton) => C<Button>(f, boton).PerformClick();

        /// <summary>
        /// Takes an already configured form when given one (e.g. with m_folio set), otherwise makes
        /// a new one; showing it builds its controls before the test touches them.
        /// </summary>
        static T Abre<T>(T f = null) where T : Form, new()
        {
            f = f ?? new T();
            f.Show();
            return f;
        }

        /// <summary>
        /// The value cost is fixed at 10 for every article; existencia1 starts at 0 unless a test
        /// changes it.
        /// </summary>
        static void Articulo(string codigo, double existencia, double costopromedio, string grupo = "") =>
            Sql("INSERT INTO articulos (codigo, descripcion, unidad, grupo, existencia, existencia1, costopromedio, precio) VALUES ('"
                + codigo + "', 'ART " + codigo + "', 'PZA', '" + grupo + "', " + existencia + ", 0, " + costopromedio + ", 10)");

        /// <summary>A sale of till 1, shift 1: lineas are triples codigo, cantidad, precio.</summary>
        static void Venta(int folio, string serie, string forma, string fecha, params object[] lineas)
        {
            // Each line is also written with costopromedio 4 and factorinventario 1. The total is
            // accumulated so the complement row matches the lines: lines A1,2,12.5 and A2,1,55
            // give 2*12.5 + 1*55 = 80.
            double total = 0;
            for (int i = 0; i < lineas.Length; i += 3)
            {
                Sql("INSERT INTO caja (folio, serie, fecha, codigo, descripcion, cantidad, precio, descuento, iva, usuario, costopromedio, turno, caja, factorinventario, fechasistema) VALUES ("
                    + folio + ", '" + serie + "', '" + fecha + "', '" + lineas[i] + "', 'ART " + lineas[i] + "', " + lineas[i + 1] + ", " + lineas[i + 2] + ", 0, 0, 'ADMIN', 4, 1, 1, 1, '" + fecha + "')");
                total += Convert.ToDouble(lineas[i + 1]) * Convert.ToDouble(lineas[i + 2]);
            }
            // The whole total goes in as efectivo, total and cobrado at once, whatever forma says.
            Sql("INSERT INTO cajacomplemento (folio, serie, clave, efectivo, formapago, total, cobrado) VALUES (" + folio + ", '" + serie + "', 0, " + total + ", '" + forma + "', " + total + ", " + total + ")");
        }

        /// <summary>The shift opened this morning with 500, as login finds it.</summary>
        static void TurnoAbierto()
        {
            // Opening cash is 500, so a closing with only a 25 sale in cash expects 525 at the
            // end.
            Sql("INSERT INTO resumenturno (caja, fecha, turno, usuario, fechasistemainicio, cajainicial) VALUES (1, '" + Hoy + "', 1, 'ADMIN', '" + Hoy + " 08:00:00', 500)");
            // Reloads company and shift data into the globals so the tools see the shift row just
            // inserted.
            new Globales().datos_empresa();
        }

        /// <summary>
        /// Runs accion; each modal window that opens meanwhile is handed once to responder (posted,
        /// so that the windows it opens in turn are answered too) and closed if it is left open.
        /// Message boxes are recorded in avisos and answered from respuestas, then with OK.
        /// </summary>
        void Dialogos(Action accion, Action<Form> responder, params DialogResult[] respuestas)
        {
            // Answers are consumed only by message boxes, in the order they open; once the queue
            // is empty every further box gets OK.
            var cola = new Queue<DialogResult>(respuestas);
            var vistos = new HashSet<Form>();
            ExceptionDispatchInfo error = null;
            // A Windows Forms timer, so its ticks run on the UI thread even while a modal loop
            // started by accion is running; 50 ms is the polling interval.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // LastOrDefault picks the most recently opened window that has not been handled
                // yet, and vistos keeps each one from being handled twice.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !vistos.Contains(x));
                if (f == null)
                    return;
                vistos.Add(f);
                ventanas.Add(f.GetType().Name);
                // Message boxes are answered by setting DialogResult directly, which ends their
                // modal loop without any click; responder never sees them.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    avisos.Add(C<string>(f, "msgbox_text"));
                    f.DialogResult = cola.Count > 0 ? cola.Dequeue() : DialogResult.OK;
                    return;
                }
                // Posting lets the tick return at once; if responder opened a nested modal inside
                // the tick, this timer would not get to answer it.
                f.BeginInvoke((Action)delegate
                {
                    // Only the first failure is kept; the window is still closed afterwards so the
                    // surrounding modal loop can end and accion can return.
                    try { if (responder != null) responder(f); }
                    catch (Exception e) { error = error ?? ExceptionDispatchInfo.Capture(e); }
                    if (!f.IsDisposed && f.Visible)
                        f.Close();
                });
            };
            // Started before accion so the first dialog it opens is already watched.
            t.Start();
            try { accion(); }
            finally
            {
                t.Dispose();
                // Disposed here: Mono's finalizer of a dialog with an owner crashes the process.
                foreach (Form f in vistos)
                    f.Dispose();
            }
            // Rethrown after cleanup, keeping the original stack, so an assertion failing inside a
            // responder fails the test instead of being lost on the UI thread.
            if (error != null)
                error.Throw();
        }

        /// <summary>Clicks boton of the tools menu, answering the windows it opens.</summary>
        void Menu(string boton, Action<Form> responder, params DialogResult[] respuestas)
        {
            // The tools window is shown modelessly, so Dialogos only picks up what the button
            // opens, not the menu itself.
            var h = Abre<formHerramientas>();
            Dialogos(C<Button>(h, boton).PerformClick, responder, respuestas);
            // A button may already have closed the tools window, hence the check before closing
            // it.
            if (!h.IsDisposed)
                h.Close();
        }

        static void Desbloquea(Form d)
        {
            // When the unlock window guards the configuration (m_configuracion) it takes the
            // serial in Llave; otherwise the administrator password set up in the constructor.
            formDesbloquear f = (formDesbloquear)d;
            f.t_usuario.Text = "ADMIN";
            f.t_password.Text = f.m_configuracion ? Llave : "1234";
            Clic(f, "b_aceptar");
        }

        /// <summary>
        /// The password box is named t_clave in some forms, hence the optional name.
        /// </summary>
        static void Credenciales(Form f, string clave = "t_password")
        {
            Texto(f, "t_usuario", "ADMIN", clave, "1234");
        }

        /// <summary>
        /// One cash sale of 2 x 12.5 = 25 on 500 opening cash: closing expects ventas 25 and
        /// cajafinal 525. With the default number of shifts the next shift is turn 1 of tomorrow.
        /// The three answers go to the message boxes in order, and the second box carries the
        /// success text.
        /// </summary>
        [Fact]
        public void CierreDelTurnoGuardaElResumenYPasaAlDiaSiguiente()
        {
            Venta(1, "", "EFECTIVO", Hoy, "A1", 2, 12.5);
            TurnoAbierto();
            Menu("b_herramientas_cierre", d => { Credenciales(d); Clic(d, "b_aceptar"); }, DialogResult.OK, DialogResult.OK, DialogResult.Cancel);
            Assert.Equal("25|525|True", Filas("SELECT ventas, cajafinal, cerrado FROM resumenturno"));
            Assert.Equal(DateTime.Today.AddDays(1).ToString("dd/MM/yyyy") + "|1", Filas("SELECT fecha1, turno1 FROM turno"));
            Assert.False(Globales.mp_turno_abierto);
            Assert.Equal("El cierre de la fecha " + Hoy + "   Turno 1 se realizó con éxito", avisos[1]);
        }

        /// <summary>
        /// Only sales of till 1, shift 1 count: folio 8 moves to till 2 and folio 9 to shift 2, and
        /// the 300 expense of shift 2 is left out.
        /// </summary>
        [Fact]
        public void CierreSumaCadaFormaDePagoDelTurnoYLaCajaYSoloElEfectivoQueEntraYSale()
        {
            // Nine sales, one per pair of forma and importe, with folios 1 to 9.
            string[] formas = { "EFECTIVO", "CREDITO", "TARJETA CREDITO", "TARJETA DEBITO", "CHEQUE", "TRANSFERENCIA", "EFECTIVO", "EFECTIVO", "CREDITO" };
            double[] importes = { 100, 30, 20, 15, 10, 5, 8, 1000, 2000 };
            for (int i = 0; i < formas.Length; i++)
                Venta(i + 1, "", formas[i], Hoy, "A1", 1, importes[i]);
            Sql("UPDATE caja SET canceladofecha = '" + Hoy + "', canceladoturno = 1 WHERE folio = 7");
            // A credit sale and a cancelled one at 10% off count what they charged, as the sales do.
            Sql("UPDATE caja SET descuento = 10 WHERE folio IN (2, 7)");
            Sql("UPDATE caja SET caja = 2 WHERE folio = 8");
            Sql("UPDATE caja SET turno = 2 WHERE folio = 9");
            Sql("INSERT INTO cobranza (folio, serie, fecha, importe, caja, turno, formapago) VALUES (1, '', '" + Hoy + "', 40, 1, 1, 'EFECTIVO'), (2, '', '" + Hoy + "', 99, 1, 1, 'TARJETA CREDITO')");
            Sql("INSERT INTO pagos (folio, fecha, turno, caja, importe, formapago) VALUES (1, '" + Hoy + "', 1, 1, 25, 'EFECTIVO'), (2, '" + Hoy + "', 1, 1, 70, 'CHEQUE')");
            Sql("INSERT INTO egresos (caja, fecha, turno, concepto, importe) VALUES (1, '" + Hoy + "', 1, 'LUZ', 12), (1, '" + Hoy + "', 2, 'AGUA', 300)");
            // Occupied tables only block a closing when the business is a restaurant.
            Sql("INSERT INTO mesasocupadas (mesa) VALUES ('3'), ('7')");
            // With two shifts a day, closing turn 1 moves to turn 2 of the same day instead of the
            // next day.
            Sql("UPDATE opciones SET turnos = 2");
            TurnoAbierto();
            // Traced: ventas is every form of payment, 100 + 27 + 20 + 15 + 10 + 5 + 7.2 = 184.2.
            // The total is opening cash plus cash sales, 500 + 100 + 7.2 = 607.2. Final cash adds
            // only the cash collection (40, not the 99 by card), takes away only the cash payment
            // (25, not the 70 cheque), the 12 expense and the 7.2 cancelled, which gives 607.2 +
            // 40 - 25 - 12 - 7.2 = 603.
            Globales.mp_giro = "RESTAURANT";
            var f = Abre<formHerramientasCierre>();
            string[] cajas = { "t_caja_inicial", "t_ventas", "t_ventascredito", "t_ventastarjetacredito", "t_ventastarjetadebito", "t_ventascheque",
                "t_ventastransferencia", "t_cobranza", "t_pagos", "t_egresos", "t_cancelacion", "t_total", "t_caja_final" };
            Assert.Equal("500.00|184.20|27.00|20.00|15.00|10.00|5.00|40.00|25.00|12.00|7.20|607.20|603.00", string.Join("|", cajas.Select(c => C<TextBox>(f, c).Text)));
            Credenciales(f);
            // With no answers given, the only box (tables 3 and 7 occupied) gets OK and nothing is
            // saved.
            Dialogos(() => Clic(f, "b_aceptar"), null);
            Assert.Equal("No es posible cerrar turno, las mesas 3, 7 aún estan ocupadas", avisos.Single());
            f.Close();
            Globales.mp_giro = "";
            // Back to a non-restaurant business, a new window proceeds with the same figures.
            f = Abre<formHerramientasCierre>();
            Credenciales(f);
            Dialogos(() => Clic(f, "b_aceptar"), null, DialogResult.OK, DialogResult.OK, DialogResult.Cancel);
            Assert.Equal("184.2|12|603|True", Filas("SELECT ventas, egresos, cajafinal, cerrado FROM resumenturno"));
            Assert.Equal(Hoy + "|2", Filas("SELECT fecha1, turno1 FROM turno"));
        }

        [Fact]
        public void RespaldoYRestauracion()
        {
            // The backup is written into the empty test folder, so the single file found there is
            // the backup.
            Menu("b_herramientas_respaldo", d => { Texto(d, "t_ruta", carpeta); Clic(d, "b_respaldar"); });
            string respaldo = Directory.GetFiles(carpeta).Single();
            Assert.StartsWith("TeldaLor_", Path.GetFileName(respaldo));
            Sql("INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('DESPUES', 'x', 'VENDEDOR')");
            string otro = Path.Combine(carpeta, "otro.accdb");
            // A file that is not a database is offered first, to check that a restore refuses it.
            File.WriteAllText(otro, "no es una base de datos");
            // The first box (rejection) gets OK and the second, the confirmation, gets Yes; the
            // user added after the backup must then be gone.
            Menu("b_herramientas_recuperar", d =>
            {
                Texto(d, "t_archivo", otro);
                Clic(d, "b_restaurar");
                Texto(d, "t_archivo", respaldo);
                Clic(d, "b_restaurar");
            }, DialogResult.OK, DialogResult.Yes);
            Assert.Equal("El archivo seleccionado no es un respaldo de TeldaLor.", avisos[1]);
            Assert.Equal("ADMIN", Filas("SELECT usuario FROM usuarios"));
        }

        [Fact]
        public void CancelarUnaLineaDeUnaVenta()
        {
            Articulo("A1", 10, 4);
            Articulo("A2", 5, 40);
            Venta(7, "", "EFECTIVO", Hoy, "A1", 2, 12.5, "A2", 1, 55);
            // The first window asks for the sale (its default data reaches folio 7 here) and opens
            // the lines window on b_cancelar; the responder marks the first line there and signs
            // before cancelling.
            Menu("b_herramientas_cancelar", d =>
            {
                if (d is formHerramientasCancelarVentaArticulos)
                {
                    DataGridView g = C<DataGridView>(d, "dgv_articulos");
                    g.CurrentCell = g.Rows[0].Cells[1];
                    Apoyo.Llama(d, "dgv_articulos_DoubleClick", g, EventArgs.Empty);
                    Credenciales(d, "t_clave");
                }
                Clic(d, "b_cancelar");
            }, DialogResult.Yes);
            // The two message boxes are the confirmation, answered Yes, and the result.
            Assert.Equal(new[] { "formHerramientasCancelcarVenta", "formHerramientasCancelarVentaArticulos", "MessageBoxForm", "MessageBoxForm" }, ventanas);
            Assert.Equal("A1|" + Hoy + "|1;A2||", Filas("SELECT codigo, canceladofecha, canceladocaja FROM caja ORDER BY codigo"));
            Assert.Equal("12;5", Filas("SELECT existencia FROM articulos ORDER BY codigo"));
            Assert.Equal("55", Filas("SELECT total FROM cajacomplemento"));
        }

        [Fact]
        public void CancelarDevuelveLasPiezasDeCadaCajaASuLoteYPromediaElCosto()
        {
            // 6 pieces plus existencia1 4 at cost 10, a lot with 1 piece, and a sale of folio 9
            // serie B with one live line (2 boxes of 12, cost 5 each) and one line cancelled
            // beforehand.
            Articulo("CJ", 6, 10);
            Sql("UPDATE articulos SET existencia1 = 4");
            string lote = DateTime.Today.AddDays(30).ToString("dd/MM/yyyy");
            Sql("INSERT INTO caducidad (codigo, fecha, cantidad) VALUES ('CJ', '" + lote + "', 1)");
            Venta(9, "B", "EFECTIVO", Hoy, "CJ", 2, 120, "CJ", 1, 120);
            Sql("UPDATE caja SET factorinventario = 12, costopromedio = 5, fechacaducidad = '" + lote + "' WHERE cantidad = 2");
            Sql("UPDATE caja SET canceladofecha = '" + Hoy + "', canceladoturno = 1 WHERE cantidad = 1");
            var f = Abre(new formHerramientasCancelarVentaArticulos { m_folio = "9", m_serie = "B" });
            DataGridView g = C<DataGridView>(f, "dgv_articulos");
            // Setting CurrentCell does not raise the double click, so the handler is called
            // directly to mark the row.
            Action<int> marca = i => { g.CurrentCell = g.Rows[i].Cells[1]; Apoyo.Llama(f, "dgv_articulos_DoubleClick", g, EventArgs.Empty); };
            // Row 1 is the line already cancelled: it shows Cancelado and the count to cancel
            // stays 0, so the first attempt only warns that nothing was chosen.
            marca(1);
            Assert.Equal("Cancelado|0", g.Rows[1].Cells["cancelar"].Value + "|" + C<TextBox>(f, "t_para_cancelar").Text);
            Dialogos(() => Clic(f, "b_cancelar"), null);
            marca(0);
            // A wrong password must stop the cancellation with stock untouched at 6.
            Texto(f, "t_usuario", "ADMIN", "t_clave", "mala");
            Dialogos(() => Clic(f, "b_cancelar"), null);
            Assert.Equal("6", Filas("SELECT existencia FROM articulos"));
            Texto(f, "t_clave", "1234");
            Dialogos(() => Clic(f, "b_cancelar"), null, DialogResult.Yes);
            Assert.Equal(new[] { "Tiene que elegir al menos 1 producto", "La contraseña del usuario es incorrecta.", "¿Realmente desea cancelar 1 productos?", "Se cancelaron los productos de manera exitosa" }, avisos);
            DataRow a = Apoyo.Sql("SELECT existencia, existencia1, costopromedio FROM articulos").Rows[0];
            // 2 boxes x 12 = 24 pieces return: existencia 6 + 24 = 30, existencia1 stays 4. The
            // cost is weighted by all 10 pieces held before: (10*10 + 24*5) / 34.
            Assert.Equal("30|4", a["existencia"] + "|" + a["existencia1"]);
            Assert.Equal((10 * 10 + 24 * 5) / 34.0, Convert.ToDouble(a["costopromedio"]), 6);
            // The returned 24 pieces go back to the lot the line sold from: 1 + 24 = 25.
            Assert.Equal("25", Filas("SELECT cantidad FROM caducidad"));
            Assert.Equal("0", Filas("SELECT total FROM cajacomplemento"));
        }

        /// <summary>
        /// Writes a self-signed RSA certificate in DER form and its private key as an encrypted
        /// PKCS#8 structure under clave, the two files the configuration window loads.
        /// </summary>
        static void Csd(string cer, string key, string clave)
        {
            var generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            AsymmetricCipherKeyPair par = generador.GenerateKeyPair();
            var x = new X509V3CertificateGenerator();
            // The serial number is the ASCII bytes of this digit string; the test expects the
            // stored serial to read back as the same text.
            x.SetSerialNumber(new Org.BouncyCastle.Math.BigInteger(1, Encoding.ASCII.GetBytes("30001000000500003416")));
            x.SetIssuerDN(new X509Name("CN=EMPRESA DE PRUEBA SA DE CV"));
            x.SetSubjectDN(new X509Name("CN=EMPRESA DE PRUEBA SA DE CV"));
            x.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            x.SetNotAfter(DateTime.UtcNow.AddYears(1));
            x.SetPublicKey(par.Public);
            File.WriteAllBytes(cer, x.Generate(new Asn1SignatureFactory("SHA256WITHRSA", par.Private)).GetEncoded());
            // Password-based encryption with a fixed salt and 2048 iterations; the window has to
            // open it with the same clave.
            File.WriteAllBytes(key, EncryptedPrivateKeyInfoFactory.CreateEncryptedPrivateKeyInfo("PBEwithSHA-1and3-keyTripleDES-CBC",
                clave.ToCharArray(), new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 2048, par.Private).GetEncoded());
        }

        [Fact]
        public void ConfiguracionConCertificadoYLlaveDelCsd()
        {
            // The regime combo is filled from the SAT catalogues, so they are created before the
            // window opens.
            function.CreaCatalogosSAT();
            string cer = Path.Combine(carpeta, "prueba.cer"), key = Path.Combine(carpeta, "prueba.key");
            Csd(cer, key, "12345678a");
            // The file explorer opens twice, once per button (certificate, then key); each time
            // the folder is typed, Enter lists it, and the first entry is taken.
            Menu("b_herramientas_configuracion", d =>
            {
                if (d is formDesbloquear)
                    Desbloquea(d);
                else if (d is formExploradorArchivos)
                {
                    Texto(d, "t_carpeta", carpeta);
                    // Enter in the folder box is what lists the files, so the key press is fed to
                    // the handler directly.
                    Apoyo.Llama(d, "t_carpeta_KeyPress", null, new KeyPressEventArgs('\r'));
                    C<ListBox>(d, "lb_archivos").SelectedIndex = 0;
                    Clic(d, "b_aceptar");
                }
                else
                {
                    Clic(d, "b_abrircertificado");
                    Texto(d, "t_passwordllave", "12345678a");
                    Clic(d, "b_abrirllave");
                    Texto(d, "t_rfc", "PEPX000101AB1");
                    C<ComboBox>(d, "cb_regimen").SelectedIndex = 0;
                    Credenciales(d);
                    Clic(d, "b_aceptar");
                }
            });
            Assert.Equal(new[] { "formDesbloquear", "formHerramientasConfiguracion", "formExploradorArchivos", "formExploradorArchivos", "MessageBoxForm", "MessageBoxForm" }, ventanas);
            Assert.Equal(new[] { "Llave privada cargada con éxito.", "Los datos se guardaron con éxito." }, avisos);
            DataRow e = Apoyo.Sql("SELECT * FROM empresa").Rows[0];
            // Only file names are stored for the certificate and key, while their full bytes go in
            // archivocer and archivokey; the certificate's serial also lands in the history table.
            Assert.Equal("PEPX000101AB1|prueba.cer|prueba.key|12345678a|30001000000500003416|601",
                string.Join("|", new[] { "rfc", "certificado", "llave", "passwordkey", "certificadoserie", "regimen1" }.Select(c => e[c])));
            Assert.Equal(File.ReadAllBytes(cer), (byte[])e["archivocer"]);
            Assert.Equal(File.ReadAllBytes(key), (byte[])e["archivokey"]);
            Assert.Equal("30001000000500003416", Filas("SELECT certificadoserie FROM historialcertificados"));
        }

        [Fact]
        public void OpcionesDelTicketYLaImpresoraDeCadaCaja()
        {
            // Till 2 is active, so the ticket printer and font are stored in impresora2 and
            // fuente2, and till 1's columns keep an empty printer and Default font.
            Globales.mp_caja = "2";
            Menu("b_herramientas_opciones", d =>
            {
                C<CheckBox>(d, "ch_imprimir_tickets").Checked = true;
                Texto(d, "t_observaciones", "GRACIAS POR SU COMPRA", "t_impresora_tickets", "TicketPDF", "cb_turnos", "2");
                C<ComboBox>(d, "cb_fuente").SelectedIndex = 2;
                Clic(d, "b_aceptar");
            });
            // Font index 2 is expected to be stored as Lucida Console 8.5, and the globals must
            // change at once without a restart.
            Assert.Equal("True|GRACIAS POR SU COMPRA|TicketPDF|Lucida Console 8.5||Default|2",
                Filas("SELECT imprimirtira, observaciones1, impresora2, fuente2, impresora1, fuente1, turnos FROM opciones"));
            Assert.True(Globales.mp_imprime_ticket);
            Assert.Equal("TicketPDF|Lucida Console 8.5|2", Globales.mp_impresoraticket + "|" + Globales.mp_fuente_ticket + "|" + Globales.mp_turnos);
        }

        /// <summary>
        /// The permission boxes of the options window, in the order they are read back.
        /// </summary>
        static readonly string[] Permisos = { "ch_articulos", "ch_grupos", "ch_proveedores", "ch_existencias", "ch_faltantes", "ch_costeo_inventario",
            "ch_resumen_ventas", "ch_concentrados_ventas", "ch_cierre_diario", "ch_cancelacion_ventas", "ch_respaldo", "ch_restaurar", "ch_inventario" };

        [Fact]
        public void LosPermisosDelVendedorSonElProductoDeSusPrimos()
        {
            // Three boxes checked are stored as one number, 1426, in opciones and the global;
            // reopening checks exactly those three again.
            var f = Abre<formHerramientasOpciones>();
            foreach (string c in new[] { "ch_articulos", "ch_cierre_diario", "ch_respaldo" })
                C<CheckBox>(f, c).Checked = true;
            Clic(f, "b_aceptar");
            Assert.Equal("1426", Filas("SELECT autorizadas FROM opciones"));
            Assert.Equal("1426", Globales.mp_autorizadas);
            f = Abre<formHerramientasOpciones>();
            Assert.Equal(new[] { "ch_articulos", "ch_cierre_diario", "ch_respaldo" }, Permisos.Where(c => C<CheckBox>(f, c).Checked));
            f.Close();
            // As a seller, backup is allowed and opens directly; restore and cancellation are not
            // and ask for an unlock first. With no responder the unlock window closes unanswered,
            // so the cancellation window never opens.
            Globales.mp_tipousuario = "VENDEDOR";
            Menu("b_herramientas_respaldo", null);
            Menu("b_herramientas_recuperar", d => { if (d is formDesbloquear) Desbloquea(d); });
            Menu("b_herramientas_cancelar", null);
            Assert.Equal(new[] { "formHerramientasRespaldo", "formDesbloquear", "formHerramientasRestauracion", "formDesbloquear" }, ventanas);
        }

        [Fact]
        public void LosCodigosDelCajonSeGuardanCodificadosYSeLeenIgual()
        {
            // One code per drawer box, including an empty one; 9999 has four digits and is
            // expected back as 999.
            string[] cajones = { "t_cajon1", "t_cajon2", "t_cajon3", "t_cajon4", "t_cajon5" }, codigos = { "0", "27", "9999", "", "5" };
            var f = Abre<formHerramientasOpciones>();
            for (int i = 0; i < cajones.Length; i++)
            {
                Texto(f, cajones[i], codigos[i]);
                // Setting Text does not raise Leave, so each box's Leave handler is called by
                // hand.
                Apoyo.Llama(f, cajones[i] + "_Leave", null, EventArgs.Empty);
            }
            Clic(f, "b_aceptar");
            // Five codes are saved as one string of 15 capital letters, three per box.
            Assert.Matches("^[A-Z]{15}$", Filas("SELECT cajondinero FROM opciones"));
            f = Abre<formHerramientasOpciones>();
            Assert.Equal(new[] { "0", "27", "999", "", "5" }, cajones.Select(c => C<TextBox>(f, c).Text));
            f.Close();
        }

        [Fact]
        public void AltaDeUnUsuarioConSuClaveCodificada()
        {
            string lista = null;
            // b_agregar opens the new-user window as a nested modal; PerformClick returns only
            // after that window closes, so the grid read next already holds the new user.
            Menu("b_herramientas_seguridad", d =>
            {
                if (d is formHerramientasSeguridad)
                {
                    Clic(d, "b_agregar");
                    lista = string.Join(";", C<DataGridView>(d, "dgv_usuarios").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["usuario"].Value + "|" + r.Cells["tipousuario"].Value));
                    return;
                }
                Texto(d, "t_usuario", "ANA", "t_password", "abc", "t_password2", "abc");
                C<ComboBox>(d, "cb_tipousuario").SelectedItem = "VENDEDOR";
                Clic(d, "b_aceptar");
            });
            Assert.Equal("ADMIN|ADMINISTRADOR;ANA|VENDEDOR", lista);
            // The stored password is expected to equal Codifica of the plain text, differ from it,
            // and decode back to it.
            string clave = Filas("SELECT clave FROM usuarios WHERE usuario = 'ANA'");
            Assert.Equal(function.Codifica("abc"), clave);
            Assert.NotEqual("abc", clave);
            Assert.Equal("abc", function.Decodifica(clave));
        }

        [Fact]
        public void ElAdminModificaAUnMeseroYConservaSuTipo()
        {
            // As a restaurant, waiters (MESERO) exist; accepting the edit window unchanged must
            // not reset the type.
            Globales.mp_giro = "RESTAURANT";
            Sql("INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('LUIS', '" + function.Codifica("x") + "', 'MESERO')");
            Menu("b_herramientas_seguridad", d =>
            {
                if (d is formHerramientasSeguridad)
                {
                    DataGridView g = C<DataGridView>(d, "dgv_usuarios");
                    g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["usuario"].Value.ToString() == "LUIS").Cells["usuario"];
                    Clic(d, "b_modificar");
                    return;
                }
                Clic(d, "b_aceptar");
            });
            Assert.Equal("MESERO", Filas("SELECT tipousuario FROM usuarios WHERE usuario = 'LUIS'"));
        }

        [Fact]
        public void ElCambioDeCodigoLlegaATodasSusTablasYNoJuntaArticulos()
        {
            // Every table that stores an article code gets one row with A1, so a change that
            // missed any table would show there.
            string[] tablas = { "articulos", "ajustarinventario", "barra", "caducidad", "caja", "compraarticulos", "cuentasabiertas", "facturaarticulos",
                "facturaventaarticulos", "imprimearticulos", "movimientosarticulos", "resurtir", "traspasos" };
            Articulo("B2", 1, 1);
            foreach (string t in tablas)
                Sql("INSERT INTO " + t + " (codigo) VALUES ('A1')");
            Menu("b_herramientas_codigos", d =>
            {
                // Each call types both codes and accepts in the same open window, so the three
                // attempts share it.
                Action<string, string> cambia = (actual, nuevo) => { Texto(d, "t_codigo_actual", actual, "t_nuevo_codigo", nuevo); Clic(d, "b_aceptar"); };
                cambia("A1", "B2");
                cambia("ZZ", "N1");
                // After the refused changes (B2 already exists, ZZ does not) the articles must
                // still be A1 and B2.
                Assert.Equal("A1;B2", Filas("SELECT codigo FROM articulos ORDER BY codigo"));
                cambia("A1", "N1");
            });
            Assert.Equal(new[] { "Ya existe un artículo con el código B2", "No existe el código ZZ", "El código A1 fue sustituido por el código N1" }, avisos);
            foreach (string t in tablas)
                Assert.Equal(t + " 1|0", t + " " + Filas("SELECT SUM(codigo = 'N1'), SUM(codigo = 'A1') FROM " + t));
        }

        [Fact]
        public void DepurarBorraLosMovimientosAnterioresALaFecha()
        {
            // The old credit sale (three years back) lies before the one-year cutoff, the cash
            // sale of today after it.
            Venta(2, "A", "CREDITO", Antes, "A1", 1, 15);
            Venta(7, "", "EFECTIVO", Hoy, "A1", 2, 10);
            // This collection is dated two days back, yet the test expects it gone along with sale
            // 2 of serie A.
            Sql("INSERT INTO cobranza (folio, serie, clave, fecha, importe, caja) VALUES (2, 'A', 1, '" + DateTime.Today.AddDays(-2).ToString("dd/MM/yyyy") + "', 15, 1)");
            Sql("INSERT INTO compras (folio, fecha, clave) VALUES (1, '" + Antes + "', 1), (2, '" + Hoy + "', 1)");
            Sql("INSERT INTO compraarticulos (folio, codigo, cantidad, precio) VALUES (1, 'A1', 10, 10), (2, 'A1', 4, 10)");
            Sql("INSERT INTO egresos (caja, fecha, turno, concepto, importe) VALUES (1, '" + Antes + "', 1, 'LUZ', 300)");
            Sql("INSERT INTO resumenturno (caja, fecha, turno, usuario, cajainicial) VALUES (1, '" + Antes + "', 1, 'ADMIN', 100), (1, '" + Hoy + "', 1, 'ADMIN', 100)");
            // Purges up to one year ago; the confirmation box is answered Yes.
            Menu("b_herramientas_depurar", d => { C<DateTimePicker>(d, "dtp_fecha").Value = DateTime.Today.AddYears(-1); Clic(d, "b_depurar"); }, DialogResult.Yes);
            // Of each table only today's rows remain: sale 7 and purchase 2 with its line, with no
            // collections or expenses left.
            Assert.Equal("7|7|0|2|2|0|" + Hoy, Filas("SELECT (SELECT GROUP_CONCAT(folio) FROM caja), (SELECT GROUP_CONCAT(folio) FROM cajacomplemento), (SELECT COUNT(*) FROM cobranza), "
                + "(SELECT GROUP_CONCAT(folio) FROM compras), (SELECT GROUP_CONCAT(folio) FROM compraarticulos), (SELECT COUNT(*) FROM egresos), (SELECT fecha FROM resumenturno)"));
        }

        [Fact]
        public void ExportaLasCuentasDeUnaRutaPorBluetooth()
        {
            Sql("INSERT INTO rutas VALUES (1, 'CENTRO'), (2, 'NORTE')");
            Sql("INSERT INTO cuentas VALUES (1, 100, 'M-1', 'HIDALGO', '12', 'JUAN', 'PEREZ', NULL), (1, 101, 'M-2', 'JUAREZ', '3', 'ANA', 'LOPEZ', NULL), "
                + "(1, 102, 'M-9', 'JUAREZ', '5', 'LUIS', 'BAJA', '" + Antes + "'), (2, 200, 'M-3', 'NORTE', '9', 'LUIS', 'DIAZ', NULL)");
            // The variable points the export at the test folder instead of a device; it is cleared
            // even if the export fails.
            Environment.SetEnvironmentVariable("TELDALOR_BLUETOOTH_DIR", carpeta);
            try
            {
                Menu("b_exportar", d =>
                {
                    DataGridView g = C<DataGridView>(d, "GridExportar");
                    // Double-clicking the first row picks route 1 for export.
                    g.CurrentCell = g.Rows[0].Cells[1];
                    Apoyo.Llama(d, "GridExportar_DoubleClick", g, EventArgs.Empty);
                    C<CheckBox>(d, "o_bluetooth").Checked = true;
                    Clic(d, "b_exportar");
                });
            }
            finally { Environment.SetEnvironmentVariable("TELDALOR_BLUETOOTH_DIR", null); }
            Assert.Equal("Se exportaron los datos correctamente", avisos.Single());
            string[] recibido = File.ReadAllLines(Directory.GetFiles(carpeta).Single());
            // The received file is the database's name, its length in bytes, then base64 lines
            // that decode back to the file.
            byte[] archivo = recibido.Skip(2).SelectMany(Convert.FromBase64String).ToArray();
            Assert.Equal("TeldaLor.sqlite|" + archivo.Length, recibido[0] + "|" + recibido[1]);
            string copia = Path.Combine(carpeta, "copia.sqlite");
            File.WriteAllBytes(copia, archivo);
            // Route 1 exports accounts 100 and 101 with names joined; account 102, with a date in
            // its last column, and route 2 are left out, and the info table gets one row.
            using (var con = new SQLiteConnection("Data Source=" + copia))
            {
                con.Open();
                Assert.Equal("1|100|M-1|JUAN PEREZ;1|101|M-2|ANA LOPEZ;1", new SQLiteCommand("SELECT GROUP_CONCAT(ruta || '|' || cuenta || '|' || medidor || '|' || nombre, ';') || ';' || (SELECT COUNT(*) FROM info) FROM lecturas", con).ExecuteScalar());
            }
            // Releases pooled connections so the copy can be deleted with the folder.
            SQLiteConnection.ClearAllPools();
        }

        [Fact]
        public void AsignaLasClavesSatDeUnGrupo()
        {
            function.CreaCatalogosSAT();
            // ABA has both SAT codes, LIM none; only ABA's two articles must receive them, and the
            // message counts 2.
            Sql("INSERT INTO grupos (grupo, descripcion, porcentaje, claveproductosat, claveunidadsat) VALUES ('ABA', 'ABARROTES', 0, '01010101', 'H87'), ('LIM', 'LIMPIEZA', 0, '', '')");
            Articulo("G1", 1, 1, "ABA");
            Articulo("G2", 1, 1, "ABA");
            Articulo("J1", 1, 1, "LIM");
            Menu("b_codigos_sat", d =>
            {
                C<ComboBox>(d, "cb_grupo").SelectedIndex = 1;
                Clic(d, "b_todos");
                Clic(d, "b_asignar");
            });
            Assert.Equal("G1|01010101|H87;G2|01010101|H87;J1||", Filas("SELECT codigo, claveproductosat, claveunidadsat FROM articulos ORDER BY codigo"));
            Assert.Equal("Se asignaron las claves a 2 artículos.", avisos.Single());
        }

        [Fact]
        public void ImportaLaBaseDeDatosAnterior()
        {
            // The old database lives in the program folder under this name; any stale copy is
            // deleted first.
            string antigua = Path.Combine(Globales.DirectorioActual, "cajaunocfdi.mdb");
            File.Delete(antigua);
            function.creabd(antigua);
            using (var con = new SQLiteConnection("Data Source=" + antigua))
            {
                con.Open();
                // Columns of the last version that the import reads.
                new SQLiteCommand("ALTER TABLE caja ADD iepsporcentaje DOUBLE; ALTER TABLE compraarticulos ADD serie TEXT; ALTER TABLE compraarticulos ADD iepsporcentaje DOUBLE;" +
                    "INSERT INTO grupos (grupo, descripcion, porcentaje) VALUES ('G1', 'BEBIDAS', 0);" +
                    "INSERT INTO articulos (codigo, descripcion, precio, iva, grupo, sininventario, caducidad, consumointerno) VALUES ('A1', 'CAFE', 12.5, 16, 'G1', 0, 0, 0);" +
                    "INSERT INTO caja (folio, fecha, codigo, descripcion, cantidad, precio, consumointerno, caja) VALUES (10000005, '2018-03-01', 'A1', 'CAFE', 2, 12.5, 0, 1), (9, '2016-03-01', 'A1', 'CAFE', 1, 12.5, 0, 1);" +
                    "INSERT INTO cajacomplemento (folio, clave, formapago, total) VALUES (10000005, 0, 'EFECTIVO', 25);" +
                    "INSERT INTO egresos (caja, fecha, turno, concepto, importe) VALUES (1, '2018-03-01', 2, 'LUZ', 300)", con).ExecuteNonQuery();
            }
            SQLiteConnection.ClearAllPools();
            // An article already present must be replaced by the imported one.
            Articulo("VIEJO", 1, 1);
            try
            {
                Menu("b_importar_datos", Desbloquea, DialogResult.Yes);
            }
            finally
            {
                // The pools are cleared before deleting, since a pooled connection can keep the
                // old file open.
                SQLiteConnection.ClearAllPools();
                File.Delete(antigua);
            }
            Assert.Equal("Importación de manera exitosa", avisos.Last());
            Assert.Equal("A1|True", Filas("SELECT codigo, gravado FROM articulos"));
            // Only the newer sale arrives: folio 10000005 as folio 5 of serie A, with its ISO date
            // turned into dd/MM/yyyy.
            Assert.Equal("5|A|01/03/2018|2", Filas("SELECT folio, serie, fecha, CAST(cantidad AS INTEGER) FROM caja"));
            Assert.Equal("5|A|EFECTIVO", Filas("SELECT folio, serie, formapago FROM cajacomplemento"));
            Assert.Equal("2|LUZ", Filas("SELECT turno, concepto FROM egresos"));
        }

        [Fact]
        public void ConfiguraLaCuentaDeCorreo()
        {
            // The key bytes are set to a one-byte array instead of null before the mail window
            // opens.
            Globales.m_archivokeybytes = new byte[] { 1 };
            Menu("b_configurar_correo", d =>
            {
                Texto(d, "cb_servidor", "127.0.0.1", "t_puerto", "2525", "t_usuario", "ventas@tienda.example", "t_password", "clave-de-prueba");
                Clic(d, "b_aceptar");
            });
            Assert.Equal("127.0.0.1|2525|ventas@tienda.example|clave-de-prueba", Filas("SELECT servidorsmtp, puertosmtp, usuariosmtp, passwordsmtp FROM configuraciones"));
        }

        [Fact]
        public void ActualizarLicenciaRechazaSeriesQueNoSeDerivan()
        {
            // A trial running from ten days back to twenty days ahead.
            Globales.mp_fechaprueba1 = DateTime.Today.AddDays(-10).ToString("dd/MM/yyyy");
            Globales.mp_fechaprueba2 = DateTime.Today.AddDays(20).ToString("dd/MM/yyyy");
            Menu("b_actualizar_licencia", d =>
            {
                Texto(d, "t_serie1", "12345", "t_serie2", "12345", "t_serie3", "12345", "t_serie4", "12345");
                Clic(d, "b_aceptar");
            });
            // Lets the closing windows finish; the serials do not derive from the key, so nothing
            // is saved and no window is left open.
            Application.DoEvents();
            Assert.Equal(new[] { "formRegistro" }, ventanas);
            Assert.Equal("||||", Filas("SELECT serie1, serie2, serie3, serie4, clave FROM propietario"));
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void ExportaLosArticulosDeUnGrupoAExcel()
        {
            // The list goes to the root folder with the group name in it, and is deleted before
            // and after.
            Globales.mp_clave = "0140";
            Sql("INSERT INTO grupos (grupo, descripcion) VALUES ('01', 'BEBIDAS'), ('02', 'PAN')");
            Articulo("A1", 1, 1, "01");
            Articulo("B1", 1, 1, "02");
            Sql("UPDATE articulos SET costo = 7.5, gravado = 1, claveproductosat = '50202300' WHERE codigo = 'A1'");
            string lista = "/ListaDeArticulosBEBIDAS.xlsx";
            File.Delete(lista);
            Menu("b_exportaraexcel", d =>
            {
                if (d is formDesbloquear)
                    Desbloquea(d);
                else
                {
                    C<RadioButton>(d, "rb_articulos").Checked = true;
                    C<ComboBox>(d, "cb_grupos").SelectedIndex = 1;
                    Clic(d, "b_exportar");
                }
            });
            // Although named .xlsx, the file is read as tab-separated text lines: a header and
            // only A1 of the chosen group, cost with three decimals and price with two.
            Assert.Equal(new[] { "Código\tDescripción\tCosto\tPrecio\tIVA\tIEPS\tfactor IEPS\tUnidad\tUtilidad\tClaveProductoSat\tClaveUnidadSat",
                "A1\tART A1\t7.500\t10.00\tSi\t0.00\t\tPZA\t0\t50202300\t" }, File.ReadAllLines(lista));
            File.Delete(lista);
        }

        [Fact]
        public void VerificarFoliosLosTomaDeLasVentas()
        {
            // Sales 12 of serie A and 30 with no serie; the check is expected to store 12 in
            // folio1 and 30 in folio4.
            Venta(12, "A", "EFECTIVO", Hoy, "A1", 1, 10);
            Venta(30, "", "EFECTIVO", Hoy, "A1", 1, 10);
            var h = Abre<formHerramientas>();
            // The handler is called directly and the unlock window it opens is answered with the
            // admin's credentials.
            Dialogos(() => Apoyo.Llama(h, "b_verificar_Click", null, EventArgs.Empty), Desbloquea);
            h.Close();
            Assert.Equal("12|0|0|30", Filas("SELECT folio1, folio2, folio3, folio4 FROM folios"));
            Assert.Equal("Operacion exitosa.", avisos.Single());
        }
    }
}
