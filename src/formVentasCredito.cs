/*
 * Declares the credit-payment form's controls and lays them out, wiring the grid double-click, the
 * buttons, the ticket print handler and the form's Load event to their handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor {
    public partial class formVentasCredito : Form {
        private DataTable m_tbclientes;
        private TextBox t_clave;
        private Label label1;
        /// <summary>
        /// Read-only with no user-added rows, so the abono and formapago cells change only through
        /// the form's handlers.
        /// </summary>
        private DataGridView dgv_folios;
        private Button b_pagar_todo;
        private Button b_aceptar;
        private Button b_cancelar;
        private Label label2;
        private TextBox t_total_abonos;
        private Label label3;
        private TextBox t_adeudo;
        private TextBox t_nombre;
        private GroupBox groupBox1;
        private Button b_abono_saldo;
        private TextBox t_turno;
        private Label l_turno;
        private TextBox t_fecha;
        private Label l_fecha;
        private Label label4;
        private TextBox t_saldo;
        private System.Drawing.Printing.PrintDocument printMatriz40;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Escape triggers b_cancelar because it is set as the form's CancelButton.
        /// </summary>
        private void InitializeComponent() {
            this.t_clave = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv_folios = new System.Windows.Forms.DataGridView();
            this.b_pagar_todo = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.t_total_abonos = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_adeudo = new System.Windows.Forms.TextBox();
            this.t_nombre = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.b_abono_saldo = new System.Windows.Forms.Button();
            this.t_turno = new System.Windows.Forms.TextBox();
            this.l_turno = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_fecha = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.t_saldo = new System.Windows.Forms.TextBox();
            this.printMatriz40 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_folios)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_clave
            // 
            this.t_clave.Enabled = false;
            this.t_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.t_clave.Location = new System.Drawing.Point(73, 26);
            this.t_clave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_clave.MaxLength = 10;
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(83, 23);
            this.t_clave.TabIndex = 133;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 135;
            this.label1.Text = "Cliente:";
            // 
            // dgv_folios
            // 
            this.dgv_folios.AllowUserToAddRows = false;
            this.dgv_folios.AllowUserToDeleteRows = false;
            this.dgv_folios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_folios.Location = new System.Drawing.Point(17, 130);
            this.dgv_folios.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv_folios.MultiSelect = false;
            this.dgv_folios.Name = "dgv_folios";
            this.dgv_folios.ReadOnly = true;
            this.dgv_folios.RowHeadersVisible = false;
            this.dgv_folios.Size = new System.Drawing.Size(705, 240);
            this.dgv_folios.TabIndex = 136;
            this.dgv_folios.DoubleClick += new System.EventHandler(this.dgv_folios_DoubleClick);
            // 
            // b_pagar_todo
            // 
            this.b_pagar_todo.Font = new System.Drawing.Font("Arial", 10F);
            this.b_pagar_todo.Location = new System.Drawing.Point(573, 14);
            this.b_pagar_todo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_pagar_todo.Name = "b_pagar_todo";
            this.b_pagar_todo.Size = new System.Drawing.Size(126, 38);
            this.b_pagar_todo.TabIndex = 137;
            this.b_pagar_todo.Text = "Liquidación Total";
            this.b_pagar_todo.UseVisualStyleBackColor = true;
            this.b_pagar_todo.Click += new System.EventHandler(this.b_pagar_todo_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(217, 414);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 38);
            this.b_aceptar.TabIndex = 138;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(422, 414);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 38);
            this.b_cancelar.TabIndex = 139;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(296, 384);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 16);
            this.label2.TabIndex = 140;
            this.label2.Text = "Abono:";
            // 
            // t_total_abonos
            // 
            this.t_total_abonos.Enabled = false;
            this.t_total_abonos.Font = new System.Drawing.Font("Arial", 10F);
            this.t_total_abonos.Location = new System.Drawing.Point(351, 380);
            this.t_total_abonos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_total_abonos.Name = "t_total_abonos";
            this.t_total_abonos.Size = new System.Drawing.Size(116, 23);
            this.t_total_abonos.TabIndex = 141;
            this.t_total_abonos.Text = "0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(22, 384);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 16);
            this.label3.TabIndex = 142;
            this.label3.Text = "Salto Total:";
            // 
            // t_adeudo
            // 
            this.t_adeudo.Enabled = false;
            this.t_adeudo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_adeudo.Location = new System.Drawing.Point(100, 380);
            this.t_adeudo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_adeudo.Name = "t_adeudo";
            this.t_adeudo.Size = new System.Drawing.Size(116, 23);
            this.t_adeudo.TabIndex = 143;
            this.t_adeudo.Text = "0.00";
            // 
            // t_nombre
            // 
            this.t_nombre.Enabled = false;
            this.t_nombre.Font = new System.Drawing.Font("Arial", 10F);
            this.t_nombre.Location = new System.Drawing.Point(164, 26);
            this.t_nombre.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(557, 23);
            this.t_nombre.TabIndex = 144;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.b_abono_saldo);
            this.groupBox1.Controls.Add(this.t_turno);
            this.groupBox1.Controls.Add(this.l_turno);
            this.groupBox1.Controls.Add(this.t_fecha);
            this.groupBox1.Controls.Add(this.l_fecha);
            this.groupBox1.Controls.Add(this.b_pagar_todo);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(17, 65);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(705, 58);
            this.groupBox1.TabIndex = 145;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aplicar a todos los abonos";
            // 
            // b_abono_saldo
            // 
            this.b_abono_saldo.Font = new System.Drawing.Font("Arial", 10F);
            this.b_abono_saldo.Location = new System.Drawing.Point(450, 13);
            this.b_abono_saldo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_abono_saldo.Name = "b_abono_saldo";
            this.b_abono_saldo.Size = new System.Drawing.Size(117, 38);
            this.b_abono_saldo.TabIndex = 138;
            this.b_abono_saldo.Text = "Abono a Saldo";
            this.b_abono_saldo.UseVisualStyleBackColor = true;
            this.b_abono_saldo.Click += new System.EventHandler(this.b_abono_saldo_Click);
            // 
            // t_turno
            // 
            this.t_turno.Enabled = false;
            this.t_turno.Font = new System.Drawing.Font("Arial", 10F);
            this.t_turno.Location = new System.Drawing.Point(241, 21);
            this.t_turno.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_turno.Name = "t_turno";
            this.t_turno.Size = new System.Drawing.Size(116, 23);
            this.t_turno.TabIndex = 3;
            // 
            // l_turno
            // 
            this.l_turno.AutoSize = true;
            this.l_turno.Font = new System.Drawing.Font("Arial", 10F);
            this.l_turno.Location = new System.Drawing.Point(196, 25);
            this.l_turno.Name = "l_turno";
            this.l_turno.Size = new System.Drawing.Size(45, 16);
            this.l_turno.TabIndex = 2;
            this.l_turno.Text = "Turno";
            // 
            // t_fecha
            // 
            this.t_fecha.Enabled = false;
            this.t_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.t_fecha.Location = new System.Drawing.Point(56, 21);
            this.t_fecha.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(132, 23);
            this.t_fecha.TabIndex = 1;
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.l_fecha.Location = new System.Drawing.Point(8, 25);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(48, 16);
            this.l_fecha.TabIndex = 0;
            this.l_fecha.Text = "Fecha";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F);
            this.label4.Location = new System.Drawing.Point(555, 384);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 146;
            this.label4.Text = "Saldo:";
            // 
            // t_saldo
            // 
            this.t_saldo.Enabled = false;
            this.t_saldo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_saldo.Location = new System.Drawing.Point(605, 380);
            this.t_saldo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_saldo.Name = "t_saldo";
            this.t_saldo.Size = new System.Drawing.Size(116, 23);
            this.t_saldo.TabIndex = 147;
            this.t_saldo.Text = "0.00";
            // 
            // printMatriz40
            // 
            this.printMatriz40.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printMatriz40_PrintPage);
            // 
            // formVentasCredito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(744, 475);
            this.ControlBox = false;
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.t_saldo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.t_nombre);
            this.Controls.Add(this.t_adeudo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.t_total_abonos);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.dgv_folios);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formVentasCredito";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ventas a crédito";
            this.Load += new System.EventHandler(this.formVentasCredito_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_folios)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
