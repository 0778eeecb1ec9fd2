/*
 * Tests of the start sequence, each run on a fresh database that the constructor rebuilds and
 * seeds with one ADMINISTRADOR user, ANA. The tests drive the forms by filling their private
 * controls through Apoyo.Campo and pressing buttons or invoking handlers by reflection. Modal
 * dialogs opened on the way are answered by Apoyo.ConDialogos. Results are read back from the
 * static Globales fields, from the database and from the till file. Because Globales is static and
 * shared, some tests set its fields directly before acting.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// The start sequence: licence check, login, till number, shift.
    /// </summary>
    public class ArranqueTests
    {
        public ArranqueTests()
        {
            // xUnit builds a new instance for each test, so every test starts from an empty schema
            // with only this user.
            Apoyo.NuevaBd();
            // The password is stored through function.Codifica, so a login typing "pw" must match
            // this encoded value, as AccesoConLaContrasenaCorrecta shows.
            function.ejecuta("INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('ANA', '" + function.Codifica("pw") + "', 'ADMINISTRADOR')");
        }

        /// <summary>
        /// Serials that are not derived from the owner name must stop start-up at the registration
        /// dialog, so the login dialog never opens.
        /// </summary>
        [Fact]
        public void SinRegistroValidoElProgramaSeCierraAntesDelAcceso()
        {
            bool registro = false, acceso = false;
            formTeldaLor f = new formTeldaLor();
            // When registration fails the form is expected to close or dispose itself during Show.
            // ObjectDisposedException is ignored so the test can check the form's state
            // afterwards.
            Apoyo.ConDialogos(() => { try { f.Show(); Application.DoEvents(); } catch (ObjectDisposedException) { } }, d =>
            {
                if (d is formRegistro)
                {
                    registro = true;
                    Apoyo.Campo<TextBox>(d, "t_propietario").Text = "JUAN PEREZ";
                    foreach (string t in new[] { "t_serie1", "t_serie2", "t_serie3", "t_serie4" })
                        Apoyo.Campo<TextBox>(d, t).Text = "12345";
                    Apoyo.Campo<Button>(d, "b_aceptar").PerformClick();
                }
                // Records whether a login dialog ever appeared; the assertion needs this to stay
                // false.
                acceso |= d is formAcceso;
            });
            Assert.True(registro);
            Assert.False(acceso);
            // Either a disposed form or a hidden one counts as closed.
            Assert.True(f.IsDisposed || !f.Visible);
        }

        [Fact]
        public void SeriesVaciasONoDerivadasNoValidan()
        {
            // Both an empty first argument with empty serials and a full set of values that do not
            // match must return false.
            Assert.False(function.ValidaSeries("", "JUAN PEREZ ABARROTES ABARROTES", "0100", "", "", "", ""));
            Assert.False(function.ValidaSeries("Pro", "JUAN PEREZ ABARROTES ABARROTES", "0100", "1520", "1520", "700", "700"));
            // With all four global serials cleared, valida_registros must leave the program
            // unactivated.
            Globales.mp_serie1 = Globales.mp_serie2 = Globales.mp_serie3 = Globales.mp_serie4 = "";
            function.valida_registros();
            Assert.False(Globales.mp_activado);
        }

        [Fact]
        public void AccesoConLaContrasenaCorrecta()
        {
            formAcceso f = new formAcceso();
            f.Show();
            ComboBox usuario = Apoyo.Campo<ComboBox>(f, "cb_usuario");
            TextBox clave = Apoyo.Campo<TextBox>(f, "t_password");
            Button aceptar = Apoyo.Campo<Button>(f, "b_aceptar");
            int avisos = 0;

            // An empty user and then a wrong password should each raise exactly one warning
            // dialog, so avisos reaches 2 and DialogResult never becomes OK.
            usuario.Text = "";
            Apoyo.ConDialogos(aceptar.PerformClick, d => avisos++);
            usuario.Text = "ANA";
            clave.Text = "otra";
            Apoyo.ConDialogos(aceptar.PerformClick, d => avisos++);
            Assert.Equal(2, avisos);
            Assert.NotEqual(DialogResult.OK, f.DialogResult);

            // With the right password the click sets DialogResult to OK and copies the user's name
            // and type into Globales.
            clave.Text = "pw";
            aceptar.PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal("ANA", Globales.mp_usuario);
            Assert.Equal("ADMINISTRADOR", Globales.mp_tipousuario);
        }

        [Fact]
        public void SinArchivoDeCajaSePideElNumeroYSeGuarda()
        {
            // With this absolute file gone, carga_puertos finds no till number and must ask for
            // one through formConfigurarCajas.
            string archivo = "/TeldaLor/TeldaLor.dll";
            File.Delete(archivo);
            formTeldaLor f = new formTeldaLor();
            bool pedida = false;
            Apoyo.ConDialogos(() => Apoyo.Llama(f, "carga_puertos"), d =>
            {
                if (!(d is formConfigurarCajas)) return;
                pedida = true;
                // The dialog asks for an administrator's credentials together with the till number
                // and the series.
                Apoyo.Campo<ComboBox>(d, "cb_usuario").Text = "ANA";
                Apoyo.Campo<TextBox>(d, "t_password").Text = "pw";
                Apoyo.Campo<ComboBox>(d, "cb_caja").Text = "2";
                Apoyo.Campo<ComboBox>(d, "cb_serie").Text = "B";
                Apoyo.Campo<Button>(d, "b_aceptar").PerformClick();
            });
            Assert.True(pedida);
            // The file holds the till number times 11777 as text. For till 2 that is "23554".
            Assert.Equal((2 * 11777).ToString(), File.ReadAllText(archivo));
            Assert.Equal("2", Globales.mp_caja);
            // For till 2 the test reads the fecha2 and serie2 columns, which must hold today's
            // date and series B.
            Assert.Equal(DateTime.Today, (DateTime)Apoyo.Valor("SELECT fecha2 FROM turno"));
            Assert.Equal("B", Apoyo.Valor("SELECT serie2 FROM folios"));
            // The file is removed so that later tests again start without a till number.
            File.Delete(archivo);
        }

        [Fact]
        public void AbrirTurnoRegistraElResumen()
        {
            // The shift form reads the till, the date (dd/MM/yyyy), the shift number and the open
            // flag from Globales, so they are set here first.
            Globales.mp_caja = "1";
            Globales.mp_fecha = DateTime.Today.ToString("dd/MM/yyyy");
            Globales.mp_turno = 1;
            Globales.mp_turno_abierto = false;
            formHerramientasAbrirTurno f = new formHerramientasAbrirTurno();
            f.Show();
            f.t_usuario.Text = "ANA";
            f.t_password.Text = "mala";
            // With the wrong password, each dialog is answered by simply closing it, and the shift
            // must stay closed.
            Apoyo.ConDialogos(() => Apoyo.Llama(f, "b_aceptar_Click", null, EventArgs.Empty), d => { });
            Assert.False(Globales.mp_turno_abierto);

            f.t_password.Text = "pw";
            // After the right password and an opening cash of 500, exactly one resumenturno row
            // with today's date and 500 must exist.
            Apoyo.Campo<TextBox>(f, "t_caja_inicial").Text = "500";
            Apoyo.Llama(f, "b_aceptar_Click", null, EventArgs.Empty);

            Assert.True(Globales.mp_turno_abierto);
            DataTable dt = Apoyo.Sql("SELECT caja, fecha, turno, usuario, cajainicial FROM resumenturno");
            Assert.Single(dt.Rows);
            Assert.Equal(DateTime.Today, (DateTime)dt.Rows[0]["fecha"]);
            Assert.Equal(500.0, Convert.ToDouble(dt.Rows[0]["cajainicial"]));
        }
    }
}
