using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Edits one line of an imported CFDI before it is processed. The line comes and goes in
    /// Globales.mp_xml: 0 codigo, 1 descripcion, 2 cantidad, 3 costo, 4 precio actual, 5 precio
    /// sugerido, 6 precio a aplicar, 7 cantidad mayoreo, 8 precio mayoreo. Cantidad, precio a
    /// aplicar and the wholesale pair can be changed; an empty slot 0 on return means cancelled.
    /// </summary>
    public partial class formInventarioComprasImportarModifica : Form
    {
        public formInventarioComprasImportarModifica()
        {
            InitializeComponent();
        }

        private void formInventarioComprasImportarModifica_Load(object sender, EventArgs e)
        {
            t_codigo.Text = Globales.mp_xml[0];
            t_descripcion.Text = Globales.mp_xml[1];
            t_cantidad.Text = Globales.mp_xml[2];
            t_costo.Text = Globales.mp_xml[3];
            t_precioactual.Text = Globales.mp_xml[4];
            t_preciosugerido.Text = Globales.mp_xml[5];
            t_precioaplicar.Text = Globales.mp_xml[6];
            t_cantidadmayoreo.Text = Globales.mp_xml[7];
            t_preciomayoreo.Text = Globales.mp_xml[8];
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (!function.isDouble(t_cantidad.Text) || !function.isDouble(t_precioaplicar.Text) || !function.isDouble(t_cantidadmayoreo.Text) || !function.isDouble(t_preciomayoreo.Text))
            {
                MessageBox.Show("Las cantidades y los precios deben ser números.", Globales.titulo_mensaje);
                return;
            }
            Globales.mp_xml[2] = t_cantidad.Text;
            Globales.mp_xml[6] = t_precioaplicar.Text;
            Globales.mp_xml[7] = t_cantidadmayoreo.Text;
            Globales.mp_xml[8] = t_preciomayoreo.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Globales.mp_xml[0] = "";
            Close();
        }

        private void t_numero_KeyPress(object sender, KeyPressEventArgs e)
        {
            function.SoloDecimales(sender, e);
        }
    }
}
