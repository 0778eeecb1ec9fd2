/*
 * A dialog for entering one inventory adjustment: a warehouse, an article code or description, a
 * quantity and a concept. On load it fills the description list from the articulos table and keeps
 * `codigos` in step with it, then prefills and locks fields when
 * `Globales.mp_ban_ajusteinventario` is set. Aceptar copies the five fields into
 * `Globales.mp_ajusteinventario`, and FormClosed clears that shared array and flag whenever
 * Aceptar did not save. Codes come from typing in the code box, picking a description, or a serial
 * scanner; all three end in the same article lookup.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace TeldaLor
{
    public partial class formInventarioNuevoAjuste : Form
    {
        /// <summary>
        /// Holds the articles loaded on Load and is searched by code on every code lookup; it stays
        /// null if the query throws, and each later lookup then fails inside its own try.
        /// </summary>
        private DataTable m_tabla_articulos;
        /// <summary>
        /// Parallel to cb_descripcion's items: slot 0 is "0" for "Ninguna", and slot i holds the
        /// code of row i-1. For example, 3 articles give a 4-slot array.
        /// </summary>
        public string[] codigos;
        /// <summary>
        /// Set only when Aceptar saves; FormClosed reads it to decide whether to wipe the shared
        /// adjustment data.
        /// </summary>
        public bool m_ban = false;

        public formInventarioNuevoAjuste()
        {
            InitializeComponent();
        }

        private void AbrirPuerto()
        {
            try
            {
                // If either Convert call throws, or Open fails, the catch below swallows it and
                // the port stays closed, so no scans arrive.
                serialPort1.PortName = Globales.m_puertoserial;
                serialPort1.BaudRate = Convert.ToInt32(Globales.m_baundrate);
                serialPort1.DataBits = Convert.ToInt32(Globales.m_databits);

                // A string matching no case leaves the port's current parity, which is None by
                // default.
                switch (Globales.m_paridad.ToLower())
                {
                    case "ninguno":
                    serialPort1.Parity = System.IO.Ports.Parity.None;
                    break;
                    case "par":
                    serialPort1.Parity = System.IO.Ports.Parity.Even;
                    break;
                    case "impar":
                    serialPort1.Parity = System.IO.Ports.Parity.Odd;
                    break;
                    case "espacio":
                    serialPort1.Parity = System.IO.Ports.Parity.Space;
                    break;
                    case "marca":
                    serialPort1.Parity = System.IO.Ports.Parity.Mark;
                    break;
                }
             
                switch (Globales.m_stopbits.ToLower())
                {
                    case "1":
                    serialPort1.StopBits = System.IO.Ports.StopBits.One;
                    break;
                    case "1.5":
                    serialPort1.StopBits = System.IO.Ports.StopBits.OnePointFive;
                    break;
                    case "2":
                    serialPort1.StopBits = System.IO.Ports.StopBits.Two;
                    break;
                    // SerialPort rejects StopBits.None, so "ninguno" is mapped to One.
                    case "ninguno":
                    serialPort1.StopBits = System.IO.Ports.StopBits.One;
                    break;
                }

                serialPort1.Open();

            }
            catch (Exception)
            {

            }
        }

        private void formInventarioNuevoAjuste_Load(object sender, EventArgs e)
        {
            if (Globales.m_puertoserial != "")
            {
                AbrirPuerto();
            }

            try
            {
                m_tabla_articulos = function.inicia("SELECT codigo, descripcion FROM articulos ORDER BY descripcion", "articulos");

                // One extra slot so that codigos indices match the combo, which gets "Ninguna"
                // first.
                codigos = new string[m_tabla_articulos.Rows.Count + 1];
                codigos[0] = "0";

                cb_descripcion.Items.Add("Ninguna");
                int i = 1;
                foreach (DataRow dr in m_tabla_articulos.Rows)
                {
                    cb_descripcion.Items.Add(dr["descripcion"].ToString());
                    codigos[i] = dr["codigo"].ToString();
                    i++;
                }

                // Index 0 raises SelectedIndexChanged, but that handler ignores index 0, so
                // t_codigo stays empty here.
                cb_descripcion.SelectedIndex = 0;
                cb_almacen.SelectedIndex = 0;
            }
            catch (Exception)
            {

            }

            t_cantidad.Text = "0";

            // Edit mode, with slots in the order warehouse, code, description, quantity, concept.
            // On a DropDownList, setting Text selects the matching item, which fires
            // SelectedIndexChanged and writes that article's code; the explicit code from slot 1
            // is then written right after.
            if (Globales.mp_ban_ajusteinventario)
            {
                cb_almacen.Enabled = false;
                t_codigo.Enabled = false;
                cb_descripcion.Enabled = false;
                cb_almacen.Text = Globales.mp_ajusteinventario[0];
                t_codigo.Text = Globales.mp_ajusteinventario[1];
                cb_descripcion.Text = Globales.mp_ajusteinventario[2];
                t_cantidad.Text = Globales.mp_ajusteinventario[3];
                t_concepto.Text = Globales.mp_ajusteinventario[4];
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // With an empty code nothing is stored and m_ban stays false, so FormClosed clears the
            // shared data as on Cancelar.
            if (t_codigo.Text != "")
            {
                m_ban = true;
                Globales.mp_ajusteinventario[0] = cb_almacen.Text;
                Globales.mp_ajusteinventario[1] = t_codigo.Text;
                Globales.mp_ajusteinventario[2] = cb_descripcion.Text;
                Globales.mp_ajusteinventario[3] = t_cantidad.Text;
                Globales.mp_ajusteinventario[4] = t_concepto.Text;
                this.Close();
            }
            else
                this.Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter moves focus down the chain: warehouse, code, description, quantity, concept,
        /// Aceptar.
        /// </summary>
        private void cb_almacen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_codigo.Focus();
        }

        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                cb_descripcion.Focus();
            else
                e.KeyChar = function.str_len(t_codigo.Text, 14, e.KeyChar);
        }

        private void cb_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_cantidad.Focus();
        }

        private void t_cantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_concepto.Focus();
        }

        private void t_concepto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                b_aceptar.Focus();
            else
                e.KeyChar = function.str_len(t_concepto.Text, 51, e.KeyChar);
        }

        private void t_codigo_Leave(object sender, EventArgs e)
        {
            try
            {
                // Single quotes are doubled below so the code is a valid string literal in the
                // DataTable.Select filter expression.
                t_codigo.Text = function.formato_textbox(t_codigo.Text);

                DataRow[] dr = m_tabla_articulos.Select("codigo = '" + t_codigo.Text.Replace("'", "''") + "'");
                if (dr.Length > 0)
                    cb_descripcion.Text = dr[0]["descripcion"].ToString();
                else
                {
                    // An unknown code is erased and the description goes back to "Ninguna", so a
                    // code that matches no article is never left in the box.
                    t_codigo.Text = "";
                    cb_descripcion.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {

            }
        }

        private void t_cantidad_Leave(object sender, EventArgs e)
        {
            // A failed check clears the box and pulls focus back to it.
            if (!function.isDouble(t_cantidad.Text))
            {
                t_cantidad.Clear();
                t_cantidad.Focus();
            }
            else
            {
                t_cantidad.Text = function.format_double(t_cantidad.Text);
            }
        }

        private void t_concepto_Leave(object sender, EventArgs e)
        {
            t_concepto.Text = function.formato_textbox(t_concepto.Text);
        }

        private void cb_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Ninguna" and leaves the code as is; any other index writes the matching
            // code. This also runs when t_codigo_Leave sets the description text.
            if (cb_descripcion.SelectedIndex != 0)
                t_codigo.Text = codigos[cb_descripcion.SelectedIndex];
        }

        private void formInventarioNuevoAjuste_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs for Cancelar, for an empty-code Aceptar, and for any close that skipped saving.
            // It also ends edit mode, so a cancelled edit is discarded too.
            if (!m_ban)
            {
                Globales.mp_ban_ajusteinventario = false;
                for (int a = 0; a < 5; a++)
                    Globales.mp_ajusteinventario[a] = "";
            }
        }

        private void l_nota_Click(object sender, EventArgs e)
        {

        }

        private void t_concepto_TextChanged(object sender, EventArgs e)
        {

        }

        private void l_concepto_Click(object sender, EventArgs e)
        {

        }

        private void t_cantidad_TextChanged(object sender, EventArgs e)
        {

        }

        private void l_cantidad_Click(object sender, EventArgs e)
        {

        }

        private void l_descripcion_Click(object sender, EventArgs e)
        {

        }

        private void t_codigo_TextChanged(object sender, EventArgs e)
        {

        }

        private void l_codigo_Click(object sender, EventArgs e)
        {

        }

        private void cb_almacen_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void l_inventario_Click(object sender, EventArgs e)
        {

        }

        private void formInventarioNuevoAjuste_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The port is closed before the form goes away, so DataReceived stops posting work to
            // it.
            if (serialPort1.IsOpen)
                serialPort1.Close();
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ReadLine blocks until the port's newline arrives, so a scanner must end each code
            // with that newline; the read sits inside the try, so its exceptions are swallowed
            // here.
            try
            {
                string com = serialPort1.ReadLine();
                // Runs on the serial port's worker thread, not the UI thread, so the text box is
                // set through BeginInvoke on the UI thread; only a trimmed, non-empty line goes on
                // to the same code lookup as leaving the code box by hand.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    t_codigo.Text = com.Trim();
                    if (t_codigo.Text.Trim() != "")
                        t_codigo_Leave(sender, e);
                });
            }
            catch (Exception)
            {

            }
        }
    }
}
