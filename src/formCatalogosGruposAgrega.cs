/*
 * Edits one group record for a caller that hands the values over and reads them back through
 * Globales fields. On load, an edit fills the boxes from those fields. Aceptar checks that the key
 * and description are not blank, writes the formatted values back, marks the form accepted and
 * closes. The close handler then blanks the key unless that mark is set. Enter moves focus box by
 * box to Aceptar, leaving a box reformats it through function.formato_textbox, and the two search
 * buttons fill the SAT keys from a catalogue picker.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Data of one group, exchanged through Globales.mp_grupo, mp_descripcion, mp_porcentaje,
    /// mp_claveproductosat and mp_claveunidadsat. Globales.mp_ban marks an edit, where the group
    /// key is locked because the caller's UPDATE finds the row by it. Closing without Aceptar
    /// leaves mp_grupo empty, which the caller reads as nothing to save.
    /// </summary>
    public partial class formCatalogosGruposAgrega : Form
    {
        /// <summary>
        /// Set only by Aceptar, just before Close, so FormClosed can tell an accepted close from
        /// Cancelar or the window's close box.
        /// </summary>
        private bool m_aceptado = false;

        public formCatalogosGruposAgrega()
        {
            InitializeComponent();
        }

        private void formCatalogosGruposAgrega_Load(object sender, EventArgs e)
        {
            if (Globales.mp_ban)
            {
                t_grupo.Text = Globales.mp_grupo;
                t_grupo.Enabled = false;
                t_descripcion.Text = Globales.mp_descripcion;
                t_porcentaje.Text = Globales.mp_porcentaje;
                t_claveproductosat.Text = Globales.mp_claveproductosat;
                t_claveunidadsat.Text = Globales.mp_claveunidadsat;
                // With the key box disabled, focus starts on the description, the first field that
                // can be changed.
                this.ActiveControl = t_descripcion;
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Trim makes a key of only spaces count as empty, and the form stays open with focus
            // on the empty box.
            if (t_grupo.Text.Trim() == "")
            {
                MessageBox.Show("El campo grupo no acepta un argumento vacio.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_grupo.Focus();
                return;
            }
            if (t_descripcion.Text.Trim() == "")
            {
                MessageBox.Show("El campo descripción no acepta un argumento vacio.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_descripcion.Focus();
                return;
            }
            // Must be set before Close, since Close raises FormClosed, which would otherwise blank
            // Globales.mp_grupo.
            m_aceptado = true;
            Globales.mp_grupo = function.formato_textbox(t_grupo.Text);
            Globales.mp_descripcion = function.formato_textbox(t_descripcion.Text);
            // The percentage is not passed through formato_textbox: an empty box is sent as "0",
            // while text like 12.5 goes as typed, already checked as a number on Leave.
            Globales.mp_porcentaje = t_porcentaje.Text != "" ? t_porcentaje.Text : "0";
            Globales.mp_claveproductosat = function.formato_textbox(t_claveproductosat.Text);
            Globales.mp_claveunidadsat = function.formato_textbox(t_claveunidadsat.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void formCatalogosGruposAgrega_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close without Aceptar, Cancelar included, lands here and sets the key to empty,
            // the caller's signal that nothing was saved.
            if (!m_aceptado)
                Globales.mp_grupo = "";
        }

        private void b_buscarproducto_Click(object sender, EventArgs e)
        {
            formBuscarEnCatalogo a = new formBuscarEnCatalogo();
            a.m_tipo = Globales.m_catproductos;
            a.ShowDialog();
            // Only an OK from the picker copies its chosen key; cancelling leaves the box as it
            // was.
            if (a.DialogResult == DialogResult.OK)
                t_claveproductosat.Text = a.m_claveseleccionada;
        }

        private void b_buscarunidad_Click(object sender, EventArgs e)
        {
            formBuscarEnCatalogo a = new formBuscarEnCatalogo();
            a.m_tipo = Globales.m_catunidades;
            a.ShowDialog();
            if (a.DialogResult == DialogResult.OK)
                t_claveunidadsat.Text = a.m_claveseleccionada;
        }

        private void t_grupo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter walks the boxes in order: group, description, percentage, product key, unit
            // key, then Aceptar. Other keys go through function.str_len with the current text and
            // a limit of 10, and the char it returns replaces the one typed.
            if ('\r' == e.KeyChar)
                t_descripcion.Focus();
            else
                e.KeyChar = function.str_len(t_grupo.Text, 10, e.KeyChar);
        }

        private void t_grupo_Leave(object sender, EventArgs e)
        {
            t_grupo.Text = function.formato_textbox(t_grupo.Text);
        }

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_porcentaje.Focus();
            else
                e.KeyChar = function.str_len(t_descripcion.Text, 40, e.KeyChar);
        }

        private void t_descripcion_Leave(object sender, EventArgs e)
        {
            t_descripcion.Text = function.formato_textbox(t_descripcion.Text);
        }

        private void t_porcentaje_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_claveproductosat.Focus();
            else
                function.parse_double(e.KeyChar, t_porcentaje.Text);
        }

        // A percentage that is not a number is cleared.
        private void t_porcentaje_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_porcentaje.Text))
                t_porcentaje.Clear();
        }

        private void t_claveproductosat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_claveunidadsat.Focus();
        }

        private void t_claveproductosat_Leave(object sender, EventArgs e)
        {
            t_claveproductosat.Text = function.formato_textbox(t_claveproductosat.Text);
        }

        private void t_claveunidadsat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                b_aceptar.Focus();
        }

        private void t_claveunidadsat_Leave(object sender, EventArgs e)
        {
            t_claveunidadsat.Text = function.formato_textbox(t_claveunidadsat.Text);
        }
    }
}
