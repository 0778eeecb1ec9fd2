/*
 * Lists the sales documents stored in the table named by m_tablaprincipal on three tabs: unsealed,
 * by client and by month. From the list the user can create a document, open one or cancel one.
 * Whoever opens the form sets m_tipoventa, m_tablaprincipal, m_tabladetalles and m_tipofolio
 * before showing it, and Load reads them before anything else. A change of tab, client, year or
 * month reruns ListaRegistros, but only once m_cargado is set at the end of Load. A new document
 * reserves the next folio in empresa, inserts an empty row and opens it in formVentasArticulos. A
 * cancellation needs administrator data and a confirmation, then goes to the PAC before the row is
 * flagged.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Lista de los documentos de m_tablaprincipal (facturas o notas de crédito, según los deja el
    /// que abre la ventana). Desde aquí se crea uno nuevo, se abre uno en formVentasArticulos o se
    /// cancela; la lista de facturas lleva a la de notas de crédito.
    /// </summary>
    public partial class formVentas : Form
    {
        /// <summary>
        /// Compared with Globales.m_notascredito; any other value makes the form behave as the
        /// invoice list.
        /// </summary>
        public string m_tipoventa;
        /// <summary>
        /// The table names and the empresa column m_tipofolio are joined directly into SQL text, so
        /// they must be valid identifiers.
        /// </summary>
        public string m_tablaprincipal, m_tabladetalles, m_tipofolio;

        /// <summary>
        /// Set in Load; used in every message and passed on to formVentasArticulos.
        /// </summary>
        string m_nombresingular;

        DataTable m_tabla_cliente;
        /// <summary>
        /// Stays false while Load fills the combo boxes, so the SelectedIndexChanged events raised
        /// by DataSource, SelectedIndex and Text do not query with half-filled controls.
        /// </summary>
        bool m_cargado = false;

        public formVentas()
        {
            InitializeComponent();
        }

        private void formVentas_Load(object sender, EventArgs e)
        {
            new Globales().datos_pac();

            // In the credit-note list the button that opens credit notes is hidden, so that list
            // cannot open another copy of itself.
            if (m_tipoventa == Globales.m_notascredito)
            {
                m_nombresingular = "nota de crédito";
                l_ventas.Text = "Notas de crédito";
                this.Text = "Notas de crédito";
                b_notascredito.Visible = false;
            }
            else
                m_nombresingular = "factura";

            // All three grids get identical columns, so ListaRegistros can bind whichever grid the
            // tab selects.
            crea_columnas(ref GridVentasHoy);
            crea_columnas(ref GridVentasCliente);
            crea_columnas(ref GridVentasMes);

            LLenaCmbClientes();
            LlenaCmbAnioMes();
            m_cargado = true;
            // This is the first listing, because the events raised while filling were ignored.
            ListaRegistros();
        }

        void LLenaCmbClientes()
        {
            m_tabla_cliente = function.inicia("SELECT clave, nombre FROM clientes ORDER BY nombre,clave", "clientes");
            cb_cliente.ValueMember = "clave";
            cb_cliente.DisplayMember = "nombre";
            cb_cliente.DataSource = m_tabla_cliente;
            // With no clients, SelectedValue stays null and ListaRegistros passes 0 as the client
            // key instead.
            if (m_tabla_cliente != null && m_tabla_cliente.Rows.Count > 0)
                cb_cliente.SelectedIndex = 0;
        }

        void LlenaCmbAnioMes()
        {
            // Adds eleven years, newest first: for current year Y, the entries are Y, Y−1 … Y−10.
            for (int i = DateTime.Today.Year; i > DateTime.Today.Year - 11; i--)
                cb_anio.Items.Add(i);
            cb_anio.Text = DateTime.Today.Year.ToString();
            // Item index 0..11 is later turned into month 1..12, so mp_meses must hold twelve
            // names in calendar order.
            for (int i = 0; i < 12; i++)
                cb_mes.Items.Add(Globales.mp_meses[i]);
            cb_mes.Text = Globales.mp_meses[DateTime.Today.Month - 1];
        }

        /// <summary>
        /// Columns are built by hand with AutoGenerateColumns off, so other fields in the bound
        /// table stay hidden. Each Name equals its DataPropertyName, which lets other methods read
        /// cells by "folio", "clave" and "total".
        /// </summary>
        void crea_columnas(ref DataGridView GridRecibido)
        {
            GridRecibido.AutoGenerateColumns = false;
            GridRecibido.Columns.Clear();

            DataGridViewTextBoxColumn folio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn fecha = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn clave = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn nombre = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn total = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn timbrepac = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cancelada = new DataGridViewTextBoxColumn();

            folio.Name = "folio";
            folio.DataPropertyName = "folio";
            folio.HeaderText = "Folio";
            folio.Width = 80;
            folio.SortMode = DataGridViewColumnSortMode.NotSortable;

            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Fecha";
            fecha.Width = 90;
            fecha.DefaultCellStyle.Format = "dd/MMM/yyyy";
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            clave.Name = "clave";
            clave.DataPropertyName = "clave";
            // Hidden but kept, because b_cancelar_Click reads the client key from this cell.
            clave.Visible = false;

            nombre.Name = "nombre";
            nombre.DataPropertyName = "nombre";
            nombre.HeaderText = "Cliente";
            nombre.Width = 180;
            nombre.SortMode = DataGridViewColumnSortMode.NotSortable;

            total.Name = "total";
            total.DataPropertyName = "total";
            total.HeaderText = "Total";
            total.Width = 80;
            // Gives group separators and two decimals, e.g. 12345.5 shows as "12,345.50" under a
            // culture that uses commas.
            total.DefaultCellStyle.Format = "####,0.00";
            total.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            total.SortMode = DataGridViewColumnSortMode.NotSortable;

            timbrepac.Name = "timbrepac";
            timbrepac.DataPropertyName = "timbrepac";
            timbrepac.HeaderText = "CFDI";
            timbrepac.Width = 50;
            timbrepac.SortMode = DataGridViewColumnSortMode.NotSortable;

            cancelada.Name = "cancelada";
            cancelada.DataPropertyName = "cancelada";
            cancelada.HeaderText = "Cancelada";
            cancelada.Width = 65;
            cancelada.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The order of this array, not the order of declaration, sets the display order, so
            // Total comes right after Fecha.
            GridRecibido.Columns.AddRange(new DataGridViewColumn[] { folio, fecha, total, clave, nombre, timbrepac, cancelada });
        }

        /// <summary>
        /// Pestaña 0: los documentos sin sello (sin fecha hasta que se sellan); 1: los de un
        /// cliente; 2: los de un mes. Los cancelados no suman al total.
        /// </summary>
        void ListaRegistros()
        {
            // The iif calls turn the boolean columns into text: 'Si'/'No' for the seal and 'Si'/''
            // for cancelled. The total loop below compares against that "Si".
            string m_sql = "SELECT folio, fecha, total, clave, nombre, iif(cfdi=True,'Si','No') AS timbrepac, iif(cancelada=True,'Si','') AS cancelada FROM " + m_tablaprincipal;
            DataGridView m_grid;
            DataTable m_tablalocal;

            if (TabPrincipal.SelectedIndex == 1)
            {
                m_grid = GridVentasCliente;
                // When no client is selected the key becomes 0, which is also the clave
                // b_nueva_compra_Click writes into a new row.
                m_tablalocal = function.inicia_parametros(m_sql + " WHERE clave=? ORDER BY fecha DESC", m_tablaprincipal,
                    cb_cliente.SelectedValue != null ? cb_cliente.SelectedValue : 0);
            }
            else if (TabPrincipal.SelectedIndex == 2)
            {
                m_grid = GridVentasMes;
                // SelectedIndex + 1 turns the month index into month number 1..12, and the year
                // comes from the combo text.
                m_tablalocal = function.inicia_parametros(m_sql + " WHERE YEAR(fecha)=? AND MONTH(fecha)=? ORDER BY fecha ASC", m_tablaprincipal,
                    Convert.ToInt32(cb_anio.Text), cb_mes.SelectedIndex + 1);
            }
            else
            {
                m_grid = GridVentasHoy;
                // Rows are inserted with a NULL fecha, so this tab shows every document that has
                // not yet been given a date.
                m_tablalocal = function.inicia_parametros(m_sql + " WHERE fecha IS NULL ORDER BY folio", m_tablaprincipal);
            }
            m_grid.DataSource = m_tablalocal;

            // Cancelled rows and totals that are not numeric add nothing. For totals 100, 50
            // (cancelled) and 25, the sum is 125, while the count below is still 3.
            double m_total = 0;
            if (m_tablalocal != null)
                foreach (DataRow m_row in m_tablalocal.Rows)
                    if (m_row["cancelada"].ToString() != "Si" && function.isDouble(m_row["total"].ToString()))
                        m_total += Convert.ToDouble(m_row["total"].ToString());
            t_registros.Text = m_tablalocal != null ? m_tablalocal.Rows.Count.ToString() : "0";
            t_total.Text = "$" + m_total.ToString("####,0.00");
        }

        private void TabPrincipal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These four handlers share the same guard, so events raised during Load do nothing.
            if (m_cargado) ListaRegistros();
        }

        private void cb_cliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cargado) ListaRegistros();
        }

        private void cb_anio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cargado) ListaRegistros();
        }

        private void cb_mes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cargado) ListaRegistros();
        }

        /// <summary>
        /// Un documento nuevo toma el folio siguiente de empresa (columna m_tipofolio) con la
        /// serie de la empresa (la de las notas de crédito para ellas); se guarda sin fecha ni
        /// cliente y se abre para capturarlo.
        /// </summary>
        private void b_nueva_compra_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Desea agregar una nueva " + m_nombresingular + "?", Globales.mp_titulo,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Reads the last folio from the empresa column m_tipofolio, and the series from
            // notaserie for credit notes or folioserie otherwise. Only the first row is used.
            DataTable m_tabla = function.inicia("SELECT " + m_tipofolio + " AS folio, " + (m_tipoventa == Globales.m_notascredito ? "notaserie" : "folioserie") + " AS serie FROM empresa", "folios");
            if (m_tabla == null || m_tabla.Rows.Count == 0)
                return;

            // An empty stored folio counts as 0: a stored 41 gives "42", and an empty value gives
            // "1".
            string m_folio = (Convert.ToInt32(m_tabla.Rows[0]["folio"].ToString() != "" ? m_tabla.Rows[0]["folio"].ToString() : "0") + 1).ToString();
            // The combined folio with series is the key used in the INSERT and passed to
            // AbrirVenta.
            string m_folioconserie = function.GeneraFolio(m_folio, m_tabla.Rows[0]["serie"].ToString());

            // The new row has a NULL fecha so it appears on tab 0. Its clave is 0 and its IVA
            // comes from Globales.mp_iva, or 0 when that value is not numeric.
            if (!function.ejecuta_parametros("INSERT INTO " + m_tablaprincipal + " (folio, fecha, clave, subtotal, total, iva, condicion, formapago, moneda, tipocambio, MetodoPago, UsoCFDI, usuario, fechasistema, impresa, bloqueado, cancelada, cfdi) " +
                "VALUES (?, NULL, 0, 0, 0, ?, 0, 'Efectivo', 'MXN', 1, 'PUE', 'P01', ?, ?, False, False, False, False)",
                m_folioconserie, function.isDouble(Globales.mp_iva) ? Convert.ToDouble(Globales.mp_iva) : 0, Globales.mp_usuario, DateTime.Now))
                return;
            // The empresa counter is updated only after the insert succeeds, and it stores the
            // plain number without the series.
            if (!function.ejecuta_parametros("UPDATE empresa SET " + m_tipofolio + "=?", Convert.ToInt32(m_folio)))
                return;

            // The document is opened first; afterwards the list moves to tab 0 and is reloaded.
            // The explicit call still refreshes when tab 0 was already selected and no change
            // event fires.
            AbrirVenta(m_folioconserie, Globales.m_agregar);
            TabPrincipal.SelectedIndex = 0;
            ListaRegistros();
        }

        /// <summary>
        /// Abre el documento en formVentasArticulos; BloquearVenta lo marca como abierto (o pide
        /// la contraseña si ya lo estaba) y carga sus datos.
        /// </summary>
        void AbrirVenta(string m_folioconserie, string m_funcion)
        {
            // Every field is copied before BloquearVenta, which relies on them. The form is
            // disposed whether or not it was shown.
            formVentasArticulos f = new formVentasArticulos();
            f.m_funcion = m_funcion;
            f.m_tipoventa = m_tipoventa;
            f.m_tablaprincipal = m_tablaprincipal;
            f.m_tabladetalles = m_tabladetalles;
            f.m_tipofolio = m_tipofolio;
            f.m_nombresingular = m_nombresingular;
            f.m_folioconserie = m_folioconserie;
            if (f.BloquearVenta())
                f.ShowDialog();
            f.Dispose();
        }

        void AbrirVentaSeleccionada(DataGridView m_grid)
        {
            // CurrentRow is null when the grid is empty, so a double click on an empty grid does
            // nothing.
            if (m_grid.CurrentRow != null)
            {
                AbrirVenta(m_grid.CurrentRow.Cells["folio"].Value.ToString(), Globales.m_modificar);
                ListaRegistros();
            }
        }

        private void GridVentasHoy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            AbrirVentaSeleccionada(GridVentasHoy);
        }

        private void GridVentasCliente_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            AbrirVentaSeleccionada(GridVentasCliente);
        }

        private void GridVentasMes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            AbrirVentaSeleccionada(GridVentasMes);
        }

        /// <summary>
        /// Cancela el documento seleccionado como formPagos sus recibos: con los datos del
        /// administrador, la clave del cliente y el importe; queda cancelado sólo si el PAC acepta
        /// la cancelación (estatus 201).
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // Chooses the grid from the tab the same way ListaRegistros does.
            DataGridView m_grid = TabPrincipal.SelectedIndex == 1 ? GridVentasCliente : TabPrincipal.SelectedIndex == 2 ? GridVentasMes : GridVentasHoy;
            if (m_grid.CurrentRow == null)
                return;
            string m_folio = m_grid.CurrentRow.Cells["folio"].Value.ToString();

            formDesbloquearFuncionFactura m_desbloquear = new formDesbloquearFuncionFactura();
            m_desbloquear.l_mensajeacceso.Text = "Para realizar esta operación debe proporcionar los datos del Administrador.";
            // The hidden client key and the formatted total go to the authorization dialog.
            m_desbloquear.m_clave = m_grid.CurrentRow.Cells["clave"].Value.ToString();
            m_desbloquear.m_importe = function.format_double(m_grid.CurrentRow.Cells["total"].Value.ToString());
            bool m_autorizado = m_desbloquear.ShowDialog() == DialogResult.OK;
            m_desbloquear.Dispose();
            // Both the administrator authorization and a second Yes are required; refusing either
            // returns without touching data.
            if (!m_autorizado || MessageBox.Show("¿Está seguro que desea cancelar la " + m_nombresingular + " con folio '" + m_folio.Trim() + "'?", Globales.mp_titulo,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            Cursor.Current = Cursors.WaitCursor;
            if (CancelaVenta(m_folio))
                MessageBox.Show("La " + m_nombresingular + " fue cancelada con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Cursor.Current = Cursors.Default;
            // The list is refreshed, and the cleanup call runs, after every attempt that passed
            // both confirmations, whether it succeeded or not.
            ListaRegistros();
            function.BorrarArchivosFinkok();
        }

        /// <summary>
        /// Un documento bloqueado, ya cancelado o sin sello no se cancela. El XML timbrado se manda
        /// al PAC con el certificado con que se timbró (del historial si ya no es el actual); el
        /// documento se marca cancelado, con el acuse del PAC, sólo después del estatus 201.
        /// </summary>
        bool CancelaVenta(string m_folio)
        {
            // Reads the row again from the table instead of the grid, so the flag checks below see
            // current values.
            DataTable m_tabla = function.inicia_parametros("SELECT * FROM " + m_tablaprincipal + " WHERE folio=?", m_tablaprincipal, m_folio);
            if (m_tabla == null || m_tabla.Rows.Count == 0)
                return false;
            // The checks run in order (locked, already cancelled, not sealed), and only the first
            // that applies is reported. The flags are compared as the text "True".
            string m_error = m_tabla.Rows[0]["bloqueado"].ToString() == "True" ? "No se pudo seleccionar este registro, se encuentra bloqueado, debe abrir la " + m_nombresingular + " para poder desbloquearlo."
                : m_tabla.Rows[0]["cancelada"].ToString() == "True" ? "Esta " + m_nombresingular + " ya ha sido cancelada previamente."
                : m_tabla.Rows[0]["cfdi"].ToString() != "True" ? "No se puede cancelar una " + m_nombresingular + " sin sello." : "";
            if (m_error != "")
            {
                MessageBox.Show(m_error, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string m_soapcancelado = "";
            if (m_tabla.Rows[0]["facturaxml"].ToString() != "")
            {
                using (formPagos m_pac = new formPagos())
                {
                    try
                    {
                        function.CargaDatosEmpresa();
                        // The stored XML is written to a fixed path and parsed back from that
                        // file.
                        File.WriteAllText(Globales.m_rutacfditimbrado, m_tabla.Rows[0]["facturaxml"].ToString(), Encoding.UTF8);
                        m_pac.m_cfdiActual33 = CFDIV33.LeerCFDIdeXML33(Globales.m_rutacfditimbrado);
                        // The certificate history is searched only when the certificate inside the
                        // XML differs from the current one. If that search fails, the user can
                        // load the certificate, and the search is tried once more; closing the
                        // dialog or failing again returns false.
                        if (Globales.m_certificadodecodificado != m_pac.m_cfdiActual33.Certificado && !m_pac.CargaCertificadoHistorial())
                        {
                            MessageBox.Show("No se encontró el certificado con el cual fue timbrado este CFDI, cargue el certificado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            using (formCargaCertificadoHistorial m_historial = new formCargaCertificadoHistorial())
                            {
                                m_historial.m_certifidodecodificadoparacancelar = m_pac.m_cfdiActual33.Certificado;
                                m_historial.m_nocertificadoparacancelar = m_pac.m_cfdiActual33.NoCertificado;
                                if (m_historial.ShowDialog() != DialogResult.OK || !m_pac.CargaCertificadoHistorial())
                                    return false;
                            }
                        }
                        // The .cer and .key bytes held in Globales are written to their paths
                        // before the cancellation call.
                        File.WriteAllBytes(Globales.m_rutacer, Globales.m_archivocerbytes);
                        File.WriteAllBytes(Globales.m_rutakey, Globales.m_archivokeybytes);
                        if (!m_pac.CancelarFinkokPorSOAP())
                            return false;
                        // The PAC's acknowledgement is read from its file only after a successful
                        // call, and it is stored with the row.
                        m_soapcancelado = File.ReadAllText(Globales.m_rutasoapcancelado);
                    }
                    catch (Exception error)
                    {
                        // Any exception is shown, and the row is not updated.
                        MessageBox.Show(error.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            // Also sets impresa; the row is found by the full folio with series.
            return function.ejecuta_parametros("UPDATE " + m_tablaprincipal + " SET cancelada=True, impresa=True, soapcancelado=? WHERE folio=?", m_soapcancelado, m_folio);
        }

        /// <summary>
        /// Las notas de crédito, con su folio y sus tablas, en una lista como ésta.
        /// </summary>
        private void b_notascredito_Click(object sender, EventArgs e)
        {
            // A separate instance of this form with the credit-note tables and folio column; its
            // Load switches labels and hides this button.
            using (formVentas m_notas = new formVentas())
            {
                m_notas.m_tipoventa = Globales.m_notascredito;
                m_notas.m_tablaprincipal = "notascreditoventa";
                m_notas.m_tabladetalles = "notacreditoventaarticulos";
                m_notas.m_tipofolio = "notafolioreciente";
                m_notas.ShowDialog();
            }
        }
    }
}
