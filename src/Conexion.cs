/*
 * Three save helpers share one pattern. Each runs the given select through function.inicia and
 * scans every returned row for a column equal to the given value. On a match it shows a duplicate
 * message; otherwise it runs the insert through function.ejecuta. The return value is true when a
 * duplicate blocked the insert and false when the insert was sent. It does not report whether the
 * insert succeeded.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace TeldaLor
{
    class Conexion
    {
        /// <summary>
        /// The message text depends on m_campo: grupo, codigo and clave each have their own. Any
        /// other column still blocks the insert but shows nothing.
        /// </summary>
        public bool guarda_dato_grilla(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_campo)
        {
            bool existe = false;
            DataTable dt = function.inicia(m_select, m_nombre_tabla );

            foreach (DataRow dr in dt.Rows)
            {
                // The comparison is an exact, case-sensitive match on the column's string form,
                // and the loop keeps scanning after a match.
                if (dr[m_campo].ToString() == m_valor)
                    existe = true;
            }

            if (existe)
            {
                if (m_campo == "grupo")
                MessageBox.Show("El grupo " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                else
                    if (m_campo == "codigo")
                    MessageBox.Show("El código " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                else
                        if (m_campo == "clave")
                        MessageBox.Show("La clave " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);

                
                return existe;
            }
            else
            {
                function.ejecuta(m_insert);
                return existe;
            }
        }
        public bool guarda_complemento(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_campo)
        {
            bool existe = false;
            DataTable dt = function.inicia(m_select, m_nombre_tabla);

            foreach (DataRow dr in dt.Rows)
            {
                if (dr[m_campo].ToString() == m_valor)
                    existe = true;
            }

            if (existe)
            {
                // This helper shows one fixed message whatever column is compared.
                MessageBox.Show("El complemento " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);


                return existe;
            }
            else
            {
                function.ejecuta(m_insert);
                return existe;
            }
        }

        public bool guarda_caducidad(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_campo)
        {
            bool existe = false;
            DataTable dt = function.inicia(m_select, m_nombre_tabla);

            foreach (DataRow dr in dt.Rows)
            {
                // Each stored value is parsed as a date and reformatted as dd/MMM/yyyy before
                // comparing, so m_valor must use that same format. Month abbreviations follow the
                // current culture, and a stored value that does not parse throws a
                // FormatException.
                if (Convert.ToDateTime(dr[m_campo].ToString()).ToString("dd/MMM/yyyy") == m_valor)
                    existe = true;
            }

            if (existe)
            {
                MessageBox.Show("La fecha " + m_valor + " ya está dada de alta.", Globales.titulo_mensaje);

                return existe;
            }
            else
            {
                function.ejecuta(m_insert);
                return existe;
            }
        }
    }
}
