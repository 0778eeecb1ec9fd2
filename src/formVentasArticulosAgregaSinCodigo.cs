/*
 * A modal dialog that adds or edits one free-text detail row in the table named by
 * m_tabladetalles. The caller fills the public m_ fields before showing it. On load, modify mode
 * copies those fields into the controls, and any other mode seeds defaults. Aceptar checks the
 * description, builds thirteen values in column order and appends the folio (insert) or the
 * integer id (update). It then runs the parameterized statement and closes with OK only if that
 * call returns true. Key handlers move focus on Enter and filter characters, and Leave handlers
 * normalize the numeric boxes.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Agrega o modifica (m_funcion) un renglón sin código del documento m_folio en
    /// m_tabladetalles: texto libre con sus claves del SAT. Un renglón sin código ni unidad se
    /// imprime y se sella como continuación de la descripción del renglón anterior.
    /// </summary>
    public partial class formVentasArticulosAgregaSinCodigo : Form
    {
        /// <summary>
        /// On load this is compared with Globales.m_modificar, and on accept with
        /// Globales.m_agregar; any value other than m_agregar takes the UPDATE path.
        /// </summary>
        public string m_funcion = "";
        public string m_tipoventa = "";
        /// <summary>
        /// The IVA rate as text; it is stored in the iva column only when the taxed box is checked
        /// and the text parses, otherwise 0 is stored.
        /// </summary>
        public string m_ivaventa = "";
        /// <summary>
        /// The table name is spliced into both SQL statements as text, so it must be set before
        /// Aceptar is pressed.
        /// </summary>
        public string m_tabladetalles = "";
        public string m_folio = "";
        /// <summary>
        /// Parsed with Convert.ToInt32 only on the update path, so in modify mode it must hold
        /// integer text.
        /// </summary>
        public string m_id = "";
        /// <summary>
        /// The row values below are read only in modify mode and copied into the controls as they
        /// are.
        /// </summary>
        public string m_descripcion = "";
        public string m_unidad = "";
        public string m_cantidad = "";
        public string m_precio = "";
        public string m_descuento = "";
        public string m_causaiva = "";
        public string m_ieps = "";
        public string m_retencioniva = "";
        public string m_retencionisr = "";
        public string m_cuentapredial = "";
        public string m_claveproductosat = "";
        public string m_claveunidadsat = "";

        public formVentasArticulosAgregaSinCodigo()
        {
            InitializeComponent();
        }

        private void formVentasArticulosAgregaSinCodigo_Load(object sender, EventArgs e)
        {
            if (m_funcion == Globales.m_modificar)
            {
                t_descripcion.Text = m_descripcion;
                t_unidad.Text = m_unidad;
                t_cantidad.Text = m_cantidad;
                t_precio.Text = m_precio;
                t_descuento.Text = m_descuento;
                t_ieps.Text = m_ieps;
                t_cuentapredial.Text = m_cuentapredial;
                t_claveproductosat.Text = m_claveproductosat;
                t_claveunidadsat.Text = m_claveunidadsat;
                // El renglón llega de la lista: gravado como "Si"/"No" y las retenciones como
                // "True"/"False".
                ch_causaiva.Checked = m_causaiva == "Si";
                ch_retencioniva.Checked = m_retencioniva == "True";
                ch_retencionisr.Checked = m_retencionisr == "True";
            }
            else
            {
                // New rows start with quantity 1.000, price 0.00, discount and IEPS 0, and taxed
                // checked; both retention boxes stay unchecked.
                t_cantidad.Text = "1.000";
                t_precio.Text = "0.00";
                t_descuento.Text = "0";
                t_ieps.Text = "0";
                ch_causaiva.Checked = true;
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // A description of only spaces also fails, because it is trimmed first; the dialog
            // stays open with focus on the description.
            if (t_descripcion.Text.Trim() == "")
            {
                MessageBox.Show("Debe indicar la descripción.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_descripcion.Focus();
                return;
            }
            // For example, with the box checked an m_ivaventa of "16" gives 16, while "abc" or an
            // unchecked box gives 0.
            double m_iva = ch_causaiva.Checked && function.isDouble(m_ivaventa) ? Convert.ToDouble(m_ivaventa) : 0;
            // The order here must match the column lists of both statements. Numeric boxes pass
            // through Numero, so unparsable text such as "" becomes 0.
            object[] m_valores = { t_descripcion.Text.Trim(), Numero(t_cantidad.Text), Numero(t_precio.Text), Numero(t_descuento.Text),
                                   ch_causaiva.Checked, m_iva, Numero(t_ieps.Text), ch_retencioniva.Checked, ch_retencionisr.Checked,
                                   t_unidad.Text.Trim(), t_cuentapredial.Text.Trim(), t_claveproductosat.Text.Trim(), t_claveunidadsat.Text.Trim() };
            bool m_resultado;
            // The insert appends the folio as the fourteenth parameter; codigo and factorieps are
            // written as empty strings and ish as 0.
            if (m_funcion == Globales.m_agregar)
                m_resultado = function.ejecuta_parametros("INSERT INTO " + m_tabladetalles + " (descripcion, cantidad, precio, descuento, gravado, iva, ieps, retencioniva, retencionisr, unidad, cuentapredial, claveproductosat, claveunidadsat, folio, codigo, factorieps, ish) " +
                    "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, '', '', 0)", Agrega(m_valores, m_folio));
            else
                m_resultado = function.ejecuta_parametros("UPDATE " + m_tabladetalles + " SET descripcion=?, cantidad=?, precio=?, descuento=?, gravado=?, iva=?, ieps=?, retencioniva=?, retencionisr=?, unidad=?, cuentapredial=?, claveproductosat=?, claveunidadsat=? WHERE id=?",
                    Agrega(m_valores, Convert.ToInt32(m_id)));
            // When the statement fails, the dialog stays open with the entries intact so the user
            // can retry.
            if (m_resultado)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Returns a new array one slot longer, with m_ultimo last and m_valores left unchanged;
        /// for example, 13 values plus the folio become 14.
        /// </summary>
        private static object[] Agrega(object[] m_valores, object m_ultimo)
        {
            object[] m_todos = new object[m_valores.Length + 1];
            m_valores.CopyTo(m_todos, 0);
            m_todos[m_valores.Length] = m_ultimo;
            return m_todos;
        }

        /// <summary>
        /// Returns 0 instead of throwing when the text is not a number.
        /// </summary>
        private static double Numero(string m_texto)
        {
            return function.isDouble(m_texto) ? Convert.ToDouble(m_texto) : 0;
        }

        /// <summary>
        /// SelectNextControl moves forward by tab stops and wraps to the first control after the
        /// last one; keys other than Enter are left untouched.
        /// </summary>
        private void SiguienteConEnter(KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) SelectNextControl(ActiveControl, true, true, true, true);
        }

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e) { SiguienteConEnter(e); }
        private void t_unidad_KeyPress(object sender, KeyPressEventArgs e) { SiguienteConEnter(e); }
        private void t_cuentapredial_KeyPress(object sender, KeyPressEventArgs e) { SiguienteConEnter(e); }
        private void t_claveproductosat_KeyPress(object sender, KeyPressEventArgs e) { SiguienteConEnter(e); }
        private void t_claveunidadsat_KeyPress(object sender, KeyPressEventArgs e) { SiguienteConEnter(e); }

        /// <summary>
        /// Enter is checked first so that the character filter never sees it.
        /// </summary>
        private void t_cantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) SiguienteConEnter(e);
            else function.SoloDecimales(sender, e);
        }

        private void t_precio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) SiguienteConEnter(e);
            else function.SoloDecimales(sender, e);
        }

        /// <summary>
        /// Discount accepts whole numbers only, unlike quantity, price and IEPS.
        /// </summary>
        private void t_descuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) SiguienteConEnter(e);
            else function.SoloEnteros(sender, e);
        }

        private void t_ieps_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) SiguienteConEnter(e);
            else function.SoloDecimales(sender, e);
        }

        /// <summary>
        /// Each numeric box is normalized on leaving. Quantity uses a different routine from price
        /// and IEPS, and discount uses the integer one.
        /// </summary>
        private void t_cantidad_Leave(object sender, EventArgs e) { function.ValidaCampoDecimal3(ref t_cantidad); }
        private void t_precio_Leave(object sender, EventArgs e) { function.ValidaCampoDecimal(ref t_precio); }
        private void t_descuento_Leave(object sender, EventArgs e) { function.ValidaCampoInt(ref t_descuento); }
        private void t_ieps_Leave(object sender, EventArgs e) { function.ValidaCampoDecimal(ref t_ieps); }
    }
}
