/*
 * A dialog that finds a sales invoice by folio and serie and returns its fiscal UUID. A search
 * reads the row from facturasventa and rejects it if it is missing, cancelled or not stamped. It
 * then writes the stored XML to facturaoriginal.xml in the startup folder, parses it with CFDIV33,
 * and shows the UUID and customer name. Aceptar needs a UUID from a prior search and copies it to
 * m_UUID before closing with OK.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Busca por folio y serie una factura timbrada y no cancelada y regresa su folio fiscal
    /// (m_UUID) para relacionarla.
    /// </summary>
    public partial class formVentasArticulosBuscarUUID : Form
    {
        /// <summary>
        /// Set only by Aceptar, so after Cancel it keeps its previous value.
        /// </summary>
        public string m_UUID = "";

        public formVentasArticulosBuscarUUID()
        {
            InitializeComponent();
        }

        private void b_buscar_Click(object sender, EventArgs e)
        {
            // Clearing first means a failed search leaves nothing that Aceptar could take.
            t_uuid.Text = "";
            l_cliente.Text = "";
            // An empty folio returns silently, with no message.
            if (t_folio.Text.Trim() == "") return;

            DataTable dt = function.inicia_parametros("SELECT nombre, cancelada, cfdi, facturaxml FROM facturasventa WHERE folio=?", "facturasventa",
                function.GeneraFolio(t_folio.Text.Trim(), t_serie.Text.Trim()));
            if (dt == null) return;
            // Only the first returned row is checked, and cancellation is checked before stamping.
            if (dt.Rows.Count == 0)
                MessageBox.Show("No se encontró la factura.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (dt.Rows[0]["cancelada"].ToString() == "True")
                MessageBox.Show("La factura que desea buscar ya ha sido cancelada.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (dt.Rows[0]["facturaxml"].ToString() == "" || dt.Rows[0]["cfdi"].ToString() != "True")
                MessageBox.Show("La factura que desea buscar no está timbrada.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // The stored XML goes through a file because the reader takes a path; each
                // successful search overwrites the file.
                System.IO.File.WriteAllText(Application.StartupPath + "\\facturaoriginal.xml", dt.Rows[0]["facturaxml"].ToString(), Encoding.UTF8);
                CFDIV33 m_cfdi = CFDIV33.LeerCFDIdeXML33(Application.StartupPath + "\\facturaoriginal.xml");
                // If parsing fails or the stamp is absent, the fields stay empty and no message is
                // shown.
                if (m_cfdi != null && m_cfdi.Complemento != null && m_cfdi.Complemento.TimbreFiscalDigital != null)
                {
                    t_uuid.Text = m_cfdi.Complemento.TimbreFiscalDigital.UUID;
                    l_cliente.Text = dt.Rows[0]["nombre"].ToString();
                }
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (t_uuid.Text == "")
            {
                MessageBox.Show("Debe buscar la factura que desea relacionar.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_folio.Focus();
                return;
            }
            m_UUID = t_uuid.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void t_folio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter jumps to the serie box, and other keys pass the integer filter.
            if (e.KeyChar == (char)13) t_serie.Focus();
            else function.SoloEnteros(sender, e);
        }
    }
}
