/*
 * Builds a read-only help list: on load it fills a two-column list view with key and action pairs,
 * some worded from Globales options read at that moment, and the close button just closes it.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// F1 of the till: the keys that formCaja answers (formCaja_KeyDown, the Enter of its fields
    /// and the mnemonics of its keypad).
    /// </summary>
    public partial class formCajaAyuda : Form
    {
        public formCajaAyuda()
        {
            InitializeComponent();
        }

        private void formCajaAyuda_Load(object sender, EventArgs e)
        {
            // With mp_saltar_cantidad set, Enter in the code field skips the quantity and adds the
            // article straight away.
            agrega("Enter en Código", Globales.mp_saltar_cantidad ? "Agrega el artículo a la venta" : "Pasa a la cantidad");
            agrega("Enter en Cantidad", "Agrega el artículo a la venta");
            agrega("Enter en Descripción", "Busca artículos por descripción");
            agrega("Enter en la lista", "Modifica el artículo seleccionado");
            agrega("Alt + U", "Busca artículos");
            agrega("Alt + Espacio", "Agrega un artículo por dinero ($)");
            agrega("Alt + M", "Modifica el artículo seleccionado");
            agrega("Alt + B", "Borra el artículo seleccionado");
            // Only one of the two answers, depending on the ticket printing option.
            if (Globales.mp_imprime_ticket)
                agrega("Alt + I", "Imprime la venta (cobro)");
            else
                agrega("Alt + G", "Guarda la venta (cobro)");
            agrega("Alt + P", "Pega la venta que quedó pendiente");
            agrega("Alt + F", "Facturas");
            agrega("Alt + O", "Otros: egresos, cobranza, pagos");
            agrega("Alt + 0 ... Alt + 9, Alt + .", "Teclado numérico de la cantidad");
            agrega("F1", "Esta ayuda");
            agrega("Esc", "Sale de la caja");
        }

        /// <summary>
        /// Each call appends one row; the first string is the item text and the second its first
        /// subitem, so the key shows in the first column and the action in the second.
        /// </summary>
        private void agrega(string m_tecla, string m_accion)
        {
            lv_teclas.Items.Add(new ListViewItem(new string[] { m_tecla, m_accion }));
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
