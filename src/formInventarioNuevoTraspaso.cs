/*
 * Collects one inventory transfer (source and destination location, date, article code and
 * description, quantity) and hands it back through the shared Globales.mp_traspasos array. On load
 * it reads the articles into a table, fills the description combo and a parallel codigos array,
 * and, when Globales.mp_ban_traspasos is set, shows a stored transfer in which only the quantity
 * stays editable. A code can be typed or arrive from a serial reader, and both paths go through
 * the same lookup in t_codigo_Leave. Accepting writes the six fields and sets m_ban; closing
 * without m_ban clears the shared array and flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;

namespace TeldaLor
{
    public partial class formInventarioNuevoTraspaso : System.Windows.Forms.Form
    {
        #region Declaracion de variables
            private System.Windows.Forms.Button b_cancelar;
            private System.Windows.Forms.Button b_aceptar;
            private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.TextBox t_cantidad;
            private System.Windows.Forms.Label l_cantidad;
            private System.Windows.Forms.ComboBox cb_descripcion;
            private System.Windows.Forms.Label l_descripcion;
            private System.Windows.Forms.TextBox t_codigo;
            private System.Windows.Forms.Label l_codigo;
            private System.Windows.Forms.TextBox t_fecha;
            private System.Windows.Forms.Label l_fecha;
            private System.Windows.Forms.TextBox t_almacen2;
            private System.Windows.Forms.Label l_almacen2;
            private System.Windows.Forms.ComboBox cb_almacen1;
            private System.Windows.Forms.Label l_almacen1;
            /// <summary>
            /// Filled on Load and searched by t_codigo_Leave; if the query fails it stays null and
            /// the lookup's exception is swallowed there.
            /// </summary>
            private System.Data.DataTable m_tabla_articulos;
            /// <summary>
            /// Set only after b_aceptar_Click validates everything; FormClosed reads it to decide
            /// whether the shared transfer data survives the dialog.
            /// </summary>
            public bool m_ban = false;
            /// <summary>
            /// Index i matches item i of cb_descripcion, so slot 0 pairs with the "Ninguna" entry
            /// and holds a placeholder.
            /// </summary>
            public string[] codigos;                                          // Matriz que contiene los codigos de los articulos
            private System.IO.Ports.SerialPort serialPort1;
        #endregion

        public formInventarioNuevoTraspaso()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any failure here (empty or busy port name, non-numeric baud rate or data bits) is
        /// swallowed, so the form still works by keyboard; DataReceived then never fires.
        /// </summary>
        private void AbrirPuerto()
        {
            try
            {
                serialPort1.PortName = Globales.m_puertoserial;
                serialPort1.BaudRate = Convert.ToInt32(Globales.m_baundrate);
                serialPort1.DataBits = Convert.ToInt32(Globales.m_databits);
                // Lower-casing makes the setting case-insensitive, so "Par" gives Even; an
                // unrecognised value leaves the port's current parity.
                switch (Globales.m_paridad.ToLower())
                {
                    case "ninguno":
                        serialPort1.Parity = Parity.None;
                        break;
                    case "par":
                        serialPort1.Parity = Parity.Even;
                        break;
                    case "impar":
                        serialPort1.Parity = Parity.Odd;
                        break;
                    case "espacio":
                        serialPort1.Parity = Parity.Space;
                        break;
                    case "marca":
                        serialPort1.Parity = Parity.Mark;
                        break;
                }
                switch (Globales.m_stopbits.ToLower())
                {
                    case "1":
                        serialPort1.StopBits = StopBits.One;
                        break;
                    case "1.5":
                        serialPort1.StopBits = StopBits.OnePointFive;
                        break;
                    case "2":
                        serialPort1.StopBits = StopBits.Two;
                        break;
                    // SerialPort rejects StopBits.None, so "ninguno" falls back to one stop bit.
                    case "ninguno":
                        serialPort1.StopBits = StopBits.One;
                        break;
                }

                // Opened last so the port starts with every setting above already applied.
                serialPort1.Open();
            }
            catch (Exception ex)
            {
            }
        }

        #region Eventos del formulario
            private void formInventarioNuevoTraspaso_Load(object sender, EventArgs e)
            {
                // Without a configured port name no reader is used at all.
                if (Globales.m_puertoserial != "")
                {
                    AbrirPuerto();
                }

                // If the query throws, the combos stay empty and the code lookup cannot match
                // anything, but the quantity default and edit-mode block below still run.
                try
                {
                    m_tabla_articulos = function.inicia("SELECT codigo, descripcion FROM articulos ORDER BY descripcion", "articulos");
                    // Crea matriz que contiene los codigos de los articulos
                    codigos = new String[m_tabla_articulos.Rows.Count + 1];
                    codigos[0] = "0";
                    cb_descripcion.Items.Add("Ninguna");            // Carga el combo box con los articulos
                    int k = 1;
                    foreach (DataRow row in m_tabla_articulos.Rows)
                    {
                        cb_descripcion.Items.Add(row["descripcion"].ToString());    // Carga el combo box con los articulos
                        codigos[k] = row["codigo"].ToString();      // Asigna el codigo del articulo a una matriz
                        k++;
                    }
                    t_fecha.Text = Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MMM/yyyy");
                    // Index 0 is "Ninguna", which cb_descripcion_SelectedIndexChanged ignores, so
                    // t_codigo stays empty.
                    cb_descripcion.SelectedIndex = 0;               // Pone como seleccionado el articulo colocado en la primer posicion
                    // This fires cb_almacen1_SelectedIndexChanged, which fills the destination
                    // box.
                    cb_almacen1.SelectedIndex = 0;                  // Selecciona como primer almacen al punto de venta, el cual es la primer opcion del combo box
                }
                catch (Exception ex)
                {
                }
                // Starts at "0", which b_aceptar_Click rejects until a positive amount is entered.
                t_cantidad.Text = "0";
                // Edit mode reads the six slots in the same order b_aceptar_Click writes them;
                // setting the combo texts selects matching items and fires their change handlers
                // before the next lines overwrite the related boxes.
                if (Globales.mp_ban_traspasos)
                {
                    cb_almacen1.Enabled = false;
                    t_almacen2.Enabled = false;
                    t_fecha.Enabled = false;
                    t_codigo.Enabled = false;
                    cb_descripcion.Enabled = false;

                    cb_almacen1.Text = Globales.mp_traspasos[0];
                    t_almacen2.Text = Globales.mp_traspasos[1];
                    t_fecha.Text = Globales.mp_traspasos[2];
                    t_codigo.Text = Globales.mp_traspasos[3];
                    cb_descripcion.Text = Globales.mp_traspasos[4];
                    t_cantidad.Text = Globales.mp_traspasos[5];
                }
            }

            /// <summary>
            /// Closing the port here stops DataReceived from posting work to a form that is going
            /// away.
            /// </summary>
            private void formInventarioNuevoTraspaso_FormClosing(object sender, FormClosingEventArgs e)
            {
                if (serialPort1.IsOpen)
                    serialPort1.Close();
            }

            /// <summary>
            /// Runs after any close that was not a validated accept, including Cancel and Accept
            /// with an empty code; the loop bound 6 matches the slots used in Load and
            /// b_aceptar_Click.
            /// </summary>
            private void formInventarioNuevoTraspaso_FormClosed(object sender, FormClosedEventArgs e)
            {
                if (!m_ban)
                {
                    Globales.mp_ban_traspasos = false;
                    for (int i = 0; i < 6; i++)
                        Globales.mp_traspasos[i] = "";
                }
            }
        #endregion

        #region Eventos controles
            /// <summary>
            /// Checks code, then quantity, then date; an empty code closes without saving, exactly
            /// like Cancel.
            /// </summary>
            private void b_aceptar_Click(object sender, EventArgs e)
            {
                if (t_codigo.Text != "")
                {
                    if (t_cantidad.Text != "" && Convert.ToInt64(t_cantidad.Text) > 0)
                    {
                        if (t_fecha.Text != "")
                        {
                            // Set before Close so FormClosed keeps the values written below.
                            m_ban = true;
                            Globales.mp_traspasos[0] = cb_almacen1.Text;
                            Globales.mp_traspasos[1] = t_almacen2.Text;
                            Globales.mp_traspasos[2] = t_fecha.Text;
                            Globales.mp_traspasos[3] = t_codigo.Text;
                            Globales.mp_traspasos[4] = cb_descripcion.Text;
                            Globales.mp_traspasos[5] = t_cantidad.Text;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Favor de proporcionar una fecha válida.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            t_fecha.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Favor de proporcionar una cantidad válida.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        t_cantidad.Focus();
                    }
                }
                else
                {
                    this.Close();
                }
            }

            private void b_cancelar_Click(object sender, EventArgs e)
            {
                this.Close();
            }

            private void cb_almacen1_KeyPress(object sender, KeyPressEventArgs e)
            {
                // Enter moves focus in form order: source, date, code, description, quantity,
                // accept button.
                if ((char)13 == e.KeyChar)
                    t_fecha.Focus();
            }
            private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
            {
                if ((char)13 == e.KeyChar) 
                    t_codigo.Focus();
            }
            /// <summary>
            /// Any key other than Enter is replaced by what function.str_len returns for the
            /// current text, the limit 14 and the key.
            /// </summary>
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
            /// <summary>
            /// Any key other than Enter is replaced by what function.str_num returns for it.
            /// </summary>
            private void t_cantidad_KeyPress(object sender, KeyPressEventArgs e)
            {
                if ((char)13 == e.KeyChar) 
                    b_aceptar.Focus();
                else
                    e.KeyChar = function.str_num(e.KeyChar);
            }
            /// <summary>
            /// A non-empty date is normalised by function.analiza_fecha; an empty result sends
            /// focus back, while a field left empty is caught later by b_aceptar_Click.
            /// </summary>
            private void t_fecha_Leave(object sender, EventArgs e)
            {
                if (t_fecha.Text != "")
                {
                    t_fecha.Text = function.analiza_fecha(t_fecha.Text);
                    if (t_fecha.Text == "") t_fecha.Focus();
                }
            }
            /// <summary>
            /// Shared by typing and the serial reader. Apostrophes are doubled so a code containing
            /// one stays a valid DataTable filter literal. On a match, setting the description
            /// selects its item, and cb_descripcion_SelectedIndexChanged rewrites t_codigo from
            /// codigos; with no match the code is cleared and "Ninguna" selected.
            /// </summary>
            private void t_codigo_Leave(object sender, EventArgs e)
            {
                try
                {
                    t_codigo.Text = function.formato_textbox(t_codigo.Text);
                    DataRow[] row = m_tabla_articulos.Select("codigo = '" + t_codigo.Text.Replace("'", "''") + "'");     // Se busca el articulo en la tabla
                    if (row.Length > 0) cb_descripcion.Text = row[0]["descripcion"].ToString(); // Si se encontro se escribe la descripcion en el combo box
                    else
                    {
                        t_codigo.Text = "";
                        cb_descripcion.SelectedIndex = 0;
                    }
                }
                catch (Exception ex)
                {
                }
            }
            
            /// <summary>
            /// Upper bound is inclusive: "1999999" passes and "2000000" is cleared; zero passes
            /// here but b_aceptar_Click rejects it.
            /// </summary>
            private void t_cantidad_Leave(object sender, EventArgs e)
            {
                if (!function.isIntLargo(t_cantidad.Text) || Convert.ToInt64(t_cantidad.Text) > 1999999)
                {
                    MessageBox.Show("Favor de proporcionar una cantidad válida.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    t_cantidad.Clear();
                    t_cantidad.Focus();
                }
            }

            /// <summary>
            /// The destination is always the other of the two combo entries.
            /// </summary>
            private void cb_almacen1_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (cb_almacen1.SelectedIndex == 0)
                    t_almacen2.Text = "Almacén 1";
                else if (cb_almacen1.SelectedIndex == 1)
                    t_almacen2.Text = "Punto de venta";
            }

            /// <summary>
            /// Selecting "Ninguna" leaves the current code untouched; any other item copies its
            /// code from the parallel array.
            /// </summary>
            private void cb_descripcion_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (cb_descripcion.SelectedIndex != 0)
                    t_codigo.Text = codigos[cb_descripcion.SelectedIndex];
            }

            /// <summary>
            /// DataReceived runs on a worker thread, so the read line is posted to the UI thread
            /// with BeginInvoke before touching controls. ReadLine waits for a newline, and a
            /// non-blank result goes through the same lookup as leaving the code box.
            /// </summary>
            private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                try
                {
                    string result = serialPort1.ReadLine();
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        try
                        {
                            t_codigo.Text = result.Trim();
                            if (t_codigo.Text.Trim() != "")
                                t_codigo_Leave(sender, e);
                        }
                        catch (Exception)
                        {
                        }
                    });
                }
                catch (Exception ex)
                {
                }
            }
        #endregion
    }
}
