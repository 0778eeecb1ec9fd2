/*
 * Replaces one article code with another across the database, and can also fill in the new code
 * from a serial reader. Clicking Aceptar checks that the current code exists in articulos and that
 * the new one does not. It then runs one UPDATE per table inside the transaction held in
 * m_transaccion, and commits only after every statement succeeds. On load, the serial port is
 * opened from the settings in Globales when a port name is set. Each line it receives is trimmed,
 * placed in the new-code box and formatted by the same Leave handler used when a user tabs out.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.Ports;

namespace TeldaLor
{
    public class formHerramientasCambiarCodigos : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_nuevo_codigo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_codigo_actual;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Opened only by AbrirPuerto and closed on FormClosing; its DataReceived handler writes
        /// into t_nuevo_codigo.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// One transaction helper for the life of the form, reused by every Aceptar click.
        /// </summary>
        private TransactionGlobal m_transaccion = new TransactionGlobal();

        private System.ComponentModel.IContainer components = null;

        public formHerramientasCambiarCodigos()
        {
            InitializeComponent();
        }

        private void b_cancelar_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit between the quotes of the SQL built
        /// below, e.g. AB'1 becomes AB''1; a null value yields an empty string.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        private void b_aceptar_Click(object sender, System.EventArgs e)
        {
            string sql = "";
 
            // Both boxes must be non-empty; otherwise focus returns to the current-code box and
            // nothing else happens.
            if (t_codigo_actual.Text != "" && t_nuevo_codigo.Text != "")
            {
                // If the transaction cannot begin, the click ends silently, with no message and no
                // change.
                if (m_transaccion.BeginTransaction())
                {
                    // The rename goes ahead only when the old code is present in articulos and the
                    // new one is not, so two articles never end up sharing a code.
                    if (function.existe("SELECT codigo FROM articulos WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'"))
                    {
                        if (!function.existe("SELECT codigo FROM articulos WHERE codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "'"))
                        {
                            // articulos
                            sql = "UPDATE articulos SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            // Every UPDATE below follows this pattern: a false result returns at
                            // once. That skips CommitTransaction and the remaining tables, shows
                            // no message and leaves both boxes as typed.
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;

                            //ajustarInventario
                            sql = "UPDATE ajustarinventario SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;

                            //barra
                            sql = "UPDATE barra SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;

                            //caducidad
                            sql = "UPDATE caducidad SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;

                            // caja
                            sql = "UPDATE caja SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;
                            
                            //compraArticulos
                            sql = "UPDATE compraarticulos SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;

                            //cuentasAbiertas
                            sql = "UPDATE cuentasabiertas SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;                            

                            //facturaArticulos
                            sql = "UPDATE facturaarticulos SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;

                            //facturaVentaArticulos
                            sql = "UPDATE facturaventaarticulos SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;
                  
                            //imprimeArticulos
                            sql = "UPDATE imprimearticulos SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;
                           
                            //movimientosArticulos
                            sql = "UPDATE movimientosarticulos SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;

                            // resurtir
                            sql = "UPDATE resurtir SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;

                            // traspasoArticulos
                            sql = "UPDATE traspasos SET codigo = '" + EscaparSql(t_nuevo_codigo.Text) + "' WHERE codigo = '" + EscaparSql(t_codigo_actual.Text) + "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;

                            // Reached only after all thirteen UPDATEs, articulos through
                            // traspasos, have succeeded.
                            m_transaccion.CommitTransaction();                            

                            // Shows the raw box texts rather than the escaped values, then clears
                            // both boxes and refocuses the first so the next pair can be typed.
                            MessageBox.Show("El código " + t_codigo_actual.Text + " fue sustituido por el código " + t_nuevo_codigo.Text,Globales.titulo_mensaje);
                            t_nuevo_codigo.Clear();
                            t_codigo_actual.Clear();
                            t_codigo_actual.Focus();
                        }
                        else
                        {
                            // No UPDATE ran on this path; CommitTransaction is still called to
                            // finish the transaction begun above, before reporting that the new
                            // code is taken.
                            m_transaccion.CommitTransaction();
                            MessageBox.Show("Ya existe un artículo con el código " + t_nuevo_codigo.Text,Globales.titulo_mensaje);
                        }
                    }
                    else
                    {
                        // As above, the transaction is finished without any write, here because
                        // the current code was not found.
                        m_transaccion.CommitTransaction();
                        MessageBox.Show("No existe el código " + t_codigo_actual.Text,Globales.titulo_mensaje);
                    }
                }
            }
            else
                t_codigo_actual.Focus();
        }

        /// <summary>
        /// Enter moves to the new-code box. Any other key is passed, with the box's current text
        /// and 14, to function.str_len, and the char it returns replaces the typed one.
        /// </summary>
        private void t_codigo_actual_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_nuevo_codigo.Focus();
            else
                e.KeyChar = function.str_len(t_codigo_actual.Text, 14, e.KeyChar);
        }

        /// <summary>
        /// Same handling as the current-code box, but Enter moves focus to Aceptar, so a second
        /// Enter presses that button.
        /// </summary>
        private void t_nuevo_codigo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                b_aceptar.Focus();
            else
                e.KeyChar = function.str_len(t_nuevo_codigo.Text, 14, e.KeyChar);
        }

        /// <summary>
        /// Runs when focus leaves the box and rewrites its text through function.formato_textbox;
        /// serialPort1_DataReceived calls the new-code counterpart directly.
        /// </summary>
        private void t_codigo_actual_Leave(object sender, System.EventArgs e)
        {
            t_codigo_actual.Text = function.formato_textbox(t_codigo_actual.Text);
        }

        private void t_nuevo_codigo_Leave(object sender, System.EventArgs e)
        {
            t_nuevo_codigo.Text = function.formato_textbox(t_nuevo_codigo.Text);
        }

        /// <summary>
        /// Copies port name, baud rate, data bits, parity and stop bits from the string settings in
        /// Globales onto serialPort1, then opens it.
        /// </summary>
        private void AbrirPuerto()
        {
            // Any failure, such as a non-numeric baud rate or data bits value, a null setting, or
            // a port that cannot be opened, is swallowed. The port then stays closed and the form
            // still works from the keyboard.
            try
            {
                serialPort1.PortName = (string)(Globales.m_puertoserial);
                serialPort1.BaudRate = Convert.ToInt32((string)(Globales.m_baundrate));
                serialPort1.DataBits = Convert.ToInt32((string)(Globales.m_databits));
                // Parity words are compared after ToLower, so case does not matter; a value not
                // listed leaves Parity unchanged.
                switch (Globales.m_paridad.ToLower())
                {
                    case "ninguno":
                        serialPort1.Parity = Parity.None;
                        break;
                    case "par":
                        serialPort1.Parity = Parity.Even;
                        break;
                    case "impar":
                        serialPort1.Parity = Parity.Odd;
                        break;
                    case "espacio":
                        serialPort1.Parity = Parity.Space;
                        break;
                    case "marca":
                        serialPort1.Parity = Parity.Mark;
                        break;
                }
                // "ninguno" maps to One, the same as "1"; a value not listed leaves StopBits
                // unchanged.
                switch (Globales.m_stopbits.ToLower())
                {
                    case "1":
                        serialPort1.StopBits = System.IO.Ports.StopBits.One;
                        break;
                    case "1.5":
                        serialPort1.StopBits = System.IO.Ports.StopBits.OnePointFive;
                        break;
                    case "2":
                        serialPort1.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                    case "ninguno":
                        serialPort1.StopBits = System.IO.Ports.StopBits.One;
                        break;
                }
                serialPort1.Open();
            }
            catch (Exception)
            {
            }
        }

        private void formHerramientasCambiarCodigos_Load(object sender, EventArgs e)
        {
            // With an empty port name AbrirPuerto is skipped, so DataReceived never fires.
            if (TeldaLor.Globales.m_puertoserial != "")
            {
                AbrirPuerto();
            }
        }

        private void formHerramientasCambiarCodigos_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only when open avoids calling Close on a port that AbrirPuerto never managed
            // to open.
            if (serialPort1.IsOpen) serialPort1.Close();
        }

        /// <summary>
        /// SerialPort raises this event on a secondary thread, so controls are touched only through
        /// BeginInvoke. ReadLine blocks until a NewLine arrives; a timeout or a closed port throws,
        /// and the exception is ignored.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string s = serialPort1.ReadLine();

                this.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        this.t_nuevo_codigo.Text = s.Trim();

                        // Trimming again means a blank line does not trigger formatting. The Leave
                        // handler is called directly because no focus change happens when data
                        // arrives.
                        if (this.t_nuevo_codigo.Text.Trim() != "") t_nuevo_codigo_Leave(sender, e);
                    }
                    catch (Exception)
                    {
                    }
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// serialPort1 was constructed with the components container, so disposing the container
        /// here also disposes the port.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tab order runs from the current code (1) to the new code (3) and
        /// then Aceptar (4). CancelButton makes Esc press Cancelar, and with ControlBox off the
        /// title bar has no close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_nuevo_codigo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_codigo_actual = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(346, 111);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 33);
            this.b_cancelar.TabIndex = 5;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(168, 111);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 33);
            this.b_aceptar.TabIndex = 4;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_nuevo_codigo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_codigo_actual);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(588, 78);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // t_nuevo_codigo
            // 
            this.t_nuevo_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_nuevo_codigo.Location = new System.Drawing.Point(401, 30);
            this.t_nuevo_codigo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_nuevo_codigo.Name = "t_nuevo_codigo";
            this.t_nuevo_codigo.Size = new System.Drawing.Size(165, 23);
            this.t_nuevo_codigo.TabIndex = 3;
            this.t_nuevo_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nuevo_codigo_KeyPress);
            this.t_nuevo_codigo.Leave += new System.EventHandler(this.t_nuevo_codigo_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(308, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nuevo código";
            // 
            // t_codigo_actual
            // 
            this.t_codigo_actual.Font = new System.Drawing.Font("Arial", 10F);
            this.t_codigo_actual.Location = new System.Drawing.Point(111, 30);
            this.t_codigo_actual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_codigo_actual.Name = "t_codigo_actual";
            this.t_codigo_actual.Size = new System.Drawing.Size(165, 23);
            this.t_codigo_actual.TabIndex = 1;
            this.t_codigo_actual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_actual_KeyPress);
            this.t_codigo_actual.Leave += new System.EventHandler(this.t_codigo_actual_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(20, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Código actual";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // formHerramientasCambiarCodigos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(617, 159);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formHerramientasCambiarCodigos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cambiar código";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formHerramientasCambiarCodigos_FormClosing);
            this.Load += new System.EventHandler(this.formHerramientasCambiarCodigos_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
