namespace TeldaLor
{
    partial class formVentasCreditoFiltro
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
            this.label1 = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.cb_nombrecliente = new System.Windows.Forms.ComboBox();
            this.b_por_nota = new System.Windows.Forms.Button();
            this.b_global = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_cfdi_pagos = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 138;
            this.label1.Text = "Cliente:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // t_clave
            // 
            this.t_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.t_clave.Location = new System.Drawing.Point(72, 15);
            this.t_clave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_clave.MaxLength = 10;
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(86, 23);
            this.t_clave.TabIndex = 136;
            this.t_clave.TextChanged += new System.EventHandler(this.t_clave_TextChanged);
            this.t_clave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            this.t_clave.Leave += new System.EventHandler(this.t_clave_Leave);
            // 
            // cb_nombrecliente
            // 
            this.cb_nombrecliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_nombrecliente.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_nombrecliente.FormattingEnabled = true;
            this.cb_nombrecliente.Items.AddRange(new object[] {
            "seleccione"});
            this.cb_nombrecliente.Location = new System.Drawing.Point(166, 15);
            this.cb_nombrecliente.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_nombrecliente.Name = "cb_nombrecliente";
            this.cb_nombrecliente.Size = new System.Drawing.Size(530, 24);
            this.cb_nombrecliente.TabIndex = 137;
            this.cb_nombrecliente.SelectedIndexChanged += new System.EventHandler(this.cb_nombrecliente_SelectedIndexChanged);
            // 
            // b_por_nota
            // 
            this.b_por_nota.Font = new System.Drawing.Font("Arial", 10F);
            this.b_por_nota.Location = new System.Drawing.Point(72, 66);
            this.b_por_nota.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_por_nota.Name = "b_por_nota";
            this.b_por_nota.Size = new System.Drawing.Size(87, 34);
            this.b_por_nota.TabIndex = 139;
            this.b_por_nota.Text = "Por nota";
            this.b_por_nota.UseVisualStyleBackColor = true;
            this.b_por_nota.Click += new System.EventHandler(this.b_por_nota_Click);
            // 
            // b_global
            // 
            this.b_global.Font = new System.Drawing.Font("Arial", 10F);
            this.b_global.Location = new System.Drawing.Point(308, 66);
            this.b_global.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_global.Name = "b_global";
            this.b_global.Size = new System.Drawing.Size(87, 34);
            this.b_global.TabIndex = 140;
            this.b_global.Text = "Global";
            this.b_global.UseVisualStyleBackColor = true;
            this.b_global.Click += new System.EventHandler(this.b_global_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(519, 66);
            this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(87, 34);
            this.b_salir.TabIndex = 141;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_cfdi_pagos
            // 
            this.b_cfdi_pagos.Location = new System.Drawing.Point(263, 107);
            this.b_cfdi_pagos.Name = "b_cfdi_pagos";
            this.b_cfdi_pagos.Size = new System.Drawing.Size(196, 34);
            this.b_cfdi_pagos.TabIndex = 142;
            this.b_cfdi_pagos.Text = "Ver los CFDI de pagos";
            this.b_cfdi_pagos.UseVisualStyleBackColor = true;
            this.b_cfdi_pagos.Click += new System.EventHandler(this.b_cfdi_pagos_Click);
            // 
            // formVentasCreditoFiltro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(719, 146);
            this.ControlBox = false;
            this.Controls.Add(this.b_cfdi_pagos);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_global);
            this.Controls.Add(this.b_por_nota);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.cb_nombrecliente);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formVentasCreditoFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Créditos";
            this.Load += new System.EventHandler(this.formVentasCreditoFiltro_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.ComboBox cb_nombrecliente;
        private System.Windows.Forms.Button b_por_nota;
        private System.Windows.Forms.Button b_global;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_cfdi_pagos;
    }
}
