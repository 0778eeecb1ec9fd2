using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Picks the article for one button of the till's article bar, by code or by description.
    /// The caller proposes the position in mp_orden. Aceptar leaves the code and the position in
    /// Globales.mp_barra_codigo and mp_barra_orden; closing otherwise leaves mp_barra_codigo empty,
    /// which the caller reads as nothing to add.
    /// </summary>
    public partial class formCatalogosBarraAgrega : Form
    {
        public string mp_orden = "";
        private bool m_aceptado = false;
        /// <summary>
        /// Parallel to cb_descripcion: item 0 is blank, so item i + 1 is the article Codigos[i].
        /// </summary>
        private List<string> Codigos = new List<string>();

        public formCatalogosBarraAgrega()
        {
            InitializeComponent();
        }

        private void formCatalogosBarraAgrega_Load(object sender, EventArgs e)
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
            t_orden.Text = mp_orden;
        }

        // A typed code must be a catalogue code; otherwise code and description are cleared.
        private void t_codigo_Leave(object sender, EventArgs e)
        {
            t_codigo.Text = function.formato_textbox(t_codigo.Text);
            int i = Codigos.IndexOf(t_codigo.Text);
            if (i >= 0)
                cb_descripcion.SelectedIndex = i + 1;
            else
            {
                // With the blank item already selected no SelectedIndexChanged comes to clear the code.
                cb_descripcion.SelectedIndex = 0;
                t_codigo.Text = "";
            }
        }

        private void cb_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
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
            m_aceptado = true;
            Globales.mp_barra_codigo = t_codigo.Text;
            Globales.mp_barra_orden = t_orden.Text != "" ? t_orden.Text : mp_orden;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void formCatalogosBarraAgrega_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!m_aceptado)
                Globales.mp_barra_codigo = Globales.mp_barra_orden = "";
        }

        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                cb_descripcion.Focus();
        }

        private void cb_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_orden.Focus();
        }

        private void t_orden_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                b_aceptar.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }
    }
}
