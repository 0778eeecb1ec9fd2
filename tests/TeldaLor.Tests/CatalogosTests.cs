/*
 * Drives the catalogue windows end to end: each test opens a form, clicks its buttons, answers the
 * modal windows that open through Dialogos, and then checks both the on-screen grids and the
 * database tables as pipe-joined row strings. The constructor resets the shared Globales settings,
 * calls Apoyo.NuevaBd and seeds two groups and three articles, so each test starts from the same
 * data. Small helpers insert articles, sales and purchases, turn tables and grids into comparable
 * strings, and reach controls by name. Dialogos records every message-box text in mensajes, which
 * tests compare in order once the actions are done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// The catalogues reached from formCatalogos, driven through their forms.
    /// </summary>
    public class CatalogosTests
    {
        /// <summary>
        /// Texts of the message boxes shown during the test, in the order they appeared. Dialogos
        /// adds to it, and tests compare the whole list, so an extra or missing message fails the
        /// test.
        /// </summary>
        readonly List<string> mensajes = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, but Globales is static and outlives it, so
        /// every setting the forms read is given a known value here before the seed rows are
        /// inserted.
        /// </summary>
        public CatalogosTests()
        {
            Globales.mp_usuario = "ADMIN";
            Globales.mp_tipousuario = "ADMINISTRADOR";
            Globales.mp_caja = "1";
            Globales.mp_fecha = Dia(0);
            Globales.mp_turno = 1;
            Globales.mp_turno_abierto = true;
            Globales.mp_autorizadas = "1";
            // Empty version, key, business type and serial port: the Free-version limits and the
            // restaurant-only mesas button stay off unless a test sets them.
            Globales.mp_version = Globales.mp_clave = Globales.mp_giro = Globales.m_puertoserial = "";
            Globales.mp_iva = "16";
            Globales.mp_inva_incluido = false;
            Globales.mp_empresa = "ABARROTES LA ESPERANZA";
            Globales.mp_propietario = "MARIA LOPEZ";
            Globales.mp_ban = Globales.mp_ban_clientes = Globales.mp_ban_complemento = false;
            Globales.mp_codigo = Globales.mp_complemento = Globales.mp_barra_codigo = "";
            Globales.mp_imagen_en_bytes = null;
            // The seed inserts below run after this call. Grid and table assertions in the tests
            // count on exactly these two groups (01, 02) and three articles (A1 and A2 in 01, L1
            // in 02).
            Apoyo.NuevaBd();
            Sql("INSERT INTO grupos(grupo, descripcion, porcentaje) VALUES('01','ABARROTES',0)");
            Sql("INSERT INTO grupos(grupo, descripcion, porcentaje) VALUES('02','LACTEOS',0)");
            Articulo("A1", "ARROZ", "01", 25);
            Articulo("A2", "FRIJOL", "01", 30);
            Articulo("L1", "LECHE", "02", 22);
        }

        /// <summary>
        /// Fails the test at once when function.ejecuta returns false, and uses the statement
        /// itself as the failure message, so a broken seed shows which SQL was refused.
        /// </summary>
        static void Sql(string sql) => Assert.True(function.ejecuta(sql), sql);

        /// <summary>
        /// Costo is fixed at 10, tipodescuento at 'M', and gravado, sininventario and caducidad at
        /// False. Tests that need other values change the row with an UPDATE afterwards.
        /// </summary>
        static void Articulo(string codigo, string descripcion, string grupo, double precio) =>
            Sql("INSERT INTO articulos(codigo, descripcion, unidad, grupo, precio, costo, tipodescuento, gravado, sininventario, caducidad) VALUES('"
                + codigo + "','" + descripcion + "','PZA','" + grupo + "'," + precio + ", 10, 'M', False, False, False)");

        /// <summary>
        /// Sale line with precio 25, costoultimo 11 and costopromedio 0, in caja 1, turno 1. A
        /// non-null cancelado becomes canceladofecha and marks the sale as cancelled. For example,
        /// Venta(2, Dia(-2), "A1", 4, Dia(-1)) is a cancelled sale of 4.
        /// </summary>
        static void Venta(int folio, string fecha, string codigo, double cantidad, string cancelado = null) =>
            Sql("INSERT INTO caja(folio, serie, fecha, codigo, cantidad, precio, costoultimo, costopromedio, caja, turno, canceladofecha) VALUES("
                + folio + ", 'A', '" + fecha + "', '" + codigo + "', " + cantidad + ", 25, 11, 0, 1, 1, " + (cancelado == null ? "NULL" : "'" + cancelado + "'") + ")");

        /// <summary>
        /// Writes one purchase header (supplier clave 1, condicion 0) and one line under the same
        /// folio, so each call needs a folio not used before.
        /// </summary>
        static void Compra(int folio, string fecha, string codigo, double cantidad, double precio, double descuento = 0)
        {
            Sql("INSERT INTO compras(folio, fecha, clave, condicion) VALUES(" + folio + ", '" + fecha + "', 1, 0)");
            Sql("INSERT INTO compraarticulos(folio, codigo, cantidad, precio, descuento) VALUES(" + folio + ", '" + codigo + "', " + cantidad + ", " + precio + ", " + descuento + ")");
        }

        /// <summary>
        /// Same dd/MM/yyyy form that Texto gives to DateTime values. Dia(30) is thirty days from
        /// today, so dates from the database can be compared with it as text.
        /// </summary>
        static string Dia(int dias) => DateTime.Today.AddDays(dias).ToString("dd/MM/yyyy");

        static string[] Filas(string sql) => Filas(Apoyo.Sql(sql));

        /// <summary>
        /// Each row becomes its values joined by "|", formatted by Texto. For example, a row (A2,
        /// FRIJOL NEGRO, 32.5, 01) gives "A2|FRIJOL NEGRO|32.5|01".
        /// </summary>
        static string[] Filas(DataTable t) => t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(Texto))).ToArray();

        static string[] Filas(DataGridView g, params string[] columnas) =>
            g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", columnas.Select(c => Texto(r.Cells[c].Value)))).ToArray();

        /// <summary>
        /// Doubles and decimals lose trailing zeros ("0.##"): 15.000 gives "15", and 9.75 stays
        /// "9.75". Any other type goes through Convert.ToString, so a grid cell that holds text
        /// such as "23.20" keeps its zeros.
        /// </summary>
        static string Texto(object v) => v is double || v is decimal ? Convert.ToDouble(v).ToString("0.##") : v is DateTime ? ((DateTime)v).ToString("dd/MM/yyyy") : Convert.ToString(v);

        /// <summary>
        /// Reads the member called nombre from the form through Apoyo.Campo, so tests reach
        /// controls and fields by the name they have in the form.
        /// </summary>
        static T C<T>(Form f, string nombre) => Apoyo.Campo<T>(f, nombre);

        static void Clic(Form f, string boton) => C<Button>(f, boton).PerformClick();

        /// <summary>Fills the controls named in pares (name, text, name, text…).</summary>
        static void Pon(Form f, params string[] pares)
        {
            // Steps two at a time. A list with an odd number of entries makes pares[i + 1] throw
            // IndexOutOfRangeException on the last name.
            for (int i = 0; i < pares.Length; i += 2)
                C<Control>(f, pares[i]).Text = pares[i + 1];
        }

        /// <summary>The code box loses the focus, as when the user tabs out of it.</summary>
        static void DejaCodigo(Form f) => Apoyo.Llama(f, "t_codigo_Leave", f, EventArgs.Empty);

        /// <summary>
        /// Showing the form raises its Load event, so its grids and combo boxes are filled before
        /// the test reads or selects anything.
        /// </summary>
        static T Abre<T>() where T : Form, new()
        {
            T f = new T();
            f.Show();
            return f;
        }

        /// <summary>
        /// First throws when no row holds valor in that column. Setting CurrentCell moves the
        /// grid's current row to the match, which is the row the form's modify and delete buttons
        /// act on.
        /// </summary>
        static void Elige(DataGridView g, string columna, string valor) =>
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[columna].Value) == valor).Cells[columna];

        /// <summary>
        /// Runs accion; each modal window that opens meanwhile is handed once to responder, posted
        /// so that a dialog the responder opens in turn is answered too (a window it leaves open
        /// is then closed; all are disposed here, not by Mono's finalizer, which can fail on
        /// them). Message boxes are recorded in mensajes and answered OK.
        /// </summary>
        void Dialogos(Action accion, Action<Form> responder)
        {
            // Forms already handled, so each modal window goes to the responder only once, even
            // though the timer sees it on many ticks. These are also the forms disposed when
            // accion ends.
            HashSet<Form> vistos = new HashSet<Form>();
            Exception error = null;
            // A WinForms timer ticks on the UI thread. The button click inside accion opens its
            // dialog with a modal loop, and that loop keeps pumping messages, so the ticks keep
            // coming while accion is blocked in the dialog.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // Takes the last visible modal form in OpenForms, which is the innermost dialog
                // when one dialog has opened another.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                if (f == null || !vistos.Add(f)) return;
                // Message boxes are recognised by type name. Setting DialogResult to OK closes
                // them, which lets the code that showed them carry on.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    mensajes.Add(C<string>(f, "msgbox_text"));
                    f.DialogResult = DialogResult.OK;
                    return;
                }
                // An exception thrown in the responder is kept in error rather than thrown here,
                // because inside a posted delegate it would reach the message loop instead of
                // failing the test.
                f.BeginInvoke((Action)delegate
                {
                    try { responder(f); }
                    catch (Exception e) { error = error ?? e; }
                    // A responder that leaves its dialog open, for example after a refused
                    // Aceptar, would block accion forever. Closing the dialog here lets the click
                    // return.
                    if (f.Visible) f.Close();
                });
            };
            t.Start();
            // Runs synchronously. The modal dialogs it opens are answered from the timer ticks
            // while it waits.
            try { accion(); }
            finally
            {
                // The timer is stopped before the forms are disposed, so no tick can pick up a
                // form that is being disposed.
                t.Dispose();
                foreach (Form f in vistos) f.Dispose();
            }
            // The first failure inside any dialog is thrown again once accion has returned, with
            // its message prefixed and the original kept as the inner exception.
            if (error != null) throw new Exception("En el diálogo: " + error.Message, error);
        }

        /// <summary>formCatalogosArticulos showing the articles of the group so named.</summary>
        static formCatalogosArticulos Articulos(string grupo)
        {
            // The group combo holds group descriptions such as "ABARROTES", not codes. Selecting
            // one fills dgv_articulos_grupos with that group's articles.
            formCatalogosArticulos f = Abre<formCatalogosArticulos>();
            C<ComboBox>(f, "cb_grupos").SelectedItem = grupo;
            return f;
        }

        /// <summary>Agregar in the group's article list; formCatalogosArticulosAgrega and what it opens go to responder.</summary>
        void Agrega(string grupo, Action<Form> responder)
        {
            // The catalogue is disposed only after Dialogos has returned, so every dialog it
            // opened has been answered or closed by then.
            using (formCatalogosArticulos cat = Articulos(grupo))
                Dialogos(() => Clic(cat, "b_agregar"), responder);
        }

        /// <summary>Modificar on the article codigo of the group's list.</summary>
        void Edita(string grupo, string codigo, Action<Form> responder)
        {
            using (formCatalogosArticulos cat = Articulos(grupo))
            {
                // The article must be the current row before Modificar is clicked. Elige throws if
                // the code is not in this group's list.
                Elige(C<DataGridView>(cat, "dgv_articulos_grupos"), "codigo", codigo);
                Dialogos(() => Clic(cat, "b_modificar"), responder);
            }
        }

        /// <summary>Artículos → Cambio de inventario on the article, with "Sin inventario" set to sininventario.</summary>
        void CambiaInventario(string descripcion, bool sininventario)
        {
            // The list is opened on ABARROTES only as a way to reach the Cambio de inventario
            // button. The article is chosen by its description in the dialog's own combo.
            using (formCatalogosArticulos cat = Articulos("ABARROTES"))
                Dialogos(() => Clic(cat, "b_cambio_inventario"), f =>
                {
                    C<ComboBox>(f, "cb_descripcion").SelectedItem = descripcion;
                    C<CheckBox>(f, "ch_sininventario").Checked = sininventario;
                    Clic(f, "b_aceptar");
                });
        }

        [Fact]
        public void AgregaArticuloConImagenEIva()
        {
            // Fixed folder under the system temp path. The folder picker is pointed here, and the
            // bytes saved to this JPEG are later compared with the article's stored image.
            string carpeta = Path.Combine(Path.GetTempPath(), "tcatalogos-fotos");
            Directory.CreateDirectory(carpeta);
            string foto = Path.Combine(carpeta, "azucar.jpg");
            using (Bitmap b = new Bitmap(40, 30)) b.Save(foto, ImageFormat.Jpeg);
            using (formCatalogosArticulos cat = Articulos("ABARROTES"))
            {
                Dialogos(() => Clic(cat, "b_agregar"), f =>
                {
                    // One responder serves three nested windows: the article form, the formImagen
                    // opened by b_buscar, and the dialog opened by b_carpeta. Each is told apart
                    // by its type.
                    if (f is formImagen)
                    {
                        Clic(f, "b_carpeta");
                        Apoyo.Llama(f, "GridImagenes_Click", f, EventArgs.Empty);
                        Apoyo.Llama(f, "GridImagenes_DoubleClick", f, EventArgs.Empty);
                        return;
                    }
                    // Any other dialog with a private owner field is handed to Cfdi.EligeCarpeta
                    // with the temp folder, so the image grid lists azucar.jpg before it is
                    // clicked.
                    if (f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                    {
                        Cfdi.EligeCarpeta(f, carpeta);
                        return;
                    }
                    // Runs on the article form itself. b_buscar opens the image windows, whose
                    // replies come from the branches above before b_aceptar saves the article.
                    Pon(f, "t_codigo", "7501", "t_descripcion", "AZUCAR", "t_unidad", "PZA", "t_costo", "15.000", "t_precio", "20.00");
                    C<CheckBox>(f, "ch_causaiva").Checked = true;
                    Clic(f, "b_buscar");
                    Clic(f, "b_aceptar");
                });
                // The list shows gravado as SI and the price with IVA: 20 × (1 + 16/100) = 23.20,
                // taken from mp_iva "16" with mp_inva_incluido false.
                Assert.Contains("7501|SI|23.20", Filas(C<DataGridView>(cat, "dgv_articulos_grupos"), "codigo", "gravado", "precio_publico"));
            }
            // The table keeps the price without IVA (20) and the cost 15, from the "15.000" typed
            // in. The group is 01, the code of the list the article was added from.
            Assert.Equal(new[] { "7501|AZUCAR|01|15|20|True|False" }, Filas("SELECT codigo, descripcion, grupo, costo, precio, gravado, sininventario FROM articulos WHERE codigo='7501'"));
            // The image is stored as the file's exact bytes, not re-encoded.
            Assert.Equal(File.ReadAllBytes(foto), (byte[])Apoyo.Valor("SELECT imagen FROM articulos WHERE codigo='7501'"));
        }

        [Fact]
        public void AgregaArticuloPorPesoSinInventario()
        {
            // Adding from the LACTEOS list makes the new article belong to group 02.
            Agrega("LACTEOS", f =>
            {
                Pon(f, "t_codigo", "QSO", "t_descripcion", "QUESO OAXACA", "t_unidad", "KG", "t_precio", "180.00");
                C<CheckBox>(f, "ch_causaiva").Checked = false;
                C<CheckBox>(f, "ch_sininventario").Checked = true;
                Clic(f, "b_aceptar");
            });
            // An article added with Sin inventario starts with existencia 0.
            Assert.Equal(new[] { "QSO|02|KG|180|False|True|0" }, Filas("SELECT codigo, grupo, unidad, precio, gravado, sininventario, existencia FROM articulos WHERE codigo='QSO'"));
        }

        [Fact]
        public void ModificaArticulo()
        {
            Edita("ABARROTES", "A2", f =>
            {
                // The code is the key and cannot be edited while modifying. The price appears in
                // the form with two decimals ("30.00").
                Assert.False(C<TextBox>(f, "t_codigo").Enabled);
                Assert.Equal("FRIJOL|30.00", C<TextBox>(f, "t_descripcion").Text + "|" + C<TextBox>(f, "t_precio").Text);
                Pon(f, "t_descripcion", "FRIJOL NEGRO", "t_precio", "32.50");
                Clic(f, "b_aceptar");
            });
            // Only A2 changed. The other rows are listed to show that the edit touched no other
            // article.
            Assert.Equal(new[] { "A1|ARROZ|25|01", "A2|FRIJOL NEGRO|32.5|01", "L1|LECHE|22|02" }, Filas("SELECT codigo, descripcion, precio, grupo FROM articulos ORDER BY codigo"));

        }

        [Fact]
        public void ArticuloSinCodigoRechazado()
        {
            // An empty code brings up a message and leaves the form open. Dialogos then closes the
            // form, so nothing is saved.
            Agrega("ABARROTES", f => { Pon(f, "t_descripcion", "SIN CODIGO"); Clic(f, "b_aceptar"); Assert.True(f.Visible); });
            Assert.Equal(new[] { "El campo código no acepta un argumento vacio." }, mensajes);
            Assert.Equal(new[] { "3" }, Filas("SELECT COUNT(*) FROM articulos"));
        }

        [Fact]
        public void EliminaArticuloConSusLotesYComplementos()
        {
            // A lot of caducidad and a complement row for A1. Both must disappear together with
            // the article.
            Sql("INSERT INTO caducidad(codigo, fecha, cantidad) VALUES('A1', '" + Dia(30) + "', 5)");
            Sql("INSERT INTO complementos(codigo, complemento, cantidad) VALUES('A1', 'L1', 1)");
            using (formCatalogosArticulos cat = Articulos("ABARROTES"))
            {
                Elige(C<DataGridView>(cat, "dgv_articulos_grupos"), "codigo", "A1");
                // The only window here is the confirmation message box, which Dialogos answers OK.
                // The empty responder is never called.
                Dialogos(() => Clic(cat, "b_Eliminar"), f => { });
                Assert.Equal(new[] { "A2" }, Filas(C<DataGridView>(cat, "dgv_articulos_grupos"), "codigo"));
            }
            Assert.Equal(new[] { "¿Está seguro que desea eliminar el artículo A1?" }, mensajes);
            Assert.Equal(new[] { "A2", "L1" }, Filas("SELECT codigo FROM articulos ORDER BY codigo"));
            // The UNION is empty only if neither table still has a row for A1.
            Assert.Empty(Filas("SELECT codigo FROM caducidad UNION SELECT codigo FROM complementos"));
        }

        [Fact]
        public void ArticuloKitConDosComplementos()
        {
            Articulo("KIT", "DESPENSA", "01", 100);
            // Code-and-quantity pairs are dequeued by each complement dialog in turn, so the first
            // dialog takes ARROZ 2 and the second LECHE 3.
            Queue<string> componentes = new Queue<string>(new[] { "ARROZ", "2", "LECHE", "3" });
            Edita("ABARROTES", "KIT", f =>
            {
                // Each b_agregar_complemento click below opens this dialog modally. The dialog is
                // answered here, from the posted responder, before the click returns.
                if (f is formCatalogosComplementosAgrega)
                {
                    C<ComboBox>(f, "cb_descripcion").SelectedItem = componentes.Dequeue();
                    Pon(f, "t_cantidad", componentes.Dequeue());
                    Clic(f, "b_aceptar");
                    return;
                }
                // Complements are chosen by description, but the grid shows their codes (A1, L1).
                Clic(f, "b_agregar_complemento");
                Clic(f, "b_agregar_complemento");
                Assert.Equal(new[] { "A1|ARROZ|2", "L1|LECHE|3" }, Filas(C<DataGridView>(f, "dgv_articulos_complementos"), "complemento", "descripcion", "cantidad"));
                Clic(f, "b_aceptar");
            });
            Assert.Equal(new[] { "KIT|A1|2", "KIT|L1|3" }, Filas("SELECT codigo, complemento, cantidad FROM complementos ORDER BY complemento"));
        }

        [Fact]
        public void LotesDeCaducidadDeUnArticulo()
        {
            Sql("UPDATE articulos SET caducidad=True WHERE codigo='L1'");
            Edita("LACTEOS", "L1", f =>
            {
                if (f is formCatalogosControlCaducidad)
                {
                    // The later lot (60 days) is added first, to show that the grid orders lots by
                    // date and not by entry. Quantities are dias / 5: 12 and 6.
                    foreach (int dias in new[] { 60, 30 })
                    {
                        C<DateTimePicker>(f, "dtp_fecha").Value = DateTime.Today.AddDays(dias);
                        Pon(f, "t_cantidad", (dias / 5).ToString());
                        Clic(f, "b_agregar");
                    }
                    // Lots are listed by date: the 30-day lot with 6 first, then the 60-day lot
                    // with 12.
                    Assert.Equal(new[] { Dia(30) + "|6", Dia(60) + "|12" }, Filas(C<DataGridView>(f, "dgv_caducidad"), "fecha", "cantidad"));
                    return;
                }
                Clic(f, "b_control_caducidad");
                Clic(f, "b_aceptar");
            });
            // Leaving the article form with Aceptar saves the lots to caducidad with the article's
            // code.
            Assert.Equal(new[] { "L1|" + Dia(30) + "|6", "L1|" + Dia(60) + "|12" }, Filas("SELECT codigo, fecha, cantidad FROM caducidad ORDER BY fecha"));
        }

        [Fact]
        public void ActivaInventarioYReconstruyeExistenciaYCosto()
        {
            // A1 starts without inventory, so switching it on must rebuild its stock and costs
            // from the movement history.
            Sql("UPDATE articulos SET sininventario=True WHERE codigo='A1'");
            Compra(1, Dia(-3), "A1", 10, 12);
            Venta(1, Dia(-1), "A1", 3);
            CambiaInventario("ARROZ", false);
            // Existencia 10 bought − 3 sold = 7. The average cost is the only purchase price, 12.
            Assert.Equal(new[] { "7|12|False" }, Filas("SELECT existencia, costopromedio, sininventario FROM articulos WHERE codigo='A1'"));
            Assert.Equal(new[] { "12" }, Filas("SELECT costopromedio FROM caja"));
        }

        [Fact]
        public void EtiquetasElegidasPasanAlReporte()
        {
            string[] etiquetas = null;
            int total = 0;
            using (formEtiquetas et = Abre<formEtiquetas>())
            {
                // The first label is picked by description in the t_numero combo. The second is
                // picked by code: leaving t_codigo fills in the article.
                Dialogos(() => Clic(et, "b_agregar"), f => { C<ComboBox>(f, "t_numero").SelectedItem = "ARROZ"; Pon(f, "t_cantidad", "4"); Clic(f, "b_aceptar"); });
                // Leaving the code box fills in the article for code L1 before the quantity is
                // set.
                Dialogos(() => Clic(et, "b_agregar"), f => { Pon(f, "t_codigo", "L1"); DejaCodigo(f); Pon(f, "t_cantidad", "30"); Clic(f, "b_aceptar"); });
                Dialogos(() => Clic(et, "b_imprimir"), f =>
                {
                    etiquetas = Filas(((formReporteEtiquetas)f).mp_etiquetas);
                    total = C<List<string[]>>(f, "m_etiquetas").Count;
                    Assert.Equal("Página 1 de 2", C<Label>(f, "l_pagina").Text);
                });
            }
            Assert.Equal(new[] { "A1|ARROZ|4", "L1|LECHE|30" }, etiquetas);
            // One entry per printed label: 4 + 30 = 34. The report also shows them over two pages.
            Assert.Equal(34, total);
        }

        [Fact]
        public void CatalogoImpresoDeUnGrupo()
        {
            LocalReport informe = null;
            using (formCatalogosArticulos cat = Articulos("ABARROTES"))
                Dialogos(() => Clic(cat, "b_imprimir"), f =>
                {
                    // The printing path opens two windows in turn: a group chooser, answered with
                    // ABARROTES, then formReporteExistencia, whose LocalReport is kept for the
                    // checks below.
                    if (f is formReporteExistencia) informe = C<ReportViewer>(f, "reportViewer1").LocalReport;
                    else { C<ComboBox>(f, "cb_grupo").SelectedItem = "ABARROTES"; Clic(f, "b_aceptar"); }
                });
            // Only the chosen group's articles reach DataSet1, with the group shown by
            // description.
            Assert.Equal(new[] { "A1|ARROZ|25|0|0|ABARROTES", "A2|FRIJOL|30|0|0|ABARROTES" }, Filas((DataTable)informe.DataSources.First(d => d.Name == "DataSet1").Value));
            Assert.Contains(Apoyo.Campo<List<ReportParameter>>(informe, "parameters"), p => p.Name == "Titulo" && p.Value == "Catálogo de productos del grupo ABARROTES");
        }

        [Fact]
        public void AgregaModificaYEliminaGrupo()
        {
            using (formCatalogosGrupos g = Abre<formCatalogosGrupos>())
            {
                DataGridView dgv = C<DataGridView>(g, "dgv_grupos");
                // The description is typed in lower case and stored in upper case, as the check
                // below shows.
                Dialogos(() => Clic(g, "b_agregar"), f => { Pon(f, "t_grupo", "03", "t_descripcion", "limpieza", "t_porcentaje", "5", "t_claveunidadsat", "H87"); Clic(f, "b_aceptar"); });
                Assert.Equal(new[] { "03|LIMPIEZA|5|H87" }, Filas("SELECT grupo, descripcion, porcentaje, claveunidadsat FROM grupos WHERE grupo='03'"));
                Elige(dgv, "grupo", "03");
                // The grupo code is fixed when modifying, as the article code is.
                Dialogos(() => Clic(g, "b_modificar"), f => { Assert.False(C<TextBox>(f, "t_grupo").Enabled); Pon(f, "t_descripcion", "LIMPIEZA Y HOGAR"); Clic(f, "b_aceptar"); });
                Assert.Equal(new[] { "01|ABARROTES", "02|LACTEOS", "03|LIMPIEZA Y HOGAR" }, Filas(dgv, "grupo", "descripcion"));
                Elige(dgv, "grupo", "03");
                Dialogos(() => Clic(g, "b_Eliminar"), f => { });
                Assert.Equal(new[] { "01", "02" }, Filas(dgv, "grupo"));
            }
            Assert.Equal(new[] { "01|ABARROTES", "02|LACTEOS" }, Filas("SELECT grupo, descripcion FROM grupos ORDER BY grupo"));
        }

        [Fact]
        public void AgregaModificaYEliminaCliente()
        {
            Sql("INSERT INTO clientes(clave, nombre) VALUES(4, 'JUAN PEREZ')");
            using (formCatalogosClientes c = Abre<formCatalogosClientes>())
            {
                Dialogos(() => Clic(c, "b_agregar"), f =>
                {
                    // The new client's clave is the next number after the highest one present (4 →
                    // 5).
                    Assert.Equal("5", C<TextBox>(f, "t_clave").Text);
                    Pon(f, "t_nombre", "ANA RUIZ", "t_calle", "HIDALGO 12", "t_colonia", "CENTRO", "t_localidad", "OAXACA", "t_rfc", "RUAA800101AB1");
                    Clic(f, "b_aceptar");
                });
                // The grid's direccion and ciudad columns show the calle and localidad typed in.
                // The new client is the only row listed after the insert.
                Assert.Equal(new[] { "5|ANA RUIZ|HIDALGO 12|OAXACA|" }, Filas(C<DataGridView>(c, "dgv_clientes_orden"), "clave", "nombre", "direccion", "ciudad", "telefono"));
                Dialogos(() => Clic(c, "b_modificar"), f => { Assert.Equal("CENTRO", C<TextBox>(f, "t_colonia").Text); Pon(f, "t_telefono", "9511234567"); Clic(f, "b_aceptar"); });
                Assert.Equal(new[] { "4|JUAN PEREZ||||", "5|ANA RUIZ|HIDALGO 12|CENTRO|9511234567|RUAA800101AB1" }, Filas("SELECT clave, nombre, calle, colonia, telefono, rfc FROM clientes ORDER BY clave"));
                // Typing JUAN and pressing Enter in t_comienzo filters the list to the seeded
                // client, so Eliminar below removes clave 4 and not 5.
                Pon(c, "t_comienzo", "JUAN");
                Apoyo.Llama(c, "t_comienzo_KeyPress", c, new KeyPressEventArgs('\r'));
                Dialogos(() => Clic(c, "b_Eliminar"), f => { });
            }
            Assert.Equal(new[] { "5|ANA RUIZ" }, Filas("SELECT clave, nombre FROM clientes"));
        }

        [Fact]
        public void AgregaModificaYEliminaProveedor()
        {
            using (formCatalogosProveedores p = Abre<formCatalogosProveedores>())
            {
                DataGridView dgv = C<DataGridView>(p, "dgv_proveedores_orden");
                Dialogos(() => Clic(p, "b_agregar"), f =>
                {
                    // With no suppliers yet, the first clave offered is 1, and the colonia box is
                    // hidden on this form.
                    Assert.Equal("1", C<TextBox>(f, "t_clave").Text);
                    Assert.False(C<TextBox>(f, "t_colonia").Visible);
                    Pon(f, "t_nombre", "DISTRIBUIDORA DEL SUR", "t_calle", "AV. JUAREZ 300", "t_localidad", "PUEBLA");
                    Clic(f, "b_aceptar");
                });
                Assert.Equal(new[] { "1|DISTRIBUIDORA DEL SUR|AV. JUAREZ 300|PUEBLA|" }, Filas(dgv, "clave", "nombre", "direccion", "ciudad", "telefono"));
                Dialogos(() => Clic(p, "b_modificar"), f => { Pon(f, "t_telefono", "2221112233"); Clic(f, "b_aceptar"); });
                Assert.Equal(new[] { "1|DISTRIBUIDORA DEL SUR|AV. JUAREZ 300|PUEBLA|2221112233" }, Filas("SELECT clave, nombre, direccion, ciudad, telefono FROM proveedores"));
                // Eliminar acts on the only row left. After confirmation the grid is empty.
                Dialogos(() => Clic(p, "b_Eliminar"), f => { });
                Assert.Equal(0, dgv.Rows.Count);
            }
            Assert.Empty(Filas("SELECT clave FROM proveedores"));
        }

        [Fact]
        public void DosArticulosEnLaBarraDeLaCaja()
        {
            using (formCatalogosBarra b = Abre<formCatalogosBarra>())
            {
                // The first entry in the bar gets orden 1.
                Dialogos(() => Clic(b, "b_agregar"), f => { C<ComboBox>(f, "cb_descripcion").SelectedItem = "LECHE"; Clic(f, "b_aceptar"); });
                // The next orden is offered (2). The code typed as "a1" is found as A1 when the
                // box is left.
                Dialogos(() => Clic(b, "b_agregar"), f => { Assert.Equal("2", C<TextBox>(f, "t_orden").Text); Pon(f, "t_codigo", "a1"); DejaCodigo(f); Clic(f, "b_aceptar"); });
                // An unknown code fills in no article, so Aceptar gives "Seleccione un artículo."
                // and adds nothing to barra.
                Dialogos(() => Clic(b, "b_agregar"), f => { Pon(f, "t_codigo", "ZZZ"); DejaCodigo(f); Clic(f, "b_aceptar"); });
                Assert.Equal(new[] { "L1|LECHE", "A1|ARROZ" }, Filas(C<DataGridView>(b, "dgv_barra_articulos"), "codigo", "descripcion"));
            }
            // The bar keeps two entries, in the order they were added.
            Assert.Equal(new[] { "L1|1", "A1|2" }, Filas("SELECT codigo, orden FROM barra ORDER BY orden"));
            // Every article gets stock before the caja is opened.
            Sql("UPDATE articulos SET existencia=10");
            using (formCaja caja = Abre<formCaja>())
            {
                // The caja loads the bar's codes in orden.
                Assert.Equal(new[] { "L1", "A1" }, C<string[]>(caja, "m_codigos"));
                DataGridView venta = C<DataGridView>(caja, "dgv_articulos");
                // Clicking the bar picture adds L1, the article in the first position of the bar,
                // to the sale grid.
                Dialogos(() => Apoyo.Llama(caja, "pb_foto12_Click", caja, EventArgs.Empty), f => { });
                Assert.Equal(new[] { "L1|LECHE" }, Filas(venta, "codigo", "descripcion"));
                venta.Rows.Clear();
            }
            Assert.Equal(new[] { "Seleccione un artículo." }, mensajes);
        }

        [Fact]
        public void AgregaMesaYMeseroEnRestaurante()
        {
            // The mesas and meseros buttons are tried here with mp_giro set to RESTAURANT. The
            // permissions test finds b_mesas hidden when mp_giro is left empty.
            Globales.mp_giro = "RESTAURANT";
            using (formCatalogos cat = Abre<formCatalogos>())
            {
                Dialogos(() => Clic(cat, "b_mesas"), f =>
                {
                    // Section index 1 in the combo is stored and shown as section 2.
                    if (f is formCatalogoMesasAgregar) { Pon(f, "t_mesa", "M1", "t_descripcion", "TERRAZA"); C<ComboBox>(f, "cb_seccion").SelectedIndex = 1; Clic(f, "b_aceptar"); return; }
                    Clic(f, "b_agregar");
                    Assert.Equal(new[] { "M1|TERRAZA|2" }, Filas(C<DataGridView>(f, "dgv_mesas"), "mesa", "descripcion", "seccion"));
                });
                Dialogos(() => Clic(cat, "b_meseros"), f =>
                {
                    // The first waiter number offered on an empty table is 1.
                    if (f is formCatalogoMeserosAgregar) { Assert.Equal("1", C<TextBox>(f, "t_mesero").Text); Pon(f, "t_nombre", "PEDRO"); Clic(f, "b_aceptar"); return; }
                    Clic(f, "b_agregar");
                    Assert.Equal(new[] { "1|PEDRO" }, Filas(C<DataGridView>(f, "dgv_meseros"), "mesero", "nombre"));
                });
                // Renaming to an empty name is refused, as adding is.
                Dialogos(() => Clic(cat, "b_meseros"), f =>
                {
                    // Modificar opens this form on the waiter in the grid. Clearing the name gives
                    // a message, and the form is closed by Dialogos, so PEDRO is kept.
                    if (f is formCatalogoMeserosAgregar) { Pon(f, "t_nombre", ""); Clic(f, "b_aceptar"); return; }
                    Clic(f, "b_modificar");
                });
                Assert.Equal(new[] { "El campo nombre no puede ser vacío" }, mensajes);
            }
            Assert.Equal(new[] { "M1|TERRAZA|2" }, Filas("SELECT mesa, descripcion, seccion FROM mesas"));
            Assert.Equal(new[] { "1|PEDRO" }, Filas("SELECT mesero, nombre FROM meseros"));
        }

        [Fact]
        public void CodigosRepetidosSeRechazan()
        {
            // Seeds one existing entry for each catalogue, so each add below repeats a key that is
            // already there.
            Sql("INSERT INTO barra(codigo, orden) VALUES('A1', 1)");
            Sql("INSERT INTO mesas(mesa, descripcion, seccion) VALUES('M1', 'TERRAZA', 1)");
            Sql("INSERT INTO caducidad(codigo, fecha, cantidad) VALUES('L1', '" + Dia(30) + "', 5)");
            Agrega("ABARROTES", f => { Pon(f, "t_codigo", "A1", "t_descripcion", "OTRO ARROZ"); Clic(f, "b_aceptar"); });
            using (formCatalogosGrupos g = Abre<formCatalogosGrupos>())
                Dialogos(() => Clic(g, "b_agregar"), f => { Pon(f, "t_grupo", "01", "t_descripcion", "OTRO"); Clic(f, "b_aceptar"); });
            using (formCatalogosBarra b = Abre<formCatalogosBarra>())
                Dialogos(() => Clic(b, "b_agregar"), f => { C<ComboBox>(f, "cb_descripcion").SelectedItem = "ARROZ"; Clic(f, "b_aceptar"); });
            using (formCatalogoMesas m = Abre<formCatalogoMesas>())
                Dialogos(() => Clic(m, "b_agregar"), f => { Pon(f, "t_mesa", "M1"); Clic(f, "b_aceptar"); });
            // Opened directly with mp_codigo set, rather than through an article, to add a lot
            // whose date L1 already has.
            using (formCatalogosControlCaducidad c = new formCatalogosControlCaducidad { mp_codigo = "L1" })
            {
                c.Show();
                C<DateTimePicker>(c, "dtp_fecha").Value = DateTime.Today.AddDays(30);
                Pon(c, "t_cantidad", "2");
                Dialogos(() => Clic(c, "b_agregar"), f => { });
            }
            // One message per refused add, in the order the adds ran. The lot date is written with
            // the month abbreviation (dd/MMM/yyyy), unlike the other dates.
            Assert.Equal(new[] { "El código A1 ya esta dado de alta.", "El grupo 01 ya esta dado de alta.", "El código A1 ya esta dado de alta.", "Ya existe la mesa M1",
                "La fecha " + DateTime.Today.AddDays(30).ToString("dd/MMM/yyyy") + " ya está dada de alta." }, mensajes);
            // The counts are those of the seed plus one row for each insert above (3 articles, 2
            // groups, 1 barra, 1 mesa), and the lot total stays 5, so none of the repeated keys
            // was saved.
            Assert.Equal(new[] { "3|2|1|1|5" }, Filas("SELECT (SELECT COUNT(*) FROM articulos), (SELECT COUNT(*) FROM grupos), (SELECT COUNT(*) FROM barra), (SELECT COUNT(*) FROM mesas), (SELECT SUM(cantidad) FROM caducidad)"));
        }

        [Fact]
        public void CambioDeGrupoMueveArticulosYNoSeBorraGrupoConArticulos()
        {
            // Changing an article's group in its form moves it to the other group's list.
            Edita("ABARROTES", "A2", f => { C<ComboBox>(f, "cb_grupo").SelectedItem = "LACTEOS"; Clic(f, "b_aceptar"); });
            using (formCatalogosArticulos cat = Articulos("LACTEOS"))
                Assert.Equal(new[] { "A2", "L1" }, Filas(C<DataGridView>(cat, "dgv_articulos_grupos"), "codigo").OrderBy(x => x));
            using (formCatalogosGrupos g = Abre<formCatalogosGrupos>())
            {
                Elige(C<DataGridView>(g, "dgv_grupos"), "grupo", "02");
                // Changing group 02's porcentaje to 10 also sets descuento to 10 on every article
                // now in 02 (A2 and L1), as the check below shows.
                Dialogos(() => Clic(g, "b_modificar"), f => { Pon(f, "t_porcentaje", "10"); Clic(f, "b_aceptar"); });
                Elige(C<DataGridView>(g, "dgv_grupos"), "grupo", "02");
                Dialogos(() => Clic(g, "b_Eliminar"), f => { });
            }
            Assert.Equal(new[] { "¿Está seguro de desea eliminar el grupo 02?", "Uno o mas artículos tienen asignado el grupo 02 por lo tanto no se puede borrar." }, mensajes);
            // A1, which stayed in 01, keeps descuento 0.
            Assert.Equal(new[] { "A1|01|0", "A2|02|10", "L1|02|10" }, Filas("SELECT codigo, grupo, descuento FROM articulos ORDER BY codigo"));
            Assert.Equal(new[] { "01|0", "02|10" }, Filas("SELECT grupo, porcentaje FROM grupos ORDER BY grupo"));
        }

        [Fact]
        public void ReconstruccionDeExistenciaYCostoPromedio()
        {
            // History for A1: purchase 10 at 10, purchase 10 at 20 with descuento 20, a sale of 5,
            // a surplus of 5, a loss of 2, and a sale of 4 cancelled a day later.
            Sql("UPDATE articulos SET sininventario=True WHERE codigo='A1'");
            Compra(1, Dia(-5), "A1", 10, 10);
            Compra(2, Dia(-4), "A1", 10, 20, 20);
            Venta(1, Dia(-4), "A1", 5);
            Sql("INSERT INTO ajustarinventario(fecha, almacen, codigo, cantidad, concepto) VALUES('" + Dia(-3) + "', 0, 'A1', 5, 'SOBRANTE')");
            Sql("INSERT INTO ajustarinventario(fecha, almacen, codigo, cantidad, concepto) VALUES('" + Dia(-2) + "', 0, 'A1', -2, 'MERMA')");
            Venta(2, Dia(-2), "A1", 4, Dia(-1));
            CambiaInventario("ARROZ", false);
            // Existencia 10 + 10 − 5 + 5 − 2 = 18, with the cancelled sale left out. The asserted
            // average fits a discounted second cost of 16 and a surplus that adds units but no
            // value: (100 + 160) / 20 = 13, 15 units × 13 = 195, 195 / 20 = 9.75.
            Assert.Equal(new[] { "18|9.75|False" }, Filas("SELECT existencia, costopromedio, sininventario FROM articulos WHERE codigo='A1'"));
            // Each sale gets the average in force at its date: 13 for the sale on day −4, and 9.75
            // for the later one, even though it was cancelled.
            Assert.Equal(new[] { "1|13", "2|9.75" }, Filas("SELECT folio, costopromedio FROM caja ORDER BY folio"));
            // Every adjustment row and every purchase row holds the final average, 9.75.
            Assert.Equal(new[] { "9.75|9.75|9.75|9.75" }, Filas("SELECT MIN(a.costopromedio), MAX(a.costopromedio), MIN(c.costopromedio), MAX(c.costopromedio) FROM ajustarinventario a, compraarticulos c"));

            // Turning inventory off clears existencia and costopromedio. Sales take their
            // costoultimo (11), and purchase lines take back their own price (10 and 20).
            CambiaInventario("ARROZ", true);
            Assert.Equal(new[] { "0|0|True" }, Filas("SELECT existencia, costopromedio, sininventario FROM articulos WHERE codigo='A1'"));
            Assert.Equal(new[] { "11", "11" }, Filas("SELECT costopromedio FROM caja ORDER BY folio"));
            Assert.Equal(new[] { "10", "20" }, Filas("SELECT costopromedio FROM compraarticulos ORDER BY folio"));
            Assert.Empty(mensajes);
            // Asking for the state the article is already in changes nothing and only shows a
            // message.
            CambiaInventario("ARROZ", true);
            Assert.Equal(new[] { "No se realizó ningun cambio" }, mensajes);
        }

        [Fact]
        public void ComplementosDelKit()
        {
            Articulo("KIT", "DESPENSA", "01", 100);
            Sql("INSERT INTO complementos(codigo, complemento, cantidad) VALUES('KIT', 'A1', 2)");
            Sql("INSERT INTO complementos(codigo, complemento, cantidad) VALUES('KIT', 'L1', 1)");
            // One step per complement dialog, in order: a repeated A1, an unknown code ZZZ, A2
            // with quantity 0, and then the modify dialog for L1, which arrives with code,
            // description and quantity filled in and gets quantity 4.
            Queue<Action<Form>> pasos = new Queue<Action<Form>>(new Action<Form>[]
            {
                f => Pon(f, "t_codigo", "A1"),
                f => Pon(f, "t_codigo", "ZZZ"),
                f => Pon(f, "t_codigo", "A2", "t_cantidad", "0"),
                f => { Assert.Equal("False|L1|LECHE|1", C<TextBox>(f, "t_codigo").Enabled + "|" + C<TextBox>(f, "t_codigo").Text + "|" + C<ComboBox>(f, "cb_descripcion").Text + "|" + C<TextBox>(f, "t_cantidad").Text); Pon(f, "t_cantidad", "4"); },
            });
            Edita("ABARROTES", "KIT", f =>
            {
                if (f is formCatalogosComplementosAgrega)
                {
                    pasos.Dequeue()(f);
                    // The code box is left only when it can be edited. In the modify dialog it is
                    // disabled and already holds L1.
                    if (C<TextBox>(f, "t_codigo").Enabled) DejaCodigo(f);
                    Clic(f, "b_aceptar");
                    return;
                }
                // Three add attempts, each refused (repeated, unknown, zero quantity), so the grid
                // still holds only the two seeded complements before the modify and delete.
                for (int i = 0; i < 3; i++) Clic(f, "b_agregar_complemento");
                DataGridView g = C<DataGridView>(f, "dgv_articulos_complementos");
                Elige(g, "complemento", "L1");
                Clic(f, "b_modificar_complemento");
                Elige(g, "complemento", "A1");
                Clic(f, "b_eliminar_complemento");
                Assert.Equal(new[] { "L1|4" }, Filas(g, "complemento", "cantidad"));
                Clic(f, "b_aceptar");
            });
            // The first three messages come from the refused adds, and the last is the
            // confirmation for deleting A1.
            Assert.Equal(new[] { "El complemento A1 ya esta dado de alta.", "Seleccione un artículo.", "La cantidad debe ser mayor que cero.", "¿Está seguro de desea borrar el complemento A1?" }, mensajes);
            Assert.Equal(new[] { "KIT|L1|4" }, Filas("SELECT codigo, complemento, cantidad FROM complementos"));
        }

        /// <summary>Clicks the menu button and names the windows it opens, in order.</summary>
        string AbreDesdeMenu(formCatalogos menu, string boton, params string[] desbloqueo)
        {
            // Each window is named when it reaches the responder, so nested windows appear in the
            // order they opened, joined by ">".
            List<string> abiertos = new List<string>();
            Dialogos(() => Clic(menu, boton), f =>
            {
                abiertos.Add(f.GetType().Name);
                // Credentials are typed only when the test supplies a user and password. Otherwise
                // the unlock form is closed unanswered, and the catalogue behind it never opens.
                if (f is formDesbloquear && desbloqueo.Length > 0) { Pon(f, "t_usuario", desbloqueo[0], "t_password", desbloqueo[1]); Clic(f, "b_aceptar"); }
            });
            return string.Join(">", abiertos);
        }

        [Fact]
        public void PermisosDeLosCatalogosParaQuienNoEsAdministrador()
        {
            // The supervisor's password is stored in its function.Codifica form, as the unlock
            // form expects to check it.
            Sql("INSERT INTO usuarios(usuario, clave, caja, tipousuario) VALUES('JEFE', '" + function.Codifica("secreta") + "', 1, 'ADMINISTRADOR')");
            Globales.mp_tipousuario = "VENDEDOR";
            string[] botones = { "b_catalogos_articulos", "b_catalogos_grupos", "b_catalogos_proveedores", "b_catalogos_clientes", "b_catalogos_barra" };
            using (formCatalogos menu = Abre<formCatalogos>())
            {
                Assert.False(C<Button>(menu, "b_mesas").Visible);
                // With mp_autorizadas "7", as the check shows, clients and bar open directly,
                // while articles, groups and suppliers ask for unlocking.
                Globales.mp_autorizadas = "7";
                Assert.Equal(new[] { "formDesbloquear", "formDesbloquear", "formDesbloquear", "formCatalogosClientes", "formCatalogosBarra" }, botones.Select(b => AbreDesdeMenu(menu, b)));
                // Going by the asserts, each of these values lets exactly one of the first three
                // buttons open its catalogue without asking: "2" articles, "3" groups and "5"
                // suppliers.
                Assert.Equal(new[] { "formCatalogosArticulos|formDesbloquear|formDesbloquear", "formDesbloquear|formCatalogosGrupos|formDesbloquear", "formDesbloquear|formDesbloquear|formCatalogosProveedores" },
                    new[] { "2", "3", "5" }.Select(a => { Globales.mp_autorizadas = a; return string.Join("|", botones.Take(3).Select(b => AbreDesdeMenu(menu, b))); }).ToArray());
                // A wrong password leaves only the unlock form and adds the one message checked at
                // the end.
                Assert.Equal("formDesbloquear", AbreDesdeMenu(menu, "b_catalogos_grupos", "JEFE", "otra"));
                Assert.Equal("formDesbloquear>formCatalogosGrupos", AbreDesdeMenu(menu, "b_catalogos_grupos", "JEFE", "secreta"));
            }
            Assert.Equal(new[] { "La contraseña del usuario es incorrecta." }, mensajes);
        }

        [Fact]
        public void VersionFreeSinComplementosNiCaducidades()
        {
            // With the Free version, the kit, caja and mayoreo groups are hidden, and the
            // caducidad button answers with a message instead of opening
            // formCatalogosControlCaducidad.
            Globales.mp_version = "Free";
            Sql("UPDATE articulos SET caducidad=True WHERE codigo='L1'");
            List<string> abiertos = new List<string>();
            Edita("LACTEOS", "L1", f =>
            {
                abiertos.Add(f.GetType().Name);
                if (!(f is formCatalogosArticulosAgrega)) return;
                // The three group boxes must all be hidden in the Free version.
                Assert.Equal("False|False|False", string.Join("|", new[] { "gb_complementos", "gb_caja", "gb_mayoreo" }.Select(g => C<GroupBox>(f, g).Visible)));
                Clic(f, "b_control_caducidad");
                Clic(f, "b_cancelar");
            });
            Assert.Equal(new[] { "formCatalogosArticulosAgrega" }, abiertos);
            Assert.Equal(new[] { "Esta opción no está disponible para la versión Free." }, mensajes);
        }
    }
}
