/*
 * Lets the user pick a customer who has credit sales, by typing a key or choosing a name, and then
 * opens a global or per-note detail form for that customer, or the payments form. On load,
 * LlenaCmbcliente fills m_tbclientes and binds it to the combo. After that, the key box and the
 * combo keep each other in step: leaving the key box looks the key up, and choosing a name copies
 * its key back into the box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formVentasCreditoFiltro : Form
    {
        /// <summary>
        /// Customers with at least one CREDITO row in cajacomplemento, with clave and nombre
        /// columns; null until loaded.
        /// </summary>
        DataTable m_tbclientes;
        public formVentasCreditoFiltro()
        {
            InitializeComponent();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LlenaCmbcliente()
        {
            m_tbclientes = null;
            // The data source is released before Items.Clear because a bound ComboBox rejects
            // changes to its Items; clearing also drops the designer's placeholder item.
            cb_nombrecliente.DataSource = null;
            cb_nombrecliente.Items.Clear();
            cb_nombrecliente.DisplayMember = "nombre";
            // Any failure, including an empty result where selecting index 0 throws, is swallowed,
            // leaving the combo empty and t_clave unchanged.
            try
            {
                cb_nombrecliente.ValueMember = "clave";
                m_tbclientes = function.inicia("SELECT clave,nombre FROM clientes WHERE clave IN (SELECT clave FROM cajacomplemento WHERE formapago='CREDITO' GROUP BY clave) ORDER BY nombre", "clientes");
                cb_nombrecliente.DataSource = m_tbclientes;
                cb_nombrecliente.SelectedIndex = 0;
                t_clave.Text = cb_nombrecliente.SelectedValue.ToString();
            }
            catch (Exception)
            {

            }
        }

        private void formVentasCreditoFiltro_Load(object sender, EventArgs e)
        {
            LlenaCmbcliente();
            // An empty list leaves the combo text empty, so both detail buttons start disabled.
            b_global.Enabled = b_por_nota.Enabled = (cb_nombrecliente.Text != "");
            if (Globales.mp_clave == "0307")
            {
                b_global.Visible = false;
            }
        }

        private void b_global_Click(object sender, EventArgs e)
        {
            formVentasCredito f = new formVentasCredito();
            f.m_clave = t_clave.Text;
            f.m_nombre = cb_nombrecliente.Text;
            f.ShowDialog();
        }

        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus to the combo, which also raises Leave on the key
            // box.
            if (e.KeyChar == 13)
                cb_nombrecliente.Focus();
        }

        private void t_clave_Leave(object sender, EventArgs e)
        {
            t_clave.Text = function.formato_textbox(t_clave.Text);
            if (m_tbclientes != null && m_tbclientes.Rows.Count > 0)
            {
                if (t_clave.Text == "")
                {
                    // With the key erased, deselecting and reselecting the same index raises
                    // SelectedIndexChanged, which writes the selected customer's key back into the
                    // box.
                    int posicion = cb_nombrecliente.SelectedIndex;
                    cb_nombrecliente.SelectedIndex = -1;
                    cb_nombrecliente.SelectedIndex = posicion;
                }
                else
                    BuscarCliente();
            }
        }

        private void BuscarCliente()
        {
            // Quotes are doubled so a quote typed in the key stays inside the filter's string
            // literal.
            DataRow[] temprow = m_tbclientes.Select("clave='" + t_clave.Text.Replace("'", "''") + "'");
            if (temprow.Length > 0)
            {
                // Setting SelectedValue selects the item with that key, which fires
                // SelectedIndexChanged and copies its key back into t_clave.
                cb_nombrecliente.SelectedValue = temprow[0]["clave"];
            }
            else
            {
                if (cb_nombrecliente.Text != "")
                {
                    MessageBox.Show("Error: no existe un registro con la clave indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // The same reselect step restores the current customer's key, and focus
                    // returns to the box for another attempt.
                    int posicion = cb_nombrecliente.SelectedIndex;
                    cb_nombrecliente.SelectedIndex = -1;
                    cb_nombrecliente.SelectedIndex = posicion;
                    t_clave.Focus();
                }
            }
        }

        private void cb_nombrecliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_nombrecliente.Text != "")
            {
                t_clave.Text = cb_nombrecliente.SelectedValue.ToString();
                // The lookup finds the row just selected, so SelectedValue is set to the value it
                // already holds and the index does not change again.
                BuscarCliente();
            }
        }

        private void b_por_nota_Click(object sender, EventArgs e)
        {
            formVentasCreditoPorNota f = new formVentasCreditoPorNota();
            f.m_clave = t_clave.Text;
            f.m_nombre = cb_nombrecliente.Text;
            f.ShowDialog();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void t_clave_TextChanged(object sender, EventArgs e)
        {

        }

        private void b_cfdi_pagos_Click(object sender, EventArgs e)
        {
            new formPagos().ShowDialog();
        }
    }
}
