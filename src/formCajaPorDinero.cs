/*
 * The form finds an article sold by the kilo, either by typing its code or by picking it from a
 * list, and turns an amount of money into the weight that money buys at the article's price. Load
 * fills the combo box and two arrays in step with it, so a combo index maps straight to that
 * item's codes. Entering a code or choosing an item calls llena_datos, which sets m_precio, and
 * every change to the money box recomputes t_kilos from it. Aceptar copies the code and weight
 * into public fields for the caller and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace TeldaLor
{
    public partial class formCajaPorDinero : Form
    {
        public formCajaPorDinero()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Parallel to the combo items: index i holds item i's article code and box code, and slot
        /// 0 holds "0" for the "Ninguna" placeholder.
        /// </summary>
        public string[] codigos;
        public string[] codigocaja;

        //declaracion de una tabla
        private DataTable m_tabla_articulos;

        /// <summary>
        /// Read by the caller after an OK result; m_precio also decides whether Aceptar may close
        /// the form.
        /// </summary>
        public double m_precio= 0;
        public double m_cantidad = 0;
        public string m_codigo="";
        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the description, and any other key is replaced by what
            // function.str_len returns for the current text and 14.
            if ('\r' == e.KeyChar) cb_descripcion.Focus();
            else e.KeyChar = function.str_len(t_codigo.Text, 14, e.KeyChar);
        }
        private void t_codigo_Leave(object sender, EventArgs e)
        {
            t_codigo.Text = function.formato_textbox(t_codigo.Text);
            // The lookup runs only when the formatted code is not empty.
            if (t_codigo.Text != "")
                llena_datos(t_codigo.Text);
        }
        private void cb_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_dinero.Focus();
        }
        private void cb_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, so choosing it changes neither the code nor the price.
            if (cb_descripcion.SelectedIndex != 0)
            {
                // Since && binds tighter than ||, the code box is overwritten only when it is
                // empty or matches neither code of the chosen item, so a typed box code that led
                // to this item is kept.
                if (codigos[cb_descripcion.SelectedIndex] != t_codigo.Text && codigocaja[cb_descripcion.SelectedIndex]!=t_codigo.Text || t_codigo.Text == "")
                {
                    t_codigo.Text = codigos[cb_descripcion.SelectedIndex];
                }
                llena_datos(t_codigo.Text);
            }
        }
        private void formCajaPorDinero_Load(object sender, EventArgs e)
        {
            try
            {
                //articulos
                m_tabla_articulos = function.inicia("SELECT codigo, descripcion,codigocaja FROM articulos WHERE unidad LIKE 'K%' ORDER BY descripcion", "articulos");
                // One extra slot for the placeholder at index 0.
                codigos = new string[m_tabla_articulos.Rows.Count + 1];
                codigocaja = new string[m_tabla_articulos.Rows.Count + 1];
                codigos[0] = "0";
                codigocaja[0] = "0";
                cb_descripcion.Items.Add("Ninguna");
                int c = 1;
                foreach (DataRow a in m_tabla_articulos.Rows)
                {
                    cb_descripcion.Items.Add(a["descripcion"].ToString());
                    codigos[c] = a["codigo"].ToString();
                    codigocaja[c] = a["codigocaja"].ToString();
                    c++;
                }
                cb_descripcion.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        private void llena_datos(string codigo)
        {
            DataTable tabla, tabla1;
            string codigo_sql = (codigo ?? "").Replace("'", "''");
            // A code matches either the article code or the box code, limited to units starting
            // with K.
            tabla = function.inicia("SELECT * FROM articulos WHERE (codigo = '" + codigo_sql + "' OR codigocaja='" + codigo_sql + "') AND unidad LIKE 'K%'", "articulos");
            if (tabla.Rows.Count > 0)
            {
                tabla1 = function.inicia("SELECT clave, nombre FROM proveedores WHERE clave = " + tabla.Rows[0]["proveedor"].ToString(), "proveedores");
                // Only the first matching row is used.
                cb_descripcion.Text = tabla.Rows[0]["descripcion"].ToString();
                // An empty price becomes 0, which later keeps Aceptar from closing.
                m_precio = tabla.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(tabla.Rows[0]["precio"].ToString()) : 0.00;
                t_precio.Text = Convert.ToDouble(m_precio).ToString("####0.00");
                calcular_peso();
            }
            else
            {
                // With no match the price drops to 0, so the weight shows 0.000.
                m_precio = 0;
                calcular_peso();
                MessageBox.Show("No se encuentra el código entre los productos manejados por unidad Kg", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void t_dinero_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                b_aceptar.Focus();
                calcular_peso();
            }
        }
        public void calcular_peso()
        {
            double dinero;
            if (t_dinero.Text != "" && double.TryParse(t_dinero.Text, out dinero))
            {
                // The weight is money / price per kg, e.g. 45.00 / 90.00 = 0.500 kg. With a zero
                // price the weight is left at 0.000.
                t_kilos.Text = m_precio > 0 ? Convert.ToDouble(dinero / m_precio).ToString("####0.000") : "0.000";
            }
            else {
                t_kilos.Text = "0.000";
            }
        }

        private void t_dinero_Leave(object sender, EventArgs e)
        {
            double dinero;
            // Valid input is shown with two decimals, e.g. 45 becomes 45.00, and text that does
            // not parse is left as typed.
            if (t_dinero.Text != "" && double.TryParse(t_dinero.Text, out dinero))
            {
                t_dinero.Text = dinero.ToString("####0.00");
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Without a positive price the dialog stays open.
            if (m_precio <= 0) return;
            this.DialogResult = DialogResult.OK;
            m_codigo = t_codigo.Text;
            // The weight is read back from the three-decimal text, e.g. 10 / 3 gives 3.333.
            m_cantidad = Convert.ToDouble(t_kilos.Text);
            Close();
        }


        private void t_dinero_TextChanged(object sender, EventArgs e)
        {
           // Runs on every edit, so the weight follows the money box as it is typed.
           calcular_peso();
        }


      
    }
}
