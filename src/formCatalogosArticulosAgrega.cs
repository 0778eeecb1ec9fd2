/*
 * Edits one catalog article in a dialog. On load it fills the group and provider combos, each with
 * an array of keys kept in step with the combo's items. When Globales.mp_ban is set it then fills
 * every field from the Globales.mp_* strings, plus the stock and image read from the database. Two
 * helpers keep the derived price boxes current as the user types: precio_sugerido_antes_iva turns
 * cost and margin into a suggested price, and precio_neto splits the entered price into IVA, IEPS
 * and base. Aceptar writes the fields back into the Globales strings and sets m_ban; closing
 * without it clears most of them. Complement rows are written to the database straight away, and a
 * configured serial scanner can fill the code box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCatalogosArticulosAgrega : Form
    {
        // Arrays en donde se guardaran las claves
        public string[] claves_grupos, claves_proveedores;        
        /// <summary>
        /// Group description to preselect on load, matched against the combo's item text. Load
        /// resets it to "" once used, so it applies to a single opening.
        /// </summary>
        public string m_proviene_grupo = "";
        /// <summary>
        /// Set to true only by b_aceptar_Click after validation passes.
        /// formCatalogosArticulosAgrega_FormClosed reads it to decide whether to wipe the Globales
        /// article fields.
        /// </summary>
        public bool m_ban = false;
        private GroupBox gb_complementos;
        private Button b_modificar_complemento;
        private Button b_agregar_complemento;
        private Button b_eliminar_complemento;
        private DataGridView dgv_articulos_complementos;                
        private Button b_control_caducidad;        
        private Button b_codigo_barras;        
        private Button b_eliminar;
        private Button b_buscar;
        private Button b_capturar;
        private PictureBox pb_foto;
        private TextBox t_observaciones;
        private Label l_observaciones;
        private CheckBox ch_caducidad;
        private GroupBox gb_ultima_compra;
        private TextBox t_fecha;
        private Label l_fecha;
        private ComboBox cb_proveedor;
        private Label l_proveedor;
        private GroupBox gb_datos_articulo;
        private TextBox t_clasificacion;
        private Label l_clasificacion;
        private Label l_existencia;
        private TextBox t_existencia;
        private TextBox t_marca;
        private Label l_marca;
        private CheckBox ch_sininventario;
        private RadioButton rb_descuento_maximo;
        private RadioButton rb_descuento_fijo;
        private Label label3;
        private TextBox t_descuento;
        private Label l_descuento;
        private TextBox t_precio_neto;
        private Button b_redondeo;
        private Label l_precio_neto;
        private TextBox t_iva;
        private Label l_iva;
        private TextBox t_precio;
        private Label l_precio;
        private Button b_precio_sugerido;
        private TextBox t_precio_antes_iva;
        private Label l_precio_antes_iva;
        public TextBox t_costo;
        private Label l_costo;
        private Label label1;
        private TextBox t_utilidad;
        private Label l_utilidad;
        private CheckBox ch_causaiva;
        private TextBox t_maximo;
        private Label l_maximo;
        private TextBox t_minimo;
        private Label l_minimo;
        public TextBox t_unidad;
        private Label l_unidad;
        public TextBox t_descripcion;
        private Label l_descripcion;
        private ComboBox cb_grupo;
        private Label l_grupo;
        public TextBox t_codigo;
        private Label l_codigo;
        private Button b_cancelar;
        private Button b_aceptar;

        /// <summary>
        /// Path of the image picked through formImagen in b_buscar_Click. It is reset to "" at the
        /// start of every search.
        /// </summary>
        public string m_ruta_imagen = "";
        private GroupBox groupBox1;
        private GroupBox gb_caja;
        private TextBox t_preciopieza;
        private TextBox t_piezzas;
        private Label label4;
        private Label label2;
        private TextBox t_cantidadcaja;
        private TextBox t_codigocaja;
        private Label label6;
        private Label label5;
        private GroupBox groupBox4;
        private ComboBox cb_factorieps;
        private Label label9;
        private CheckBox ch_ish;
        private TextBox t_ieps;
        private Label label10;
        private GroupBox groupBox3;
        private CheckBox ch_retencioniva;
        private CheckBox ch_retencionisr;
        public TextBox t_claveunidadsat;
        public TextBox t_claveproductosat;
        private Button b_buscarunidad;
        private Button b_buscarproducto;
        private Label label11;
        private Label label12;
        private GroupBox groupBox5;
        private CheckBox ch_llevacuentapredial;
        private GroupBox gb_mayoreo;
        private TextBox t_preciomayoreo;
        private TextBox t_cantidadmayoreo;
        private Label label7;
        private Label label8;
        private CheckBox ch_consumo_interno;
        /// <summary>
        /// Opened in Load only when Globales.m_puertoserial is non-empty and closed in FormClosing.
        /// Each line it receives is routed to the code box by serialPort1_DataReceived.
        /// </summary>
        private SerialPort serialPort1;

        public formCatalogosArticulosAgrega()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the complements grid for the code now in t_codigo, so the code must be set
        /// before this is called. It also enables Modificar and Eliminar only when at least one row
        /// came back.
        /// </summary>
        private void actualiza_complementos()
        {
            #region datagridview
            // Columns are cleared first because this runs again after every add, change or delete,
            // and otherwise the three columns would pile up on each refresh.
            dgv_articulos_complementos.Columns.Clear();
            dgv_articulos_complementos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv_articulos_complementos.RowHeadersVisible = false;

            // Se inicializan las columnas 
            DataGridViewTextBoxColumn col_complemento = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_cantidad = new DataGridViewTextBoxColumn();

            // Propiedades de columna complemento
            col_complemento.Name = "complemento";
            // The DataPropertyName values must match the column aliases in the SELECT below. The
            // Name values are the keys that modifica_complemento and b_eliminar_complemento_Click
            // use in Cells[...].
            col_complemento.DataPropertyName = "complemento";
            col_complemento.HeaderText = "Complemento";
            col_complemento.Width = 120;
            col_complemento.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Propiedades de columna descripcion
            col_descripcion.Name = "descripcion";
            col_descripcion.DataPropertyName = "descripcion";
            col_descripcion.HeaderText = "Descripción";
            col_descripcion.Width = 300;
            col_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Propiedades de columna cantidad
            col_cantidad.Name = "cantidad";
            col_cantidad.DataPropertyName = "cantidad";
            col_cantidad.HeaderText = "Cantidad";
            col_cantidad.Width = 70;
            col_cantidad.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;

            // AutoGenerateColumns is not turned off here. The grid therefore shows these three
            // columns only because they are bound to every column the query returns.
            dgv_articulos_complementos.Columns.AddRange(new DataGridViewTextBoxColumn[] { col_complemento, col_descripcion, col_cantidad });

            #endregion
            // Joins each complement row of this article to its own article record, so the
            // complement's description is shown next to its code. Single quotes in the code are
            // doubled before it is put into the SQL text.
            dgv_articulos_complementos.DataSource = (DataTable)new Globales().inicia_articulos_complementos("SELECT complemento, a.descripcion AS descripcion, cantidad FROM complementos AS c, articulos AS a WHERE c.codigo='" + t_codigo.Text.Replace("'", "''") + "' AND c.complemento = a.codigo", "complementos");
            // Rows.Count is 0 when the article has no complements. Both buttons read CurrentRow,
            // so they stay disabled in that case.
            if (dgv_articulos_complementos.Rows.Count > 0)
            {
                b_modificar_complemento.Enabled = b_eliminar_complemento.Enabled = true;
            }
            else
            {
                b_modificar_complemento.Enabled = b_eliminar_complemento.Enabled = false;
            }
        }

        /// <summary>
        /// Suggested price = cost + cost × margin / 100, with IVA added on top when "Causa iva" is
        /// checked. Example: cost 50 and margin 20 give 20 × 50 / 100 + 50 = 60.00; with
        /// Globales.mp_iva = 16 this becomes 60 × 116 / 100 = 69.60. It runs on every key release
        /// in cost or margin and whenever the IVA box changes.
        /// </summary>
        private void precio_sugerido_antes_iva()
        {
            // Calcula el precio sugerido de antes de impuestos con la utilidad y el costo
            if (function.isDouble(t_costo.Text))
            {
                // An empty margin counts as 0%, so the suggested price equals the cost.
                // t_utilidad_Leave clears anything that is not an integer.
                if (t_utilidad.Text != "")
                {
                    t_precio_antes_iva.Text = function.format_double((Convert.ToDouble(t_utilidad.Text) * Convert.ToDouble(t_costo.Text) / 100 + Convert.ToDouble(t_costo.Text)).ToString());
                }
                else
                {
                    t_precio_antes_iva.Text = function.format_double(t_costo.Text);
                }
            }
            else
            {
                // Any cost that function.isDouble rejects, including an empty box, gives a
                // suggested price of zero.
                t_precio_antes_iva.Text = function.format_double("0");
            }
            // Globales.mp_iva holds the rate as a percentage string. The "####0.00" format always
            // yields two decimals, for example 69.6 shows as "69.60".
            if (ch_causaiva.Checked)
                t_precio_antes_iva.Text = (Convert.ToDouble(t_precio_antes_iva.Text) * ((100 + Convert.ToDouble(Globales.mp_iva)) / 100)).ToString("####0.00");
        }

        /// <summary>
        /// Treats t_precio as the price with taxes included and works back to the base in
        /// t_precio_neto, writing the IVA amount to t_iva. It runs on every key release in the
        /// price box, on every change to the IEPS text or IEPS type, and from Load.
        /// </summary>
        private void precio_neto()
        {
            double importe_ieps = 0;
            double base_calculo = 0;
            // When the price is not numeric, neither branch below runs, so t_iva keeps its
            // previous text and only the net price is reset.
            if (function.isDouble(t_precio.Text))
            {
                if (ch_causaiva.Checked)
                {
                    if (t_ieps.Text != "")
                    {
                        // cb_factorieps holds the items "Tasa" and "Cuota". Any text other than
                        // "Tasa" is treated as a fixed IEPS amount per unit.
                        if (cb_factorieps.Text == "Tasa")
                        {
                            #region TASA/ FRONTERA
                            // IVA is removed first and IEPS second, so IVA is charged on the base
                            // plus IEPS. Example: price 116, IVA 16 and IEPS 8 give 116 / 1.16 =
                            // 100, IVA 16.00, then 100 / 1.08 = 92.59 as the net price.
                            base_calculo = Convert.ToDouble(t_precio.Text) / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                            t_iva.Text = Convert.ToDouble(base_calculo / 100 * Convert.ToDouble(Globales.mp_iva)).ToString("####0.00");
                            base_calculo = base_calculo / ((100.0 + Convert.ToDouble(t_ieps.Text)) / 100);
                            importe_ieps = base_calculo / 100 * Convert.ToDouble(t_ieps.Text);
                            #endregion
                        }
                        else
                        {
                            #region CUOTA
                            // With a fixed IEPS amount the figure is subtracted instead of divided
                            // out. Example: price 116, IVA 16 and IEPS 5 give 100 before IVA, IVA
                            // 16.00, and a net price of 95.00.
                            base_calculo = Convert.ToDouble(t_precio.Text) / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                            t_iva.Text = Convert.ToDouble(base_calculo / 100 * Convert.ToDouble(Globales.mp_iva)).ToString("####0.00");
                            base_calculo = base_calculo - Convert.ToDouble(t_ieps.Text);
                            importe_ieps = Convert.ToDouble(t_ieps.Text);
                            #endregion
                        }
                    }
                    else
                    {
                        base_calculo = Convert.ToDouble(t_precio.Text) / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                        t_iva.Text = Convert.ToDouble(base_calculo / 100 * Convert.ToDouble(Globales.mp_iva)).ToString("####0.00");
                        importe_ieps = 0;
                    }
                }
                else
                {
                    // Without IVA the whole price is split only between IEPS and base. Example:
                    // price 108 with an IEPS rate of 8 gives 108 / 1.08 = 100.00.
                    t_iva.Text = "0.00";
                    if (t_ieps.Text != "")
                    {
                        if (cb_factorieps.Text == "Tasa")
                        {
                            #region TASA/ FRONTERA
                            base_calculo = Convert.ToDouble(t_precio.Text) / ((100.0 + Convert.ToDouble(t_ieps.Text)) / 100);
                            importe_ieps = base_calculo / 100 * Convert.ToDouble(t_ieps.Text);
                            #endregion
                        }
                        else
                        {
                            #region CUOTA
                            // A fixed IEPS is simply subtracted. A price of 10 with a 12 cuota
                            // gives a net price of -2.00, since nothing limits the result.
                            base_calculo = Convert.ToDouble(t_precio.Text) - Convert.ToDouble(t_ieps.Text);
                            importe_ieps = Convert.ToDouble(t_ieps.Text);
                            #endregion
                        }
                    }
                    else
                    {
                        base_calculo = Convert.ToDouble(t_precio.Text);
                        importe_ieps = 0;
                    }
                }
                // Only the base is shown here. The IEPS amount worked out above is not written to
                // any control.
                t_precio_neto.Text = Convert.ToDouble(base_calculo).ToString("####0.00");
            }
            else
            {
                // An empty or non-numeric price shows a net price of zero.
                t_precio_neto.Text = function.format_double("0");
            }
        }

        /// <summary>
        /// Configures the scanner port from the Globales.m_* strings and opens it. Parity and
        /// stop-bit names are compared in lower case, so "Par" and "par" both match.
        /// </summary>
        private void AbrirPuerto()
        {
            try
            {
                serialPort1.PortName = Globales.m_puertoserial;
                serialPort1.BaudRate = Convert.ToInt32(Globales.m_baundrate);
                serialPort1.DataBits = Convert.ToInt32(Globales.m_databits);
                // A parity name that matches no case leaves the port's current parity unchanged.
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
                    // "ninguno" for stop bits is mapped to one stop bit rather than StopBits.None.
                    case "ninguno":
                        serialPort1.StopBits = StopBits.One;
                        break;
                }
                // Any failure is swallowed, such as a missing port, a port in use or a non-numeric
                // baud rate. The form then works without the scanner, because the port never
                // opens.
                serialPort1.Open();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Order matters here. The combos and their key arrays must be filled before edit mode sets
        /// cb_grupo and cb_proveedor, and the price helpers are called last, once every input they
        /// read is in place.
        /// </summary>
        private void formCatalogosArticulosAgrega_Load(object sender, EventArgs e)
        {
            if (Globales.m_puertoserial != "")
            {
                AbrirPuerto();
            }
            // In the Free version the box and wholesale groups are hidden. Their values are still
            // saved by Aceptar, as whatever text the hidden boxes hold.
            if (Globales.mp_version == "Free")
                gb_caja.Visible = gb_mayoreo.Visible = false;
            b_eliminar.Enabled = false;
            // Selecting "Tasa" raises SelectedIndexChanged, which already runs precio_neto and
            // sets the IEPS label to "%".
            cb_factorieps.SelectedIndex = 0;
            // Globales.mp_inva_incluido only changes the caption of the net-price label; the
            // calculation is the same either way.
            if (!Globales.mp_inva_incluido)
            {
                l_precio_neto.Text = "Precio neto";
            }
            else
            {
                l_precio_neto.Text = "Precio antes de impuestos";
            }
            // Inicializa el combobox de grupos
            DataTable dt_grupos = function.inicia("SELECT grupo, descripcion FROM grupos ORDER BY descripcion", "grupos");
            // Inicia el tamaño del array en donde se guardaran las claves
            claves_grupos = new string[dt_grupos.Rows.Count];
            // claves_grupos[i] holds the key of cb_grupo.Items[i], both in description order.
            // b_aceptar_Click relies on this to turn the selected index into a group key.
            int i = 0;
            foreach (DataRow dr in dt_grupos.Rows)
            {
                cb_grupo.Items.Add(dr["descripcion"].ToString());
                claves_grupos[i] = dr["grupo"].ToString();
                i++;
            }
            // With no groups, SelectedIndex = 0 throws and the empty catch leaves the combo
            // without a selection. Aceptar then refuses to save, because cb_grupo.Text is empty.
            try
            {
                if (m_proviene_grupo != "")
                {
                    cb_grupo.SelectedItem = m_proviene_grupo;
                    m_proviene_grupo = "";
                }
                else
                {
                    cb_grupo.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
            // Inicializa el combobox de proveedores
            DataTable dt_proveedores = function.inicia("SELECT clave, nombre FROM proveedores ORDER BY nombre", "proveedores");
            // Inicia el tamaño del array en donde se guardaran las claves
            claves_proveedores = new string[dt_proveedores.Rows.Count + 1];
            // Slot 0 is the fixed "Ninguno" entry with key "0". The provider in row n of the table
            // therefore sits at index n + 1 in both the combo and claves_proveedores, which is why
            // the array has one extra slot.
            cb_proveedor.Items.Add("Ninguno");
            claves_proveedores[0] = "0";
            int k = 1;
            foreach (DataRow dr in dt_proveedores.Rows)
            {
                cb_proveedor.Items.Add(dr["nombre"].ToString());
                claves_proveedores[k] = dr["clave"].ToString();
                k++;
            }
            // New articles start with provider "Ninguno", which Aceptar saves as key "0".
            cb_proveedor.SelectedIndex = 0;
            // Si se esta modificando un registro se llenan los campos
            if (Globales.mp_ban)
            {
                // Edit mode. The code box is disabled, and elsewhere t_codigo.Enabled == false is
                // the sign of editing: b_eliminar_Click then clears the stored image at once, and
                // the scanner handler stops overwriting the code.
                ch_sininventario.Enabled = false;
                if(Globales.mp_version!="Free")gb_complementos.Visible = true;
                // Stock and image come from the database rather than from Globales. Rows[0]
                // requires an article with Globales.mp_codigo to exist.
                DataTable dt_articulos = function.inicia("SELECT existencia, imagen FROM articulos WHERE codigo = '" + Globales.mp_codigo.Replace("'", "''") + "'", "articulos");
                int porcentaje = 0;
                t_codigo.Enabled = false;
                // Verifica si tiene imagen
                if (!(dt_articulos.Rows[0]["imagen"] == DBNull.Value))
                {
                    byte[] arreglobyte = null;
                    arreglobyte = (byte[])(dt_articulos.Rows[0]["imagen"]);

                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    // GetUpperBound(0) + 1 is the array length, so the whole blob is copied into
                    // the stream.
                    ms.Write(arreglobyte, 0, arreglobyte.GetUpperBound(0) + 1);
                    pb_foto.Image = System.Drawing.Image.FromStream(ms);
                    ms.Flush();
                    ms.Close();

                    // Sizing of the picture box. If both sides are under 280 the box becomes
                    // 280×280 and the image is centred unscaled. If either side is over 280,
                    // porcentaje = 28000 / longer side, using integer division: 560×400 gives 50,
                    // so the box is 280×200, and 1000×300 gives 28, so it is 280×84. An image
                    // exactly 280 on one side and no larger on the other matches neither branch,
                    // so the box keeps its design size and zoom mode.
                    if (pb_foto.Image.Width < 280 && pb_foto.Image.Height < 280)
                    {
                        pb_foto.Width = 280;
                        pb_foto.Height = 280;
                        pb_foto.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                    else if (pb_foto.Image.Width > 280 || pb_foto.Image.Height > 280)
                    {
                        if (pb_foto.Image.Height > pb_foto.Image.Width)
                            porcentaje = 28000 / pb_foto.Image.Height;
                        else
                            porcentaje = 28000 / pb_foto.Image.Width;

                        pb_foto.Width = pb_foto.Image.Width * porcentaje / 100;
                        pb_foto.Height = pb_foto.Image.Height * porcentaje / 100;
                        pb_foto.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    // The delete button is enabled only when the stored article actually has an
                    // image.
                    b_eliminar.Enabled = true;
                }
                else
                {
                    b_eliminar.Enabled = false;
                }
                // The code is assigned before actualiza_complementos, because that query filters
                // on t_codigo.Text.
                t_codigo.Text = Globales.mp_codigo;
                actualiza_complementos();
                t_descripcion.Text = Globales.mp_descripcion;

                // Muestra el nombre del grupo
                DataTable dt_grupos_cat = function.inicia("SELECT grupos.descripcion FROM (articulos INNER JOIN grupos ON articulos.grupo=grupos.grupo)" + "WHERE codigo='" + Globales.mp_codigo.Replace("'", "''") + "'", "grupos");
                // On the drop-down list, setting Text selects the item whose text is this group
                // description. An article with no matching group keeps the selection made earlier
                // in Load.
                if (dt_grupos_cat.Rows.Count > 0)
                {
                    cb_grupo.Text = dt_grupos_cat.Rows[0]["descripcion"].ToString();
                }
                if (Globales.mp_grupo != "")
                {
                    DataTable dt_grupos_cat2 = function.inicia("SELECT grupos.descripcion FROM (articulos INNER JOIN grupos ON articulos.grupo=grupos.grupo)" + "WHERE codigo='" + Globales.mp_codigo.Replace("'", "''") + "'", "grupos");
                    if (dt_grupos_cat2.Rows.Count > 0)
                    {
                        cb_grupo.Text = dt_grupos_cat2.Rows[0]["descripcion"].ToString();
                    }
                }

                t_unidad.Text = Globales.mp_unidad;
                t_utilidad.Text = Globales.mp_utilidad;
                t_minimo.Text = Globales.mp_minimo;
                t_maximo.Text = Globales.mp_maximo;
                // Globales keeps these flags as the strings "True" or "False"; any other value
                // unchecks the box. Changing ch_causaiva here fires its CheckedChanged handler
                // before the prices are loaded, which is one reason both helpers run again at the
                // end.
                if (Globales.mp_causa_iva == "True")
                    ch_causaiva.Checked = true;
                else
                    ch_causaiva.Checked = false;
                if (Globales.mp_consumo_interno == "True")
                    ch_consumo_interno.Checked = true;
                else
                    ch_consumo_interno.Checked = false;

                t_utilidad.Text = Globales.mp_utilidad;
                // Cost is shown with three decimals, while price and discount use two. An empty
                // value stays empty instead of becoming zero.
                t_costo.Text = Globales.mp_costo != "" ? Convert.ToDouble(Globales.mp_costo).ToString("####0.000") : "";
                t_precio.Text = Globales.mp_precio != "" ? string.Format("{0:0.00}", (Convert.ToDouble(Globales.mp_precio))) : "";
                t_descuento.Text = Globales.mp_descuento != "" ? string.Format("{0:0.00}", (Convert.ToDouble(Globales.mp_descuento))) : "";
                // "F" means a fixed discount; any other value, including empty, selects maximum
                // discount.
                if (Globales.mp_tipo_descuento == "F")
                    rb_descuento_fijo.Checked = true;
                else
                    rb_descuento_maximo.Checked = true;

                t_marca.Text = Globales.mp_marca;
                t_clasificacion.Text = Globales.mp_clasificacion;
                // Finds the provider row by key and selects the combo index where that key sits in
                // claves_proveedores. An unknown key makes info[0] throw, and the empty catch
                // leaves "Ninguno" selected.
                if (Globales.mp_proveedor != "")
                {
                    try
                    {
                        DataRow[] info;
                        info = dt_proveedores.Select("clave = '" + Globales.mp_proveedor.Replace("'", "''") + "'");
                        // Array.IndexOf returns the first matching slot. A provider whose key is
                        // "0" would therefore map to the "Ninguno" entry.
                        cb_proveedor.SelectedIndex = Array.IndexOf(claves_proveedores, info[0]["clave"].ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                    cb_proveedor.Text = "Ninguno";

                t_fecha.Text = Globales.mp_fech_ultimacompra;
                if (Globales.mp_sininventario == "True")
                    ch_sininventario.Checked = true;
                else
                    ch_sininventario.Checked = false;
                // An empty stock value from the database stays empty; anything else goes through
                // function.format_double.
                t_existencia.Text = dt_articulos.Rows[0]["existencia"].ToString() != "" ? function.format_double(dt_articulos.Rows[0]["existencia"].ToString()) : "";
                if (Globales.mp_caducidad == "True")
                    ch_caducidad.Checked = true;
                else
                    ch_caducidad.Checked = false;
                t_observaciones.Text = Globales.mp_observaciones;
                // Mayoreo
                t_piezzas.Text = Globales.mp_piezas;
                t_preciopieza.Text = Globales.mp_preciopieza;
                t_codigocaja.Text = Globales.mp_codigocaja;
                // Box and wholesale quantities that were never set are shown as "0.00".
                t_cantidadcaja.Text = Globales.mp_cantidadcaja != "" ? Convert.ToDouble(Globales.mp_cantidadcaja).ToString("####0.00") : "0.00";
                t_cantidadmayoreo.Text = Globales.mp_cantidadmayoreo != "" ? Convert.ToDouble(Globales.mp_cantidadmayoreo).ToString("####0.00") : "0.00";
                t_preciomayoreo.Text = Globales.mp_preciomayoreo;
                t_ieps.Text = Globales.mp_ieps;
                ch_ish.Checked = Globales.mp_ish == "True" ? true : false;
                ch_retencioniva.Checked = Globales.mp_retencioniva == "True" ? true : false;
                ch_retencionisr.Checked = Globales.mp_retencionisr == "True" ? true : false;
                ch_llevacuentapredial.Checked = Globales.mp_llevacuentapredial == "True" ? true : false;
                t_claveproductosat.Text = Globales.mp_claveproductosat;
                t_claveunidadsat.Text = Globales.mp_claveunidadsat;
                // "C" selects "Cuota"; anything else, including an empty value, selects "Tasa".
                // Changing the index fires cb_factorieps_SelectedIndexChanged.
                if (Globales.mp_factorieps == "C")
                    cb_factorieps.SelectedIndex = 1;
                else
                    cb_factorieps.SelectedIndex = 0;



                // Recomputes both derived prices now that cost, margin, price, IVA flag, IEPS and
                // IEPS type are all loaded. Handlers fired during loading may have run before
                // these inputs were set.
                precio_sugerido_antes_iva();
                precio_neto();
            }
        }

        /// <summary>
        /// Articles without stock control hide the stock label and box. Edit mode disables this
        /// box, so the choice can only be made when the article is added.
        /// </summary>
        private void ch_sininventario_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_sininventario.Checked)
            {
                l_existencia.Visible = t_existencia.Visible = false;
            }
            else
            {
                l_existencia.Visible = t_existencia.Visible = true;
            }
        }

        /// <summary>
        /// Validates that code and group are present, then copies every field into the
        /// Globales.mp_* strings for the caller to read. Empty numeric fields become "0" and an
        /// empty date becomes the text "NULL".
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Only code and group are required; description, unit, prices and SAT keys may be
            // empty.
            if (t_codigo.Text != "" && cb_grupo.Text != "")
            {
                // Asigna los datos recibidos en la variable que se retornara
                m_ban = true;
                Globales.mp_codigo = t_codigo.Text;
                Globales.mp_descripcion = t_descripcion.Text;
                // Turns the selected group description back into its key, using the array that was
                // filled in step with the combo during Load.
                Globales.mp_grupo = claves_grupos[cb_grupo.SelectedIndex];
                Globales.mp_unidad = t_unidad.Text;
                // Minimum and maximum hold integers or nothing, because their Leave handlers clear
                // anything else; nothing becomes "0".
                Globales.mp_minimo = t_minimo.Text != "" ? t_minimo.Text : "0";
                Globales.mp_maximo = t_maximo.Text != "" ? t_maximo.Text : "0";
                if (ch_causaiva.Checked)
                    Globales.mp_causa_iva = "True";
                else
                    Globales.mp_causa_iva = "False";
                Globales.mp_utilidad = t_utilidad.Text != "" ? t_utilidad.Text : "0";
                Globales.mp_costo = t_costo.Text != "" ? t_costo.Text : "0";
                Globales.mp_precio = t_precio.Text != "" ? t_precio.Text : "0";
                Globales.mp_descuento = t_descuento.Text != "" ? t_descuento.Text : "0";
                // One of the two radio buttons is always checked, since maximum is checked in the
                // designer. So mp_tipo_descuento always ends up "F" or "M".
                if (rb_descuento_fijo.Checked)
                    Globales.mp_tipo_descuento = "F";
                else if (rb_descuento_maximo.Checked)
                    Globales.mp_tipo_descuento = "M";
                Globales.mp_marca = t_marca.Text;
                Globales.mp_clasificacion = t_clasificacion.Text;
                // Index 0 ("Ninguno") gives the key "0".
                Globales.mp_proveedor = claves_proveedores[cb_proveedor.SelectedIndex];
                // The literal "NULL" is stored when no purchase date was entered.
                Globales.mp_fech_ultimacompra = t_fecha.Text != "" ? t_fecha.Text : "NULL";
                if (ch_sininventario.Checked)
                    Globales.mp_sininventario = "True";
                else
                    Globales.mp_sininventario = "False";
                if (ch_caducidad.Checked)
                    Globales.mp_caducidad = "True";
                else
                    Globales.mp_caducidad = "False";
                if (ch_consumo_interno.Checked)
                    Globales.mp_consumo_interno = "True";
                else
                    Globales.mp_consumo_interno = "False";
                Globales.mp_observaciones = t_observaciones.Text;

                //MAYOREO
                Globales.mp_piezas = t_piezzas.Text != "" ? t_piezzas.Text : "0";
                Globales.mp_preciopieza = t_preciopieza.Text != "" ? t_preciopieza.Text : "0";
                Globales.mp_codigocaja = t_codigocaja.Text;
                Globales.mp_cantidadcaja = t_cantidadcaja.Text != "" ? t_cantidadcaja.Text : "0";
                Globales.mp_cantidadmayoreo = t_cantidadmayoreo.Text != "" ? t_cantidadmayoreo.Text : "0";
                Globales.mp_preciomayoreo = t_preciomayoreo.Text != "" ? t_preciomayoreo.Text : "0";
                t_ieps.Text = t_ieps.Text != "" ? t_ieps.Text : "0";
                Globales.mp_ieps = t_ieps.Text != "" ? t_ieps.Text : "0";
                // These flags are written as "1"/"0", unlike the "True"/"False" strings used for
                // IVA, stock, expiry and internal use above. Load compares these same fields with
                // "True".
                Globales.mp_ish = ch_ish.Checked ? "1" : "0";
                Globales.mp_retencioniva = ch_retencioniva.Checked ? "1" : "0";
                Globales.mp_retencionisr = ch_retencionisr.Checked ? "1" : "0";
                Globales.mp_llevacuentapredial = ch_llevacuentapredial.Checked ? "1" : "0";
                // The IEPS type is stored as its first letter, "T" or "C", and only when IEPS is
                // greater than zero. Otherwise it is empty, which Load reads back as "Tasa".
                Globales.mp_factorieps = Convert.ToDouble(t_ieps.Text) > 0 ? cb_factorieps.Text.Substring(0, 1) : "";
                Globales.mp_claveproductosat = t_claveproductosat.Text;
                Globales.mp_claveunidadsat = t_claveunidadsat.Text;

                // If a photo is shown and fotos\codigo.jpeg exists under the startup folder, it is
                // copied to fotos\<code>.jpeg, overwriting any earlier file, and then deleted.
                if (pb_foto.Image != null)
                {
                    if (File.Exists(Application.StartupPath + @"\fotos\codigo.jpeg") == true)
                    {
                        File.Copy(Application.StartupPath + @"\fotos\codigo.jpeg", Application.StartupPath + @"\fotos\" + t_codigo.Text + ".jpeg", true);
                        File.Delete(Application.StartupPath + @"\fotos\codigo.jpeg");
                    }
                }
                Close();
            }
            else
            {
                // The code check comes first, so an empty code is reported even when the group is
                // also empty. Only the code box gets focus back.
                if (t_codigo.Text == "")
                {
                    MessageBox.Show("El campo código no acepta un argumento vacio.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_codigo.Focus();
                }
                else
                {
                    MessageBox.Show("El campo grupo no acepta un argumento vacio.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies the suggested price into the price box. The net price set here is only
        /// provisional, because precio_neto at the end replaces it and t_iva from the new price.
        /// </summary>
        private void b_precio_sugerido_Click(object sender, EventArgs e)
        {
            if (function.isDouble(t_precio_antes_iva.Text))
            {
                t_precio.Text = function.format_double(t_precio_antes_iva.Text);
                // Without IVA the suggested price is already the net price.
                if (!ch_causaiva.Checked)
                {
                    t_precio_neto.Text = function.format_double(t_precio_antes_iva.Text);
                }
                else
                {
                    t_precio_neto.Text = Convert.ToDouble(Convert.ToDouble(t_precio_antes_iva.Text) - Convert.ToDouble(t_iva.Text)).ToString("####0.00");
                }
            }
            else
            {
                t_precio.Text = function.format_double("0");
                t_precio_neto.Text = function.format_double("0");
            }
            // Always recomputes from t_precio, so the net price and IVA match the price that was
            // just copied in.
            precio_neto();
        }

        /// <summary>
        /// Rounds the base in t_precio_neto to whole units. When VAT applies, VAT is taken on that
        /// rounded base and added to it for the price. Example: 100.40 rounds to 100, VAT = 100 × 16
        /// / 100 = 16.00, and the price becomes 116.00.
        /// </summary>
        private void b_redondeo_Click(object sender, EventArgs e)
        {
            if (t_precio.Text != "")
            {
                // Math.Round on a decimal with 0 digits rounds halves to the even number: 100.5
                // becomes 100 and 101.5 becomes 102.
                t_precio_neto.Text = function.format_double(Math.Round(Convert.ToDecimal(t_precio_neto.Text), 0).ToString());
                if (ch_causaiva.Checked)
                {
                    t_iva.Text = function.format_double((Convert.ToDouble(t_precio_neto.Text) * Convert.ToDouble(Globales.mp_iva) / 100).ToString());
                    t_precio.Text = function.format_double((Convert.ToDouble(t_precio_neto.Text) + Convert.ToDouble(t_iva.Text)).ToString());
                }
            }
        }

        /// <summary>
        /// After either change both derived prices are refreshed, because the suggested price
        /// includes IVA only while this box is checked.
        /// </summary>
        private void ch_causaiva_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_causaiva.Checked)
                precio_neto();
            else
            {
                // Clearing t_iva matters when the price is not numeric. precio_neto then leaves
                // t_iva alone, and without this the old IVA amount would stay on screen.
                t_iva.Clear();
                precio_neto();
            }
            precio_sugerido_antes_iva();
        }

        /// <summary>
        /// Enter moves focus along a fixed chain: código → grupo → descripción → unidad → mínimo →
        /// máximo → causa iva → utilidad → costo → precio → descuento → sin inventario → marca →
        /// clasificación → proveedor → fecha → caducidad → observaciones → piezas → precio pieza.
        /// Other keys in this box go through function.str_len with the current text and the value
        /// 14.
        /// </summary>
        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                cb_grupo.Focus();
            else
                e.KeyChar = function.str_len(t_codigo.Text, 14, e.KeyChar);
        }

        private void cb_grupo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_descripcion.Focus();
        }

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_unidad.Focus();
            else
                e.KeyChar = function.str_len(t_descripcion.Text, 51, e.KeyChar);
        }

        private void t_unidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_minimo.Focus();
            else
                e.KeyChar = function.str_len(t_unidad.Text, 11, e.KeyChar);
        }

        private void t_minimo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key other than Enter is replaced by whatever function.str_num returns for it.
            // The same filter is used for maximum, margin and IEPS.
            if ('\r' == e.KeyChar)
                t_maximo.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        private void t_maximo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                ch_causaiva.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        private void ch_causaiva_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_utilidad.Focus();
        }

        private void t_utilidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_costo.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        /// <summary>
        /// Enter in cost fills an empty, non-numeric or zero price with the suggested price, or
        /// with zero if there is none, and then moves to the price box. A price the user already
        /// entered is left alone.
        /// </summary>
        private void t_costo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                if (!function.isDouble(t_precio.Text) || Convert.ToDouble(t_precio.Text) == 0)
                {
                    if (function.isDouble(t_precio_antes_iva.Text))
                        t_precio.Text = function.format_double(t_precio_antes_iva.Text);
                    else
                        t_precio.Text = function.format_double("0");
                }
                t_precio.Focus();
            }
            else
                function.parse_double(e.KeyChar, t_costo.Text);
        }

        /// <summary>
        /// Enter moves on to the discount box. Other keys are passed to function.parse_double with
        /// the current text.
        /// </summary>
        private void t_precio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_descuento.Focus();
            else
                function.parse_double(e.KeyChar, t_precio.Text);
        }

        private void t_descuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                ch_sininventario.Focus();
            else
                function.parse_double(e.KeyChar, t_descuento.Text);
        }

        private void ch_sininventario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_marca.Focus();
        }

        private void t_marca_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_clasificacion.Focus();
            else
                e.KeyChar = function.str_len(t_marca.Text, 31, e.KeyChar);
        }

        private void t_clasificacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                cb_proveedor.Focus();
            else
                e.KeyChar = function.str_len(t_clasificacion.Text, 31, e.KeyChar);
        }

        private void cb_proveedor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_fecha.Focus();
        }

        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                ch_caducidad.Focus();
        }

        private void ch_caducidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_observaciones.Focus();
        }

        private void t_observaciones_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_piezzas.Focus();
            else
                e.KeyChar = function.str_len(t_observaciones.Text, 251, e.KeyChar);
        }

        /// <summary>
        /// Leaving each free-text box runs its text through function.formato_textbox. The same is
        /// done for unit, brand, classification, notes, box code and both SAT keys.
        /// </summary>
        private void t_codigo_Leave(object sender, EventArgs e)
        {
            t_codigo.Text = function.formato_textbox(t_codigo.Text);
        }

        private void t_descripcion_Leave(object sender, EventArgs e)
        {
            t_descripcion.Text = function.formato_textbox(t_descripcion.Text);
        }

        private void t_unidad_Leave(object sender, EventArgs e)
        {
            t_unidad.Text = function.formato_textbox(t_unidad.Text);
        }

        /// <summary>
        /// Minimum, maximum, margin and IEPS accept only integers on leaving; any other text is
        /// cleared. Aceptar later saves a cleared minimum or maximum as "0".
        /// </summary>
        private void t_minimo_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_minimo.Text))
                t_minimo.Clear();
        }

        private void t_maximo_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_maximo.Text))
                t_maximo.Clear();
        }

        private void t_utilidad_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_utilidad.Text))
                t_utilidad.Clear();
        }

        /// <summary>
        /// A valid cost is reformatted to three decimals, so "12.5" becomes "12.500". Invalid text
        /// is cleared.
        /// </summary>
        private void t_costo_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_costo.Text))
                t_costo.Clear();
            else
            {
                t_costo.Text = Convert.ToDouble(t_costo.Text).ToString("####0.000");
                // An empty, non-numeric or zero price takes the suggested price, as the Enter key
                // in the cost box also does.
                if (!function.isDouble(t_precio.Text) || Convert.ToDouble(t_precio.Text) == 0)
                    t_precio.Text = function.format_double(t_precio_antes_iva.Text);
            }
        }

        private void t_precio_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_precio.Text))
                t_precio.Clear();
            else
                t_precio.Text = function.format_double(t_precio.Text);
        }

        private void t_descuento_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_descuento.Text))
                t_descuento.Clear();
            else
                t_descuento.Text = function.format_double(t_descuento.Text);
        }

        private void t_marca_Leave(object sender, EventArgs e)
        {
            t_marca.Text = function.formato_textbox(t_marca.Text);
        }

        private void t_clasificacion_Leave(object sender, EventArgs e)
        {
            t_clasificacion.Text = function.formato_textbox(t_clasificacion.Text);
        }

        /// <summary>
        /// An empty date is allowed. A non-empty date goes through function.analiza_fecha, and an
        /// empty result sends focus back to this box.
        /// </summary>
        private void t_fecha_Leave(object sender, EventArgs e)
        {
            if (t_fecha.Text != "")
            {
                t_fecha.Text = function.analiza_fecha(t_fecha.Text);
                if (t_fecha.Text == "")
                    t_fecha.Focus();
            }
        }

        private void t_observaciones_Leave(object sender, EventArgs e)
        {
            t_observaciones.Text = function.formato_textbox(t_observaciones.Text);
        }

        /// <summary>
        /// Runs on every key release, so the suggested price follows the cost and margin while the
        /// user types.
        /// </summary>
        private void t_utilidad_KeyUp(object sender, KeyEventArgs e)
        {
            precio_sugerido_antes_iva();
        }

        private void t_costo_KeyUp(object sender, KeyEventArgs e)
        {
            precio_sugerido_antes_iva();
        }

        /// <summary>
        /// Likewise keeps IVA and the net price in step with the price as it is typed.
        /// </summary>
        private void t_precio_KeyUp(object sender, KeyEventArgs e)
        {
            precio_neto();
        }

        /// <summary>
        /// Closing here leaves m_ban false, so FormClosed clears the shared article fields.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the dialog closes without a successful Aceptar, the edit flag and the listed
        /// article strings are reset, so the caller sees no selection.
        /// </summary>
        private void formCatalogosArticulosAgrega_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Limpia la variable en caso de que se cierre la ventana
            if (!m_ban)
            {
                Globales.mp_ban = false;
                // Only the fields in this chain are emptied. The piece, box, wholesale, IEPS,
                // retention and SAT strings keep whatever they held.
                Globales.mp_observaciones = Globales.mp_caducidad = Globales.mp_fech_ultimacompra = Globales.mp_proveedor = Globales.mp_clasificacion = Globales.mp_marca = Globales.mp_sininventario
                            = Globales.mp_tipo_descuento = Globales.mp_descuento = Globales.mp_precio = Globales.mp_costo = Globales.mp_causa_iva = Globales.mp_maximo = Globales.mp_minimo
                            = Globales.mp_unidad = Globales.mp_descripcion = Globales.mp_grupo = Globales.mp_codigo = "";
            }
        }

        private void b_capturar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick an image through formImagen, shows it with the same sizing rule as
        /// Load, and keeps its bytes in Globales.mp_imagen_en_bytes for the caller.
        /// </summary>
        private void b_buscar_Click(object sender, EventArgs e)
        {
            m_ruta_imagen = "";
            int porcentaje = 0;
            formImagen a = new formImagen();
            // formImagen hands back the chosen path through Globales.mp_ruta_imagen, which is
            // cleared again once the bytes have been read.
            if (a.ShowDialog() == DialogResult.OK)
            {
                m_ruta_imagen = Globales.mp_ruta_imagen;
                // Image.FromFile keeps the file open until the image is disposed, which
                // b_eliminar_Click does.
                pb_foto.Image = System.Drawing.Image.FromFile(m_ruta_imagen);
                // Same sizing as Load. Under 280 on both sides the box becomes 280×280 and the
                // image is centred; a larger image is scaled to 28000 / longer side percent, so
                // 700×350 gives 40 and a 280×140 box.
                if (pb_foto.Image.Width < 280 && pb_foto.Image.Height < 280)
                {
                    pb_foto.Width = 280;
                    pb_foto.Height = 280;
                    pb_foto.SizeMode = PictureBoxSizeMode.CenterImage;
                }
                else if (pb_foto.Image.Width > 280 || pb_foto.Image.Height > 280)
                {
                    if (pb_foto.Image.Height > pb_foto.Image.Width)
                        porcentaje = 28000 / pb_foto.Image.Height;
                    else
                        porcentaje = 28000 / pb_foto.Image.Width;

                    pb_foto.Width = pb_foto.Image.Width * porcentaje / 100;
                    pb_foto.Height = pb_foto.Image.Height * porcentaje / 100;
                    pb_foto.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                // The bytes are read from the chosen path before that path is cleared on the next
                // line.
                Globales.mp_imagen_en_bytes = function.imagen_a_byte(Globales.mp_ruta_imagen);
                Globales.mp_ruta_imagen = "";
            }
            b_eliminar.Enabled = true;
        }

        /// <summary>
        /// Asks for confirmation, then disposes and removes the shown image. When editing an
        /// existing article, the database image is also cleared at once, without waiting for
        /// Aceptar.
        /// </summary>
        private void b_eliminar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Desea eliminar la imagen?", "Eliminar imagen", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
            {
                if (pb_foto.Image != null)
                {
                    pb_foto.Image.Dispose();
                    pb_foto.Image = null;
                }
                // Si no esta en la opcion de agregar elimina la imagen de la base de datos
                if (!t_codigo.Enabled)
                {
                    // t_codigo.Enabled is false only in edit mode, so only an article that already
                    // exists in the database is updated here.
                    function.ejecuta("UPDATE articulos SET imagen=null WHERE codigo='" + t_codigo.Text.Replace("'", "''") + "'");
                }
                b_eliminar.Enabled = false;
            }
        }

        private void b_codigo_barras_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The expiry-control button is shown only while "Caducidad" is checked.
        /// </summary>
        private void ch_caducidad_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_caducidad.Checked)
            {
                b_control_caducidad.Visible = true;
            }
            else
            {
                b_control_caducidad.Visible = false;
            }
        }

        /// <summary>
        /// Opens the expiry-control dialog for the current code, except in the Free version, where
        /// it shows a message instead.
        /// </summary>
        private void b_control_caducidad_Click(object sender, EventArgs e)
        {
            // Si esta con la versión free manda mensaje
            if (Globales.mp_version == "Free")
            {
                MessageBox.Show("Esta opción no está disponible para la versión Free.", Globales.titulo_mensaje);
                return;
            }
            // The dialog receives the code as typed. For a new article that code may not have been
            // saved yet.
            formCatalogosControlCaducidad a = new formCatalogosControlCaducidad();
            a.mp_codigo = t_codigo.Text;
            a.ShowDialog();
        }

        /// <summary>
        /// Edits the quantity of the selected complement. CurrentRow must not be null: the
        /// double-click handler checks it, and the button is enabled only when the grid has rows.
        /// </summary>
        private void modifica_complemento()
        {
            // These Globales values tell formCatalogosComplementosAgrega that an existing
            // complement is being changed, and which one with what quantity.
            Globales.mp_ban_complemento = true;
            Globales.mp_complemento = dgv_articulos_complementos.Rows[dgv_articulos_complementos.CurrentRow.Index].Cells["complemento"].Value.ToString();
            Globales.mp_cantidadcomplemento = dgv_articulos_complementos.Rows[dgv_articulos_complementos.CurrentRow.Index].Cells["cantidad"].Value.ToString();
            formCatalogosComplementosAgrega a = new formCatalogosComplementosAgrega();
            a.ShowDialog();
            // An empty mp_complemento after the dialog means nothing was chosen, so nothing is
            // written.
            if (Globales.mp_complemento != "")
            {
                // Compares the returned quantity with the cell text. Identical text skips both the
                // UPDATE and the grid refresh.
                if (Globales.mp_cantidadcomplemento != dgv_articulos_complementos.Rows[dgv_articulos_complementos.CurrentRow.Index].Cells["cantidad"].Value.ToString())
                {
                    function.ejecuta("UPDATE complementos SET cantidad='" + Globales.mp_cantidadcomplemento.Replace("'", "''") + "' WHERE codigo = '" + t_codigo.Text.Replace("'", "''") + "' AND complemento ='" + Globales.mp_complemento.Replace("'", "''") + "'");
                    actualiza_complementos();
                }
            }
            // The shared complement values are always reset so the next dialog starts empty.
            Globales.mp_ban_complemento = false;
            Globales.mp_complemento = Globales.mp_cantidadcomplemento = "";
        }

        /// <summary>
        /// Opens the complement dialog and, if a complement was chosen, passes
        /// Conexion.guarda_complemento a query listing this article's complements, the INSERT for
        /// the new one, and its key. The grid is refreshed only when that call returns false.
        /// </summary>
        private void b_agregar_complemento_Click(object sender, EventArgs e)
        {
            formCatalogosComplementosAgrega a = new formCatalogosComplementosAgrega();
            a.ShowDialog();
            if (Globales.mp_complemento != "")
            {
                Conexion b = new Conexion();
                // All three values are quoted with single quotes doubled, including the quantity.
                if (!b.guarda_complemento("SELECT complemento FROM complementos WHERE codigo = '" + t_codigo.Text.Replace("'", "''") + "' ORDER BY complemento", "INSERT INTO complementos (codigo,complemento,cantidad) VALUES ('" + t_codigo.Text.Replace("'", "''") + "','" + Globales.mp_complemento.Replace("'", "''") + "','" + Globales.mp_cantidadcomplemento.Replace("'", "''") + "')", Globales.mp_complemento, "complementos", "complemento"))
                {
                    actualiza_complementos();
                }
                Globales.mp_ban_complemento = false;
                Globales.mp_complemento = Globales.mp_cantidadcomplemento = "";
            }
        }

        private void b_modificar_complemento_Click(object sender, EventArgs e)
        {
            modifica_complemento();
        }

        /// <summary>
        /// After confirmation, deletes the complement row that matches the article code, the
        /// complement code and the quantity shown in the selected row, then refreshes the grid.
        /// </summary>
        private void b_eliminar_complemento_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Está seguro de desea borrar el complemento " + dgv_articulos_complementos.Rows[dgv_articulos_complementos.CurrentRow.Index].Cells["complemento"].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
            {
                // The quantity is placed in the SQL unquoted, straight from the cell text.
                function.ejecuta("DELETE FROM complementos WHERE codigo = '" + t_codigo.Text.Replace("'", "''") + "' AND complemento ='" + dgv_articulos_complementos.Rows[dgv_articulos_complementos.CurrentRow.Index].Cells["complemento"].Value.ToString().Replace("'", "''") + "' AND cantidad = " + dgv_articulos_complementos.Rows[dgv_articulos_complementos.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                actualiza_complementos();
            }
        }

        /// <summary>
        /// Double-clicking a row edits it like the Modificar button, but only when a row is
        /// current.
        /// </summary>
        private void dgv_articulos_complementos_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_articulos_complementos.CurrentRow != null)
                modifica_complemento();
        }

        /// <summary>
        /// Pieces, price per piece and box quantity keep only numbers on leaving, reformatted by
        /// function.format_double; any other text is cleared.
        /// </summary>
        private void t_preciopieza_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_preciopieza.Text))
                t_preciopieza.Clear();
            else
                t_preciopieza.Text = function.format_double(t_preciopieza.Text);
        }

        private void t_piezzas_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_piezzas.Text))
                t_piezzas.Clear();
            else
                t_piezzas.Text = function.format_double(t_piezzas.Text);
        }

        private void t_cantidadcaja_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_cantidadcaja.Text))
                t_cantidadcaja.Clear();
            else
                t_cantidadcaja.Text = function.format_double(t_cantidadcaja.Text);
        }

        private void t_piezzas_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_preciopieza.Focus();
        }

        /// <summary>
        /// Enter moves to the box code only while it is visible; in the Free version its group is
        /// hidden, so focus goes straight to Aceptar.
        /// </summary>
        private void t_preciopieza_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                if (t_codigocaja.Visible)
                    t_codigocaja.Focus();
                else
                    b_aceptar.Focus();
            }
        }

        private void t_codigocaja_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_cantidadcaja.Focus();
            else
                e.KeyChar = function.str_len(t_codigocaja.Text, 15, e.KeyChar);
        }

        private void t_cantidadcaja_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                b_aceptar.Focus();
        }

        /// <summary>
        /// Enter in the IEPS box jumps to the margin box. Other keys go through the same str_num
        /// filter as the other whole-number boxes.
        /// </summary>
        private void t_ieps_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_utilidad.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        /// <summary>
        /// IEPS keeps only integers. Clearing the box raises TextChanged, and precio_neto then
        /// treats the empty text as no IEPS.
        /// </summary>
        private void t_ieps_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_ieps.Text))
                t_ieps.Clear();
        }

        /// <summary>
        /// Opens the catalog search in products mode and copies the chosen key only when the dialog
        /// ends with OK.
        /// </summary>
        private void b_buscarproducto_Click(object sender, EventArgs e)
        {
            formBuscarEnCatalogo a = new formBuscarEnCatalogo();
            a.m_tipo = Globales.m_catproductos;
            a.ShowDialog();
            if (a.DialogResult == DialogResult.OK)
            {
                t_claveproductosat.Text = a.m_claveseleccionada;
            }
        }
        private void b_buscarunidad_Click(object sender, EventArgs e)
        {
            formBuscarEnCatalogo a = new formBuscarEnCatalogo();
            a.m_tipo = Globales.m_catunidades;
            a.ShowDialog();
            if (a.DialogResult == DialogResult.OK)
            {
                t_claveunidadsat.Text = a.m_claveseleccionada;
            }
        }

        /// <summary>
        /// Fires on every change, including the value assigned during Load and the Clear in
        /// t_ieps_Leave, so the net price always reflects the IEPS text.
        /// </summary>
        private void t_ieps_TextChanged(object sender, EventArgs e)
        {
            precio_neto();
        }

        /// <summary>
        /// The price is recomputed for the new IEPS type, and the caption switches between a
        /// percentage and a fixed amount.
        /// </summary>
        private void cb_factorieps_SelectedIndexChanged(object sender, EventArgs e)
        {
            precio_neto();
            if (cb_factorieps.Text == "Tasa")
            {
                label10.Text = "Ieps %";
            }
            else
            {
                label10.Text = "Ieps $";
            }
        }

        private void t_codigocaja_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void t_codigocaja_Leave(object sender, EventArgs e)
        {
            t_codigocaja.Text = function.formato_textbox(t_codigocaja.Text);
        }

        private void t_claveproductosat_Leave(object sender, EventArgs e)
        {
            t_claveproductosat.Text = function.formato_textbox(t_claveproductosat.Text);
        }

        private void t_claveunidadsat_Leave(object sender, EventArgs e)
        {
            t_claveunidadsat.Text = function.formato_textbox(t_claveunidadsat.Text);
        }

        /// <summary>
        /// Releases the serial port when the form closes, so the next time the form opens the port
        /// can be opened again.
        /// </summary>
        private void formCatalogosArticulosAgrega_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen) serialPort1.Close();
        }

        /// <summary>
        /// Each scanner line becomes the article code, unless the code is locked (editing an
        /// article). It is trimmed and passed through the same formatting as leaving the field by
        /// hand. Blank lines are ignored, and errors from the update are swallowed.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // ReadLine waits for a full line, and DataReceived runs on a thread other than the
                // UI thread.
                string numero_serial = serialPort1.ReadLine();
                // BeginInvoke moves the update onto the UI thread, since controls must not be
                // touched from the port's thread.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        // In edit mode the code box is disabled, so scanned codes are ignored
                        // rather than replacing the code of the article being edited.
                        if (!t_codigo.Enabled) return;
                        t_codigo.Text = numero_serial.Trim();
                        // The Leave handler is called by hand so a scanned code gets the same
                        // function.formato_textbox formatting as a typed one.
                        if (t_codigo.Text.Trim()!="")
                            t_codigo_Leave(sender, e);
                    }
                    catch (Exception)
                    {
                    }
                });
            }
            catch (Exception)
            {
            }
        }
    }
}
