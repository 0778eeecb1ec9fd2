/*
 * Shows a small dialog for entering the concept and amount of a cash expense, then either inserts
 * a new row into the egresos table or updates an existing one, depending on Globales.mp_funcion.
 * In edit mode the caller fills m_concepto, m_importe and m_id before showing the form, and Load
 * copies them into the text boxes. Enter moves focus from concept to amount to the accept button;
 * both save paths set DialogResult to OK before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

namespace TeldaLor
{
    public class formCajaEgresosDatos : Form
    {
        private Button b_aceptar;
        private Button b_cancelar;
        private Label label1;
        private Label label2;
        private TextBox t_concepto;
        private TextBox t_importe;
        public string m_concepto="";
        public string m_importe="";
        /// <summary>
        /// Used only when editing; it is placed unquoted in the UPDATE's WHERE clause, so it must
        /// hold the row's Id as written in the table.
        /// </summary>
        public string m_id="";
        private IContainer components = null;
        public formCajaEgresosDatos()
        {
            InitializeComponent();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            DataTable l_rsRegistros;
            string ls_sql;
            string ls_idmax;
            if (Globales.mp_funcion == Globales.m_agregar)
            {
                l_rsRegistros = function.inicia("SELECT MAX(Id) AS Id FROM egresos", "egresomax");
                ls_idmax = "";
                // An empty table gives a single row with a blank Id, so numbering starts at "1"; a
                // maximum of 41 gives "42".
                if (l_rsRegistros.Rows.Count > 0 && !l_rsRegistros.Rows[0]["Id"].ToString().Equals(""))
                    ls_idmax =  (Convert.ToInt64(l_rsRegistros.Rows[0]["Id"].ToString())+1).ToString();
                else
                    ls_idmax = "1";

                // Single quotes in user text are doubled so they stay inside the SQL string
                // literal; both dates are stored as dd/MM/yyyy text.
                ls_sql = "INSERT INTO egresos(Id,caja,fecha,turno,concepto,importe,usuario,fechasistema) VALUES('" + ls_idmax + "', '" +
                    Globales.mp_caja + "', '" + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "', '" + Globales.mp_turno + "', '" +
                    t_concepto.Text.Replace("'", "''") + "', '" + t_importe.Text.Replace("'", "''") + "', '" + Globales.mp_usuario + "', '" + DateTime.Today.ToString("dd/MM/yyyy") + "')";
                function.inicia(ls_sql, "ejecuta");

               DialogResult = DialogResult.OK;
            }
            else
            {
                ls_sql = "UPDATE egresos SET concepto='" +  t_concepto.Text.Replace("'", "''") + "', importe='" + 
                    t_importe.Text.Replace("'", "''") + "' WHERE Id=" + m_id;
                function.inicia(ls_sql, "ejecuta");

                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void t_concepto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                t_importe.Focus();
        }

        private void t_importe_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                b_aceptar.Focus();
        }

        private void t_concepto_Leave(object sender, EventArgs e)
        {
            t_concepto.Text = function.formato_textbox(t_concepto.Text);
        }

        private void t_importe_Leave(object sender, EventArgs e)
        {
            // A blank amount becomes 0.00 and skips decimal validation.
            if (t_importe.Text.Trim() == "")
            {
                t_importe.Text = "0.00";
                return;
            }
            function.ValidaCampoDecimal(ref t_importe);
        }

        private void formCajaEgresosDatos_Load(object sender, EventArgs e)
        {
            if (Globales.mp_funcion == Globales.m_modificar)
            {
                t_concepto.Text = m_concepto;
                // m_importe must parse as a double; it is shown with two decimals, so 12.5 appears
                // as 12.50.
                t_importe.Text = Convert.ToDouble(m_importe).ToString("###0.00");
            }
            t_concepto.Focus();
        }

        /// <summary>
        /// Escape also triggers this because the button is the form's CancelButton and returns
        /// DialogResult.Cancel.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off, so the dialog closes only through its two buttons or Escape.
        /// </summary>
        private void InitializeComponent()
        {
            b_aceptar = new Button();
            b_cancelar = new Button();
            label1 = new Label();
            label2 = new Label();
            t_concepto = new TextBox();
            t_importe = new TextBox();
            SuspendLayout();

            b_aceptar.Location = new Point(178, 94);
            b_aceptar.Margin = new Padding(4, 4, 4, 4);
            b_aceptar.Name = "b_aceptar";
            b_aceptar.Size = new Size(88, 35);
            b_aceptar.TabIndex = 3;
            b_aceptar.Text = "Aceptar";
            b_aceptar.UseVisualStyleBackColor = true;
            b_aceptar.Click += new EventHandler(b_aceptar_Click);

            b_cancelar.DialogResult = DialogResult.Cancel;
            b_cancelar.Location = new Point(367, 94);
            b_cancelar.Margin = new Padding(4, 4, 4, 4);
            b_cancelar.Name = "b_cancelar";
            b_cancelar.Size = new Size(88, 35);
            b_cancelar.TabIndex = 4;
            b_cancelar.Text = "Cancelar";
            b_cancelar.UseVisualStyleBackColor = true;
            b_cancelar.Click += new EventHandler(b_cancelar_Click);

            label1.AutoSize = true;
            label1.Location = new Point(15, 16);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(73, 16);
            label1.TabIndex = 2;
            label1.Text = "Concepto:";

            label2.AutoSize = true;
            label2.Location = new Point(28, 48);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(59, 16);
            label2.TabIndex = 3;
            label2.Text = "Importe:";

            t_concepto.Location = new Point(88, 12);
            t_concepto.Margin = new Padding(4, 4, 4, 4);
            t_concepto.Name = "t_concepto";
            t_concepto.Size = new Size(544, 23);
            t_concepto.TabIndex = 1;
            t_concepto.KeyPress += new KeyPressEventHandler(t_concepto_KeyPress);
            t_concepto.Leave += new EventHandler(t_concepto_Leave);

            t_importe.Location = new Point(88, 44);
            t_importe.Margin = new Padding(4, 4, 4, 4);
            t_importe.Name = "t_importe";
            t_importe.Size = new Size(116, 23);
            t_importe.TabIndex = 2;
            t_importe.KeyPress += new KeyPressEventHandler(t_importe_KeyPress);
            t_importe.Leave += new EventHandler(t_importe_Leave);

            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = b_cancelar;
            ClientSize = new Size(659, 150);
            ControlBox = false;
            Controls.Add(t_importe);
            Controls.Add(t_concepto);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(b_cancelar);
            Controls.Add(b_aceptar);
            Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(4, 4, 4, 4);
            Name = "formCajaEgresosDatos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Datos de egreso";
            Load += new EventHandler(formCajaEgresosDatos_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
