using System.Data;

namespace TeldaLor
{
    public partial class Globales
    {
        /// <summary>
        /// The article search of the till (formCajaBuscar): the rows of m_sql as a table named
        /// m_tabla, or null after the error was shown.
        /// </summary>
        public DataTable inicia_busqueda(string m_sql, string m_tabla)
        {
            return function.inicia(m_sql, m_tabla);
        }
    }
}
