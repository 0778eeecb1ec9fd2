using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// The payment of a sale. The till sets Globales.mp_totalventa before opening it, and reads
    /// what it leaves in Globales after it closes: OK stores the sale, Yes prints the bill only
    /// (restaurant pre-print), Cancel does nothing.
    /// </summary>
    public partial class formCajaCobro : Form
    {
        public bool m_cosolidar = false;
        public bool m_descuentoproducto = false;
        public string m_totaldescontado = "0.00";

        DataTable m_tbclientes = null;
        double m_total = 0;

        public formCajaCobro()
        {
            InitializeComponent();
        }

        private void formCajaCobro_Load(object sender, EventArgs e)
        {
            m_total = function.isDouble(Globales.mp_totalventa) ? Convert.ToDouble(Globales.mp_totalventa) : 0;
            t_total.Text = function.format_double(m_total.ToString());
            t_descuento.Text = m_totaldescontado;
            l_descuento.Visible = t_descuento.Visible = m_descuentoproducto;

            // The same payment forms the shift close (formHerramientasCierre) adds up.
            cb_formapago.Items.AddRange(new object[] { "EFECTIVO", "TARJETA CREDITO", "TARJETA DEBITO", "CHEQUE", "TRANSFERENCIA" });
            // A credit sale is kept under the client chosen here, so it is offered only when the
            // till captures the client.
            if (Globales.mp_captura_cliente)
                cb_formapago.Items.Add("CREDITO");
            cb_formapagoabono.Items.AddRange(new object[] { "EFECTIVO", "TARJETA CREDITO", "TARJETA DEBITO", "CHEQUE", "TRANSFERENCIA" });
            cb_formapagoabono.SelectedIndex = 0;
            t_formapagoabonoferia.Text = "EFECTIVO";

            l_cliente.Visible = t_clave.Visible = cb_cliente.Visible = Globales.mp_captura_cliente;
            if (Globales.mp_captura_cliente)
                LlenaCmbClientes();

            // The pre-print is the ticket of a restaurant table that is not paid yet; the till
            // prints it only when it prints tickets.
            b_preimprimir.Visible = Globales.mp_giro == "RESTAURANT" && Globales.mp_imprime_ticket;
            cb_formapago.SelectedIndex = 0;
            ActiveControl = t_efectivo;
            t_efectivo.SelectAll();

            if (m_cosolidar)
            {
                // The account goes to the table it was merged with, so nothing is collected here.
                Text = "Cuenta consolidada";
                cb_formapago.Enabled = t_efectivo.Enabled = t_clave.Enabled = cb_cliente.Enabled = false;
                b_aceptar.Text = "&Cargar a la mesa";
                ActiveControl = b_aceptar;
            }
        }

        private void LlenaCmbClientes()
        {
            m_tbclientes = function.inicia("SELECT clave, nombre FROM clientes ORDER BY nombre", "clientes");
            // The first entry is the counter sale, kept under client key 0 as the till does when
            // no client is captured.
            DataRow m_mostrador = m_tbclientes.NewRow();
            m_mostrador["clave"] = 0;
            m_mostrador["nombre"] = "MOSTRADOR";
            m_tbclientes.Rows.InsertAt(m_mostrador, 0);
            cb_cliente.DisplayMember = "nombre";
            cb_cliente.ValueMember = "clave";
            cb_cliente.DataSource = m_tbclientes;
            cb_cliente.SelectedIndex = 0;
            t_clave.Text = "0";
        }

        private void cb_formapago_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool credito = cb_formapago.Text == "CREDITO";
            bool feria = credito && Globales.mp_clave == "0307";
            // Only cash may be more than the total and give change. The other forms pay the total
            // exactly, and a credit sale pays only its down-payment (abono).
            t_efectivo.Enabled = cb_formapago.Text == "EFECTIVO" && !m_cosolidar;
            t_efectivo.Text = t_total.Text;
            l_efectivo.Visible = t_efectivo.Visible = l_cambio.Visible = t_cambio.Visible = !credito;
            l_abono.Visible = t_abono.Visible = l_formapagoabono.Visible = credito;
            cb_formapagoabono.Visible = credito && !feria;
            t_formapagoabonoferia.Visible = feria;
            // The 0307 setup always books half the total as the down-payment (formCaja.Impresion.cs).
            t_abono.Enabled = !feria;
            t_abono.Text = feria ? function.format_double((m_total / 2).ToString()) : "0.00";
            calcula_cambio();
        }

        private void calcula_cambio()
        {
            double m_pago = function.isDouble(t_efectivo.Text) ? Convert.ToDouble(t_efectivo.Text) : 0;
            t_cambio.Text = function.format_double((m_pago > m_total ? m_pago - m_total : 0).ToString());
        }

        private void t_efectivo_TextChanged(object sender, EventArgs e)
        {
            calcula_cambio();
        }

        private void cb_cliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_cliente.SelectedIndex >= 0)
                t_clave.Text = m_tbclientes.Rows[cb_cliente.SelectedIndex]["clave"].ToString();
        }

        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on, which runs the key lookup of Leave.
            if (e.KeyChar == '\r')
                cb_cliente.Focus();
        }

        private void t_clave_Leave(object sender, EventArgs e)
        {
            for (int i = 0; i < m_tbclientes.Rows.Count; i++)
            {
                if (m_tbclientes.Rows[i]["clave"].ToString() == t_clave.Text.Trim())
                {
                    cb_cliente.SelectedIndex = i;
                    return;
                }
            }
            MessageBox.Show("No existe un cliente con la clave " + t_clave.Text, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            t_clave.Text = m_tbclientes.Rows[cb_cliente.SelectedIndex]["clave"].ToString();
        }

        /// <summary>
        /// Leaves in Globales what guardar(), impresion() and the ticket printing of formCaja read
        /// after the dialog closes.
        /// </summary>
        private void deja_datos()
        {
            bool credito = cb_formapago.Text == "CREDITO";
            Globales.mp_formapago = cb_formapago.Text;
            // cajacomplemento.efectivo and cobrado take this value. A credit sale collects only its
            // down-payment, which formCaja adds to cobrado itself, so it leaves "0" ("0.00" is the
            // mark of a restaurant pre-print on the ticket).
            Globales.mp_efectivo = credito ? "0" : function.format_double(t_efectivo.Text);
            Globales.mp_cambio = credito ? "0.00" : t_cambio.Text;
            Globales.mp_abono = credito ? function.format_double(t_abono.Text) : "0";
            // The payment form of the down-payment, written to cobranza.formapago.
            Globales.mp_forma_pago = !credito ? cb_formapago.Text : (Globales.mp_clave == "0307" ? t_formapagoabonoferia.Text : cb_formapagoabono.Text);
            Globales.mp_clavecliente = Globales.mp_captura_cliente ? t_clave.Text : "0";
            Globales.mp_nombre = Globales.mp_captura_cliente ? cb_cliente.Text : "";
            Globales.mp_vendedor = Globales.mp_usuario;
        }

        /// <summary>
        /// The bill is printed (or the account charged to another table) with no payment taken:
        /// efectivo "0.00" makes the restaurant ticket print as PREIMPRESIÓN without the payment
        /// lines.
        /// </summary>
        private void deja_sin_pago()
        {
            deja_datos();
            Globales.mp_efectivo = "0.00";
            Globales.mp_cambio = "0.00";
            Globales.mp_abono = "0";
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (m_cosolidar)
            {
                deja_sin_pago();
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            bool credito = cb_formapago.Text == "CREDITO";
            if (!function.isDouble(t_efectivo.Text) || !function.isDouble(t_abono.Text))
            {
                MessageBox.Show("La cantidad no es válida.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!credito && Convert.ToDouble(t_efectivo.Text) < m_total)
            {
                MessageBox.Show("El pago es menor que el total a pagar.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                t_efectivo.Focus();
                return;
            }
            if (credito && t_clave.Text == "0")
            {
                MessageBox.Show("Debe seleccionar el cliente de la venta a crédito.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cb_cliente.Focus();
                return;
            }
            if (credito && (Convert.ToDouble(t_abono.Text) < 0 || Convert.ToDouble(t_abono.Text) > m_total))
            {
                MessageBox.Show("El abono no puede ser mayor que el total a pagar.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                t_abono.Focus();
                return;
            }
            deja_datos();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_preimprimir_Click(object sender, EventArgs e)
        {
            deja_sin_pago();
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
