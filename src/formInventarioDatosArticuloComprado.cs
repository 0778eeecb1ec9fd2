/*
 * Lets the user enter or edit one purchased article line. The user types or scans a code, or picks
 * a description, and the form loads that article's cost, markup, price, stock, supplier and tax
 * flag from the articulos table. Cost and markup give a suggested price, and the sale price is
 * split into an IVA part and a net part; both are recomputed on key-up, after loading and after
 * rounding. An unknown code can lead to the article-creation dialog, an INSERT built from
 * Globales.mp_* fields, and a reload. On accept the values go back to the caller through Globales;
 * on close an accepted form writes cost, markup and price to articulos, and any other close clears
 * the shared fields.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formInventarioDatosArticuloComprado : Form
    {
        /// <summary>
        /// Snapshot of codigo, descripcion and codigocaja for every article, ordered by
        /// descripcion. It is filled on load and rebuilt in llena_datos after an article is created
        /// there, so it stays aligned with the combo items.
        /// </summary>
        private System.Data.DataTable m_tabla_articulos;
        /// <summary>
        /// Article codes kept parallel to cb_descripcion items. Index 0 holds "0" for the "Ninguna"
        /// entry, and index i holds the code of row i-1 of m_tabla_articulos. This lets a combo
        /// index map straight to a code.
        /// </summary>
        public string[] codigos;
        /// <summary>
        /// Box codes (codigocaja) in the same parallel layout as codigos, so a combo selection can
        /// be matched against a code scanned from a box.
        /// </summary>
        public string[] codigocaja;
        /// <summary>
        /// m_causa_iva is the loaded article's taxable flag and drives both tax calculations. m_ban
        /// becomes true only in b_aceptar_Click with a non-empty code, and FormClosed uses it to
        /// choose between saving to articulos and clearing the shared Globales fields.
        /// </summary>
        public bool m_causa_iva = false, m_ban = false;
        /// <summary>
        /// IEPS value of the loaded article, set to "0" when the column is empty, and handed back
        /// through Globales.mp_ieps on accept.
        /// </summary>
        public string m_ieps = "";

        public formInventarioDatosArticuloComprado()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Suggested price is cost plus markup percent of cost, plus IVA at Globales.mp_iva when
        /// the article is taxable. Example: cost 100, markup 30 and IVA 16 give 100 + 30 = 130,
        /// then 130 × 116 / 100 = 150.80. A non-numeric cost gives 0, and an empty markup uses the
        /// cost alone.
        /// </summary>
        private void precio_sugerido_antes_iva()
        {
            if (function.isDouble(t_costo.Text))
            {
                // Only emptiness is tested here, so the markup text must already be numeric.
                // t_utilidad_Leave clears anything that is not an integer, which sends it down the
                // no-markup branch.
                if (t_utilidad.Text != "")
                {
                    t_precio_sugerido.Text = function.format_double(
                        (Convert.ToDouble(t_utilidad.Text) * Convert.ToDouble(t_costo.Text) / 100d + Convert.ToDouble(t_costo.Text)).ToString());

                }
                else
                {
                    t_precio_sugerido.Text = function.format_double(t_costo.Text);
                }
            }
            else
            {
                t_precio_sugerido.Text = function.format_double("0");
            }
            // IVA is applied to the already formatted pre-tax value by re-parsing the box text.
            // Percent 16 becomes the factor (100 + 16) / 100 = 1.16.
            if (m_causa_iva)
                t_precio_sugerido.Text = (Convert.ToDouble(t_precio_sugerido.Text) * ((100 + Convert.ToDouble(Globales.mp_iva)) / 100)).ToString("####0.00");
        }
        /// <summary>
        /// Treats t_precio as tax-inclusive and backs out the IVA: iva = precio − precio / (1 +
        /// rate / 100). Example: 116 at 16% gives 116 − 100 = 16.00 IVA and 100.00 net. A
        /// non-taxable article gets 0.00 IVA, so net equals price, and a non-numeric price shows a
        /// net of 0. The taxable test reads the m_causa_iva field.
        /// </summary>
        private void precio_neto(bool causaiva)
        {
            if (function.isDouble(t_precio.Text))
            {
                if (m_causa_iva)
                {
                    t_iva.Text = Convert.ToDouble(Convert.ToDouble(t_precio.Text)
                        - (Convert.ToDouble(t_precio.Text) / (1 + Convert.ToDouble(Globales.mp_iva) / 100))).ToString("####0.00");
                }
                else
                {
                    t_iva.Text = "0.00";
                }
                if (t_iva.Text != "")
                {
                    t_precio_neto.Text = function.format_double((Convert.ToDouble(t_precio.Text) - Convert.ToDouble(t_iva.Text)).ToString()); ;
                }
                else
                    t_precio_neto.Text = function.format_double(t_precio.Text);
            }
            else
            {
                t_precio_neto.Text = function.format_double("0");
            }
        }
        /// <summary>
        /// Writes cost, markup and price from the boxes back to the article named by
        /// Globales.mp_codigo, sending empty boxes as "0". b_aceptar_Click sets that code just
        /// before Close, and FormClosed calls this method only when m_ban is true. The values are
        /// passed positionally to the ? placeholders.
        /// </summary>
        private void actualiza_articulo()
        {
            function.ejecuta_parametros("UPDATE articulos SET costo=?, porcentaje=?, precio=? WHERE codigo=?",
                t_costo.Text == "" ? "0" : t_costo.Text, t_utilidad.Text == "" ? "0" : t_utilidad.Text, t_precio.Text == "" ? "0" : t_precio.Text, Globales.mp_codigo);
        }
        /// <summary>
        /// Loads an article by code or box code into the form, or offers to create it when no row
        /// matches. Only the first matching row is used.
        /// </summary>
        private void llena_datos(string codigo)
        {
            System.Data.DataTable tabla, tabla1;
            // Matching codigocaja as well lets a box barcode load the same article as its unit
            // code.
            tabla = function.inicia("SELECT * FROM articulos WHERE (codigo = '" + codigo + "' OR codigocaja='" + codigo + "')", "articulos");
            if (tabla.Rows.Count > 0)
            {
                // The supplier name is resolved from the article's proveedor key; with no matching
                // supplier the box is left blank.
                tabla1 = function.inicia("SELECT clave, nombre FROM proveedores WHERE clave = " + tabla.Rows[0]["proveedor"].ToString(), "proveedores");
                cb_descripcion.Text = tabla.Rows[0]["descripcion"].ToString();
                // Cost is shown with three decimals and the date as day/month-abbreviation/year.
                // Empty columns fall back to "0", or to an empty date.
                t_costo.Text = tabla.Rows[0]["costo"].ToString() != "" ? Convert.ToDouble(tabla.Rows[0]["costo"].ToString()).ToString("####0.000") : "0";
                t_existencia.Text = tabla.Rows[0]["existencia"].ToString() != "" ? tabla.Rows[0]["existencia"].ToString() : "0";
                t_fecha_ultimacompra.Text = tabla.Rows[0]["ultimacompra"].ToString() != "" ? Convert.ToDateTime(tabla.Rows[0]["ultimacompra"].ToString()).ToString("dd/MMM/yyyy") : "";
                t_proveedor.Text = tabla1.Rows.Count > 0 ? tabla1.Rows[0]["nombre"].ToString() : "";
                t_utilidad.Text = tabla.Rows[0]["porcentaje"].ToString() != "" ? tabla.Rows[0]["porcentaje"].ToString() : "0";
                t_precio.Text = tabla.Rows[0]["precio"].ToString() != "" ?
                    function.format_double(tabla.Rows[0]["precio"].ToString()) : "0";
                m_ieps = tabla.Rows[0]["ieps"].ToString() != "" ? tabla.Rows[0]["ieps"].ToString() : "0";
                t_cantidadmayoreo.Text = tabla.Rows[0]["cantidadmayoreo"].ToString() != "" ? tabla.Rows[0]["cantidadmayoreo"].ToString() : "0";
                t_preciomayoreo.Text = tabla.Rows[0]["preciomayoreo"].ToString() != "" ? function.format_double(tabla.Rows[0]["preciomayoreo"].ToString()) : "0";
                // Any gravado text other than exactly "False" counts as taxable, so an empty
                // column also sets m_causa_iva to true. Edit mode in the Load handler is stricter
                // and requires "True".
                if ("False" != tabla.Rows[0]["gravado"].ToString())
                {
                    m_causa_iva = true;
                }
                else
                {
                    m_causa_iva = false;
                }
            }
            else
            {
                if (MessageBox.Show("¿Desea dar de alta el código " + codigo + "?", "No existe el artículo en el catálogo", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    string s = "";
                    // The creation dialog hands its result back through the Globales.mp_* fields.
                    // An empty mp_codigo after it closes means nothing was entered, and only the
                    // list rebuild and reload follow.
                    formCatalogosArticulosAgrega f = new formCatalogosArticulosAgrega();
                    f.t_codigo.Text = codigo;
                    f.ShowDialog();
                    if (Globales.mp_codigo != "")
                    {
                        Conexion eb = new Conexion();
                        // The two INSERTs differ only in ultimacompra. A real date is quoted as a
                        // string, while the literal text "NULL" is concatenated unquoted so the
                        // column receives SQL NULL.
                        if (Globales.mp_fech_ultimacompra != "NULL")
                        {
                            // guarda_dato_grilla receives a lookup query, the INSERT, the
                            // upper-cased code, and the table and key column names. On a false
                            // result the new code is put into t_codigo so the reload below finds
                            // the new row.
                            if (eb.guarda_dato_grilla("SELECT codigo FROM articulos ORDER BY codigo",
                                                   "INSERT INTO articulos (codigo, descripcion, unidad, minimo, costo, precio, gravado, grupo, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, piezas, preciopieza, codigocaja, cantidadcaja, ieps, existencia, existencia1) VALUES ('" +
                                                   function.FormatoCadenaSql(Globales.mp_codigo) + "', '" + function.FormatoCadenaSql(Globales.mp_descripcion) + "', '" + function.FormatoCadenaSql(Globales.mp_unidad) + "', '" + function.FormatoCadenaSql(Globales.mp_minimo) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_costo) + "', '" + function.FormatoCadenaSql(Globales.mp_precio) + "', " + Globales.mp_causa_iva + ", '" + function.FormatoCadenaSql(Globales.mp_grupo) + "', '" + function.FormatoCadenaSql(Globales.mp_descuento) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_tipo_descuento) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_utilidad) + "', '" + function.FormatoCadenaSql(Globales.mp_proveedor) + "', '" + function.FormatoCadenaSql(Globales.mp_fech_ultimacompra) + "', '" + function.FormatoCadenaSql(Globales.mp_maximo) + "', '" + function.FormatoCadenaSql(Globales.mp_marca) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_clasificacion) + "', " + Globales.mp_sininventario + ", " + Globales.mp_caducidad + ", '" + function.FormatoCadenaSql(Globales.mp_observaciones) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_piezas) + "', '" + function.FormatoCadenaSql(Globales.mp_preciopieza) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_codigocaja) + "', '" + function.FormatoCadenaSql(Globales.mp_cantidadcaja) + "', '" + function.FormatoCadenaSql(Globales.mp_ieps) + "','0','0')",
                                                   Globales.mp_codigo.ToUpper(), "articulos", "codigo") == false)
                            {
                                t_codigo.Text = Globales.mp_codigo;
                                s = Globales.mp_descripcion;
                            }
                        }
                        else
                        {
                            if (eb.guarda_dato_grilla("SELECT codigo FROM articulos ORDER BY codigo",
                                                       "INSERT INTO articulos (codigo, descripcion, unidad, minimo, costo, precio, gravado, grupo, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, piezas, preciopieza, codigocaja, cantidadcaja, ieps, existencia, existencia1) VALUES ('" +
                                                       function.FormatoCadenaSql(Globales.mp_codigo) + "', '" + function.FormatoCadenaSql(Globales.mp_descripcion) + "', '" + function.FormatoCadenaSql(Globales.mp_unidad) + "', '" + function.FormatoCadenaSql(Globales.mp_minimo) + "', '" +
                                                       function.FormatoCadenaSql(Globales.mp_costo) + "', '" + function.FormatoCadenaSql(Globales.mp_precio) + "', " + Globales.mp_causa_iva + ", '" + function.FormatoCadenaSql(Globales.mp_grupo) + "', '" + function.FormatoCadenaSql(Globales.mp_descuento) + "', '" +
                                                       function.FormatoCadenaSql(Globales.mp_tipo_descuento) + "', '" +
                                                       function.FormatoCadenaSql(Globales.mp_utilidad) + "', '" + function.FormatoCadenaSql(Globales.mp_proveedor) + "', " + Globales.mp_fech_ultimacompra + ", '" + function.FormatoCadenaSql(Globales.mp_maximo) + "', '" + function.FormatoCadenaSql(Globales.mp_marca) + "', '" +
                                                       function.FormatoCadenaSql(Globales.mp_clasificacion) + "', " + Globales.mp_sininventario + ", " + Globales.mp_caducidad + ", '" + function.FormatoCadenaSql(Globales.mp_observaciones) + "', '" +
                                                       function.FormatoCadenaSql(Globales.mp_piezas) + "', '" + function.FormatoCadenaSql(Globales.mp_preciopieza) + "', '" +
                                                       function.FormatoCadenaSql(Globales.mp_codigocaja) + "', '" + function.FormatoCadenaSql(Globales.mp_cantidadcaja) + "', '" + function.FormatoCadenaSql(Globales.mp_ieps) + "','0','0')",
                                                       Globales.mp_codigo.ToUpper(), "articulos", "codigo") == false)
                            {
                                t_codigo.Text = Globales.mp_codigo;
                                s = Globales.mp_descripcion;
                            }
                        }
                        // Image bytes left by the creation dialog are stored with a separate
                        // UPDATE and then released, so a later creation does not store them again.
                        if (Globales.mp_imagen_en_bytes != null)
                        {
                            function.ejecuta_imagen("UPDATE articulos SET imagen=@img WHERE codigo='" + Globales.mp_codigo + "'", Globales.mp_imagen_en_bytes);
                            Globales.mp_imagen_en_bytes = null;
                        }
                        // The chained assignment blanks every creation field, mp_codigo included,
                        // so the next creation dialog starts from empty values.
                        Globales.mp_cantidadcaja = Globales.mp_codigocaja = Globales.mp_preciopieza = Globales.mp_piezas = Globales.mp_observaciones = Globales.mp_caducidad =
                        Globales.mp_fech_ultimacompra = Globales.mp_proveedor = Globales.mp_clasificacion = Globales.mp_marca = Globales.mp_sininventario = Globales.mp_utilidad =
                        Globales.mp_tipo_descuento = Globales.mp_descuento = Globales.mp_precio = Globales.mp_costo = Globales.mp_causa_iva = Globales.mp_maximo = Globales.mp_minimo =
                        Globales.mp_unidad = Globales.mp_descripcion = Globales.mp_grupo = Globales.mp_codigo = "";
                    }
                    // The table, both arrays and the combo items are rebuilt together so the new
                    // article appears and every combo index still maps to its codes. The arrays
                    // are sized Rows.Count + 1 to make room for "Ninguna" at index 0.
                    m_tabla_articulos = function.inicia("SELECT codigo, descripcion,codigocaja FROM articulos ORDER BY descripcion", "articulos");
                    codigos = null;
                    codigocaja = null;
                    codigos = new string[m_tabla_articulos.Rows.Count + 1];
                    codigocaja = new string[m_tabla_articulos.Rows.Count + 1];
                    codigos[0] = "0";
                    codigocaja[0] = "0";
                    // Items are cleared here before refilling, unlike on load, where the list
                    // starts out empty.
                    cb_descripcion.Items.Clear();
                    cb_descripcion.Items.Add("Ninguna");
                    int con = 1;
                    foreach (System.Data.DataRow r in m_tabla_articulos.Rows)
                    {
                        cb_descripcion.Items.Add(r["descripcion"].ToString());
                        codigos[con] = r["codigo"].ToString();
                        codigocaja[con] =  r["codigocaja"].ToString();
                        con++;
                    }
                    // Reloads from t_codigo, which holds the new code when the insert branch set
                    // it. If it still names no article, this method runs again and repeats the
                    // prompt until the user cancels or an article is found.
                    llena_datos(t_codigo.Text);
                }
                else
                {
                    // On cancel the code is cleared and the combo goes back to "Ninguna". The try
                    // absorbs an exception if index 0 does not exist, and SelectedIndexChanged
                    // does nothing for index 0.
                    t_codigo.Text = "";
                    try
                    {
                        cb_descripcion.SelectedIndex = 0;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Configures serialPort1 from Globales strings and opens it. A parity or stop-bit name
        /// outside the listed cases leaves that port setting unchanged. SerialPort rejects
        /// StopBits.None, so "ninguno" is mapped to One.
        /// </summary>
        private void AbrirPuerto()
        {
            try
            {
                serialPort1.PortName = Globales.m_puertoserial;
                // Convert.ToInt32 throws on non-numeric baud or data-bit settings, and the outer
                // catch records that message instead of opening the port.
                serialPort1.BaudRate = Convert.ToInt32(Globales.m_baundrate);
                serialPort1.DataBits = Convert.ToInt32(Globales.m_databits);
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

                    case "ninguno":
                        serialPort1.StopBits = StopBits.One;
                        break;
                }
                serialPort1.Open();
                try
                {
                    // After a successful Open a status line is written to a fixed text file. A
                    // failed write is ignored so that it cannot undo the opened port.
                    System.IO.File.WriteAllText("\\\\servidor\\TeldaLorAlimento\\ArchivoAbierto.txt", "Si abrio el puerto");
                }
                catch (Exception ex)
                {

                    ex = null;
                }
            }
            catch (Exception ex)
            {
                // Any failure while configuring or opening is written to the same file rather than
                // shown to the user. The form then works without scanner input.
                try
                {
                    System.IO.File.WriteAllText("\\\\servidor\\TeldaLorAlimento\\ArchivoAbierto.txt", "Error:\n" + ex.Message);
                }
                catch (Exception)
                {
                    ex = null;
                }

            }
        }
        private void formInventarioDatosArticuloComprado_Load(object sender, EventArgs e)
        {
            // The port is opened only when a port name is configured.
            if (Globales.m_puertoserial != "")
            {
                AbrirPuerto();
            }
            // Builds the combo and its parallel arrays with "Ninguna" at index 0. An exception is
            // swallowed, which can leave the list partly filled.
            try
            {
                m_tabla_articulos = function.inicia("SELECT codigo, descripcion,codigocaja FROM articulos ORDER BY descripcion", "articulos");
                codigos = new string[m_tabla_articulos.Rows.Count + 1];
                codigocaja = new string[m_tabla_articulos.Rows.Count + 1];
                codigos[0] = "0";
                codigocaja[0] = "0";
                cb_descripcion.Items.Add("Ninguna");
                int con = 1;
                foreach (System.Data.DataRow r in m_tabla_articulos.Rows)
                {
                    cb_descripcion.Items.Add(r["descripcion"].ToString());
                    codigos[con] = r["codigo"].ToString();
                    codigocaja[con] = r["codigocaja"].ToString();
                    con++;
                }
                // Selecting index 0 raises SelectedIndexChanged, whose handler ignores index 0, so
                // no article is loaded yet.
                cb_descripcion.SelectedIndex = 0;
            }
            catch (Exception) { }
            t_cantidad.Text = "1";
            t_precio.Text = "0";
            // Edit mode: the caller passes an existing purchase line through Globales fields.
            // Code, description and the add button are disabled so only quantities and prices can
            // change.
            if (Globales.mp_ban == true)
            {
                t_codigo.Enabled = cb_descripcion.Enabled = b_agregar_articulo.Enabled = false;
                t_codigo.Text = Globales.mp_codigo;
                cb_descripcion.Text = Globales.mp_descripcion;
                t_cantidad.Text = Globales.mp_cantidad;
                // Cost is shown with three decimals, and discount and price with two. Empty
                // incoming values stay empty instead of becoming 0.
                t_costo.Text = Globales.mp_costo != "" ? Convert.ToDouble(Globales.mp_costo).ToString("####0.000") : "";
                t_existencia.Text = "";
                t_descuento.Text = Globales.mp_descuento != "" ? String.Format("{0:0.00}", (double)Convert.ToDouble(Globales.mp_descuento)) : "";
                t_utilidad.Text = Globales.mp_utilidad;
                t_precio.Text = Globales.mp_precio != "" ? String.Format("{0:0.00}", (double)Convert.ToDouble(Globales.mp_precio)) : "";
                // Only the exact text "True" marks the line as taxable here; b_aceptar_Click
                // writes back "True" or "False" in the same form.
                if (Globales.mp_causa_iva == "True")
                    m_causa_iva = true;
                else
                    m_causa_iva = false;
                if (Globales.mp_proveedor != "")
                {
                    // The supplier key is concatenated unquoted, so it is expected to be numeric
                    // text.
                    System.Data.DataTable tabla1 = function.inicia("SELECT clave, nombre FROM proveedores WHERE clave = " + Globales.mp_proveedor, "proveedores");
                    if (tabla1.Rows.Count > 0)
                        t_proveedor.Text = tabla1.Rows[0]["nombre"].ToString();
                    else
                        t_proveedor.Text = "";
                }
                else
                    t_proveedor.Text = "";
                t_fecha_ultimacompra.Text = Globales.mp_fech_ultimacompra != "" ? function.fecha(Globales.mp_fech_ultimacompra) : "";
            }
            // Both displays are computed last so they reflect whatever was loaded. In new-entry
            // mode the price of 0 gives a net of 0.00.
            precio_sugerido_antes_iva();
            precio_neto(m_causa_iva);
        }
        /// <summary>
        /// With a code present, copies the form values into Globales for the caller, turning empty
        /// boxes into "0". It also sets m_ban so FormClosed saves cost, markup and price to
        /// articulos. With an empty code it only closes, so FormClosed clears the shared fields
        /// instead.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (t_codigo.Text != "")
            {
                m_ban = true;
                Globales.mp_codigo = t_codigo.Text;
                Globales.mp_descripcion = cb_descripcion.Text;
                Globales.mp_cantidad = t_cantidad.Text != "" ? t_cantidad.Text : "0";
                Globales.mp_costo = t_costo.Text != "" ? t_costo.Text : "0";
                Globales.mp_precio = t_precio.Text != "" ? t_precio.Text : "0";
                Globales.mp_descuento = t_descuento.Text != "" ? t_descuento.Text : "0";
                Globales.mp_utilidad = t_utilidad.Text != "" ? t_utilidad.Text : "0";
                Globales.mp_causa_iva = m_causa_iva ? "True" : "False";
                Globales.mp_ieps = m_ieps;
                Globales.mp_cantidadmayoreo = t_cantidadmayoreo.Text != "" ? t_cantidadmayoreo.Text : "0";
                Globales.mp_preciomayoreo = t_preciomayoreo.Text != "" ? t_preciomayoreo.Text : "0";
                Close();
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// Rounds the price to whole units with Math.Round on a decimal, which by default rounds
        /// halves to even: 12.50 becomes 12 and 13.50 becomes 14. IVA and net are then recomputed
        /// the same way as in precio_neto. Example: 115.60 rounds to 116, giving 16.00 IVA and
        /// 100.00 net at 16%.
        /// </summary>
        private void b_redondeo_Click(object sender, EventArgs e)
        {
            if (t_precio.Text != "")
            {
                t_precio.Text = function.format_double((Math.Round(Convert.ToDecimal(t_precio.Text), 0)).ToString());
                if (m_causa_iva)
                {
                    t_iva.Text = Convert.ToDouble(Convert.ToDouble(t_precio.Text)
                       - (Convert.ToDouble(t_precio.Text) / (1 + Convert.ToDouble(Globales.mp_iva) / 100))).ToString("####0.00"); ;
                }
                else
                {
                    t_iva.Text = "0.00";
                }
                t_precio_neto.Text = Convert.ToDouble(Convert.ToDouble(t_precio.Text) - Convert.ToDouble(t_iva.Text)).ToString("####0.00");
            }
        }
        /// <summary>
        /// Enter (char 13) moves focus along the chain code, description, quantity, cost, discount,
        /// markup, price, wholesale quantity, wholesale price, Aceptar. For the code box, any other
        /// key is replaced by what function.str_len returns for the current text, the limit 14 and
        /// the key.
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
        private void t_cantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_costo.Focus();
            else
                function.SoloDecimales(sender, e);
        }
        private void t_costo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_descuento.Focus();
            else
                function.parse_double(e.KeyChar, t_costo.Text);
        }
        private void t_descuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_utilidad.Focus();
            else
                function.parse_double(e.KeyChar, t_descuento.Text);
        }
        /// <summary>
        /// Markup keys pass through function.str_num, consistent with t_utilidad_Leave, which keeps
        /// only integer text.
        /// </summary>
        private void t_utilidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_precio.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }
        private void t_precio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_cantidadmayoreo.Focus();
            else
                function.parse_double(e.KeyChar, t_precio.Text);
        }
        /// <summary>
        /// Normalizes the code with formato_textbox, loads the article when the code is not empty,
        /// and recomputes both price displays. The serial handler also calls this after a scan.
        /// </summary>
        private void t_codigo_Leave(object sender, EventArgs e)
        {
            t_codigo.Text = function.formato_textbox(t_codigo.Text);
            if (t_codigo.Text != "") llena_datos(t_codigo.Text);
            precio_sugerido_antes_iva();
            precio_neto(m_causa_iva);
        }
        /// <summary>
        /// Non-numeric quantity text is cleared rather than kept; a valid value is shown with three
        /// decimals.
        /// </summary>
        private void t_cantidad_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_cantidad.Text))
                t_cantidad.Clear();
            else
                t_cantidad.Text = Convert.ToDouble(t_cantidad.Text).ToString("####0.000");
        }
        private void t_costo_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_costo.Text))
                t_costo.Clear();
            else
                t_costo.Text = Convert.ToDouble(t_costo.Text).ToString("####0.000");
        }
        private void t_descuento_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_descuento.Text))
                t_descuento.Clear();
            else
                t_descuento.Text = function.format_double(t_descuento.Text);
        }
        /// <summary>
        /// A markup that is not an integer is cleared, and precio_sugerido_antes_iva then treats
        /// the empty markup as none.
        /// </summary>
        private void t_utilidad_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_utilidad.Text))
                t_utilidad.Clear();
        }
        private void t_precio_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_precio.Text))
                t_precio.Clear();
            else
                t_precio.Text = function.format_double(t_precio.Text);
        }
        /// <summary>
        /// The suggested price is recomputed on every key release in cost, discount or markup, so
        /// it follows the typing.
        /// </summary>
        private void t_costo_KeyUp(object sender, KeyEventArgs e)
        {
            precio_sugerido_antes_iva();
        }
        private void t_descuento_KeyUp(object sender, KeyEventArgs e)
        {
            precio_sugerido_antes_iva();
        }
        private void t_utilidad_KeyUp(object sender, KeyEventArgs e)
        {
            precio_sugerido_antes_iva();
        }
        /// <summary>
        /// The net and IVA split is recomputed on every key release in the price box.
        /// </summary>
        private void t_precio_KeyUp(object sender, KeyEventArgs e)
        {
            precio_neto(m_causa_iva);
        }
        /// <summary>
        /// When not accepted (cancel, or accept with no code), mp_ban and the line fields are
        /// cleared so the caller sees an empty mp_codigo. When accepted, actualiza_articulo writes
        /// cost, markup and price for the code set in b_aceptar_Click.
        /// </summary>
        private void formInventarioDatosArticuloComprado_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!m_ban)
            {
                Globales.mp_ban = false;
                Globales.mp_fech_ultimacompra =
                Globales.mp_proveedor = Globales.mp_utilidad = Globales.mp_descuento =
                Globales.mp_precio =
                Globales.mp_costo =
                Globales.mp_causa_iva =
                Globales.mp_existencia =
                Globales.mp_cantidad = Globales.mp_descripcion = Globales.mp_codigo = "";
            }
            else
                actualiza_articulo();
        }
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Index 0 ("Ninguna") is ignored. The code box is overwritten only when it is empty or
        /// matches neither the unit code nor the box code of the chosen item. Example: for an item
        /// with codigo A1 and codigocaja CX1, a scanned "CX1" is kept, and llena_datos still finds
        /// the article through codigocaja.
        /// </summary>
        private void cb_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_descripcion.SelectedIndex != 0)
            {
                if ((codigos[cb_descripcion.SelectedIndex] != t_codigo.Text) && (codigocaja[cb_descripcion.SelectedIndex] != t_codigo.Text) || t_codigo.Text == "")
                {
                    t_codigo.Text = codigos[cb_descripcion.SelectedIndex];
                }
                llena_datos(t_codigo.Text);
                precio_sugerido_antes_iva();
                precio_neto(m_causa_iva);
            }
        }
        /// <summary>
        /// Clears mp_ban and opens the creation dialog, which reports through Globales.mp_* fields.
        /// This INSERT carries more columns than the one in llena_datos, including the SAT keys,
        /// withholdings, wholesale values and consumo interno. Unlike llena_datos, it does not
        /// rebuild the description list.
        /// </summary>
        private void b_agregar_articulo_Click(object sender, EventArgs e)
        {
            Globales.mp_ban = false;
            new formCatalogosArticulosAgrega().ShowDialog();
            if (Globales.mp_codigo != "")
            {
                Conexion operacion = new Conexion();
                // As in llena_datos, a real date is quoted while the literal "NULL" goes in
                // unquoted to store SQL NULL.
                if (Globales.mp_fech_ultimacompra != "NULL")
                {
                    
                    #region guardar articulo
                    if (operacion.guarda_dato_grilla("SELECT codigo FROM articulos ORDER BY codigo",
                                           "INSERT INTO articulos (codigo, descripcion, unidad, minimo, costo, precio, gravado, grupo, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, piezas, preciopieza, codigocaja, cantidadcaja, ieps, existencia, existencia1, ish, retencioniva, retencionisr, cuentapredial, claveproductosat, claveunidadsat, factorieps, cantidadmayoreo, preciomayoreo, consumointerno) VALUES ('" +
                                           function.FormatoCadenaSql(Globales.mp_codigo) + "', '" + function.FormatoCadenaSql(Globales.mp_descripcion) + "', '" + function.FormatoCadenaSql(Globales.mp_unidad) + "', '" + function.FormatoCadenaSql(Globales.mp_minimo) + "', '" +
                                           function.FormatoCadenaSql(Globales.mp_costo) + "', '" + function.FormatoCadenaSql(Globales.mp_precio) + "', " + Globales.mp_causa_iva + ", '" + function.FormatoCadenaSql(Globales.mp_grupo) + "', '" + function.FormatoCadenaSql(Globales.mp_descuento) + "', '" +
                                           function.FormatoCadenaSql(Globales.mp_tipo_descuento) + "', '" +
                                           function.FormatoCadenaSql(Globales.mp_utilidad) + "', '" + function.FormatoCadenaSql(Globales.mp_proveedor) + "', '" + function.FormatoCadenaSql(Globales.mp_fech_ultimacompra) + "', '" + function.FormatoCadenaSql(Globales.mp_maximo) + "', '" + function.FormatoCadenaSql(Globales.mp_marca) + "', '" +
                                           function.FormatoCadenaSql(Globales.mp_clasificacion) + "', " + Globales.mp_sininventario + ", " + Globales.mp_caducidad + ", '" + function.FormatoCadenaSql(Globales.mp_observaciones) + "', '" +
                                           function.FormatoCadenaSql(Globales.mp_piezas) + "', '" + function.FormatoCadenaSql(Globales.mp_preciopieza) + "', '" +
                                           function.FormatoCadenaSql(Globales.mp_codigocaja) + "', '" + function.FormatoCadenaSql(Globales.mp_cantidadcaja) + "', '" + function.FormatoCadenaSql(Globales.mp_ieps) + "','0','0', '" +
                                           function.FormatoCadenaSql(Globales.mp_ish) + "', '" + function.FormatoCadenaSql(Globales.mp_retencioniva) + "', '" + function.FormatoCadenaSql(Globales.mp_retencionisr) + "', '" +
                                           function.FormatoCadenaSql(Globales.mp_llevacuentapredial) + "', '" + function.FormatoCadenaSql(Globales.mp_claveproductosat) + "', '" + 
                                           function.FormatoCadenaSql(Globales.mp_claveunidadsat) + "', '" + function.FormatoCadenaSql(Globales.mp_factorieps) + "', '" +
                                           function.FormatoCadenaSql(Globales.mp_cantidadmayoreo) + "', '" + function.FormatoCadenaSql(Globales.mp_preciomayoreo) + "', " + Globales.mp_consumo_interno + ")",
                                           Globales.mp_codigo.ToUpper(), "articulos", "codigo") == false)
                    {
                        // On a false result the form is reloaded using Globales.mp_barra_codigo,
                        // not mp_codigo.
                        llena_datos(Globales.mp_barra_codigo);
                    }
                    #endregion
                }
                else
                {
                    #region guardar articulo
                    if (operacion.guarda_dato_grilla("SELECT codigo FROM articulos ORDER BY codigo",
                                                   "INSERT INTO articulos (codigo, descripcion, unidad, minimo, costo, precio, gravado, grupo, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, piezas, preciopieza, codigocaja, cantidadcaja, ieps, existencia, existencia1, ish, retencioniva, retencionisr, cuentapredial, claveproductosat, claveunidadsat, factorieps, cantidadmayoreo, preciomayoreo, consumointerno) VALUES ('" +
                                                   function.FormatoCadenaSql(Globales.mp_codigo) + "', '" + function.FormatoCadenaSql(Globales.mp_descripcion) + "', '" + function.FormatoCadenaSql(Globales.mp_unidad) + "', '" + function.FormatoCadenaSql(Globales.mp_minimo) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_costo) + "', '" + function.FormatoCadenaSql(Globales.mp_precio) + "', " + Globales.mp_causa_iva + ", '" + function.FormatoCadenaSql(Globales.mp_grupo) + "', '" + function.FormatoCadenaSql(Globales.mp_descuento) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_tipo_descuento) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_utilidad) + "', '" + function.FormatoCadenaSql(Globales.mp_proveedor) + "', " + Globales.mp_fech_ultimacompra + ", '" + function.FormatoCadenaSql(Globales.mp_maximo) + "', '" + function.FormatoCadenaSql(Globales.mp_marca) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_clasificacion) + "', " + Globales.mp_sininventario + ", " + Globales.mp_caducidad + ", '" + function.FormatoCadenaSql(Globales.mp_observaciones) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_piezas) + "', '" + function.FormatoCadenaSql(Globales.mp_preciopieza) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_codigocaja) + "', '" + function.FormatoCadenaSql(Globales.mp_cantidadcaja) + "', '" + function.FormatoCadenaSql(Globales.mp_ieps) + "','0','0', '" +
                                                   function.FormatoCadenaSql(Globales.mp_ish) + "', '" + function.FormatoCadenaSql(Globales.mp_retencioniva) + "', '" + function.FormatoCadenaSql(Globales.mp_retencionisr) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_llevacuentapredial) + "', '" + function.FormatoCadenaSql(Globales.mp_claveproductosat) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_claveunidadsat) + "', '" + function.FormatoCadenaSql(Globales.mp_factorieps) + "', '" +
                                                   function.FormatoCadenaSql(Globales.mp_cantidadmayoreo) + "', '" + function.FormatoCadenaSql(Globales.mp_preciomayoreo) + "', " + Globales.mp_consumo_interno + ")",
                                                   Globales.mp_codigo.ToUpper(), "articulos", "codigo") == false)
                    {
                        llena_datos(Globales.mp_barra_codigo);
                    }
                    #endregion
                }
                // Every creation field, including the tax and SAT ones, is blanked so that neither
                // a later creation nor FormClosed picks up stale values.
                Globales.mp_consumo_interno = 
                Globales.mp_factorieps  =
                Globales.mp_claveunidadsat =
                Globales.mp_claveproductosat =
                Globales.mp_llevacuentapredial =
                Globales.mp_retencionisr =
                Globales.mp_retencioniva = 
                Globales.mp_ish = 
                Globales.mp_cantidadcaja = Globales.mp_codigocaja = Globales.mp_preciopieza = Globales.mp_piezas = Globales.mp_observaciones = Globales.mp_caducidad =
                Globales.mp_fech_ultimacompra = Globales.mp_proveedor = Globales.mp_clasificacion = Globales.mp_marca = Globales.mp_sininventario = Globales.mp_utilidad =
                Globales.mp_tipo_descuento = Globales.mp_descuento = Globales.mp_precio = Globales.mp_costo = Globales.mp_causa_iva = Globales.mp_maximo = Globales.mp_minimo =
                Globales.mp_unidad = Globales.mp_descripcion = Globales.mp_grupo = Globales.mp_codigo = "";
            }
        }
        /// <summary>
        /// The suggested price already includes IVA for taxable articles, so copying it into the
        /// price and recomputing shows the pre-tax amount as net. Example: 150.80 at 16% gives
        /// 20.80 IVA and 130.00 net.
        /// </summary>
        private void b_aplica_precio_sugerido_Click(object sender, EventArgs e)
        {
            if (t_precio_sugerido.Text != "")
            {
                t_precio.Text = t_precio_sugerido.Text;
                precio_neto(m_causa_iva);
            }
        }
        /// <summary>
        /// The port is closed while the form closes, so no further DataReceived events arrive.
        /// </summary>
        private void formInventarioDatosArticuloComprado_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen)
                serialPort1.Close();
        }
        /// <summary>
        /// Runs on the port's worker thread. ReadLine blocks until a full line arrives, the line is
        /// written to a fixed text file, and the UI work is posted with BeginInvoke because
        /// controls are only touched on the UI thread. The trimmed code is then processed as if the
        /// user had left the code box. All exceptions are swallowed, so a bad read is dropped
        /// silently.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string leer = serialPort1.ReadLine();
                try
                {
                    System.IO.File.WriteAllText("\\\\servidor\\TeldaLorAlimento\\ArchivoLeido.txt", "Cadena leida: " + leer);
                }
                catch (Exception)
                {
                }

                BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        t_codigo.Text = leer.Trim();
                        if (t_codigo.Text.Trim() != "")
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

        /// <summary>
        /// Enter moves to the wholesale price; other keys are not filtered here.
        /// </summary>
        private void t_cantidadmayoreo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar) t_preciomayoreo.Focus();
        }

        private void t_cantidadmayoreo_Leave(object sender, EventArgs e)
        {
            
        }

        private void t_preciomayoreo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar) b_aceptar.Focus();
        }

        /// <summary>
        /// Non-numeric wholesale price text is cleared; a valid value is shown with two decimals.
        /// </summary>
        private void t_preciomayoreo_Leave(object sender, EventArgs e)
        {
            if (!function.isDouble(t_preciomayoreo.Text))
                t_preciomayoreo.Clear();
            else
                t_preciomayoreo.Text = Convert.ToDouble(t_preciomayoreo.Text).ToString("####0.00");
        }

        private void formInventarioDatosArticuloComprado_Activated(object sender, EventArgs e)
        {

        }

        private void formInventarioDatosArticuloComprado_Deactivate(object sender, EventArgs e)
        {
        }
    }
}
