/*
 * Unit tests that pin down the expected output of the function class's padding, line-wrapping,
 * amount formatting, reversible encoding and folio/series helpers, with no shared state between
 * tests.
 */
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// The helper rules the tickets, screens and stored settings rest on.
    /// </summary>
    public class FuncionTests
    {
        [Fact]
        public void RenglonesDeTicket()
        {
            // "$5.00" has 5 characters, so three leading spaces bring it to width 8.
            Assert.Equal("   $5.00", function.rellenaespaciosizq("$5.00", 8));
            Assert.Equal("esf     ", function.rellenaespaciosder("esf", 8));
            Assert.Equal("00000042", function.rellenacerosizq("42", 8));
            // Width 11 leaves 6 spare columns, and the expected result has 3 leading spaces and no
            // trailing ones.
            Assert.Equal("   CORTE", function.centratexto("CORTE", 11));
            Assert.Equal("ABARROTES LA\nESQUINA", function.dividetextoizq("ABARROTES LA ESQUINA", 12));
            // Wraps like dividetextoizq, but the continuation line is expected to start with two
            // spaces.
            Assert.Equal("ABARROTES LA\n  ESQUINA", function.dividetexto("ABARROTES LA ESQUINA", 12));
        }

        [Fact]
        public void Importes()
        {
            Assert.Equal("1234.50", function.format_double("1234.5"));
            // Non-numeric input is expected to give an empty string, not an exception.
            Assert.Equal("", function.format_double("abc"));
            // Quantities keep three decimals, while amounts keep two.
            Assert.Equal("0.250", function.format_double_cantidad("0.25"));
            Assert.Equal("2.00", "2".format_double());
        }

        [Fact]
        public void CodificacionesReversibles()
        {
            string clave = function.Codifica("Secreta1");
            Assert.NotEqual("Secreta1", clave);
            Assert.Equal("Secreta1", function.Decodifica(clave));

            // Every drawer code, even an empty one, encodes to exactly three characters, so the
            // joined result splits at offsets 0, 3 and 6.
            string cajon = function.CodificaCajon("27") + function.CodificaCajon("") + function.CodificaCajon("112");
            Assert.Equal(9, cajon.Length);
            Assert.Equal("27", function.DecodificaCajon(cajon.Substring(0, 3)));
            Assert.Equal("", function.DecodificaCajon(cajon.Substring(3, 3)));
            Assert.Equal("112", function.DecodificaCajon(cajon.Substring(6, 3)));
        }

        [Fact]
        public void FoliosConSerie()
        {
            string folio = function.GeneraFolio("125", "B");
            Assert.Equal("125", function.RecuperaFolio(folio));
            Assert.Equal("B", function.RecuperaSerie(folio));
        }
    }
}
