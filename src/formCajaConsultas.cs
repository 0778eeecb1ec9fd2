/*
 * Shows consultation records in three read-only grids, one per tab: those dated Globales.mp_fecha,
 * those of a client chosen in a combo, and those of a chosen year and month. Every tab change and
 * every combo selection change calls ListaRegistros, which reads TabPrincipal.SelectedIndex,
 * builds a query over consultas left-joined to clientes and rebinds only that tab's grid. Load
 * must build the grid columns before filling the combos, because filling them raises the selection
 * events that run the first query. Double-clicking a row asks for unlocking through
 * formDesbloquear and then opens formCajaConsultasAgregar in edit mode. The reprint button sends
 * the current row of the visible tab to a report viewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;     // Conexión con reportes

namespace TeldaLor
{
    public partial class formCajaConsultas : Form
    {
        /// <summary>
        /// Clients table bound to cb_cliente; its clave column supplies the combo's SelectedValue,
        /// which the client tab's query filters on.
        /// </summary>
        private DataTable m_tabla_cliente;

        public formCajaConsultas()
        {
            InitializeComponent();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void b_nueva_compra_Click(object sender, EventArgs e)
        {
            // Opens the entry form in add mode with the business date converted by
            // function.fechacorta; the list is reloaded only when the form closes with OK, so
            // cancelling leaves the grid as it was.
            formCajaConsultasAgregar f_m = new formCajaConsultasAgregar();
            f_m.m_fecha = function.fechacorta(Globales.mp_fecha);
            f_m.ShowDialog();
            if (f_m.DialogResult == DialogResult.OK)
                ListaRegistros();
        }

        /// <summary>
        /// Adds the same 17 bound columns to any of the three grids. Each DataPropertyName equals a
        /// column name returned by the SELECT in ListaRegistros (consultas.clave and
        /// clientes.nombre arrive as clave and nombre), so the grid binds to these columns instead
        /// of generating its own. Renaming either side breaks the binding and also the Cells["..."]
        /// lookups by Name in modifica and imprimir.
        /// </summary>
        private void crea_columnas(ref DataGridView GridRecibido)
        {
            GridRecibido.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Display order comes from the AddRange list at the end, not from the SELECT order, so
            // turno shows last even though the query returns it sixth.
            DataGridViewTextBoxColumn folio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn fecha = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn clave = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn nombre = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn observaciones = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn od_esf = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn od_cil = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn od_eje = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn od_add = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn oi_esf = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn oi_cil = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn oi_eje = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn oi_add = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn observaciones1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn observaciones2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn observaciones3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn turno = new DataGridViewTextBoxColumn();
            //
            // folio
            //
            folio.Name = "folio";
            folio.DataPropertyName = "folio";
            folio.HeaderText = "Folio";
            folio.Width = 75;
            // Every visible column is NotSortable, so header clicks never reorder the rows and the
            // query's folio-descending order stays on screen.
            folio.SortMode = DataGridViewColumnSortMode.NotSortable;
            folio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //
            // fecha
            //
            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Fecha";
            fecha.Width = 90;
            // This format only takes effect when the bound value is a date; a text value is shown
            // as it arrives.
            fecha.DefaultCellStyle.Format = "dd/MMM/yyyy";
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // clave
            //
            clave.Name = "clave";
            clave.DataPropertyName = "clave";
            // Hidden but still bound, this column carries the client key that modifica passes to
            // the edit form.
            clave.Visible = false;
            //
            // nombre
            //
            nombre.Name = "nombre";
            nombre.DataPropertyName = "nombre";
            nombre.HeaderText = "Cliente";
            nombre.Width = 300;
            nombre.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // observaciones
            //
            observaciones.Name = "observaciones";
            observaciones.DataPropertyName = "observaciones";
            observaciones.HeaderText = "Observaciones";
            observaciones.Width = 400;
            observaciones.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // od_esf
            //
            od_esf.Name = "od_esf";
            od_esf.DataPropertyName = "od_esf";
            od_esf.HeaderText = "od_esf";
            od_esf.Width = 70;
            od_esf.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // od_cil
            //
            od_cil.Name = "od_cil";
            od_cil.DataPropertyName = "od_cil";
            od_cil.HeaderText = "od_cil";
            od_cil.Width = 70;
            od_cil.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // od_eje
            //
            od_eje.Name = "od_eje";
            od_eje.DataPropertyName = "od_eje";
            od_eje.HeaderText = "od_eje";
            od_eje.Width = 70;
            od_eje.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // od_add
            //
            od_add.Name = "od_add";
            od_add.DataPropertyName = "od_add";
            od_add.HeaderText = "od_add";
            od_add.Width = 70;
            od_add.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // oi_esf
            //
            oi_esf.Name = "oi_esf";
            oi_esf.DataPropertyName = "oi_esf";
            oi_esf.HeaderText = "oi_esf";
            oi_esf.Width = 70;
            oi_esf.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // oi_cil
            //
            oi_cil.Name = "oi_cil";
            oi_cil.DataPropertyName = "oi_cil";
            oi_cil.HeaderText = "oi_cil";
            oi_cil.Width = 70;
            oi_cil.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // oi_eje
            //
            oi_eje.Name = "oi_eje";
            oi_eje.DataPropertyName = "oi_eje";
            oi_eje.HeaderText = "oi_eje";
            oi_eje.Width = 70;
            oi_eje.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // oi_add
            //
            oi_add.Name = "oi_add";
            oi_add.DataPropertyName = "oi_add";
            oi_add.HeaderText = "oi_add";
            oi_add.Width = 70;
            oi_add.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // observaciones1
            //
            observaciones1.Name = "observaciones1";
            observaciones1.DataPropertyName = "observaciones1";
            observaciones1.HeaderText = "Observaciones1";
            observaciones1.Width = 150;
            observaciones1.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // observaciones2
            //
            observaciones2.Name = "observaciones2";
            observaciones2.DataPropertyName = "observaciones2";
            observaciones2.HeaderText = "Observaciones2";
            observaciones2.Width = 150;
            observaciones2.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // observaciones3
            //
            observaciones3.Name = "observaciones3";
            observaciones3.DataPropertyName = "observaciones3";
            observaciones3.HeaderText = "Observaciones3";
            observaciones3.Width = 150;
            observaciones3.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // turno
            //
            turno.Name = "turno";
            turno.DataPropertyName = "turno";
            turno.HeaderText = "Turno";
            turno.Width = 70;
            turno.SortMode = DataGridViewColumnSortMode.NotSortable;

            // 
            // Se abre el grid en forma de columnas
            // 
            GridRecibido.Columns.AddRange(new DataGridViewColumn[] {folio, fecha, clave, nombre, observaciones,
                                                                    od_esf, od_cil, od_eje, od_add,
                                                                    oi_esf, oi_cil, oi_eje, oi_add,
                                                                    observaciones1, observaciones2, observaciones3, turno});
        }

        /// <summary>
        /// Reloads the grid of the selected tab only; the other two grids keep what they last
        /// showed until their tab is selected again. All three queries share one column list and
        /// sort by folio descending, so the highest folio is on top; only the WHERE clause and the
        /// name passed to function.inicia differ.
        /// </summary>
        private void ListaRegistros()
        {
            string m_orden = "";
            DataTable mitabla;
            if (this.TabPrincipal.SelectedIndex == 0)
            {
                // Tab 0: consultations whose fecha equals Globales.mp_fecha; the # signs delimit a
                // date literal as in Access-style SQL.
                m_orden = @"SELECT folio, fecha, consultas.clave, clientes.nombre, consultas.observaciones, consultas.turno, od_esf, od_cil, od_eje, od_add, oi_esf, oi_cil, oi_eje, oi_add, observaciones1, observaciones2, observaciones3 " + 
                    "FROM consultas " + 
                    "LEFT JOIN clientes ON(clientes.clave = consultas.clave) " + 
                    "WHERE fecha = #" + function.fecha_normal(Globales.mp_fecha) + "# "+ 
                    "ORDER BY folio DESC";
                mitabla = function.inicia(m_orden, "hoy");
                this.GridVentasHoy.DataSource = mitabla;
            }
            else if (this.TabPrincipal.SelectedIndex == 1)
            {
                // Tab 1: consultations of the selected client; with no selection (SelectedIndex
                // -1, as with an empty clients table) the filter falls back to clave 0.
                m_orden = @"SELECT folio, fecha, consultas.clave, clientes.nombre, consultas.observaciones, consultas.turno, od_esf, od_cil, od_eje, od_add, oi_esf, oi_cil, oi_eje, oi_add, observaciones1, observaciones2, observaciones3 " +
                    "FROM consultas " +
                    "LEFT JOIN clientes ON(clientes.clave = consultas.clave) " +
                    "WHERE consultas.clave=" + (this.cb_cliente.SelectedIndex >= 0 ? this.cb_cliente.SelectedValue.ToString() : "0") + " "+
                    "ORDER BY folio DESC"; 
                mitabla = function.inicia(m_orden, "nombre");
                this.GridVentasCliente.DataSource = mitabla;
            }
            else if (this.TabPrincipal.SelectedIndex == 2)
            {
                // Tab 2: the year comes from the combo text and the month from the position in
                // cb_mes plus one, so the first month name gives MONTH(fecha) = 1 and the fifth
                // gives MONTH(fecha) = 5.
                m_orden = @"SELECT folio, fecha, consultas.clave, clientes.nombre, consultas.observaciones, consultas.turno, od_esf, od_cil, od_eje, od_add, oi_esf, oi_cil, oi_eje, oi_add, observaciones1, observaciones2, observaciones3 " +
                    "FROM consultas " +
                    "LEFT JOIN clientes ON(clientes.clave = consultas.clave) " +
                    "WHERE YEAR(fecha)="+this.cb_anio.Text+" AND MONTH(fecha) = " + (this.cb_mes.SelectedIndex+1)+ " "+
                    "ORDER BY folio DESC";
                mitabla = function.inicia(m_orden, "mes");
                this.GridVentasMes.DataSource = mitabla;
            }
        }

        /// <summary>
        /// Columns are created first because filling the combos below raises SelectedIndexChanged,
        /// and so ListaRegistros, while tab 0 is still selected; that is what fills today's grid
        /// when the form opens.
        /// </summary>
        private void formCajaConsultas_Load(object sender, EventArgs e)
        {
            crea_columnas(ref GridVentasHoy);
            crea_columnas(ref GridVentasCliente);
            crea_columnas(ref GridVentasMes);
            LLenaCmbClientes();
            LlenaCmbAnioMes();
        }

        private void LLenaCmbClientes()
        {
            // The query runs outside the try block, so only the binding steps below are covered by
            // the message box.
            m_tabla_cliente = function.inicia("SELECT clave, nombre FROM clientes ORDER BY nombre, clave", "clientes");
            try
            {
                // ValueMember and DisplayMember are set before DataSource, so the
                // SelectedIndexChanged raised by binding already finds SelectedValue holding the
                // clave rather than the whole row, which the client query needs.
                cb_cliente.ValueMember = "clave";
                cb_cliente.DisplayMember = "nombre";
                cb_cliente.DataSource = m_tabla_cliente;
            }
            catch (Exception e)
            {
                // A binding error is shown with the application title and a stop icon; the form
                // keeps running with the combo unfilled.
                MessageBox.Show(e.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Fills the year combo with the current year and the ten before it, newest first (for year
        /// Y: Y, Y-1 … Y-10, 11 entries), and the month combo with the names in Globales.mp_meses,
        /// which must hold at least 12 entries. Both then start on today's year and month.
        /// </summary>
        private void LlenaCmbAnioMes()
        {
            for (int anio = DateTime.Today.Year; anio > DateTime.Today.Year - 11; anio--)
            {
                cb_anio.Items.Add(anio);
            }
            // Both combos are DropDownList, so assigning Text selects the matching item, which
            // raises SelectedIndexChanged and reloads the selected tab.
            cb_anio.Text = DateTime.Today.Year.ToString();
            for (int mes = 0; mes < 12; mes++)
                cb_mes.Items.Add(Globales.mp_meses[mes]);
            // Month - 1 turns the 1-based month into the 0-based index of mp_meses; in month 1
            // this selects mp_meses[0], which ListaRegistros turns back into MONTH(fecha) = 1.
            cb_mes.Text = Globales.mp_meses[DateTime.Today.Month - 1];
        }

        /// <summary>
        /// Each combo handler, like the tab handler, just reloads; ListaRegistros decides from the
        /// selected tab which grid and filter apply.
        /// </summary>
        private void cb_cliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListaRegistros();
        }

        private void cb_anio_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListaRegistros();
        }

        private void cb_mes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListaRegistros();
        }

        private void TabPrincipal_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListaRegistros();
        }

        /// <summary>
        /// Copies the row's cell values as strings into the edit form and opens it in modify mode;
        /// cells are looked up by the column Names set in crea_columnas. Database nulls arrive as
        /// DBNull, whose ToString is an empty string, so empty fields reach the form as "". turno
        /// is shown in the grid but is not passed to the form.
        /// </summary>
        private void modifica(DataGridViewRow m_fila)
        {
            formCajaConsultasAgregar f_m = new formCajaConsultasAgregar();
            f_m.m_modifica = true;
            //
            // Se asignan los valores a la forma
            //
            f_m.m_folio = m_fila.Cells["folio"].Value.ToString();
            f_m.m_fecha = m_fila.Cells["fecha"].Value.ToString();
            f_m.m_clave = m_fila.Cells["clave"].Value.ToString();
            f_m.m_observaciones = m_fila.Cells["observaciones"].Value.ToString();
            f_m.m_od_esf = m_fila.Cells["od_esf"].Value.ToString();
            f_m.m_od_cil = m_fila.Cells["od_cil"].Value.ToString();
            f_m.m_od_eje = m_fila.Cells["od_eje"].Value.ToString();
            f_m.m_od_add = m_fila.Cells["od_add"].Value.ToString();
            f_m.m_oi_esf = m_fila.Cells["oi_esf"].Value.ToString();
            f_m.m_oi_cil = m_fila.Cells["oi_cil"].Value.ToString();
            f_m.m_oi_eje = m_fila.Cells["oi_eje"].Value.ToString();
            f_m.m_oi_add = m_fila.Cells["oi_add"].Value.ToString();
            f_m.m_observaciones1 = m_fila.Cells["observaciones1"].Value.ToString();
            f_m.m_observaciones2 = m_fila.Cells["observaciones2"].Value.ToString();
            f_m.m_observaciones3 = m_fila.Cells["observaciones3"].Value.ToString();
            //
            // Se abre la forma con los datos cargados
            //
            f_m.ShowDialog();
            // Only an OK result reloads the selected tab's grid so the stored values are shown
            // again.
            if (f_m.DialogResult == DialogResult.OK)
                ListaRegistros();
        }

        /// <summary>
        /// Editing from a grid needs at least one row and an OK from formDesbloquear; the edit then
        /// applies to CurrentRow, the row holding the current cell.
        /// </summary>
        private void GridVentasHoy_DoubleClick(object sender, EventArgs e)
        {
            if (GridVentasHoy.RowCount > 0)
            {
                formDesbloquear f_d = new formDesbloquear();
                f_d.ShowDialog();
                if (f_d.DialogResult == DialogResult.OK)
                {
                    System.Windows.Forms.DataGridViewRow m_fila = this.GridVentasHoy.CurrentRow;
                    modifica(m_fila);
                }
            }
        }
        /// <summary>
        /// Same unlock-then-edit sequence for the client tab's grid.
        /// </summary>
        private void GridVentasCliente_DoubleClick(object sender, EventArgs e)
        {
            if (GridVentasCliente.RowCount > 0)
            {
                formDesbloquear f_d = new formDesbloquear();
                f_d.ShowDialog();
                if (f_d.DialogResult == DialogResult.OK)
                {
                    System.Windows.Forms.DataGridViewRow m_fila = this.GridVentasCliente.CurrentRow;
                    modifica(m_fila);
                }
            }
        }
        /// <summary>
        /// Same unlock-then-edit sequence for the month tab's grid.
        /// </summary>
        private void GridVentasMes_DoubleClick(object sender, EventArgs e)
        {
            if (GridVentasMes.RowCount > 0) 
            {
                formDesbloquear f_d = new formDesbloquear();
                f_d.ShowDialog();
                if (f_d.DialogResult == DialogResult.OK)
                {
                    System.Windows.Forms.DataGridViewRow m_fila = this.GridVentasMes.CurrentRow;
                    modifica(m_fila);
                }
            }
        }
        /// <summary>
        /// Builds the parameters for the local report rvConsulta.rdlc with data set DataSet1 from
        /// business data in Globales and from the chosen row, then opens the viewer.
        /// </summary>
        private void imprimir(DataGridViewRow m_fila)
        {
            // Called before any Globales business field is read below, so the header parameters
            // use what it loads.
            function.CargaDatosEmpresa();

            formVisorReporte f_m = new formVisorReporte();
            f_m.m_nomreporte = "rvConsulta.rdlc";
            f_m.m_datasetreporte = "DataSet1";
            string m_direccion = "";
            // Street first, then each non-empty part prefixed by a space and the postal code
            // prefixed by " C.P. "; with street A, outer number N, postal code P and the other
            // parts empty the result is "A N C.P. P".
            m_direccion = Globales.m_calleemisor
                   + (Globales.m_referenciaemisor != "" ? " " + Globales.m_referenciaemisor : "")
                   + (Globales.m_numexterioremisor != "" ? " " + Globales.m_numexterioremisor : "")
                   + (Globales.m_numinterioremisor != "" ? " " + Globales.m_numinterioremisor : "")
                   + (Globales.m_coloniaemisor != "" ? " " + Globales.m_coloniaemisor : "")
                   + (Globales.m_localidademisor != "" ? " " + Globales.m_localidademisor : "")
                   + (Globales.m_cpemisor != "" ? " C.P. " + Globales.m_cpemisor : "");

            // Exactly 11 slots, filled 0 through 10; adding a parameter means enlarging the array
            // as well as filling the new slot.
            f_m.m_parametros = new ReportParameter[11];
            // 
            // Parámetros para el encabezado de datos del negocio
            // 
            f_m.m_parametros[0] = new ReportParameter("Empresa", Globales.mp_empresa);
            f_m.m_parametros[1] = new ReportParameter("Propietario", Globales.mp_propietario);
            f_m.m_parametros[2] = new ReportParameter("Servicios", Globales.mp_servicios);
            f_m.m_parametros[3] = new ReportParameter("Domicilio", m_direccion);
            f_m.m_parametros[4] = new ReportParameter("Folio", m_fila.Cells["folio"].Value.ToString());
            f_m.m_parametros[5] = new ReportParameter("Fecha", function.fechacorta(m_fila.Cells["fecha"].Value.ToString()));
            f_m.m_parametros[6] = new ReportParameter("ClienteNombre", m_fila.Cells["nombre"].Value.ToString());
            f_m.m_parametros[7] = new ReportParameter("Observaciones", m_fila.Cells["observaciones"].Value.ToString());
            // An empty string is passed when there is no phone, so the slot always holds a value
            // and the label only appears with data.
            f_m.m_parametros[8] = new ReportParameter("Telefono", Globales.mp_telefono != "" ? "Teléfono: " + Globales.mp_telefono : "");
            // The logo path is turned into a file URI only when Globales.m_logo is set; otherwise
            // an empty path is passed.
            f_m.m_parametros[9] = new ReportParameter("RutaLogo", Globales.m_logo != null ? "file:///" + Globales.m_rutaLogo : "");
            string m_cedulas;
            m_cedulas = "";
            // Both license numbers present gives "Cédula profesional: X, Cédula de especialidad:
            // Y"; with no professional number no comma is added and the specialty text stands
            // alone.
            m_cedulas = Globales.mp_cedulaprofesional != "" ? "Cédula profesional: " + Globales.mp_cedulaprofesional : "";
            if (m_cedulas != "")
                m_cedulas += ", ";
            m_cedulas += Globales.mp_cedulaespecialidad != "" ? "Cédula de especialidad: " + Globales.mp_cedulaespecialidad : "";

            f_m.m_parametros[10] = new ReportParameter("CedulaProfesional", m_cedulas);

            // Show is non-modal, so this form stays usable while the viewer is open.
            f_m.Show();    
        }

        /// <summary>
        /// Reprints the current row of the grid on the visible tab; when that grid has no rows
        /// m_fila stays null and nothing happens.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            DataGridViewRow m_fila = null;
            if (this.TabPrincipal.SelectedIndex == 0)
            {
                if (GridVentasHoy.Rows.Count > 0)
                    m_fila = GridVentasHoy.CurrentRow;
            }
            else if (this.TabPrincipal.SelectedIndex == 1)
            {
                if (GridVentasCliente.Rows.Count > 0)
                    m_fila = GridVentasCliente.CurrentRow;
            }
            else if (this.TabPrincipal.SelectedIndex == 2)
            {
                if (GridVentasMes.Rows.Count > 0)
                    m_fila = GridVentasMes.CurrentRow;
            }
            if (m_fila != null)
            {
                imprimir(m_fila);
            }
        }
    }
}
