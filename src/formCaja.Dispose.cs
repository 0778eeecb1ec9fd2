/*
 * Shows the description of the article whose code is typed in the code box, found by filtering the
 * articles table, and clears it when nothing matches. It also releases the form's designer
 * components on disposal.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        // ── evento ──
        private void t_codigo_TextChanged(object sender, EventArgs e)
        {
            if (t_codigo.Text != "")
            {
                System.Text.StringBuilder codigo = new System.Text.StringBuilder();
                // Single quotes become ´ so the text cannot close the quoted literal in the Select
                // filter early; O'Neil is searched as O´Neil.
                codigo.Append(t_codigo.Text.Replace("'", "´"));

                // ver si el código ya existe en el dataTable
                m_rowbuscar = m_tabla_articulos.Select("codigo = '" + codigo.ToString() + "'");
                // If several rows share the code, only the first row's description is shown.
                if (m_rowbuscar.Length > 0)
                    l_descripcionarticulo.Text = m_rowbuscar[0]["descripcion"].ToString();
                else
                    l_descripcionarticulo.Text = "";
            }
            else
                l_descripcionarticulo.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
