/*
 * Lists CFDI payment receipts from the pagoscfdi table in three grid tabs (rows without a fecha,
 * rows for one client, rows for one year and month). Each time the tab or a filter combo changes,
 * it queries the table again, counts the rows and sums the amounts of rows that are not cancelled.
 * Agregar takes the next receipt folio from empresa, inserts an empty row with it and opens
 * formPagosDatos on it; a double-click reopens the selected folio in the same form. Cancelling
 * runs in a TransactionGlobal: the row is flagged cancelled first, then its stored XML is parsed,
 * the certificate it was stamped with is made active, and a SOAP cancel request is posted to the
 * PAC; on most failure paths the transaction is rolled back. The m_*Respuesta fields are shared by
 * the request method, the response parser and CancelaVenta, which reads the status after the
 * request returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TeldaLor
{
    public partial class formPagos : Form
    {
        /// <summary>
        /// Read only by b_cancelar_Click: when it equals Globales.m_facturas or
        /// Globales.m_notascredito, an administrator unlock dialog must return OK before
        /// cancelling.
        /// </summary>
        public string m_tipoventa;
        /// <summary>
        /// m_tablaprincipal is passed as the DataTable name to the transactional SELECT in
        /// CancelaVenta.
        /// </summary>
        public string m_tablaprincipal, m_tabladetalles, m_tipofolio;

        CFDIV32 m_CFDI;

        /// <summary>
        /// m_soappac receives the row's soappac column during cancellation; m_nombresingular is set
        /// in Load and fills the confirmation and error messages.
        /// </summary>
        string m_cfdi = "", m_soappac = "", m_nombresingular;

        string m_statusRespuestaGeneral = "";
        /// <summary>
        /// Response fields from the PAC. CancelaVenta and the response parser clear them before
        /// each use so that a status from an earlier cancellation cannot pass as the result of the
        /// current one.
        /// </summary>
        string m_statusRespuesta = "";
        string m_mensajeRespuesta = "";
        string m_cadenaOriginalRespuesta = "";
        string m_certificadoSATRespuesta = "";
        string m_cfdiTimbradoRespuesta = "";
        string m_fechaTimbradoRespuesta = "";
        string m_qrCodeRespuesta = "";
        string m_selloSATRespuesta = "";
        string m_uuidRespuesta = "";
        string m_versionTFDRespuesta = "";

        /// <summary>
        /// Data source of cb_cliente. Its clave column is the SelectedValue that the by-client
        /// query inserts.
        /// </summary>
        DataTable m_tabla_cliente;

        byte[] m_qrCodeBytesRespuesta;

        // formVentas cancels its invoices and credit notes through this form's PAC request too.
        internal CFDIV33 m_cfdiActual33;

        /// <summary>
        /// Designer setup only. Grid columns and combo contents are created later, in Load.
        /// </summary>
        public formPagos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal; null becomes an
        /// empty literal. Example: O'Neil becomes O''Neil.
        /// </summary>
        static string TextoSql(string valor)
        {
            return (valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Columns must exist before the combos are filled. Binding cb_cliente and setting the year
        /// and month selections fire SelectedIndexChanged, which runs ListaRegistros, and that
        /// method reads the cancelada and monto cells by column name.
        /// </summary>
        private void formPagos_Load(object sender, EventArgs e)
        {
            m_nombresingular = "cfdi de pago";

            crea_columnas(ref GridVentasHoy);
            crea_columnas(ref GridVentasCliente);
            crea_columnas(ref GridVentasMes);

            LLenaCmbClientes();
            LlenaCmbAnioMes();
        }

        /// <summary>
        /// ValueMember and DisplayMember are set before DataSource, so the first
        /// SelectedIndexChanged already returns a clave as SelectedValue. With no clients, nothing
        /// is selected, SelectedValue stays null and the by-client tab is never queried.
        /// </summary>
        void LLenaCmbClientes()
        {
            m_tabla_cliente = function.inicia("SELECT clave, nombre FROM clientes ORDER BY nombre,clave", "clientes");

            try
            {
                cb_cliente.ValueMember = "clave";
                cb_cliente.DisplayMember = "nombre";
                cb_cliente.DataSource = m_tabla_cliente;

                // Only an explicit SelectedIndex is set here. The event it raises refreshes
                // whichever tab is active, which during Load is tab 0.
                if (m_tabla_cliente.Rows.Count > 0)
                    cb_cliente.SelectedIndex = 0;
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, Globales.mp_titulo,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills the year combo with the current year and the ten years before it (11 entries,
        /// newest first), then selects the current year and month. Both combos are DropDownList, so
        /// assigning Text selects the matching item and raises SelectedIndexChanged.
        /// </summary>
        void LlenaCmbAnioMes()
        {
            for (int i = DateTime.Today.Year; i > DateTime.Today.Year - 11; i--)
            {
                cb_anio.Items.Add(i);
            }

            cb_anio.Text = DateTime.Today.Year.ToString();

            // The by-month query uses SelectedIndex + 1 as the month number, so Globales.mp_meses
            // must list the months starting with January at index 0.
            for (int i = 0; i < 12; i++)
                cb_mes.Items.Add(Globales.mp_meses[i]);

            cb_mes.Text = Globales.mp_meses[DateTime.Today.Month - 1];
        }

        /// <summary>
        /// Adds eight text columns to a grid. Each Name and DataPropertyName matches an alias in
        /// the ListaRegistros queries, so bound data lands in these columns and the cell lookups by
        /// name work. It is called once per grid; a second call would add a second set of columns.
        /// </summary>
        void crea_columnas(ref DataGridView GridRecibido)
        {
            GridRecibido.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            DataGridViewTextBoxColumn folio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn monto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn factura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn timbrepac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cancelada = new System.Windows.Forms.DataGridViewTextBoxColumn();

            folio.Name = "folio";
            folio.DataPropertyName = "folio";
            folio.HeaderText = "Folio pago";
            folio.Width = 100;
            folio.SortMode = DataGridViewColumnSortMode.NotSortable;
            folio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Fecha";
            fecha.Width = 90;
            // Day, abbreviated month name and year; the month name follows the current culture.
            fecha.DefaultCellStyle.Format = "dd/MMM/yyyy";
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            clave.Name = "clave";
            clave.DataPropertyName = "clave";
            clave.HeaderText = "Clave";
            clave.Width = 350;
            clave.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Hidden, but b_cancelar_Click still reads this cell from the selected row.
            clave.Visible = false;

            nombre.Name = "nombre";
            nombre.DataPropertyName = "nombre";
            nombre.HeaderText = "Cliente";
            nombre.Width = 300;
            nombre.SortMode = DataGridViewColumnSortMode.NotSortable;

            monto.Name = "monto";
            monto.DataPropertyName = "monto";
            monto.HeaderText = "Monto";
            monto.Width = 100;
            // Two decimals without a thousands separator; 1234.5 shows as 1234.50.
            monto.DefaultCellStyle.Format = "####0.00";
            monto.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            monto.SortMode = DataGridViewColumnSortMode.NotSortable;

            factura.Name = "factura";
            factura.DataPropertyName = "factura";
            factura.HeaderText = "Factura";
            factura.Width = 100;
            factura.SortMode = DataGridViewColumnSortMode.NotSortable;

            timbrepac.Name = "timbrepac";
            timbrepac.DataPropertyName = "timbrepac";
            timbrepac.HeaderText = "TimbrePAC";
            timbrepac.Width = 80;
            timbrepac.SortMode = DataGridViewColumnSortMode.NotSortable;

            cancelada.Name = "cancelada";
            cancelada.DataPropertyName = "cancelada";
            cancelada.HeaderText = "Cancelada";
            cancelada.Width = 80;
            cancelada.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The display order (folio, fecha, monto, factura, hidden clave, nombre, timbrepac,
            // cancelada) differs from the order in which the columns were declared above.
            GridRecibido.Columns.AddRange(new DataGridViewColumn[] {
                folio, fecha, monto, factura, clave,  nombre, timbrepac, cancelada
            });
        }

        /// <summary>
        /// Queries pagoscfdi for the active tab, binds the result to that tab's grid and updates
        /// the row count, the total and the Cancelar button. Each query resolves the client name
        /// through a subquery when clave &gt; 0 (otherwise an empty string) and converts the cfdi
        /// and cancelada flags to text.
        /// </summary>
        void ListaRegistros()
        {
            string sql = "";
            DataTable m_tablalocal;
            double m_total;
            DataGridViewRow m_row;

            if (this.TabPrincipal.SelectedIndex == 0)
            {
                // Lists rows whose fecha is NULL. The INSERT in b_nueva_compra_Click leaves fecha
                // NULL, so every new receipt appears here.
                sql = "SELECT folio, fecha, monto, factura, pagoscfdi.clave, iif(pagoscfdi.clave>0, (SELECT nombre FROM clientes WHERE clave=pagoscfdi.clave),'') AS nombre, iif(cfdi=True,'Si','No') AS timbrepac, iif(cancelada=True,'Si','') AS cancelada FROM pagoscfdi WHERE fecha IS NULL ORDER BY folio";

                m_tablalocal = function.inicia(sql, "nombre");
                GridVentasHoy.DataSource = m_tablalocal;

                if (GridVentasHoy.Rows.Count > 0)
                {
                    m_total = 0;
                    // The total skips cancelled rows and empty amounts; the count does not.
                    // Example: amounts 100, 50 (cancelled) and 25 give Registros 3 and Total
                    // $125.00.
                    foreach (var row in GridVentasHoy.Rows)
                    {
                        m_row = (DataGridViewRow)row;
                        if (m_row.Cells["cancelada"].Value.ToString() != "Si")
                            if (m_row.Cells["monto"].Value.ToString() != "")
                                m_total += Convert.ToDouble(m_row.Cells["monto"].Value.ToString());

                    }

                    b_cancelar.Enabled = true;
                    t_registros.Text = GridVentasHoy.Rows.Count.ToString();
                    // The format adds group separators: 1234.5 becomes $1,234.50 with the current
                    // culture's separators.
                    t_total.Text = "$" + m_total.ToString("####,0.00");
                }
                else
                {
                    // With no rows, Cancelar is disabled, so b_cancelar_Click does not run on an
                    // empty grid.
                    b_cancelar.Enabled = false;
                    t_registros.Text = "0";
                    t_total.Text = "";
                }

            }
            else if (this.TabPrincipal.SelectedIndex == 1 && cb_cliente.SelectedValue != null)
            {
                // The selected clave goes into the SQL as a bare number, newest dates first. When
                // SelectedValue is null, this whole branch is skipped and the grid and totals keep
                // their previous values.
                sql = "SELECT folio, fecha, monto, factura, pagoscfdi.clave, IIF(pagoscfdi.clave>0, (SELECT nombre FROM clientes WHERE clave=pagoscfdi.clave),'') AS nombre, iif(cfdi=True,'Si','No') AS timbrepac, iif(cancelada=True,'Si','') AS cancelada FROM pagoscfdi WHERE pagoscfdi.clave=" + cb_cliente.SelectedValue.ToString() + " ORDER BY fecha DESC";

                m_tablalocal = function.inicia(sql, "nombre");
                GridVentasCliente.DataSource = m_tablalocal;

                if (GridVentasCliente.Rows.Count > 0)
                {
                    m_total = 0;
                    foreach (var row in GridVentasCliente.Rows)
                    {
                        m_row = (DataGridViewRow)row;
                        if (m_row.Cells["cancelada"].Value.ToString() != "Si")
                            if (m_row.Cells["monto"].Value.ToString() != "")
                                m_total += Convert.ToDouble(m_row.Cells["monto"].Value.ToString());

                    }

                    b_cancelar.Enabled = true;
                    t_registros.Text = GridVentasCliente.Rows.Count.ToString();
                    t_total.Text = "$" + m_total.ToString("####,0.00");
                }
                else
                {
                    b_cancelar.Enabled = false;
                    t_registros.Text = "0";
                    t_total.Text = "";
                }
            }
            else if (this.TabPrincipal.SelectedIndex == 2)
            {
                // The year comes from the combo text, and the month is SelectedIndex + 1. With no
                // month selected, the index is -1 and MONTH(fecha)=0 matches no row.
                sql = "SELECT folio, fecha, monto, factura, pagoscfdi.clave, IIF(pagoscfdi.clave>0, (SELECT nombre FROM clientes WHERE clave=pagoscfdi.clave),'') AS nombre, iif(cfdi=True,'Si','No') AS timbrepac, iif(cancelada=True,'Si','') AS cancelada FROM pagoscfdi WHERE (YEAR(fecha) =" + this.cb_anio.Text + " AND MONTH(fecha)=" + (cb_mes.SelectedIndex + 1).ToString() + ") ORDER BY fecha ASC";

                m_tablalocal = function.inicia(sql, "nombre");
                GridVentasMes.DataSource = m_tablalocal;

                if (GridVentasMes.Rows.Count > 0)
                {
                    m_total = 0;
                    foreach (var row in GridVentasMes.Rows)
                    {
                        m_row = (DataGridViewRow)row;
                        if (m_row.Cells["cancelada"].Value.ToString() != "Si")
                            if (m_row.Cells["monto"].Value.ToString() != "")
                                m_total += Convert.ToDouble(m_row.Cells["monto"].Value.ToString());

                    }

                    b_cancelar.Enabled = true;
                    t_registros.Text = GridVentasMes.Rows.Count.ToString();
                    t_total.Text = "$" + m_total.ToString("####,0.00");
                }
                else
                {
                    b_cancelar.Enabled = false;
                    t_registros.Text = "0";
                    t_total.Text = "";
                }
            }
        }

        /// <summary>
        /// Switching tabs always queries again, so each grid shows current data when it is shown.
        /// </summary>
        private void TabPrincipal_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListaRegistros();
        }

        /// <summary>
        /// Raised also while Load binds the client list, before the user picks anything.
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

        /// <summary>
        /// Asks for confirmation, applies the demo limit, reserves the next folio, inserts an empty
        /// pagoscfdi row for it and then opens formPagosDatos on that folio.
        /// </summary>
        private void b_nueva_compra_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Desea agregar un nuevo cfdi de pago?", Globales.mp_titulo,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // In the demo, the limit counts every pagoscfdi row, cancelled ones included. With
                // 50 rows present, 50 + 1 > 50 blocks the 51st.
                if (Globales.mp_clave == Globales.m_clienteDEMO)
                {
                    DataTable m_tablalocal;

                    m_tablalocal = function.inicia("SELECT * FROM pagoscfdi", "pagoscfdi");
                    if ((m_tablalocal.Rows.Count + 1) > 50)
                    {
                        MessageBox.Show("Solo se permite registrar como máximo 50 pagos en la versión DEMO.", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                string m_recibo = "1";
                string m_recibo_con_serie = "";
                string m_serie = "";
                DataTable m_tabla = null;

                m_tabla = function.inicia("SELECT recibo AS folio, folioserie AS serie FROM empresa ", "folios");

                if (m_tabla != null)
                {
                    if (m_tabla.Rows.Count > 0)
                    {
                        // Next folio = stored empresa.recibo + 1, with an empty value counted as
                        // 0. Example: recibo 41 gives folio 42, and a blank recibo gives 1.
                        m_recibo = (Convert.ToInt32(m_tabla.Rows[0]["folio"].ToString() != "" ? m_tabla.Rows[0]["folio"].ToString() : "0") + 1).ToString();
                        m_serie = m_tabla.Rows[0]["serie"].ToString();

                        // function.GeneraFolio combines the number and the series into the folio
                        // stored in pagoscfdi and passed to formPagosDatos.
                        m_recibo_con_serie = function.GeneraFolio(m_recibo, m_serie);

                        string m_clave_cliente, sql;

                        m_clave_cliente = "";
                        sql = "";

                        // Values are matched to columns by position, so this NULL is stored in
                        // fecha and the following '0','0' go to clave and monto. The new row
                        // therefore has no date, clave 0 and amount 0, and the client name shows
                        // empty.
                        m_clave_cliente = "NULL";

                        sql = "INSERT INTO pagoscfdi (folio, fecha, clave, monto, usuario, fechasistema) " +
                            "VALUES ('" + TextoSql(m_recibo_con_serie) + "'," + m_clave_cliente + ",'0','0','" + TextoSql(Globales.mp_usuario) +
                            "','" + DateTime.Now.ToString(Globales.mp_formatofechahorasql) + "')";

                        // The counter in empresa is updated only after the insert succeeds, so a
                        // failed insert does not use up a number.
                        if (!function.ejecuta(sql))
                            return;
                        //actualizamos el último folio de ventas

                        if (!function.ejecuta("UPDATE empresa SET recibo='" + m_recibo + "'"))
                            return;

                    }
                }
                else
                    return;

                // The list is refreshed only when BloquearVenta returns true and the dialog was
                // shown.
                formPagosDatos m_datospago = new formPagosDatos();
                m_datospago.m_folioconserie = m_recibo_con_serie;

                if (m_datospago.BloquearVenta())
                {
                    m_datospago.ShowDialog();
                    ListaRegistros();
                }
            }
        }

        /// <summary>
        /// All three grids send their double-click to AbrirVenta, which picks the grid from the
        /// active tab.
        /// </summary>
        private void GridVentasMes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            AbrirVenta();
        }

        /// <summary>
        /// Opens formPagosDatos for the current row of the active tab's grid. The folio cell is the
        /// key, so its text must match pagoscfdi.folio exactly.
        /// </summary>
        void AbrirVenta()
        {
            DataGridViewRow row = null;

            if (TabPrincipal.SelectedIndex == 0)
            {
                row = GridVentasHoy.CurrentRow;
            }

            if (TabPrincipal.SelectedIndex == 1)
            {
                row = GridVentasCliente.CurrentRow;
            }

            if (TabPrincipal.SelectedIndex == 2)
            {
                row = GridVentasMes.CurrentRow;
            }

            if (row != null)
            {
                formPagosDatos m_datospago = new formPagosDatos();
                m_datospago.m_folioconserie = row.Cells["folio"].Value.ToString();

                if (m_datospago.BloquearVenta())
                {
                    m_datospago.ShowDialog();
                }

                // Unlike in b_nueva_compra_Click, the list is refreshed even when BloquearVenta
                // returns false.
                ListaRegistros();
            }
        }

        private void GridVentasHoy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            AbrirVenta();
        }

        private void GridVentasCliente_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            AbrirVenta();
        }

        /// <summary>
        /// Takes the current row of the active grid; a grid with no rows leaves row null and
        /// nothing happens. After the optional unlock dialog and a confirmation, CancelaVenta runs
        /// inside a new transaction, which is committed only when it returns true.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = null;

            if (TabPrincipal.SelectedIndex == 0)
            {
                if (GridVentasHoy.Rows.Count > 0)
                    row = GridVentasHoy.CurrentRow;
            }

            if (TabPrincipal.SelectedIndex == 1)
            {
                if (GridVentasCliente.Rows.Count > 0)
                    row = GridVentasCliente.CurrentRow;
            }

            if (TabPrincipal.SelectedIndex == 2)
            {
                if (GridVentasMes.Rows.Count > 0)
                    row = GridVentasMes.CurrentRow;
            }


            if (row != null)
            {
                if (m_tipoventa == Globales.m_facturas ||
                    m_tipoventa == Globales.m_notascredito)
                {
                    formDesbloquearFuncionFactura m_desbloquear = new formDesbloquearFuncionFactura();
                    m_desbloquear.l_mensajeacceso.Text = "Para realizar esta operación debe proporcionar los datos del Administrador.";
                    m_desbloquear.m_clave = row.Cells["clave"].Value.ToString();
                    // The unlock dialog is given the row's clave and an amount read from a cell
                    // named importe.
                    m_desbloquear.m_importe = function.format_double(row.Cells["importe"].Value.ToString());
                    m_desbloquear.ShowDialog();
                    if (m_desbloquear.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                }

                if (MessageBox.Show("¿Está seguro que desea cancelar el " + m_nombresingular + " con folio '" +
                    row.Cells["folio"].Value.ToString().Trim() + "'?", Globales.mp_titulo,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    TransactionGlobal m_trasaccioncancelar = new TransactionGlobal();

                    // If the transaction cannot start, the method returns before anything is
                    // changed.
                    if (m_trasaccioncancelar.BeginTransaction() == false)
                        return;

                    // On failure, CancelaVenta has already rolled back on most of its paths, so
                    // the caller just returns without committing.
                    if (CancelaVenta(ref m_trasaccioncancelar, row.Cells["folio"].Value.ToString()) == false)
                        return;

                    if (m_trasaccioncancelar.CommitTransaction())
                    {
                        MessageBox.Show("El " + m_nombresingular + " fué cancelada con éxito.", Globales.mp_titulo,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Refreshed whether or not the commit succeeded, so the grid shows what the
                    // database actually holds.
                    ListaRegistros();

                    function.BorrarArchivosFinkok();

                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Cancels one folio within the caller's transaction. It rejects locked, already-cancelled
        /// and unstamped rows, marks the row cancelled, then (when XML is stored) asks the PAC to
        /// cancel and keeps its reply. It returns true only when the caller may commit.
        /// </summary>
        bool CancelaVenta(ref TransactionGlobal m_trasaccioncancelar, string m_folio)
        {
            // Cleared first so that a status left over from an earlier cancellation cannot be read
            // as 201 for this one.
            m_statusRespuesta = "";
            m_mensajeRespuesta = "";
            m_cadenaOriginalRespuesta = "";
            m_certificadoSATRespuesta = "";
            m_cfdiTimbradoRespuesta = "";
            m_fechaTimbradoRespuesta = "";
            m_qrCodeRespuesta = "";
            m_selloSATRespuesta = "";
            m_uuidRespuesta = "";
            m_versionTFDRespuesta = "";

            //seleccionamos datos
            DataTable m_tabla = m_trasaccioncancelar.EjecutaSelectTransaction("SELECT * FROM pagoscfdi  WHERE folio='" + TextoSql(m_folio) + "'", m_tablaprincipal);

            if (m_tabla == null)
                return false;

            else if (m_tabla.Rows.Count > 0)
            {
                // The checks run in this order: bloqueado, then cancelada, then cfdi. A row that
                // is both locked and cancelled therefore reports the lock.
                if (m_tabla.Rows[0]["bloqueado"].ToString() == "True")
                {
                    MessageBox.Show("No se pudo seleccionar este registro, se encuentra bloqueado, debe abrir el " + m_nombresingular + " para poder desbloquearlo.", Globales.mp_titulo,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_trasaccioncancelar.RollbackTransaction();
                    return false;
                }

                if (m_tabla.Rows[0]["cancelada"].ToString() == "True")
                {
                    MessageBox.Show("Este " + m_nombresingular + " ya ha sido cancelado previamente.", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_trasaccioncancelar.RollbackTransaction();
                    return false;
                }
                else if (m_tabla.Rows[0]["cfdi"].ToString() != "True")
                {
                    MessageBox.Show("No se puede cancelar un " + m_nombresingular + " sin sello.", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_trasaccioncancelar.RollbackTransaction();
                    return false;
                }
                else
                {
                    string sql = "";

                    m_soappac = "";

                    // The flag is written inside the transaction before contacting the PAC, so a
                    // rollback on any later failure leaves the row not cancelled.
                    sql = "UPDATE pagoscfdi SET cancelada=1, impresa=1 WHERE folio='" + TextoSql(m_folio) + "'; ";

                    m_soappac = m_tabla.Rows[0]["soappac"].ToString();


                    if (m_trasaccioncancelar.EjecutaCommandTransaction(sql) == false)
                        return false;



                    function.CargaDatosEmpresa();


                    // A row without stored XML returns true here with only the database flag set;
                    // no request is sent to the PAC.
                    if (m_tabla.Rows[0]["facturaxml"].ToString() != "")
                    {

                        try
                        {
                            // The stored XML is written to disk and parsed into m_cfdiActual33,
                            // which both CargaCertificadoHistorial and the SOAP request read. It
                            // must be set before either runs.
                            File.WriteAllText(Globales.m_rutacfditimbrado, m_tabla.Rows[0]["facturaxml"].ToString(), Encoding.UTF8);
                            m_cfdiActual33 = CFDIV33.LeerCFDIdeXML33(Globales.m_rutacfditimbrado);

                            // If the active certificate is not the one that stamped this CFDI, it
                            // is looked up in the history. If it is not found, the user is asked
                            // to load it, and the lookup is tried once more after the dialog
                            // returns OK.
                            if (Globales.m_certificadodecodificado != m_cfdiActual33.Certificado)
                            {
                                if (CargaCertificadoHistorial() == false)
                                {
                                    MessageBox.Show("No se encontró el certificado con el cual fue timbrado este CFDI, cargue el certificado.", Globales.mp_titulo,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    formCargaCertificadoHistorial m_historial = new formCargaCertificadoHistorial();

                                    m_historial.m_certifidodecodificadoparacancelar = m_cfdiActual33.Certificado;
                                    m_historial.m_nocertificadoparacancelar = m_cfdiActual33.NoCertificado;

                                    m_historial.ShowDialog();

                                    if (m_historial.DialogResult == DialogResult.OK)
                                    {
                                        if (!CargaCertificadoHistorial())
                                        {
                                            m_trasaccioncancelar.RollbackTransaction();
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        m_trasaccioncancelar.RollbackTransaction();
                                        return false;
                                    }
                                }
                            }

                            // Writes the active certificate and key bytes (from the history when
                            // it was used) to files in the application folder.
                            File.WriteAllBytes(Application.StartupPath + "\\certificado.cer", Globales.m_archivocerbytes);
                            File.WriteAllBytes(Application.StartupPath + "\\llave.key", Globales.m_archivokeybytes);

                            if (!CancelarFinkokPorSOAP())
                            {
                                m_trasaccioncancelar.RollbackTransaction();
                                return false;
                            }

                            // Only status 201 counts as success. The saved response text is then
                            // stored in soapcancelado, with single quotes changed to double quotes
                            // so it fits inside the SQL literal.
                            if (m_statusRespuesta == "201")
                            {
                                sql = "UPDATE pagoscfdi SET soapcancelado='" + File.ReadAllText(Globales.m_rutasoapcancelado).Replace("'", "\"") + "' WHERE folio='" + TextoSql(m_folio) + "'";
                                if (m_trasaccioncancelar.EjecutaCommandTransaction(sql) == false)
                                    return false;

                                return true;
                            }
                            else
                            {
                                MessageBox.Show("No se completo el cancelado: " + m_statusRespuesta.ToString() + " - " + m_mensajeRespuesta, Globales.mp_titulo,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                                m_trasaccioncancelar.RollbackTransaction();
                                return false;
                            }

                        }
                        catch (Exception error)
                        {
                            MessageBox.Show(error.Message, Globales.mp_titulo,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_trasaccioncancelar.RollbackTransaction();
                            return false;
                        }
                    }
                    else
                        return true;
                }
            }
            else
            {
                MessageBox.Show("No se pudo seleccionar este registro.", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Builds and posts the SOAP cancel request for m_cfdiActual33's UUID, saves the request
        /// and the response to files, and parses the response. It returns true only when the parsed
        /// status is 201. Every failure shows a message and returns false without throwing.
        /// </summary>
        internal bool CancelarFinkokPorSOAP()
        {
            try
            {
                //Solicitud al PAC
                string strUrl = Globales.m_urlserviciopacCancelar;

                // In test mode, the URL and the PAC user and password are replaced, and the
                // credentials are written into Globales rather than into locals.
                if (Globales.EsPruebadeTimbrado)
                {
                    strUrl = Globales.m_urlserviciopacCancelarPrueba;
                    Globales.m_pacusuario = "pruebas@proveedor.example";
                    Globales.m_pacpassword = "<PAC_TEST_PASSWORD>";
                }

                HttpWebRequest solicitudPac = (HttpWebRequest)WebRequest.Create(strUrl);
                solicitudPac.Host = "facturacion.finkok.com";
                solicitudPac.Headers.Add("SOAPAction", "cancel");
                solicitudPac.ContentType = "text/xml;charset=\"UTF-8\"";
                solicitudPac.Accept = "text/xml";
                solicitudPac.Method = "POST";


                // The certificate is converted to PEM, and the key to PEM encrypted with DES3
                // using a second password from Globales. The PEM text is then read from
                // m_rutacerpem and m_rutakeypemdes3 and sent base64-encoded.
                OpenSSLcer.ArchivoCerAPEM(Globales.m_rutacer, Globales.m_rutacer);

                OpenSSLkey.ArchivoKeyAPEMconDES3(Globales.m_rutakey,
                    Globales.m_rutakey, Globales.m_passwordkey, Globales.m_passwordFinkokpredeterminado);

                string m_cercontenidorichtext = File.ReadAllText(Globales.m_rutacerpem);
                string m_keycontenidorichtext = File.ReadAllText(Globales.m_rutakeypemdes3);

                XmlDocument soapEnvelopeXml = new XmlDocument();

                RichTextBox m_rich = new RichTextBox();

                // The RichTextBox only holds the envelope text. The UUID, credentials, RFC and PEM
                // data are inserted as they are, and store_pending is sent as 1.
                m_rich.Text = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:can=\"http://facturacion.finkok.com/cancel\" xmlns:apps=\"apps.services.soap.core.views\" xmlns:can1=\"http://facturacion.finkok.com/cancellation\"> <soapenv:Header/><soapenv:Body><can:cancel><can:UUIDS><apps:uuids><can1:string>"
                + m_cfdiActual33.Complemento.TimbreFiscalDigital.UUID +
                "</can1:string></apps:uuids></can:UUIDS><can:username>"
                + Globales.m_pacusuario +
                "</can:username><can:password>"
                + Globales.m_pacpassword +
                "</can:password><can:taxpayer_id>"
                + Globales.m_rfcemisor +
                "</can:taxpayer_id><can:cer>"
                + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_cercontenidorichtext)) +
                "</can:cer><can:key>"
                + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_keycontenidorichtext)) +
                "</can:key><can:store_pending>" + 1 + "</can:store_pending></can:cancel></soapenv:Body></soapenv:Envelope>";

                // Parsing the text first makes malformed XML throw here, before anything is sent;
                // the exception is caught below.
                soapEnvelopeXml.LoadXml(m_rich.Text);

                File.WriteAllText(Application.StartupPath +"\\soapsolicitudcancelar.xml" , m_rich.Text, Encoding.UTF8);

                using (Stream stm = solicitudPac.GetRequestStream())
                {
                    soapEnvelopeXml.Save(stm);
                }

                // An HTTP error status makes GetResponse throw a WebException, which the catch
                // below reports.
                using (WebResponse wrd = solicitudPac.GetResponse())
                {
                    using (StreamReader respuestaPac = new StreamReader(wrd.GetResponseStream()))
                    {
                        RichTextBox m_robj = new RichTextBox();
                        m_robj.Text =  respuestaPac.ReadToEnd();

                        // The reply is saved line by line to m_rutasoapcancelado. The file is then
                        // read into a DataSet, where each repeating XML element becomes a table
                        // (Folio, cancelResult). CancelaVenta later stores the text of this same
                        // file.
                        File.WriteAllLines(Globales.m_rutasoapcancelado, m_robj.Lines, Encoding.UTF8);

                        DataSet m_dscamposRespuesta = new DataSet();
                        m_dscamposRespuesta.ReadXml(Globales.m_rutasoapcancelado);

                        if (!ExtraerInformacionSOAPFINKOKCancelar(m_dscamposRespuesta))
                            return false;

                        if (m_statusRespuesta == "201")
                        {
                            return true;
                        }
                        else
                        {
                            // A status other than 201 is passed to function.ErroresSoap, and the
                            // method falls through to return false.
                            function.ErroresSoap(m_statusRespuesta);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // The text is compared with the Spanish message for a failed name resolution and
                // reported as a lost internet connection. Any other exception text is shown as it
                // is.
                if (error.Message.Contains("No se puede resolver el nombre remoto"))
                    MessageBox.Show("No se completó la cancelación del SAT. Error: falló la conexión a internet", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Error: " + error.Message, Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            return false;
        }

        /// <summary>
        /// Reads the cancellation result from the parsed reply: EstatusUUID and UUID from the first
        /// Folio row, and the Acuse, or else CodEstatus, from cancelResult. It returns false only
        /// when reading throws.
        /// </summary>
        bool ExtraerInformacionSOAPFINKOKCancelar(System.Data.DataSet m_dscamposRespuesta)
        {
            // Deletes any QR code file left from an earlier run before reading the reply.
            if (File.Exists(Globales.m_rutaQRCode))
                File.Delete(Globales.m_rutaQRCode);

            m_statusRespuesta = "";
            m_mensajeRespuesta = "";
            m_cadenaOriginalRespuesta = "";
            m_certificadoSATRespuesta = "";
            m_cfdiTimbradoRespuesta = "";
            m_fechaTimbradoRespuesta = "";
            m_qrCodeRespuesta = "";
            m_selloSATRespuesta = "";
            m_uuidRespuesta = "";
            m_versionTFDRespuesta = "";

            try
            {
                // A column that exists but has no value returns DBNull rather than null, and
                // ToString turns it into an empty string, which CancelaVenta treats as not 201.
                if (m_dscamposRespuesta.Tables["Folio"].Columns["EstatusUUID"] != null)
                    if (m_dscamposRespuesta.Tables["Folio"].Rows[0]["EstatusUUID"] != null)
                        m_statusRespuesta = m_dscamposRespuesta.Tables["Folio"].Rows[0]["EstatusUUID"].ToString();

                if (m_dscamposRespuesta.Tables["Folio"].Columns["UUID"] != null)
                    if (m_dscamposRespuesta.Tables["Folio"].Rows[0]["UUID"] != null)
                        m_uuidRespuesta = m_dscamposRespuesta.Tables["Folio"].Rows[0]["UUID"].ToString();

                // When both are present, Acuse wins over CodEstatus as the message.
                if (m_dscamposRespuesta.Tables["cancelResult"].Columns["Acuse"] != null &&
                    m_dscamposRespuesta.Tables["cancelResult"].Rows[0]["Acuse"] != null)
                    m_mensajeRespuesta = m_dscamposRespuesta.Tables["cancelResult"].Rows[0]["Acuse"].ToString();
                else if (m_dscamposRespuesta.Tables["cancelResult"].Columns["CodEstatus"] != null &&
                    m_dscamposRespuesta.Tables["cancelResult"].Rows[0]["CodEstatus"] != null)
                    m_mensajeRespuesta = m_dscamposRespuesta.Tables["cancelResult"].Rows[0]["CodEstatus"].ToString();

                return true;
            }
            catch (Exception error)
            {
                // A missing Folio table or a table without rows throws and lands here. Only
                // CodEstatus is kept for the message; if cancelResult is also missing, this lookup
                // throws and the caller's handler reports it.
                if (m_dscamposRespuesta.Tables["cancelResult"].Columns["CodEstatus"] != null)
                    if (m_dscamposRespuesta.Tables["cancelResult"].Rows[0]["CodEstatus"] != null)
                        m_mensajeRespuesta = m_dscamposRespuesta.Tables["cancelResult"].Rows[0]["CodEstatus"].ToString();

                MessageBox.Show("No se completo la cancelación, error al procesar la respuesta del servidor: " +
                    error.Message + ". \n"+  m_mensajeRespuesta, 
                    Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// Looks up the certificate of m_cfdiActual33 in the history and, if found, makes it the active one
        /// in Globales. Empty validity dates become DateTime.MinValue, and missing file bytes
        /// become null.
        /// </summary>
        internal bool CargaCertificadoHistorial()
        {
            DataTable m_tabla;

            // Matches on the full decoded certificate text stored in historialcertificados, taking
            // the first matching row.
            m_tabla = function.inicia("SELECT * FROM historialcertificados WHERE certificadodecodificado='" + TextoSql(m_cfdiActual33.Certificado) + "'",
            "historialcertificados");

            if (m_tabla.Rows.Count > 0)
            {
                // Convert.ToDateTime parses with the current culture, so the stored text must
                // follow that culture's date format.
                Globales.m_vigenciadesde = m_tabla.Rows[0]["vigenciadesde"].ToString().Trim() != "" ? Convert.ToDateTime(m_tabla.Rows[0]["vigenciadesde"].ToString()) : DateTime.MinValue;
                Globales.m_vigenciahasta = m_tabla.Rows[0]["vigenciahasta"].ToString().Trim() != "" ? Convert.ToDateTime(m_tabla.Rows[0]["vigenciahasta"].ToString()) : DateTime.MinValue;

                Globales.m_noantes = m_tabla.Rows[0]["noantes"].ToString();
                Globales.m_nodespues = m_tabla.Rows[0]["nodespues"].ToString();
                Globales.m_serial = m_tabla.Rows[0]["serial"].ToString();
                Globales.m_certificadoserie = m_tabla.Rows[0]["certificadoserie"].ToString();
                Globales.m_certificadodecodificado = m_tabla.Rows[0]["certificadodecodificado"].ToString();
                // The key password is replaced as well, so the key conversion in the SOAP request
                // uses the historical certificate's password.
                Globales.m_passwordkey = m_tabla.Rows[0]["passwordkey"].ToString();

                // CancelaVenta writes these bytes to certificado.cer and llave.key after this
                // method returns true.
                if (m_tabla.Rows[0]["archivocer"] != System.DBNull.Value)
                    Globales.m_archivocerbytes = (byte[])m_tabla.Rows[0]["archivocer"];
                else
                    Globales.m_archivocerbytes = null;

                if (m_tabla.Rows[0]["archivokey"] != System.DBNull.Value)
                    Globales.m_archivokeybytes = (byte[])m_tabla.Rows[0]["archivokey"];
                else
                    Globales.m_archivokeybytes = null;
                return true;
            }
            else
            {
                return false;
            }
        }

    }


}
