/*
 * Restaurant-mode actions of the cash register form. Choosing a table loads its waiter, party size
 * and description from mesasocupadas and its open items from cuentasabiertas into dgv_articulos,
 * all inside one m_transaccion_restaurant transaction. Table consolidation links two tables with
 * zero-amount marker rows whose codigo begins or ends with "->", and those markers are read back
 * to block or undo it. Alt-key shortcuts route to the button handlers, and serial-port lines are
 * marshalled to the UI thread as if typed into t_codigo. The invoice button and the web browser
 * handler share m_solicitud_pagina to decide whether a failed stamp-count request is retried.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;

using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Crypto.Parameters;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        /// <summary>
        /// Opens the invoice sales window. It closes the database for as long as the dialog is open
        /// and reopens it afterwards; if reopening fails the whole form closes, because the rest of
        /// the form needs the connection.
        /// </summary>
        private void b_factura_Click(object sender, EventArgs e)
        {   // 30 de Mayo del 2013
            //Muestra la venta de facturas. 
            if (Globales.mp_version == "Free")
            {
                // Free edition stops here without touching the database.
                MessageBox.Show("Esta opción no está disponible para la versión Free.", Globales.titulo_mensaje);
            }
            else
            {
                cerrar_bd();
                // Reloads company data before invoicing so the key bytes checked below are
                // current.
                new Globales().datos_empresa();
                if (Globales.m_archivokeybytes != null) // Significa que esta en el objeto por tanto te metiste al SAT.
                {
                    // Set before TimbresContratados so webBrowser1_DocumentCompleted, which
                    // retries only when this field is 2, reports a non-numeric answer instead of
                    // retrying.
                    m_solicitud_pagina = 1;
                    TimbresContratados();
                    function.CargaTimbresContratados(false);
                }
                formVentas ventas = new formVentas();
                // formVentas is told which tables and folio key to use, so the same window can
                // work on invoices here and on other sale types elsewhere.
                ventas.m_tipoventa = Globales.m_facturas;
                ventas.m_tablaprincipal = "facturasventa";
                ventas.m_tabladetalles = "facturaventaarticulos";
                ventas.m_tipofolio = "foliorecientefact";
                ventas.ShowDialog(); 
                if (!abrir_bd())
                {
                    Close();
                    return;
                }
            }
        }


        /// <summary>
        /// Rebuilds the item grid for the chosen table. An occupied table (a row in mesasocupadas)
        /// restores its waiter, party size and description and locks the first two. A free table
        /// clears and unlocks them so a new party can be set up. The outer test skips the database
        /// when no table text is present.
        /// </summary>
        private void cb_mesas_SelectedIndexChanged(object sender, EventArgs e)
        { //Permite seleccionar una mesa. 
            // 30 de Mayo del 2013
            if (cb_mesas.SelectedIndex >= 0 && cb_mesas.Text != "")
            {
                // Runs before any rows are added, so items of the previous table are not left in
                // the grid.
                crea_columnas();
                // When the transaction cannot be started, nothing is loaded, but totales still
                // runs on the rebuilt grid.
                if (m_transaccion_restaurant.BeginTransaction())
                {
                    DataTable rs_datos_restaurant = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "mesaocupada");
                    if (rs_datos_restaurant.Rows.Count > 0)
                    {
                        // Convert.ToInt16 throws if the stored waiter is not a number.
                        cb_meseros.SelectedValue = Convert.ToInt16(rs_datos_restaurant.Rows[0]["mesero"].ToString());
                        cb_personas.Text = rs_datos_restaurant.Rows[0]["personas"].ToString();
                        if (cb_mesas.SelectedIndex >= 0)
                            t_descripcionmesa.Text = rs_datos_restaurant.Rows[0]["descripcion"].ToString();
                        else
                            t_descripcionmesa.Text = "";
                        // A saved description locks the box; an empty one stays editable so it can
                        // be filled in and saved on Leave.
                        if (t_descripcionmesa.Text != "")
                            t_descripcionmesa.Enabled = false;
                        else
                        {
                            if (cb_mesas.Text != "")
                                t_descripcionmesa.Enabled = true;
                            else
                                t_descripcionmesa.Enabled = false;
                        }
                        // Waiter and party size cannot change while the table has an open account.
                        cb_meseros.Enabled = false;
                        cb_personas.Enabled = false;

                        // Quantities are shown with three decimals and money with two, e.g.
                        // cantidad "2" becomes "2.000" and precio "12.5" becomes "12.50". Marker
                        // rows from consolidation are loaded like any other item.
                        DataTable tabla_cuenta = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM cuentasabiertas WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "datosdecuenta");
                        for (int i = 0; i < tabla_cuenta.Rows.Count; i++)
                        {
                            dgv_articulos.Rows.Add(
                                tabla_cuenta.Rows[i]["codigo"].ToString(),
                                tabla_cuenta.Rows[i]["descripcion"].ToString(),
                                Convert.ToDouble(tabla_cuenta.Rows[i]["cantidad"].ToString()).ToString("####0.000"),
                                Convert.ToDouble(tabla_cuenta.Rows[i]["precio"].ToString()).ToString("####0.00"),
                                tabla_cuenta.Rows[i]["descuento"].ToString(),
                                Convert.ToDouble(tabla_cuenta.Rows[i]["importe"].ToString()).ToString("####0.00"),
                                tabla_cuenta.Rows[i]["iva"].ToString(),
                                Convert.ToDouble(tabla_cuenta.Rows[i]["preciolista"].ToString()).ToString("####0.00"),
                                tabla_cuenta.Rows[i]["fechacaducidad"].ToString(),
                                Convert.ToDouble(tabla_cuenta.Rows[i]["costopromedio"].ToString()).ToString("####0.00"),
                                tabla_cuenta.Rows[i]["ieps"].ToString(),
                                tabla_cuenta.Rows[i]["factorieps"].ToString(), //IMPUESTO IEPS
                                tabla_cuenta.Rows[i]["factorinventario"].ToString()); //Muestra los productos en la grilla.
                        }
                    }
                    else
                    {
                        // No occupancy row: reset the header fields so the table can be opened.
                        t_descripcionmesa.Text = "";
                        t_descripcionmesa.Enabled = true;
                        cb_meseros.Enabled = true;
                        cb_personas.Enabled = true;
                        cb_meseros.SelectedIndex = -1;
                        cb_personas.SelectedIndex = -1;
                    }

                    // The selects are read-only, so the commit just ends the transaction opened
                    // above.
                    m_transaccion_restaurant.CommitTransaction();
                }//Fin de if (m_transaccion_restaurant.BeginTransaction())
                // Totals are recalculated after the grid is refilled, also when the transaction
                // could not be started.
                totales();
                //CORRECION CUANDO SE CAMBIA LA MESA Y SE CARGAN PRODUCTOS
                ultimoindice = cb_mesas.SelectedIndex;
            }
            else
            {
                // Nothing selected: the grid is emptied and waiter and party size are unlocked,
                // but the description box is left as it was.
                crea_columnas();
                cb_meseros.Enabled = true;
                cb_personas.Enabled = true;
                cb_meseros.SelectedIndex = -1;
                cb_personas.SelectedIndex = -1;
            }

        }//Fin private void cb_mesas_SelectedIndexChanged(object sender, EventArgs e)

        /// <summary>
        /// Adds an item by an amount of money: formCajaPorDinero returns a code and quantity, which
        /// are put into the entry boxes and validated like a typed code.
        /// </summary>
        private void b_por_precio_Click(object sender, EventArgs e)
        { //Muestra el formulario para ingresar un producto por su precio.

            formCajaPorDinero formcd = new formCajaPorDinero();
            formcd.ShowDialog();

            if (formcd.DialogResult == DialogResult.OK)
            {
                t_codigo.Text = formcd.m_codigo;
                // Quantity is formatted to three decimals, e.g. 1.5 becomes "1.500".
                t_cantidad.Text = Convert.ToDouble(formcd.m_cantidad).ToString("####0.000");

                // Uppercased after assignment so validar_codigo always sees an uppercase code.
                t_codigo.Text = t_codigo.Text.ToUpper();

                if (Globales.mp_giro == "RESTAURANT")
                {
                    // In restaurant mode an item can only be added when a table, waiter and party
                    // size are chosen.
                    if (cb_mesas.Text != "" && cb_meseros.Text != "" && cb_personas.Text != "")
                    {
                        validar_codigo(false); //Método que valida el código.
                    }
                    else
                    {
                        // Missing fields are reported one at a time, in the order table, waiter,
                        // party size.
                        if (cb_mesas.Text == "")
                        {
                            MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        if (cb_meseros.Text == "")
                        {
                            MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        if (cb_personas.Text == "")
                        {
                            MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
                else
                {
                    // Outside restaurant mode the code is validated with no table checks.
                    validar_codigo(false); //Método que valida el código.
                }
            }
        }

        /// <summary>
        /// Keyboard shortcuts: each Alt+letter test is a separate if, and a match calls the handler
        /// of the matching button.
        /// </summary>
        private void formCaja_KeyDown(object sender, KeyEventArgs e)
        {//Detecta la tecla presionada.

            //modificar (alt + m)
            if (e.Alt && ((int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.M) || (int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.M) + 32))
            {
                // Reuses the button handler, so the shortcut follows the same checks as the click.
                b_modificar_Click(sender, e);
            }
            //borrar fila (Alt + b)
            if (e.Alt && ((int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.B) || (int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.B) + 32))
            {
                b_borrar_Click(sender, e);
            }
            //Buscar (alt + u)
            if (e.Alt && ((int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.U) || (int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.U) + 32))
                b_buscar_Click(sender, e);
            //Pegar (alt + p)
            if (e.Alt && ((int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.P) || (int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.P) + 32))
                b_pegar_Click(sender, e);
            //Factura (alt + f)
            if (e.Alt && ((int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.F) || (int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.F) + 32))
                b_factura_Click(sender, e);
            //Pestaña  Otros (alt + o)
            if (e.Alt && ((int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.O) || (int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.O) + 32))
                b_otros_Click(sender, e);
            if (Globales.mp_imprime_ticket == true)
            {
                if (e.Alt && ((int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.I) || (int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.I) + 32))//Imprimir
                    b_imprimir_Click(sender, e);
            }
            else
            {
                if (e.Alt && ((int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.G) || (int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.G) + 32))
                    b_imprimir_Click(sender, e);
            }
            //por precio alt+Space
            if (e.Alt && (int)e.KeyCode == Convert.ToInt32(System.Windows.Forms.Keys.Space))
                b_por_precio_Click(sender, e);
            
            //Abrir opciones de ayuda.
            if (e.KeyValue == Convert.ToInt32(Keys.F1))
                new formCajaAyuda().ShowDialog();
        }//Fin formCaja_KeyDown

        /// <summary>
        /// Enter in the group box moves focus on to the description box.
        /// </summary>
        private void cb_grupo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                t_descripcion.Focus();
        }

        //Valida la descripcion de la mesa, y lo guarda en la tabla mesasocupadas. 
        private void t_descripcionmesa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the code box; leaving the description box raises
            // t_descripcionmesa_Leave, which is where the description is saved.
            if ('\r' == e.KeyChar)
            {
                t_codigo.Focus();
            }
        }

        /// <summary>
        /// When focus leaves the table description, the text is normalised and, if the table,
        /// waiter and party size are all set, written to mesasocupadas and the box is locked.
        /// </summary>
        private void t_descripcionmesa_Leave(object sender, EventArgs e)
        {
            // With this mp_clave value the text is only normalised and nothing is written to the
            // database.
            if (Globales.mp_clave == "0307")
            {
                t_descripcionmesa.Text = function.formato_textbox(t_descripcionmesa.Text); //ESTANDARIZAR NOMBRES
            }
            else if (t_descripcionmesa.Text != "" && cb_mesas.Text != "" && cb_meseros.Text != "" && cb_personas.Text != "")
            {
                t_descripcionmesa.Text = function.formato_textbox(t_descripcionmesa.Text); //ESTANDARIZAR NOMBRES
                // function.inicia runs the UPDATE outside m_transaccion_restaurant. The WHERE uses
                // the table name, so only that table's occupancy row changes.
                function.inicia("UPDATE mesasocupadas SET descripcion='" + texto_sql(t_descripcionmesa.Text) + "' WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "actualizandomesa");
                // Locked after saving so the stored description is not overwritten;
                // cb_mesas_SelectedIndexChanged applies the same rule when it reloads.
                t_descripcionmesa.Enabled = false;
            }
        }

        /// <summary>
        /// Links this table's account to another, or undoes the link. Marker codes: "-&gt; 7" on
        /// table 3 means table 3 is charged to table 7, and "3 -&gt;" on table 7 means table 7 also
        /// takes table 3's items. An empty grid does nothing.
        /// </summary>
        private void b_consolidad_Click(object sender, EventArgs e)
        {//Permite consolidar una mesa con otra

            // Only a table with items can be consolidated or unconsolidated.
            if (dgv_articulos.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in dgv_articulos.Rows)
                {
                    // Length over 2 skips the Substring calls for short codes, and a code that is
                    // only "->" matches neither test.
                    if (row.Cells["codigo"].Value.ToString().Length > 2)
                    {
                        // A code ending in "->" means this table already takes another table's
                        // items, so it cannot itself be charged elsewhere.
                        if ((row.Cells["codigo"].Value.ToString().Substring((row.Cells["codigo"].Value.ToString().Length - 2), 2)) == "->")
                        {
                            MessageBox.Show("Está cuenta no se puede consolidar porque esta aceptando cargos de otra cuenta", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }

                foreach (DataGridViewRow row in dgv_articulos.Rows)
                {
                    if (row.Cells["codigo"].Value.ToString().Length > 2)
                    {
                        // A code starting with "->" means this table is already charged to
                        // another; the only choice offered is to undo it, and the method then
                        // returns whatever the answer.
                        if (row.Cells["codigo"].Value.ToString().Substring(0, 2) == "->")
                        {
                            if (MessageBox.Show("¿Desea eliminar la consolidación?", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                            {
                                if (m_transaccion_restaurant.BeginTransaction())
                                {
                                    string sql = "";
                                    // Deletes this table's outgoing marker, e.g. "-> 7" on table
                                    // 3.
                                    sql = "DELETE FROM cuentasabiertas WHERE codigo='" + texto_sql(row.Cells["codigo"].Value.ToString()) + "' AND mesa='" + texto_sql(cb_mesas.Text) + "'";
                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(sql))
                                    {
                                        // A failed command returns before the commit and before
                                        // the grid is reloaded.
                                        return;
                                    }

                                    // Deletes the matching incoming marker, e.g. "3 ->", with no
                                    // mesa filter, since it sits on the other table.
                                    sql = "DELETE FROM cuentasabiertas WHERE codigo='" + texto_sql(cb_mesas.Text) + " ->'";
                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(sql))
                                    {
                                        return;
                                    }

                                    // Same reload as cb_mesas_SelectedIndexChanged, run inside the
                                    // open transaction so the grid shows the rows just deleted as
                                    // gone.
                                    crea_columnas();
                                    DataTable rs_datos_restaurant = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "mesaocupada");
                                    if (rs_datos_restaurant.Rows.Count > 0)
                                    {
                                        cb_meseros.SelectedValue = Convert.ToInt16(rs_datos_restaurant.Rows[0]["mesero"].ToString());
                                        cb_personas.Text = rs_datos_restaurant.Rows[0]["personas"].ToString();
                                        if (cb_mesas.SelectedIndex >= 0)
                                            t_descripcionmesa.Text = rs_datos_restaurant.Rows[0]["descripcion"].ToString();
                                        else
                                            t_descripcionmesa.Text = "";
                                        if (t_descripcionmesa.Text != "")
                                            t_descripcionmesa.Enabled = false;
                                        else
                                        {
                                            if (cb_mesas.Text != "")
                                                t_descripcionmesa.Enabled = true;
                                            else
                                                t_descripcionmesa.Enabled = false;
                                        }
                                        cb_meseros.Enabled = false;
                                        cb_personas.Enabled = false;

                                        DataTable tabla_cuenta = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM cuentasabiertas WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "datosdecuenta");
                                        for (int i = 0; i < tabla_cuenta.Rows.Count; i++)
                                        {
                                            dgv_articulos.Rows.Add(
                                                tabla_cuenta.Rows[i]["codigo"].ToString(),
                                                tabla_cuenta.Rows[i]["descripcion"].ToString(),
                                                Convert.ToDouble(tabla_cuenta.Rows[i]["cantidad"].ToString()).ToString("####0.000"),
                                                Convert.ToDouble(tabla_cuenta.Rows[i]["precio"].ToString()).ToString("####0.00"),
                                                tabla_cuenta.Rows[i]["descuento"].ToString(),
                                                Convert.ToDouble(tabla_cuenta.Rows[i]["importe"].ToString()).ToString("####0.00"),
                                                tabla_cuenta.Rows[i]["iva"].ToString(),
                                                Convert.ToDouble(tabla_cuenta.Rows[i]["preciolista"].ToString()).ToString("####0.00"),
                                                tabla_cuenta.Rows[i]["fechacaducidad"].ToString(),
                                                Convert.ToDouble(tabla_cuenta.Rows[i]["costopromedio"].ToString()).ToString("####0.00"),
                                                tabla_cuenta.Rows[i]["ieps"].ToString(),
                                                tabla_cuenta.Rows[i]["factorieps"].ToString(), //IMPUESTO IEPS
                                                tabla_cuenta.Rows[i]["factorinventario"].ToString()); //Muestra los productos en la grilla.
                                        }
                                    }
                                    else
                                    {
                                        t_descripcionmesa.Text = "";
                                        t_descripcionmesa.Enabled = true;
                                        cb_meseros.Enabled = true;
                                        cb_personas.Enabled = true;
                                        cb_meseros.SelectedIndex = -1;
                                        cb_personas.SelectedIndex = -1;
                                    }
                                    // Both deletes and the reload are committed together.
                                    m_transaccion_restaurant.CommitTransaction();
                                }
                            }
                            // Returns after the first "->" row whether or not the user confirmed,
                            // so a linked table never reaches the new-consolidation dialog.
                            return;
                        }
                    }
                }

                // No links found: ask which table to charge this one to.
                formCajaConsolidarCuentas formcn = new formCajaConsolidarCuentas();
                formcn.m_mesa_proveniente = cb_mesas.Text;
                formcn.ShowDialog();

                if (formcn.DialogResult == DialogResult.OK)
                {
                    // The grid is rebuilt before the inserts; the reload below fills it again.
                    crea_columnas();
                    if (m_transaccion_restaurant.BeginTransaction())
                    {
                        string sql = "";
                        // Outgoing marker on this table, e.g. table 3 gets codigo "-> 7". All
                        // amounts are '0' and factorinventario '1', so the marker does not change
                        // totals.
                        sql = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql(cb_mesas.Text) + "', '-> " + texto_sql(formcn.m_mesa_destino) + "', '*** Cargar a la mesa " + texto_sql(formcn.m_mesa_destino) + " ***', '0', '0', '0', '0', '0', '0', NULL, '0', '0', '', '1')";
                        if (!m_transaccion_restaurant.EjecutaCommandTransaction(sql))
                        {
                            return;
                        }

                        // Incoming marker on the destination table, e.g. table 7 gets codigo "3
                        // ->", the form the undo path deletes.
                        sql = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql(formcn.m_mesa_destino) + "', '" + texto_sql(cb_mesas.Text) + " ->', '*** Más el consumo de la mesa " + texto_sql(cb_mesas.Text) + " ***', '0', '0', '0', '0', '0', '0', NULL, '0', '0', '', '1')";
                        if (!m_transaccion_restaurant.EjecutaCommandTransaction(sql))
                        {
                            return;
                        }

                        // Reloads this table so its outgoing marker appears in the grid.
                        DataTable rs_datos_restaurant = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "mesaocupada");
                        if (rs_datos_restaurant.Rows.Count > 0)
                        {
                            cb_meseros.SelectedValue = Convert.ToInt16(rs_datos_restaurant.Rows[0]["mesero"].ToString());
                            cb_personas.Text = rs_datos_restaurant.Rows[0]["personas"].ToString();
                            if (cb_mesas.SelectedIndex >= 0)
                                t_descripcionmesa.Text = rs_datos_restaurant.Rows[0]["descripcion"].ToString();
                            else
                                t_descripcionmesa.Text = "";
                            if (t_descripcionmesa.Text != "")
                                t_descripcionmesa.Enabled = false;
                            else
                            {
                                if (cb_mesas.Text != "")
                                    t_descripcionmesa.Enabled = true;
                                else
                                    t_descripcionmesa.Enabled = false;
                            }
                            cb_meseros.Enabled = false;
                            cb_personas.Enabled = false;

                            DataTable tabla_cuenta = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM cuentasabiertas WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "datosdecuenta");
                            for (int i = 0; i < tabla_cuenta.Rows.Count; i++)
                            {
                                dgv_articulos.Rows.Add(
                                    tabla_cuenta.Rows[i]["codigo"].ToString(),
                                    tabla_cuenta.Rows[i]["descripcion"].ToString(),
                                    Convert.ToDouble(tabla_cuenta.Rows[i]["cantidad"].ToString()).ToString("####0.000"),
                                    Convert.ToDouble(tabla_cuenta.Rows[i]["precio"].ToString()).ToString("####0.00"),
                                    tabla_cuenta.Rows[i]["descuento"].ToString(),
                                    Convert.ToDouble(tabla_cuenta.Rows[i]["importe"].ToString()).ToString("####0.00"),
                                    tabla_cuenta.Rows[i]["iva"].ToString(),
                                    Convert.ToDouble(tabla_cuenta.Rows[i]["preciolista"].ToString()).ToString("####0.00"),
                                    tabla_cuenta.Rows[i]["fechacaducidad"].ToString(),
                                    Convert.ToDouble(tabla_cuenta.Rows[i]["costopromedio"].ToString()).ToString("####0.00"),
                                    tabla_cuenta.Rows[i]["ieps"].ToString(),
                                    tabla_cuenta.Rows[i]["factorieps"].ToString(), //IMPUESTO IEPS
                                    tabla_cuenta.Rows[i]["factorinventario"].ToString()); //Muestra los productos en la grilla.
                            }
                        }
                        else
                        {
                            t_descripcionmesa.Text = "";
                            t_descripcionmesa.Enabled = true;
                            cb_meseros.Enabled = true;
                            cb_personas.Enabled = true;
                            cb_meseros.SelectedIndex = -1;
                            cb_personas.SelectedIndex = -1;
                        }

                        // Both markers and the reload are committed in one transaction.
                        m_transaccion_restaurant.CommitTransaction();
                    }
                }//Fin 
            }
        }//Fin de b_consolidad_Click

        /// <summary>
        /// Handles the stamp-count page: a numeric body becomes Globales.m_timbrescontratados;
        /// otherwise the request is repeated when m_solicitud_pagina is 2, or a warning is shown.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string texto = webBrowser1.DocumentText;
            if (function.isInt(texto))
            {
                // Inside this branch isInt is already true, so the body text itself is converted.
                Globales.m_timbrescontratados = function.isInt(texto) ? Convert.ToInt32(texto) : 0;
            }
            else
            {
                if (m_solicitud_pagina == 2)
                    TimbresContratados();
                else
                {
                    MessageBox.Show("Falló la consulta de timbres disponibles.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // -2 is stored when the count could not be read.
                    Globales.m_timbrescontratados = -2;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from serialPort1_DataReceived and treats the serial
        /// line as a scanned code. Input is ignored while m_imprimiendo is set.
        /// </summary>
        private void ActualizarTexto(object s, EventArgs e)
        {
            if (!m_imprimiendo)
            {
                try
                {
                    // The line is trimmed, e.g. "7501234\r" becomes "7501234".
                    t_codigo.Text = m_cadenaleida.Trim();
                    // A blank line is not sent to t_codigo_enter.
                    if (t_codigo.Text.Trim() != "")
                    {
                        // Any exception from processing is swallowed, so it does not flow back
                        // through Invoke into the serial event thread.
                        t_codigo_enter();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, so the line is stored in
        /// m_cadenaleida and the UI work is passed to the form's thread.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // ReadLine blocks until the port's NewLine arrives; a timeout or closed port
                // throws.
                m_cadenaleida = serialPort1.ReadLine();
            }
            catch (Exception)
            {
                // A failed read updates nothing.
                return;
            }
            // Invoke waits for ActualizarTexto to finish, so m_cadenaleida is not replaced by this
            // thread while the UI reads it.
            this.Invoke(new EventHandler(ActualizarTexto));
        }

        /// <summary>
        /// Opens the scale window only when a scale serial port is set up.
        /// </summary>
        private void b_bascula_Click(object sender, EventArgs e)
        {
            if (Globales.m_puertoserial_bascula != "")
            {
                using (formCajaBascula ventana_bascula = new formCajaBascula())
                {
                    // The scale window gets the scale item table and this form, so it can work on
                    // this form while open.
                    ventana_bascula.m_tabla_articulos = m_tbarticulosbascula;
                    ventana_bascula.formcaja = this;
                    // The using block disposes the window once the modal dialog returns.
                    ventana_bascula.ShowDialog();
                }
            }
            else MessageBox.Show("No se cargó la configuración de la báscula.");
        }

        //Escapa las comillas simples de un valor que va dentro de una cadena SQL.
        private static string texto_sql(string valor)
        {
            // Null becomes an empty string, and each single quote is doubled so it stays inside a
            // quoted SQL literal, e.g. O'Hara becomes O''Hara.
            return (valor ?? "").Replace("'", "''");
        }
    }//Fin de public partial class formCaja : Form
}//Fin de namespace TeldaLor
