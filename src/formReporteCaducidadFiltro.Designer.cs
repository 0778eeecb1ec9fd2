namespace TeldaLor
{
    partial class formReporteCaducidadFiltro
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
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.r_fecha = new System.Windows.Forms.RadioButton();
            this.r_todas = new System.Windows.Forms.RadioButton();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_fecha);
            this.groupBox1.Controls.Add(this.r_fecha);
            this.groupBox1.Controls.Add(this.r_todas);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(17, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // t_fecha
            // 
            this.t_fecha.Location = new System.Drawing.Point(210, 53);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(112, 23);
            this.t_fecha.TabIndex = 2;
            this.t_fecha.TextChanged += new System.EventHandler(this.t_fecha_TextChanged);
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // r_fecha
            // 
            this.r_fecha.AutoSize = true;
            this.r_fecha.Location = new System.Drawing.Point(20, 55);
            this.r_fecha.Name = "r_fecha";
            this.r_fecha.Size = new System.Drawing.Size(172, 20);
            this.r_fecha.TabIndex = 1;
            this.r_fecha.TabStop = true;
            this.r_fecha.Text = "Que caducan hasta el";
            this.r_fecha.UseVisualStyleBackColor = true;
            // 
            // r_todas
            // 
            this.r_todas.AutoSize = true;
            this.r_todas.Location = new System.Drawing.Point(20, 23);
            this.r_todas.Name = "r_todas";
            this.r_todas.Size = new System.Drawing.Size(63, 20);
            this.r_todas.TabIndex = 0;
            this.r_todas.TabStop = true;
            this.r_todas.Text = "Todas";
            this.r_todas.UseVisualStyleBackColor = true;
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_imprimir.Location = new System.Drawing.Point(90, 114);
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
            this.b_cancelar.Location = new System.Drawing.Point(226, 114);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 37);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formReporteCaducidadFiltro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(391, 163);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.groupBox1);
            this.Name = "formReporteCaducidadFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caducidades";
            this.Load += new System.EventHandler(this.formReporteCaducidadFiltro_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_fecha;
        private System.Windows.Forms.RadioButton r_fecha;
        private System.Windows.Forms.RadioButton r_todas;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Button b_cancelar;
    }
}
