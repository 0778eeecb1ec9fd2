namespace TeldaLor
{
    partial class formReporteEtiquetas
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
            this.p_vista = new System.Windows.Forms.Panel();
            this.pb_pagina = new System.Windows.Forms.PictureBox();
            this.b_anterior = new System.Windows.Forms.Button();
            this.l_pagina = new System.Windows.Forms.Label();
            this.b_siguiente = new System.Windows.Forms.Button();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.printEtiquetas = new System.Drawing.Printing.PrintDocument();
            this.p_vista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_pagina)).BeginInit();
            this.SuspendLayout();
            // 
            // p_vista
            // 
            this.p_vista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.p_vista.AutoScroll = true;
            this.p_vista.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.p_vista.Location = new System.Drawing.Point(0, 0);
            this.p_vista.Name = "p_vista";
            this.p_vista.Size = new System.Drawing.Size(884, 600);
            this.p_vista.TabIndex = 0;
            this.p_vista.Controls.Add(this.pb_pagina);
            // 
            // pb_pagina
            // 
            this.pb_pagina.BackColor = System.Drawing.Color.White;
            this.pb_pagina.Location = new System.Drawing.Point(10, 10);
            this.pb_pagina.Name = "pb_pagina";
            this.pb_pagina.Size = new System.Drawing.Size(850, 1100);
            this.pb_pagina.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pb_pagina.TabIndex = 0;
            this.pb_pagina.TabStop = false;
            // 
            // b_anterior
            // 
            this.b_anterior.Location = new System.Drawing.Point(12, 612);
            this.b_anterior.Name = "b_anterior";
            this.b_anterior.Size = new System.Drawing.Size(110, 35);
            this.b_anterior.TabIndex = 1;
            this.b_anterior.Text = "< &Anterior";
            this.b_anterior.UseVisualStyleBackColor = true;
            this.b_anterior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_anterior.Click += new System.EventHandler(this.b_anterior_Click);
            // 
            // l_pagina
            // 
            this.l_pagina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_pagina.AutoSize = true;
            this.l_pagina.Location = new System.Drawing.Point(135, 621);
            this.l_pagina.Name = "l_pagina";
            this.l_pagina.TabIndex = 2;
            this.l_pagina.Text = "Página 1 de 1";
            // 
            // b_siguiente
            // 
            this.b_siguiente.Location = new System.Drawing.Point(250, 612);
            this.b_siguiente.Name = "b_siguiente";
            this.b_siguiente.Size = new System.Drawing.Size(110, 35);
            this.b_siguiente.TabIndex = 3;
            this.b_siguiente.Text = "&Siguiente >";
            this.b_siguiente.UseVisualStyleBackColor = true;
            this.b_siguiente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_siguiente.Click += new System.EventHandler(this.b_siguiente_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.Location = new System.Drawing.Point(662, 612);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(100, 35);
            this.b_imprimir.TabIndex = 4;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_salir
            // 
            this.b_salir.Location = new System.Drawing.Point(772, 612);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(100, 35);
            this.b_salir.TabIndex = 5;
            this.b_salir.Text = "Sa&lir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // printEtiquetas
            // 
            this.printEtiquetas.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printEtiquetas_BeginPrint);
            this.printEtiquetas.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printEtiquetas_PrintPage);
            // 
            // formReporteEtiquetas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(884, 660);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Name = "formReporteEtiquetas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Etiquetas de código de barras";
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_siguiente);
            this.Controls.Add(this.l_pagina);
            this.Controls.Add(this.b_anterior);
            this.Controls.Add(this.p_vista);
            this.Load += new System.EventHandler(this.formReporteEtiquetas_Load);
            this.p_vista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_pagina)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel p_vista;
        private System.Windows.Forms.PictureBox pb_pagina;
        private System.Windows.Forms.Button b_anterior;
        private System.Windows.Forms.Label l_pagina;
        private System.Windows.Forms.Button b_siguiente;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Button b_salir;
        private System.Drawing.Printing.PrintDocument printEtiquetas;
    }
}
