/*
 * Handles data entry on the sale form. Key handlers move focus from field to field, and the
 * customer combo fills the clave, address and RFC. The add, edit and delete buttons open item
 * dialogs or delete detail rows, then reload the grid with ListaRegistros. GuardarVenta writes the
 * header fields back to m_tablaprincipal for invoices and credit notes and clears bloqueado.
 * BloquearVenta reloads the header into the m_ fields and sets bloqueado again. b_salir closes the
 * form only when the save succeeds. CamposValidos checks payment and item rules and, for invoices,
 * checks the SAT keys of every detail row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace TeldaLor
{
    public partial class formVentasArticulos : Form
    {
        private void t_formapago_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void t_ctapago_KeyPress(object sender, KeyPressEventArgs e)
        {            
            // Enter goes straight to b_agregar; every other key is passed to function.SoloEnteros.
            if (e.KeyChar == (char)13) b_agregar.Focus();
            else function.SoloEnteros(sender, e);
        }

        private void t_porcentajeiva_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void t_porcentajeriva_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter chains focus t_porcentajeriva → t_porcentajeisr → t_observaciones →
            // t_observaciones2 → b_salir; other keys here go to function.SoloDecimales.
            if (e.KeyChar == (char)13) t_porcentajeisr.Focus();
            else function.SoloDecimales(sender, e);
        }

        private void t_porcentajeisr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) t_observaciones.Focus();
            else function.SoloDecimales(sender, e);
        }

        private void t_observaciones_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) t_observaciones2.Focus();
        }

        private void t_observaciones2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) b_salir.Focus();
        }

        private void t_ctapago_Leave(object sender, EventArgs e)
        {
            
        }

        private void t_porcentajeiva_Leave(object sender, EventArgs e)
        {
        }

        private void t_porcentajeriva_Leave(object sender, EventArgs e)
        {
            if (t_porcentajeriva.Text.Trim() == "") t_porcentajeriva.Text = "0.00";
            else t_porcentajeriva.Text = Convert.ToDouble(t_porcentajeriva.Text).ToString("#####0.0000");
            // Totals are recomputed after every leave, so they follow the percentage just typed.
            CalculaTotales();
        }

        private void t_porcentajeisr_Leave(object sender, EventArgs e)
        {
            // Same normalisation as the IVA withholding field, then totals are recomputed.
            if (t_porcentajeisr.Text.Trim() == "") t_porcentajeisr.Text = "0.00";
            else t_porcentajeisr.Text = Convert.ToDouble(t_porcentajeisr.Text).ToString("#####0.0000");
            CalculaTotales();
        }
        
        private void cb_cliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex to -1, as the toggles in t_clave_cliente_Leave and
            // BuscarCliente do, raises this event and is ignored here.
            if (cb_cliente.SelectedIndex >= 0)
            {
                t_clave_cliente.Text = cb_cliente.SelectedValue.ToString();
                if (t_clave_cliente.Text.Trim() != "")
                {
                    // Looks up the selected customer in m_tbclientes by clave; the code reads row
                    // 0 without checking that a row was found.
                    DataRow[] fila_cliente = m_tbclientes.Select("clave="+cb_cliente.SelectedValue.ToString());

                    // Each non-empty address part gets a trailing space and empty parts add
                    // nothing, so calle "Juarez", numeroexterior "10", estado "Jalisco" give
                    // "Juarez 10 Jalisco".
                    m_calle = fila_cliente[0]["calle"].ToString().Trim() != "" ? fila_cliente[0]["calle"].ToString() + " " : "";
                    m_numeroexterior = fila_cliente[0]["numeroexterior"].ToString().Trim() != "" ? fila_cliente[0]["numeroexterior"].ToString() + " " : "";
                    m_numerointerior = fila_cliente[0]["numerointerior"].ToString().Trim() != "" ? fila_cliente[0]["numerointerior"].ToString() + " " : "";
                    m_colonia = fila_cliente[0]["colonia"].ToString().Trim() != "" ? fila_cliente[0]["colonia"].ToString() + " " : "";
                    m_localidad = fila_cliente[0]["localidad"].ToString().Trim() != "" ? fila_cliente[0]["localidad"].ToString() + " " : "";
                    m_municipio = fila_cliente[0]["municipio"].ToString().Trim() != "" ? fila_cliente[0]["municipio"].ToString() + " " : "";
                    m_estado = fila_cliente[0]["estado"].ToString().Trim() != "" ? fila_cliente[0]["estado"].ToString() : "" ;
                    // m_cp carries a leading space instead, and it is kept in the field but not
                    // added to t_direccion.
                    m_cp = fila_cliente[0]["cp"].ToString().Trim() != "" ? " " + fila_cliente[0]["cp"].ToString() : "";

                    t_direccion.Text = m_calle + m_numeroexterior + m_numerointerior + m_colonia + m_localidad + m_municipio + m_estado;
                    t_rfc.Text = fila_cliente[0]["rfc"].ToString();
                }
            }
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            // Opens the coded-item dialog in add mode with this sale's folio, tables and IVA; the
            // grid is reloaded only when the dialog returns OK.
            formVentasArticulosAgrega rc = new formVentasArticulosAgrega();
            rc.m_funcion = Globales.m_agregar;
            rc.m_folio = m_folioconserie;
            rc.m_tipoventa = m_tipoventa;
            rc.m_tablaprincipal = m_tablaprincipal;
            rc.m_tabladetalles = m_tabladetalles;
            rc.m_tipofolio = m_tipofolio;
            rc.m_nombresingular = m_nombresingular;
            rc.m_ivaventa = m_ivaventa;
            rc.ShowDialog();
            if (rc.DialogResult == DialogResult.OK)
            {
                ListaRegistros();
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            // A failed save leaves the form open and calls BloquearVenta to reload the header and
            // set bloqueado again.
            if (GuardarVenta()) Close();
            else BloquearVenta();
        }
        
        public bool GuardarVenta()
        {
            // The date is written quoted in Globales.mp_formatofechahorasql, or as NULL when the
            // box is empty.
            m_fecha = t_fecha.Text.Trim() != "" ? "'" + Convert.ToDateTime(t_fecha.Text).ToString(Globales.mp_formatofechahorasql) + "'" : "NULL";
            // Index 0 of cb_cliente is saved as a NULL clave; any later index saves
            // t_clave_cliente quoted.
            m_clave = cb_cliente.SelectedIndex > 0 ? "'" + function.FormatoCadenaSql(t_clave_cliente.Text) + "'" : "NULL";
            string p_porcentajeriva = t_porcentajeriva.Text.Trim() != "" ? function.FormatoCadenaSql(t_porcentajeriva.Text) : "0";
            string p_porcentajeisr = t_porcentajeisr.Text.Trim() != "" ? function.FormatoCadenaSql(t_porcentajeisr.Text) : "0";
            
            // If neither radio button is checked, m_condicion keeps the value BloquearVenta
            // loaded.
            if (rb_contado.Checked) m_condicion = "0";
            if (rb_credito.Checked) m_condicion = "1";

            string sql = "";

            // Only invoices and credit notes are written; any other m_tipoventa returns true
            // without touching the database.
            if (m_tipoventa == Globales.m_facturas || m_tipoventa == Globales.m_notascredito)
            {
                double subtotal = t_subtotal.Text != "" ? Convert.ToDouble(t_subtotal.Text) : 0;
                double total = t_total.Text != "" ? Convert.ToDouble(t_total.Text) : 0;
                double totalieps = t_totalieps.Text != "" ? Convert.ToDouble(t_totalieps.Text) : 0;
                double totaliva = t_totaliva.Text != "" ? Convert.ToDouble(t_totaliva.Text) : 0;

                // bloqueado=0 clears the flag that BloquearVenta sets. tipocambio is 1 for MXN;
                // for other currencies it is t_tipocambio when numeric, else 1 (USD with "18.5"
                // gives 18.5, USD left blank gives 1).
                sql = "UPDATE " + m_tablaprincipal + " SET clave=" + m_clave + ", condicion='" + m_condicion 
                    + "', formapago='" + function.FormatoCadenaSql(t_formapago.Text) + "', cuentapago='" + function.FormatoCadenaSql(t_ctapago.Text)
                    + "', subtotal='" + subtotal + "', total='"+total+"', porcentajeretencioniva='" + p_porcentajeriva
                    + "', porcentajeretencionisr='" + p_porcentajeisr
                    + "', nombre='" + function.FormatoCadenaSql(cb_cliente.Text) 
                    + "', observaciones='" + function.FormatoCadenaSql(t_observaciones.Text) 
                    + "', observaciones2='" + function.FormatoCadenaSql(t_observaciones2.Text)
                    + "', ieps='" + totalieps
                    + "', MetodoPago='" + function.FormatoCadenaSql(cb_metodopago.SelectedValue.ToString())
                    + "', UsoCFDI='" + function.FormatoCadenaSql(cb_usocfdi.SelectedValue.ToString())
                    + "', moneda='" + function.FormatoCadenaSql(cb_moneda.Text) 
                    + "',tipocambio=" + (cb_moneda.Text != "MXN" ? (t_tipocambio.Text != "" && function.isDouble(t_tipocambio.Text) ? t_tipocambio.Text : "1") : "1")
                    + ", totaliva='" + totaliva + "', bloqueado=0, UUIDfactura='" + function.FormatoCadenaSql(t_uuid.Text) + "' WHERE folio='" + m_folioconserie + "'";
                // A failed UPDATE returns false, so b_salir keeps the form open.
                if (!function.ejecuta(sql)) return false;
                
            }
            return true;
        }

        private void b_agregar_cliente_Click(object sender, EventArgs e)
        {
            // genera una clave
            string nuevaclave = "";
            // This local Claves table hides the field that BuscarCliente reads.
            DataTable Claves = function.inicia("SELECT MAX(clave) AS id FROM clientes", "clientes");
            // The new clave is MAX(clave)+1; an empty table yields a null MAX, read as "0", so the
            // first customer gets "1", and a maximum of 41 gives "42".
            if (Claves.Rows.Count > 0) nuevaclave = (Convert.ToInt64(Claves.Rows[0]["id"].ToString() != "" ? Claves.Rows[0]["id"].ToString() : "0") + 1).ToString();
            else nuevaclave = "1";
            formCatalogosClientesAgrega rc = new formCatalogosClientesAgrega();
            rc.mp_titulo = "Datos del cliente";
            rc.mp_clave = nuevaclave;
            rc.ShowDialog();

            // formCatalogosClientesAgrega reports back through Globales.mp_clientes; the insert
            // runs only when its clave and name entries are non-empty.
            if (Globales.mp_clientes[0] != "" && Globales.mp_clientes[1] != "")
            {
                Conexion conn = new Conexion();
                if (!conn.guarda_dato_grilla("SELECT clave FROM clientes ORDER BY clave",
                    "INSERT INTO clientes (clave, nombre, nombre2, calle, colonia, localidad, estado, telefono, telefono2, cp, rfc, mail, web) VALUES ('" +
                    function.FormatoCadenaSql(Globales.mp_clientes[0]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[1]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[2]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[3]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[4]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[5]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[6]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[7]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[8]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[9]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[10]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[11]) + "', '" +
                    function.FormatoCadenaSql(Globales.mp_clientes[12]) + "')", Globales.mp_clientes[0], "clientes","clave"))
                {
                    // On a successful insert, the customer table is discarded and LlenaCmbClientes
                    // refills the combo so it includes the new customer before it is selected.
                    m_tbclientes.Rows.Clear();
                    m_tbclientes.AcceptChanges();
                    m_tbclientes = null;
                    LlenaCmbClientes();
                    // Putting the new clave in t_clave_cliente lets BuscarCliente select it in the
                    // combo.
                    if (cb_cliente.Items.Count > 0) t_clave_cliente.Text = Globales.mp_clientes[0];
                    BuscarCliente();
                }
                // Entries 0 to 11 of the shared array are cleared whether or not the insert
                // succeeded.
                for (int i = 0; i < 12; i++) Globales.mp_clientes[i] = "";
            }
        }

        private void t_clave_cliente_Leave(object sender, EventArgs e)
        {
            // function.formato_textbox is applied first; nothing else happens when m_tbclientes
            // has no rows.
            t_clave_cliente.Text = function.formato_textbox(t_clave_cliente.Text);
            if (m_tbclientes.Rows.Count > 0)
            {
                if (t_clave_cliente.Text == "")
                {
                    // Setting the same index again raises no event, so the index goes to -1 and
                    // back to force SelectedIndexChanged to refill the clave and address from the
                    // current item.
                    int sel = cb_cliente.SelectedIndex;
                    cb_cliente.SelectedIndex = -1;
                    cb_cliente.SelectedIndex = sel;
                }
                else BuscarCliente();
            }
        }

        private void BuscarCliente()
        {
            // The position of the clave in Claves is used as the combo index, so Claves must list
            // the claves in the same order as cb_cliente's items.
            if (Claves.Contains(t_clave_cliente.Text))
            {
                cb_cliente.SelectedIndex = Claves.IndexOf(t_clave_cliente.Text);
            }
            else
            {
                if (cb_cliente.Items.Count != 0)
                {
                    MessageBox.Show("Error: no existe un registro con la clave indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After the error the previous selection is restored with the same -1 toggle,
                    // which also restores the clave box, and focus returns to it.
                    int sel = cb_cliente.SelectedIndex;
                    cb_cliente.SelectedIndex = -1;
                    cb_cliente.SelectedIndex = sel;
                    t_clave_cliente.Focus();
                }
            }
        }

        /// <summary>
        /// Reloads the sale header by folio into the m_ fields and t_fecha. It returns true without
        /// writing when the sale is printed or canceled. It also returns true after setting
        /// bloqueado=1, either directly when the flag is "False" or after formDesbloquearRegistro
        /// returns OK. It returns false when no row is found, the UPDATE fails, or the unlock
        /// dialog is dismissed.
        /// </summary>
        public bool BloquearVenta()
        {
            bool regreso = false;
            DataTable tabla_venta = function.inicia("SELECT * from " + m_tablaprincipal + " where folio='" + m_folioconserie + "'", "facturasventa");
            if (tabla_venta != null)
            {
                if (tabla_venta.Rows.Count > 0)
                {

                    m_folioconserie = tabla_venta.Rows[0]["folio"].ToString();
                    m_folio = function.RecuperaFolio(m_folioconserie);
                    m_serie = function.RecuperaSerie(m_folioconserie);
                    // Invoices keep the time as dd/MM/yyyy HH:mm:ss; other sale types keep only
                    // the short date in the current culture.
                    if (m_tipoventa == Globales.m_facturas) m_fecha = tabla_venta.Rows[0]["fecha"].ToString().Trim() != "" ? Convert.ToDateTime(tabla_venta.Rows[0]["fecha"].ToString()).ToString("dd/MM/yyyy HH:mm:ss") : "";
                    else m_fecha = tabla_venta.Rows[0]["fecha"].ToString().Trim() != "" ? Convert.ToDateTime(tabla_venta.Rows[0]["fecha"].ToString()).ToShortDateString() : "" ;
                    if (m_fecha != "") t_fecha.Text = m_fecha;
                    // A null customer clave is kept as "0".
                    m_clave = tabla_venta.Rows[0]["clave"].ToString() != "" ? tabla_venta.Rows[0]["clave"].ToString() : "0";
                    m_ivaventa = tabla_venta.Rows[0]["iva"].ToString();
                    // Boolean columns come back as "True"/"False" text, which this and the impresa
                    // and bloqueado checks compare against.
                    m_cancelada = tabla_venta.Rows[0]["cancelada"].ToString() == "True" ? true : false;
                    m_impresa = tabla_venta.Rows[0]["impresa"].ToString();
                    m_observaciones1 = tabla_venta.Rows[0]["observaciones"].ToString();
                    m_observaciones2 = tabla_venta.Rows[0]["observaciones2"].ToString();
                    m_condicion = tabla_venta.Rows[0]["condicion"].ToString();
                    m_formapago = tabla_venta.Rows[0]["formapago"].ToString();
                    // corrección de la forma de pago
                    if (m_formapago.ToLower().Trim() == "tarjeta")
                    {
                        // Matching ignores case and surrounding spaces, so " TARJETA " is also
                        // renamed.
                        m_formapago = "Tarjeta Crédito";
                    }
                    else if (m_formapago.ToLower().Trim() == "transfer.")
                    {
                        m_formapago = "Transferencia";
                    }
                    else if (m_formapago.ToLower().Trim() == "no determinado")
                    {
                        m_formapago = "No Identificado";
                    }

                    m_cfdi = tabla_venta.Rows[0]["cfdi"].ToString().Trim();
                    m_cuentapago = tabla_venta.Rows[0]["cuentapago"].ToString();
                    m_porcentajeriva = tabla_venta.Rows[0]["porcentajeretencioniva"].ToString();
                    m_porcentajerisr = tabla_venta.Rows[0]["porcentajeretencionisr"].ToString();
                    m_facturaxml = tabla_venta.Rows[0]["facturaxml"].ToString();
                    m_soappac = tabla_venta.Rows[0]["soappac"].ToString();
                    // Blank columns fall back to MXN, 1, PUE and P01 so later code always has a
                    // value.
                    m_moneda = tabla_venta.Rows[0]["moneda"].ToString() != "" ? tabla_venta.Rows[0]["moneda"].ToString() : "MXN";
                    m_tipocambio = tabla_venta.Rows[0]["tipocambio"].ToString() != "" ? tabla_venta.Rows[0]["tipocambio"].ToString() : "1";
                    m_bloqueado = tabla_venta.Rows[0]["bloqueado"].ToString();
                    m_metodopago = tabla_venta.Rows[0]["MetodoPago"].ToString();
                    if (m_metodopago == "") m_metodopago = "PUE";
                    m_usocfdi = tabla_venta.Rows[0]["UsoCFDI"].ToString();
                    if (m_usocfdi == "") m_usocfdi = "P01";

                    if (m_impresa == "True" || m_cancelada)
                    {
                        regreso = true;
                    }
                    else
                    {
                        // Any bloqueado text other than "False", including an empty one, goes
                        // through the unlock dialog.
                        if (m_bloqueado == "False")
                        {
                            // bloquéalo
                            if (function.ejecuta("update " + m_tablaprincipal + " set bloqueado=1 where folio='" + m_folioconserie + "'")) regreso = true;
                        }
                        else
                        {
                            // muestra la ventana de la contraseña
                            formDesbloquearRegistro fp = new formDesbloquearRegistro();
                            fp.ShowDialog();
                            if (fp.DialogResult == DialogResult.OK)
                            {
                                if (function.ejecuta("update " + m_tablaprincipal + " set bloqueado=1 where folio='" + m_folioconserie + "'")) regreso = true;
                            }
                        }
                    }
                }
            }
            return regreso;
        }

        private void b_borrar_Click(object sender, EventArgs e)
        {
            // CurrentRow is read without a null check once the grid has rows.
            if (GridArticulosVenta.Rows.Count == 0) return;
            if (GridArticulosVenta.CurrentRow.Cells["codigo"].Value.ToString().Trim() != "")
            {
                // articulo con código
                string id = GridArticulosVenta.CurrentRow.Cells["codigo"].Value.ToString();
                if (MessageBox.Show("¿Está seguro que desea borrar el artículo " + id + "?", "¿Borrar registro?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Rows with a code are deleted and the grid reloaded even if the delete fails;
                    // rows without a code reload only after a successful delete.
                    function.ejecuta("DELETE FROM " + m_tabladetalles + " WHERE id=" + GridArticulosVenta.CurrentRow.Cells["id"].Value.ToString());
                    ListaRegistros();
                }
            }
            else
            {
                // articulo sin código
                if (MessageBox.Show("¿Está seguro que desea borrar el artículo sin código?", "¿Borrar registro?", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    if (function.ejecuta("DELETE from " + m_tabladetalles + " WHERE id=" + GridArticulosVenta.CurrentRow.Cells["id"].Value.ToString()))
                    {
                        ListaRegistros();
                    }
                }
            }
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            // The code cell decides the editor: coded rows open formVentasArticulosAgrega, and
            // rows without a code open formVentasArticulosAgregaSinCodigo.
            if (GridArticulosVenta.Rows.Count == 0) return;
            if (GridArticulosVenta.CurrentRow.Cells["codigo"].Value.ToString().Trim() != "")
            {
                // artículo con código
                formVentasArticulosAgrega rc = new formVentasArticulosAgrega();
                rc.m_funcion = Globales.m_modificar;
                rc.m_folio = m_folioconserie;
                rc.m_tipoventa = m_tipoventa;
                rc.m_tablaprincipal = m_tablaprincipal;
                rc.m_tabladetalles = m_tabladetalles;
                rc.m_tipofolio = m_tipofolio;
                rc.m_nombresingular = m_nombresingular;
                rc.m_filaseleccionada = GridArticulosVenta.CurrentRow;
                rc.m_ivaventa = m_ivaventa;
                rc.m_id = GridArticulosVenta.CurrentRow.Cells["id"].Value.ToString();
                rc.m_codigo = GridArticulosVenta.CurrentRow.Cells["codigo"].Value.ToString();
                rc.m_descripcion = GridArticulosVenta.CurrentRow.Cells["descripcion"].Value.ToString();
                rc.m_cantidad = GridArticulosVenta.CurrentRow.Cells["cantidad"].Value.ToString();
                rc.m_precio = GridArticulosVenta.CurrentRow.Cells["precio"].Value.ToString();
                // An empty price cell becomes 0 here; other numeric cells are passed on as text.
                rc.m_preciosinimpuestos = Convert.ToDouble(GridArticulosVenta.CurrentRow.Cells["precio"].Value.ToString() != "" ? GridArticulosVenta.CurrentRow.Cells["precio"].Value.ToString() : "0");
                rc.m_descuento = GridArticulosVenta.CurrentRow.Cells["descuento"].Value.ToString();
                rc.m_gravado = GridArticulosVenta.CurrentRow.Cells["gravado"].Value.ToString();
                rc.m_ieps = GridArticulosVenta.CurrentRow.Cells["ieps"].Value.ToString();
                rc.m_ish = GridArticulosVenta.CurrentRow.Cells["ish"].Value.ToString();
                // The withholding flags become bools by comparing against "True"; any other text
                // is false.
                rc.m_retencioniva = GridArticulosVenta.CurrentRow.Cells["retencioniva"].Value.ToString() == "True" ? true : false;
                rc.m_retencionisr = GridArticulosVenta.CurrentRow.Cells["retencionisr"].Value.ToString() == "True" ? true : false;
                rc.m_unidad = GridArticulosVenta.CurrentRow.Cells["unidad"].Value.ToString();
                rc.m_cuentapredial = GridArticulosVenta.CurrentRow.Cells["cuentapredial"].Value.ToString();
                rc.ShowDialog();
                if (rc.DialogResult == DialogResult.OK)
                {
                    ListaRegistros();
                }
            }
            else
            {
                // artículo sin código
                formVentasArticulosAgregaSinCodigo rc = new formVentasArticulosAgregaSinCodigo();
                rc.m_funcion = Globales.m_modificar;
                rc.m_tipoventa = m_tipoventa;
                rc.m_ivaventa = m_ivaventa;
                rc.m_tabladetalles = m_tabladetalles;
                rc.m_folio = m_folioconserie;
                rc.m_id = GridArticulosVenta.CurrentRow.Cells["id"].Value.ToString();
                rc.m_descripcion = GridArticulosVenta.CurrentRow.Cells["descripcion"].Value.ToString();
                rc.m_unidad = GridArticulosVenta.CurrentRow.Cells["unidad"].Value.ToString();
                rc.m_cantidad = GridArticulosVenta.CurrentRow.Cells["cantidad"].Value.ToString();
                rc.m_precio = GridArticulosVenta.CurrentRow.Cells["precio"].Value.ToString();
                rc.m_descuento = GridArticulosVenta.CurrentRow.Cells["descuento"].Value.ToString();
                rc.m_causaiva = GridArticulosVenta.CurrentRow.Cells["gravado"].Value.ToString();
                rc.m_ieps = GridArticulosVenta.CurrentRow.Cells["ieps"].Value.ToString();
                rc.m_retencioniva = GridArticulosVenta.CurrentRow.Cells["retencioniva"].Value.ToString();
                rc.m_retencionisr = GridArticulosVenta.CurrentRow.Cells["retencionisr"].Value.ToString();
                rc.m_cuentapredial = GridArticulosVenta.CurrentRow.Cells["cuentapredial"].Value.ToString();
                rc.m_claveproductosat = GridArticulosVenta.CurrentRow.Cells["claveproductosat"].Value.ToString();
                rc.m_claveunidadsat = GridArticulosVenta.CurrentRow.Cells["claveunidadsat"].Value.ToString();
                rc.ShowDialog();
                if (rc.DialogResult == DialogResult.OK)
                {
                    ListaRegistros();
                }
            }
        }

        private void GridArticulosVenta_DoubleClick(object sender, EventArgs e)
        {
            // Editing by double-click needs m_impresa to be exactly "False", so an empty or
            // unexpected value blocks it, as does a canceled sale.
            if (!m_cancelada && m_impresa == "False") b_modificar_Click(sender, e);
        }

        private void b_agregarsincodigo_Click(object sender, EventArgs e)
        {
            // Opens the no-code item dialog in add mode for this folio; the grid is reloaded on
            // OK.
            formVentasArticulosAgregaSinCodigo rc = new formVentasArticulosAgregaSinCodigo();
            rc.m_funcion = Globales.m_agregar;
            rc.m_tipoventa = m_tipoventa;
            rc.m_tabladetalles = m_tabladetalles;
            rc.m_folio = m_folioconserie;
            rc.m_ivaventa = m_ivaventa;
            rc.ShowDialog();
            if (rc.DialogResult == DialogResult.OK)
            {
                ListaRegistros();
            }
        }

        private void t_formapago_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 4, an unselected combo (-1) and any index above 6 all fall through to "99",
            // the same code as index 6.
            if (t_formapago.SelectedIndex == 0) m_metodopagocodigo = "01";
            else if (t_formapago.SelectedIndex == 1) m_metodopagocodigo = "02";
            else if (t_formapago.SelectedIndex == 2) m_metodopagocodigo = "04";
            else if (t_formapago.SelectedIndex == 3) m_metodopagocodigo = "28";
            else if (t_formapago.SelectedIndex == 5) m_metodopagocodigo = "03";
            else if (t_formapago.SelectedIndex == 6) m_metodopagocodigo = "99";
            else m_metodopagocodigo = "99";
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, showing a message and returning
        /// false. The checks are: a payment form is chosen, at least one item exists, and the
        /// subtotal is non-zero. When cb_metodopago is "PPD", m_metodopagocodigo must be "99" and
        /// credit must be selected. Invoices then get the SAT key checks.
        /// </summary>
        private bool CamposValidos()
        {
            if (t_formapago.SelectedIndex < 0)
            {
                MessageBox.Show("Debe elegir una forma de pago de la lista.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_formapago.Focus();
                return false;
            }
            else if (m_tbfacturaarticulos.Rows.Count == 0)
            {
                MessageBox.Show("Debe registrar articulos en la " + m_nombresingular + " para poder sellarla.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_formapago.Focus();
                return false;
            }
            else if (Convert.ToDouble(t_subtotal.Text != "" ? t_subtotal.Text : "0") == 0)
            {
                MessageBox.Show("El subtotal de la venta debe ser mayor a cero.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_formapago.Focus();
                return false;
            }
            else if (cb_metodopago.SelectedValue.ToString() == "PPD" && m_metodopagocodigo != "99")
            {
                MessageBox.Show("Cuando el método de pago es en parcialidades entonces la forma de pago a seleccionar debe ser Por Definir.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_formapago.Focus();
                return false;
            }
            else if (cb_metodopago.SelectedValue.ToString() == "PPD" && !rb_credito.Checked)
            {
                MessageBox.Show("Cuando el método de pago es en parcialidades entonces debe seleccionar la condición Crédito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (m_tipoventa == Globales.m_facturas)
            {
                /** CORRECCION DE CLAVES SAT*/
                if (m_verificatodos && m_tbfacturaarticulos.Rows.Count > 0)
                {
                    DataTable proddetalle = function.inicia("SELECT claveproductosat, claveunidadsat, codigo FROM articulos WHERE codigo IN (SELECT codigo FROM " + m_tabladetalles + " WHERE folio='" + m_folioconserie + "')", "articulos");

                    StringBuilder sSql = new StringBuilder();
                    using (OleDbConnection Cnn = new OleDbConnection())
                    {
                        Cnn.ConnectionString = function.conecta();
                        Cnn.Open();
                        using (OleDbCommand comando = new OleDbCommand())
                        {
                            comando.Connection = Cnn;

                            try
                            {
                                foreach (DataRow item in proddetalle.Rows)
                                {
                                    sSql.Clear();

                                    // OleDb binds parameters by position, not by name, so the
                                    // AddWithValue calls must stay in the same order as the ?
                                    // marks.
                                    sSql.Append("UPDATE " + m_tabladetalles + " SET claveproductosat = ?, claveunidadsat = ? WHERE folio = ? AND codigo = ?");

                                    comando.CommandText = sSql.ToString();
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@claveproductosat", item["claveproductosat"].ToString());
                                    comando.Parameters.AddWithValue("@claveunidadsat", item["claveunidadsat"].ToString());
                                    comando.Parameters.AddWithValue("@folio", m_folioconserie);
                                    comando.Parameters.AddWithValue("@codigo", item["codigo"].ToString());
                                    comando.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);

                                // The first failure shows the error, writes the failing SQL and
                                // message to DebugClavesSAT.txt beside the executable, and stops
                                // validation; rows updated before it keep their new keys.
                                File.WriteAllText(Application.StartupPath + "\\DebugClavesSAT.txt", sSql + "\n" + ex.Message);
                                return false;
                            }
                        }
                    }
                    // The grid is reloaded before the loop below reads m_tbfacturaarticulos.
                    ListaRegistros();
                }

                string insql;
                DataTable ProductSat, UnitySat;

                insql = "SELECT * FROM productossat";
                // Both SAT catalogs are loaded through function.iniciasat; every row must find its
                // product key in productossat and its unit key in c_claveunidad.
                ProductSat = function.iniciasat(insql, "productossat");

                insql = "SELECT * FROM c_claveunidad";
                UnitySat = function.iniciasat(insql, "productossat");

                for (int i = 0; i < m_tbfacturaarticulos.Rows.Count; i++)
                {
                    DataRow[] listaclaves;
                    // The key is inserted into the filter unescaped; a row whose key is not in the
                    // catalog fails here.
                    listaclaves = ProductSat.Select("clave = '" + m_tbfacturaarticulos.Rows[i]["claveproductosat"].ToString() + "'");
                    if (listaclaves.Length == 0)
                    {
                        MessageBox.Show("El artículo " + ((m_tbfacturaarticulos.Rows[i]["codigo"].ToString() != "") ?
                            m_tbfacturaarticulos.Rows[i]["codigo"].ToString() :
                            " sin código " + m_tbfacturaarticulos.Rows[i]["descripcion"].ToString())
                            + " no tiene una claveproductosat válida.", Globales.titulo_mensaje);
                        // Row i of the grid is selected for the row that failed, which assumes
                        // grid rows follow the same order as m_tbfacturaarticulos.
                        this.GridArticulosVenta.CurrentCell = this.GridArticulosVenta.Rows[i].Cells[1];
                        return false;
                    }

                    listaclaves = UnitySat.Select("clave = '" + m_tbfacturaarticulos.Rows[i]["claveunidadsat"].ToString() + "'");
                    if (listaclaves.Length == 0)
                    {
                        MessageBox.Show("El artículo " + ((m_tbfacturaarticulos.Rows[i]["codigo"].ToString() != "") ?
                            m_tbfacturaarticulos.Rows[i]["codigo"].ToString() :
                            " sin código " + m_tbfacturaarticulos.Rows[i]["descripcion"].ToString())
                            + " no tiene una claveunidadsat válida.", Globales.titulo_mensaje);
                        this.GridArticulosVenta.CurrentCell = this.GridArticulosVenta.Rows[i].Cells[1];
                        return false;
                    }

                    if (function.isDouble(m_tbfacturaarticulos.Rows[i]["ieps"].ToString()))
                    {
                        if (Convert.ToDouble(m_tbfacturaarticulos.Rows[i]["ieps"].ToString()) > 0)
                        {
                            // A positive IEPS below 1 or above 8 asks for confirmation, e.g. 0.08
                            // asks and 8 does not; answering anything but Yes stops validation on
                            // that row. Zero or non-numeric IEPS is not checked.
                            if (Convert.ToDouble(m_tbfacturaarticulos.Rows[i]["ieps"].ToString()) < 1 || Convert.ToDouble(m_tbfacturaarticulos.Rows[i]["ieps"].ToString()) > 8)
                            {
                                if (MessageBox.Show("Es probable que el ieps del artículo " + ((m_tbfacturaarticulos.Rows[i]["codigo"].ToString() != "") ?
                            m_tbfacturaarticulos.Rows[i]["codigo"].ToString() :
                            " sin código " + m_tbfacturaarticulos.Rows[i]["descripcion"].ToString())
                            + " no sea correcto. ¿Desea continuar con el sellado de todos modos?", "¿Continuar el sellado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                {
                                    this.GridArticulosVenta.CurrentCell = this.GridArticulosVenta.Rows[i].Cells[1];
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // Non-invoice sales reach here after the common checks alone.
            return true;
        }
    }
}
