/*
 * A dialog that adds or edits a row of the mesas table: a key, a description and a section chosen
 * from 1 to 10. The caller sets m_funcion, and for "Modificar" also the other m_ fields, before
 * showing it. Load fills the section list and copies those values into the controls. Aceptar sends
 * an INSERT (after validation) or an UPDATE through function.inicia and then sets DialogResult to
 * OK. Pressing Enter in each field moves focus to the next one.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCatalogoMesasAgregar : Form
    {
        /// <summary>
        /// Chooses the mode. "Modificar" locks the key on load, "Agregar" inserts on accept, and
        /// any other value updates on accept.
        /// </summary>
        public string m_funcion = "";
        public string m_mesa = "";
        public string m_descripcion = "";
        public string m_seccion = "";

        #region constructores
        public formCatalogoMesasAgregar()
        {
            InitializeComponent();
        }
        #endregion
        #region eventos del form
        private void formCatalogoMesasAgregar_Load(object sender, EventArgs e)
        {
            cargar_secciones();
            // In edit mode the key is disabled because the UPDATE matches rows on it. Setting
            // cb_seccion.Text selects the item with that text, so "3" selects the item 3.
            if (m_funcion == "Modificar")
            {
                t_mesa.Enabled = false;
                t_mesa.Text = m_mesa;
                t_descripcion.Text = m_descripcion;
                cb_seccion.Text = m_seccion;
            }
        }
        #endregion
        #region evento de componentes
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Validation runs only when adding. On failure the method returns before DialogResult
            // is set, so the dialog stays open.
            if (m_funcion == "Agregar")
            {
                if (campos_validos())
                {
                    function.inicia("INSERT INTO mesas(mesa,descripcion,seccion) VALUES('" + escapa(t_mesa.Text) + "', '" + escapa(t_descripcion.Text) + "', '" + escapa(cb_seccion.Text) + "')", "agregar");
                }
                else
                    return;
            }
            else
            {
                function.inicia("UPDATE mesas SET descripcion='" + escapa(t_descripcion.Text) + "', seccion=" + cb_seccion.Text + " WHERE mesa='" + escapa(t_mesa.Text) + "'", "modifica");
            }
            // Setting DialogResult to OK closes a modal dialog and reports success to the caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion
        #region funciones propias
        private void cargar_secciones()
        {
            cb_seccion.Items.Clear();
            // Sections are the integers 1 through 10. Index 0 preselects 1, so the combo never
            // starts empty.
            for (int i = 1; i < 11; i++)
            {
                cb_seccion.Items.Add(i);
            }
            cb_seccion.SelectedIndex = 0;
        }
        private bool campos_validos()
        {
            if (t_mesa.Text.Trim() == "")
            {
                MessageBox.Show("La clave de la mesa no puede quedar vacía", TeldaLor.Globales.titulo_mensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            // Any existing row with the same key rejects the insert. The key is escaped the same
            // way as in the INSERT.
            DataTable tabla = function.inicia("SELECT mesa FROM mesas WHERE mesa='" + escapa(t_mesa.Text) + "'", "existe");

            if (tabla.Rows.Count > 0)
            {
                MessageBox.Show("Ya existe la mesa " + t_mesa.Text, TeldaLor.Globales.titulo_mensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            
            return true;
        }
        private static string escapa(string valor)
        {
            // Doubling single quotes keeps them inside the SQL literal, e.g. a'b becomes a''b.
            // Null is returned unchanged.
            return valor == null ? valor : valor.Replace("'", "''");
        }
        #endregion
        #region eventos textbox
        private void t_mesa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus forward. Any other key goes through function.str_len with limit 6,
            // and the char it returns replaces the typed one.
            if ('\r' == e.KeyChar)
                t_descripcion.Focus();
            else
                e.KeyChar = function.str_len(t_mesa.Text, 6, e.KeyChar);
        }
        private void t_mesa_Leave(object sender, EventArgs e)
        {
            // On leaving, the text is replaced by what function.formato_textbox returns.
            t_mesa.Text = function.formato_textbox(t_mesa.Text);
        }
        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                cb_seccion.Focus();
            else
                e.KeyChar = function.str_len(t_descripcion.Text, 40, e.KeyChar);
        }
        private void t_descripcion_Leave(object sender, EventArgs e)
        {
            t_descripcion.Text = function.formato_textbox(t_descripcion.Text);
        }
        #endregion

        #region eventos combobox
        private void cb_seccion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only moves focus to Aceptar; it does not press the button.
            if (e.KeyChar == '\r')
                b_aceptar.Focus();
        }
        #endregion
    }
}
