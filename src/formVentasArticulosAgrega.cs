/*
 * Lets the user pick one article and writes it as a detail row of a sales document, either
 * inserting a new row or updating an existing one. The caller fills the public fields (m_funcion,
 * m_tabladetalles, m_folio, m_nombresingular, and in modify mode the stored row values such as
 * m_codigo, m_cantidad, m_precio, m_ieps, m_id) before showing the dialog. An article can be
 * chosen by typing its code, picking a description, using the search dialog, or by a line read
 * from the serial port. Each of these paths ends in CargaDatosArticulo, which reads the article
 * row and fills the tax fields and the pre-tax price. b_aceptar_Click validates the input, builds
 * the INSERT or UPDATE and returns DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formVentasArticulosAgrega : Form
    {
        /// <summary>
        /// Values stay as strings in both directions. The caller sets them before the dialog opens,
        /// and after OK m_cantidad, m_precio, m_descuento and m_ish hold the entered text, with "0"
        /// for empty fields. Both IVA fields start at Globales.mp_iva.
        /// </summary>
        public string m_tipoventa = "", m_tablaprincipal = "",  m_tabladetalles = "", m_tipofolio = "", m_nombresingular = "", 
            m_id = "", m_folio = "", m_codigo = "", m_descripcion = "", m_cantidad = "", m_precio = "", m_descuento = "", m_inventario = "",
            m_gravado = "", m_serie = "", m_costopromedio = "", m_ivaventa = Globales.mp_iva, m_ivaarticulo = Globales.mp_iva, m_ieps = "0", m_ish = "0",
            m_almacen = "0", m_claveproductosat = "", m_claveunidadsat = "", m_factorieps = "";
            
        /// <summary>
        /// Price without IVA or IEPS. CargaDatosArticulo derives it from the list price, and
        /// accepting replaces it with the shown two-decimal price before it is written to the
        /// precio column.
        /// </summary>
        public double m_preciosinimpuestos = 0;
        public string m_funcion;
        public DataGridViewRow m_filaseleccionada;
        public string m_fechacaducidad;
        /// <summary>
        /// Set from the article's gravado column. It chooses the IVA branch when the pre-tax price
        /// is derived.
        /// </summary>
        public bool m_causa_iva;
        public bool m_sininventario;
        public string m_unidad;
        public bool m_retencioniva = false, m_retencionisr = false;
        /// <summary>
        /// Set from the article's cuentapredial column. It shows or hides the cuenta predial
        /// controls and makes that field required in CamposValidos.
        /// </summary>
        public bool m_llevacuentapredial = false;
        public string m_cuentapredial = "";
        /// <summary>
        /// Code, description and gravado of every article, loaded once in Load. BuscarProducto and
        /// t_codigo_Leave read it, so they rely on Load having run.
        /// </summary>
        DataTable m_tabla_articulos;
        /// <summary>
        /// IEPS of the chosen article. For factor "T" it is treated as a percentage and for factor
        /// "C" as an amount subtracted from the price.
        /// </summary>
        private double m_iepsarticuloseleccionado = 0;
        /// <summary>
        /// Runs parallel to cb_descripcion.Items, so entry i holds the code of combo item i. Both
        /// lists get a placeholder at index 0, which is why a SelectedIndex greater than 0 means a
        /// real article.
        /// </summary>
        public List<string> codigos = new List<string>();

        private double m_preciomayoreo = 0;
        public formVentasArticulosAgrega()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the search dialog modally. On OK, the code it picked is put into t_codigo and
        /// looked up as if it had been typed.
        /// </summary>
        private void b_buscar_Click(object sender, EventArgs e)
        {
            formVentasResultadoArticuloCoincide f = new formVentasResultadoArticuloCoincide();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                t_codigo.Text = f.m_codigoseleccionado;
                BuscarProducto();
            }
        }

        /// <summary>
        /// Single quotes are doubled so the code stays a valid DataTable.Select string literal. On
        /// a match the description is set first, then the full row is read from the database.
        /// </summary>
        private void BuscarProducto()
        {
            DataRow[] fila = m_tabla_articulos.Select("codigo='" + t_codigo.Text.Replace("'", "''") + "'");
            if (fila.Length > 0)
            {
                cb_descripcion.Text = fila[0]["descripcion"].ToString();
                CargaDatosArticulo(t_codigo.Text);
            }
            else
            {
                if (cb_descripcion.Text != "")
                {
                    // Setting the index to -1 and then back raises SelectedIndexChanged twice. The
                    // first pass clears t_codigo and the fields, and the second reloads the
                    // previous item if its code differs from m_codigo.
                    MessageBox.Show("Error: no existe un registro con el código indicado", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    int nn = cb_descripcion.SelectedIndex;
                    cb_descripcion.SelectedIndex = -1;
                    cb_descripcion.SelectedIndex = nn;
                    t_codigo.Focus();
                }

            }
        }
        /// <summary>
        /// Configures the port from the Globales settings. Parity names ninguno, par, impar,
        /// espacio and marca map to None, Even, Odd, Space and Mark, and stop bits "1", "1.5" and
        /// "2" map to the matching enum. Any exception is caught here, so the dialog still opens
        /// without the reader and DataReceived never fires.
        /// </summary>
        private void AbrirPuerto()
        {

            try
            {
                serialPort1.PortName = Globales.m_puertoserial;
                serialPort1.BaudRate = Convert.ToInt32(Globales.m_baundrate);
                serialPort1.DataBits = Convert.ToInt32(Globales.m_databits);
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
                        serialPort1.StopBits = System.IO.Ports.StopBits.Two ;
                        break;
                    // "ninguno" stop bits gets the same setting as "1".
                    case "ninguno":
                        serialPort1.StopBits = System.IO.Ports.StopBits.One;
                        break;
                }
                serialPort1.Open();
            }
            catch (Exception) {}
        }
        /// <summary>
        /// The port is opened only when a port name is configured. The combo and codigos are filled
        /// in the same order, sorted by description, so an item index maps straight to its code.
        /// </summary>
        private void formVentasArticulosAgrega_Load(object sender, EventArgs e)
        {
            if (Globales.m_puertoserial != "") { AbrirPuerto(); }
            m_tabla_articulos = function.inicia("SELECT codigo, descripcion,gravado FROM articulos ORDER BY descripcion", "articulos");
            Text = "Datos del artículo para agregar a la " + m_nombresingular;
            // These placeholders keep codigos aligned with the combo's blank first item.
            codigos.Add(" "); 
            cb_descripcion.Items.Add("");
            foreach (DataRow fila in m_tabla_articulos.Rows)
            {
                cb_descripcion.Items.Add(fila["descripcion"].ToString());
                codigos.Add(fila["codigo"].ToString());
            }
            // In modify mode the article controls are locked and the article is loaded first. The
            // caller's stored values are applied afterwards, because CargaDatosArticulo overwrites
            // the same text boxes.
            if (m_funcion == Globales.m_modificar)
            {
                Text = "Datos del artículo en la " + m_nombresingular;
                t_codigo.Enabled = false;
                cb_descripcion.Enabled = false;
                b_buscar.Enabled = false;
                t_codigo.Text = m_codigo;
                CargaDatosArticulo(m_codigo);
                t_cantidad.Text = m_cantidad;
                t_precio.Text = Convert.ToDouble(m_precio != "" ? m_precio : "0").ToString("####0.00");
                t_descuento.Text = m_descuento;
                t_porcentajeieps.Text = m_iepsarticuloseleccionado.ToString();
                t_porcentajeish.Text = m_ish;
                ch_retencioniva.Checked = m_retencioniva;
                ch_retencionisr.Checked = m_retencionisr;
                t_cuentapredial.Text = m_cuentapredial;
                t_codigo.Enabled = false;
                cb_descripcion.Enabled = false;
            }
        }

        /// <summary>
        /// A real item maps through codigos to its code. The article is reloaded only when that
        /// code differs from m_codigo, so re-selecting the current article keeps whatever was
        /// typed. Index 0 or -1 clears the code and the fields.
        /// </summary>
        private void cb_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_descripcion.SelectedIndex > 0)
            {
                if (m_codigo != codigos[cb_descripcion.SelectedIndex].ToString())
                {
                    t_codigo.Text = codigos[cb_descripcion.SelectedIndex].ToString();
                    CargaDatosArticulo(t_codigo.Text);
                }
            }
            else
            {
                t_codigo.Text = "";
                LimpiaCampos();
            }
        }

        /// <summary>
        /// Reads the whole article row by code, with quotes doubled. A null table returns with
        /// nothing changed. When no row exists, a message is shown, and the combo is reset before
        /// t_codigo is restored, because the reset's SelectedIndexChanged clears t_codigo.
        /// </summary>
        private void CargaDatosArticulo(string codigo)
        {
            DataTable tabla_articulos = null;
            tabla_articulos = function.inicia("SELECT * FROM articulos WHERE codigo = '" + (codigo ?? "").Replace("'", "''") + "'", "articulos");
            if (tabla_articulos == null)
                return;
            if (tabla_articulos.Rows.Count > 0)
            {
                // Moving to a different article zeroes the price so it is derived again. On the
                // first load m_codigo is empty, so a price set by the caller survives.
                if (m_codigo != "" && m_codigo != tabla_articulos.Rows[0]["codigo"].ToString()) m_preciosinimpuestos = 0;
                m_codigo = tabla_articulos.Rows[0]["codigo"].ToString();
                cb_descripcion.Text = tabla_articulos.Rows[0]["descripcion"].ToString();
                t_existencia.Text = "";
                t_unidad.Text = tabla_articulos.Rows[0]["unidad"].ToString();
                m_iepsarticuloseleccionado = 0;
                m_ivaarticulo = Globales.mp_iva;
                m_claveproductosat = tabla_articulos.Rows[0]["claveproductosat"].ToString();
                m_claveunidadsat = tabla_articulos.Rows[0]["claveunidadsat"].ToString();
                m_factorieps = tabla_articulos.Rows[0]["factorieps"].ToString();
                // In add mode the IEPS comes from the article row, and in modify mode from the
                // caller's m_ieps. Any other m_funcion leaves it at 0.
                if (m_funcion == Globales.m_agregar)
                {
                    m_iepsarticuloseleccionado = tabla_articulos.Rows[0]["ieps"].ToString().Trim() != "" ? Convert.ToDouble(tabla_articulos.Rows[0]["ieps"].ToString()) : 0;
                }
                else if (m_funcion == Globales.m_modificar)
                {
                    m_iepsarticuloseleccionado = m_ieps.Trim() != "" ? Convert.ToDouble(m_ieps) : 0;
                }
                // Boolean columns are compared as trimmed text against "True". Any other text,
                // including an empty value, counts as false.
                m_causa_iva = tabla_articulos.Rows[0]["gravado"].ToString().Trim() == "True" ? true : false;
                m_llevacuentapredial = tabla_articulos.Rows[0]["cuentapredial"].ToString().Trim() == "True" ? true : false;
                if (m_llevacuentapredial)
                {
                    l_cuentapredial.Visible = true;
                    t_cuentapredial.Visible = true;
                }
                else
                {
                    l_cuentapredial.Visible = false;
                    t_cuentapredial.Visible = false;
                }
                // The chained assignment keeps each checkbox equal to its field, both taken from
                // the article row.
                ch_retencioniva.Checked = m_retencioniva = tabla_articulos.Rows[0]["retencioniva"].ToString().Trim() == "True" ? true : false;
                ch_retencionisr.Checked = m_retencionisr = tabla_articulos.Rows[0]["retencionisr"].ToString().Trim() == "True" ? true : false;

                m_gravado = tabla_articulos.Rows[0]["gravado"].ToString().Trim() == "True" ? "1" : "0";
                // The article's ish column decides whether the ISH percentage can be edited. Its
                // text starts at "0" either way.
                if (tabla_articulos.Rows[0]["ish"].ToString().Trim() == "True") t_porcentajeish.Enabled = true; else t_porcentajeish.Enabled = false;
                t_porcentajeish.Text = "0";
                m_ish = tabla_articulos.Rows[0]["ish"].ToString().Trim() == "True" ? "0" : "0";
                double preciomayoreo = 0;
                // The list price is derived only while m_preciosinimpuestos is 0. A nonzero value
                // set by the caller is kept as it is and only reformatted below. Choosing a
                // different article in this dialog resets it to 0 first.
                if (m_preciosinimpuestos == 0)
                {
                    m_preciosinimpuestos = 0;
                    // Taxed example with a list price of 116 and IVA 16: 116 / 1.16 = 100 with no
                    // IEPS. With factor "T" and IEPS 8 the result is 100 / 1.08 = 92.59, and with
                    // factor "C" and IEPS 8 it is 100 - 8 = 92.
                    if (m_causa_iva)
                    {
                        if (m_iepsarticuloseleccionado > 0)
                        {
                            if (tabla_articulos.Rows[0]["factorieps"].ToString() == "T")
                            {
                                m_preciosinimpuestos = tabla_articulos.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(tabla_articulos.Rows[0]["precio"].ToString()) / (1 + Convert.ToDouble(m_ivaarticulo) / 100) : 0;
                                m_preciosinimpuestos = m_preciosinimpuestos / ((100 + m_iepsarticuloseleccionado) / 100);
                            }
                            else
                                if (tabla_articulos.Rows[0]["factorieps"].ToString() == "C")
                                {
                                    m_preciosinimpuestos = tabla_articulos.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(tabla_articulos.Rows[0]["precio"].ToString()) / (1 + (Convert.ToDouble(m_ivaarticulo) / 100)) : 0;
                                    m_preciosinimpuestos = m_preciosinimpuestos - m_iepsarticuloseleccionado;
                                }
                        }
                        else
                        {
                            m_preciosinimpuestos = tabla_articulos.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(tabla_articulos.Rows[0]["precio"].ToString()) / (1 + Convert.ToDouble(m_ivaarticulo) / 100) : 0;
                        }
                    }
                    else
                    {
                        // Untaxed example with a list price of 108 and IEPS 8: factor "T" gives
                        // 108 / 1.08 = 100, and factor "C" gives 108 - 8 = 100.
                        if (m_iepsarticuloseleccionado > 0)
                        {
                            if (tabla_articulos.Rows[0]["factorieps"].ToString() == "T")
                                m_preciosinimpuestos = tabla_articulos.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(tabla_articulos.Rows[0]["precio"].ToString()) / (1 + m_iepsarticuloseleccionado / 100) : 0;
                            else
                                if (tabla_articulos.Rows[0]["factorieps"].ToString() == "C")
                                    m_preciosinimpuestos = tabla_articulos.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(tabla_articulos.Rows[0]["precio"].ToString()) - m_iepsarticuloseleccionado : 0;
                        }
                        else
                        {
                            m_preciosinimpuestos = tabla_articulos.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(tabla_articulos.Rows[0]["precio"].ToString()) : 0;
                        }
                    }
                }
                // The price is kept with four decimals in m_precio but shown with two. For
                // example, 92.592592 becomes "92.5926" and is shown as "92.59".
                m_precio = m_preciosinimpuestos.ToString("####0.0000");
                t_precio.Text =Convert.ToDouble( m_precio).ToString("####0.00");
                m_preciomayoreo = preciomayoreo;
                t_porcentajeieps.Text = m_iepsarticuloseleccionado.ToString();
                t_porcentajeish.Text = m_ish;
            }
            else
            {
                MessageBox.Show("No existe un artículo con el código indicado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cb_descripcion.SelectedIndex = 0;
                t_codigo.Text = codigo;
            }
        }

        /// <summary>
        /// Resets only the visible stock, unit, price and discount to their defaults. m_codigo and
        /// the tax fields keep their values.
        /// </summary>
        private void LimpiaCampos()
        {
            t_existencia.Text = "";
            t_unidad.Text = "";
            t_precio.Text = "0";
            t_descuento.Text = "0";
        }

        /// <summary>
        /// Runs only when CamposValidos passes. Because m_preciosinimpuestos is taken from the
        /// two-decimal text box, the four-decimal derived value is replaced by the rounded one. If
        /// m_funcion matches neither mode, nothing is written and the dialog stays open.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (CamposValidos())
            {
                m_cantidad = t_cantidad.Text != "" ? t_cantidad.Text : "0";
                m_precio = t_precio.Text != "" ? t_precio.Text : "0";
                m_descuento = t_descuento.Text != "" ? t_descuento.Text : "0";
                m_iepsarticuloseleccionado = t_porcentajeieps.Text != "" ? Convert.ToDouble(t_porcentajeieps.Text) : 0;
                m_ish = t_porcentajeish.Text != "" ? t_porcentajeish.Text : "0";
                m_preciosinimpuestos = t_precio.Text != "" ? Convert.ToDouble(t_precio.Text) : 0;
                string sql = "";
                if (m_funcion == Globales.m_agregar)
                {
                    // folio links the row to its parent document. The retention checkboxes are
                    // stored as "1" or "0". The description is passed through
                    // function.FormatoCadenaSql, and the other text values have their quotes
                    // doubled.
                    sql = "INSERT INTO " + m_tabladetalles + " (folio,codigo, descripcion, cantidad, precio, descuento, gravado, iva, ieps, ish, retencioniva, retencionisr, unidad, cuentapredial,claveproductosat,claveunidadsat,factorieps) VALUES ('" +
                        m_folio + "','" + t_codigo.Text.Replace("'", "''") + "','" + function.FormatoCadenaSql(cb_descripcion.Text) + "','" + m_cantidad.Replace("'", "''") + "','" + m_preciosinimpuestos + "','" + m_descuento.Replace("'", "''") + "','" + m_gravado +
                        "','" + m_ivaarticulo + "','" + m_iepsarticuloseleccionado + "','" + m_ish.Replace("'", "''") + "','" + (ch_retencioniva.Checked ? "1" : "0") + "','" + (ch_retencionisr.Checked ? "1" : "0") + "','" + t_unidad.Text.Replace("'", "''") + "','" + t_cuentapredial.Text.Trim().Replace("'", "''") + "','" + m_claveproductosat.Replace("'", "''") + "','" + m_claveunidadsat.Replace("'", "''") + "','" + m_factorieps.Replace("'", "''") + "')";
                    function.ejecuta(sql);
                    DialogResult = DialogResult.OK;
                }
                else
                    if (m_funcion == Globales.m_modificar)
                    {
                        // Updates the row whose id is m_id. Code and description are not written,
                        // which matches those controls being locked in modify mode.
                        sql = "UPDATE " + m_tabladetalles + " SET cantidad='" + m_cantidad.Replace("'", "''") + "',precio='" + m_preciosinimpuestos + "',descuento='" + m_descuento.Replace("'", "''") + "',gravado='" + m_gravado + "',iva='" + m_ivaarticulo + "',ieps='" + m_iepsarticuloseleccionado + "',ish='" + m_ish.Replace("'", "''") + "',retencioniva='" + (ch_retencioniva.Checked ? "1" : "0") + "',retencionisr='" + (ch_retencionisr.Checked ? "1" : "0") + "',unidad='" + t_unidad.Text.Replace("'", "''") + "',cuentapredial='" + t_cuentapredial.Text.Trim().Replace("'", "''") + "', claveproductosat='" + m_claveproductosat.Replace("'", "''") + "', claveunidadsat='" + m_claveunidadsat.Replace("'", "''") + "', factorieps='" + m_factorieps.Replace("'", "''") + "' WHERE id=" + m_id;
                        function.ejecuta(sql);
                        DialogResult = DialogResult.OK;
                    }
            }
        }
        /// <summary>
        /// Checks run in order and stop at the first failure, showing a message and focusing the
        /// offending control. The placeholder item fails the combo check. Cuenta predial is
        /// required only for articles that need it. A quantity of zero is rejected, while a price
        /// is checked only for being blank, so a price of 0 passes.
        /// </summary>
        private bool CamposValidos()
        {
            if (t_codigo.Text.Trim() == "")
            {
                MessageBox.Show("Debe seleccionar un producto.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_codigo.Focus();
                return false;
            }
            else if (!(cb_descripcion.SelectedIndex > 0))
            {
                MessageBox.Show("Debe seleccionar un producto.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cb_descripcion.Focus();
                return false;
            }
            else if (m_llevacuentapredial && t_cuentapredial.Visible && t_cuentapredial.Text.Trim() == "")
            {
                MessageBox.Show("Debe indicar el número de la cuenta predial.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_cuentapredial.Focus();
                return false;
            }
            else if (Convert.ToDouble(t_cantidad.Text != "" ? t_cantidad.Text : "0") == 0)
            {
                MessageBox.Show("Debe indicar la cantidad.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_cantidad.Focus();
                return false;
            }
            else if (t_precio.Text.Trim() == "")
            {
                MessageBox.Show("Debe indicar el precio.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_precio.Focus();
                return false;
            }
            return true;

        }

        /// <summary>
        /// The code is normalized by function.formato_textbox before use. A blank code resets the
        /// combo to its placeholder and clears the fields. Any other code is reloaded from the
        /// database, which shows a message if it does not exist. The serial handler also calls this
        /// method.
        /// </summary>
        private void t_codigo_Leave(object sender, EventArgs e)
        {
            t_codigo.Text = function.formato_textbox(t_codigo.Text);
            if (m_tabla_articulos.Rows.Count > 0)
            {
                if (t_codigo.Text == "")
                {
                    cb_descripcion.SelectedIndex = 0;
                    LimpiaCampos();
                    
                }
                else
                {
                    CargaDatosArticulo(t_codigo.Text);
                }
            }
        }

        /// <summary>
        /// Enter moves along the chain: code, description, cuenta predial when visible, quantity,
        /// price, discount, IEPS and ISH when enabled, then Aceptar.
        /// </summary>
        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cb_descripcion.Focus();
        }

        private void cb_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (t_cuentapredial.Visible)
                    t_cuentapredial.Focus();
                else
                    t_cantidad.Focus();
            }
        }

        /// <summary>
        /// Keys other than Enter are filtered by function.SoloDecimales in quantity and price, and
        /// by SoloEnteros in discount and both percentages.
        /// </summary>
        private void t_cantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                t_precio.Focus();
            else
                function.SoloDecimales(sender, e);
        }

        private void t_precio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                t_descuento.Focus();
            else
                function.SoloDecimales(sender, e);
        }

        /// <summary>
        /// Disabled tax fields are skipped so focus does not land on a control that cannot accept
        /// it.
        /// </summary>
        private void t_descuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (t_porcentajeieps.Enabled)
                    t_porcentajeieps.Focus();
                else
                    if (t_porcentajeish.Enabled)
                        t_porcentajeish.Focus();
                    else
                        b_aceptar.Focus();
            }
            else
            {
                function.SoloEnteros(sender, e);
            }
        }

        private void t_porcentajeieps_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (t_porcentajeish.Enabled)
                    t_porcentajeish.Focus();
                else b_aceptar.Focus();
            }
            else
            {
                function.SoloEnteros(sender, e);
            }
        }

        private void t_porcentajeish_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                b_aceptar.Focus();
            else
            {
                function.SoloEnteros(sender, e);
            }
        }

        /// <summary>
        /// Each field is checked on leaving, by reference: quantity by ValidaCampoDecimal3, price
        /// by ValidaCampoDecimal, and the integer fields by ValidaCampoInt.
        /// </summary>
        private void t_cantidad_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoDecimal3(ref t_cantidad);
        }

        private void t_precio_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoDecimal(ref t_precio);
        }

        private void t_descuento_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoInt(ref t_descuento);
        }

        private void t_porcentajeieps_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoInt(ref t_porcentajeieps);
        }

        private void t_porcentajeish_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoInt(ref t_porcentajeish);
        }

        /// <summary>
        /// Asks for a price that includes taxes and works backwards to the pre-tax price. IEPS is
        /// read from the text box, so a value edited there is used. Example for a taxed article
        /// with factor "T", IVA 16 and IEPS 8: 125.28 / 1.16 = 108, then 108 / 1.08 = 100. With
        /// factor "C" the same IEPS gives 116 / 1.16 - 8 = 92.
        /// </summary>
        private void b_precioconiva_Click(object sender, EventArgs e)
        {
            formVentasArticulosAgregarPrecio f = new formVentasArticulosAgregarPrecio();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                m_iepsarticuloseleccionado = t_porcentajeieps.Text.Trim()!=""? Convert.ToDouble(t_porcentajeieps.Text):0;
                // Factor "T" and "C" remove IEPS as CargaDatosArticulo does. For any other factor
                // the rates are added, not compounded. Example: price with taxes 124, IVA 16, IEPS
                // 8 gives 124 / (1 + 0.16 + 0.08) = 100. This uses m_ivaventa rather than
                // m_ivaarticulo.
                double preciosiniva = m_gravado == "1" ? f.m_precioconimpuestos / (1 + Convert.ToDouble(m_ivaventa) * 0.01) : f.m_precioconimpuestos;
                if (m_iepsarticuloseleccionado > 0 && m_factorieps == "T")
                    m_precio = Convert.ToString(preciosiniva / (1 + m_iepsarticuloseleccionado * 0.01));
                else if (m_iepsarticuloseleccionado > 0 && m_factorieps == "C")
                    m_precio = Convert.ToString(preciosiniva - m_iepsarticuloseleccionado);
                else if(m_gravado=="1")
                    m_precio = Convert.ToString(f.m_precioconimpuestos / (1 + Convert.ToDouble(m_ivaventa) * 0.01 + m_iepsarticuloseleccionado * 0.01));
                else
                    m_precio = Convert.ToString(f.m_precioconimpuestos / (1 + m_iepsarticuloseleccionado * 0.01));
                // Only m_precio and the text box change here. The saved price is taken from
                // t_precio when Aceptar is pressed.
                t_precio.Text = Convert.ToDouble(m_precio).ToString("####0.00");
            }
        }

        /// <summary>
        /// Enter here continues the chain to the quantity field.
        /// </summary>
        private void t_cuentapredial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') t_cantidad.Focus();
        }

        /// <summary>
        /// Closing the port on form close releases it for the next use of the dialog.
        /// </summary>
        private void formVentasArticulosAgrega_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen) serialPort1.Close();
        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, and ReadLine blocks until a full line
        /// arrives. BeginInvoke moves the update onto the UI thread, where the trimmed line is
        /// treated as a typed code and looked up through t_codigo_Leave. Exceptions are ignored on
        /// both threads.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                string input = serialPort1.ReadLine();

                BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        t_codigo.Text = input.Trim();
                        if(t_codigo.Text.Trim()!="")
                            t_codigo_Leave(sender, e);
                    }
                    catch (Exception) {}
                });
            }
            catch (Exception) {}

        }
    }
}
