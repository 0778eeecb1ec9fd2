/*
 * Dialog that collects one article line and hands it back through the shared
 * Globales.mp_comprainsumos array. The line holds a code, a quantity, a cost or price, and outside
 * entry mode an average cost. On load it reads the articles table. For a new line it fills the
 * description list with every article; when Globales.mp_ban_comprainsumos is set, it shows the
 * values already in the array and locks code and description. Picking a description, typing a code
 * or reading a code line from the optional serial port all resolve to one index of the parallel
 * lists, which fills the cost fields. Accept writes the array; closing any other way blanks it and
 * clears the edit flag.
 */
namespace TeldaLor
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Drawing;

    public class formEntradasDatosAgrega : Form
    {
        private Button b_cancelar;
        private Button b_aceptar;
        private TextBox t_importe;
        private Label label1;
        private TextBox t_costo;
        private Label l_costo;
        private TextBox t_cantidad;
        private Label l_cantidad;
        private ComboBox t_descripcion;
        private TextBox t_codigo;
        private Label l_insumo;
        /// <summary>
        /// Set only by a successful accept. FormClosing reads it to decide whether the values
        /// written to Globales.mp_comprainsumos are kept or blanked.
        /// </summary>
        private bool m_ban = false;
        public string mp_descripcion = "";
        /// <summary>
        /// Must be set by the caller before the form loads. Load, selection and accept compare it
        /// with Globales.m_entradas to choose between the cost-only layout and the price plus
        /// average-cost layout.
        /// </summary>
        public string m_tipooperacion = "";
        private DataTable m_tablainventario = new DataTable();
        private DataTable m_tablainsumo = new DataTable();
        private List<string> Lote = new List<string>();
        /// <summary>
        /// Codigo, Precio, CostoPromedio and UltimoCosto run parallel to the items of
        /// t_descripcion. Index 0 is the blank entry added in Load and index i+1 is row i of the
        /// articles table, so a combo SelectedIndex indexes all four directly.
        /// </summary>
        private List<string> Codigo = new List<string>();
        private Label l_tipocosto;
        private System.IO.Ports.SerialPort serialPort1;
        private List<string> Precio = new List<string>();
        private List<string> CostoPromedio = new List<string>();
        private List<string> UltimoCosto = new List<string>();
        /// <summary>
        /// Values of the chosen article. The average cost fills the cost fields, while the last
        /// cost and the price go unchanged into slots 4 and 5 on accept.
        /// </summary>
        private string m_costopromedio = "";
        private string m_ultimocosto = "";
        private string m_precio = "";
        private Label l_costopromedio;
        private TextBox t_costopromedio;
        private System.ComponentModel.IContainer components = null;

        public formEntradasDatosAgrega()
        {
            this.InitializeComponent();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Multiplies quantity by cost into the read-only amount box, treating non-numeric text as
        /// 0; e.g. quantity 3 and cost 12.50 give 37.5 before function.format_double. Both
        /// TextChanged handlers call it, so it also runs when code sets those fields.
        /// </summary>
        private void calculaimporte()
        {
            double costo = function.isDouble(this.t_cantidad.Text) ? Convert.ToDouble(this.t_cantidad.Text) : 0.0;
            double cantidad = function.isDouble(this.t_costo.Text) ? Convert.ToDouble(this.t_costo.Text) : 0.0;
            this.t_importe.Text = function.format_double((costo * cantidad).ToString());
        }

        /// <summary>
        /// Checks code and quantity first, then cost or price, then (outside entry mode) average
        /// cost, focusing the first empty one. On success slot 3 receives the cost itself in entry
        /// mode and the average-cost box otherwise. m_ban is set before Close so FormClosing keeps
        /// the values.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (this.t_codigo.Text != "" && this.t_cantidad.Text != "")
            {
                if (this.t_costo.Text == "")
                {
                    MessageBox.Show("El campo " + (this.m_tipooperacion != Globales.m_entradas ? "precio" : "costo") + " no acepta un argumento vacío.", Globales.titulo_mensaje);
                    this.t_costo.Focus();
                }
                else if (this.m_tipooperacion != Globales.m_entradas && this.t_costopromedio.Text == "")
                {
                    MessageBox.Show("El campo costo no acepta un argumento vacío.", Globales.titulo_mensaje);
                    this.t_costopromedio.Focus();
                }
                else
                {
                    this.m_ban = true;
                    Globales.mp_comprainsumos[0] = this.t_codigo.Text;
                    Globales.mp_comprainsumos[1] = this.t_cantidad.Text;
                    Globales.mp_comprainsumos[2] = this.t_costo.Text;
                    Globales.mp_comprainsumos[3] = this.m_tipooperacion == Globales.m_entradas ? this.t_costo.Text : this.t_costopromedio.Text;                    
                    Globales.mp_comprainsumos[4] = this.m_ultimocosto;
                    Globales.mp_comprainsumos[5] = this.m_precio;
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("Los campos codigo y cantidad no aceptan un argumento vacío", Globales.titulo_mensaje);
            }
        }

        /// <summary>
        /// Configures serialPort1 from the Globales serial settings and opens it. A parity or
        /// stop-bit word not listed leaves the port's current setting. A failure while converting
        /// or opening is caught and its message written to a status file on a network share rather
        /// than shown. The form then works without the port, and errors writing the status file are
        /// ignored.
        /// </summary>
        private void AbrirPuerto()
        {
            try
            {
                this.serialPort1.PortName = Globales.m_puertoserial;
                this.serialPort1.BaudRate = Convert.ToInt32(Globales.m_baundrate);
                this.serialPort1.DataBits = Convert.ToInt32(Globales.m_databits);
                switch (Globales.m_paridad.ToLower())
                {
                    case "ninguno":
                        this.serialPort1.Parity = System.IO.Ports.Parity.None;
                        break;
                    case "par":
                        this.serialPort1.Parity = System.IO.Ports.Parity.Even;
                        break;
                    case "impar":
                        this.serialPort1.Parity = System.IO.Ports.Parity.Odd;
                        break;
                    case "espacio":
                        this.serialPort1.Parity = System.IO.Ports.Parity.Space;
                        break;
                    case "marca":
                        this.serialPort1.Parity = System.IO.Ports.Parity.Mark;
                        break;
                }
                switch (Globales.m_stopbits.ToLower())
                {
                    case "1":
                        this.serialPort1.StopBits = System.IO.Ports.StopBits.One;
                        break;
                    case "1.5":
                        this.serialPort1.StopBits = System.IO.Ports.StopBits.OnePointFive;
                        break;
                    case "2":
                        this.serialPort1.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                    // 'ninguno' is mapped to one stop bit, since SerialPort rejects StopBits.None.
                    case "ninguno":
                        this.serialPort1.StopBits = System.IO.Ports.StopBits.One;
                        break;
                }
                this.serialPort1.Open();
                try
                {
                    System.IO.File.WriteAllText("\\\\servidor.example\\TeldaLorAlimento\\ArchivoAbierto.txt", "Si abrio el puerto");
                }
                catch (Exception ex)
                {}
            }
            catch (Exception ex2)
            {
                var error = ex2;
                try
                {
                    System.IO.File.WriteAllText("\\\\servidor.example\\TeldaLorAlimento\\ArchivoAbierto.txt", "Error:\n" + error.Message);
                }
                catch (Exception ex) { }
            }
        }
        /// <summary>
        /// Opens the port only when a port name is configured, then loads the articles sorted by
        /// description.
        /// </summary>
        private void formEntradasDatosAgrega_Load(object sender, EventArgs e)
        {
            if (Globales.m_puertoserial != "") {
                AbrirPuerto();
            }
            this.m_tablainsumo = function.inicia("SELECT codigo, descripcion, costo, precio, costopromedio FROM articulos ORDER BY descripcion", "articulos");
            // New line: build the blank entry at index 0, then one entry per article. A price or
            // cost column that is not numeric becomes "0" before formatting, so the lists hold
            // numeric text for every row.
            if (!Globales.mp_ban_comprainsumos)
            {
                this.Codigo.Add("");
                this.t_descripcion.Items.Add("");
                this.Precio.Add("0.00");
                this.CostoPromedio.Add("0.00");
                this.UltimoCosto.Add("0.00");
                for (int i = 0; i < this.m_tablainsumo.Rows.Count; i++)
                {
                    this.t_descripcion.Items.Add(this.m_tablainsumo.Rows[i]["descripcion"].ToString());
                    this.Codigo.Add(this.m_tablainsumo.Rows[i]["codigo"].ToString());
                    this.Precio.Add(function.format_double(function.isDouble(this.m_tablainsumo.Rows[i]["precio"].ToString()) ? this.m_tablainsumo.Rows[i]["precio"].ToString() : "0"));
                    this.CostoPromedio.Add(function.format_double(function.isDouble(this.m_tablainsumo.Rows[i]["costopromedio"].ToString()) ? this.m_tablainsumo.Rows[i]["costopromedio"].ToString() : "0"));
                    this.UltimoCosto.Add(function.format_double(function.isDouble(this.m_tablainsumo.Rows[i]["costo"].ToString()) ? this.m_tablainsumo.Rows[i]["costo"].ToString() : "0"));
                }
            }
            else
            {
                // Edit mode: restore the line from the shared array. Only the matching article's
                // description is added, so the combo has at most one item and the parallel lists
                // stay empty; code and description are locked.
                this.t_codigo.Text = Globales.mp_comprainsumos[0];
                // Single quotes are doubled so a code containing an apostrophe stays a literal in
                // the DataTable filter expression. A null code filters on an empty string.
                var dr = this.m_tablainsumo.Select("codigo = '" + (Globales.mp_comprainsumos[0] ?? "").Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    this.t_descripcion.Items.Add(dr[0]["descripcion"].ToString());
                    this.t_descripcion.SelectedIndex = 0;
                }
                this.t_cantidad.Text = Globales.mp_comprainsumos[1];
                this.t_costo.Text = Globales.mp_comprainsumos[2];
                this.t_descripcion.Enabled = this.t_codigo.Enabled = false;
                this.m_costopromedio = Globales.mp_comprainsumos[3];
                this.t_costopromedio.Text = Globales.mp_comprainsumos[3];
                this.m_ultimocosto = Globales.mp_comprainsumos[4];
                this.m_precio = Globales.mp_comprainsumos[5];
            }
            // Outside entry mode the cost box is relabelled as price and the average-cost box is
            // revealed.
            if (this.m_tipooperacion != Globales.m_entradas)
            {
                this.l_costo.Text = "Precio";
                this.t_costopromedio.Visible = this.l_costopromedio.Visible = true;
            }
        }

        /// <summary>
        /// Does nothing in edit mode, where the parallel lists are empty. Otherwise it copies the
        /// selected index's code and values. In entry mode the cost box gets the average cost;
        /// otherwise the cost box gets the price and the average-cost box gets the average cost.
        /// Setting t_costo triggers calculaimporte.
        /// </summary>
        private void t_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Globales.mp_ban_comprainsumos)
            {
                this.t_codigo.Text = this.Codigo[this.t_descripcion.SelectedIndex];
                this.m_costopromedio = this.CostoPromedio[this.t_descripcion.SelectedIndex];
                this.m_ultimocosto = this.UltimoCosto[this.t_descripcion.SelectedIndex];
                this.m_precio = this.Precio[this.t_descripcion.SelectedIndex];
                if (this.m_tipooperacion == Globales.m_entradas)
                    this.t_costo.Text = this.m_costopromedio;
                else {
                    this.t_costo.Text = this.m_precio;
                    this.t_costopromedio.Text = this.m_costopromedio;
                }
            }
        }

        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is the carriage return sent by Enter. Each field's KeyPress handler moves focus
            // to the next input on Enter.
            if (13 == e.KeyChar)
            {
                this.t_descripcion.Focus();
            }
        }

        /// <summary>
        /// Normalises the typed code with function.formato_textbox and searches Codigo in order. A
        /// match selects that description, which fills the costs through SelectedIndexChanged. An
        /// empty or unknown code is cleared and the blank entry 0 is selected, resetting the values
        /// to 0.00. The serial handler also calls this method.
        /// </summary>
        private void t_codigo_Leave(object sender, EventArgs e)
        {
            this.t_codigo.Text = function.formato_textbox(this.t_codigo.Text);
            bool ban_codigo = false;
            if (this.t_codigo.Text != "")
            {
                for (int i = 0; i < this.Codigo.Count; i++)
                {
                    if (this.Codigo[i] == this.t_codigo.Text)
                    {
                        this.t_descripcion.SelectedIndex = i;
                        ban_codigo = true;
                        break;
                    }
                }
            }
            if (!ban_codigo)
            {
                this.t_codigo.Clear();
                this.t_descripcion.SelectedIndex = 0;
            }
        }

        private void t_cantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (13 == e.KeyChar)
            {
                if (this.t_costo.Enabled)
                {
                    this.t_costo.Focus();
                }
                else
                {
                    this.b_aceptar.Focus();
                }
            }
        }

        private void t_cantidad_Leave(object sender, EventArgs e)
        {
            if (function.isDouble(this.t_cantidad.Text))
            {
                // Accepts 0 through 100000000 inclusive and reformats to two decimals, e.g. "12.5"
                // becomes "12.50". Negative, larger or non-numeric text is cleared, which zeroes
                // the amount through TextChanged.
                if (Convert.ToDouble(this.t_cantidad.Text) < 0.0 || Convert.ToDouble(this.t_cantidad.Text) > 1.0E+08)
                {
                    this.t_cantidad.Text = "";
                }
                else
                {
                    this.t_cantidad.Text = Convert.ToDouble(this.t_cantidad.Text).ToString("########0.00");
                }
            }
            else
            {
                this.t_cantidad.Text = "";
            }
        }

        private void t_cantidad_TextChanged(object sender, EventArgs e)
        {
            this.calculaimporte();
        }

        private void t_costo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (13 == e.KeyChar)
            {
                // The average-cost box is visible only outside entry mode, so in that mode Enter
                // goes there before the accept button.
                if (this.t_costopromedio.Visible)
                {
                    this.t_costopromedio.Focus();
                }
                else
                {
                    this.b_aceptar.Focus();
                }
            }
        }

        private void t_costo_Leave(object sender, EventArgs e)
        {
            if (function.isDouble(this.t_costo.Text))
            {
                // Same 0 to 100000000 range and two-decimal rule as quantity, applied to the cost
                // or price.
                if (Convert.ToDouble(this.t_costo.Text) < 0.0 || Convert.ToDouble(this.t_costo.Text) > 1.0E+08)
                {
                    this.t_costo.Text = "";
                }
                else
                {
                    this.t_costo.Text = Convert.ToDouble(this.t_costo.Text).ToString("########0.00");
                }
            }
            else
            {
                this.t_costo.Text = "";
            }
        }

        private void t_costo_TextChanged(object sender, EventArgs e)
        {
            this.calculaimporte();
        }

        /// <summary>
        /// SerialPort raises this event on a thread other than the UI thread. The line read is
        /// logged to a status file here, and the text box is updated through BeginInvoke. ReadLine
        /// waits for the port's newline. The trimmed text replaces the code and, if not empty, is
        /// looked up as if the user had left the code box. Exceptions at each stage are swallowed.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                string s = this.serialPort1.ReadLine();
                try
                {
                    System.IO.File.WriteAllText("\\\\servidor.example\\TeldaLorAlimento\\ArchivoLeido.txt", "Cadena leida: " + s);
                }
                catch (Exception ex)
                {}
                this.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        this.t_codigo.Text = s.Trim();
                        if (this.t_codigo.Text.Trim() != "")
                            t_codigo_Leave(sender, e);
                    }
                    catch (Exception ex2)
                    {}
                });
            }
            catch (Exception ex)
            {}
        }

        /// <summary>
        /// Closes the port if it was opened. When the form closes without a successful accept,
        /// slots 0 to 3 of the shared array are blanked and the edit flag is cleared, so the next
        /// opening starts a new line.
        /// </summary>
        private void formEntradasDatosAgrega_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.serialPort1.IsOpen)
                this.serialPort1.Close();
            if (!this.m_ban) {
                for (int i = 0; i < 4; i++)
                    Globales.mp_comprainsumos[i] = "";
                Globales.mp_ban_comprainsumos = false;
            }
        }

        private void t_costopromedio_KeyPress(object sender, KeyPressEventArgs e) {
            if (13 == e.KeyChar)
            {
                this.b_aceptar.Focus();
            }
        }

        private void t_costopromedio_Leave(object sender, EventArgs e) {
            if (function.isDouble(this.t_costopromedio.Text))
            {
                // Same 0 to 100000000 range and two-decimal rule for the average cost; this box
                // does not feed the amount.
                if (Convert.ToDouble(this.t_costopromedio.Text) < 0.0 || Convert.ToDouble(this.t_costopromedio.Text) > 1.0E+08)
                {
                    this.t_costopromedio.Text = "";
                }
                else
                {
                    this.t_costopromedio.Text = Convert.ToDouble(this.t_costopromedio.Text).ToString("########0.00");
                }
            }
            else
            {
                this.t_costopromedio.Text = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container also owns serialPort1, so disposing it releases the port
            // component.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every handler. The cancel button's Cancel
        /// result and the form's CancelButton let Escape click Cancel, and with ControlBox off
        /// there is no title-bar close. The average-cost label and box start hidden until Load
        /// shows them outside entry mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.b_cancelar = new Button();
            this.b_aceptar = new Button();
            this.t_importe = new TextBox();
            this.label1 = new Label();
            this.t_costo = new TextBox();
            this.l_costo = new Label();
            this.t_cantidad = new TextBox();
            this.l_cantidad = new Label();
            this.t_descripcion = new ComboBox();
            this.t_codigo = new TextBox();
            this.l_insumo = new Label();
            this.l_tipocosto = new Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.l_costopromedio = new Label();
            this.t_costopromedio = new TextBox();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(355, 137);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(75, 23);
            this.b_cancelar.TabIndex = 88;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new Point(166, 137);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(75, 23);
            this.b_aceptar.TabIndex = 87;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            // 
            // t_importe
            // 
            this.t_importe.Enabled = false;
            this.t_importe.Location = new Point(467, 62);
            this.t_importe.Name = "t_importe";
            this.t_importe.Size = new Size(100, 20);
            this.t_importe.TabIndex = 90;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(419, 65);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 13);
            this.label1.TabIndex = 91;
            this.label1.Text = "Importe";
            // 
            // t_costo
            // 
            this.t_costo.Location = new Point(283, 62);
            this.t_costo.Name = "t_costo";
            this.t_costo.Size = new Size(100, 20);
            this.t_costo.TabIndex = 86;
            this.t_costo.TextChanged += new EventHandler(this.t_costo_TextChanged);
            this.t_costo.KeyPress += new KeyPressEventHandler(this.t_costo_KeyPress);
            this.t_costo.Leave += new EventHandler(this.t_costo_Leave);
            // 
            // l_costo
            // 
            this.l_costo.AutoSize = true;
            this.l_costo.Location = new Point(243, 65);
            this.l_costo.Name = "l_costo";
            this.l_costo.Size = new Size(34, 13);
            this.l_costo.TabIndex = 92;
            this.l_costo.Text = "Costo";
            // 
            // t_cantidad
            // 
            this.t_cantidad.Location = new Point(101, 62);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new Size(120, 20);
            this.t_cantidad.TabIndex = 85;
            this.t_cantidad.TextChanged += new EventHandler(this.t_cantidad_TextChanged);
            this.t_cantidad.KeyPress += new KeyPressEventHandler(this.t_cantidad_KeyPress);
            this.t_cantidad.Leave += new EventHandler(this.t_cantidad_Leave);
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Location = new Point(24, 65);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new Size(49, 13);
            this.l_cantidad.TabIndex = 93;
            this.l_cantidad.Text = "Cantidad";
            // 
            // t_descripcion
            // 
            this.t_descripcion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_descripcion.FormattingEnabled = true;
            this.t_descripcion.Location = new Point(227, 23);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new Size(340, 21);
            this.t_descripcion.TabIndex = 84;
            this.t_descripcion.SelectedIndexChanged += new EventHandler(this.t_descripcion_SelectedIndexChanged);
            // 
            // t_codigo
            // 
            this.t_codigo.Location = new Point(102, 23);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new Size(119, 20);
            this.t_codigo.TabIndex = 83;
            this.t_codigo.KeyPress += new KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new EventHandler(this.t_codigo_Leave);
            // 
            // l_insumo
            // 
            this.l_insumo.AutoSize = true;
            this.l_insumo.Location = new Point(24, 26);
            this.l_insumo.Name = "l_insumo";
            this.l_insumo.Size = new Size(42, 13);
            this.l_insumo.TabIndex = 89;
            this.l_insumo.Text = "Articulo";
            // 
            // l_tipocosto
            // 
            this.l_tipocosto.AutoSize = true;
            this.l_tipocosto.Location = new Point(386, 65);
            this.l_tipocosto.Name = "l_tipocosto";
            this.l_tipocosto.Size = new Size(27, 13);
            this.l_tipocosto.TabIndex = 94;
            this.l_tipocosto.Text = "pza.";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // l_costopromedio
            // 
            this.l_costopromedio.AutoSize = true;
            this.l_costopromedio.Location = new Point(24, 107);
            this.l_costopromedio.Name = "l_costopromedio";
            this.l_costopromedio.Size = new Size(34, 13);
            this.l_costopromedio.TabIndex = 92;
            this.l_costopromedio.Text = "Costo";
            this.l_costopromedio.Visible = false;
            // 
            // t_costopromedio
            // 
            this.t_costopromedio.Location = new Point(101, 100);
            this.t_costopromedio.Name = "t_costopromedio";
            this.t_costopromedio.Size = new Size(120, 20);
            this.t_costopromedio.TabIndex = 86;
            this.t_costopromedio.Visible = false;
            this.t_costopromedio.KeyPress += new KeyPressEventHandler(this.t_costopromedio_KeyPress);
            this.t_costopromedio.Leave += new EventHandler(this.t_costopromedio_Leave);
            // 
            // formEntradasDatosAgrega
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new Size(597, 172);
            this.ControlBox = false;
            this.Controls.Add(this.l_tipocosto);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_importe);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_costopromedio);
            this.Controls.Add(this.l_costopromedio);
            this.Controls.Add(this.t_costo);
            this.Controls.Add(this.l_costo);
            this.Controls.Add(this.t_cantidad);
            this.Controls.Add(this.l_cantidad);
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.l_insumo);
            this.Name = "formEntradasDatosAgrega";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Datos del articulo";
            this.FormClosing += new FormClosingEventHandler(this.formEntradasDatosAgrega_FormClosing);
            this.Load += new EventHandler(this.formEntradasDatosAgrega_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
