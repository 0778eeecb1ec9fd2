/*
 * A Windows Forms dialog that shows one sales document (an invoice or a credit note), together
 * with its customer, payment terms, tax rates and item lines. The opening code sets the public
 * fields first; the Load handler then reads them. The handler builds the grid columns and fills
 * the combo boxes. From the document type and the printed, cancelled and CFDI flags it chooses
 * which controls to show and which to lock. In modify mode it copies the fields into the controls
 * and loads the detail rows. ListaRegistros binds those rows to the grid and CalculaTotales
 * derives every total from the grid cells. The key handlers move focus between entry fields when
 * Enter is pressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formVentasArticulos : Form
    {
        int m_indice = 0;
        /// <summary>
        /// The public fields below are set by the opening code before the form loads and are read
        /// in formVentasAgregar_Load. m_impresa and m_cfdi are compared with the literal text
        /// "True", so any other text, including an empty string, counts as not set.
        /// </summary>
        public string m_metodopagocodigo = "";
        public string m_folioconserie = "";
        public string m_folio = "";
        public string m_serie = "";
        public string m_fecha = "";
        public string m_clave = "";
        public string m_condicion = "";
        public string m_descuento = "";
        public string m_ivaventa = "";
        public string m_cfdi = "";
        public string m_impresa = "";
        /// <summary>
        /// Default currency and exchange rate. In modify mode an empty m_tipocambio leaves the
        /// exchange-rate box empty, and a non-empty one is passed through function.format_double.
        /// </summary>
        public string m_moneda = "MXN";
        public string m_tipocambio = "1";
        public string m_bloqueado = "";
        public bool m_cancelada = false;
        public string m_observaciones1 = "";
        public string m_observaciones2 = "";
        public string m_formapago = "";
        public string m_cuentapago = "";
        /// <summary>
        /// Retention percentages stored as text. Load shows a numeric value with four decimals, for
        /// example "4" becomes "4.0000", and shows "0.00" when the text is empty.
        /// </summary>
        public string m_porcentajeriva = "0";
        public string m_porcentajerisr = "0";
        public string m_cadenaoriginal = "";
        public string m_metodopago = "";
        public string m_usocfdi = "";
        public string m_uuidfactura = "";
        public string m_facturaxml = "";
        public string m_soappac = "";
        private CFDIV32 CFDI32 = null;
        DateTime m_fechafactura;
        private DataTable m_tabla_clientes = new DataTable();
        private DataTable m_tbfacturaarticulos;
        /// <summary>
        /// The sum of the line discounts found by the last CalculaTotales call. It is reset to 0 at
        /// the start of each call, so it never carries amounts over from a previous calculation.
        /// </summary>
        public double m_totaldescuento = 0.0;
        private DataTable m_tbusocfdi;
        private DataTable m_tbclientes;
        private DataTable m_tbvendedores;
        /// <summary>
        /// m_funcion is compared with Globales.m_agregar and Globales.m_modificar, and m_tipoventa
        /// with Globales.m_facturas and Globales.m_notascredito. m_tablaprincipal and
        /// m_tabladetalles are concatenated into the detail query as table names, and
        /// m_nombresingular becomes part of the window title.
        /// </summary>
        public string m_funcion, m_tipoventa, m_tablaprincipal, m_tabladetalles, m_tipofolio, m_nombresingular;
        RichTextBox ArchivoDebug = new RichTextBox();
        private string m_sello = "";
        private bool m_tienedomicilioreceptor = false;
        public CFDIV33 CFDIV33Actual;
        RichTextBox CFDIXml32 = new RichTextBox();
        private List<Globales.ImpuestoTraslado> m_Traslados = new List<Globales.ImpuestoTraslado>();
        private string m_statusRespuesta = "";
        private string m_mensajeRespuesta = "";
        private string m_cadenaOriginalRespuesta = "";
        private string m_certificadoSATRespuesta = "";
        private string m_cfdiTimbradoRespuesta = "";
        private string m_fechaTimbradoRespuesta = "";
        private string m_qrCodeRespuesta = "";
        private string m_selloSATRespuesta = "";
        private string m_uuidRespuesta = "";
        private string m_versionTFDRespuesta = "";
        private string m_versionCFDI = "3.2";
        private string m_mensajeincidencias = string.Empty;
        private string m_nombrecfdi = "Factura";
        /// <summary>
        /// Load resets this to true. It is then cleared whenever a printed, cancelled or CFDI flag
        /// locks an invoice or credit note.
        /// </summary>
        public bool m_permitemodificar = true;
        private byte[] m_qrCodeBytesRespuesta;
        private string m_calle = "";
        private string m_numeroexterior = "";
        private string m_numerointerior = "";
        private string m_colonia = "";
        private string m_localidad = "";
        private string m_municipio = "";
        private string m_estado = "";
        private string m_cp = "";
        private bool m_verificatodos = false;

        /// <summary>
        /// Customer keys kept in the same order as the rows of m_tbclientes. Index 0 holds "0" for
        /// the blank leading row, so Claves[i] is the key of combo row i.
        /// </summary>
        List<String> Claves = new List<String>();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private TextBox t_serie2;
        private TextBox t_serie1;
        private TextBox t_folio;
        private Label l_serie;
        private Label l_folio;
        private Button b_salir;
        private GroupBox groupBox2;
        private TextBox t_fecha;
        private Label l_fecha;
        private TextBox t_rfc;
        private TextBox t_direccion;
        private Button b_agregar_cliente;
        private ComboBox cb_cliente;
        private TextBox t_clave_cliente;
        private Label l_cliente;
        private DataGridView GridArticulosVenta;
        private GroupBox gb_modopago;
        private RadioButton rb_credito;
        private RadioButton rb_contado;
        private TextBox t_porcentajeisr;
        private Label l_porcentajeisr;
        private TextBox t_porcentajeriva;
        private Label l_porcentajeriva;
        private TextBox t_porcentajeiva;
        private Label l_porcentajeiva;
        private TextBox t_observaciones2;
        private TextBox t_observaciones;
        private Label l_observaciones;
        private TextBox t_total;
        private Label l_total;
        private TextBox t_totalrisr;
        private Label l_risr;
        private TextBox t_totalriva;
        private Label l_riva;
        private TextBox t_totaliva;
        private Label l_iva;
        private TextBox t_subtotal;
        private Label label6;
        private Button b_borrar;
        private Button b_modificar;
        private Button b_agregar;
        private TextBox t_ctapago;
        private ComboBox t_formapago;
        private Label l_ctapago;
        private Button b_sellar;
        private Button b_guardar;
        private Button b_imprimir;
        private Button b_enviar;
        private Button b_agregarsincodigo;
        private Label l_textocancelada;
        private TextBox t_totalieps;
        private Label l_ieps;
        private Button b_cfdisimilar;
        private ComboBox cb_usocfdi;
        private Label label2;
        private ComboBox cb_metodopago;
        private Label label1;
        private TextBox t_totaldescuento;
        private Label label3;
        private Label label4;
        private TextBox t_tipocambio;
        private ComboBox cb_moneda;
        private Label l_tipocambio;
        private GroupBox gb_factura;
        private Button b_buscar;
        private TextBox t_uuid;
        private Label label19;

        public formVentasArticulos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of the steps matters. The columns must exist before any rows are bound. The
        /// rate boxes must be filled before ListaRegistros, because CalculaTotales reads them.
        /// </summary>
        private void formVentasAgregar_Load(object sender, EventArgs e)
        {
            // The UUID group box is hidden when the main table is facturasventa.
            if (m_tablaprincipal == "facturasventa") gb_factura.Visible = false;
            this.Text = "Datos de la " + m_nombresingular;
            // Clears and rebuilds the grid columns. Their DataPropertyName values must match the
            // aliases in the ListaRegistros query.
            crea_columnas();
            LlenaCombos();
            m_permitemodificar = true;
            // A cancelled document is locked here whatever its type. For invoices and credit notes
            // the lock is applied again in the branch below, where m_permitemodificar is also
            // cleared.
            if (m_cancelada)
            {
                l_textocancelada.Visible = true;
                BloquearVentaCancelada(false);
            }
            // Each flag only disables controls, so the locks add up. A document that is both
            // printed and stamped ends with the union of what BloquearVentaImpresa and
            // BloquearVentaCFDI disable.
            if (m_tipoventa == Globales.m_facturas)
            {
                m_nombrecfdi = "Factura";
                MuestraControles(true);
                if (m_impresa == "True")
                {
                    BloquearVentaImpresa(false);
                    m_permitemodificar = false;
                }
                if (m_cancelada)
                {
                    BloquearVentaCancelada(false);
                    m_permitemodificar = false;
                }
                if (m_cfdi == "True")
                {
                    BloquearVentaCFDI(false);
                    m_permitemodificar = false;
                }
            }
            else if (m_tipoventa == Globales.m_notascredito)
            {
                m_nombrecfdi = "NotaCredito";
                MuestraControlesNotaCredito(true);
                if (m_impresa == "True")
                {
                    BloquearVentaImpresa(false);
                    m_permitemodificar = false;
                }
                if (m_cancelada)
                {
                    BloquearVentaCancelada(false);
                    m_permitemodificar = false;
                }
                if (m_cfdi == "True")
                {
                    BloquearVentaCFDI(false);
                    m_permitemodificar = false;
                }
            }
            // The folio including its series is shown by default. Modify mode overwrites it below
            // with the bare folio.
            t_folio.Text = m_folioconserie;
            
            // The customer combo must be filled before BuscarCliente runs in modify mode.
            LlenaCmbClientes();
            // A fixed list of seven payment forms. In add mode index 0, "Efectivo", is the
            // default.
            t_formapago.Items.Add( "Efectivo");
            t_formapago.Items.Add("Cheque");
            t_formapago.Items.Add("Tarjeta Crédito");
            t_formapago.Items.Add("Tarjeta Débito");
            t_formapago.Items.Add("Depósito");
            t_formapago.Items.Add("Transferencia");
            t_formapago.Items.Add("Por Definir");
            if (m_funcion == Globales.m_agregar)
            {
                rb_contado.Checked = true;
                t_formapago.SelectedIndex = 0;
                cb_moneda.Text = "MXN";
            }
            else if (m_funcion == Globales.m_modificar)
            {
                t_folio.Text = m_folio;
                t_serie1.Text = m_serie;
                // Both invoices and credit notes that are already stamped show "CFDI" as their
                // second series.
                if (m_tipoventa == Globales.m_facturas && m_cfdi == "True") t_serie2.Text = "CFDI";
                if (m_tipoventa == Globales.m_notascredito && m_cfdi == "True") t_serie2.Text = "CFDI";
                t_fecha.Text = m_fecha;
                t_clave_cliente.Text = m_clave;
                BuscarCliente();
                if (m_condicion == "0") rb_contado.Checked = true;
                else if (m_condicion == "1") rb_credito.Checked = true;
                // "No Identificado" and "NA" are not in the fixed list, so each is added as an
                // item only when the stored document uses it.
                if (m_formapago == "No Identificado")
                {
                    t_formapago.Items.Add("No Identificado");
                    t_formapago.Text = "No Identificado";
                }
                if (m_formapago == "NA")
                {
                    t_formapago.Items.Add("NA");
                    t_formapago.Text = "NA";
                }
                t_formapago.Text = m_formapago;
                t_ctapago.Text = m_cuentapago;
                // SelectedValue is matched against the "clave" column of the data sources set in
                // LlenaCombos.
                cb_metodopago.SelectedValue = m_metodopago;
                cb_usocfdi.SelectedValue = m_usocfdi;
                t_porcentajeiva.Text = m_ivaventa;
                t_porcentajeriva.Text = m_porcentajeriva != "" ? Convert.ToDouble(m_porcentajeriva).ToString("####0.0000"): "0.00";
                t_porcentajeisr.Text = m_porcentajerisr != "" ? Convert.ToDouble(m_porcentajerisr).ToString("####0.0000") : "0.00";
                t_observaciones.Text = m_observaciones1;
                t_observaciones2.Text = m_observaciones2;
                cb_moneda.Text = m_moneda;
                t_tipocambio.Text = m_tipocambio != "" ? function.format_double(m_tipocambio) : "";
                t_uuid.Text = m_uuidfactura;
                // Runs last so that the rate boxes already hold the stored percentages when
                // CalculaTotales reads them.
                ListaRegistros();
            }
          
        }

        /// <summary>
        /// The payment-method combo is bound to the SAT catalog in Globales.c_MetodoPagoSAT. The
        /// CFDI-use combo is bound to a table queried through function.iniciasat. Both display
        /// "descripcion" and keep "clave" as the value. Setting SelectedIndex to 0 requires each
        /// source to have at least one row.
        /// </summary>
        private void LlenaCombos()
        {
            cb_metodopago.ValueMember = "clave";
            cb_metodopago.DisplayMember = "descripcion";
            cb_metodopago.DataSource = Globales.c_MetodoPagoSAT;
            cb_metodopago.SelectedIndex = 0;

            m_tbusocfdi = function.iniciasat("SELECT * FROM c_usocfdi ORDER by descripcion","usocfdi");
            cb_usocfdi.ValueMember = "clave";
            cb_usocfdi.DisplayMember = "descripcion";
            cb_usocfdi.DataSource = m_tbusocfdi;
            cb_usocfdi.SelectedIndex = 0;
        }
        /// <summary>
        /// Passing false disables the customer, payment, currency, line-editing, retention and
        /// remarks controls of a printed document. Passing true enables the same set again. The
        /// stamp, save and send buttons and the UUID box are left as they are.
        /// </summary>
        private void BloquearVentaImpresa(bool m_valor)
        {
            t_clave_cliente.Enabled = m_valor;
            cb_cliente.Enabled = m_valor;
            b_agregar_cliente.Enabled = m_valor;            
            cb_metodopago.Enabled = m_valor;
            cb_usocfdi.Enabled = m_valor;
            cb_moneda.Enabled = m_valor;
            t_tipocambio.Enabled = m_valor;
            gb_modopago.Enabled = m_valor;
            b_agregar.Enabled = m_valor;
            b_modificar.Enabled = m_valor;
            b_borrar.Enabled = m_valor;
            b_agregarsincodigo.Enabled = m_valor;
            t_porcentajeriva.Enabled = m_valor;
            t_porcentajeisr.Enabled = m_valor;
            t_observaciones.Enabled = m_valor;
            t_observaciones2.Enabled = m_valor;

        }

        /// <summary>
        /// The same set as BloquearVentaImpresa, plus the stamp button and the UUID box, so a
        /// stamped document can be neither edited nor stamped again.
        /// </summary>
        private void BloquearVentaCFDI(bool m_valor)
        {
            b_sellar.Enabled = m_valor;
            t_clave_cliente.Enabled = m_valor;
            cb_cliente.Enabled = m_valor;
            b_agregar_cliente.Enabled = m_valor;            
            cb_metodopago.Enabled = m_valor;
            cb_usocfdi.Enabled = m_valor;
            cb_moneda.Enabled = m_valor;
            t_tipocambio.Enabled = m_valor;
            gb_modopago.Enabled = m_valor;
            b_agregar.Enabled = m_valor;
            b_modificar.Enabled = m_valor;
            b_borrar.Enabled = m_valor;
            b_agregarsincodigo.Enabled = m_valor;
            t_porcentajeriva.Enabled = m_valor;
            t_porcentajeisr.Enabled = m_valor;
            t_observaciones.Enabled = m_valor;
            t_observaciones2.Enabled = m_valor;
            t_uuid.Enabled = m_valor;
        }

        /// <summary>
        /// The widest lock of the three: it also covers the save and send buttons, so nothing can
        /// be changed or sent for a cancelled document.
        /// </summary>
        private void BloquearVentaCancelada(bool m_valor)
        {
            b_sellar.Enabled = m_valor;
            b_guardar.Enabled = m_valor;
            b_enviar.Enabled = m_valor;
            t_clave_cliente.Enabled = m_valor;
            cb_cliente.Enabled = m_valor;
            b_agregar_cliente.Enabled = m_valor;
            cb_metodopago.Enabled = m_valor;
            cb_usocfdi.Enabled = m_valor;
            cb_moneda.Enabled = m_valor;
            t_tipocambio.Enabled = m_valor;
            gb_modopago.Enabled = m_valor;
            b_agregar.Enabled = m_valor;
            b_modificar.Enabled = m_valor;
            b_borrar.Enabled = m_valor;
            b_agregarsincodigo.Enabled = m_valor;
            t_porcentajeriva.Enabled = m_valor;
            t_porcentajeisr.Enabled = m_valor;
            t_observaciones.Enabled = m_valor;
            t_observaciones2.Enabled = m_valor;
            t_uuid.Enabled = m_valor;
        }
        /// <summary>
        /// Toggles only the four buttons that add, change or delete item lines.
        /// </summary>
        private void BloquearporImportacion(bool m_valor)
        {
            b_agregar.Enabled = m_valor;
            b_modificar.Enabled = m_valor;
            b_borrar.Enabled = m_valor; 
            b_agregarsincodigo.Enabled = m_valor ;
        }

        /// <summary>
        /// Matches MuestraControles except for the similar-CFDI button, which gets the opposite
        /// value. The send button is moved to that button's location so it fills the freed slot.
        /// </summary>
        private void MuestraControlesNotaCredito(bool m_valor)
        {
            b_sellar.Visible = m_valor;
            b_guardar.Visible = m_valor;
            b_cfdisimilar.Visible = !m_valor;
            b_enviar.Location = b_cfdisimilar.Location;
            b_enviar.Visible = m_valor;
            l_ctapago.Visible = m_valor;
            t_ctapago.Visible = m_valor;
            l_ieps.Visible = m_valor;
            t_totalieps.Visible = m_valor;
            l_porcentajeriva.Visible = m_valor;
            t_porcentajeriva.Visible = m_valor;
            l_riva.Visible = m_valor;
            t_totalriva.Visible = m_valor;
            l_porcentajeisr.Visible = m_valor;
            t_porcentajeisr.Visible = m_valor;
            l_risr.Visible = m_valor;
            t_totalrisr.Visible = m_valor;
        }

        /// <summary>
        /// Shows or hides all CFDI actions, the payment-account field and the IEPS and retention
        /// fields together, so their labels and boxes always agree.
        /// </summary>
        private void MuestraControles(bool m_valor)
        {
            b_sellar.Visible = m_valor;
            b_guardar.Visible = m_valor;
            b_cfdisimilar.Visible = m_valor;
            b_enviar.Visible = m_valor;
            l_ctapago.Visible = m_valor;
            t_ctapago.Visible = m_valor;
            l_ieps.Visible = m_valor;
            t_totalieps.Visible = m_valor;
            l_porcentajeriva.Visible = m_valor;
            t_porcentajeriva.Visible = m_valor;
            l_riva.Visible = m_valor;
            t_totalriva.Visible = m_valor;
            l_porcentajeisr.Visible = m_valor;
            t_porcentajeisr.Visible = m_valor;
            l_risr.Visible = m_valor;
            t_totalrisr.Visible = m_valor;
        }

        /// <summary>
        /// Clearing first means calling this again replaces the columns instead of duplicating
        /// them. The column names are also the keys CalculaTotales uses to read cells.
        /// </summary>
        private void crea_columnas()
        {
            GridArticulosVenta.Columns.Clear();
            this.GridArticulosVenta.DefaultCellStyle.ForeColor = Color.Black;
            DataGridViewTextBoxColumn col_id = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_cantidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_precio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_descuento = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_importedescuento = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_grav = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_iva = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_ieps = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_ish = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_retencioniva = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_retencionisr = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_unidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_importe = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_factorieps = new DataGridViewTextBoxColumn();

            DataGridViewTextBoxColumn col_cuentapredial = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_claveproductosat = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_claveunidadsat = new DataGridViewTextBoxColumn();

            col_id.Name = "id";
            col_id.DataPropertyName = "id";
            col_id.HeaderText = "Código";
            col_id.Width = 110;
            col_id.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_id.Visible = false;

            col_codigo.Name = "codigo";
            col_codigo.DataPropertyName = "codigo";
            col_codigo.HeaderText = "Código";
            col_codigo.Width = 110;
            col_codigo.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_descripcion.Name = "descripcion";
            col_descripcion.DataPropertyName = "descripcion";
            col_descripcion.HeaderText = "Descripción";
            col_descripcion.Width = 280;
            col_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_cantidad.Name = "cantidad";
            col_cantidad.DataPropertyName = "cantidad";
            col_cantidad.HeaderText = "Cantidad";
            col_cantidad.Width = 60;
            col_cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_precio.Name = "precio";
            col_precio.DataPropertyName = "precio";
            col_precio.HeaderText = "Precio";
            col_precio.Width = 65;
            col_precio.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The "c" format shows the price as currency in the current culture.
            col_precio.DefaultCellStyle.Format = "c";
            col_precio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The discount is stored as a percentage. The amount is the separate hidden
            // importedescuento column.
            col_descuento.Name = "descuento";
            col_descuento.DataPropertyName = "descuento";
            col_descuento.HeaderText = "% Desc.";
            col_descuento.Width = 55;
            col_descuento.SortMode = DataGridViewColumnSortMode.NotSortable;


            col_grav.Name = "gravado";
            col_grav.DataPropertyName = "gravado";
            col_grav.HeaderText = "Gravado";
            col_grav.Width = 65;
            col_grav.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_retencioniva.Name = "retencioniva";
            col_retencioniva.DataPropertyName = "retencioniva";
            col_retencioniva.HeaderText = "retencioniva";
            col_retencioniva.Width = 100;
            col_retencioniva.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_retencionisr.Name = "retencionisr";
            col_retencionisr.DataPropertyName = "retencionisr";
            col_retencionisr.HeaderText = "retencionisr";
            col_retencionisr.Width = 100;
            col_retencionisr.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_iva.Name = "iva";
            col_iva.DataPropertyName = "iva";
            col_iva.HeaderText = "iva";
            col_iva.Width = 100;
            col_iva.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_ieps.Name = "ieps";
            col_ieps.DataPropertyName = "ieps";
            col_ieps.HeaderText = "Ieps";
            col_ieps.Width = 100;
            col_ieps.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_ish.Name = "ish";
            col_ish.DataPropertyName = "ish";
            col_ish.HeaderText = "ish";
            col_ish.Width = 100;
            col_ish.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_unidad.Name = "unidad";
            col_unidad.DataPropertyName = "unidad";
            col_unidad.HeaderText = "Unidad";
            col_unidad.Width = 80;
            col_unidad.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_importe.Name = "importe";
            col_importe.DataPropertyName = "importe";
            col_importe.HeaderText = "Importe";
            col_importe.Width = 65;
            col_importe.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_importe.DefaultCellStyle.Format = "c";
            col_importe.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            col_importedescuento.Name = "importedescuento";
            col_importedescuento.DataPropertyName = "importedescuento";
            col_importedescuento.HeaderText = "ImporteDescuento";
            col_importedescuento.Width = 110;
            col_importedescuento.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_importedescuento.DefaultCellStyle.Format = "c";
            col_importedescuento.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            
            col_cuentapredial.Name = "cuentapredial";
            col_cuentapredial.DataPropertyName = "cuentapredial";
            col_cuentapredial.HeaderText = "Cuenta Predial";
            col_cuentapredial.Width = 100;
            col_cuentapredial.SortMode = DataGridViewColumnSortMode.NotSortable;
            
            col_claveproductosat.Name = "claveproductosat";
            col_claveproductosat.DataPropertyName = "claveproductosat";
            col_claveproductosat.HeaderText = "Clave producto SAT";
            col_claveproductosat.Width = 100;
            col_claveproductosat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_claveproductosat.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_claveproductosat.SortMode = DataGridViewColumnSortMode.NotSortable;
            
            col_claveunidadsat.Name = "claveunidadsat";
            col_claveunidadsat.DataPropertyName = "claveunidadsat";
            col_claveunidadsat.HeaderText = "Clave unidad SAT";
            col_claveunidadsat.Width = 100;
            col_claveunidadsat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_claveunidadsat.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_claveunidadsat.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_factorieps.Name = "factorieps";
            col_factorieps.DataPropertyName = "factorieps";
            col_factorieps.HeaderText = "Factor Ieps";
            col_factorieps.Width = 80;
            col_factorieps.SortMode = DataGridViewColumnSortMode.NotSortable;

            // These columns stay hidden but remain bound. CalculaTotales still reads their values
            // for IEPS, IVA, retentions and discounts.
            col_retencionisr.Visible = false;
            col_retencioniva.Visible = false;
            col_iva.Visible = false;
            col_ieps.Visible = false;
            col_ish.Visible = false;
            col_importedescuento.Visible = false;
            col_factorieps.Visible = false;
            // The order of this array sets the display order, which differs from the declaration
            // order; for example, factorieps comes before ish.
            this.GridArticulosVenta.Columns.AddRange(new DataGridViewTextBoxColumn[] { col_id, 
                col_codigo,
                col_descripcion,
                col_cantidad,
                col_precio,
                col_descuento,
                col_importedescuento,
                col_grav,
                col_iva,
                col_ieps,
                col_factorieps,
                col_ish,
                col_retencioniva,
                col_retencionisr,
                col_unidad,
                col_importe,
                col_cuentapredial,
                col_claveproductosat,
                col_claveunidadsat});

        }

        private void ListaRegistros()
        {
            string m_sql = "";
            double aux_iva = Convert.ToDouble(m_ivaventa)  / 100;
            // The query rounds the quantity to 3 decimals and the price to 2, then computes
            // importe as their product and importedescuento as importe times the percentage over
            // 100, rounded to 2. For example, quantity 2.5, price 10.00 and discount 10 give
            // importe 25.00 and importedescuento 2.50. Rows are selected by m_folioconserie, with
            // single quotes doubled, and ordered by id.
            m_sql = "select id,codigo,descripcion,ROUND(cantidad,3) AS cantidad, ROUND(precio,2) AS precio,iif(gravado=True,'Si','No') AS gravado,"
                + m_tabladetalles + ".iva,"
                + m_tabladetalles + ".ieps,factorieps,"
                + m_tabladetalles + ".ish,unidad,(ROUND(cantidad,3) * ROUND(precio,2)) AS importe, "
                + m_tabladetalles + ".descuento, ROUND(((ROUND(cantidad,3) * ROUND(precio,2)) * ("
                + m_tabladetalles + ".descuento / 100)),2) AS importedescuento, "
                + m_tabladetalles + ".retencioniva, "
                + m_tabladetalles + ".retencionisr, cuentapredial, claveproductosat,claveunidadsat from " 
                + m_tablaprincipal + " INNER JOIN " + m_tabladetalles + " ON "
                + m_tablaprincipal + ".folio=" + m_tabladetalles + ".folio WHERE "
                + m_tablaprincipal + ".folio='" + (m_folioconserie ?? "").Replace("'", "''") + "' ORDER BY id ASC";
            // The returned table is kept in a field and bound as the grid's data source, so the
            // grid shows exactly these rows.
            m_tbfacturaarticulos = function.inicia(m_sql, "facturaventaarticulos");
            GridArticulosVenta.DataSource = m_tbfacturaarticulos;
            CalculaTotales();
        }

        /// <summary>
        /// Adds up the grid rows. Each line's net is importe minus its discount. IEPS is added to
        /// the net to form the base for IVA and retentions. The total is the gross subtotal minus
        /// discounts plus IEPS and IVA minus both retentions. Example with mp_iva 16: importe 100
        /// and discount 10 give net 90; IEPS 8 with a factor other than C adds 7.20; IVA on 97.20
        /// is 15.55; the total is 112.75.
        /// </summary>
        private void CalculaTotales()
        {
            double m_cantidad = 0;
            double m_iva = 0;
            double m_ieps = 0;
            double m_ieps_total = 0;
            double m_subtotal_bruto = 0;
            double ivagen = 0;  
            double m_ieps_item = 0;
            double m_tretencioniva = 0;
            double m_tretencionisr = 0;
            // An empty percentage box counts as 0. Non-numeric text throws FormatException.
            double m_porcentajeriva =  t_porcentajeriva.Text.Trim() != "" ? Convert.ToDouble(t_porcentajeriva.Text) : 0;
            double m_porcentajeisr = t_porcentajeisr.Text.Trim() != "" ? Convert.ToDouble(t_porcentajeisr.Text) : 0;
            double m_subtotalsinieps = 0;
            double m_importedescuento_item = 0;
            double m_importe_item = 0;
            m_totaldescuento = 0;
            foreach (DataGridViewRow fila in GridArticulosVenta.Rows)
            {
                // Each value goes through a format-and-parse round trip that rounds the quantity
                // to 3 decimals and importe to 2.
                m_cantidad = Convert.ToDouble(Convert.ToDouble(fila.Cells["cantidad"].Value.ToString()).ToString("####0.000"));
                m_subtotalsinieps = Convert.ToDouble(Convert.ToDouble(fila.Cells["importe"].Value.ToString()).ToString("####0.00"));
                m_importedescuento_item = Math.Round(Convert.ToDouble(fila.Cells["importedescuento"].Value.ToString()), 2);
                m_importe_item = Math.Round(m_subtotalsinieps, 2) - Math.Round(m_importedescuento_item, 2);
                // An empty IEPS cell, including a DBNull value, is treated as no IEPS.
                m_ieps = fila.Cells["ieps"].Value.ToString().Trim() != "" ? Math.Round(Convert.ToDouble(fila.Cells["ieps"].Value.ToString()), 2) : 0;
                if (m_ieps > 0)
                {
                     double factorieps = 0;
                    string tipofactor = fila.Cells["factorieps"].Value.ToString();
                    // With factor "C" the IEPS is a fixed amount per unit: quantity 3 at 1.50
                    // gives 4.50. Any other factor treats it as a percentage of the net line
                    // amount.
                    if(tipofactor=="C"){
                    factorieps = Math.Round(m_cantidad * m_ieps, 2);
                    }else{
	                    factorieps = Math.Round(m_importe_item * (m_ieps *.01), 2);
                    }
                   
                    // The line base for IVA and retentions includes the IEPS amount.
                    m_ieps_item = Math.Round(m_importe_item + factorieps, 2);
                    m_ieps_total = m_ieps_total + factorieps;
                }
                else m_ieps_item = m_importe_item;
                // Only lines whose gravado column reads "Si" pay IVA, at the global rate
                // Globales.mp_iva taken as a percentage and rounded to 2 decimals per line.
                if (fila.Cells["gravado"].Value.ToString() == "Si")
                {
                    ivagen = Convert.ToDouble((Math.Round(m_ieps_item, 2) * (Convert.ToDouble(Globales.mp_iva) * 0.01)).ToString("####0.00"));
                    m_iva = m_iva + ivagen;
                    // IVA retention applies only inside the gravado branch, so an untaxed line
                    // never adds IVA retention even when its flag is "True".
                    if (fila.Cells["retencioniva"].Value.ToString() == "True") m_tretencioniva = m_tretencioniva + Math.Round(m_ieps_item * (m_porcentajeriva * 0.01), 2);
                }
                m_totaldescuento = m_totaldescuento + m_importedescuento_item;
                // ISR retention is checked outside the gravado test, so it applies to any line
                // flagged "True", taxed or not. Example: 10 percent on a base of 97.20 gives 9.72.
                if(fila.Cells["retencionisr"].Value.ToString() == "True") m_tretencionisr = m_tretencionisr + Convert.ToDouble((m_ieps_item * (m_porcentajeisr *.01)).ToString("####0.00"));
                // The gross subtotal before discounts, shown as the subtotal.
                m_subtotal_bruto = m_subtotal_bruto + m_subtotalsinieps;
            }
            // With empty grid rows every sum stays 0, so all boxes show 0.00.
            double m_total = (m_subtotal_bruto - m_totaldescuento + m_ieps_total + m_iva - m_tretencioniva - m_tretencionisr);
            // "#####,0.00" groups thousands, so 1234.5 shows as 1,234.50. The discount box uses a
            // format without grouping.
            t_subtotal.Text = m_subtotal_bruto.ToString("#####,0.00");
            t_totaldescuento.Text = m_totaldescuento.ToString("####0.00");
            t_totalieps.Text = m_ieps_total.ToString("#####,0.00");
            t_totaliva.Text = m_iva.ToString("#####,0.00");
            t_totalriva.Text = m_tretencioniva.ToString("#####,0.00");
            t_totalrisr.Text = m_tretencionisr.ToString("#####,0.00");
            t_total.Text = m_total.ToString("#####,0.00");
        }
        /// <summary>
        /// Builds the customer combo source from a copy of the clients table's schema. A blank
        /// first row with key 0 comes first so the combo can start with no customer. Claves is
        /// rebuilt in the same order, and any exception is shown in a message box, which leaves the
        /// combo without a data source.
        /// </summary>
        private void LlenaCmbClientes()
        {
            Claves.Clear();
            string m_sql = "SELECT * from clientes ORDER BY nombre";
            DataTable tbClientes = function.inicia(m_sql, "clientes");
            m_tbclientes = null;
            // Clone copies only the columns, so the blank row can be inserted before the imported
            // customers.
            m_tbclientes = tbClientes.Clone();
            try
            {

                DataRow _Fila = m_tbclientes.NewRow();
                _Fila["clave"] = 0;
                _Fila["nombre"] = "";
                m_tbclientes.Rows.Add(_Fila);
                Claves.Add("0");
                foreach (DataRow rows in tbClientes.Rows)
                {
                    m_tbclientes.ImportRow(rows);
                    Claves.Add(rows["clave"].ToString());
                }
                cb_cliente.ValueMember = "clave";
                cb_cliente.DisplayMember = "nombre";
                cb_cliente.DataSource = m_tbclientes;
                // Selects the blank leading row, so no customer is chosen until one is typed or
                // picked.
                cb_cliente.SelectedValue = 0;

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        /// <summary>
        /// Character 13 is the carriage return produced by Enter, which moves focus to the customer
        /// key field.
        /// </summary>
        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Char)13 == e.KeyChar) t_clave_cliente.Focus();
        }

        /// <summary>
        /// Enter moves on to the customer combo. Every other key is passed to function.SoloEnteros.
        /// </summary>
        private void t_clave_cliente_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Char)13 == e.KeyChar) cb_cliente.Focus();
            else function.SoloEnteros(sender, e);
        }

        /// <summary>
        /// Enter moves from the customer combo to the payment-form combo. Other keys are left to
        /// the combo.
        /// </summary>
        private void cb_cliente_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Char)13 == e.KeyChar) t_formapago.Focus();
            
        }
    }
}
