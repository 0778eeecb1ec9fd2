/*
 * Inventory menu dialog. Each button except Salir opens another form modally with ShowDialog, so
 * the menu waits until that form closes. On load, Globales.mp_clave is checked against two values
 * to decide whether the hidden Entradas and Salidas buttons are shown, which also moves Salir and
 * enlarges the window. Both of those buttons open formEntradas and differ only in the operation
 * type set before showing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace TeldaLor
{
    public class formInventario : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button b_inventario_ajustar;
        private System.Windows.Forms.Button b_inventario_traspasos;
        private System.Windows.Forms.Button b_inventario_compras;
        private System.Windows.Forms.Button b_salir;
        private Button b_entradas;
        private Button b_salidas;
        public formInventario()
        {
            InitializeComponent();

        }


        private void b_inventario_compras_Click(object sender, EventArgs e)
        {
            formInventarioCompras a = new formInventarioCompras();
            a.ShowDialog();
        }

        private void b_inventario_traspasos_Click(object sender, EventArgs e)
        {
            formInventarioTraspasos a = new formInventarioTraspasos();
            a.ShowDialog();
        }

        private void b_inventario_ajustar_Click(object sender, EventArgs e)
        {
            formInventarioAjustarInventario a = new formInventarioAjustarInventario();
            a.ShowDialog();
        }

        /// <summary>
        /// b_salir is also the form's CancelButton, so pressing Escape triggers this close too.
        /// </summary>
        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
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
            this.b_inventario_ajustar = new System.Windows.Forms.Button();
            this.b_inventario_traspasos = new System.Windows.Forms.Button();
            this.b_inventario_compras = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_entradas = new System.Windows.Forms.Button();
            this.b_salidas = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // b_inventario_ajustar
            // 
            this.b_inventario_ajustar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_inventario_ajustar.Location = new System.Drawing.Point(57, 128);
            this.b_inventario_ajustar.Name = "b_inventario_ajustar";
            this.b_inventario_ajustar.Size = new System.Drawing.Size(172, 45);
            this.b_inventario_ajustar.TabIndex = 9;
            this.b_inventario_ajustar.Text = "Ajustar inventario";
            this.b_inventario_ajustar.UseVisualStyleBackColor = true;
            this.b_inventario_ajustar.Click += new System.EventHandler(this.b_inventario_ajustar_Click);
            // 
            // b_inventario_traspasos
            // 
            this.b_inventario_traspasos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_inventario_traspasos.Location = new System.Drawing.Point(57, 77);
            this.b_inventario_traspasos.Name = "b_inventario_traspasos";
            this.b_inventario_traspasos.Size = new System.Drawing.Size(172, 45);
            this.b_inventario_traspasos.TabIndex = 8;
            this.b_inventario_traspasos.Text = "&Traspasos";
            this.b_inventario_traspasos.UseVisualStyleBackColor = true;
            this.b_inventario_traspasos.Click += new System.EventHandler(this.b_inventario_traspasos_Click);
            // 
            // b_inventario_compras
            // 
            this.b_inventario_compras.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_inventario_compras.Location = new System.Drawing.Point(57, 26);
            this.b_inventario_compras.Name = "b_inventario_compras";
            this.b_inventario_compras.Size = new System.Drawing.Size(172, 45);
            this.b_inventario_compras.TabIndex = 7;
            this.b_inventario_compras.Text = "&Compras";
            this.b_inventario_compras.UseVisualStyleBackColor = true;
            this.b_inventario_compras.Click += new System.EventHandler(this.b_inventario_compras_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salir.Location = new System.Drawing.Point(57, 179);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(172, 45);
            this.b_salir.TabIndex = 10;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_entradas
            // 
            this.b_entradas.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_entradas.Location = new System.Drawing.Point(57, 179);
            this.b_entradas.Name = "b_entradas";
            this.b_entradas.Size = new System.Drawing.Size(172, 45);
            this.b_entradas.TabIndex = 11;
            this.b_entradas.Text = "Entradas";
            this.b_entradas.UseVisualStyleBackColor = true;
            this.b_entradas.Visible = false;
            this.b_entradas.Click += new System.EventHandler(this.b_entradas_Click);
            // 
            // b_salidas
            // 
            this.b_salidas.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salidas.Location = new System.Drawing.Point(57, 230);
            this.b_salidas.Name = "b_salidas";
            this.b_salidas.Size = new System.Drawing.Size(172, 45);
            this.b_salidas.TabIndex = 11;
            this.b_salidas.Text = "Salidas";
            this.b_salidas.UseVisualStyleBackColor = true;
            this.b_salidas.Visible = false;
            this.b_salidas.Click += new System.EventHandler(this.b_salidas_Click);
            // 
            // formInventario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(284, 250);
            this.ControlBox = false;
            this.Controls.Add(this.b_salidas);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_inventario_ajustar);
            this.Controls.Add(this.b_inventario_traspasos);
            this.Controls.Add(this.b_inventario_compras);
            this.Controls.Add(this.b_entradas);
            this.Name = "formInventario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventario";
            this.Load += new System.EventHandler(this.formInventario_Load);
            this.ResumeLayout(false);

        }

        private void formInventario_Load(object sender, EventArgs e)
        {
            // Only these two key values show the extra buttons. Any other value keeps the layout
            // built in InitializeComponent.
            if (Globales.mp_clave == "0130" || Globales.mp_clave == "0310")
            {
                // b_entradas sits at y 179, where Salir starts. b_salidas ends at 275 (230 + 45),
                // so Salir moves to 281 to clear both.
                b_salir.Location = new Point(57, 281);
                this.Size = new Size(300, 394);
                b_entradas.Visible = b_salidas.Visible = true;
            }
        }

        private void b_salidas_Click(object sender, EventArgs e)
        {
            formEntradas formEntradas = new formEntradas();
            // This is the only line that differs from b_entradas_Click. The operation type is set
            // before the modal call.
            formEntradas.m_tipooperacion = Globales.m_salidas;
            formEntradas.ShowDialog();
        }

        private void b_entradas_Click(object sender, EventArgs e)
        {
            formEntradas formEntradas = new formEntradas();
            formEntradas.m_tipooperacion = Globales.m_entradas;
            formEntradas.ShowDialog();
        }
    }
}
