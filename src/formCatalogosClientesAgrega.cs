using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Data of one client or supplier, exchanged through Globales.mp_clientes. With
    /// Globales.mp_ban_clientes the record in mp_clientes is edited; otherwise a new one is
    /// captured under the key mp_clave. On Aceptar mp_clientes holds the data; on Cancelar every
    /// slot is empty, and callers treat an empty slot 0 as nothing entered.
    /// A title that names a supplier ("Datos del proveedor ...") uses the proveedores layout of 12
    /// slots: clave, nombre, nombre2, direccion, ciudad, estado, telefono, telefono2, cp, rfc,
    /// mail, web. Clients use 13: clave, nombre, nombre2, calle, colonia, localidad, estado,
    /// telefono, telefono2, cp, rfc, mail, web.
    /// </summary>
    public partial class formCatalogosClientesAgrega : Form
    {
        public string mp_clave = "";
        public string mp_titulo = "";
        private bool m_aceptado = false;

        public formCatalogosClientesAgrega()
        {
            InitializeComponent();
        }

        private bool es_proveedor()
        {
            return mp_titulo.ToLower().Contains("proveedor");
        }

        // The text boxes in slot order for the current layout.
        private TextBox[] campos()
        {
            if (es_proveedor())
                return new TextBox[] { t_clave, t_nombre, t_nombre2, t_calle, t_localidad, t_estado, t_telefono, t_telefono2, t_cp, t_rfc, t_mail, t_web };
            return new TextBox[] { t_clave, t_nombre, t_nombre2, t_calle, t_colonia, t_localidad, t_estado, t_telefono, t_telefono2, t_cp, t_rfc, t_mail, t_web };
        }

        private void formCatalogosClientesAgrega_Load(object sender, EventArgs e)
        {
            if (mp_titulo != "")
                this.Text = mp_titulo;
            if (es_proveedor())
            {
                // Suppliers have one address line and a city, and no colonia.
                l_calle.Text = "Dirección";
                l_localidad.Text = "Ciudad";
                l_colonia.Visible = t_colonia.Visible = false;
            }
            TextBox[] t = campos();
            if (Globales.mp_ban_clientes)
            {
                for (int i = 0; i < t.Length; i++)
                    t[i].Text = Globales.mp_clientes[i] ?? "";
            }
            else
                t_clave.Text = mp_clave;
            this.ActiveControl = t_nombre;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (t_nombre.Text.Trim() == "")
            {
                MessageBox.Show("El campo nombre no acepta un argumento vacio.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_nombre.Focus();
                return;
            }
            TextBox[] t = campos();
            for (int i = 0; i < Globales.mp_clientes.Length; i++)
                Globales.mp_clientes[i] = i < t.Length ? t[i].Text.Trim() : "";
            m_aceptado = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void formCatalogosClientesAgrega_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!m_aceptado)
            {
                for (int i = 0; i < Globales.mp_clientes.Length; i++)
                    Globales.mp_clientes[i] = "";
            }
        }

        // Enter moves to the next field.
        private void t_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SelectNextControl((Control)sender, true, true, true, true);
                e.Handled = true;
            }
        }

        private void t_Leave(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = function.formato_textbox(((TextBox)sender).Text);
        }
    }
}
