namespace TeldaLor
{
    partial class formPagosProveedoresAbono
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.t_abono = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.t_formapago = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pago";
            // 
            // t_abono
            // 
            this.t_abono.Font = new System.Drawing.Font("Arial", 10F);
            this.t_abono.Location = new System.Drawing.Point(95, 18);
            this.t_abono.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_abono.Name = "t_abono";
            this.t_abono.Size = new System.Drawing.Size(240, 23);
            this.t_abono.TabIndex = 1;
            this.t_abono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_abono_KeyPress);
            this.t_abono.Leave += new System.EventHandler(this.t_abono_Leave);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(63, 101);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 28);
            this.b_aceptar.TabIndex = 2;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(222, 101);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 28);
            this.b_cancelar.TabIndex = 3;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(14, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Forma de pago";
            // 
            // t_formapago
            // 
            this.t_formapago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_formapago.Font = new System.Drawing.Font("Arial", 10F);
            this.t_formapago.FormattingEnabled = true;
            this.t_formapago.Items.AddRange(new object[] {
            "EFECTIVO",
            "TARJETA CREDITO",
            "TARJETA DEBITO",
            "CHEQUE",
            "TRANSFERENCIA"});
            this.t_formapago.Location = new System.Drawing.Point(122, 50);
            this.t_formapago.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_formapago.Name = "t_formapago";
            this.t_formapago.Size = new System.Drawing.Size(213, 24);
            this.t_formapago.TabIndex = 10;
            this.t_formapago.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_formapago_KeyPress);
            // 
            // formPagosProveedoresAbono
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(366, 146);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_formapago);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_abono);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formPagosProveedoresAbono";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pago al proveedor";
            this.Load += new System.EventHandler(this.formPagosProveedoresAbono_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_abono;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox t_formapago;
    }
}
