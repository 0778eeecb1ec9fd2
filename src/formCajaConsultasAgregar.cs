/*
 * Records a new consultation, or edits one, with right- and left-eye readings (esf, cil, eje, add)
 * and observation texts for a customer picked from a combo box. The caller sets m_modifica and the
 * m_ fields before showing the form. On load the combo is filled from the clientes table and, when
 * editing, the fields are copied into the controls. guardar checks the customer and the
 * observations, then either inserts a row under a new folio or updates the row for m_folio. Both
 * save buttons call guardar and, on success, set DialogResult to OK and close; the second one
 * prints a report first. Claves is kept in step with the combo's rows, so the same index means the
 * same customer in both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCajaConsultasAgregar : Form
    {
        /// <summary>
        /// When true, guardar updates the row for m_folio and Load fills the controls from the
        /// fields below. When false, guardar generates a new folio and inserts a row.
        /// </summary>
        public bool m_modifica = false;
        /// <summary>
        /// Folio of the consultation being edited. In add mode guardar overwrites it with the new
        /// folio, which imprimir then puts on the report.
        /// </summary>
        public String m_folio = "";
        /// <summary>
        /// Copied into the read-only date box on every load, in both modes, and written to the
        /// fecha column only on insert.
        /// </summary>
        public String m_fecha = "";
        /// <summary>
        /// Compared as text with the entries of Claves. If nothing matches, the combo keeps its
        /// blank first row.
        /// </summary>
        public String m_clave = "";
        public String m_observaciones = "";
        public String m_od_esf = "";
        public String m_od_cil = "";
        public String m_od_eje = "";
        public String m_od_add = "";
        public String m_oi_esf = "";
        public String m_oi_cil = "";
        public String m_oi_eje = "";
        public String m_oi_add = "";
        public String m_observaciones1 = "";
        public String m_observaciones2 = "";
        public String m_observaciones3 = "";

        /// <summary>
        /// Customer keys as strings, parallel to the rows of m_tbclientes. Index 0 is the blank
        /// placeholder key "0", and the rest follow in the name order of the query.
        /// </summary>
        private List<string> Claves = new List<string>();
        /// <summary>
        /// Copy of the clientes table with a blank row first. It is the combo's DataSource, so its
        /// row order defines the combo indexes.
        /// </summary>
        DataTable m_tbclientes;

        public formCajaConsultasAgregar()
        {
            InitializeComponent();
        }

        //Escapa las comillas simples para usar el valor dentro de una sentencia SQL
        private static string TextoSql(string valor)
        {
            // Null becomes empty and each single quote is doubled, so a'b becomes a''b inside a
            // quoted SQL literal.
            return (valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the combo. Claves is cleared, all customers are reloaded ordered by name, and a
        /// table with the same columns (Clone copies the schema, not the rows) is built with an
        /// empty row keyed 0 at the head. Claves gets one entry per row in the same order. If an
        /// exception occurs while copying rows or binding, it is shown in a message box.
        /// </summary>
        private void LlenaCmbClientes()
        {
            Claves.Clear();
            DataTable lo_tbclientes = function.inicia("SELECT * from clientes ORDER BY nombre", "clientes");
            m_tbclientes = null;
            m_tbclientes = lo_tbclientes.Clone();
            try
            {
                DataRow row = m_tbclientes.NewRow();
                row["clave"] = 0;
                row["nombre"] = "";
                m_tbclientes.Rows.Add(row);
                Claves.Add("0");

                foreach (DataRow lo_registro in lo_tbclientes.Rows)
                {
                    // The key is stored in Claves as text, so every later lookup compares strings
                    // such as "15", not numbers.
                    m_tbclientes.ImportRow(lo_registro);                   
                    Claves.Add(lo_registro["clave"].ToString());
                }
                cb_cliente.ValueMember = "clave";
                cb_cliente.DisplayMember = "nombre";
                cb_cliente.DataSource = m_tbclientes;
                // Value 0 matches the placeholder row, so the combo starts with no customer
                // chosen, which guardar rejects.
                cb_cliente.SelectedValue = 0;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            //Cancela y cierra las ventana
            this.Close();
        }

        /// <summary>
        /// Returns true only when the database command reports success. A combo index of 0 (the
        /// blank row) or -1 (nothing selected) fails the check and sends focus to the key box. The
        /// customer key written is Claves at the combo index, which relies on Claves matching the
        /// combo rows.
        /// </summary>
        private bool guardar()
        {
            if (cb_cliente.SelectedIndex <= 0)
            {
                MessageBox.Show("Debe seleccionar un cliente.", Globales.titulo_mensaje);
                t_clave_cliente.Focus();
                return false;
            }

            // Only the main observations are required. The eye readings and the three short
            // observation lines may be empty and are stored as empty strings.
            if (t_observaciones.Text == "")
            {
                MessageBox.Show("Debe proporcionar las observaciones.", Globales.titulo_mensaje);
                t_observaciones.Focus();
                return false;
            }

            // The new folio is stored in m_folio before the insert runs, so m_folio holds the
            // attempted number whether or not the insert succeeds.
            if (!m_modifica)//Si es Agregar se genera un nuevo folio
            {
                DataTable tbID = function.inicia("SELECT MAX(folio) AS id FROM consultas", "consultas");
                // New folio is MAX(folio)+1, with an empty MAX (no rows yet) read as 0, so the
                // first consultation gets folio 1. The maximum folio is read as a 64-bit integer,
                // so the numbering range is not bounded by a short.
                if (tbID.Rows.Count > 0) m_folio = (Convert.ToInt64((tbID.Rows[0]["id"].ToString() != "") ? tbID.Rows[0]["id"].ToString() : "0") + 1).ToString(); else m_folio = "1";
                // Besides the form fields, the insert stores the global shift number, the current
                // local time formatted by DateTime.ToString, and the user name. Text values go
                // through TextoSql, while the folio and the customer key are written unquoted as
                // numbers.
                if (!function.ejecuta("INSERT INTO consultas (folio, fecha, clave, observaciones, od_esf, od_cil, od_eje, od_add, oi_esf, oi_cil, oi_eje, oi_add, observaciones1, observaciones2, observaciones3, turno, fechasistema, usuario) VALUES (" + m_folio + ", '" + TextoSql(t_fecha.Text) + "', " +
                    Claves[cb_cliente.SelectedIndex] + ", '" + TextoSql(t_observaciones.Text) + "', '" + TextoSql(t_od_esf.Text) + "', '" + TextoSql(t_od_cil.Text) + "', '" + TextoSql(t_od_eje.Text) + "', '" + TextoSql(t_od_add.Text) + "', '" + TextoSql(t_oi_esf.Text) + "', '" + TextoSql(t_oi_cil.Text) + "', '" + TextoSql(t_oi_eje.Text) + "', '" + TextoSql(t_oi_add.Text) + "', '" +
                    TextoSql(t_observaciones1.Text) + "', '" + TextoSql(t_observaciones2.Text) + "', '" + TextoSql(t_observaciones3.Text) + "', " + Globales.mp_turno + ", '" + DateTime.Now.ToString() + "', '" + Globales.mp_usuario + "')")) return false;
                else return true;
            }
            else//Si es Modificar se utiliza el folio Actual
            {
                // Rewrites the customer, the observations and all eye readings for the row with
                // folio m_folio. Fecha, shift, system date and user keep their inserted values.
                if (!function.ejecuta("UPDATE consultas SET clave = " + 
                    Claves[cb_cliente.SelectedIndex] + ", observaciones = '" + TextoSql(t_observaciones.Text) + "', " +
                    "od_esf = '" + TextoSql(t_od_esf.Text) + "', od_cil='" + TextoSql(t_od_cil.Text) + "', od_add= '" + TextoSql(t_od_add.Text) + 
                    "', od_eje= '" + TextoSql(t_od_eje.Text) + "', " +
                    "oi_esf = '" + TextoSql(t_oi_esf.Text) + "', oi_cil = '" + TextoSql(t_oi_cil.Text) + "', oi_eje = '" + TextoSql(t_oi_eje.Text) + "', oi_add = '" + TextoSql(t_oi_add.Text) +
                    "', observaciones1 = '" + TextoSql(t_observaciones1.Text) + "', observaciones2 = '" + TextoSql(t_observaciones2.Text) + "', observaciones3 = '" + TextoSql(t_observaciones3.Text) +
                    "' WHERE folio = " + m_folio))
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Loads company data, then opens rvConsulta.rdlc modally with eleven parameters taken from
        /// globals and from the controls. The report therefore shows what is on screen, not a fresh
        /// read from the database.
        /// </summary>
        private void imprimir()
        {
            function.CargaDatosEmpresa();
            //Cargamos el visor de reportes con el ticket
            formVisorReporte lo_visor = new formVisorReporte();
            lo_visor.m_nomreporte = "rvConsulta.rdlc";
            lo_visor.m_datasetreporte = "DataSet1";

            //armamos la dirección de salida
            string Domicilio = "";
            // Joins the address parts with single spaces and skips empty ones. For example, street
            // "Main", empty reference, exterior number "12" and postal code "34000" give "Main 12
            // C.P. 34000".
            Domicilio = Globales.m_calleemisor + (Globales.m_referenciaemisor != "" ? " " + Globales.m_referenciaemisor : "") +
                (Globales.m_numexterioremisor != "" ? " " + Globales.m_numexterioremisor : "") + (Globales.m_numinterioremisor != "" ? " " + Globales.m_numinterioremisor : "") +
                (Globales.m_coloniaemisor != "" ? " " + Globales.m_coloniaemisor : "") + (Globales.m_localidademisor != "" ? " " + Globales.m_localidademisor : "") +
                (Globales.m_cpemisor != "" ? " C.P. " + Globales.m_cpemisor : "");
            //previo a pasar los parámetros verificamos el logo
            lo_visor.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[11];
            lo_visor.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.mp_empresa);
            lo_visor.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Propietario", Globales.mp_propietario);
            lo_visor.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Servicios", Globales.mp_servicios);
            lo_visor.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Domicilio", Domicilio);
            lo_visor.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("Folio", m_folio);
            lo_visor.m_parametros[5] = new Microsoft.Reporting.WinForms.ReportParameter("Fecha", t_fecha.Text);
            lo_visor.m_parametros[6] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteNombre", cb_cliente.Text);
            lo_visor.m_parametros[7] = new Microsoft.Reporting.WinForms.ReportParameter("Observaciones", t_observaciones.Text);
            lo_visor.m_parametros[8] = new Microsoft.Reporting.WinForms.ReportParameter("Telefono", (Globales.mp_telefono != "") ? "Teléfono: " + Globales.mp_telefono : "");
            lo_visor.m_parametros[9] = new Microsoft.Reporting.WinForms.ReportParameter("RutaLogo", (Globales.m_logo != null) ? "file:///" + Globales.m_rutaLogo : "");
            string Cedula = "";
            // The comma and space are added only when the first number is present. With only the
            // specialty number, the text starts with its label; with neither number, it is empty.
            Cedula = (Globales.mp_cedulaprofesional != "") ? "Cédula profesional: " + Globales.mp_cedulaprofesional : "";
            if (Cedula != "") Cedula = Cedula + ", ";
            Cedula = Cedula + ((Globales.mp_cedulaespecialidad != "") ? "Cédula de especialidad: " + Globales.mp_cedulaespecialidad : "");
            lo_visor.m_parametros[10] = new Microsoft.Reporting.WinForms.ReportParameter("CedulaProfesional", Cedula);
            lo_visor.ShowDialog();
        }

        /// <summary>
        /// If guardar fails, the form stays open so the user can correct the field that received
        /// focus.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            //Guardamos los datos del registro proporcionado
            if (guardar())
            {
                this.DialogResult = DialogResult.OK;//Importante regresar
                this.Close();
            }
        }

        /// <summary>
        /// The combo must be filled before m_clave is looked up in Claves. The date is shown in
        /// both modes because t_fecha is read-only and is the source of the inserted date.
        /// </summary>
        private void formCajaConsultasAgregar_Load(object sender, EventArgs e)
        {
            //Función de carga
            LlenaCmbClientes();//Llenamos el combo de clientes
            //Verificamos si se trata de una modificación para cargar la información
            t_fecha.Text = m_fecha;
            if (m_modifica)
            {
                // If the stored key is no longer among the customers, the blank row stays selected
                // and saving will ask for a customer.
                if (Claves.Contains(m_clave)) cb_cliente.SelectedIndex = Claves.IndexOf(m_clave);
                t_observaciones.Text = m_observaciones;
                t_od_esf.Text = m_od_esf;
                t_od_cil.Text = m_od_cil;
                t_od_eje.Text = m_od_eje;
                t_od_add.Text = m_od_add;
                t_oi_esf.Text = m_oi_esf;
                t_oi_cil.Text = m_oi_cil;
                t_oi_eje.Text = m_oi_eje;
                t_oi_add.Text = m_oi_add;
                t_observaciones1.Text = m_observaciones1;
                t_observaciones2.Text = m_observaciones2;
                t_observaciones3.Text = m_observaciones3;
            }
        }

        /// <summary>
        /// Selects the combo row whose key equals the text in the key box. If no key matches and
        /// the combo has rows, it shows an error, then sets the index to -1 and back. Going back to
        /// the old index fires SelectedIndexChanged, which rewrites the key box with the current
        /// customer's key, and focus returns to the key box.
        /// </summary>
        private void BuscarCliente()
        {
            if (Claves.Contains(t_clave_cliente.Text))
            {
                cb_cliente.SelectedIndex = Claves.IndexOf(t_clave_cliente.Text);
            }
            else
            {
                if (cb_cliente.Items.Count > 0)
                {
                    MessageBox.Show("Error: no existe un registro con la clave indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    int li_indice_clientes = cb_cliente.SelectedIndex;
                    cb_cliente.SelectedIndex = -1;
                    cb_cliente.SelectedIndex = li_indice_clientes;
                    t_clave_cliente.Focus();
                }
            }
        }

        /// <summary>
        /// Proposes the next customer key and opens the customer form modally, then reads the
        /// result from the shared Globales.mp_clientes array. Entries 0 (key) and 1 (name) must
        /// both be non-empty before anything is saved. On success the combo is refilled and the new
        /// key is selected through the key box and BuscarCliente.
        /// </summary>
        private void b_agregar_cliente_Click(object sender, EventArgs e)
        {
            //Agregar clientes
            DataTable tbclave = function.inicia("SELECT MAX(clave) AS id FROM clientes", "clientes");
            String lp_clave = "";
            // Same MAX+1 rule as the folio: an empty customers table yields key 1, and the maximum
            // is read as a 64-bit integer, so the key is not bounded by a short.
            if (tbclave.Rows.Count > 0) lp_clave = (Convert.ToInt64((tbclave.Rows[0]["id"].ToString() != "") ? tbclave.Rows[0]["id"].ToString() : "0") + 1).ToString(); else lp_clave = "1";

            formCatalogosClientesAgrega formNuevo = new formCatalogosClientesAgrega();
            formNuevo.mp_titulo = "Datos del cliente";
            formNuevo.mp_clave = lp_clave;
            formNuevo.ShowDialog();

            //En caso de que se haya mandado información
            if (Globales.mp_clientes[0] != "" && Globales.mp_clientes[1] != "")
            {
                Conexion cnn = new Conexion();
                //mandamos los parámetros
                if (!cnn.guarda_dato_grilla("SELECT clave FROM clientes ORDER BY clave", "INSERT INTO clientes (clave, nombre, nombre2, calle, colonia, localidad, estado, telefono, telefono2, cp, rfc, mail, web) VALUES ('" +
                    TextoSql(Globales.mp_clientes[0]) + "', '" + TextoSql(Globales.mp_clientes[1]) + "', '" + TextoSql(Globales.mp_clientes[2]) + "', '" + TextoSql(Globales.mp_clientes[3]) + "', '" +
                    TextoSql(Globales.mp_clientes[4]) + "', '" + TextoSql(Globales.mp_clientes[5]) + "', '" + TextoSql(Globales.mp_clientes[6]) + "', '" + TextoSql(Globales.mp_clientes[7]) + "', '" +
                    TextoSql(Globales.mp_clientes[8]) + "', '" + TextoSql(Globales.mp_clientes[9]) + "', '" + TextoSql(Globales.mp_clientes[10]) + "', '" + TextoSql(Globales.mp_clientes[11]) + "', '" +
                    TextoSql(Globales.mp_clientes[12]) + "')", Globales.mp_clientes[0], "clientes", "clave"))
                {
                    //si fue exitoso regeneramos la grilla y seleccionamos la clave nueva
                    m_tbclientes.Rows.Clear();
                    // The rows are cleared and the reference dropped before LlenaCmbClientes
                    // builds a new table and binds it to the combo again.
                    m_tbclientes.AcceptChanges();
                    m_tbclientes = null;
                    LlenaCmbClientes();
                    // Because of the name order, the new customer's combo index is not known in
                    // advance, so its key is put in the key box for BuscarCliente to look up.
                    if (cb_cliente.Items.Count > 0) t_clave_cliente.Text = Globales.mp_clientes[0];
                    BuscarCliente();
                }
                //limpiamos la estructura para evitar errores
                for (int li_var = 0; li_var < 12; li_var++) Globales.mp_clientes[li_var] = "";
            }
        }

        /// <summary>
        /// Prints only after a successful save, so the report carries the folio just stored.
        /// ShowDialog blocks, so the form closes only after the report viewer is dismissed.
        /// </summary>
        private void b_guardareimprimir_Click(object sender, EventArgs e)
        {
            //Guardarmos e imprimos
            if(guardar())
            {
                imprimir();
                this.DialogResult = DialogResult.OK;//Importante regresar
                this.Close();
            }
        }

        /// <summary>
        /// Enter moves focus along a fixed chain: key box, combo, observations. The eye fields go
        /// esf, cil, eje, add for the right eye, then the same for the left eye, then the three
        /// observation lines and finally the save-and-print button.
        /// </summary>
        private void t_clave_cliente_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) cb_cliente.Focus();
        }

        private void t_clave_cliente_Leave(object sender, EventArgs e)
        {
            // Leaving the key box with nothing selected falls back to the blank row; the typed key
            // is not looked up here.
            if (cb_cliente.SelectedIndex < 0) cb_cliente.SelectedIndex = 0;
        }

        private void cb_cliente_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_observaciones.Focus();
        }

        private void t_observaciones_Leave(object sender, EventArgs e)
        {
            // Each text field is passed through function.formato_textbox when it loses focus, so
            // the value saved is the formatted one.
            t_observaciones.Text = function.formato_textbox(t_observaciones.Text);
        }

        private void cb_cliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bounds check skips the -1 index that occurs while nothing is selected, as
            // BuscarCliente causes briefly.
            if (cb_cliente.SelectedIndex >= 0 && cb_cliente.SelectedIndex < Claves.Count)
                t_clave_cliente.Text = Claves[cb_cliente.SelectedIndex];
        }

        private void t_od_esf_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_od_cil.Focus();
        }

        private void t_od_cil_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_od_eje.Focus();
        }

        private void t_od_eje_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_od_add.Focus();
        }

        private void t_oi_esf_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_oi_cil.Focus();
        }

        private void t_oi_cil_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_oi_eje.Focus();
        }

        private void t_oi_eje_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_oi_add.Focus();
        }

        private void t_observaciones1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_observaciones2.Focus();
        }

        private void t_observaciones2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_observaciones3.Focus();
        }

        private void t_observaciones3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The last observation line sends focus to the save-and-print button rather than to
            // Guardar.
            if ('\r' == e.KeyChar) b_guardareimprimir.Focus();
        }

        private void t_od_esf_Leave(object sender, EventArgs e)
        {
            t_od_esf.Text = function.formato_textbox(t_od_esf.Text);
        }

        private void t_od_cil_Leave(object sender, EventArgs e)
        {
            t_od_cil.Text = function.formato_textbox(t_od_cil.Text);
        }

        private void t_od_eje_Leave(object sender, EventArgs e)
        {
            t_od_eje.Text = function.formato_textbox(t_od_eje.Text);
        }

        private void t_oi_esf_Leave(object sender, EventArgs e)
        {
            t_oi_esf.Text = function.formato_textbox(t_oi_esf.Text);
        }

        private void t_oi_cil_Leave(object sender, EventArgs e)
        {
            t_oi_cil.Text = function.formato_textbox(t_oi_cil.Text);
        }

        private void t_oi_eje_Leave(object sender, EventArgs e)
        {
            t_oi_eje.Text = function.formato_textbox(t_oi_eje.Text);
        }

        private void t_observaciones1_Leave(object sender, EventArgs e)
        {
            t_observaciones1.Text = function.formato_textbox(t_observaciones1.Text);
        }

        private void t_observaciones2_Leave(object sender, EventArgs e)
        {
            t_observaciones2.Text = function.formato_textbox(t_observaciones2.Text);
        }

        private void t_observaciones3_Leave(object sender, EventArgs e)
        {
            t_observaciones3.Text = function.formato_textbox(t_observaciones3.Text);
        }

        private void t_od_add_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The right eye's add field leads to the left eye's esf field, crossing from one group
            // box to the other.
            if ('\r' == e.KeyChar) t_oi_esf.Focus();
        }

        private void t_od_add_Leave(object sender, EventArgs e)
        {
            t_od_add.Text = function.formato_textbox(t_od_add.Text);
        }

        private void t_oi_add_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The left eye's add field leads to the first short observation line.
            if ('\r' == e.KeyChar) t_observaciones1.Focus();
        }

        private void t_oi_add_Leave(object sender, EventArgs e)
        {
            t_oi_add.Text = function.formato_textbox(t_oi_add.Text);
        }
    }
}
