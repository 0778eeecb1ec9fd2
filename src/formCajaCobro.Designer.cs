namespace TeldaLor
{
    partial class formCajaCobro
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
            this.l_total = new System.Windows.Forms.Label();
            this.t_total = new System.Windows.Forms.TextBox();
            this.l_descuento = new System.Windows.Forms.Label();
            this.t_descuento = new System.Windows.Forms.TextBox();
            this.l_formapago = new System.Windows.Forms.Label();
            this.cb_formapago = new System.Windows.Forms.ComboBox();
            this.l_cliente = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.cb_cliente = new System.Windows.Forms.ComboBox();
            this.l_efectivo = new System.Windows.Forms.Label();
            this.t_efectivo = new System.Windows.Forms.TextBox();
            this.l_cambio = new System.Windows.Forms.Label();
            this.t_cambio = new System.Windows.Forms.TextBox();
            this.l_abono = new System.Windows.Forms.Label();
            this.t_abono = new System.Windows.Forms.TextBox();
            this.l_formapagoabono = new System.Windows.Forms.Label();
            this.cb_formapagoabono = new System.Windows.Forms.ComboBox();
            this.t_formapagoabonoferia = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_preimprimir = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_total
            // 
            this.l_total.AutoSize = true;
            this.l_total.Font = new System.Drawing.Font("Arial", 10F);
            this.l_total.Location = new System.Drawing.Point(20, 22);
            this.l_total.Name = "l_total";
            this.l_total.Size = new System.Drawing.Size(96, 16);
            this.l_total.TabIndex = 1;
            this.l_total.Text = "Total a pagar";
            // 
            // t_total
            // 
            this.t_total.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.t_total.Location = new System.Drawing.Point(220, 16);
            this.t_total.Name = "t_total";
            this.t_total.ReadOnly = true;
            this.t_total.Size = new System.Drawing.Size(160, 29);
            this.t_total.TabIndex = 2;
            this.t_total.TabStop = false;
            this.t_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_descuento
            // 
            this.l_descuento.AutoSize = true;
            this.l_descuento.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descuento.Location = new System.Drawing.Point(20, 59);
            this.l_descuento.Name = "l_descuento";
            this.l_descuento.Size = new System.Drawing.Size(128, 16);
            this.l_descuento.TabIndex = 3;
            this.l_descuento.Text = "Descuento aplicado";
            // 
            // t_descuento
            // 
            this.t_descuento.Font = new System.Drawing.Font("Arial", 10F);
            this.t_descuento.Location = new System.Drawing.Point(220, 56);
            this.t_descuento.Name = "t_descuento";
            this.t_descuento.ReadOnly = true;
            this.t_descuento.Size = new System.Drawing.Size(160, 23);
            this.t_descuento.TabIndex = 4;
            this.t_descuento.TabStop = false;
            this.t_descuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_formapago
            // 
            this.l_formapago.AutoSize = true;
            this.l_formapago.Font = new System.Drawing.Font("Arial", 10F);
            this.l_formapago.Location = new System.Drawing.Point(20, 94);
            this.l_formapago.Name = "l_formapago";
            this.l_formapago.Size = new System.Drawing.Size(99, 16);
            this.l_formapago.TabIndex = 5;
            this.l_formapago.Text = "Forma de pago";
            // 
            // cb_formapago
            // 
            this.cb_formapago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_formapago.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_formapago.FormattingEnabled = true;
            this.cb_formapago.Location = new System.Drawing.Point(220, 91);
            this.cb_formapago.Name = "cb_formapago";
            this.cb_formapago.Size = new System.Drawing.Size(200, 24);
            this.cb_formapago.TabIndex = 6;
            this.cb_formapago.SelectedIndexChanged += new System.EventHandler(this.cb_formapago_SelectedIndexChanged);
            // 
            // l_cliente
            // 
            this.l_cliente.AutoSize = true;
            this.l_cliente.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cliente.Location = new System.Drawing.Point(20, 129);
            this.l_cliente.Name = "l_cliente";
            this.l_cliente.Size = new System.Drawing.Size(48, 16);
            this.l_cliente.TabIndex = 7;
            this.l_cliente.Text = "Cliente";
            // 
            // t_clave
            // 
            this.t_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.t_clave.Location = new System.Drawing.Point(220, 126);
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(70, 23);
            this.t_clave.TabIndex = 8;
            this.t_clave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            this.t_clave.Leave += new System.EventHandler(this.t_clave_Leave);
            // 
            // cb_cliente
            // 
            this.cb_cliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_cliente.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_cliente.FormattingEnabled = true;
            this.cb_cliente.Location = new System.Drawing.Point(296, 126);
            this.cb_cliente.Name = "cb_cliente";
            this.cb_cliente.Size = new System.Drawing.Size(260, 24);
            this.cb_cliente.TabIndex = 9;
            this.cb_cliente.SelectedIndexChanged += new System.EventHandler(this.cb_cliente_SelectedIndexChanged);
            // 
            // l_efectivo
            // 
            this.l_efectivo.AutoSize = true;
            this.l_efectivo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_efectivo.Location = new System.Drawing.Point(20, 168);
            this.l_efectivo.Name = "l_efectivo";
            this.l_efectivo.Size = new System.Drawing.Size(36, 16);
            this.l_efectivo.TabIndex = 10;
            this.l_efectivo.Text = "Pago";
            // 
            // t_efectivo
            // 
            this.t_efectivo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.t_efectivo.Location = new System.Drawing.Point(220, 162);
            this.t_efectivo.Name = "t_efectivo";
            this.t_efectivo.Size = new System.Drawing.Size(160, 29);
            this.t_efectivo.TabIndex = 11;
            this.t_efectivo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_efectivo.TextChanged += new System.EventHandler(this.t_efectivo_TextChanged);
            // 
            // l_cambio
            // 
            this.l_cambio.AutoSize = true;
            this.l_cambio.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cambio.Location = new System.Drawing.Point(20, 206);
            this.l_cambio.Name = "l_cambio";
            this.l_cambio.Size = new System.Drawing.Size(52, 16);
            this.l_cambio.TabIndex = 12;
            this.l_cambio.Text = "Cambio";
            // 
            // t_cambio
            // 
            this.t_cambio.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.t_cambio.Location = new System.Drawing.Point(220, 200);
            this.t_cambio.Name = "t_cambio";
            this.t_cambio.ReadOnly = true;
            this.t_cambio.Size = new System.Drawing.Size(160, 29);
            this.t_cambio.TabIndex = 13;
            this.t_cambio.TabStop = false;
            this.t_cambio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_abono
            // 
            this.l_abono.AutoSize = true;
            this.l_abono.Font = new System.Drawing.Font("Arial", 10F);
            this.l_abono.Location = new System.Drawing.Point(20, 168);
            this.l_abono.Name = "l_abono";
            this.l_abono.Size = new System.Drawing.Size(43, 16);
            this.l_abono.TabIndex = 14;
            this.l_abono.Text = "Abono";
            // 
            // t_abono
            // 
            this.t_abono.Font = new System.Drawing.Font("Arial", 10F);
            this.t_abono.Location = new System.Drawing.Point(220, 165);
            this.t_abono.Name = "t_abono";
            this.t_abono.Size = new System.Drawing.Size(160, 23);
            this.t_abono.TabIndex = 15;
            this.t_abono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_formapagoabono
            // 
            this.l_formapagoabono.AutoSize = true;
            this.l_formapagoabono.Font = new System.Drawing.Font("Arial", 10F);
            this.l_formapagoabono.Location = new System.Drawing.Point(20, 206);
            this.l_formapagoabono.Name = "l_formapagoabono";
            this.l_formapagoabono.Size = new System.Drawing.Size(166, 16);
            this.l_formapagoabono.TabIndex = 16;
            this.l_formapagoabono.Text = "Forma de pago del abono";
            // 
            // cb_formapagoabono
            // 
            this.cb_formapagoabono.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_formapagoabono.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_formapagoabono.FormattingEnabled = true;
            this.cb_formapagoabono.Location = new System.Drawing.Point(220, 203);
            this.cb_formapagoabono.Name = "cb_formapagoabono";
            this.cb_formapagoabono.Size = new System.Drawing.Size(200, 24);
            this.cb_formapagoabono.TabIndex = 17;
            // 
            // t_formapagoabonoferia
            // 
            this.t_formapagoabonoferia.Font = new System.Drawing.Font("Arial", 10F);
            this.t_formapagoabonoferia.Location = new System.Drawing.Point(220, 203);
            this.t_formapagoabonoferia.Name = "t_formapagoabonoferia";
            this.t_formapagoabonoferia.Size = new System.Drawing.Size(200, 23);
            this.t_formapagoabonoferia.TabIndex = 18;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(60, 255);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(140, 38);
            this.b_aceptar.TabIndex = 19;
            this.b_aceptar.Text = "&Cobrar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_preimprimir
            // 
            this.b_preimprimir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_preimprimir.Location = new System.Drawing.Point(215, 255);
            this.b_preimprimir.Name = "b_preimprimir";
            this.b_preimprimir.Size = new System.Drawing.Size(140, 38);
            this.b_preimprimir.TabIndex = 20;
            this.b_preimprimir.Text = "&Preimprimir";
            this.b_preimprimir.UseVisualStyleBackColor = true;
            this.b_preimprimir.Click += new System.EventHandler(this.b_preimprimir_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(370, 255);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(140, 38);
            this.b_cancelar.TabIndex = 21;
            this.b_cancelar.Text = "C&ancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formCajaCobro
            // 
            this.AcceptButton = this.b_aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(580, 315);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_preimprimir);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_formapagoabonoferia);
            this.Controls.Add(this.cb_formapagoabono);
            this.Controls.Add(this.l_formapagoabono);
            this.Controls.Add(this.t_abono);
            this.Controls.Add(this.l_abono);
            this.Controls.Add(this.t_cambio);
            this.Controls.Add(this.l_cambio);
            this.Controls.Add(this.t_efectivo);
            this.Controls.Add(this.l_efectivo);
            this.Controls.Add(this.cb_cliente);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.l_cliente);
            this.Controls.Add(this.cb_formapago);
            this.Controls.Add(this.l_formapago);
            this.Controls.Add(this.t_descuento);
            this.Controls.Add(this.l_descuento);
            this.Controls.Add(this.t_total);
            this.Controls.Add(this.l_total);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formCajaCobro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cobro";
            this.Load += new System.EventHandler(this.formCajaCobro_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_total;
        private System.Windows.Forms.TextBox t_total;
        private System.Windows.Forms.Label l_descuento;
        private System.Windows.Forms.TextBox t_descuento;
        private System.Windows.Forms.Label l_formapago;
        private System.Windows.Forms.ComboBox cb_formapago;
        private System.Windows.Forms.Label l_cliente;
        private System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.ComboBox cb_cliente;
        private System.Windows.Forms.Label l_efectivo;
        private System.Windows.Forms.TextBox t_efectivo;
        private System.Windows.Forms.Label l_cambio;
        private System.Windows.Forms.TextBox t_cambio;
        private System.Windows.Forms.Label l_abono;
        private System.Windows.Forms.TextBox t_abono;
        private System.Windows.Forms.Label l_formapagoabono;
        private System.Windows.Forms.ComboBox cb_formapagoabono;
        public System.Windows.Forms.TextBox t_formapagoabonoferia;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_preimprimir;
        private System.Windows.Forms.Button b_cancelar;
    }
}
