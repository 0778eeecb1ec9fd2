/*
 * Closes a cash-register shift. On load it reads the shift's sales, the sales split by payment
 * type, cash collections, supplier payments, expenses and cancellations from the database between
 * m_transaccion.BeginTransaction and CommitTransaction, and shows each figure in a text box.
 * total() and cajafinal() keep a running total and a final cash figure in step as those boxes
 * change. Accepting checks a user name and password against the usuarios table, marks the
 * resumenturno row closed, moves the register's shift pointer in the turno table, and can print a
 * summary ticket through one of three PrintDocument layouts. The steps share state only through
 * the text boxes, a sales flag and the static Globales values for date, shift, register and
 * configuration. Registers numbered 90 or above skip the reads and the credential check and only
 * advance the date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace TeldaLor {
    /// <summary>
    /// Nothing is reloaded after the Load handler runs, so the figures stay as read when the form
    /// opened unless someone types over them. The print handlers and the closing UPDATE read the
    /// text boxes as they stand at that moment, not the DataTables.
    /// </summary>
    public class formHerramientasCierre : Form {
        /// <summary>
        /// Snapshot of every row of mesasocupadas, taken at load time with no register filter. It
        /// stays null when the register number is 90 or above or when the read could not start.
        /// Neither case reaches the restaurant check in b_aceptar_Click.
        /// </summary>
        DataTable m_tabla_mesasocupadas = null;
        private Button b_cancelar;
        private Button b_aceptar;
        public TextBox t_password;
        private Label l_contrasenia;
        public TextBox t_usuario;
        private Label l_usuario;
        private GroupBox groupBox2;
        private TextBox t_caja_final;
        private Label l_cajafinal;
        private TextBox t_egresos;
        private Label l_egresos;
        private TextBox t_total;
        private Label l_total;
        private TextBox t_ventas;
        private Label l_ventas;
        private TextBox t_caja_inicial;
        private Label l_cajainicial;
        private GroupBox groupBox1;
        private TextBox t_fecha;
        private Label l_fecha;
        private TextBox t_turno;
        private Label l_turno;
        /// <summary>
        /// Set once in the Load handler from the loaded sales figure. It picks between closing
        /// directly and showing an extra "no sales" confirmation. Later edits to t_ventas do not
        /// change it.
        /// </summary>
        private bool m_ban_ventas=false;
        private TextBox t_cobranza;
        private Label label5;
        private TextBox t_ventascredito;
        private Label label4;
        private TextBox t_cancelacion;
        private Label label3;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Used only by the Load handler to wrap the reads. The closing writes in b_aceptar_Click
        /// go through function.ejecuta and are not part of this transaction.
        /// </summary>
        private TransactionGlobal m_transaccion = new TransactionGlobal();
        private TextBox t_pagos;
        private Label label8;
        /// <summary>
        /// Each of these tables receives a one-row aggregate result in the Load handler. A SUM over
        /// no matching rows still returns one row holding NULL, and that NULL reads back as an
        /// empty string, which the fill code turns into "0.00".
        /// </summary>
        private DataTable m_tabla_ventas = null;
        private DataTable m_tabla_egresos = null;
        private DataTable m_tabla_turno = null;
        private DataTable m_tabla_ventascancelado = null;
        private DataTable m_tabla_ventascredito = null;
        private DataTable m_tabla_cobranza = null;
        private DataTable m_tabla_ventastarjetacredito = null;
        private DataTable m_tabla_ventastarjetadebito = null;
        private DataTable m_tabla_ventascheque = null;
        private DataTable m_tabla_ventastransferencia = null;
        private DataTable m_tabla_pagos = null;
        private TextBox t_ventastransferencia;
        private Label label7;
        private TextBox t_ventascheque;
        private Label label6;
        /// <summary>
        /// Only one of the three documents is printed per close. The choice depends on
        /// Globales.mp_fuente_ticket and the ticket mode. Each document's PrintPage handler draws
        /// the whole ticket on a single page.
        /// </summary>
        private PrintDocument printMatriz40;
        private PrintDocument printModoTexto;
        private PrintDocument printModoGenerico;
        private TextBox t_ventastarjetadebito;
        private Label label10;
        private TextBox t_ventastarjetacredito;
        private Label label9;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. All data is read in the Load event handler, so creating the
        /// form without showing it runs no queries.
        /// </summary>
        public formHerramientasCierre() {
            InitializeComponent();
        }

        /// <summary>
        /// Recomputes t_total from the opening cash and the sales boxes. It is called from every
        /// TextChanged handler, from the opening-cash KeyUp handler and once at the end of loading.
        /// </summary>
        public void total() {
            // If any of the seven inputs is empty, t_total keeps its previous text and nothing
            // else happens. This happens briefly, for example, after the Leave handler clears an
            // invalid opening-cash entry. Non-empty text must parse as a number under the current
            // culture.
            if (t_caja_inicial.Text != "" && t_ventas.Text != "" && t_ventascredito.Text != "" && t_ventastarjetacredito.Text != "" && t_ventastarjetadebito.Text != "" && t_ventascheque.Text != "" && t_ventastransferencia.Text !="") {
                // Opening cash plus all sales, minus every sale not paid in cash. Example: 1000 +
                // 5000 − 800 credit − 1200 card credit − 300 card debit − 0 cheque − 200 transfer
                // = 3500.
                double m_total = Convert.ToDouble(t_caja_inicial.Text) + Convert.ToDouble(t_ventas.Text) - Convert.ToDouble(t_ventascredito.Text) - Convert.ToDouble(t_ventastarjetacredito.Text) - Convert.ToDouble(t_ventastarjetadebito.Text) - Convert.ToDouble(t_ventascheque.Text) - Convert.ToDouble(t_ventastransferencia.Text);
                // The "####0.00" pattern gives at least one integer digit, exactly two decimals
                // and no thousands separator. For example, 3500 becomes "3500.00", 0.5 becomes
                // "0.50" and −12.3 becomes "-12.30". Writing t_total raises t_total_TextChanged,
                // which calls back into both recompute methods.
                t_total.Text = Convert.ToDouble(m_total).ToString("####0.00");
            }
        }
        /// <summary>
        /// Derives the final cash from t_total, so it has to run after total() for the result to
        /// reflect current inputs. Every caller invokes them in that order.
        /// </summary>
        public void cajafinal() {
            // If any of the five inputs, including t_total itself, is empty, t_caja_final is left
            // unchanged.
            if (t_total.Text != "" && t_cobranza.Text!="" && t_pagos.Text!="" && t_egresos.Text != "" && t_cancelacion.Text !="") {
                // Example: 3500 total + 400 collections − 100 supplier payments − 250 expenses −
                // 150 cancellations = 3400.
                double m_cajafinal = Convert.ToDouble(t_total.Text) + Convert.ToDouble(t_cobranza.Text) - Convert.ToDouble(t_pagos.Text) - Convert.ToDouble(t_egresos.Text) - Convert.ToDouble(t_cancelacion.Text);
                // When mp_clave is "0307", the cancellations are added back, so they have no net
                // effect. With the numbers above, the result becomes 3550 instead of 3400.
                if (Globales.mp_clave == "0307") m_cajafinal += Convert.ToDouble(t_cancelacion.Text);
                t_caja_final.Text = Convert.ToDouble(m_cajafinal).ToString("####0.00");
            }
        }
        /// <summary>
        /// Runs when the form first loads. It fills the header, decides whether the summary group
        /// is visible, and, for registers below 90, reads and shows every figure. The explicit
        /// recompute at the end covers boxes that have no TextChanged wiring.
        /// </summary>
        private void formHerramientasCierre_Load(object sender, EventArgs e) {
            // Globales.mp_fecha goes through Convert.ToDateTime, so it must parse under the
            // current culture. It is shown day-first here, while every query below formats it
            // month-first.
            t_fecha.Text = Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy");
            t_turno.Text = Globales.mp_turno.ToString();

            // && binds tighter than ||, so the group hides either for "0140" with any user other
            // than ADMIN, or for any register numbered 90 or above. Hiding the group does not stop
            // the reads below.
            if (Globales.mp_clave == "0140" && Globales.mp_usuario != "ADMIN" || Convert.ToInt16(Globales.mp_caja)>=90)
                groupBox2.Visible = false;

            // Convert.ToInt16 requires mp_caja to be a numeric string within the Int16 range.
            // Registers numbered 90 or above read nothing, and their boxes keep the designer
            // default "0.00".
            if (Convert.ToInt16(Globales.mp_caja) < 90) {
                // All reads sit between BeginTransaction and CommitTransaction on the same
                // m_transaccion object. If BeginTransaction reports false, the else branch stops
                // loading.
                if (m_transaccion.BeginTransaction()) {
                    // The discount is a percentage taken off the line amount. For example,
                    // quantity 2 at price 50 with descuento 10 gives 100 − 10 = 90, and with
                    // descuento 0 it gives 100. Dates go between # delimiters in month/day/year
                    // order, as Jet/Access SQL date literals expect.
                    m_tabla_ventas = m_transaccion.EjecutaSelectTransaction("SELECT SUM(iif(descuento>0, ((cantidad*caja.precio) - (cantidad*caja.precio * descuento/100)),(cantidad*precio))) AS importe FROM caja WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND caja = " + Globales.mp_caja, "caja");
                    // The per-payment-type queries and the cancellations take the discount off
                    // the same way. The five queries differ only in the cajacomplemento.formapago
                    // value, and each sale is joined to its complement by folio and serie.
                    m_tabla_ventascredito = m_transaccion.EjecutaSelectTransaction("SELECT SUM(iif(descuento>0,((cantidad*caja.precio) - (cantidad*caja.precio * caja.descuento/100)),(cantidad*precio))) AS importe FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie=cajacomplemento.serie)) WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND caja = " + Globales.mp_caja+ " AND cajacomplemento.formapago = 'CREDITO'", "caja");
                    m_tabla_ventastarjetacredito = m_transaccion.EjecutaSelectTransaction("SELECT SUM(iif(descuento>0,((cantidad*caja.precio) - (cantidad*caja.precio * caja.descuento/100)),(cantidad*precio))) AS importe FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie=cajacomplemento.serie)) WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND caja = " + Globales.mp_caja+ " AND cajacomplemento.formapago = 'TARJETA CREDITO'", "caja");
                    m_tabla_ventastarjetadebito = m_transaccion.EjecutaSelectTransaction("SELECT SUM(iif(descuento>0,((cantidad*caja.precio) - (cantidad*caja.precio * caja.descuento/100)),(cantidad*precio))) AS importe FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie=cajacomplemento.serie)) WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND caja = " + Globales.mp_caja + " AND cajacomplemento.formapago = 'TARJETA DEBITO'", "caja");
                    m_tabla_ventascheque = m_transaccion.EjecutaSelectTransaction("SELECT SUM(iif(descuento>0,((cantidad*caja.precio) - (cantidad*caja.precio * caja.descuento/100)),(cantidad*precio))) AS importe FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie=cajacomplemento.serie)) WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND caja = " + Globales.mp_caja + " AND cajacomplemento.formapago = 'CHEQUE'", "caja");
                    m_tabla_ventastransferencia = m_transaccion.EjecutaSelectTransaction("SELECT SUM(iif(descuento>0,((cantidad*caja.precio) - (cantidad*caja.precio * caja.descuento/100)),(cantidad*precio))) AS importe FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie=cajacomplemento.serie)) WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND caja = " + Globales.mp_caja + " AND cajacomplemento.formapago = 'TRANSFERENCIA'", "caja");
                    // Only collections with formapago 'EFECTIVO' are summed, under the alias
                    // importe2, which the fill code below reads by that name.
                    m_tabla_cobranza = m_transaccion.EjecutaSelectTransaction("SELECT SUM(importe) AS importe2 FROM cobranza WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND formapago='EFECTIVO' AND caja=" + Globales.mp_caja, "cobranza");
                    // Supplier payments are filtered the same way, cash only, and also aliased
                    // importe2.
                    m_tabla_pagos = m_transaccion.EjecutaSelectTransaction("SELECT SUM(importe) AS importe2 FROM pagos WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND formapago='EFECTIVO' AND caja=" + Globales.mp_caja, "pagos");
                    // Expenses have no payment-type filter, and their sum is aliased importes, a
                    // name the fill code must match.
                    m_tabla_egresos = m_transaccion.EjecutaSelectTransaction("SELECT SUM(importe) AS importes FROM egresos WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND caja = " + Globales.mp_caja, "egresos");
                    // Cancellations are selected by canceladofecha and canceladoturno rather than
                    // by the sale's own date and shift. A sale made in an earlier shift or day and
                    // cancelled during this one therefore counts here.
                    m_tabla_ventascancelado = m_transaccion.EjecutaSelectTransaction("SELECT SUM(iif(descuento>0,((cantidad*caja.precio) - (cantidad*caja.precio * caja.descuento/100)),(cantidad*precio))) AS importe FROM caja WHERE canceladofecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND canceladoturno = " + Globales.mp_turno + " AND canceladofecha is not null AND caja = " + Globales.mp_caja, "caja");
                    // Finds the resumenturno row by date, shift, register and the start timestamp
                    // to the second. The closing UPDATE uses the same four-part key, so both touch
                    // the same row. The ORDER BY only decides which row comes first if several
                    // share that key.
                    m_tabla_turno = m_transaccion.EjecutaSelectTransaction("SELECT cajainicial FROM resumenturno " +
                        " WHERE fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND fechasistemainicio = #" + Convert.ToDateTime(Globales.mp_fechasistema).ToString("MM/dd/yyyy HH:mm:ss") + "# AND caja = " + Globales.mp_caja +" ORDER BY fechasistemainicio DESC", "resumenturno");
                    // Reads every occupied table in the whole mesasocupadas table, with no date,
                    // shift or register filter.
                    m_tabla_mesasocupadas = m_transaccion.EjecutaSelectTransaction("SELECT mesa FROM mesasocupadas", "mesasocupadas");
                    m_transaccion.CommitTransaction();
                }
                else {
                    // The message is shown and the accept button disabled before returning, so
                    // this form cannot close the shift. The figure boxes keep their "0.00"
                    // defaults.
                    MessageBox.Show("No fue posible leer los datos del turno.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    b_aceptar.Enabled = false;
                    return;
                }

                // Rows[0] needs at least one matching resumenturno row. An empty cajainicial value
                // shows as "0.00".
                t_caja_inicial.Text = (m_tabla_turno.Rows[0]["cajainicial"].ToString() != "") ? Convert.ToDouble(m_tabla_turno.Rows[0]["cajainicial"].ToString()).ToString("####0.00") : "0.00";
                
                // For "0140" with any user other than ADMIN, sales are forced to zero. This also
                // leaves m_ban_ventas false below, so closing goes through the extra "no sales"
                // confirmation.
                if (Globales.mp_clave == "0140" && Globales.mp_usuario != "ADMIN") t_ventas.Text = "0.00";
                else t_ventas.Text = (m_tabla_ventas.Rows[0]["importe"].ToString() != "") ? Convert.ToDouble(m_tabla_ventas.Rows[0]["importe"].ToString()).ToString("####0.00") : "0.00";                
                
                // Each payment-type box gets its sum or "0.00" when no sale of that type matched.
                // Assigning the Text of boxes that have a TextChanged handler already triggers a
                // recompute.
                t_ventascredito.Text= (m_tabla_ventascredito.Rows[0]["importe"].ToString() != "") ? Convert.ToDouble(m_tabla_ventascredito.Rows[0]["importe"].ToString()).ToString("####0.00") : "0.00";
                t_ventastarjetacredito.Text = (m_tabla_ventastarjetacredito.Rows[0]["importe"].ToString() != "") ? Convert.ToDouble(m_tabla_ventastarjetacredito.Rows[0]["importe"].ToString()).ToString("####0.00") : "0.00";
                t_ventastarjetadebito.Text = (m_tabla_ventastarjetadebito.Rows[0]["importe"].ToString() != "") ? Convert.ToDouble(m_tabla_ventastarjetadebito.Rows[0]["importe"].ToString()).ToString("####0.00") : "0.00";
                t_ventascheque.Text = (m_tabla_ventascheque.Rows[0]["importe"].ToString() != "") ? Convert.ToDouble(m_tabla_ventascheque.Rows[0]["importe"].ToString()).ToString("####0.00") : "0.00";
                t_ventastransferencia.Text = (m_tabla_ventastransferencia.Rows[0]["importe"].ToString() != "") ? Convert.ToDouble(m_tabla_ventastransferencia.Rows[0]["importe"].ToString()).ToString("####0.00") : "0.00";
                t_cobranza.Text = (m_tabla_cobranza.Rows[0]["importe2"].ToString() != "") ? Convert.ToDouble(m_tabla_cobranza.Rows[0]["importe2"].ToString()).ToString("####0.00") : "0.00";
                t_pagos.Text = (m_tabla_pagos.Rows[0]["importe2"].ToString()!="")? Convert.ToDouble(m_tabla_pagos.Rows[0]["importe2"].ToString()).ToString("####0.00"):"0.00";
                t_egresos.Text = (m_tabla_egresos.Rows[0]["importes"].ToString() != "") ? Convert.ToDouble(m_tabla_egresos.Rows[0]["importes"].ToString()).ToString("####0.00") : "0.00";
                t_cancelacion.Text = (m_tabla_ventascancelado.Rows[0]["importe"].ToString() != "") ? Convert.ToDouble(m_tabla_ventascancelado.Rows[0]["importe"].ToString()).ToString("####0.00") : "0.00";

                // Decides the closing path in b_aceptar_Click. It reads the displayed text, so a
                // zeroed t_ventas counts as no sales even when the query found some.
                if (Convert.ToDouble(t_ventas.Text) > 0)
                {
                    m_ban_ventas = true;
                }
                else
                {
                    m_ban_ventas = false;
                }

                // The opening-cash box and the two card boxes have no TextChanged handler, so
                // their values only enter the total through this explicit call. cajafinal() must
                // follow total() because it reads t_total.
                total();
                cajafinal();               
            }
        }
        /// <summary>
        /// Enter jumps straight to the user name field, past the other boxes.
        /// </summary>
        private void t_caja_inicial_KeyPress(object sender, KeyPressEventArgs e) {
            if ('\r' == e.KeyChar) t_usuario.Focus();
            else function.parse_double(e.KeyChar, t_caja_inicial.Text);
        }
        /// <summary>
        /// If function.isDouble rejects the text, the box is emptied. An empty box then stops
        /// total() from updating until a valid value is typed again. Otherwise
        /// function.format_double reformats the text.
        /// </summary>
        private void t_caja_inicial_Leave(object sender, EventArgs e) {
            if (!function.isDouble(t_caja_inicial.Text)) t_caja_inicial.Clear();
            else t_caja_inicial.Text = function.format_double(t_caja_inicial.Text);
        }
        /// <summary>
        /// Opening cash has no TextChanged wiring, so each key release recomputes both figures.
        /// That keeps t_total and t_caja_final in step while typing.
        /// </summary>
        private void t_caja_inicial_KeyUp(object sender, KeyEventArgs e) {
            total();
            cajafinal();
        }
        /// <summary>
        /// Closes without writing anything. The button is also the form's CancelButton, so Escape
        /// does the same.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Validates and performs the close. The order is: occupied tables (restaurants only), then
        /// non-empty credentials, user lookup, password match and confirmation, then the
        /// resumenturno update, shift advance and optional ticket. Any failed step shows a message
        /// and falls through to re-enable the button.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e) {
            // The button (not the form: Mono ignores Close on a disabled form) is disabled while
            // the handler runs so a second click cannot start another closing during the message
            // boxes. It is re-enabled at the end even on paths that have already called Close.
            b_aceptar.Enabled = false;

            // Filled by the user lookup in whichever branch runs. The caja ≥ 90 branch never uses
            // it.
            DataTable m_tabla_usuario = null;

            // Registers numbered 90 or above take a short path, with no credentials, no
            // resumenturno update and no ticket.
            if(Convert.ToInt16(Globales.mp_caja)>=90)
            {
                // The flag is cleared before the date update, so the shift counts as closed in
                // Globales even if the UPDATE that follows does not succeed.
                Globales.mp_turno_abierto = false;
                // Writes the next day, formatted day-first, into the column fecha plus the
                // register number, and resets turno plus that number to 1. For register 95, the
                // columns are fecha95 and turno95. The statement has no WHERE clause, so it sets
                // those columns on every row of turno.
                function.ejecuta("UPDATE turno SET fecha" + Globales.mp_caja + " = '" + Convert.ToDateTime(Globales.mp_fecha).AddDays(1).ToString("dd/MM/yyyy") + "', turno" + Globales.mp_caja + " = 1");
                // Closes right away. The shown code has no confirmation for this path.
                Close();
            }
            else
            {            
                // Only the RESTAURANT business type checks occupied tables. Every other type goes
                // straight to the credential check in the else branch below.
                if (Globales.mp_giro == "RESTAURANT") {
                    // Uses the snapshot taken at load, so tables freed or occupied after the form
                    // opened are not reflected until the form is reopened.
                    if (m_tabla_mesasocupadas.Rows.Count > 0) {
                        // With one table, it is named directly. With several, the list is built
                        // below.
                        if (m_tabla_mesasocupadas.Rows.Count == 1) {
                            MessageBox.Show("No es posible cerrar turno, la mesa " + m_tabla_mesasocupadas.Rows[0]["mesa"].ToString() + " aún esta ocupada", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else {
                            // Each table name is followed by ", ", and the trailing separator is
                            // then cut off.
                            string m_mesas_ocupadas = "";
                            for (int i = 0; i < m_tabla_mesasocupadas.Rows.Count; i++) {
                                m_mesas_ocupadas += m_tabla_mesasocupadas.Rows[i]["mesa"].ToString() + ", ";
                            }
                            // Example: "3, 7, " trims to "3, 7,", which is 5 characters long.
                            // Taking 4 characters gives "3, 7". The Trim removes the final space,
                            // and the −1 removes the comma.
                            m_mesas_ocupadas = m_mesas_ocupadas.Substring(0, m_mesas_ocupadas.Trim().Length - 1);
                            MessageBox.Show("No es posible cerrar turno, las mesas " + m_mesas_ocupadas + " aún estan ocupadas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else {
                        // Both fields must be non-empty. Otherwise the same credential message is
                        // shown at the else further down.
                        if (t_usuario.Text != "" && t_password.Text != "") {
                            // Apostrophes in the typed name are doubled so it stays inside the SQL
                            // string literal. Only the first returned row is checked below.
                            m_tabla_usuario = function.inicia("SELECT usuario, clave FROM usuarios WHERE usuario = '" + t_usuario.Text.Replace("'", "''") + "'", "usuarios");
                            // No row means the user name does not exist. The message does not say
                            // whether the name or the password was wrong.
                            if (m_tabla_usuario.Rows.Count == 0) {
                                MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                t_usuario.Focus();
                            }
                            else {
                                // Compares the stored clave with what function.Codifica returns
                                // for the typed password. C# string inequality is ordinal, so case
                                // and every character must match exactly.
                                if (m_tabla_usuario.Rows[0]["clave"].ToString() != function.Codifica(t_password.Text)) {
                                    MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    t_usuario.Focus();
                                }
                                else {
                                    // The user can still back out here, in which case nothing is
                                    // written and the handler falls through to re-enable the
                                    // button.
                                    if (MessageBox.Show("Cierre de la fecha " + t_fecha.Text + "   Turno " + t_turno.Text, "¿Desea realizar el cierre?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK) {
                                        // With sales recorded, the close proceeds at once. Without
                                        // sales, the else branch asks for a second confirmation
                                        // first.
                                        if (m_ban_ventas == true) {

                                            // Stores the current box texts for sales, expenses and
                                            // final cash, with apostrophes doubled, so any manual
                                            // edits are kept. It also stores DateTime.Now in its
                                            // current-culture text form and sets cerrado.
                                            // Collections, supplier payments, cancellations and
                                            // the payment-type figures are not stored.
                                            function.ejecuta("UPDATE resumenturno SET ventas = '" + t_ventas.Text.Replace("'", "''") + "', egresos = '" + t_egresos.Text.Replace("'", "''") + "', cajafinal = '" + t_caja_final.Text.Replace("'", "''") +"', fechasistemafin = '"+System.DateTime.Now+"', cerrado = True WHERE caja = "+Globales.mp_caja+" AND fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND fechasistemainicio = #"+Convert.ToDateTime(Globales.mp_fechasistema).ToString("MM/dd/yyyy HH:mm:ss") + "#");
                                            // Confirms the resumenturno update before the shift
                                            // pointer moves.
                                            MessageBox.Show("El cierre de la fecha " + t_fecha.Text + "   Turno " + t_turno.Text + " se realizó con éxito", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            // Example with mp_turnos 3: shift 2 sets turno<caja>
                                            // to 3, while shift 3 moves fecha<caja> to the next
                                            // day and resets turno<caja> to 1. The two conditions
                                            // are complementary, so exactly one update runs.
                                            // Neither statement has a WHERE clause.
                                            if (Globales.mp_turno < Globales.mp_turnos) function.ejecuta("UPDATE turno SET turno" + Globales.mp_caja + " = " + (Globales.mp_turno + 1).ToString());
                                            else if (Globales.mp_turno >= Globales.mp_turnos) function.ejecuta("UPDATE turno SET fecha" + Globales.mp_caja + " = '" + Convert.ToDateTime(Globales.mp_fecha).AddDays(1).ToString("dd/MM/yyyy") + "', turno" + Globales.mp_caja + " = 1");
                                            // Cleared before the print prompt, so the shift stays
                                            // closed whether or not a ticket is printed.
                                            Globales.mp_turno_abierto = false;

                                            // Cancel skips printing, but the form still closes
                                            // below, because Close sits outside this if.
                                            if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                                                // The printer name is only set when one is
                                                // configured. Otherwise the chosen document keeps
                                                // its own PrinterSettings, which by default point at
                                                // the system default printer.
                                                if (Globales.mp_impresoraticket != "") {
                                                    // The font setting "Default" with graphic mode
                                                    // selects printMatriz40, "Default" with any other
                                                    // mode selects printModoTexto, and any other font
                                                    // string selects printModoGenerico.
                                                    if (Globales.mp_fuente_ticket == "Default") {
                                                        if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                                            printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                        else
                                                            printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                    }
                                                    else {
                                                        printModoGenerico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                    }
                                                }
                                                // Repeats the same three-way choice as above, so the
                                                // document printed is the one whose printer name was
                                                // just set. Print raises its PrintPage handler,
                                                // which reads the text boxes as they are now.
                                                if (Globales.mp_fuente_ticket == "Default") {
                                                    if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                                        printMatriz40.Print();
                                                    else
                                                        printModoTexto.Print();
                                                }
                                                else {
                                                    printModoGenerico.Print();
                                                }
                                            }
                                            // Closes whether or not a ticket was printed.
                                            Close();
                                        }
                                        else {
                                            // Without sales, a second OK is required. Cancel
                                            // leaves everything unwritten and keeps the form open.
                                            if (MessageBox.Show("No existen ventas para realizar el cierre de este turno.", "¿Realmente desea hacer el cierre?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK) {
                                                // Same update, shift advance and ticket steps as the
                                                // sales path, with the same four-part key for the
                                                // resumenturno row.
                                                function.ejecuta("UPDATE resumenturno SET ventas = '" + t_ventas.Text.Replace("'", "''") + "', egresos = '" + t_egresos.Text.Replace("'", "''") + "', cajafinal = '" + t_caja_final.Text.Replace("'", "''") + "', fechasistemafin = '" + System.DateTime.Now + "', cerrado = True WHERE caja = " + Globales.mp_caja + " AND fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND fechasistemainicio = #" + Convert.ToDateTime(Globales.mp_fechasistema).ToString("MM/dd/yyyy HH:mm:ss") + "#");
                                                MessageBox.Show("El cierre de la fecha " + t_fecha.Text + "   Turno " + t_turno.Text + " se realizó con éxito", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                // Same shift-advance rule: increment below
                                                // mp_turnos, otherwise move to the next day and
                                                // shift 1.
                                                if (Globales.mp_turno < Globales.mp_turnos) function.ejecuta("UPDATE turno SET turno" + Globales.mp_caja + " = " + (Globales.mp_turno + 1).ToString());
                                                else if (Globales.mp_turno >= Globales.mp_turnos) function.ejecuta("UPDATE turno SET fecha" + Globales.mp_caja + " = '" + Convert.ToDateTime(Globales.mp_fecha).AddDays(1).ToString("dd/MM/yyyy") + "', turno" + Globales.mp_caja + " = 1");
                                                Globales.mp_turno_abierto = false;
                                                // Same printer choice as on the sales path.
                                                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                                                    if (Globales.mp_impresoraticket != "") {
                                                        if (Globales.mp_fuente_ticket == "Default") {
                                                            if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                                                printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                            else
                                                                printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                        }
                                                        else {
                                                            printModoGenerico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                        }
                                                    }
                                                    if (Globales.mp_fuente_ticket == "Default") {
                                                        if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                                            printMatriz40.Print();
                                                        else
                                                            printModoTexto.Print();
                                                    }
                                                    else {
                                                        printModoGenerico.Print();
                                                    }
                                                }
                                                // Closes only if the user confirmed the close with
                                                // no sales.
                                                Close();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            // Reached when either credential field is empty. Focus returns to the
                            // user name field.
                            MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            t_usuario.Focus();
                        }
                    }
                }
                else {
                    // Every business type other than RESTAURANT skips the occupied-table check.
                    // The steps from here mirror the restaurant branch one for one.
                    if (t_usuario.Text != "" && t_password.Text != "") {
                        // Same single-user lookup, with apostrophes doubled.
                        m_tabla_usuario = function.inicia("SELECT usuario, clave FROM usuarios WHERE usuario = '" + t_usuario.Text.Replace("'", "''") + "'", "usuarios");
                        if (m_tabla_usuario.Rows.Count == 0) {
                            MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            t_usuario.Focus();
                        }
                        else {
                            if (m_tabla_usuario.Rows[0]["clave"].ToString() != function.Codifica(t_password.Text)) {
                                MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                t_usuario.Focus();
                            }
                            else {
                                // Confirmation with the date and shift shown, as in the restaurant
                                // branch.
                                if (MessageBox.Show("Cierre de la fecha " + t_fecha.Text + "   Turno " + t_turno.Text, "¿Desea realizar el cierre?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK) {
                                    // The same loaded sales flag picks the direct close or the "no
                                    // sales" confirmation.
                                    if (m_ban_ventas == true) {

                                        // Same resumenturno update keyed by register, date, shift
                                        // and start timestamp.
                                        function.ejecuta("UPDATE resumenturno SET ventas = '" + t_ventas.Text.Replace("'", "''") + "', egresos = '" + t_egresos.Text.Replace("'", "''") + "', cajafinal = '" + t_caja_final.Text.Replace("'", "''") + "', fechasistemafin = '" + System.DateTime.Now + "', cerrado = True WHERE caja = " + Globales.mp_caja + " AND fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND fechasistemainicio = #" + Convert.ToDateTime(Globales.mp_fechasistema).ToString("MM/dd/yyyy HH:mm:ss") + "#");
                                        MessageBox.Show("El cierre de la fecha " + t_fecha.Text + "   Turno " + t_turno.Text + " se realizó con éxito", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        // Same rule for moving to the next shift or to the next
                                        // day with shift 1.
                                        if (Globales.mp_turno < Globales.mp_turnos) function.ejecuta("UPDATE turno SET turno" + Globales.mp_caja + " = " + (Globales.mp_turno + 1).ToString());
                                        else if (Globales.mp_turno >= Globales.mp_turnos) function.ejecuta("UPDATE turno SET fecha" + Globales.mp_caja + " = '" + Convert.ToDateTime(Globales.mp_fecha).AddDays(1).ToString("dd/MM/yyyy") + "', turno" + Globales.mp_caja + " = 1");
                                        Globales.mp_turno_abierto = false;

                                        // The ticket is optional. Cancel still leads to Close.
                                        if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                                            if (Globales.mp_impresoraticket != "") {
                                                if (Globales.mp_fuente_ticket == "Default") {
                                                    if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                                        printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                    else
                                                        printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                }
                                                else {
                                                    printModoGenerico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                }
                                            }
                                            if (Globales.mp_fuente_ticket == "Default") {
                                                if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                                    printMatriz40.Print();
                                                else
                                                    printModoTexto.Print();
                                            }
                                            else {
                                                printModoGenerico.Print();
                                            }
                                        }
                                        // Closes after the sales-path close, whether or not a
                                        // ticket printed.
                                        Close();
                                    }
                                    else {
                                        // Second confirmation when the loaded sales were zero.
                                        if (MessageBox.Show("No existen ventas para realizar el cierre de este turno.", "¿Realmente desea hacer el cierre?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK) {
                                            function.ejecuta("UPDATE resumenturno SET ventas = '" + t_ventas.Text.Replace("'", "''") + "', egresos = '" + t_egresos.Text.Replace("'", "''") + "', cajafinal = '" + t_caja_final.Text.Replace("'", "''") + "', fechasistemafin = '" + System.DateTime.Now + "', cerrado = True WHERE caja = " + Globales.mp_caja + " AND fecha = #" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND turno = " + Globales.mp_turno + " AND fechasistemainicio = #" + Convert.ToDateTime(Globales.mp_fechasistema).ToString("MM/dd/yyyy HH:mm:ss") + "#");
                                            MessageBox.Show("El cierre de la fecha " + t_fecha.Text + "   Turno " + t_turno.Text + " se realizó con éxito", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            if (Globales.mp_turno < Globales.mp_turnos) function.ejecuta("UPDATE turno SET turno" + Globales.mp_caja + " = " + (Globales.mp_turno + 1).ToString());
                                            else if (Globales.mp_turno >= Globales.mp_turnos) function.ejecuta("UPDATE turno SET fecha" + Globales.mp_caja + " = '" + Convert.ToDateTime(Globales.mp_fecha).AddDays(1).ToString("dd/MM/yyyy") + "', turno" + Globales.mp_caja + " = 1");
                                            Globales.mp_turno_abierto = false;
                                            if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                                                if (Globales.mp_impresoraticket != "") {
                                                    if (Globales.mp_fuente_ticket == "Default") {
                                                        if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                                            printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                        else
                                                            printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                    }
                                                    else {
                                                        printModoGenerico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                    }
                                                }
                                                if (Globales.mp_fuente_ticket == "Default") {
                                                    if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                                        printMatriz40.Print();
                                                    else
                                                        printModoTexto.Print();
                                                }
                                                else {
                                                    printModoGenerico.Print();
                                                }
                                            }
                                            Close();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // Empty user name or password in the non-restaurant branch.
                        MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        t_usuario.Focus();
                    }
                }
            }
            // Every failed validation lands here: occupied tables, empty fields, unknown user,
            // wrong password or a declined confirmation. The user can then correct the input and
            // try again.
            b_aceptar.Enabled = true;
        }

        /// <summary>
        /// Each editable figure box with a TextChanged handler recomputes both figures, total
        /// first, so that t_caja_final always reads an up-to-date t_total.
        /// </summary>
        private void t_ventas_TextChanged(object sender, EventArgs e) {
            total();
            cajafinal();
        }
        /// <summary>
        /// total() writes t_total, which raises this handler again and recomputes both figures from
        /// the same inputs.
        /// </summary>
        private void t_total_TextChanged(object sender, EventArgs e) {
            total();
            cajafinal();
        }
        private void t_egresos_TextChanged(object sender, EventArgs e) {
            total();
            cajafinal();
        }
        /// <summary>
        /// Enter moves from the user name to the password field.
        /// </summary>
        private void t_usuario_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') t_password.Focus();
        }
        /// <summary>
        /// Enter moves focus to the accept button without clicking it, so a further Enter or click
        /// is needed to start the close.
        /// </summary>
        private void t_password_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') b_aceptar.Focus();
        }
        private void t_cobranza_TextChanged(object sender, EventArgs e) {
            total();
            cajafinal();
        }
        private void t_cancelacion_TextChanged(object sender, EventArgs e) {
            total();
            cajafinal();
        }
        private void t_ventascredito_TextChanged(object sender, EventArgs e) {
            total();
            cajafinal();
        }
        private void t_ventascheque_TextChanged(object sender, EventArgs e) {
            total();
            cajafinal();
        }
        private void t_ventastransferencia_TextChanged(object sender, EventArgs e) {
            total();
            cajafinal();
        }
        private void t_pagos_TextChanged(object sender, EventArgs e) {
            total();
            cajafinal();
        }
        /// <summary>
        /// Draws the ticket with proportional fonts. Each line is a rectangle at y = m_sigy, and
        /// m_sigy grows by the line height after each line. Amounts are right-aligned inside a
        /// fixed-width column, not padded with spaces.
        /// </summary>
        private void printMatriz40_PrintPage(object sender, PrintPageEventArgs e) {
            // The font is created per page, and its height in e.Graphics units sets every line
            // step.
            Font m_font = new Font("Arial Narrow", 9);
            int m_margen1 = 00;
            int m_margen2 = 00;
            int m_cabecero = 10;
            // Both margins are zero, so the full configured ticket width is used for centred lines
            // and separators.
            int m_ancho = Globales.mp_ancho_hoja_ticket - m_margen1 - m_margen2;
            // The line height is rounded down to a whole number. For example, a reported height of
            // 14.6 steps each line by 14 units.
            int m_alto = Convert.ToInt32(Math.Floor(m_font.GetHeight(e.Graphics)).ToString("####0"));
            // Drawing starts 10 units down the page.
            int m_sigy = m_cabecero;
            // The three formats are centred, right-aligned (Far) and left-aligned (Near), used for
            // headings, amounts and labels respectively.
            StringFormat m_strFormat = new StringFormat();
            m_strFormat.Alignment = StringAlignment.Center;
            StringFormat m_strFormat2 = new StringFormat();
            m_strFormat2.Alignment = StringAlignment.Far;
            StringFormat m_strFormat3 = new StringFormat();
            m_strFormat3.Alignment = StringAlignment.Near;

            //Datos  empresa
            if (Globales.mp_empresa.Length > 40) {
                // A company name longer than 40 characters gets a box two lines high, so
                // DrawString can wrap it. m_sigy then moves down by two lines instead of one.
                Rectangle m_rec1 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto * 2);
                e.Graphics.DrawString(Globales.mp_empresa, m_font, Brushes.Black, m_rec1, m_strFormat);
                m_sigy += (m_alto * 2);
            }
            else {
                Rectangle m_rec1 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(Globales.mp_empresa, m_font, Brushes.Black, m_rec1, m_strFormat);
                m_sigy += (m_alto);
            }

            //Datos  propietario
            if (Globales.mp_propietario.Length > 40) {
                // The owner line uses the same 40-character rule as the company name.
                Rectangle m_rec2 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto * 2);
                e.Graphics.DrawString(Globales.mp_propietario, m_font, Brushes.Black, m_rec2, m_strFormat);
                m_sigy += (m_alto * 2);
            }
            else {
                Rectangle m_rec2 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(Globales.mp_propietario, m_font, Brushes.Black, m_rec2, m_strFormat);
                m_sigy += (m_alto);
            }

            Rectangle m_rec3 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            // The timestamp is right-aligned. In this pattern hh is the 12-hour hour and no AM/PM
            // marker is added.
            e.Graphics.DrawString(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), m_font, Brushes.Black, m_rec3, m_strFormat2);
            m_sigy += (m_alto);

            Rectangle m_rec4 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString("Corte de caja", m_font, Brushes.Black, m_rec4, m_strFormat);
            m_sigy += (m_alto);

            Rectangle m_rec5 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            // The shift and date come from the header boxes filled at load.
            e.Graphics.DrawString("Turno: " + t_turno.Text + " Fecha: " + t_fecha.Text, m_font, Brushes.Black, m_rec5, m_strFormat);
            m_sigy += (m_alto);

            Rectangle m_rec6 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString("=========================================", m_font, Brushes.Black, m_rec6, m_strFormat);
            m_sigy += (m_alto);

            // For "0140" with any user other than ADMIN, the figures are left off the ticket,
            // matching the hidden summary group on screen.
            if (!(Globales.mp_clave == "0140" && Globales.mp_usuario!="ADMIN"))
            {
                // A ticket width of exactly 180 uses narrower columns (115 + 65 = 180). Any other
                // width uses 150 + 90 = 240, whatever the configured width.
                if (m_ancho != 180)
                {
                    // Label box on the left and amount box on the right on the same y, with the
                    // amount right-aligned.
                    Rectangle m_rec11 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("Caja inicial", m_font, Brushes.Black, m_rec11, m_strFormat3);
                    Rectangle m_rec12 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_caja_inicial.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec12, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec19 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("+Ventas", m_font, Brushes.Black, m_rec19, m_strFormat3);
                    Rectangle m_rec20 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventas.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec20, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec21 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("-Ventas crédito", m_font, Brushes.Black, m_rec21, m_strFormat3);
                    Rectangle m_rec22 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventascredito.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec22, m_strFormat2);
                    m_sigy += m_alto;

                    // The two card lines are printed only in this wider layout. The 180-wide
                    // branch omits them, although the total still subtracts them.
                    Rectangle m_rec33 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("-Ventas t. crédito", m_font, Brushes.Black, m_rec33, m_strFormat3);
                    Rectangle m_rec34 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventastarjetacredito.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec34, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec35 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("-Ventas t. débito", m_font, Brushes.Black, m_rec35, m_strFormat3);
                    Rectangle m_rec36 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventastarjetadebito.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec36, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec37 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("-Ventas cheque", m_font, Brushes.Black, m_rec37, m_strFormat3);
                    Rectangle m_rec38 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventascheque.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec38, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec39 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("-Ventas transf", m_font, Brushes.Black, m_rec39, m_strFormat3);
                    Rectangle m_rec40 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventastransferencia.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec40, m_strFormat2);
                    m_sigy += m_alto;

                    // An underline separates the sales lines from the total.
                    Rectangle m_rec7 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                    e.Graphics.DrawString("________________________________________", m_font, Brushes.Black, m_rec7, m_strFormat3);
                    m_sigy += m_alto;

                    Rectangle m_rec27 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("Total", m_font, Brushes.Black, m_rec27, m_strFormat3);
                    Rectangle m_rec28 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_total.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec28, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec29 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("+Cobranza", m_font, Brushes.Black, m_rec29, m_strFormat3);
                    Rectangle m_rec30 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_cobranza.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec30, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec31 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("-Pagos proveedor", m_font, Brushes.Black, m_rec31, m_strFormat3);
                    Rectangle m_rec32 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_pagos.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec32, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec15 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("-Egresos", m_font, Brushes.Black, m_rec15, m_strFormat3);
                    Rectangle m_rec16 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_egresos.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec16, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec17 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("-Cancelación", m_font, Brushes.Black, m_rec17, m_strFormat3);
                    Rectangle m_rec18 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_cancelacion.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec18, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec23 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                    e.Graphics.DrawString("________________________________________", m_font, Brushes.Black, m_rec23, m_strFormat3);
                    m_sigy += m_alto;

                    Rectangle m_rec24 = new Rectangle(m_margen1, m_sigy, 150, m_alto);
                    e.Graphics.DrawString("Caja final", m_font, Brushes.Black, m_rec24, m_strFormat3);
                    Rectangle m_rec25 = new Rectangle(m_margen1 + 150, m_sigy, 90, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_caja_final.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec25, m_strFormat2);
                    m_sigy += m_alto;
                }
                else
                {
                    // Narrow layout for 180-wide tickets, with the same order as above minus the
                    // two card lines.
                    Rectangle m_rec11 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("Caja inicial", m_font, Brushes.Black, m_rec11, m_strFormat3);
                    Rectangle m_rec12 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_caja_inicial.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec12, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec19 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("+Ventas", m_font, Brushes.Black, m_rec19, m_strFormat3);
                    Rectangle m_rec20 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventas.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec20, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec21 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("-Ventas crédito", m_font, Brushes.Black, m_rec21, m_strFormat3);
                    Rectangle m_rec22 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventascredito.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec22, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec37 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("-Ventas cheque", m_font, Brushes.Black, m_rec37, m_strFormat3);
                    Rectangle m_rec38 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventascheque.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec38, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec39 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("-Ventas transf", m_font, Brushes.Black, m_rec39, m_strFormat3);
                    Rectangle m_rec40 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_ventastransferencia.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec40, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec7 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                    e.Graphics.DrawString("________________________________________", m_font, Brushes.Black, m_rec7, m_strFormat3);
                    m_sigy += m_alto;

                    Rectangle m_rec27 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("Total", m_font, Brushes.Black, m_rec27, m_strFormat3);
                    Rectangle m_rec28 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_total.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec28, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec29 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("+Cobranza", m_font, Brushes.Black, m_rec29, m_strFormat3);
                    Rectangle m_rec30 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_cobranza.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec30, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec31 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("-Pagos proveedor", m_font, Brushes.Black, m_rec31, m_strFormat3);
                    Rectangle m_rec32 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_pagos.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec32, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec15 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("-Egresos", m_font, Brushes.Black, m_rec15, m_strFormat3);
                    Rectangle m_rec16 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_egresos.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec16, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec17 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("-Cancelación", m_font, Brushes.Black, m_rec17, m_strFormat3);
                    Rectangle m_rec18 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_cancelacion.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec18, m_strFormat2);
                    m_sigy += m_alto;

                    Rectangle m_rec23 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                    e.Graphics.DrawString("________________________________________", m_font, Brushes.Black, m_rec23, m_strFormat3);
                    m_sigy += m_alto;

                    Rectangle m_rec24 = new Rectangle(m_margen1, m_sigy, 115, m_alto);
                    e.Graphics.DrawString("Caja final", m_font, Brushes.Black, m_rec24, m_strFormat3);
                    Rectangle m_rec25 = new Rectangle(m_margen1 + 115, m_sigy, 65, m_alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(t_caja_final.Text).ToString("####0.00"), m_font, Brushes.Black, m_rec25, m_strFormat2);
                    m_sigy += m_alto;
                }
            }

            // Prints mp_avance blank lines, one line height each, to add space before the footer.
            for (int i = 0; i < Globales.mp_avance; i++) {
                Rectangle m_recA = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(" ", m_font, Brushes.Black, m_recA, m_strFormat);
                m_sigy += (m_alto);
            }

            // The footer uses a smaller fixed-width font but keeps the line height of the main
            // font.
            Font m_font6 = new Font("Lucida Console", 7);
            Rectangle m_rec99 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString("TeldaLor-vendor.example", m_font6, Brushes.Black, m_rec99, m_strFormat3);
            m_sigy += (m_alto);

        }

        /// <summary>
        /// Lays the ticket out as fixed character counts rather than pixel columns. Each row is one
        /// string whose label and amount are padded by function helpers, drawn with a default
        /// StringFormat at the left edge.
        /// </summary>
        private void printModoTexto_PrintPage(object sender, PrintPageEventArgs e) {
            Font m_font = new Font("Arial Narrow", 9);
            int m_margen1 = 00;
            int m_margen2 = 00;
            int m_cabecero = 10;
            int m_ancho = Globales.mp_ancho_hoja_ticket - m_margen1 - m_margen2;
            // The line height comes from the Arial Narrow 9 font, rounded down.
            int m_alto = Convert.ToInt32(Math.Floor(m_font.GetHeight(e.Graphics)).ToString("####0"));
            // A 250-wide ticket gets 42 characters per line, with 26 for the label and 16 for the
            // amount. Any other width gets 32, 20 and 12. In both cases label plus amount equals
            // the full line.
            int m_renglones = (Globales.mp_ancho_hoja_ticket != 250) ? 32 : 42;
            int m_renglones2 = (Globales.mp_ancho_hoja_ticket != 250) ? 20 : 26;
            int m_renglones3 = (Globales.mp_ancho_hoja_ticket != 250) ? 12 : 16;
            int m_sigy = m_cabecero;
            StringFormat m_strFormat = new StringFormat();
            m_strFormat.Alignment = StringAlignment.Center;
            StringFormat m_strFormat2 = new StringFormat();
            m_strFormat2.Alignment = StringAlignment.Far;
            StringFormat m_strFormat3 = new StringFormat();
            m_strFormat3.Alignment = StringAlignment.Near;

            //Datos  empresa
            int m_renglones_hoja_empresa = 1;
            // Rows needed for the company name are the length divided by the line width, rounded
            // up. For example, 70 characters on a 250-wide ticket give 70 / 42 ≈ 1.67, rounded up
            // to 2 rows, and the box and m_sigy step use 2 line heights.
            if (Globales.mp_empresa.Length > m_renglones)
                m_renglones_hoja_empresa = Convert.ToInt32(System.Math.Ceiling((Convert.ToDouble(Globales.mp_empresa.Length) / Convert.ToDouble(m_renglones))).ToString());
            Rectangle m_rec1 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto * (m_renglones_hoja_empresa));
            // The name is passed through function.dividetexto with the line width, and the box
            // height comes from the row count worked out above.
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, m_renglones), m_font, Brushes.Black, m_rec1, new StringFormat());
            m_sigy += m_alto * m_renglones_hoja_empresa;

            //Datos  propietario
            int m_numerorenglones = 1;
            // The owner line gets the same rounded-up row count and box sizing as the company
            // name.
            if (Globales.mp_propietario.Length > m_renglones)
                m_numerorenglones = Convert.ToInt32(System.Math.Ceiling((Convert.ToDouble(Globales.mp_propietario.Length) / Convert.ToDouble(m_renglones))).ToString());
            Rectangle m_rec2 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto * (m_numerorenglones));
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, m_renglones), m_font, Brushes.Black, m_rec2, new StringFormat());
            m_sigy += (m_alto * m_numerorenglones);

            Rectangle m_rec3 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            // The timestamp goes through function.rellenaespaciosizq with the full line width,
            // followed by a newline.
            e.Graphics.DrawString(function.rellenaespaciosizq(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), m_renglones) + "\n", m_font, Brushes.Black, m_rec3, new StringFormat());
            m_sigy += (m_alto);

            Rectangle m_rec4 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            // The heading goes through function.centratexto over the full line width.
            e.Graphics.DrawString(function.centratexto("Corte de caja", m_renglones) + "\n", m_font, Brushes.Black, m_rec4, new StringFormat());
            m_sigy += (m_alto);

            Rectangle m_rec5 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString(function.centratexto("Turno: " + t_turno.Text + " Fecha: " + t_fecha.Text, m_renglones), m_font, Brushes.Black, m_rec5, new StringFormat());
            m_sigy += (m_alto);

            Rectangle m_rec6 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            // The separator length follows the ticket width: 42 '=' for 250-wide tickets, 32
            // otherwise.
            if (Globales.mp_ancho_hoja_ticket == 250)
                e.Graphics.DrawString("==========================================\n", m_font, Brushes.Black, m_rec6, new StringFormat());
            else
                e.Graphics.DrawString("================================\n", m_font, Brushes.Black, m_rec6, new StringFormat());
            m_sigy += (m_alto);

            if (!(Globales.mp_clave == "0140" && Globales.mp_usuario != "ADMIN"))
            {
                Rectangle m_rec6a = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                // Opening cash ends with two newlines and moves m_sigy by two lines, leaving a
                // blank row before the sales lines.
                e.Graphics.DrawString(function.rellenaespaciosder("Caja inicial:", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_caja_inicial.Text).ToString("####0.00"), m_renglones3) + "\n\n", m_font, Brushes.Black, m_rec6a, new StringFormat());
                m_sigy += (m_alto * 2);

                Rectangle m_rec7 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                // Each figure line puts the label, sized to m_renglones2, next to the "$"-prefixed
                // amount, sized to m_renglones3.
                e.Graphics.DrawString(function.rellenaespaciosder("+Ventas", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventas.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec7, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas crédito", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventascredito.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8a = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas t. crédito", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventastarjetacredito.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8a, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8b = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas t. débito", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventastarjetadebito.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8b, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8c = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas cheque", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventascheque.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8c, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8d = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas transf", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventastransferencia.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8d, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec9 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                // The underline length also depends on the ticket width.
                if (Globales.mp_ancho_hoja_ticket == 250)
                    e.Graphics.DrawString(function.rellenaespaciosizq("________________________________________\n", m_renglones), m_font, Brushes.Black, m_rec9, new StringFormat());
                else
                    e.Graphics.DrawString(function.rellenaespaciosizq("______________________________\n", m_renglones), m_font, Brushes.Black, m_rec9, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec10 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("Total", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_total.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec10, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec11 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("+Cobranza", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_cobranza.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec11, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec12 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Pagos proveedor", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_pagos.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec12, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec13 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Egresos", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_egresos.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec13, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec14 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Cancelación", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_cancelacion.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec14, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec15 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                if (Globales.mp_ancho_hoja_ticket == 250)
                    e.Graphics.DrawString(function.rellenaespaciosizq("_________________________________________\n", m_renglones), m_font, Brushes.Black, m_rec15, new StringFormat());
                else
                    e.Graphics.DrawString(function.rellenaespaciosizq("_______________________________\n", m_renglones), m_font, Brushes.Black, m_rec15, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec16 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("Caja final", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_caja_final.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec16, new StringFormat());
                m_sigy += (m_alto);

                // The blank feed lines are drawn in both branches, so hiding the figures for
                // "0140" does not change the spacing before the footer.
                for (int i = 0; i < Globales.mp_avance; i++) {
                    Rectangle m_rec17 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                    e.Graphics.DrawString(" \n", m_font, Brushes.Black, m_rec17, m_strFormat);
                    m_sigy += (m_alto);
                }
            }
            else
            {
                for (int i = 0; i < Globales.mp_avance; i++) {
                    Rectangle m_rec17 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                    e.Graphics.DrawString(" \n", m_font, Brushes.Black, m_rec17, m_strFormat);
                    m_sigy += (m_alto);
                }
            }

            // The footer uses the same family at size 7, drawn at the final m_sigy.
            Font m_font6 = new Font("Arial Narrow", 7);
            Rectangle m_rec99 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString("TeldaLor-vendor.example\n.\n", m_font6, Brushes.Black, m_rec99, m_strFormat3);
            m_sigy += (m_alto);
        }

        /// <summary>
        /// Works like the text layout, but the font comes from Globales.mp_fuente_ticket, and the
        /// character counts are fixed at 33, 20 and 13 whatever the ticket width.
        /// </summary>
        private void printModoGenerico_PrintPage(object sender, PrintPageEventArgs e) {
            // The setting holds a family name and a size separated by spaces. The last token is
            // the size, and all earlier tokens joined by single spaces form the family. For
            // example, "Arial Narrow 9" gives family "Arial Narrow" and size 9.
            string[] m_fuente_ticket = Globales.mp_fuente_ticket.Split(' ');
            string m_fuente = "";
            for (int i = 0; i < m_fuente_ticket.Length - 1; i++) {
                if (m_fuente != "") m_fuente += " ";
                m_fuente += m_fuente_ticket[i];
            }
            // Convert.ToSingle parses the size with the current culture, so a decimal size must
            // use that culture's decimal separator.
            Font m_font = new Font(m_fuente, Convert.ToSingle(m_fuente_ticket[m_fuente_ticket.Length - 1]));
            int m_margen1 = 00;
            int m_margen2 = 00;
            int m_cabecero = 10;
            int m_ancho = Globales.mp_ancho_hoja_ticket - m_margen1 - m_margen2;
            // The line height comes from the configured font, so larger fonts space the lines
            // further apart.
            int m_alto = Convert.ToInt32(Math.Floor(m_font.GetHeight(e.Graphics)).ToString("####0"));
            // Label 20 plus amount 13 equals the 33-character line.
            int m_renglones = 33;
            int m_renglones2 = 20;
            int m_renglones3 = 13;
            int m_sigy = m_cabecero;
            StringFormat m_strFormat = new StringFormat();
            m_strFormat.Alignment = StringAlignment.Center;
            StringFormat m_strFormat2 = new StringFormat();
            m_strFormat2.Alignment = StringAlignment.Far;
            StringFormat m_strFormat3 = new StringFormat();
            m_strFormat3.Alignment = StringAlignment.Near;

            //Datos  empresa
            int m_renglones_hoja_empresa = 1;
            // Rows are rounded up exactly as in the text layout, but against 33 characters. For
            // example, 70 characters give 3 rows.
            if (Globales.mp_empresa.Length > m_renglones)
                m_renglones_hoja_empresa = Convert.ToInt32(System.Math.Ceiling((Convert.ToDouble(Globales.mp_empresa.Length) / Convert.ToDouble(m_renglones))).ToString());
            Rectangle m_rec1 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto * (m_renglones_hoja_empresa));
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, m_renglones), m_font, Brushes.Black, m_rec1, new StringFormat());
            m_sigy += m_alto * m_renglones_hoja_empresa;

            //Datos  propietario
            int m_numerorenglones = 1;
            if (Globales.mp_propietario.Length > m_renglones)
                m_numerorenglones = Convert.ToInt32(System.Math.Ceiling((Convert.ToDouble(Globales.mp_propietario.Length) / Convert.ToDouble(m_renglones))).ToString());
            Rectangle m_rec2 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto * (m_numerorenglones));
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, m_renglones), m_font, Brushes.Black, m_rec2, new StringFormat());
            m_sigy += (m_alto * m_numerorenglones);

            Rectangle m_rec3 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString(function.rellenaespaciosizq(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), m_renglones) + "\n", m_font, Brushes.Black, m_rec3, new StringFormat());
            m_sigy += (m_alto);

            Rectangle m_rec4 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString(function.centratexto("Corte de caja", m_renglones) + "\n", m_font, Brushes.Black, m_rec4, new StringFormat());
            m_sigy += (m_alto);

            Rectangle m_rec5 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString(function.centratexto("Turno: " + t_turno.Text + " Fecha: " + t_fecha.Text, m_renglones), m_font, Brushes.Black, m_rec5, new StringFormat());
            m_sigy += (m_alto);

            Rectangle m_rec6 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString("======================================\n", m_font, Brushes.Black, m_rec6, new StringFormat());
            m_sigy += (m_alto);

            // The figures are hidden under the same "0140" rule as in the other layouts. The feed
            // lines below run either way.
            if (!(Globales.mp_clave == "0140" && Globales.mp_usuario != "ADMIN"))
            {
                Rectangle m_rec6a = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("Caja inicial:", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_caja_inicial.Text).ToString("####0.00"), m_renglones3) + "\n\n", m_font, Brushes.Black, m_rec6a, new StringFormat());
                m_sigy += (m_alto * 2);

                Rectangle m_rec7 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("+Ventas", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventas.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec7, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas crédito", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventascredito.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8a = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas t. crédito", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventastarjetacredito.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8a, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8b = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas t. debito", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventastarjetadebito.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8b, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8c = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas cheque", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventascheque.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8c, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec8d = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Ventas transf", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_ventastransferencia.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec8d, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec9 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosizq("_________________________________\n", m_renglones), m_font, Brushes.Black, m_rec9, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec10 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("Total", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_total.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec10, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec11 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("+Cobranza", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_cobranza.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec11, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec12 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Pagos proveedor", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_pagos.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec12, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec13 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Egresos", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_egresos.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec13, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec14 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("-Cancelación", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_cancelacion.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec14, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec15 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosizq("_________________________________\n", m_renglones), m_font, Brushes.Black, m_rec15, new StringFormat());
                m_sigy += (m_alto);

                Rectangle m_rec16 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(function.rellenaespaciosder("Caja final", m_renglones2) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_caja_final.Text).ToString("####0.00"), m_renglones3) + "\n", m_font, Brushes.Black, m_rec16, new StringFormat());
                m_sigy += (m_alto);
            }
            // The mp_avance blank lines add space before the footer.
            for (int i = 0; i < Globales.mp_avance; i++) {
                Rectangle m_rec17 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
                e.Graphics.DrawString(" \n", m_font, Brushes.Black, m_rec17, m_strFormat);
                m_sigy += (m_alto);
            }

            // The footer is half a point smaller than the configured font. For example, size 9
            // becomes 8.5.
            Font m_font6 = new Font(m_font.Name, Convert.ToSingle(m_font.Size - .5));
            Rectangle m_rec99 = new Rectangle(m_margen1, m_sigy, m_ancho, m_alto);
            e.Graphics.DrawString("TeldaLor-vendor.example\n.\n", m_font6, Brushes.Black, m_rec99, m_strFormat3);
            m_sigy += (m_alto);
        }

        /// <summary>
        /// Form.Dispose in the base class disposes child controls, including the PrintDocuments
        /// added to the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the events. TextChanged drives recomputation
        /// on sales credit, cheque, transfer, total, collections, payments, expenses and
        /// cancellations, but not on the two card boxes or final cash. Opening cash uses KeyPress,
        /// KeyUp and Leave instead. Figure boxes start at "0.00", the password box masks its input,
        /// and the form has no control box. b_cancelar, as the CancelButton with DialogResult
        /// Cancel, handles Escape.
        /// </summary>
        private void InitializeComponent() {
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.t_password = new System.Windows.Forms.TextBox();
            this.l_contrasenia = new System.Windows.Forms.Label();
            this.t_usuario = new System.Windows.Forms.TextBox();
            this.l_usuario = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.t_pagos = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.t_cobranza = new System.Windows.Forms.TextBox();
            this.t_ventastransferencia = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.t_caja_final = new System.Windows.Forms.TextBox();
            this.t_cancelacion = new System.Windows.Forms.TextBox();
            this.l_cajafinal = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.t_ventascheque = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.t_ventas = new System.Windows.Forms.TextBox();
            this.l_ventas = new System.Windows.Forms.Label();
            this.t_caja_inicial = new System.Windows.Forms.TextBox();
            this.l_cajainicial = new System.Windows.Forms.Label();
            this.t_ventascredito = new System.Windows.Forms.TextBox();
            this.t_egresos = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_total = new System.Windows.Forms.TextBox();
            this.l_egresos = new System.Windows.Forms.Label();
            this.l_total = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_fecha = new System.Windows.Forms.Label();
            this.t_turno = new System.Windows.Forms.TextBox();
            this.l_turno = new System.Windows.Forms.Label();
            this.printMatriz40 = new System.Drawing.Printing.PrintDocument();
            this.printModoTexto = new System.Drawing.Printing.PrintDocument();
            this.printModoGenerico = new System.Drawing.Printing.PrintDocument();
            this.t_ventastarjetacredito = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.t_ventastarjetadebito = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.b_cancelar.Location = new System.Drawing.Point(296, 644);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 36);
            this.b_cancelar.TabIndex = 27;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.b_aceptar.Location = new System.Drawing.Point(134, 644);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 36);
            this.b_aceptar.TabIndex = 26;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // t_password
            // 
            this.t_password.Font = new System.Drawing.Font("Arial", 10F);
            this.t_password.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.t_password.Location = new System.Drawing.Point(360, 606);
            this.t_password.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_password.Name = "t_password";
            this.t_password.PasswordChar = '*';
            this.t_password.Size = new System.Drawing.Size(116, 23);
            this.t_password.TabIndex = 24;
            this.t_password.UseSystemPasswordChar = true;
            this.t_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_password_KeyPress);
            // 
            // l_contrasenia
            // 
            this.l_contrasenia.AutoSize = true;
            this.l_contrasenia.Font = new System.Drawing.Font("Arial", 10F);
            this.l_contrasenia.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.l_contrasenia.Location = new System.Drawing.Point(276, 609);
            this.l_contrasenia.Name = "l_contrasenia";
            this.l_contrasenia.Size = new System.Drawing.Size(82, 16);
            this.l_contrasenia.TabIndex = 25;
            this.l_contrasenia.Text = "Contraseña";
            // 
            // t_usuario
            // 
            this.t_usuario.Font = new System.Drawing.Font("Arial", 10F);
            this.t_usuario.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.t_usuario.Location = new System.Drawing.Point(104, 605);
            this.t_usuario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_usuario.Name = "t_usuario";
            this.t_usuario.Size = new System.Drawing.Size(116, 23);
            this.t_usuario.TabIndex = 22;
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // l_usuario
            // 
            this.l_usuario.AutoSize = true;
            this.l_usuario.Font = new System.Drawing.Font("Arial", 10F);
            this.l_usuario.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.l_usuario.Location = new System.Drawing.Point(47, 609);
            this.l_usuario.Name = "l_usuario";
            this.l_usuario.Size = new System.Drawing.Size(56, 16);
            this.l_usuario.TabIndex = 23;
            this.l_usuario.Text = "Usuario";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.t_ventastarjetadebito);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.t_ventastarjetacredito);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.t_pagos);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.t_cobranza);
            this.groupBox2.Controls.Add(this.t_ventastransferencia);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.t_caja_final);
            this.groupBox2.Controls.Add(this.t_cancelacion);
            this.groupBox2.Controls.Add(this.l_cajafinal);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.t_ventascheque);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.t_ventas);
            this.groupBox2.Controls.Add(this.l_ventas);
            this.groupBox2.Controls.Add(this.t_caja_inicial);
            this.groupBox2.Controls.Add(this.l_cajainicial);
            this.groupBox2.Controls.Add(this.t_ventascredito);
            this.groupBox2.Controls.Add(this.t_egresos);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.t_total);
            this.groupBox2.Controls.Add(this.l_egresos);
            this.groupBox2.Controls.Add(this.l_total);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox2.Location = new System.Drawing.Point(14, 94);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(507, 486);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Resumen del turno";
            // 
            // t_pagos
            // 
            this.t_pagos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_pagos.Font = new System.Drawing.Font("Arial", 10F);
            this.t_pagos.Location = new System.Drawing.Point(281, 320);
            this.t_pagos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_pagos.Name = "t_pagos";
            this.t_pagos.Size = new System.Drawing.Size(116, 23);
            this.t_pagos.TabIndex = 29;
            this.t_pagos.Text = "0.00";
            this.t_pagos.TextChanged += new System.EventHandler(this.t_pagos_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 10F);
            this.label8.Location = new System.Drawing.Point(121, 323);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(155, 16);
            this.label8.TabIndex = 28;
            this.label8.Text = "(-) Pagos prov. efectivo";
            // 
            // t_cobranza
            // 
            this.t_cobranza.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_cobranza.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cobranza.Location = new System.Drawing.Point(282, 288);
            this.t_cobranza.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cobranza.Name = "t_cobranza";
            this.t_cobranza.Size = new System.Drawing.Size(116, 23);
            this.t_cobranza.TabIndex = 18;
            this.t_cobranza.Text = "0.00";
            this.t_cobranza.TextChanged += new System.EventHandler(this.t_cobranza_TextChanged);
            // 
            // t_ventastransferencia
            // 
            this.t_ventastransferencia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_ventastransferencia.Font = new System.Drawing.Font("Arial", 10F);
            this.t_ventastransferencia.Location = new System.Drawing.Point(284, 217);
            this.t_ventastransferencia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_ventastransferencia.Name = "t_ventastransferencia";
            this.t_ventastransferencia.Size = new System.Drawing.Size(116, 23);
            this.t_ventastransferencia.TabIndex = 20;
            this.t_ventastransferencia.Text = "0.00";
            this.t_ventastransferencia.TextChanged += new System.EventHandler(this.t_ventastransferencia_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 10F);
            this.label5.Location = new System.Drawing.Point(121, 291);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 16);
            this.label5.TabIndex = 17;
            this.label5.Text = "(+) Cobranza efectivo";
            // 
            // t_caja_final
            // 
            this.t_caja_final.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_caja_final.Font = new System.Drawing.Font("Arial", 10F);
            this.t_caja_final.Location = new System.Drawing.Point(281, 424);
            this.t_caja_final.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_caja_final.Name = "t_caja_final";
            this.t_caja_final.Size = new System.Drawing.Size(116, 23);
            this.t_caja_final.TabIndex = 10;
            this.t_caja_final.Text = "0.00";
            // 
            // t_cancelacion
            // 
            this.t_cancelacion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_cancelacion.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cancelacion.Location = new System.Drawing.Point(284, 384);
            this.t_cancelacion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cancelacion.Name = "t_cancelacion";
            this.t_cancelacion.Size = new System.Drawing.Size(116, 23);
            this.t_cancelacion.TabIndex = 14;
            this.t_cancelacion.Text = "0.00";
            this.t_cancelacion.TextChanged += new System.EventHandler(this.t_cancelacion_TextChanged);
            // 
            // l_cajafinal
            // 
            this.l_cajafinal.AutoSize = true;
            this.l_cajafinal.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cajafinal.Location = new System.Drawing.Point(121, 427);
            this.l_cajafinal.Name = "l_cajafinal";
            this.l_cajafinal.Size = new System.Drawing.Size(67, 16);
            this.l_cajafinal.TabIndex = 9;
            this.l_cajafinal.Text = "Caja final";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 10F);
            this.label7.Location = new System.Drawing.Point(121, 220);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 16);
            this.label7.TabIndex = 19;
            this.label7.Text = "(-) Ventas transferencia";
            // 
            // t_ventascheque
            // 
            this.t_ventascheque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_ventascheque.Font = new System.Drawing.Font("Arial", 10F);
            this.t_ventascheque.Location = new System.Drawing.Point(282, 185);
            this.t_ventascheque.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_ventascheque.Name = "t_ventascheque";
            this.t_ventascheque.Size = new System.Drawing.Size(116, 23);
            this.t_ventascheque.TabIndex = 18;
            this.t_ventascheque.Text = "0.00";
            this.t_ventascheque.TextChanged += new System.EventHandler(this.t_ventascheque_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(121, 387);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 16);
            this.label3.TabIndex = 13;
            this.label3.Text = "(-) Cancelación";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 10F);
            this.label6.Location = new System.Drawing.Point(121, 188);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 16);
            this.label6.TabIndex = 17;
            this.label6.Text = "(-) Ventas cheque";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(121, 401);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(296, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "____________________________________";
            // 
            // t_ventas
            // 
            this.t_ventas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_ventas.Font = new System.Drawing.Font("Arial", 10F);
            this.t_ventas.Location = new System.Drawing.Point(282, 60);
            this.t_ventas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_ventas.Name = "t_ventas";
            this.t_ventas.Size = new System.Drawing.Size(116, 23);
            this.t_ventas.TabIndex = 3;
            this.t_ventas.Text = "0.00";
            this.t_ventas.TextChanged += new System.EventHandler(this.t_ventas_TextChanged);
            // 
            // l_ventas
            // 
            this.l_ventas.AutoSize = true;
            this.l_ventas.Font = new System.Drawing.Font("Arial", 10F);
            this.l_ventas.Location = new System.Drawing.Point(119, 63);
            this.l_ventas.Name = "l_ventas";
            this.l_ventas.Size = new System.Drawing.Size(73, 16);
            this.l_ventas.TabIndex = 2;
            this.l_ventas.Text = "(+) Ventas";
            // 
            // t_caja_inicial
            // 
            this.t_caja_inicial.Font = new System.Drawing.Font("Arial", 10F);
            this.t_caja_inicial.Location = new System.Drawing.Point(282, 28);
            this.t_caja_inicial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_caja_inicial.Name = "t_caja_inicial";
            this.t_caja_inicial.Size = new System.Drawing.Size(116, 23);
            this.t_caja_inicial.TabIndex = 1;
            this.t_caja_inicial.Text = "0.00";
            this.t_caja_inicial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_caja_inicial_KeyPress);
            this.t_caja_inicial.KeyUp += new System.Windows.Forms.KeyEventHandler(this.t_caja_inicial_KeyUp);
            this.t_caja_inicial.Leave += new System.EventHandler(this.t_caja_inicial_Leave);
            // 
            // l_cajainicial
            // 
            this.l_cajainicial.AutoSize = true;
            this.l_cajainicial.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cajainicial.Location = new System.Drawing.Point(119, 31);
            this.l_cajainicial.Name = "l_cajainicial";
            this.l_cajainicial.Size = new System.Drawing.Size(76, 16);
            this.l_cajainicial.TabIndex = 0;
            this.l_cajainicial.Text = "Caja inicial";
            // 
            // t_ventascredito
            // 
            this.t_ventascredito.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_ventascredito.Font = new System.Drawing.Font("Arial", 10F);
            this.t_ventascredito.Location = new System.Drawing.Point(282, 92);
            this.t_ventascredito.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_ventascredito.Name = "t_ventascredito";
            this.t_ventascredito.Size = new System.Drawing.Size(116, 23);
            this.t_ventascredito.TabIndex = 16;
            this.t_ventascredito.Text = "0.00";
            this.t_ventascredito.TextChanged += new System.EventHandler(this.t_ventascredito_TextChanged);
            // 
            // t_egresos
            // 
            this.t_egresos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_egresos.Font = new System.Drawing.Font("Arial", 10F);
            this.t_egresos.Location = new System.Drawing.Point(284, 352);
            this.t_egresos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_egresos.Name = "t_egresos";
            this.t_egresos.Size = new System.Drawing.Size(116, 23);
            this.t_egresos.TabIndex = 8;
            this.t_egresos.Text = "0.00";
            this.t_egresos.TextChanged += new System.EventHandler(this.t_egresos_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F);
            this.label4.Location = new System.Drawing.Point(119, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 16);
            this.label4.TabIndex = 15;
            this.label4.Text = "(-) Ventas crédito";
            // 
            // t_total
            // 
            this.t_total.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_total.Font = new System.Drawing.Font("Arial", 10F);
            this.t_total.Location = new System.Drawing.Point(282, 256);
            this.t_total.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_total.Name = "t_total";
            this.t_total.Size = new System.Drawing.Size(116, 23);
            this.t_total.TabIndex = 6;
            this.t_total.Text = "0.00";
            this.t_total.TextChanged += new System.EventHandler(this.t_total_TextChanged);
            // 
            // l_egresos
            // 
            this.l_egresos.AutoSize = true;
            this.l_egresos.Font = new System.Drawing.Font("Arial", 10F);
            this.l_egresos.Location = new System.Drawing.Point(121, 355);
            this.l_egresos.Name = "l_egresos";
            this.l_egresos.Size = new System.Drawing.Size(79, 16);
            this.l_egresos.TabIndex = 7;
            this.l_egresos.Text = "(-) Egresos";
            // 
            // l_total
            // 
            this.l_total.AutoSize = true;
            this.l_total.Font = new System.Drawing.Font("Arial", 10F);
            this.l_total.Location = new System.Drawing.Point(121, 259);
            this.l_total.Name = "l_total";
            this.l_total.Size = new System.Drawing.Size(38, 16);
            this.l_total.TabIndex = 5;
            this.l_total.Text = "Total";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(121, 236);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(296, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "____________________________________";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_fecha);
            this.groupBox1.Controls.Add(this.l_fecha);
            this.groupBox1.Controls.Add(this.t_turno);
            this.groupBox1.Controls.Add(this.l_turno);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(507, 71);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // t_fecha
            // 
            this.t_fecha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.t_fecha.Location = new System.Drawing.Point(350, 28);
            this.t_fecha.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(129, 23);
            this.t_fecha.TabIndex = 3;
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.l_fecha.Location = new System.Drawing.Point(300, 32);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(48, 16);
            this.l_fecha.TabIndex = 2;
            this.l_fecha.Text = "Fecha";
            // 
            // t_turno
            // 
            this.t_turno.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_turno.Font = new System.Drawing.Font("Arial", 10F);
            this.t_turno.Location = new System.Drawing.Point(198, 28);
            this.t_turno.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_turno.Name = "t_turno";
            this.t_turno.Size = new System.Drawing.Size(65, 23);
            this.t_turno.TabIndex = 1;
            // 
            // l_turno
            // 
            this.l_turno.AutoSize = true;
            this.l_turno.Font = new System.Drawing.Font("Arial", 10F);
            this.l_turno.Location = new System.Drawing.Point(7, 32);
            this.l_turno.Name = "l_turno";
            this.l_turno.Size = new System.Drawing.Size(187, 16);
            this.l_turno.TabIndex = 0;
            this.l_turno.Text = "Se intenta el cierre del turno";
            // 
            // printMatriz40
            // 
            this.printMatriz40.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printMatriz40_PrintPage);
            // 
            // printModoTexto
            // 
            this.printModoTexto.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoTexto_PrintPage);
            // 
            // printModoGenerico
            // 
            this.printModoGenerico.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoGenerico_PrintPage);
            // 
            // t_ventastarjetacredito
            // 
            this.t_ventastarjetacredito.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_ventastarjetacredito.Font = new System.Drawing.Font("Arial", 10F);
            this.t_ventastarjetacredito.Location = new System.Drawing.Point(282, 123);
            this.t_ventastarjetacredito.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_ventastarjetacredito.Name = "t_ventastarjetacredito";
            this.t_ventastarjetacredito.Size = new System.Drawing.Size(116, 23);
            this.t_ventastarjetacredito.TabIndex = 31;
            this.t_ventastarjetacredito.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 10F);
            this.label9.Location = new System.Drawing.Point(121, 126);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(129, 16);
            this.label9.TabIndex = 30;
            this.label9.Text = "(-) Ventas t. crédito";
            // 
            // t_ventastarjetadebito
            // 
            this.t_ventastarjetadebito.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t_ventastarjetadebito.Font = new System.Drawing.Font("Arial", 10F);
            this.t_ventastarjetadebito.Location = new System.Drawing.Point(282, 154);
            this.t_ventastarjetadebito.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_ventastarjetadebito.Name = "t_ventastarjetadebito";
            this.t_ventastarjetadebito.Size = new System.Drawing.Size(116, 23);
            this.t_ventastarjetadebito.TabIndex = 33;
            this.t_ventastarjetadebito.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 10F);
            this.label10.Location = new System.Drawing.Point(121, 157);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 16);
            this.label10.TabIndex = 32;
            this.label10.Text = "(-) Ventas t. débito";
            // 
            // formHerramientasCierre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(547, 693);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_password);
            this.Controls.Add(this.l_contrasenia);
            this.Controls.Add(this.t_usuario);
            this.Controls.Add(this.l_usuario);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formHerramientasCierre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cierre";
            this.Load += new System.EventHandler(this.formHerramientasCierre_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
