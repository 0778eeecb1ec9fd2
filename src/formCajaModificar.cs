using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Changes the price or the discount of one line of the till. The line comes and goes back in
    /// Globales.mp_cajaventas: 0 code, 1 description, 2 quantity, 3 price, 4 discount (%). Cancel
    /// empties slot 0, which the till reads as "nothing to apply".
    /// </summary>
    public partial class formCajaModificar : Form
    {
        public formCajaModificar()
        {
            InitializeComponent();
        }

        private void formCajaModificar_Load(object sender, EventArgs e)
        {
            t_codigo.Text = Globales.mp_cajaventas[0];
            t_descripcion.Text = Globales.mp_cajaventas[1];
            t_cantidad.Text = Globales.mp_cajaventas[2];
            t_precio.Text = Globales.mp_cajaventas[3];
            t_descuento.Text = Globales.mp_cajaventas[4];
            ActiveControl = t_precio;
            t_precio.SelectAll();
        }

        private void t_precio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                t_descuento.Focus();
        }

        private void t_descuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                b_aceptar.Focus();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (!function.isDouble(t_precio.Text) || Convert.ToDouble(t_precio.Text) < 0)
            {
                MessageBox.Show("El precio no es válido.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                t_precio.Focus();
                return;
            }
            if (!function.isDouble(t_descuento.Text) || Convert.ToDouble(t_descuento.Text) < 0 || Convert.ToDouble(t_descuento.Text) > 100)
            {
                MessageBox.Show("El descuento debe ser un porcentaje de 0 a 100.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                t_descuento.Focus();
                return;
            }
            // The till applies the change only when price or discount differ, as text, from the
            // line; an untouched value is handed back exactly as it came.
            if (t_precio.Text != Globales.mp_cajaventas[3])
                Globales.mp_cajaventas[3] = function.format_double(t_precio.Text);
            if (t_descuento.Text != Globales.mp_cajaventas[4])
                Globales.mp_cajaventas[4] = t_descuento.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Globales.mp_cajaventas[0] = "";
            Close();
        }
    }
}
