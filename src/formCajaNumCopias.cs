/*
 * Shows the sale in l_venta, offers 1 to 10 copies in a fixed list, and returns the choice through
 * m_copias and DialogResult: Yes with the chosen count, or No with zero. Enter clicks b_imprimir
 * and Escape clicks b_noimprimir.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Asks how many tickets of a stored sale to print. Yes prints m_copias tickets; No prints
    /// none.
    /// </summary>
    public partial class formCajaNumCopias : Form
    {
        public string m_venta = "";
        public int m_copias = 1;

        public formCajaNumCopias()
        {
            InitializeComponent();
        }

        private void formCajaNumCopias_Load(object sender, EventArgs e)
        {
            l_venta.Text = "Venta: " + m_venta;
            for (int i = 1; i <= 10; i++)
                cb_copias.Items.Add(i);
            // Index 0 holds the item 1, so a plain Enter prints one copy.
            cb_copias.SelectedIndex = 0;
            ActiveControl = b_imprimir;
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            m_copias = Convert.ToInt32(cb_copias.Text);
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void b_noimprimir_Click(object sender, EventArgs e)
        {
            m_copias = 0;
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
