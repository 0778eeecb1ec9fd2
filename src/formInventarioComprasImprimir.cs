/*
 * Asks which layout to print a purchase in and reports the choice through DialogResult: OK for
 * Normal, Yes for Ticket, Cancel otherwise. The caller branches on the value ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formInventarioComprasImprimir : Form
    {
        public formInventarioComprasImprimir()
        {
            InitializeComponent();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // The designer gives this button a DialogResult of Cancel, and these assignments
            // replace it so the caller sees which layout was picked.
            if (r_normal.Checked)
                DialogResult = DialogResult.OK;
            else if (r_tira.Checked)
                DialogResult = DialogResult.Yes;
            
            Close();
        }

        private void formInventarioComprasImprimir_Load(object sender, EventArgs e)
        {
            // Normal is preselected, so Imprimir has a layout choice even if the user changes
            // nothing.
            r_normal.Checked = true;
        }
    }
}
