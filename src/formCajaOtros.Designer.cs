namespace TeldaLor
{
    partial class formCajaOtros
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
            this.b_pagos = new System.Windows.Forms.Button();
            this.b_cobranza = new System.Windows.Forms.Button();
            this.b_egreso = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_consultas = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // b_pagos
            // 
            this.b_pagos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_pagos.Location = new System.Drawing.Point(263, 42);
            this.b_pagos.Name = "b_pagos";
            this.b_pagos.Size = new System.Drawing.Size(90, 33);
            this.b_pagos.TabIndex = 133;
            this.b_pagos.Text = "Pagos";
            this.b_pagos.UseVisualStyleBackColor = true;
            this.b_pagos.Click += new System.EventHandler(this.b_pagos_Click);
            // 
            // b_cobranza
            // 
            this.b_cobranza.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cobranza.Location = new System.Drawing.Point(25, 42);
            this.b_cobranza.Name = "b_cobranza";
            this.b_cobranza.Size = new System.Drawing.Size(90, 33);
            this.b_cobranza.TabIndex = 132;
            this.b_cobranza.Text = "Cobranza";
            this.b_cobranza.UseVisualStyleBackColor = true;
            this.b_cobranza.Click += new System.EventHandler(this.b_cobranza_Click);
            // 
            // b_egreso
            // 
            this.b_egreso.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_egreso.ForeColor = System.Drawing.Color.Black;
            this.b_egreso.Location = new System.Drawing.Point(148, 42);
            this.b_egreso.Name = "b_egreso";
            this.b_egreso.Size = new System.Drawing.Size(90, 33);
            this.b_egreso.TabIndex = 131;
            this.b_egreso.Text = "Egreso";
            this.b_egreso.UseVisualStyleBackColor = true;
            this.b_egreso.Click += new System.EventHandler(this.b_egreso_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salir.Location = new System.Drawing.Point(148, 108);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(90, 32);
            this.b_salir.TabIndex = 134;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_consultas
            // 
            this.b_consultas.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_consultas.Location = new System.Drawing.Point(25, 108);
            this.b_consultas.Name = "b_consultas";
            this.b_consultas.Size = new System.Drawing.Size(90, 33);
            this.b_consultas.TabIndex = 132;
            this.b_consultas.Text = "Consultas";
            this.b_consultas.UseVisualStyleBackColor = true;
            this.b_consultas.Visible = false;
            this.b_consultas.Click += new System.EventHandler(this.b_consultas_Click);
            // 
            // formCajaOtros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(388, 167);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_pagos);
            this.Controls.Add(this.b_consultas);
            this.Controls.Add(this.b_cobranza);
            this.Controls.Add(this.b_egreso);
            this.Name = "formCajaOtros";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Otras opciones";
            this.Load += new System.EventHandler(this.formCajaOtros_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button b_pagos;
        private System.Windows.Forms.Button b_cobranza;
        private System.Windows.Forms.Button b_egreso;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_consultas;
    }
}
