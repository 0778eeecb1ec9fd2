namespace TeldaLor
{
    partial class formCajaConsultas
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
            this.b_salir = new System.Windows.Forms.Button();
            this.b_nueva_compra = new System.Windows.Forms.Button();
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
            this.b_imprimir = new System.Windows.Forms.Button();
            this.TabPrincipal.SuspendLayout();
            this.tab_hoy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridVentasHoy)).BeginInit();
            this.tab_proveedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridVentasCliente)).BeginInit();
            this.tab_mes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridVentasMes)).BeginInit();
            this.SuspendLayout();
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(637, 451);
            this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(87, 32);
            this.b_salir.TabIndex = 29;
            this.b_salir.Text = "&Salir";
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_nueva_compra
            // 
            this.b_nueva_compra.Font = new System.Drawing.Font("Arial", 10F);
            this.b_nueva_compra.Location = new System.Drawing.Point(12, 451);
            this.b_nueva_compra.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_nueva_compra.Name = "b_nueva_compra";
            this.b_nueva_compra.Size = new System.Drawing.Size(87, 32);
            this.b_nueva_compra.TabIndex = 28;
            this.b_nueva_compra.Text = "&Agregar";
            this.b_nueva_compra.UseVisualStyleBackColor = true;
            this.b_nueva_compra.Click += new System.EventHandler(this.b_nueva_compra_Click);
            // 
            // TabPrincipal
            // 
            this.TabPrincipal.Controls.Add(this.tab_hoy);
            this.TabPrincipal.Controls.Add(this.tab_proveedor);
            this.TabPrincipal.Controls.Add(this.tab_mes);
            this.TabPrincipal.Font = new System.Drawing.Font("Arial", 10F);
            this.TabPrincipal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TabPrincipal.Location = new System.Drawing.Point(12, 13);
            this.TabPrincipal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TabPrincipal.Name = "TabPrincipal";
            this.TabPrincipal.SelectedIndex = 0;
            this.TabPrincipal.Size = new System.Drawing.Size(716, 423);
            this.TabPrincipal.TabIndex = 27;
            this.TabPrincipal.SelectedIndexChanged += new System.EventHandler(this.TabPrincipal_SelectedIndexChanged);
            // 
            // tab_hoy
            // 
            this.tab_hoy.BackColor = System.Drawing.SystemColors.Control;
            this.tab_hoy.Controls.Add(this.GridVentasHoy);
            this.tab_hoy.Location = new System.Drawing.Point(4, 25);
            this.tab_hoy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_hoy.Name = "tab_hoy";
            this.tab_hoy.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_hoy.Size = new System.Drawing.Size(708, 394);
            this.tab_hoy.TabIndex = 0;
            this.tab_hoy.Text = "De hoy";
            // 
            // GridVentasHoy
            // 
            this.GridVentasHoy.AllowUserToAddRows = false;
            this.GridVentasHoy.AllowUserToDeleteRows = false;
            this.GridVentasHoy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridVentasHoy.Location = new System.Drawing.Point(7, 22);
            this.GridVentasHoy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GridVentasHoy.MultiSelect = false;
            this.GridVentasHoy.Name = "GridVentasHoy";
            this.GridVentasHoy.ReadOnly = true;
            this.GridVentasHoy.Size = new System.Drawing.Size(693, 362);
            this.GridVentasHoy.TabIndex = 0;
            this.GridVentasHoy.DoubleClick += new System.EventHandler(this.GridVentasHoy_DoubleClick);
            // 
            // tab_proveedor
            // 
            this.tab_proveedor.BackColor = System.Drawing.SystemColors.Control;
            this.tab_proveedor.Controls.Add(this.GridVentasCliente);
            this.tab_proveedor.Controls.Add(this.cb_cliente);
            this.tab_proveedor.Controls.Add(this.label2);
            this.tab_proveedor.Location = new System.Drawing.Point(4, 25);
            this.tab_proveedor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_proveedor.Name = "tab_proveedor";
            this.tab_proveedor.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_proveedor.Size = new System.Drawing.Size(708, 394);
            this.tab_proveedor.TabIndex = 1;
            this.tab_proveedor.Text = "Por cliente";
            // 
            // GridVentasCliente
            // 
            this.GridVentasCliente.AllowUserToAddRows = false;
            this.GridVentasCliente.AllowUserToDeleteRows = false;
            this.GridVentasCliente.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridVentasCliente.Location = new System.Drawing.Point(7, 57);
            this.GridVentasCliente.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GridVentasCliente.MultiSelect = false;
            this.GridVentasCliente.Name = "GridVentasCliente";
            this.GridVentasCliente.ReadOnly = true;
            this.GridVentasCliente.Size = new System.Drawing.Size(693, 327);
            this.GridVentasCliente.TabIndex = 6;
            this.GridVentasCliente.DoubleClick += new System.EventHandler(this.GridVentasCliente_DoubleClick);
            // 
            // cb_cliente
            // 
            this.cb_cliente.FormattingEnabled = true;
            this.cb_cliente.Location = new System.Drawing.Point(107, 18);
            this.cb_cliente.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_cliente.Name = "cb_cliente";
            this.cb_cliente.Size = new System.Drawing.Size(576, 24);
            this.cb_cliente.TabIndex = 5;
            this.cb_cliente.SelectedIndexChanged += new System.EventHandler(this.cb_cliente_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 16);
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
            this.tab_mes.Location = new System.Drawing.Point(4, 25);
            this.tab_mes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_mes.Name = "tab_mes";
            this.tab_mes.Size = new System.Drawing.Size(708, 394);
            this.tab_mes.TabIndex = 2;
            this.tab_mes.Text = "Por mes";
            // 
            // GridVentasMes
            // 
            this.GridVentasMes.AllowUserToAddRows = false;
            this.GridVentasMes.AllowUserToDeleteRows = false;
            this.GridVentasMes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridVentasMes.Location = new System.Drawing.Point(7, 57);
            this.GridVentasMes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GridVentasMes.MultiSelect = false;
            this.GridVentasMes.Name = "GridVentasMes";
            this.GridVentasMes.ReadOnly = true;
            this.GridVentasMes.Size = new System.Drawing.Size(693, 327);
            this.GridVentasMes.TabIndex = 11;
            this.GridVentasMes.DoubleClick += new System.EventHandler(this.GridVentasMes_DoubleClick);
            // 
            // cb_mes
            // 
            this.cb_mes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_mes.FormattingEnabled = true;
            this.cb_mes.Location = new System.Drawing.Point(257, 18);
            this.cb_mes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_mes.Name = "cb_mes";
            this.cb_mes.Size = new System.Drawing.Size(173, 24);
            this.cb_mes.TabIndex = 10;
            this.cb_mes.SelectedIndexChanged += new System.EventHandler(this.cb_mes_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(202, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "Mes";
            // 
            // cb_anio
            // 
            this.cb_anio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_anio.FormattingEnabled = true;
            this.cb_anio.Location = new System.Drawing.Point(76, 18);
            this.cb_anio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_anio.Name = "cb_anio";
            this.cb_anio.Size = new System.Drawing.Size(73, 24);
            this.cb_anio.TabIndex = 8;
            this.cb_anio.SelectedIndexChanged += new System.EventHandler(this.cb_anio_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Año";
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_imprimir.Location = new System.Drawing.Point(105, 451);
            this.b_imprimir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(87, 32);
            this.b_imprimir.TabIndex = 28;
            this.b_imprimir.Text = "&Reimprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // formCajaConsultas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(737, 500);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_nueva_compra);
            this.Controls.Add(this.TabPrincipal);
            this.Name = "formCajaConsultas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consultas";
            this.Load += new System.EventHandler(this.formCajaConsultas_Load);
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
        }

        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_nueva_compra;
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
        private System.Windows.Forms.Button b_imprimir;
    }
}
