/*
 * Lets the user pick which article code to link to a supplier's product code. On load it fills the
 * description combo box from the articulos table, reading either codigocaja or codigo as
 * m_codigocaja says. It keeps the codes in a parallel list, then preselects the article already
 * mapped to t_codigoproveedor for supplier m_proveedor. The code box and the combo stay in step:
 * choosing a description shows its code, and typing a listed code selects its description. Accept
 * stores the chosen code in m_codigo and returns OK. Callers set m_codigocaja, m_proveedor and
 * t_codigoproveedor.Text before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    public class formInventarioComprasImportarCambiarCodigo : Form
    {
        private ComboBox cb_descripcion;

        private Label l_descripcion;

        private TextBox t_codigo;

        private Label l_codigo;

        private Button b_cancelar;

        private Button b_aceptar;

        private Label l_codigoproveedor;

        public TextBox t_codigoproveedor;

        /// <summary>
        /// Holds each article's code at the same index as its description in cb_descripcion, so
        /// SelectedIndex indexes straight into it.
        /// </summary>
        private List<string> Codigos = new List<string>();

        public bool m_codigocaja = false;
        public string m_proveedor = "";
        public string m_codigo = "";

        private IContainer components = null;

        public formInventarioComprasImportarCambiarCodigo()
        {
            InitializeComponent();
        }

        private void formInventarioComprasImportarCambiarCodigo_Load(object sender, EventArgs e)
        {
            DataTable dt = function.inicia("SELECT (" + (m_codigocaja?"codigocaja":"codigo") + ") AS codigo, descripcion FROM articulos WHERE " + (m_codigocaja ? "codigocaja" : "codigo") + " <> '' ORDER BY descripcion", "articulos");
            foreach (DataRow row in dt.Rows)
            {
                this.cb_descripcion.Items.Add(row["descripcion"].ToString());
                Codigos.Add(row["codigo"].ToString());
            }
            long proveedor;
            // A supplier that is not a whole number becomes SQL NULL, and "proveedor = NULL"
            // matches no row, so nothing is preselected.
            string proveedorSql = long.TryParse(this.m_proveedor, out proveedor) ? proveedor.ToString() : "NULL";
            DataTable dts = function.inicia("SELECT codigo FROM codigoproveedor WHERE codigoproveedor = '" + this.t_codigoproveedor.Text.Replace("'", "''") + "' AND proveedor = " + proveedorSql, "codigoproveedor");
            if (dts.Rows.Count > 0)
            {
                // Only the first mapping row is checked, and its code must be among the loaded
                // codes to be selected.
                if (Codigos.Contains(dts.Rows[0]["codigo"].ToString()))
                {
                    this.cb_descripcion.SelectedIndex = Codigos.IndexOf(dts.Rows[0]["codigo"].ToString());
                }
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // With no description chosen, Accept does nothing and the dialog stays open.
            if (!(cb_descripcion.SelectedIndex < 0))
            {
                m_codigo = Codigos[cb_descripcion.SelectedIndex];
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void cb_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            t_codigo.Text = Codigos[cb_descripcion.SelectedIndex];
        }

        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                cb_descripcion.Focus();
        }

        private void t_codigo_Leave(object sender, EventArgs e)
        {
            // A code not in the list is replaced by the selected article's code, or cleared when
            // nothing is selected.
            if (Codigos.Contains(t_codigo.Text))
            {
                cb_descripcion.SelectedIndex = Codigos.IndexOf(t_codigo.Text);
            }
            else if (!(cb_descripcion.SelectedIndex < 0))
            {
                t_codigo.Text = Codigos[cb_descripcion.SelectedIndex];
            }
            else
                t_codigo.Text = "";
        }

        private void cb_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                b_aceptar.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cb_descripcion = new ComboBox();
            this.l_descripcion = new Label();
            this.t_codigo = new TextBox();
            this.l_codigo = new Label();
            this.b_cancelar = new Button();
            this.b_aceptar = new Button();
            this.l_codigoproveedor = new Label();
            this.t_codigoproveedor = new TextBox();
            this.SuspendLayout();
            // 
            // cb_descripcion
            // 
            this.cb_descripcion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_descripcion.Font = new Font("Arial", 10F);
            this.cb_descripcion.FormattingEnabled = true;
            this.cb_descripcion.Location = new Point(171, 102);
            this.cb_descripcion.Margin = new Padding(3, 4, 3, 4);
            this.cb_descripcion.Name = "cb_descripcion";
            this.cb_descripcion.Size = new Size(498, 24);
            this.cb_descripcion.TabIndex = 40;
            this.cb_descripcion.SelectedIndexChanged += new EventHandler(this.cb_descripcion_SelectedIndexChanged);
            this.cb_descripcion.KeyPress += new KeyPressEventHandler(this.cb_descripcion_KeyPress);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new Font("Arial", 10F);
            this.l_descripcion.Location = new Point(23, 106);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new Size(82, 16);
            this.l_descripcion.TabIndex = 39;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new Font("Arial", 10F);
            this.t_codigo.Location = new Point(171, 71);
            this.t_codigo.Margin = new Padding(3, 4, 3, 4);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new Size(135, 23);
            this.t_codigo.TabIndex = 38;
            this.t_codigo.KeyPress += new KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new Font("Arial", 10F);
            this.l_codigo.Location = new Point(23, 74);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new Size(53, 16);
            this.l_codigo.TabIndex = 37;
            this.l_codigo.Text = "Código";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Font = new Font("Arial", 10F);
            this.b_cancelar.Location = new Point(406, 170);
            this.b_cancelar.Margin = new Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(87, 38);
            this.b_cancelar.TabIndex = 55;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new Font("Arial", 10F);
            this.b_aceptar.Location = new Point(190, 170);
            this.b_aceptar.Margin = new Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(87, 38);
            this.b_aceptar.TabIndex = 54;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            // 
            // l_codigoproveedor
            // 
            this.l_codigoproveedor.AutoSize = true;
            this.l_codigoproveedor.Font = new Font("Arial", 10F);
            this.l_codigoproveedor.Location = new Point(23, 43);
            this.l_codigoproveedor.Name = "l_codigoproveedor";
            this.l_codigoproveedor.Size = new Size(142, 16);
            this.l_codigoproveedor.TabIndex = 37;
            this.l_codigoproveedor.Text = "Código de proveedor";
            // 
            // t_codigoproveedor
            // 
            this.t_codigoproveedor.Enabled = false;
            this.t_codigoproveedor.Font = new Font("Arial", 10F);
            this.t_codigoproveedor.Location = new Point(171, 40);
            this.t_codigoproveedor.Margin = new Padding(3, 4, 3, 4);
            this.t_codigoproveedor.Name = "t_codigoproveedor";
            this.t_codigoproveedor.Size = new Size(135, 23);
            this.t_codigoproveedor.TabIndex = 38;
            // 
            // formInventarioComprasImportarCambiarCodigo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new Size(681, 221);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.cb_descripcion);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.t_codigoproveedor);
            this.Controls.Add(this.l_codigoproveedor);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.l_codigo);
            this.Name = "formInventarioComprasImportarCambiarCodigo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Datos del producto a cambiar de código";
            this.Load += new EventHandler(this.formInventarioComprasImportarCambiarCodigo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
