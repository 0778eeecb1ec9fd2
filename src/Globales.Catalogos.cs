using System;
using System.Data;

namespace TeldaLor
{
    /// <summary>
    /// The catalogue screens' readers: each runs the caller's SQL as function.inicia does and
    /// hands back the table the screen's grid binds to.
    /// </summary>
    public partial class Globales
    {
        /// <summary>
        /// Rows of articulos (the caller selects *) in the columns of formCatalogosArticulos' grids.
        /// Yes/No fields come as "SI"/"NO" (sininventario as "inventario"), ultimacompra as
        /// dd/MM/yyyy, and precio_publico is the price the till shows: precio as it is when VAT is
        /// included in prices, otherwise precio plus VAT for taxed articles. The other columns keep
        /// the stored value as text. Null when the query fails.
        /// </summary>
        public DataTable inicia_articulos(string m_sql, string m_tabla)
        {
            DataTable dt = function.inicia(m_sql, m_tabla);
            if (dt == null) return null;

            string[] columnas = { "codigo", "descripcion", "unidad", "minimo", "maximo", "gravado", "costo", "precio", "descuento", "tipodescuento", "precio_publico", "existencia", "porcentaje", "marca", "clasificacion", "proveedor", "ultimacompra", "inventario", "caducidad", "observaciones", "piezas", "preciopieza", "codigocaja", "cantidadcaja", "cantidadmayoreo", "preciomayoreo", "ieps", "factorieps", "ish", "retencioniva", "retencionisr", "cuentapredial", "claveproductosat", "claveunidadsat", "consumointerno" };
            string[] si_no = { "gravado", "caducidad", "ish", "retencioniva", "retencionisr", "cuentapredial", "consumointerno" };

            DataTable tabla = new DataTable(m_tabla);
            foreach (string columna in columnas)
                tabla.Columns.Add(columna, typeof(string));

            foreach (DataRow dr in dt.Rows)
            {
                DataRow renglon = tabla.NewRow();
                foreach (string columna in columnas)
                {
                    if (dt.Columns.Contains(columna))
                        renglon[columna] = dr[columna].ToString();
                    else
                        renglon[columna] = "";
                }
                foreach (string columna in si_no)
                    renglon[columna] = articulo_si_no(dr, columna) ? "SI" : "NO";
                renglon["inventario"] = articulo_si_no(dr, "sininventario") ? "SI" : "NO";
                if (dt.Columns.Contains("ultimacompra") && function.IsDate(dr["ultimacompra"].ToString()))
                    renglon["ultimacompra"] = function.fechacorta(dr["ultimacompra"].ToString());

                double precio = function.isDouble(renglon["precio"].ToString()) ? Convert.ToDouble(renglon["precio"].ToString()) : 0;
                if (!Globales.mp_inva_incluido && renglon["gravado"].ToString() == "SI")
                    precio = precio * (100 + (function.isDouble(Globales.mp_iva) ? Convert.ToDouble(Globales.mp_iva) : 0)) / 100;
                renglon["precio_publico"] = precio.ToString("####0.00");

                tabla.Rows.Add(renglon);
            }
            return tabla;
        }

        /// <summary>
        /// The complements of an article (complemento, descripcion, cantidad) as the caller's query
        /// gives them. Null when the query fails.
        /// </summary>
        public DataTable inicia_articulos_complementos(string m_sql, string m_tabla)
        {
            return function.inicia(m_sql, m_tabla);
        }

        /// <summary>
        /// Clients or suppliers (clave, nombre, direccion, ciudad, telefono) as the caller's query
        /// gives them. Null when the query fails.
        /// </summary>
        public DataTable inicia_clientes(string m_sql, string m_tabla)
        {
            return function.inicia(m_sql, m_tabla);
        }

        // A Yes/No field reads back as "True"; a flag stored as 1 counts too.
        private static bool articulo_si_no(DataRow dr, string columna)
        {
            if (!dr.Table.Columns.Contains(columna)) return false;
            string valor = dr[columna].ToString();
            return valor == "True" || valor == "1";
        }
    }
}
