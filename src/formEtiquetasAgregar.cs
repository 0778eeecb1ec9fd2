/*
 * Collects one label's code, article description and quantity in a modal dialog and passes them
 * back through the shared Globales fields. On load it fills a drop-down with article descriptions
 * and keeps a parallel list of their codes, with a blank first item ahead of the descriptions.
 * When Globales.mp_ban is set, it preloads the values being edited and locks the code and
 * description. Typing a code or picking a description keeps the two in step. Accept writes the
 * values to Globales and sets DialogResult to OK, while closing without accepting clears those
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formEtiquetasAgregar : Form
    {
        public formEtiquetasAgregar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set only on a successful accept, and FormClosed reads it to decide whether to keep the
        /// values written to Globales.
        /// </summary>
        public bool m_ban = false;
        public bool m_existe = false;
        /// <summary>
        /// Article codes in the same order as the descriptions in t_numero, which has an extra
        /// blank item at index 0, so Codigos[i] pairs with item i + 1.
        /// </summary>
        List<string> Codigos = new List<string>();

        private void formEtiquetasAgregar_Load(object sender, EventArgs e)
        {
            DataTable dt = function.inicia("SELECT codigo, descripcion FROM articulos ", "activos");
            // The blank first item lets index 0 mean that no article is selected.
            t_numero.Items.Add("");

            if (dt.Rows.Count != 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    t_numero.Items.Add(dt.Rows[i]["descripcion"].ToString());
                    Codigos.Add(dt.Rows[i]["codigo"].ToString());
                }
            }
            // Edit mode, where the caller filled Globales before opening the dialog.
            if (Globales.mp_ban)
            {
                t_codigo.Text = Globales.mp_codigo;

                for (int i = 0; i < Codigos.Count; i++)
                {
                    if (Codigos[i] == t_codigo.Text)
                    {
                        // For example, with Codigos ["A1", "B2"] and code "B2", i is 1 and item 2
                        // is selected.
                        t_numero.SelectedIndex = (i + 1);
                        break;
                    }
                }
                t_cantidad.Text = Globales.mp_cantidad;
                // In edit mode only the quantity can change.
                t_codigo.Enabled = t_numero.Enabled=false;
                t_cantidad.Focus();
            }
            else
            {
                t_codigo.Text = "";
                t_numero.SelectedIndex = 0;
                t_cantidad.Text = "1";
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void t_codigo_Leave(object sender, EventArgs e)
        {
            // A code that is not in the list is wiped and the blank item selected, but with an
            // empty list the typed text stays.
            m_existe = false;
            if (Codigos.Count != 0)
            {
                for (int i = 0; i < Codigos.Count; i++)
                {
                    if (Codigos[i] == t_codigo.Text)
                    {
                        t_numero.SelectedIndex = (i + 1);
                        m_existe = true;
                        break;
                    }
                }
                if (!m_existe)
                {
                    t_codigo.Text = "";
                    t_numero.SelectedIndex = 0;
                }
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // With no code, Accept does nothing.
            if (t_codigo.Text != "")
            {
                // The quantity must be non-empty and not exactly "0".
                if (t_cantidad.Text != "" && t_cantidad.Text!="0")
                {

                    m_ban = true;
                    Globales.mp_codigo = t_codigo.Text;
                    Globales.mp_descripcion = t_numero.Text;
                    Globales.mp_cantidad = t_cantidad.Text;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else
                {
                    // A new entry with no valid quantity closes without OK, while an edit keeps
                    // the dialog open on the quantity box.
                    if (!Globales.mp_ban)
                        Close();
                    else
                    {
                        t_cantidad.Focus();
                    }
                }
                    
            }
        }

        private void formEtiquetasAgregar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including Cancel, and only an accepted dialog keeps the shared
            // values.
            if (!m_ban)
            {
                Globales.mp_cantidad = "";
                Globales.mp_numero = "";
                Globales.mp_codigo = "";
                Globales.mp_ban = false;
            }
        }

        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_numero.Focus();
            else
                e.KeyChar = function.str_len(t_codigo.Text, 9, e.KeyChar);
        }

        private void t_cantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                b_aceptar.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        private void t_cantidad_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_cantidad.Text))
                t_cantidad.Clear();
        }

        private void t_numero_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_cantidad.Focus();
        }

        private void t_numero_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Other indexes shift down by one into Codigos, and setting SelectedIndex in Load or
            // t_codigo_Leave also runs this and rewrites t_codigo.
            if (t_numero.SelectedIndex != 0)
                t_codigo.Text = Codigos[t_numero.SelectedIndex - 1];
            else
                t_codigo.Text = "";
        }
    }
}
