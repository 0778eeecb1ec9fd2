using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// One component of a kit: an article code and the quantity of it the kit carries, exchanged
    /// through Globales.mp_complemento and mp_cantidadcomplemento. Globales.mp_ban_complemento
    /// marks an edit, where only the quantity can change. Closing without Aceptar leaves
    /// mp_complemento empty, which the caller reads as nothing to save.
    /// </summary>
    public partial class formCatalogosComplementosAgrega : Form
    {
        private bool m_aceptado = false;
        /// <summary>
        /// Parallel to cb_descripcion: item 0 is blank, so item i + 1 is the article Codigos[i].
        /// </summary>
        private List<string> Codigos = new List<string>();

        public formCatalogosComplementosAgrega()
        {
            InitializeComponent();
        }

        private void formCatalogosComplementosAgrega_Load(object sender, EventArgs e)
        {
            cb_descripcion.Items.Add("");
            DataTable dt = function.inicia("SELECT codigo, descripcion FROM articulos ORDER BY descripcion", "articulos");
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    cb_descripcion.Items.Add(dr["descripcion"].ToString());
                    Codigos.Add(dr["codigo"].ToString());
                }
            }
            cb_descripcion.SelectedIndex = 0;
            if (Globales.mp_ban_complemento)
            {
                t_codigo.Text = Globales.mp_complemento;
                cb_descripcion.SelectedIndex = Codigos.IndexOf(Globales.mp_complemento) + 1;
                t_cantidad.Text = Globales.mp_cantidadcomplemento;
                t_codigo.Enabled = cb_descripcion.Enabled = false;
                this.ActiveControl = t_cantidad;
            }
            else
                t_cantidad.Text = "1";
        }

        // A typed code must be a catalogue code; otherwise code and description are cleared.
        private void t_codigo_Leave(object sender, EventArgs e)
        {
            t_codigo.Text = function.formato_textbox(t_codigo.Text);
            int i = Codigos.IndexOf(t_codigo.Text);
            cb_descripcion.SelectedIndex = i + 1;
            // With the blank item already selected no SelectedIndexChanged comes to clear the code.
            if (i < 0)
                t_codigo.Text = "";
        }

        private void cb_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_codigo.Enabled)
                t_codigo.Text = cb_descripcion.SelectedIndex > 0 ? Codigos[cb_descripcion.SelectedIndex - 1] : "";
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (t_codigo.Text == "")
            {
                MessageBox.Show("Seleccione un artículo.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_codigo.Focus();
                return;
            }
            if (!function.isDouble(t_cantidad.Text) || Convert.ToDouble(t_cantidad.Text) <= 0)
            {
                MessageBox.Show("La cantidad debe ser mayor que cero.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_cantidad.Focus();
                return;
            }
            m_aceptado = true;
            Globales.mp_complemento = t_codigo.Text;
            Globales.mp_cantidadcomplemento = t_cantidad.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void formCatalogosComplementosAgrega_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!m_aceptado)
                Globales.mp_complemento = Globales.mp_cantidadcomplemento = "";
        }

        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                cb_descripcion.Focus();
            else
                e.KeyChar = function.str_len(t_codigo.Text, 14, e.KeyChar);
        }

        private void cb_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_cantidad.Focus();
        }

        private void t_cantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                b_aceptar.Focus();
            else
                function.parse_double(e.KeyChar, t_cantidad.Text);
        }

        private void t_cantidad_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_cantidad.Text))
                t_cantidad.Clear();
        }
    }
}
