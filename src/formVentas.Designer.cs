namespace TeldaLor
{
    partial class formVentas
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
            this.TabPrincipal = new System.Windows.Forms.TabControl();
            this.tab_hoy = new System.Windows.Forms.TabPage();
            this.GridVentasHoy = new System.Windows.Forms.DataGridView();
            this.tab_proveedor = new System.Windows.Forms.TabPage();
            this.GridVentasCliente = new System.Windows.Forms.DataGridView();
            this.cb_cliente = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tab_mes = new System.Windows.Forms.TabPage();
            this.GridVentasMes = new System.Windows.Forms.DataGridView();
            this.cb_mes = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_anio = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.b_salir = new System.Windows.Forms.Button();
            this.t_total = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_registros = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_nueva_compra = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_notascredito = new System.Windows.Forms.Button();
            this.l_ventas = new System.Windows.Forms.Label();
            this.TabPrincipal.SuspendLayout();
            this.tab_hoy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridVentasHoy)).BeginInit();
            this.tab_proveedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridVentasCliente)).BeginInit();
            this.tab_mes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridVentasMes)).BeginInit();
            this.SuspendLayout();
            // 
            // TabPrincipal
            // 
            this.TabPrincipal.Controls.Add(this.tab_hoy);
            this.TabPrincipal.Controls.Add(this.tab_proveedor);
            this.TabPrincipal.Controls.Add(this.tab_mes);
            this.TabPrincipal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TabPrincipal.Location = new System.Drawing.Point(12, 48);
            this.TabPrincipal.Name = "TabPrincipal";
            this.TabPrincipal.SelectedIndex = 0;
            this.TabPrincipal.Size = new System.Drawing.Size(614, 344);
            this.TabPrincipal.TabIndex = 11;
            this.TabPrincipal.SelectedIndexChanged += new System.EventHandler(this.TabPrincipal_SelectedIndexChanged);
            // 
            // tab_hoy
            // 
            this.tab_hoy.BackColor = System.Drawing.SystemColors.Control;
            this.tab_hoy.Controls.Add(this.GridVentasHoy);
            this.tab_hoy.Location = new System.Drawing.Point(4, 22);
            this.tab_hoy.Name = "tab_hoy";
            this.tab_hoy.Padding = new System.Windows.Forms.Padding(3);
            this.tab_hoy.Size = new System.Drawing.Size(606, 318);
            this.tab_hoy.TabIndex = 0;
            this.tab_hoy.Text = "Sin sello";
            // 
            // GridVentasHoy
            // 
            this.GridVentasHoy.AllowUserToAddRows = false;
            this.GridVentasHoy.AllowUserToDeleteRows = false;
            this.GridVentasHoy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridVentasHoy.Location = new System.Drawing.Point(6, 18);
            this.GridVentasHoy.MultiSelect = false;
            this.GridVentasHoy.Name = "GridVentasHoy";
            this.GridVentasHoy.ReadOnly = true;
            this.GridVentasHoy.Size = new System.Drawing.Size(594, 294);
            this.GridVentasHoy.TabIndex = 0;
            this.GridVentasHoy.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridVentasHoy_CellDoubleClick);
            // 
            // tab_proveedor
            // 
            this.tab_proveedor.BackColor = System.Drawing.SystemColors.Control;
            this.tab_proveedor.Controls.Add(this.GridVentasCliente);
            this.tab_proveedor.Controls.Add(this.cb_cliente);
            this.tab_proveedor.Controls.Add(this.label2);
            this.tab_proveedor.Location = new System.Drawing.Point(4, 22);
            this.tab_proveedor.Name = "tab_proveedor";
            this.tab_proveedor.Padding = new System.Windows.Forms.Padding(3);
            this.tab_proveedor.Size = new System.Drawing.Size(606, 318);
            this.tab_proveedor.TabIndex = 1;
            this.tab_proveedor.Text = "Por cliente";
            // 
            // GridVentasCliente
            // 
            this.GridVentasCliente.AllowUserToAddRows = false;
            this.GridVentasCliente.AllowUserToDeleteRows = false;
            this.GridVentasCliente.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridVentasCliente.Location = new System.Drawing.Point(6, 46);
            this.GridVentasCliente.MultiSelect = false;
            this.GridVentasCliente.Name = "GridVentasCliente";
            this.GridVentasCliente.ReadOnly = true;
            this.GridVentasCliente.Size = new System.Drawing.Size(594, 266);
            this.GridVentasCliente.TabIndex = 6;
            this.GridVentasCliente.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridVentasCliente_CellDoubleClick);
            // 
            // cb_cliente
            // 
            this.cb_cliente.FormattingEnabled = true;
            this.cb_cliente.Location = new System.Drawing.Point(92, 15);
            this.cb_cliente.Name = "cb_cliente";
            this.cb_cliente.Size = new System.Drawing.Size(494, 21);
            this.cb_cliente.TabIndex = 5;
            this.cb_cliente.SelectedIndexChanged += new System.EventHandler(this.cb_cliente_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Cliente";
            // 
            // tab_mes
            // 
            this.tab_mes.BackColor = System.Drawing.SystemColors.Control;
            this.tab_mes.Controls.Add(this.GridVentasMes);
            this.tab_mes.Controls.Add(this.cb_mes);
            this.tab_mes.Controls.Add(this.label5);
            this.tab_mes.Controls.Add(this.cb_anio);
            this.tab_mes.Controls.Add(this.label3);
            this.tab_mes.Location = new System.Drawing.Point(4, 22);
            this.tab_mes.Name = "tab_mes";
            this.tab_mes.Size = new System.Drawing.Size(606, 318);
            this.tab_mes.TabIndex = 2;
            this.tab_mes.Text = "Por mes";
            // 
            // GridVentasMes
            // 
            this.GridVentasMes.AllowUserToAddRows = false;
            this.GridVentasMes.AllowUserToDeleteRows = false;
            this.GridVentasMes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridVentasMes.Location = new System.Drawing.Point(6, 46);
            this.GridVentasMes.MultiSelect = false;
            this.GridVentasMes.Name = "GridVentasMes";
            this.GridVentasMes.ReadOnly = true;
            this.GridVentasMes.Size = new System.Drawing.Size(594, 266);
            this.GridVentasMes.TabIndex = 11;
            this.GridVentasMes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridVentasMes_CellDoubleClick);
            // 
            // cb_mes
            // 
            this.cb_mes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_mes.FormattingEnabled = true;
            this.cb_mes.Location = new System.Drawing.Point(220, 15);
            this.cb_mes.Name = "cb_mes";
            this.cb_mes.Size = new System.Drawing.Size(149, 21);
            this.cb_mes.TabIndex = 10;
            this.cb_mes.SelectedIndexChanged += new System.EventHandler(this.cb_mes_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(173, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Mes";
            // 
            // cb_anio
            // 
            this.cb_anio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_anio.FormattingEnabled = true;
            this.cb_anio.Location = new System.Drawing.Point(65, 15);
            this.cb_anio.Name = "cb_anio";
            this.cb_anio.Size = new System.Drawing.Size(63, 21);
            this.cb_anio.TabIndex = 8;
            this.cb_anio.SelectedIndexChanged += new System.EventHandler(this.cb_anio_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Año";
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(549, 436);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 23);
            this.b_salir.TabIndex = 24;
            this.b_salir.Text = "&Salir";
            // 
            // t_total
            // 
            this.t_total.Enabled = false;
            this.t_total.Location = new System.Drawing.Point(512, 398);
            this.t_total.Name = "t_total";
            this.t_total.Size = new System.Drawing.Size(112, 20);
            this.t_total.TabIndex = 23;
            this.t_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(475, 401);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Total";
            // 
            // t_registros
            // 
            this.t_registros.Enabled = false;
            this.t_registros.Location = new System.Drawing.Point(377, 398);
            this.t_registros.Name = "t_registros";
            this.t_registros.Size = new System.Drawing.Size(75, 20);
            this.t_registros.TabIndex = 21;
            this.t_registros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(320, 401);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Registros";
            // 
            // b_nueva_compra
            // 
            this.b_nueva_compra.Location = new System.Drawing.Point(14, 396);
            this.b_nueva_compra.Name = "b_nueva_compra";
            this.b_nueva_compra.Size = new System.Drawing.Size(75, 23);
            this.b_nueva_compra.TabIndex = 18;
            this.b_nueva_compra.Text = "&Nueva";
            this.b_nueva_compra.UseVisualStyleBackColor = true;
            this.b_nueva_compra.Click += new System.EventHandler(this.b_nueva_compra_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(95, 396);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 19;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_notascredito
            // 
            this.b_notascredito.Location = new System.Drawing.Point(14, 436);
            this.b_notascredito.Name = "b_notascredito";
            this.b_notascredito.Size = new System.Drawing.Size(156, 23);
            this.b_notascredito.TabIndex = 26;
            this.b_notascredito.Text = "Notas de c&rédito";
            this.b_notascredito.UseVisualStyleBackColor = true;
            this.b_notascredito.Click += new System.EventHandler(this.b_notascredito_Click);
            // 
            // l_ventas
            // 
            this.l_ventas.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_ventas.Location = new System.Drawing.Point(262, 4);
            this.l_ventas.Name = "l_ventas";
            this.l_ventas.Size = new System.Drawing.Size(364, 42);
            this.l_ventas.TabIndex = 25;
            this.l_ventas.Text = "Facturas";
            this.l_ventas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // formVentas
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(638, 488);
            this.ControlBox = false;
            this.Controls.Add(this.l_ventas);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.t_total);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.t_registros);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.b_nueva_compra);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_notascredito);
            this.Controls.Add(this.TabPrincipal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formVentas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturas";
            this.Load += new System.EventHandler(this.formVentas_Load);
            this.TabPrincipal.ResumeLayout(false);
            this.tab_hoy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridVentasHoy)).EndInit();
            this.tab_proveedor.ResumeLayout(false);
            this.tab_proveedor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridVentasCliente)).EndInit();
            this.tab_mes.ResumeLayout(false);
            this.tab_mes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridVentasMes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl TabPrincipal;
        private System.Windows.Forms.TabPage tab_hoy;
        private System.Windows.Forms.DataGridView GridVentasHoy;
        private System.Windows.Forms.TabPage tab_proveedor;
        private System.Windows.Forms.DataGridView GridVentasCliente;
        private System.Windows.Forms.ComboBox cb_cliente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tab_mes;
        private System.Windows.Forms.DataGridView GridVentasMes;
        private System.Windows.Forms.ComboBox cb_mes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cb_anio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.TextBox t_total;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox t_registros;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_nueva_compra;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_notascredito;
        private System.Windows.Forms.Label l_ventas;
    }
}
