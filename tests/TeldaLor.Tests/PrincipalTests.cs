/*
 * Drives the main window and the sales-chart form against a fresh database for each test. Private
 * event handlers are called through Apoyo.Llama and private controls are read through Apoyo.Campo.
 * Each test seeds rows with function.ejecuta, fires one handler, then checks what the form shows
 * or what the database holds afterwards.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// The main window's own features: price check, sales charts, import of the last version's data.
    /// </summary>
    public class PrincipalTests
    {
        public PrincipalTests()
        {
            // xUnit builds a new instance for every test, so each test starts from the empty
            // database this call creates.
            Apoyo.NuevaBd();
        }

        [Fact]
        public void ConsultaDePrecioPorCodigo()
        {
            // The article has existencia 3 plus existencia1 2, which is the 5.000 stock the label
            // is expected to show.
            function.ejecuta("INSERT INTO articulos (codigo, descripcion, precio, existencia, existencia1) VALUES ('A1', 'CAFE', 12.5, 3, 2)");
            formTeldaLor f = new formTeldaLor();
            TextBox codigo = Apoyo.Campo<TextBox>(f, "t_codigo");
            Label descripcion = Apoyo.Campo<Label>(f, "l_descripcion");

            codigo.Text = "A1";
            // The '\r' key character is the Enter press that triggers the lookup.
            Apoyo.Llama(f, "t_codigo_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal("CAFE   $12.50   Existencia:5.000", descripcion.Text);
            // A found code empties the box so the next code can be typed.
            Assert.Equal("", codigo.Text);

            codigo.Text = "ZZ";
            Apoyo.Llama(f, "t_codigo_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal("No existe el producto", descripcion.Text);
        }

        [Fact]
        public void GraficaAnualSumaCadaMes()
        {
            // The chart's year comes from mp_fecha, so folio 4 (dated 2023) must stay out of every
            // month.
            Globales.mp_fecha = "15/08/2024";
            function.ejecuta("INSERT INTO caja (folio, codigo, cantidad, precio, descuento, fecha) VALUES (1, 'A1', 2, 10, 0, '05/03/2024')");
            function.ejecuta("INSERT INTO caja (folio, codigo, cantidad, precio, descuento, fecha) VALUES (2, 'A1', 1, 10, 0, '28/03/2024')");
            // A descuento of 50 halves this 4 × 10 line, which gives the $20.00 expected for July.
            function.ejecuta("INSERT INTO caja (folio, codigo, cantidad, precio, descuento, fecha) VALUES (3, 'A1', 4, 10, 50, '01/07/2024')");
            function.ejecuta("INSERT INTO caja (folio, codigo, cantidad, precio, descuento, fecha) VALUES (4, 'A1', 9, 10, 0, '01/07/2023')");
            formGraficasVentas g = new formGraficasVentas();
            g.Show();
            Apoyo.Llama(g, "b_actualizar_Click", null, EventArgs.Empty);

            // The series is taken from the private items list of the last chart's series
            // collection.
            Series serie = Apoyo.Campo<System.Collections.Generic.List<Series>>(g.Controls.OfType<Chart>().Last().Series, "items")[0];
            // Points are indexed by month minus one: March is 2×10 + 1×10 = 30, and the legend
            // adds July's 20 for 50.
            Assert.Equal("Mar\n$30.00", serie.Points[2].Label);
            Assert.Equal("Jul\n$20.00", serie.Points[6].Label);
            // A month with no sales still gets a point, labelled $0.00.
            Assert.Equal("Ene\n$0.00", serie.Points[0].Label);
            Assert.Equal("Año 2024 $50.00", serie.LegendText);
            g.Close();
        }

        [Fact]
        public void ImportaLosDatosDeLaVersionAnterior()
        {
            // The old database is created in the current directory under the file name the import
            // looks for.
            string antigua = Path.Combine(Globales.DirectorioActual, "cajaunocfdi.mdb");
            File.Delete(antigua);
            // creabd builds the current schema in the old file; the statements below then add the
            // two extra purchase columns and seed the rows.
            function.creabd(antigua);
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + antigua))
            {
                con.Open();
                // The last version's purchases also kept these two columns.
                new SQLiteCommand("ALTER TABLE compraarticulos ADD serie TEXT; ALTER TABLE compraarticulos ADD iepsporcentaje DOUBLE;" +
                    "INSERT INTO grupos (grupo, descripcion, porcentaje) VALUES ('G1', 'BEBIDAS', 0);" +
                    "INSERT INTO articulos (codigo, descripcion, precio, iva, grupo, sininventario, caducidad, consumointerno) VALUES ('A1', 'CAFE', 12.5, 16, 'G1', 0, 0, 0);" +
                    "INSERT INTO articulos (codigo, descripcion, precio, iva, grupo, sininventario, caducidad, consumointerno) VALUES ('A2', 'TE', 8, 0, 'G1', 1, 0, 0);" +
                    "INSERT INTO clientes (clave, nombre, rfc) VALUES (1, 'MARIA LOPEZ', 'LOMM800101AB1')", con).ExecuteNonQuery();
            }
            // This row exists only in the current database; the count of 2 below shows the import
            // replaces the table instead of merging into it.
            function.ejecuta("INSERT INTO articulos (codigo, descripcion) VALUES ('VIEJO', 'SE PIERDE')");

            string aviso = null;
            formTeldaLor f = new formTeldaLor();
            Apoyo.ConDialogos(() => Apoyo.Llama(f, "b_importar_datos_Click", null, EventArgs.Empty), d =>
            {
                // Only the first dialog carrying the application's message title is answered Yes,
                // which confirms the import.
                if (d.Text == Globales.titulo_mensaje && aviso == null)
                    d.DialogResult = DialogResult.Yes;
                // The first dialog leaves aviso as "", and each later dialog stores its first
                // label's text or else its title, so aviso ends as the last message shown.
                aviso = aviso == null ? "" : d.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault() ?? d.Text;
            });

            Assert.Equal(2, Convert.ToInt32(Apoyo.Valor("SELECT COUNT(*) FROM articulos")));
            // The old iva of 16 must become gravado 1.
            Assert.Equal(1, Convert.ToInt32(Apoyo.Valor("SELECT gravado FROM articulos WHERE codigo='A1'")));
            Assert.Equal(true, Apoyo.Valor("SELECT sininventario FROM articulos WHERE codigo='A2'"));
            Assert.Equal("MARIA LOPEZ", Apoyo.Valor("SELECT nombre FROM clientes WHERE clave=1"));
            // Removing the old file keeps a later run from finding stale data.
            File.Delete(antigua);
        }
    }
}
