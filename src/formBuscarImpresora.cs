/*
 * Fills the list from the printers the system reports, starting with the configured ticket printer
 * selected, and writes a name to Globales only through the validated accept path, which the
 * Aceptar button and a double-click share.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Printer picker: lists the installed printers; on OK the chosen name is in
    /// Globales.m_impresora_seleccionada (formHerramientasOpciones copies it to the ticket printer).
    /// </summary>
    public partial class formBuscarImpresora : Form
    {
        public formBuscarImpresora()
        {
            InitializeComponent();
        }

        private void formBuscarImpresora_Load(object sender, EventArgs e)
        {
            foreach (string m_impresora in PrinterSettings.InstalledPrinters)
                lb_impresoras.Items.Add(m_impresora);
            // When the current ticket printer is among the installed ones it starts selected, so
            // accepting at once keeps it.
            lb_impresoras.SelectedItem = Globales.mp_impresoraticket;
            if (lb_impresoras.Items.Count == 0)
                MessageBox.Show("No hay impresoras instaladas.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // With no selection the dialog stays open and Globales is left unchanged.
            if (lb_impresoras.SelectedIndex < 0)
            {
                MessageBox.Show("Seleccione una impresora.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Globales.m_impresora_seleccionada = lb_impresoras.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lb_impresoras_DoubleClick(object sender, EventArgs e)
        {
            // With nothing selected a double-click is ignored instead of showing the Aceptar
            // warning.
            if (lb_impresoras.SelectedIndex >= 0)
                b_aceptar_Click(sender, e);
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // Globales.m_impresora_seleccionada is not written on this path.
            Close();
        }
    }
}
