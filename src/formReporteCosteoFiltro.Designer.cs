namespace TeldaLor
{
    partial class formReporteCosteoFiltro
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
            this.r_costopromedio = new System.Windows.Forms.RadioButton();
            this.r_precio = new System.Windows.Forms.RadioButton();
            this.r_costo = new System.Windows.Forms.RadioButton();
            this.cb_grupo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.r_tira = new System.Windows.Forms.RadioButton();
            this.r_normal = new System.Windows.Forms.RadioButton();
            this.printMatriz40 = new System.Drawing.Printing.PrintDocument();
            this.printModoTexto = new System.Drawing.Printing.PrintDocument();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.r_costopromedio);
            this.groupBox1.Controls.Add(this.r_precio);
            this.groupBox1.Controls.Add(this.r_costo);
            this.groupBox1.Controls.Add(this.cb_grupo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(17, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 90);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // r_costopromedio
            // 
            this.r_costopromedio.AutoSize = true;
            this.r_costopromedio.Location = new System.Drawing.Point(149, 57);
            this.r_costopromedio.Name = "r_costopromedio";
            this.r_costopromedio.Size = new System.Drawing.Size(126, 20);
            this.r_costopromedio.TabIndex = 4;
            this.r_costopromedio.TabStop = true;
            this.r_costopromedio.Text = "Costo promedio";
            this.r_costopromedio.UseVisualStyleBackColor = true;
            // 
            // r_precio
            // 
            this.r_precio.AutoSize = true;
            this.r_precio.Location = new System.Drawing.Point(324, 57);
            this.r_precio.Name = "r_precio";
            this.r_precio.Size = new System.Drawing.Size(66, 20);
            this.r_precio.TabIndex = 3;
            this.r_precio.TabStop = true;
            this.r_precio.Text = "Precio";
            this.r_precio.UseVisualStyleBackColor = true;
            // 
            // r_costo
            // 
            this.r_costo.AutoSize = true;
            this.r_costo.Location = new System.Drawing.Point(18, 57);
            this.r_costo.Name = "r_costo";
            this.r_costo.Size = new System.Drawing.Size(103, 20);
            this.r_costo.TabIndex = 2;
            this.r_costo.TabStop = true;
            this.r_costo.Text = "Último costo";
            this.r_costo.UseVisualStyleBackColor = true;
            // 
            // cb_grupo
            // 
            this.cb_grupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_grupo.FormattingEnabled = true;
            this.cb_grupo.Location = new System.Drawing.Point(73, 19);
            this.cb_grupo.Name = "cb_grupo";
            this.cb_grupo.Size = new System.Drawing.Size(309, 24);
            this.cb_grupo.TabIndex = 1;
            this.cb_grupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_grupo_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Grupo:";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cancelar.Location = new System.Drawing.Point(337, 124);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 41);
            this.b_cancelar.TabIndex = 8;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_aceptar.Location = new System.Drawing.Point(248, 124);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 41);
            this.b_aceptar.TabIndex = 7;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.r_tira);
            this.groupBox4.Controls.Add(this.r_normal);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(17, 114);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(215, 56);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Tipo de impresión";
            // 
            // r_tira
            // 
            this.r_tira.AutoSize = true;
            this.r_tira.Location = new System.Drawing.Point(112, 20);
            this.r_tira.Name = "r_tira";
            this.r_tira.Size = new System.Drawing.Size(63, 20);
            this.r_tira.TabIndex = 1;
            this.r_tira.TabStop = true;
            this.r_tira.Text = "Ticket";
            this.r_tira.UseVisualStyleBackColor = true;
            // 
            // r_normal
            // 
            this.r_normal.AutoSize = true;
            this.r_normal.Location = new System.Drawing.Point(7, 20);
            this.r_normal.Name = "r_normal";
            this.r_normal.Size = new System.Drawing.Size(70, 20);
            this.r_normal.TabIndex = 0;
            this.r_normal.TabStop = true;
            this.r_normal.Text = "Normal";
            this.r_normal.UseVisualStyleBackColor = true;
            // 
            // printMatriz40
            // 
            this.printMatriz40.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printMatriz40_PrintPage);
            // 
            // printModoTexto
            // 
            this.printModoTexto.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoTexto_PrintPage);
            // 
            // formReporteCosteoFiltro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(440, 197);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Name = "formReporteCosteoFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filtro de reporte de costeo";
            this.Load += new System.EventHandler(this.formReporteCosteoFiltro_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cb_grupo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton r_tira;
        private System.Windows.Forms.RadioButton r_normal;
        private System.Windows.Forms.RadioButton r_precio;
        private System.Windows.Forms.RadioButton r_costo;
        private System.Drawing.Printing.PrintDocument printMatriz40;
        private System.Windows.Forms.RadioButton r_costopromedio;
        private System.Drawing.Printing.PrintDocument printModoTexto;
    }
}
