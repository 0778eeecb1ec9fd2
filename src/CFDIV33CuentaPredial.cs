/*
 * Holds one property account number as a string, defaulting to empty.
 */
namespace TeldaLor
{
    public class CFDIV33CuentaPredial
    {
        public string Numero = "";
    }
}
