using System.Text.RegularExpressions;

namespace TeldaLor
{
    /// <summary>
    /// Validación de campos del CFDI 3.3.
    /// </summary>
    public static class CFDIV33ValidaCampo
    {
        /// <summary>
        /// RFC de persona moral (3 letras) o física (4 letras), fecha AAMMDD y homoclave de 3
        /// caracteres, el último dígito o "A". Los RFC genéricos (XAXX010101000, XEXX010101000)
        /// también cumplen.
        /// </summary>
        public static bool ValidaRFC(string m_rfc)
        {
            return Regex.IsMatch(m_rfc ?? "", "^[A-ZÑ&]{3,4}[0-9]{2}(0[1-9]|1[0-2])(0[1-9]|[12][0-9]|3[01])[A-Z0-9]{2}[0-9A]$");
        }
    }
}
