/*
 * Lets the cashier weigh an article sold by the kilogram and pass its weight and code to the
 * checkout form held in formcaja. When a scale port name is configured, Load opens it in one of
 * two modes chosen by Globales.mp_enviarcaracterbascula. In polling mode timerBascula sends a
 * request each second and LeerBascula parses the reply. In listening mode serialPort1_DataReceived
 * takes each line the scale sends. Both serial paths run off the UI thread and marshal their text
 * onto it, into t_peso, whose TextChanged handler recomputes the amount from m_precio; the article
 * is picked by code, description combo or photo box, all keyed through the Codigo list, and priced
 * inside m_transaccionbascula, which is begun before the port opens and rolled back on close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;

namespace TeldaLor
{
    public partial class formCajaBascula : Form
    {
        /// <summary>
        /// Article codes in photo order: m_codigos[i] belongs to ListaFotos[i]; set by cargafotos
        /// and read by the photo click handlers.
        /// </summary>
        string[] m_codigos;
        /// <summary>
        /// Count of consecutive unreadable polled replies, used by poneTextoBascula to decide when
        /// to clear the weight.
        /// </summary>
        int m_recibidos = 0;
        /// <summary>
        /// Checkout form that receives the quantity and code; the caller must set it before an
        /// article is added.
        /// </summary>
        public formCaja formcaja;
        /// <summary>
        /// Articles offered in the description combo; the caller must set it before the form loads,
        /// and only kilogram-unit rows are used.
        /// </summary>
        public DataTable m_tabla_articulos;
        /// <summary>
        /// Row of the last article priced by muestraprecio.
        /// </summary>
        DataTable m_tabla_articulo;
        

        /// <summary>
        /// Running byte count for LeerBascula, reset after each read.
        /// </summary>
        int m_bytesleidos = 0;
        /// <summary>
        /// Port for polling mode only; listening mode uses serialPortBascula, and FormClosing
        /// closes whichever one the mode flag selects.
        /// </summary>
        SerialPort spPuerto = new SerialPort();
        /// <summary>
        /// Raw text handed from LeerBascula's worker thread to poneTextoBascula on the UI thread.
        /// </summary>
        string informacionbascula = "";
        string m_textopuerto = "";
        public string m_cantidad = "";
        public string m_codigo = "";
        /// <summary>
        /// Article codes parallel to t_descripcion.Items: Codigo[i] is the code for combo entry i,
        /// with the blank entry at 0.
        /// </summary>
        List<string> Codigo = new List<string>();
        /// <summary>
        /// Unit price shown in t_precio and multiplied by the weight in calculatotal; 0 when no
        /// article is priced.
        /// </summary>
        double m_precio = 0;
        double m_descuento = 0;
        double m_precio_lista = 0;
        double m_ieps = 0;
        string m_iva = "";
        string m_factorieps = "";
        /// <summary>
        /// Net price and tax parts that muestraprecio derives when the stored price already
        /// includes tax.
        /// </summary>
        double m_precio_sin_impuestos = 0;
        double m_iva_precio = 0;
        double m_ieps_precio = 0;
        double m_precio_BD = 0;
        /// <summary>
        /// Begun before the scale port opens and rolled back when the form closes; the price
        /// lookups in muestraprecio run through it.
        /// </summary>
        TransactionGlobal m_transaccionbascula = new TransactionGlobal();

        public formCajaBascula()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the photo grid from its own query of kilogram-unit articles joined with barra,
        /// ordered by code. Row i gets ListaFotos[i], a tooltip with code, description and price,
        /// and m_codigos[i], so each click handler finds its code by position. At most 22 rows are
        /// shown; m_codigos is sized to the full row count, but entries past 22 stay null, and only
        /// boxes filled here become visible.
        /// </summary>
        private void cargafotos()
        {
            ToolTip t = new ToolTip();
            int por = 0;
            // Array order defines the position mapping: pb_foto1 is index 0 and pb_foto22 is index
            // 21, matching the indexes the click handlers use.
            ListaFotos = new PictureBox[] { pb_foto1, pb_foto2, pb_foto3, pb_foto4, pb_foto5, pb_foto6, pb_foto7,
                pb_foto8, pb_foto9, pb_foto10, pb_foto11, pb_foto12,pb_foto13, pb_foto14, pb_foto15, pb_foto16, pb_foto17,
                pb_foto18, pb_foto19, pb_foto20, pb_foto21, pb_foto22};
            DataTable f = function.inicia("SELECT barra.codigo,articulos.imagen, articulos.descripcion, articulos.precio " +
                "FROM barra INNER JOIN articulos ON barra.codigo=articulos.codigo WHERE articulos.unidad = 'KG' OR articulos.unidad = 'KGS'" +
                " OR articulos.unidad = 'KGM' OR articulos.unidad = 'KILO' OR articulos.unidad = 'KILOGRAMO' OR articulos.unidad = 'KILOGRAMOS'" +
                " ORDER BY barra.codigo", "barra");
            m_codigos = new string[f.Rows.Count];
            for (int i = 0; i < f.Rows.Count && i < ListaFotos.Length; i++)
            {
                m_codigos[i] = f.Rows[i]["codigo"].ToString();
                t.SetToolTip(ListaFotos[i], f.Rows[i]["codigo"].ToString() + "  " + f.Rows[i]["descripcion"].ToString()
                    + "  $" + f.Rows[i]["precio"].ToString());
                Byte[] storedbyte = null;
                // A null image column converts to an empty string, which leaves storedbyte null;
                // that box gets an empty tooltip below but is still shown.
                if (f.Rows[i]["imagen"].ToString() != "")
                    storedbyte = (byte[])f.Rows[i]["imagen"];
                if (storedbyte != null)
                {
                    MemoryStream ms = new MemoryStream();
                    // GetUpperBound(0) + 1 is the array length, so the whole stored blob is
                    // written.
                    ms.Write(storedbyte, 0, storedbyte.GetUpperBound(0) + 1);
                    ListaFotos[i].Image = Image.FromStream(ms);
                    ms.Flush();
                    ms.Close();
                    // Images smaller than the box on both sides are centred unscaled in a 69 x 69
                    // box; an image of exactly 69 x 69, or 69 on one side and smaller on the
                    // other, matches neither branch and keeps the designer size and default size
                    // mode.
                    if (ListaFotos[i].Image.Width < 69 && ListaFotos[i].Image.Height < 69)
                    {
                        ListaFotos[i].Width = 69;
                        ListaFotos[i].Height = 69;
                        ListaFotos[i].SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                    else if (ListaFotos[i].Image.Width > 69 || ListaFotos[i].Image.Height > 69)
                    {
                        // por is an integer percentage that fits the longer side into 69 pixels,
                        // rounded down: a 200 x 100 image gives por = 6900 / 200 = 34 and a 68 x
                        // 34 box, while a 50 x 80 image gives por = 86 and a 43 x 68 box.
                        if (ListaFotos[i].Image.Width >= ListaFotos[i].Image.Height)
                            por = 6900 / ListaFotos[i].Image.Width;
                        else
                            por = 6900 / ListaFotos[i].Image.Height;
                        ListaFotos[i].Width = ((ListaFotos[i].Image.Width) * por) / 100;
                        ListaFotos[i].Height = ((ListaFotos[i].Image.Height) * por) / 100;
                        ListaFotos[i].SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                }
                else
                    t.SetToolTip(ListaFotos[i], "");
                // Each filled row is made visible even without an image, so it still selects its
                // article when clicked.
                ListaFotos[i].Visible = true;
            }
        }

        /// <summary>
        /// Amount is weight times the current unit price; a non-numeric weight counts as 0, so 1.5
        /// with m_precio 40 gives 60 through format_double and an empty weight gives 0. It uses
        /// m_precio as last set by muestraprecio or the Leave handlers.
        /// </summary>
        private void calculatotal()
        {
            double c = function.isDouble(t_peso.Text) ? Convert.ToDouble(t_peso.Text) : 0;
            t_importe.Text = function.format_double((c * m_precio).ToString());
        }

        private void formCajaBascula_Load(object sender, EventArgs e)
        {
            // The port opens only when a port name is configured; the same flag decides here which
            // port FormClosing later closes.
            if (Globales.m_puertoserial_bascula != "")
                if (Globales.mp_enviarcaracterbascula)
                    ObtenerPeso();
                else
                    AbrirPuertobascula();
            // Index 0 of both the combo and Codigo is a blank entry meaning no article, which
            // agregaproducto and the Leave handlers treat as nothing selected.
            t_descripcion.Items.Add("");
            Codigo.Add("");

            foreach (DataRow dr in m_tabla_articulos.Rows)
            {
                // The unit is upper-cased before comparing, so lower-case kilogram units are
                // accepted here.
                string unidad = dr["unidad"].ToString().ToUpper();
                if (unidad == "KGS" || unidad == "KGM" || unidad == "KG" || unidad == "KILO" || unidad == "KILOGRAMO" || unidad == "KILOGRAMOS")
                {
                    t_descripcion.Items.Add(dr["descripcion"].ToString());
                    Codigo.Add(dr["codigo"].ToString());
                }
            }
            // Count is at least 1 because of the blank entry, so index 0 is selected, raising
            // SelectedIndexChanged, which sets t_codigo to the blank code.
            if (t_descripcion.Items.Count > 0)
                t_descripcion.SelectedIndex = 0;
            // Photos load after Codigo is filled; a photo whose code is not in Codigo does nothing
            // when clicked.
            cargafotos();
        }

        /// <summary>
        /// Listening mode: configures serialPortBascula from the Globales settings and opens it,
        /// then each line the scale sends arrives through serialPort1_DataReceived. The transaction
        /// must begin first; if BeginTransaction returns false the form closes without opening the
        /// port, and any exception is shown before the form closes.
        /// </summary>
        private void AbrirPuertobascula()
        {
            /*Abrimos el puerto COM seleccionado y establecemos la velocidad de transmisión*/

            try
            {
                serialPortBascula.PortName = Globales.m_puertoserial_bascula;
                // A non-numeric baud rate or data bits setting throws here and reaches the catch
                // below.
                serialPortBascula.BaudRate = Convert.ToInt32(Globales.m_baundrate_bascula);
                serialPortBascula.DataBits = Convert.ToInt32(Globales.m_databits_bascula);
                // Parity names are matched case-insensitively; an unrecognised name leaves the
                // parity the port already has.
                switch (Globales.m_paridad_bascula.ToLower())
                {
                    case "ninguno":
                        serialPortBascula.Parity = Parity.None;
                        break;
                    case "par":
                        serialPortBascula.Parity = Parity.Even;
                        break;
                    case "impar":
                        serialPortBascula.Parity = Parity.Odd;
                        break;
                    case "espacio":
                        serialPortBascula.Parity = Parity.Space;
                        break;
                    case "marca":
                        serialPortBascula.Parity = Parity.Mark;
                        break;
                    default:
                        break;
                }
                switch (Globales.m_stopbits_bascula.ToLower())
                {
                    case "1":
                        serialPortBascula.StopBits = StopBits.One;
                        break;
                    case "1.5":
                        serialPortBascula.StopBits = StopBits.OnePointFive;
                        break;
                    case "2":
                        serialPortBascula.StopBits = StopBits.Two;
                        break;
                    // ninguno maps to one stop bit, since SerialPort rejects StopBits.None.
                    case "ninguno":
                        serialPortBascula.StopBits = StopBits.One;
                        break;
                    default:
                        break;
                }
                serialPortBascula.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
                if (m_transaccionbascula.BeginTransaction())
                {
                    serialPortBascula.Open();
                }
                else
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Close();
            }

        }

        /*
         * DataReceived Event is fired when data is received through the serial port
         * */
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a SerialPort worker thread, so the blocking ReadLine happens here and only
            // the resulting text is handed to the UI thread.
            string data;
            try
            {
                // ReadLine waits for the port's NewLine sequence and returns the text without it;
                // any failure, such as a timeout or a closed port, drops the reading silently.
                data = serialPortBascula.ReadLine();
            }
            catch (Exception)
            {
                return;
            }
            // BeginInvoke queues the update without waiting, because controls may only be touched
            // on the UI thread; data is a local, so each queued update keeps its own reading.
            this.BeginInvoke((MethodInvoker)delegate
            {
            t_lectura.Text = data; //Kilograms
            try
            {
                // The weight is rebuilt one character at a time with carriage returns and line
                // feeds skipped; each append raises TextChanged, so a line of 1.25 recalculates
                // the amount for 1, 1., 1.2 and 1.25 in turn.
                t_peso.Text = "";
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] != (char)13) //for Carriage ret
                    {
                        if (data[i] != (char)10) //for new line feed
                        {
                            t_peso.Text += data[i];
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Error:" + er.Message);
            }
            });
        }


        /// <summary>
        /// Closing runs formCajaBascula_FormClosing, which rolls back the transaction and closes
        /// whichever port is open.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            agregaproducto();
        }


        /// <summary>
        /// Sends the weight and the selected article to the checkout form: the weight becomes
        /// formcaja's quantity, the Codigo entry its code, and validar_codigo(true) runs only after
        /// both are set. With nothing selected a message is shown; a zero, negative or non-numeric
        /// weight does nothing silently. Afterwards the selection returns to the blank entry, which
        /// clears t_codigo for the next item.
        /// </summary>
        private void agregaproducto()
        {
            if (!(t_descripcion.SelectedIndex > 0))
            {
                MessageBox.Show("Debe seleccionar un artículo.", Globales.titulo_mensaje);
                t_codigo.Focus();
            }
            else
            {
                // The parsed value only gates the add; the raw t_peso text is what goes to
                // formcaja.
                double peso = function.isDouble(t_peso.Text) ? Convert.ToDouble(t_peso.Text) : 0;
                if (peso > 0)
                {
                    formcaja.t_cantidad.Text = t_peso.Text;
                    formcaja.t_codigo.Text = Codigo[t_descripcion.SelectedIndex];
                    formcaja.validar_codigo(true);
                    t_descripcion.SelectedIndex = 0;
                    t_codigo.Focus();
                }
            }
        }

        /// <summary>
        /// Keeps t_codigo in step with the combo through the parallel Codigo list; this also runs
        /// when code sets SelectedIndex, including resets to 0.
        /// </summary>
        private void t_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            t_codigo.Text = Codigo[t_descripcion.SelectedIndex];
        }

        /// <summary>
        /// Matches the typed code exactly, case included, against Codigo. A hit selects that
        /// description and prices it, while an unknown code resets to the blank entry with price 0;
        /// the amount is recomputed either way.
        /// </summary>
        private void t_codigo_Leave(object sender, EventArgs e)
        {
            if (Codigo.Contains(t_codigo.Text))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(t_codigo.Text);
                muestraprecio();
            }
            else
            {
                t_descripcion.SelectedIndex = 0;
                t_codigo.Text = Codigo[0];
                m_precio = 0;
            }
            calculatotal();
        }

        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to Aceptar instead of adding, so this box's Leave handler prices
            // the article first; a further press of Aceptar adds it.
            if (13 == e.KeyChar)
                b_aceptar.Focus();
        }

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter handling for the combo, so t_descripcion_Leave prices the choice before
            // Aceptar is pressed.
            if (13 == e.KeyChar)
                b_aceptar.Focus();
        }
        private void t_descripcion_Leave(object sender, EventArgs e)
        {
            // A real selection is priced; the blank entry or no selection at all resets to index
            // 0, blank code, price 0 and 0.00 shown.
            if (t_descripcion.SelectedIndex > 0)
                muestraprecio();
            else
            {
                t_descripcion.SelectedIndex = 0;
                t_codigo.Text = Codigo[0];
                m_precio = 0;
                t_precio.Text = "0.00";
            }
            calculatotal();
        }

        /// <summary>
        /// Loads the selected article's row through m_transaccionbascula, sets m_precio and shows
        /// it in t_precio. m_precio starts at 0, so the blank entry or a code with no row shows 0.
        /// For taxed articles the result always includes the mp_iva percentage: with
        /// Globales.mp_inva_incluido the stored price is used as is and split into parts, otherwise
        /// the percentage is added to it.
        /// </summary>
        private void muestraprecio()
        {
            m_precio = 0;
            
            if (t_descripcion.SelectedIndex > 0)
            {
                // Single quotes in the code are doubled so that a quote cannot end the SQL
                // literal.
                m_tabla_articulo = m_transaccionbascula.EjecutaSelectTransaction("SELECT codigo, descripcion, existencia, " +
                    "precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza, costo, " +
                    "cantidadmayoreo,preciomayoreo FROM articulos WHERE codigo = '" + Codigo[t_descripcion.SelectedIndex].Replace("'", "''") + "'", "articulo");
                if (m_tabla_articulo.Rows.Count > 0)
                {
                    // An empty price column reads as 0; list price and stored price start equal.
                    m_precio_BD = m_tabla_articulo.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(m_tabla_articulo.Rows[0]["precio"].ToString()) : 0;
                    m_precio_lista = m_tabla_articulo.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(m_tabla_articulo.Rows[0]["precio"].ToString()) : 0;
                    // The discount is read only for tipodescuento F and is 0 otherwise; it does
                    // not enter m_precio.
                    if (m_tabla_articulo.Rows[0]["tipodescuento"].ToString() == "F")
                        m_descuento = m_tabla_articulo.Rows[0]["descuento"].ToString() != "" ? Convert.ToDouble(m_tabla_articulo.Rows[0]["descuento"].ToString()) : 0;
                    else
                        m_descuento = 0;
                    m_ieps = m_tabla_articulo.Rows[0]["ieps"].ToString() != "" ? Convert.ToDouble(m_tabla_articulo.Rows[0]["ieps"].ToString()) : 0;
                    
                    // gravado is compared with the text True, as a boolean column prints it; any
                    // other value counts as untaxed.
                    m_iva = m_tabla_articulo.Rows[0]["gravado"].ToString() == "True" ? "Si" : "No";
                    m_factorieps = m_tabla_articulo.Rows[0]["factorieps"].ToString();
                    if (Globales.mp_inva_incluido)
                    {//Quitar el iva al precio del articulo
                       
                        if (m_iva == "Si")
                        {//Articulo con iva
                            m_precio = m_precio_BD;
                            if (m_factorieps == "T")
                            {//Factor IEPS con porcentaje
                               
                                // With a percentage factor both rates are removed in turn: a
                                // stored 116 with mp_iva 16 and ieps 8 gives 116 / 1.16 = 100,
                                // then 100 / 1.08 ≈ 92.59.
                                m_precio_sin_impuestos = m_precio / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                                m_precio_sin_impuestos = m_precio_sin_impuestos / ((100.0 + m_ieps) / 100);

                            }
                            else if (m_factorieps == "C")
                            {
                                //Factor IEPS con cuota fija
                                m_precio_sin_impuestos = m_precio / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                                // With a fixed-quota factor the ieps value is subtracted as an
                                // amount after removing the rate: 116 with mp_iva 16 and ieps 5
                                // gives 100 - 5 = 95.
                                m_precio_sin_impuestos = m_precio_sin_impuestos - m_ieps;

                            }
                            else
                            {
                                //Sin factor IEPS
                                m_precio_sin_impuestos = m_precio / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                                
                            }
                            // Tax parts are percentages of the net price: 92.59 with mp_iva 16 and
                            // ieps 8 gives about 14.81 and 7.41, while m_precio stays the stored
                            // price.
                            m_iva_precio = (m_precio_sin_impuestos / 100) * Convert.ToDouble(Globales.mp_iva);
                            m_ieps_precio = (m_precio_sin_impuestos / 100) * (m_ieps);
                        }
                        else
                        {
                            //Articulo sin iva
                            m_precio = m_precio_BD;
                            // Untaxed articles carry no tax parts; the stored price is both the
                            // shown and the net price.
                            m_precio_sin_impuestos = m_precio_BD;
                            m_iva_precio = 0;
                            m_ieps_precio = 0;
                        }
                    }
                    else
                    {//A;ador el iva al precio del articulo
                        if (m_iva == "Si")
                        {
                            // Here the stored price excludes tax, so the rate is added: 100 with
                            // mp_iva 16 gives 116; the ieps value is not applied in this branch.
                            m_precio = m_precio_BD * (Convert.ToDouble(Globales.mp_iva) / 100.0 + 1.0);
                        }
                        else
                        {
                            m_precio = m_precio_BD ;
                        }
                    }
                }
            }
            // Runs whether or not a row was found, so a missing article shows 0 through
            // format_double.
            t_precio.Text = function.format_double(m_precio.ToString());
        }

        private void formCajaBascula_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Rolls back the transaction begun on load, then closes the port of the mode chosen by
            // the same flag as Load; IsOpen checks cover the case where no port name was
            // configured or opening failed.
            m_transaccionbascula.RollbackTransaction();
            if (Globales.mp_enviarcaracterbascula)
            {
                if (spPuerto.IsOpen)
                {
                    // The timer stops before the port closes so no tick writes to a closed port.
                    timerBascula.Enabled = false;
                    try
                    {
                        // Unread input is discarded before closing; a failure is reported but does
                        // not stop the form from closing.
                        spPuerto.DiscardInBuffer();
                        spPuerto.Close();
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                if (serialPortBascula.IsOpen)
                    serialPortBascula.Close();
            }
        }

        private void t_peso_TextChanged(object sender, EventArgs e)
        {
            // Every change of the weight, from either serial path or a reset, recomputes the
            // amount.
            calculatotal();
        }

        /// <summary>
        /// Polling mode: configures spPuerto like AbrirPuertobascula, attaches LeerBascula and the
        /// error handler, and once the transaction begins opens the port and starts timerBascula,
        /// whose ticks request a reading. A false BeginTransaction or an exception on open closes
        /// the form. The settings are applied before the try, so a non-numeric baud rate or data
        /// bits value throws out of this method rather than reaching the message below.
        /// </summary>
        private void ObtenerPeso()
        {
            string valor = "";
            // formato que tiene configurada la balanza
            // xxx.27kg
            // x1.73kg
            // xx26kg
            // xxxx1kg
            // xxxx240g
            // xxxx7.34kg
            // xx18.67kg
            // "001.735kn"


            spPuerto.PortName = Globales.m_puertoserial_bascula;
            spPuerto.BaudRate = Convert.ToInt32(Globales.m_baundrate_bascula);
            spPuerto.DataBits = Convert.ToInt32(Globales.m_databits_bascula);
            switch (Globales.m_paridad_bascula.ToLower())
            {
                case "ninguno":
                    spPuerto.Parity = Parity.None;
                    break;
                case "par":
                    spPuerto.Parity = Parity.Even;
                    break;
                case "impar":
                    spPuerto.Parity = Parity.Odd;
                    break;
                case "espacio":
                    spPuerto.Parity = Parity.Space;
                    break;
                case "marca":
                    spPuerto.Parity = Parity.Mark;
                    break;
                default:
                    break;
            }
            // Same stop-bit mapping as listening mode, with ninguno again taken as one stop bit.
            switch (Globales.m_stopbits_bascula.ToLower())
            {
                case "1":
                    spPuerto.StopBits = StopBits.One;
                    break;
                case "1.5":
                    spPuerto.StopBits = StopBits.OnePointFive;
                    break;
                case "2":
                    spPuerto.StopBits = StopBits.Two;
                    break;
                case "ninguno":
                    spPuerto.StopBits = StopBits.One;
                    break;
                default:
                    break;
            }

            // LeerBascula is attached before the port opens, so a handler is in place for the
            // first reply.
            spPuerto.DataReceived += new SerialDataReceivedEventHandler(LeerBascula);
            
            spPuerto.ErrorReceived += PuertoSerieBascula_ErrorReceived;

            try
            {
                if (m_transaccionbascula.BeginTransaction())
                {
                    // The IsOpen guard avoids a second Open, which would throw.
                    if (!spPuerto.IsOpen)
                        spPuerto.Open();
                    timerBascula.Start();
                }
                else
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private void PuertoSerieBascula_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Called on a SerialPort worker thread for line errors; each listed error type shows
            // its own message and any other type is ignored.
            switch (e.EventType)
            {
                case SerialError.Frame:
                    MessageBox.Show("Error de trama...");
                    break;

                case SerialError.Overrun:
                    MessageBox.Show("Saturación de buffer...");
                    break;

                case SerialError.RXOver:
                    MessageBox.Show("Desbordamiento de buffer de entrada...");
                    break;

                case SerialError.RXParity:
                    MessageBox.Show("Error de paridad...");
                    break;

                case SerialError.TXFull:
                    MessageBox.Show("Buffer lleno...");
                    break;

            }
        }

        private void LeerBascula(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a SerialPort worker thread and reads only once at least 11 bytes have been
            // counted, so fragments from separate events are gathered before parsing. BytesToRead
            // is everything still buffered, so unread bytes are counted again on each event: 4
            // bytes then 4 more give 4 + 8 = 12, which triggers the read.
            m_bytesleidos += spPuerto.BytesToRead;

            if (m_bytesleidos >= 11)
            {
                // ReadExisting takes everything buffered, which may hold more than one reply or
                // part of the next.
                informacionbascula = spPuerto.ReadExisting();
                // Invoke waits for poneTextoBascula to finish on the UI thread, so this handler
                // does not overwrite informacionbascula before the UI has copied it.
                this.Invoke(new EventHandler(poneTextoBascula));
                // The count restarts only after a read, so the next reply is counted from zero.
                m_bytesleidos = 0;
            }
        }

        private void enviarp()
        {
            // Writes the one-byte command in a loop for as long as spPuerto is open, blocking the
            // calling thread until the port closes or a write throws.
            while (spPuerto.IsOpen)
            {
                byte[] Datos;

                byte[] a = { 80 };
                Datos = a;

                /*Se envía el comando*/
                spPuerto.Write(Datos, 0, Datos.Length);
            }
        }

        private void poneTextoBascula(object s, System.EventArgs e)
        {
            // Converts the raw scale text to kilograms on the UI thread: 7.34kg loses its unit and
            // becomes 7.34, while text with only g gets 0. in front, so 240g becomes 0.240. Text
            // isDouble rejects, such as 001.735kn, which has neither unit, reaches only t_lectura;
            // the local copy keeps this update apart from later writes to the shared field.
            string xinformacionbascula = informacionbascula;
            if (xinformacionbascula.Contains("kg"))
                xinformacionbascula = xinformacionbascula.Replace("kg", "");
            else if (xinformacionbascula.Contains("g"))
                xinformacionbascula = "0." + xinformacionbascula.Replace("g", "");
            t_lectura.Text = xinformacionbascula;
            if (function.isDouble(xinformacionbascula))
            {
                t_peso.Text = function.format_double(xinformacionbascula);
                // A good reading resets the miss counter.
                m_recibidos = 0;
            }
            else
            {
                // The last good weight survives 11 consecutive unreadable replies; the 12th clears
                // t_peso, and each further miss keeps it cleared until a good reading resets the
                // counter.
                if (m_recibidos > 10)
                    t_peso.Text = "";
                else
                    m_recibidos++;
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Fires every 1000 ms, the designer interval, writing the two-byte request that ends
            // in a carriage return; the reply comes back later through LeerBascula. It starts only
            // in ObtenerPeso after spPuerto opens, and FormClosing stops it.
            byte[] Datos;

            byte[] a = { 80, 13 };
            Datos = a;

            /*Se envía el comando*/
            spPuerto.Write(Datos, 0, Datos.Length);
        }

        private void pb_foto1_Click(object sender, EventArgs e)
        {
            // Box n selects m_codigos[n - 1] in the combo, which updates t_codigo through
            // SelectedIndexChanged, then adds it with the current weight; the price is not
            // refreshed here, as agregaproducto needs only weight and code. A photo code missing
            // from Codigo, which comes from a separate query, does nothing.
            if (Codigo.Contains(m_codigos[0]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[0]);
                agregaproducto();
            }
        }

        private void pb_foto2_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[1]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[1]);
                agregaproducto();
            }
        }

        private void pb_foto3_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[2]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[2]);
                agregaproducto();
            }
        }

        private void pb_foto4_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[3]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[3]);
                agregaproducto();
            }
        }

        private void pb_foto5_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[4]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[4]);
                agregaproducto();
            }
        }

        private void pb_foto6_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[5]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[5]);
                agregaproducto();
            }
        }

        private void pb_foto7_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[6]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[6]);
                agregaproducto();
            }
        }

        private void pb_foto8_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[7]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[7]);
                agregaproducto();
            }
        }

        private void pb_foto9_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[8]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[8]);
                agregaproducto();
            }
        }
        private void pb_foto10_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[9]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[9]);
                agregaproducto();
            }
        }

        private void pb_foto11_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[10]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[10]);
                agregaproducto();
            }
        }

        /// <summary>
        /// pb_foto12 is the first box of the lower row in the designer layout, so index 11 is the
        /// first code shown there.
        /// </summary>
        private void pb_foto12_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[11]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[11]);
                agregaproducto();
            }
        }

        private void pb_foto13_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[12]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[12]);
                agregaproducto();
            }
        }

        private void pb_foto14_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[13]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[13]);
                agregaproducto();
            }
        }

        private void pb_foto15_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[14]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[14]);
                agregaproducto();
            }
        }

        private void pb_foto16_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[15]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[15]);
                agregaproducto();
            }
        }

        private void pb_foto17_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[16]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[16]);
                agregaproducto();
            }
        }

        private void pb_foto18_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[17]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[17]);
                agregaproducto();
            }
        }

        private void pb_foto19_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[18]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[18]);
                agregaproducto();
            }
        }

        private void pb_foto20_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[19]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[19]);
                agregaproducto();
            }
        }

        private void pb_foto21_Click(object sender, EventArgs e)
        {
            if (Codigo.Contains(m_codigos[20]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[20]);
                agregaproducto();
            }
        }

        private void pb_foto22_Click(object sender, EventArgs e)
        {
            // pb_foto22 maps to index 21, the highest index cargafotos can fill.
            if (Codigo.Contains(m_codigos[21]))
            {
                t_descripcion.SelectedIndex = Codigo.IndexOf(m_codigos[21]);
                agregaproducto();
            }
        }
    }
}
