namespace TeldaLor
{
    partial class formPagosDatos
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.l_folio = new System.Windows.Forms.Label();
            this.t_folio = new System.Windows.Forms.TextBox();
            this.l_textocancelado = new System.Windows.Forms.Label();
            this.l_fechapago = new System.Windows.Forms.Label();
            this.t_fechapago = new System.Windows.Forms.TextBox();
            this.l_cliente = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.cb_cliente = new System.Windows.Forms.ComboBox();
            this.l_formapago = new System.Windows.Forms.Label();
            this.cb_formapago = new System.Windows.Forms.ComboBox();
            this.l_monto = new System.Windows.Forms.Label();
            this.t_monto = new System.Windows.Forms.TextBox();
            this.l_factura = new System.Windows.Forms.Label();
            this.t_factura = new System.Windows.Forms.TextBox();
            this.l_parcialidad = new System.Windows.Forms.Label();
            this.t_parcialidad = new System.Windows.Forms.TextBox();
            this.l_uuid = new System.Windows.Forms.Label();
            this.t_uuid = new System.Windows.Forms.TextBox();
            this.GridDocumentos = new System.Windows.Forms.DataGridView();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_borrar = new System.Windows.Forms.Button();
            this.b_sellar = new System.Windows.Forms.Button();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridDocumentos)).BeginInit();
            this.SuspendLayout();
            // 
            // l_folio
            // 
            this.l_folio.AutoSize = true;
            this.l_folio.Location = new System.Drawing.Point(14, 17);
            this.l_folio.Name = "l_folio";
            this.l_folio.Size = new System.Drawing.Size(100, 18);
            this.l_folio.TabIndex = 0;
            this.l_folio.Text = "Folio";
            // 
            // t_folio
            // 
            this.t_folio.Location = new System.Drawing.Point(130, 14);
            this.t_folio.Name = "t_folio";
            this.t_folio.Size = new System.Drawing.Size(110, 23);
            this.t_folio.TabIndex = 1;
            this.t_folio.ReadOnly = true;
            // 
            // l_textocancelado
            // 
            this.l_textocancelado.AutoSize = true;
            this.l_textocancelado.Location = new System.Drawing.Point(260, 14);
            this.l_textocancelado.Name = "l_textocancelado";
            this.l_textocancelado.Size = new System.Drawing.Size(200, 24);
            this.l_textocancelado.TabIndex = 2;
            this.l_textocancelado.Text = "CANCELADO";
            this.l_textocancelado.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.l_textocancelado.ForeColor = System.Drawing.Color.Red;
            this.l_textocancelado.Visible = false;
            // 
            // l_fechapago
            // 
            this.l_fechapago.AutoSize = true;
            this.l_fechapago.Location = new System.Drawing.Point(14, 47);
            this.l_fechapago.Name = "l_fechapago";
            this.l_fechapago.Size = new System.Drawing.Size(110, 18);
            this.l_fechapago.TabIndex = 3;
            this.l_fechapago.Text = "Fecha de pago";
            // 
            // t_fechapago
            // 
            this.t_fechapago.Location = new System.Drawing.Point(130, 44);
            this.t_fechapago.Name = "t_fechapago";
            this.t_fechapago.Size = new System.Drawing.Size(110, 23);
            this.t_fechapago.TabIndex = 4;
            this.t_fechapago.Leave += new System.EventHandler(this.t_fechapago_Leave);
            // 
            // l_cliente
            // 
            this.l_cliente.AutoSize = true;
            this.l_cliente.Location = new System.Drawing.Point(14, 77);
            this.l_cliente.Name = "l_cliente";
            this.l_cliente.Size = new System.Drawing.Size(110, 18);
            this.l_cliente.TabIndex = 5;
            this.l_cliente.Text = "Cliente";
            // 
            // t_clave
            // 
            this.t_clave.Location = new System.Drawing.Point(130, 74);
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(60, 23);
            this.t_clave.TabIndex = 6;
            this.t_clave.Leave += new System.EventHandler(this.t_clave_Leave);
            // 
            // cb_cliente
            // 
            this.cb_cliente.Location = new System.Drawing.Point(196, 74);
            this.cb_cliente.Name = "cb_cliente";
            this.cb_cliente.Size = new System.Drawing.Size(420, 24);
            this.cb_cliente.TabIndex = 7;
            this.cb_cliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_cliente.SelectedIndexChanged += new System.EventHandler(this.cb_cliente_SelectedIndexChanged);
            // 
            // l_formapago
            // 
            this.l_formapago.AutoSize = true;
            this.l_formapago.Location = new System.Drawing.Point(14, 108);
            this.l_formapago.Name = "l_formapago";
            this.l_formapago.Size = new System.Drawing.Size(110, 18);
            this.l_formapago.TabIndex = 8;
            this.l_formapago.Text = "Forma de pago";
            // 
            // cb_formapago
            // 
            this.cb_formapago.Location = new System.Drawing.Point(130, 105);
            this.cb_formapago.Name = "cb_formapago";
            this.cb_formapago.Size = new System.Drawing.Size(240, 24);
            this.cb_formapago.TabIndex = 9;
            this.cb_formapago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_formapago.Items.AddRange(new object[] { "01 - Efectivo", "02 - Cheque nominativo", "03 - Transferencia electrónica de fondos", "04 - Tarjeta de crédito", "28 - Tarjeta de débito" });
            // 
            // l_monto
            // 
            this.l_monto.AutoSize = true;
            this.l_monto.Location = new System.Drawing.Point(390, 108);
            this.l_monto.Name = "l_monto";
            this.l_monto.Size = new System.Drawing.Size(60, 18);
            this.l_monto.TabIndex = 10;
            this.l_monto.Text = "Monto";
            // 
            // t_monto
            // 
            this.t_monto.Location = new System.Drawing.Point(456, 105);
            this.t_monto.Name = "t_monto";
            this.t_monto.Size = new System.Drawing.Size(160, 23);
            this.t_monto.TabIndex = 11;
            this.t_monto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_monto.Leave += new System.EventHandler(this.t_monto_Leave);
            // 
            // l_factura
            // 
            this.l_factura.AutoSize = true;
            this.l_factura.Location = new System.Drawing.Point(14, 138);
            this.l_factura.Name = "l_factura";
            this.l_factura.Size = new System.Drawing.Size(110, 18);
            this.l_factura.TabIndex = 12;
            this.l_factura.Text = "Factura";
            // 
            // t_factura
            // 
            this.t_factura.Location = new System.Drawing.Point(130, 135);
            this.t_factura.Name = "t_factura";
            this.t_factura.Size = new System.Drawing.Size(110, 23);
            this.t_factura.TabIndex = 13;
            this.t_factura.ReadOnly = true;
            // 
            // l_parcialidad
            // 
            this.l_parcialidad.AutoSize = true;
            this.l_parcialidad.Location = new System.Drawing.Point(260, 138);
            this.l_parcialidad.Name = "l_parcialidad";
            this.l_parcialidad.Size = new System.Drawing.Size(90, 18);
            this.l_parcialidad.TabIndex = 14;
            this.l_parcialidad.Text = "Parcialidad";
            // 
            // t_parcialidad
            // 
            this.t_parcialidad.Location = new System.Drawing.Point(356, 135);
            this.t_parcialidad.Name = "t_parcialidad";
            this.t_parcialidad.Size = new System.Drawing.Size(60, 23);
            this.t_parcialidad.TabIndex = 15;
            this.t_parcialidad.ReadOnly = true;
            // 
            // l_uuid
            // 
            this.l_uuid.AutoSize = true;
            this.l_uuid.Location = new System.Drawing.Point(430, 138);
            this.l_uuid.Name = "l_uuid";
            this.l_uuid.Size = new System.Drawing.Size(40, 18);
            this.l_uuid.TabIndex = 16;
            this.l_uuid.Text = "UUID";
            // 
            // t_uuid
            // 
            this.t_uuid.Location = new System.Drawing.Point(476, 135);
            this.t_uuid.Name = "t_uuid";
            this.t_uuid.Size = new System.Drawing.Size(290, 23);
            this.t_uuid.TabIndex = 17;
            this.t_uuid.ReadOnly = true;
            // 
            // GridDocumentos
            // 
            this.GridDocumentos.Location = new System.Drawing.Point(14, 170);
            this.GridDocumentos.Name = "GridDocumentos";
            this.GridDocumentos.Size = new System.Drawing.Size(752, 200);
            this.GridDocumentos.TabIndex = 18;
            this.GridDocumentos.AllowUserToAddRows = false;
            this.GridDocumentos.AllowUserToDeleteRows = false;
            this.GridDocumentos.ReadOnly = true;
            this.GridDocumentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridDocumentos.MultiSelect = false;
            this.GridDocumentos.RowHeadersVisible = false;
            this.GridDocumentos.AutoGenerateColumns = false;
            this.GridDocumentos.DoubleClick += new System.EventHandler(this.GridDocumentos_DoubleClick);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(14, 378);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(100, 28);
            this.b_agregar.TabIndex = 19;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Location = new System.Drawing.Point(120, 378);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(100, 28);
            this.b_modificar.TabIndex = 20;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_borrar
            // 
            this.b_borrar.Location = new System.Drawing.Point(226, 378);
            this.b_borrar.Name = "b_borrar";
            this.b_borrar.Size = new System.Drawing.Size(100, 28);
            this.b_borrar.TabIndex = 21;
            this.b_borrar.Text = "&Borrar";
            this.b_borrar.UseVisualStyleBackColor = true;
            this.b_borrar.Click += new System.EventHandler(this.b_borrar_Click);
            // 
            // b_sellar
            // 
            this.b_sellar.Location = new System.Drawing.Point(14, 420);
            this.b_sellar.Name = "b_sellar";
            this.b_sellar.Size = new System.Drawing.Size(110, 30);
            this.b_sellar.TabIndex = 22;
            this.b_sellar.Text = "&Sellar";
            this.b_sellar.UseVisualStyleBackColor = true;
            this.b_sellar.Click += new System.EventHandler(this.b_sellar_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.Location = new System.Drawing.Point(130, 420);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(110, 30);
            this.b_imprimir.TabIndex = 23;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_salir
            // 
            this.b_salir.Location = new System.Drawing.Point(656, 420);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(110, 30);
            this.b_salir.TabIndex = 24;
            this.b_salir.Text = "Sa&lir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formPagosDatos
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(780, 480);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_sellar);
            this.Controls.Add(this.b_borrar);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.GridDocumentos);
            this.Controls.Add(this.t_uuid);
            this.Controls.Add(this.l_uuid);
            this.Controls.Add(this.t_parcialidad);
            this.Controls.Add(this.l_parcialidad);
            this.Controls.Add(this.t_factura);
            this.Controls.Add(this.l_factura);
            this.Controls.Add(this.t_monto);
            this.Controls.Add(this.l_monto);
            this.Controls.Add(this.cb_formapago);
            this.Controls.Add(this.l_formapago);
            this.Controls.Add(this.cb_cliente);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.l_cliente);
            this.Controls.Add(this.t_fechapago);
            this.Controls.Add(this.l_fechapago);
            this.Controls.Add(this.l_textocancelado);
            this.Controls.Add(this.t_folio);
            this.Controls.Add(this.l_folio);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.Name = "formPagosDatos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CFDI de pago";
            this.Load += new System.EventHandler(this.formPagosDatos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridDocumentos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label l_folio;
        private System.Windows.Forms.TextBox t_folio;
        private System.Windows.Forms.Label l_textocancelado;
        private System.Windows.Forms.Label l_fechapago;
        private System.Windows.Forms.TextBox t_fechapago;
        private System.Windows.Forms.Label l_cliente;
        private System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.ComboBox cb_cliente;
        private System.Windows.Forms.Label l_formapago;
        private System.Windows.Forms.ComboBox cb_formapago;
        private System.Windows.Forms.Label l_monto;
        private System.Windows.Forms.TextBox t_monto;
        private System.Windows.Forms.Label l_factura;
        private System.Windows.Forms.TextBox t_factura;
        private System.Windows.Forms.Label l_parcialidad;
        private System.Windows.Forms.TextBox t_parcialidad;
        private System.Windows.Forms.Label l_uuid;
        private System.Windows.Forms.TextBox t_uuid;
        private System.Windows.Forms.DataGridView GridDocumentos;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_borrar;
        private System.Windows.Forms.Button b_sellar;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Button b_salir;
    }
}
