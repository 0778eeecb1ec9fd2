namespace TeldaLor
{
    partial class formPagosAgregar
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
            this.t_facturaserie = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.t_foliofactura = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.t_importe = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.t_saldoanterior = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_parcialidad = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_uuid = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.t_saldoinsoluto = new System.Windows.Forms.TextBox();
            this.b_buscar = new System.Windows.Forms.Button();
            this.gb_folioserie = new System.Windows.Forms.GroupBox();
            this.gb_datos = new System.Windows.Forms.GroupBox();
            this.t_tipocambio = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.t_moneda = new System.Windows.Forms.TextBox();
            this.gb_folioserie.SuspendLayout();
            this.gb_datos.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_facturaserie
            // 
            this.t_facturaserie.Location = new System.Drawing.Point(216, 18);
            this.t_facturaserie.MaxLength = 3;
            this.t_facturaserie.Name = "t_facturaserie";
            this.t_facturaserie.Size = new System.Drawing.Size(60, 20);
            this.t_facturaserie.TabIndex = 4;
            this.t_facturaserie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_facturaserie_KeyPress);
            this.t_facturaserie.Leave += new System.EventHandler(this.t_facturaserie_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(179, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 13);
            this.label18.TabIndex = 39;
            this.label18.Text = "Serie";
            // 
            // t_foliofactura
            // 
            this.t_foliofactura.Location = new System.Drawing.Point(61, 17);
            this.t_foliofactura.MaxLength = 7;
            this.t_foliofactura.Name = "t_foliofactura";
            this.t_foliofactura.Size = new System.Drawing.Size(100, 20);
            this.t_foliofactura.TabIndex = 2;
            this.t_foliofactura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_foliofactura_KeyPress);
            this.t_foliofactura.Leave += new System.EventHandler(this.t_foliofactura_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 13);
            this.label19.TabIndex = 37;
            this.label19.Text = "Folio";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(287, 286);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 42;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(88, 286);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 41;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // t_importe
            // 
            this.t_importe.Location = new System.Drawing.Point(286, 97);
            this.t_importe.Name = "t_importe";
            this.t_importe.Size = new System.Drawing.Size(114, 20);
            this.t_importe.TabIndex = 16;
            this.t_importe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_importe_KeyPress);
            this.t_importe.Leave += new System.EventHandler(this.t_importe_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(234, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Importe";
            // 
            // t_saldoanterior
            // 
            this.t_saldoanterior.Location = new System.Drawing.Point(95, 97);
            this.t_saldoanterior.Name = "t_saldoanterior";
            this.t_saldoanterior.Size = new System.Drawing.Size(114, 20);
            this.t_saldoanterior.TabIndex = 14;
            this.t_saldoanterior.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_saldoanterior_KeyPress);
            this.t_saldoanterior.Leave += new System.EventHandler(this.t_saldoanterior_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "Saldo anterior";
            // 
            // t_parcialidad
            // 
            this.t_parcialidad.Location = new System.Drawing.Point(95, 62);
            this.t_parcialidad.Name = "t_parcialidad";
            this.t_parcialidad.Size = new System.Drawing.Size(81, 20);
            this.t_parcialidad.TabIndex = 12;
            this.t_parcialidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_parcialidad_KeyPress);
            this.t_parcialidad.Leave += new System.EventHandler(this.t_parcialidad_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Num parcialidad";
            // 
            // t_uuid
            // 
            this.t_uuid.Enabled = false;
            this.t_uuid.Location = new System.Drawing.Point(95, 22);
            this.t_uuid.MaxLength = 36;
            this.t_uuid.Name = "t_uuid";
            this.t_uuid.Size = new System.Drawing.Size(295, 20);
            this.t_uuid.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "UUID";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 173);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 13);
            this.label15.TabIndex = 60;
            this.label15.Text = "Moneda";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 135);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Saldo insoluto";
            // 
            // t_saldoinsoluto
            // 
            this.t_saldoinsoluto.Enabled = false;
            this.t_saldoinsoluto.Location = new System.Drawing.Point(95, 132);
            this.t_saldoinsoluto.Name = "t_saldoinsoluto";
            this.t_saldoinsoluto.Size = new System.Drawing.Size(114, 20);
            this.t_saldoinsoluto.TabIndex = 18;
            // 
            // b_buscar
            // 
            this.b_buscar.Location = new System.Drawing.Point(315, 15);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(75, 23);
            this.b_buscar.TabIndex = 6;
            this.b_buscar.Text = "Buscar";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // gb_folioserie
            // 
            this.gb_folioserie.Controls.Add(this.label19);
            this.gb_folioserie.Controls.Add(this.b_buscar);
            this.gb_folioserie.Controls.Add(this.t_foliofactura);
            this.gb_folioserie.Controls.Add(this.label18);
            this.gb_folioserie.Controls.Add(this.t_facturaserie);
            this.gb_folioserie.Location = new System.Drawing.Point(21, 12);
            this.gb_folioserie.Name = "gb_folioserie";
            this.gb_folioserie.Size = new System.Drawing.Size(416, 47);
            this.gb_folioserie.TabIndex = 0;
            this.gb_folioserie.TabStop = false;
            // 
            // gb_datos
            // 
            this.gb_datos.Controls.Add(this.label2);
            this.gb_datos.Controls.Add(this.t_uuid);
            this.gb_datos.Controls.Add(this.label15);
            this.gb_datos.Controls.Add(this.label6);
            this.gb_datos.Controls.Add(this.label3);
            this.gb_datos.Controls.Add(this.t_tipocambio);
            this.gb_datos.Controls.Add(this.t_parcialidad);
            this.gb_datos.Controls.Add(this.t_importe);
            this.gb_datos.Controls.Add(this.label4);
            this.gb_datos.Controls.Add(this.label5);
            this.gb_datos.Controls.Add(this.t_saldoanterior);
            this.gb_datos.Controls.Add(this.t_moneda);
            this.gb_datos.Controls.Add(this.t_saldoinsoluto);
            this.gb_datos.Controls.Add(this.label1);
            this.gb_datos.Location = new System.Drawing.Point(21, 65);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new System.Drawing.Size(416, 204);
            this.gb_datos.TabIndex = 8;
            this.gb_datos.TabStop = false;
            this.gb_datos.Visible = false;
            // 
            // t_tipocambio
            // 
            this.t_tipocambio.Enabled = false;
            this.t_tipocambio.Location = new System.Drawing.Point(286, 170);
            this.t_tipocambio.Name = "t_tipocambio";
            this.t_tipocambio.Size = new System.Drawing.Size(114, 20);
            this.t_tipocambio.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(215, 173);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 45;
            this.label6.Text = "Tipo cambio";
            // 
            // t_moneda
            // 
            this.t_moneda.Enabled = false;
            this.t_moneda.Location = new System.Drawing.Point(95, 170);
            this.t_moneda.Name = "t_moneda";
            this.t_moneda.Size = new System.Drawing.Size(114, 20);
            this.t_moneda.TabIndex = 18;
            // 
            // formPagosAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 321);
            this.ControlBox = false;
            this.Controls.Add(this.gb_datos);
            this.Controls.Add(this.gb_folioserie);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Name = "formPagosAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del pago";
            this.Load += new System.EventHandler(this.formPagosAgregar_Load);
            this.gb_folioserie.ResumeLayout(false);
            this.gb_folioserie.PerformLayout();
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox t_facturaserie;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox t_foliofactura;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.TextBox t_importe;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox t_saldoanterior;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox t_parcialidad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_uuid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_saldoinsoluto;
        private System.Windows.Forms.Button b_buscar;
        private System.Windows.Forms.GroupBox gb_folioserie;
        private System.Windows.Forms.GroupBox gb_datos;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox t_tipocambio;
        private System.Windows.Forms.TextBox t_moneda;
    }
}
