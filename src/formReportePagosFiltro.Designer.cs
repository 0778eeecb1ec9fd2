namespace TeldaLor
{
    partial class formReportePagosFiltro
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_nombre = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_fecha_final = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_fecha_inicial = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_nombre);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.t_fecha_final);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_fecha_inicial);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(17, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 122);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Periodo";
            // 
            // cb_nombre
            // 
            this.cb_nombre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_nombre.FormattingEnabled = true;
            this.cb_nombre.Location = new System.Drawing.Point(130, 87);
            this.cb_nombre.Name = "cb_nombre";
            this.cb_nombre.Size = new System.Drawing.Size(210, 24);
            this.cb_nombre.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Proveedor";
            // 
            // t_fecha_final
            // 
            this.t_fecha_final.Location = new System.Drawing.Point(130, 55);
            this.t_fecha_final.Name = "t_fecha_final";
            this.t_fecha_final.Size = new System.Drawing.Size(112, 23);
            this.t_fecha_final.TabIndex = 3;
            this.t_fecha_final.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_final_KeyPress);
            this.t_fecha_final.Leave += new System.EventHandler(this.t_fecha_final_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Fecha final";
            // 
            // t_fecha_inicial
            // 
            this.t_fecha_inicial.Location = new System.Drawing.Point(130, 23);
            this.t_fecha_inicial.Name = "t_fecha_inicial";
            this.t_fecha_inicial.Size = new System.Drawing.Size(112, 23);
            this.t_fecha_inicial.TabIndex = 1;
            this.t_fecha_inicial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_inicial_KeyPress);
            this.t_fecha_inicial.Leave += new System.EventHandler(this.t_fecha_inicial_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fecha inicial";
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_imprimir.Location = new System.Drawing.Point(90, 146);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(75, 37);
            this.b_imprimir.TabIndex = 1;
            this.b_imprimir.Text = "Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cancelar.Location = new System.Drawing.Point(226, 146);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 37);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formReportePagosFiltro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(391, 195);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.groupBox1);
            this.Name = "formReportePagosFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pagos";
            this.Load += new System.EventHandler(this.formReportePagosFiltro_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cb_nombre;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_fecha_final;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_fecha_inicial;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Button b_cancelar;
    }
}
