namespace TeldaLor
{
    partial class formReporteSaldosProveedoresFiltro
    {
        private System.ComponentModel.IContainer components = null;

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
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.r_fecha = new System.Windows.Forms.RadioButton();
            this.r_actual = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_proveedor = new System.Windows.Forms.ComboBox();
            this.r_detallado = new System.Windows.Forms.RadioButton();
            this.r_concentrado = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cancelar.Location = new System.Drawing.Point(264, 146);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 37);
            this.b_cancelar.TabIndex = 9;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_imprimir.Location = new System.Drawing.Point(91, 146);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(75, 37);
            this.b_imprimir.TabIndex = 8;
            this.b_imprimir.Text = "Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_fecha);
            this.groupBox1.Controls.Add(this.r_fecha);
            this.groupBox1.Controls.Add(this.r_actual);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cb_proveedor);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(24, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(391, 100);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // t_fecha
            // 
            this.t_fecha.Location = new System.Drawing.Point(203, 56);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(112, 23);
            this.t_fecha.TabIndex = 4;
            this.t_fecha.TextChanged += new System.EventHandler(this.t_fecha_TextChanged);
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // r_fecha
            // 
            this.r_fecha.AutoSize = true;
            this.r_fecha.Location = new System.Drawing.Point(111, 58);
            this.r_fecha.Name = "r_fecha";
            this.r_fecha.Size = new System.Drawing.Size(87, 20);
            this.r_fecha.TabIndex = 3;
            this.r_fecha.TabStop = true;
            this.r_fecha.Text = "Por fecha";
            this.r_fecha.UseVisualStyleBackColor = true;
            // 
            // r_actual
            // 
            this.r_actual.AutoSize = true;
            this.r_actual.Location = new System.Drawing.Point(20, 57);
            this.r_actual.Name = "r_actual";
            this.r_actual.Size = new System.Drawing.Size(65, 20);
            this.r_actual.TabIndex = 2;
            this.r_actual.TabStop = true;
            this.r_actual.Text = "Actual";
            this.r_actual.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Proveedor";
            // 
            // cb_proveedor
            // 
            this.cb_proveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_proveedor.FormattingEnabled = true;
            this.cb_proveedor.Location = new System.Drawing.Point(94, 20);
            this.cb_proveedor.Name = "cb_proveedor";
            this.cb_proveedor.Size = new System.Drawing.Size(277, 24);
            this.cb_proveedor.TabIndex = 0;
            // 
            // r_detallado
            // 
            this.r_detallado.AutoSize = true;
            this.r_detallado.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.r_detallado.Location = new System.Drawing.Point(179, 12);
            this.r_detallado.Name = "r_detallado";
            this.r_detallado.Size = new System.Drawing.Size(86, 20);
            this.r_detallado.TabIndex = 6;
            this.r_detallado.TabStop = true;
            this.r_detallado.Text = "Detallado";
            this.r_detallado.UseVisualStyleBackColor = true;
            // 
            // r_concentrado
            // 
            this.r_concentrado.AutoSize = true;
            this.r_concentrado.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.r_concentrado.Location = new System.Drawing.Point(38, 12);
            this.r_concentrado.Name = "r_concentrado";
            this.r_concentrado.Size = new System.Drawing.Size(108, 20);
            this.r_concentrado.TabIndex = 5;
            this.r_concentrado.TabStop = true;
            this.r_concentrado.Text = "Concentrado";
            this.r_concentrado.UseVisualStyleBackColor = true;
            // 
            // formReporteSaldosProveedoresFiltro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(431, 195);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.r_detallado);
            this.Controls.Add(this.r_concentrado);
            this.Name = "formReporteSaldosProveedoresFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Saldos de proveedores";
            this.Load += new System.EventHandler(this.formReporteSaldosProveedoresFiltro_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_fecha;
        private System.Windows.Forms.RadioButton r_fecha;
        private System.Windows.Forms.RadioButton r_actual;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_proveedor;
        private System.Windows.Forms.RadioButton r_detallado;
        private System.Windows.Forms.RadioButton r_concentrado;
    }
}
