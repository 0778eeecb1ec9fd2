using System;
using System.Data;

namespace TeldaLor
{
    /// <summary>
    /// The listings of the Inventario windows: the rows of function.inicia with the stored codes
    /// turned into the words the grids show and the forms compare against.
    /// </summary>
    public partial class Globales
    {
        private static readonly string[] m_almacenes = { "Punto de venta", "Almacén 1" };
        private static readonly string[] m_condiciones = { "Contado", "Crédito", "Cancelado" };

        /// <summary>
        /// Purchases: condicion 0, 1, 2 is shown as Contado, Crédito, Cancelado.
        /// </summary>
        public DataTable inicia_compra(string m_sql, string m_tabla)
        {
            return textos(function.inicia(m_sql, m_tabla), new string[] { "condicion" }, m_condiciones);
        }

        /// <summary>
        /// Transfers: almacen1 (from) and almacen2 (to), 0 or 1, are shown as the store names.
        /// </summary>
        public DataTable inicia_traspaso(string m_sql, string m_tabla)
        {
            return textos(function.inicia(m_sql, m_tabla), new string[] { "almacen1", "almacen2" }, m_almacenes);
        }

        /// <summary>
        /// Stock adjustments: almacen 0 or 1 is shown as the store name.
        /// </summary>
        public DataTable inicia_ajuste_inventario(string m_sql, string m_tabla)
        {
            return textos(function.inicia(m_sql, m_tabla), new string[] { "almacen" }, m_almacenes);
        }

        /// <summary>
        /// Copies m_tabla with the given columns as text, where the code n becomes m_textos[n]. A
        /// value that is not one of the codes is kept as it is.
        /// </summary>
        private static DataTable textos(DataTable m_tabla, string[] m_columnas, string[] m_textos)
        {
            if (m_tabla == null)
                return null;
            DataTable m_resultado = m_tabla.Clone();
            foreach (string m_columna in m_columnas)
                m_resultado.Columns[m_columna].DataType = typeof(string);
            foreach (DataRow m_fila in m_tabla.Rows)
            {
                DataRow m_nueva = m_resultado.Rows.Add(m_fila.ItemArray);
                foreach (string m_columna in m_columnas)
                {
                    int m_codigo;
                    if (int.TryParse(m_fila[m_columna].ToString(), out m_codigo) && m_codigo >= 0 && m_codigo < m_textos.Length)
                        m_nueva[m_columna] = m_textos[m_codigo];
                }
            }
            return m_resultado;
        }
    }
}
