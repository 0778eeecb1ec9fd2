/*
 * Modal dialog that asks for a price with tax included and returns it through a public field.
 * Accept rejects blank input, parses the text into m_precioconimpuestos and closes with
 * DialogResult.OK; Cancel closes and leaves the field at 0.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formVentasArticulosAgregarPrecio : Form
    {
        /// <summary>
        /// Callers should read this only after an OK result.
        /// </summary>
        public double m_precioconimpuestos = 0;
        public formVentasArticulosAgregarPrecio()
        {
            InitializeComponent();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            
            this.Close();
        }

        private void formVentasArticulosAgregarPrecio_Load(object sender, EventArgs e)
        {

        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {

            if (t_precio.Text.Trim() == "")
            {
                MessageBox.Show("Debe indicar el precio.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.t_precio.Focus();
                return;
            }


            // Blank text was already rejected above, so the zero branch does not run here; parsing
            // follows the current culture.
            m_precioconimpuestos = (t_precio.Text != "" ? Convert.ToDouble(t_precio.Text) : 0);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void t_precio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) moves focus to Accept instead of being filtered as input.
            if (e.KeyChar == 13)
                b_aceptar.Focus();
            else
                function.SoloDecimales(sender, e);
        }

        private void t_precio_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoDecimal(ref t_precio);
        }
    }

}
