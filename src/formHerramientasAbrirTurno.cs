/*
 * A Windows Forms dialog that opens a work shift. On load it shows the shift date and number held
 * in Globales. On Aceptar it checks the typed user name and password against the usuarios table,
 * then inserts a resumenturno row with an optional opening cash amount. On success it marks the
 * shift open in Globales and closes; Cancelar, or Escape through CancelButton, closes without
 * changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace TeldaLor
{
    public class formHerramientasAbrirTurno : Form
    {
        private Button b_cancelar;
        private Button b_aceptar;
        private System.ComponentModel.IContainer components = null;
        private TextBox t_caja_inicial;
        private Label l_cajainicial;
        public TextBox t_password;
        public TextBox t_usuario;
        private Label l_contrasenia;
        private Label l_usuario;
        private GroupBox gb_turno;
        private TextBox t_turno;
        private TextBox t_fecha;
        private Label l_turno;
        private Label l_fecha;

        public formHerramientasAbrirTurno()
        {
            //inicializa componentes
            InitializeComponent();
        }

        private void formHerramientasAbrirTurno_Load(object sender, EventArgs e)
        {
            // The date is shown as dd/MMM/yyyy, and this same text is later written to
            // resumenturno.fecha.
            t_fecha.Text = Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MMM/yyyy");
            t_turno.Text = Globales.mp_turno.ToString();
            // Registers numbered 90 or above hide the opening cash field, so its text stays empty
            // and the insert stores '0'.
            if (Convert.ToInt16(Globales.mp_caja) >= 90)
            {
                l_cajainicial.Visible = t_caja_inicial.Visible = false;
            }
        }

        private void t_usuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter)) t_password.Focus();
        }

        private void t_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter skips the hidden opening cash box and jumps straight to Aceptar.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
                if (t_caja_inicial.Visible) t_caja_inicial.Focus();
                else b_aceptar.Focus();
        }

        private void t_caja_inicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter)) b_aceptar.Focus();
        }

        private void t_caja_inicial_Leave(object sender, EventArgs e)
        {
            // Text that is not numeric is cleared rather than rejected, so a later empty value is
            // stored as '0'; valid text is reformatted by function.format_double.
            if (!function.isDouble(t_caja_inicial.Text)) t_caja_inicial.Clear();
            else t_caja_inicial.Text = function.format_double(t_caja_inicial.Text);
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Both fields must be non-empty before any query runs; otherwise the same generic
            // message is shown.
            if (t_usuario.Text != "" && t_password.Text != "")
            {
                // Single quotes in the user name are doubled so the value can sit inside the
                // quoted SQL literal.
                DataTable dt_usuario = function.inicia("SELECT usuario, clave FROM usuarios WHERE usuario = '" + t_usuario.Text.Replace("'", "''") + "'", "usuarios");
                if (dt_usuario.Rows.Count == 0)
                {
                    MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    t_usuario.Focus();
                }
                else if (dt_usuario.Rows[0]["clave"].ToString() != function.Codifica(t_password.Text))
                {
                    MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    t_usuario.Focus();
                }
                else
                {
                    if (t_caja_inicial.Text != "")
                    {
                        // fechasistemainicio gets DateTime.Now converted to text with the current
                        // culture's format.
                        function.ejecuta("INSERT INTO resumenturno(caja, fecha, turno, usuario, fechasistemainicio, cajainicial) " +
                            "VALUES('" + Globales.mp_caja + "', '" + t_fecha.Text + "', '" + t_turno.Text + "', '" + t_usuario.Text.Replace("'", "''") + "', '" + System.DateTime.Now + "', '" + t_caja_inicial.Text.Replace("'", "''") + "')");
                    }
                    else
                    {
                        function.ejecuta("INSERT INTO resumenturno(caja, fecha, turno, usuario, fechasistemainicio, cajainicial) " +
                            "VALUES('" + Globales.mp_caja + "', '" + t_fecha.Text + "', '" + t_turno.Text + "', '" + t_usuario.Text.Replace("'", "''") + "', '" + System.DateTime.Now + "', '0')");
                    }

                    // These globals are set only after the insert, and the form then closes.
                    Globales.mp_turno_abierto = true;
                    Globales.mp_fechasistema = Convert.ToString(System.DateTime.Now);
                    Close();
                }
            }
            else
            {
                MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                t_usuario.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            b_cancelar = new Button();
            b_aceptar = new Button();
            t_caja_inicial = new TextBox();
            l_cajainicial = new Label();
            t_password = new TextBox();
            t_usuario = new TextBox();
            l_contrasenia = new Label();
            l_usuario = new Label();
            gb_turno = new GroupBox();
            t_turno = new TextBox();
            t_fecha = new TextBox();
            l_turno = new Label();
            l_fecha = new Label();
            gb_turno.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            b_cancelar.DialogResult = DialogResult.Cancel;
            b_cancelar.Font = new Font("Arial", 10F);
            b_cancelar.ForeColor = SystemColors.ActiveCaptionText;
            b_cancelar.Location = new Point(325, 260);
            b_cancelar.Margin = new Padding(3, 4, 3, 4);
            b_cancelar.Name = "b_cancelar";
            b_cancelar.Size = new Size(87, 34);
            b_cancelar.TabIndex = 31;
            b_cancelar.Text = "&Cancelar";
            b_cancelar.UseVisualStyleBackColor = true;
            b_cancelar.Click += new EventHandler(b_cancelar_Click);
            // 
            // b_aceptar
            // 
            b_aceptar.Font = new Font("Arial", 10F);
            b_aceptar.ForeColor = SystemColors.ActiveCaptionText;
            b_aceptar.Location = new Point(161, 260);
            b_aceptar.Margin = new Padding(3, 4, 3, 4);
            b_aceptar.Name = "b_aceptar";
            b_aceptar.Size = new Size(87, 34);
            b_aceptar.TabIndex = 30;
            b_aceptar.Text = "&Aceptar";
            b_aceptar.UseVisualStyleBackColor = true;
            b_aceptar.Click += new EventHandler(b_aceptar_Click);
            // 
            // t_caja_inicial
            // 
            t_caja_inicial.Font = new Font("Arial", 10F);
            t_caja_inicial.ForeColor = SystemColors.ActiveCaptionText;
            t_caja_inicial.Location = new Point(255, 207);
            t_caja_inicial.Margin = new Padding(3, 4, 3, 4);
            t_caja_inicial.Name = "t_caja_inicial";
            t_caja_inicial.Size = new Size(116, 23);
            t_caja_inicial.TabIndex = 29;
            t_caja_inicial.KeyPress += new KeyPressEventHandler(t_caja_inicial_KeyPress);
            t_caja_inicial.Leave += new EventHandler(t_caja_inicial_Leave);
            // 
            // l_cajainicial
            // 
            l_cajainicial.AutoSize = true;
            l_cajainicial.Font = new Font("Arial", 10F);
            l_cajainicial.ForeColor = SystemColors.ActiveCaptionText;
            l_cajainicial.Location = new Point(158, 210);
            l_cajainicial.Name = "l_cajainicial";
            l_cajainicial.Size = new Size(76, 16);
            l_cajainicial.TabIndex = 28;
            l_cajainicial.Text = "Caja inicial";
            // 
            // t_password
            // 
            t_password.Font = new Font("Arial", 10F);
            t_password.ForeColor = SystemColors.ActiveCaptionText;
            t_password.Location = new Point(255, 153);
            t_password.Margin = new Padding(3, 4, 3, 4);
            t_password.Name = "t_password";
            t_password.PasswordChar = '*';
            t_password.Size = new Size(116, 23);
            t_password.TabIndex = 25;
            t_password.UseSystemPasswordChar = true;
            t_password.KeyPress += new KeyPressEventHandler(t_password_KeyPress);
            // 
            // t_usuario
            // 
            t_usuario.Font = new Font("Arial", 10F);
            t_usuario.ForeColor = SystemColors.ActiveCaptionText;
            t_usuario.Location = new Point(255, 124);
            t_usuario.Margin = new Padding(3, 4, 3, 4);
            t_usuario.Name = "t_usuario";
            t_usuario.Size = new Size(116, 23);
            t_usuario.TabIndex = 24;
            t_usuario.KeyPress += new KeyPressEventHandler(t_usuario_KeyPress);
            // 
            // l_contrasenia
            // 
            l_contrasenia.AutoSize = true;
            l_contrasenia.Font = new Font("Arial", 10F);
            l_contrasenia.ForeColor = SystemColors.ActiveCaptionText;
            l_contrasenia.Location = new Point(158, 156);
            l_contrasenia.Name = "l_contrasenia";
            l_contrasenia.Size = new Size(82, 16);
            l_contrasenia.TabIndex = 27;
            l_contrasenia.Text = "Contraseña";
            // 
            // l_usuario
            // 
            l_usuario.AutoSize = true;
            l_usuario.Font = new Font("Arial", 10F);
            l_usuario.ForeColor = SystemColors.ActiveCaptionText;
            l_usuario.Location = new Point(158, 124);
            l_usuario.Name = "l_usuario";
            l_usuario.Size = new Size(56, 16);
            l_usuario.TabIndex = 26;
            l_usuario.Text = "Usuario";
            // 
            // gb_turno
            // 
            gb_turno.Controls.Add(t_turno);
            gb_turno.Controls.Add(t_fecha);
            gb_turno.Controls.Add(l_turno);
            gb_turno.Controls.Add(l_fecha);
            gb_turno.Font = new Font("Arial", 10F);
            gb_turno.ForeColor = SystemColors.ActiveCaptionText;
            gb_turno.Location = new Point(14, 30);
            gb_turno.Margin = new Padding(3, 4, 3, 4);
            gb_turno.Name = "gb_turno";
            gb_turno.Padding = new Padding(3, 4, 3, 4);
            gb_turno.Size = new Size(531, 65);
            gb_turno.TabIndex = 23;
            gb_turno.TabStop = false;
            gb_turno.Text = "Turno";
            // 
            // t_turno
            // 
            t_turno.Enabled = false;
            t_turno.Font = new Font("Arial", 10F);
            t_turno.Location = new Point(337, 23);
            t_turno.Margin = new Padding(3, 4, 3, 4);
            t_turno.Name = "t_turno";
            t_turno.Size = new Size(60, 23);
            t_turno.TabIndex = 15;
            // 
            // t_fecha
            // 
            t_fecha.Enabled = false;
            t_fecha.Font = new Font("Arial", 10F);
            t_fecha.Location = new Point(147, 23);
            t_fecha.Margin = new Padding(3, 4, 3, 4);
            t_fecha.Name = "t_fecha";
            t_fecha.Size = new Size(117, 23);
            t_fecha.TabIndex = 13;
            // 
            // l_turno
            // 
            l_turno.AutoSize = true;
            l_turno.Font = new Font("Arial", 10F);
            l_turno.Location = new Point(287, 27);
            l_turno.Name = "l_turno";
            l_turno.Size = new Size(45, 16);
            l_turno.TabIndex = 14;
            l_turno.Text = "Turno";
            // 
            // l_fecha
            // 
            l_fecha.AutoSize = true;
            l_fecha.Font = new Font("Arial", 10F);
            l_fecha.Location = new Point(97, 27);
            l_fecha.Name = "l_fecha";
            l_fecha.Size = new Size(48, 16);
            l_fecha.TabIndex = 12;
            l_fecha.Text = "Fecha";
            // 
            // formHerramientasAbrirTurno
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = b_cancelar;
            this.ClientSize = new Size(572, 320);
            this.ControlBox = false;
            this.Controls.Add(b_cancelar);
            this.Controls.Add(b_aceptar);
            this.Controls.Add(t_caja_inicial);
            this.Controls.Add(l_cajainicial);
            this.Controls.Add(t_password);
            this.Controls.Add(t_usuario);
            this.Controls.Add(l_contrasenia);
            this.Controls.Add(l_usuario);
            this.Controls.Add(gb_turno);
            this.Font = new Font("Arial", 10F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "formHerramientasAbrirTurno";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Abrir turno";
            this.Load += new EventHandler(this.formHerramientasAbrirTurno_Load);
            gb_turno.ResumeLayout(false);
            gb_turno.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
