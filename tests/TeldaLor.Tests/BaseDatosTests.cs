/*
 * Checks that SQL in Access syntax runs through function.inicia and function.ejecuta on a database
 * that Apoyo.NuevaBd rebuilds from the schema before each test. The cases cover #date# literals
 * against dates stored as dd/MM/yyyy text, YEAR and MONTH, ordering by date, DELETE *, IIF with
 * True/False, a positional ? parameter, UPDATE over a TOP 1 subquery, and the warning plus debug
 * log written for a failing statement.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// The program's SQL (Access dialect) through function.inicia/ejecuta on a database made from
    /// the shipped schema.
    /// </summary>
    public class BaseDatosTests
    {
        public BaseDatosTests()
        {
            Apoyo.NuevaBd();
        }

        [Fact]
        public void VentaConFechaDeTextoSeEncuentraPorRangoYPorAnio()
        {
            // Dates go in as day-first text. '05/03/2024' must be stored as 5 March, otherwise the
            // March range below would miss it.
            Assert.True(function.ejecuta("INSERT INTO caja (folio, codigo, cantidad, precio, fecha, caja, turno) VALUES (1, 'A1', 2, 10.5, '05/03/2024', '1', 1)"));
            Assert.True(function.ejecuta("INSERT INTO caja (folio, codigo, cantidad, precio, fecha, caja, turno) VALUES (2, 'A2', 1, 3, '20/12/2023', '1', 1)"));

            // The #...# literals are month-first, so this range covers 1 to 31 March 2024 and
            // matches only folio 1.
            DataTable marzo = Apoyo.Sql("SELECT folio, fecha FROM caja WHERE fecha >= #03/01/2024# AND fecha <= #03/31/2024#");
            Assert.Single(marzo.Rows);
            Assert.Equal(new DateTime(2024, 3, 5), (DateTime)marzo.Rows[0]["fecha"]);

            Assert.Equal(2, Convert.ToInt32(Apoyo.Valor("SELECT folio FROM caja WHERE YEAR(fecha)=2023 AND MONTH(fecha)=12")));
            // The sort must be by date, not by text. As text '20/12/2023' sorts after '05/03/2024'
            // and A2 would come first; by date, A1 (2024) leads.
            Assert.Equal("A1", Apoyo.Valor("SELECT codigo FROM caja ORDER BY fecha DESC"));
        }

        [Fact]
        public void DeleteAsteriscoBorraLasFilas()
        {
            function.ejecuta("INSERT INTO mesasocupadas (mesa) VALUES ('5')");
            // The Access form DELETE * must both succeed and remove the row.
            Assert.True(function.ejecuta("DELETE * FROM mesasocupadas WHERE mesa='5'"));
            Assert.Empty(Apoyo.Sql("SELECT * FROM mesasocupadas").Rows);
        }

        [Fact]
        public void IifYFiltroSiNo()
        {
            // True and False literals fill the yes/no column; only A1 passes the filter.
            function.ejecuta("INSERT INTO articulos (codigo, descripcion, sininventario) VALUES ('A1', 'CAFE', True)");
            function.ejecuta("INSERT INTO articulos (codigo, descripcion, sininventario) VALUES ('A2', 'TE', False)");

            DataTable dt = Apoyo.Sql("SELECT codigo, IIF(sininventario=True,'Si','No') AS inv, sininventario FROM articulos WHERE sininventario=True");
            Assert.Single(dt.Rows);
            Assert.Equal("Si", dt.Rows[0]["inv"]);
            // The column comes back as a boolean whose text is "True", which is what Fila-style
            // string joins elsewhere rely on.
            Assert.Equal(true, dt.Rows[0]["sininventario"]);
            Assert.Equal("True", dt.Rows[0]["sininventario"].ToString());
        }

        [Fact]
        public void ParametroPorPosicion()
        {
            function.ejecuta("INSERT INTO articulos (codigo, descripcion) VALUES ('A1', 'CAFE')");
            byte[] imagen = { 1, 2, 3, 250 };

            // OleDb binds by position: the one ? takes the image whatever its parameter is named.
            function.ejecuta_imagen("UPDATE articulos SET imagen=? WHERE codigo='a1'", imagen);

            // The WHERE uses 'a1' but the row holds 'A1'. The update must still reach it, so the
            // comparison ignores case.
            Assert.Equal(imagen, (byte[])Apoyo.Valor("SELECT imagen FROM articulos WHERE codigo='A1'"));
        }

        [Fact]
        public void UpdateSobreElPrimerRenglonDeUnaSubconsulta()
        {
            for (int i = 0; i < 2; i++)
                function.ejecuta("INSERT INTO cuentasabiertas (mesa, codigo, cantidad, precio) VALUES ('3', 'A1', 1, 10)");

            // Of two identical rows, only one should get the new price: the counts must end at one
            // row at 12 and one still at 10.
            function.inicia("UPDATE (SELECT TOP 1 * FROM cuentasabiertas WHERE codigo='A1' AND mesa='3') SET precio=12", "modificaplatillo");

            Assert.Equal(1, Convert.ToInt32(Apoyo.Valor("SELECT COUNT(*) FROM cuentasabiertas WHERE precio=12")));
            Assert.Equal(1, Convert.ToInt32(Apoyo.Valor("SELECT COUNT(*) FROM cuentasabiertas WHERE precio=10")));
        }

        [Fact]
        public void SentenciaErroneaAvisaYDevuelveFalso()
        {
            string mensaje = null;
            bool resultado = true;
            // A statement on a missing table must return false, show a dialog and log the text to
            // ArchivoDebug.txt. The dialog's title and control count are kept only to prove that
            // it opened.
            Apoyo.ConDialogos(() => resultado = function.ejecuta("INSERT INTO noexiste (x) VALUES (1)"),
                f => mensaje = f.Text + "|" + f.Controls.Count);
            Assert.False(resultado);
            Assert.NotNull(mensaje);
            Assert.Contains("noexiste", System.IO.File.ReadAllText(System.IO.Path.Combine(Application.StartupPath, "ArchivoDebug.txt")));
        }
    }
}
