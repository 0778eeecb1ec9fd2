namespace TeldaLor
{
    partial class formInventarioCompras
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.l_compras = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_hoy = new System.Windows.Forms.TabPage();
            this.dgv_compras_hoy = new System.Windows.Forms.DataGridView();
            this.tab_proveedor = new System.Windows.Forms.TabPage();
            this.dgv_compras_proveedor = new System.Windows.Forms.DataGridView();
            this.cb_proveedor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tab_mes = new System.Windows.Forms.TabPage();
            this.dgv_compras_mes = new System.Windows.Forms.DataGridView();
            this.cb_mes = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_anio = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.b_salir = new System.Windows.Forms.Button();
            this.t_total = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_registros = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_eliminar = new System.Windows.Forms.Button();
            this.b_nueva_compra = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tab_hoy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_compras_hoy)).BeginInit();
            this.tab_proveedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_compras_proveedor)).BeginInit();
            this.tab_mes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_compras_mes)).BeginInit();
            this.SuspendLayout();
            // 
            // l_compras
            // 
            this.l_compras.AutoSize = true;
            this.l_compras.Font = new System.Drawing.Font("Times New Roman", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_compras.Location = new System.Drawing.Point(489, 9);
            this.l_compras.Name = "l_compras";
            this.l_compras.Size = new System.Drawing.Size(127, 36);
            this.l_compras.TabIndex = 2;
            this.l_compras.Text = "Compras";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_hoy);
            this.tabControl1.Controls.Add(this.tab_proveedor);
            this.tabControl1.Controls.Add(this.tab_mes);
            this.tabControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabControl1.Location = new System.Drawing.Point(12, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(614, 344);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_hoy
            // 
            this.tab_hoy.BackColor = System.Drawing.SystemColors.Control;
            this.tab_hoy.Controls.Add(this.dgv_compras_hoy);
            this.tab_hoy.Location = new System.Drawing.Point(4, 22);
            this.tab_hoy.Name = "tab_hoy";
            this.tab_hoy.Padding = new System.Windows.Forms.Padding(3);
            this.tab_hoy.Size = new System.Drawing.Size(606, 318);
            this.tab_hoy.TabIndex = 0;
            this.tab_hoy.Text = "De hoy";
            // 
            // dgv_compras_hoy
            // 
            this.dgv_compras_hoy.AllowUserToAddRows = false;
            this.dgv_compras_hoy.AllowUserToDeleteRows = false;
            this.dgv_compras_hoy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_compras_hoy.Location = new System.Drawing.Point(6, 18);
            this.dgv_compras_hoy.MultiSelect = false;
            this.dgv_compras_hoy.Name = "dgv_compras_hoy";
            this.dgv_compras_hoy.ReadOnly = true;
            this.dgv_compras_hoy.Size = new System.Drawing.Size(594, 294);
            this.dgv_compras_hoy.TabIndex = 0;
            this.dgv_compras_hoy.DoubleClick += new System.EventHandler(this.dgv_compras_hoy_DoubleClick);
            // 
            // tab_proveedor
            // 
            this.tab_proveedor.BackColor = System.Drawing.SystemColors.Control;
            this.tab_proveedor.Controls.Add(this.dgv_compras_proveedor);
            this.tab_proveedor.Controls.Add(this.cb_proveedor);
            this.tab_proveedor.Controls.Add(this.label2);
            this.tab_proveedor.Location = new System.Drawing.Point(4, 22);
            this.tab_proveedor.Name = "tab_proveedor";
            this.tab_proveedor.Padding = new System.Windows.Forms.Padding(3);
            this.tab_proveedor.Size = new System.Drawing.Size(606, 318);
            this.tab_proveedor.TabIndex = 1;
            this.tab_proveedor.Text = "Por proveedor";
            // 
            // dgv_compras_proveedor
            // 
            this.dgv_compras_proveedor.AllowUserToAddRows = false;
            this.dgv_compras_proveedor.AllowUserToDeleteRows = false;
            this.dgv_compras_proveedor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_compras_proveedor.Location = new System.Drawing.Point(6, 46);
            this.dgv_compras_proveedor.MultiSelect = false;
            this.dgv_compras_proveedor.Name = "dgv_compras_proveedor";
            this.dgv_compras_proveedor.ReadOnly = true;
            this.dgv_compras_proveedor.Size = new System.Drawing.Size(594, 266);
            this.dgv_compras_proveedor.TabIndex = 6;
            this.dgv_compras_proveedor.DoubleClick += new System.EventHandler(this.dgv_compras_proveedor_DoubleClick);
            // 
            // cb_proveedor
            // 
            this.cb_proveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_proveedor.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_proveedor.FormattingEnabled = true;
            this.cb_proveedor.Location = new System.Drawing.Point(92, 15);
            this.cb_proveedor.Name = "cb_proveedor";
            this.cb_proveedor.Size = new System.Drawing.Size(494, 24);
            this.cb_proveedor.TabIndex = 5;
            this.cb_proveedor.SelectedIndexChanged += new System.EventHandler(this.cb_proveedor_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(18, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Proveedor";
            // 
            // tab_mes
            // 
            this.tab_mes.BackColor = System.Drawing.SystemColors.Control;
            this.tab_mes.Controls.Add(this.dgv_compras_mes);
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
            // dgv_compras_mes
            // 
            this.dgv_compras_mes.AllowUserToAddRows = false;
            this.dgv_compras_mes.AllowUserToDeleteRows = false;
            this.dgv_compras_mes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_compras_mes.Location = new System.Drawing.Point(6, 46);
            this.dgv_compras_mes.MultiSelect = false;
            this.dgv_compras_mes.Name = "dgv_compras_mes";
            this.dgv_compras_mes.ReadOnly = true;
            this.dgv_compras_mes.Size = new System.Drawing.Size(594, 266);
            this.dgv_compras_mes.TabIndex = 11;
            this.dgv_compras_mes.DoubleClick += new System.EventHandler(this.dgv_compras_mes_DoubleClick);
            // 
            // cb_mes
            // 
            this.cb_mes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_mes.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_mes.FormattingEnabled = true;
            this.cb_mes.Location = new System.Drawing.Point(220, 15);
            this.cb_mes.Name = "cb_mes";
            this.cb_mes.Size = new System.Drawing.Size(149, 24);
            this.cb_mes.TabIndex = 10;
            this.cb_mes.SelectedIndexChanged += new System.EventHandler(this.cb_mes_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 10F);
            this.label5.Location = new System.Drawing.Point(173, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "Mes";
            // 
            // cb_anio
            // 
            this.cb_anio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_anio.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_anio.FormattingEnabled = true;
            this.cb_anio.Location = new System.Drawing.Point(65, 15);
            this.cb_anio.Name = "cb_anio";
            this.cb_anio.Size = new System.Drawing.Size(63, 24);
            this.cb_anio.TabIndex = 8;
            this.cb_anio.SelectedIndexChanged += new System.EventHandler(this.cb_anio_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(18, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Año";
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(535, 429);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(91, 34);
            this.b_salir.TabIndex = 15;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // t_total
            // 
            this.t_total.Enabled = false;
            this.t_total.Font = new System.Drawing.Font("Arial", 10F);
            this.t_total.Location = new System.Drawing.Point(514, 400);
            this.t_total.Name = "t_total";
            this.t_total.Size = new System.Drawing.Size(112, 23);
            this.t_total.TabIndex = 14;
            this.t_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F);
            this.label4.Location = new System.Drawing.Point(477, 403);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 16);
            this.label4.TabIndex = 13;
            this.label4.Text = "Total";
            // 
            // t_registros
            // 
            this.t_registros.Enabled = false;
            this.t_registros.Font = new System.Drawing.Font("Arial", 10F);
            this.t_registros.Location = new System.Drawing.Point(396, 400);
            this.t_registros.Name = "t_registros";
            this.t_registros.Size = new System.Drawing.Size(75, 23);
            this.t_registros.TabIndex = 12;
            this.t_registros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(322, 403);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Registros";
            // 
            // b_eliminar
            // 
            this.b_eliminar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_eliminar.Location = new System.Drawing.Point(94, 394);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new System.Drawing.Size(128, 34);
            this.b_eliminar.TabIndex = 10;
            this.b_eliminar.Text = "&Eliminar compra";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Visible = false;
            this.b_eliminar.Click += new System.EventHandler(this.b_eliminar_Click);
            // 
            // b_nueva_compra
            // 
            this.b_nueva_compra.Font = new System.Drawing.Font("Arial", 10F);
            this.b_nueva_compra.Location = new System.Drawing.Point(13, 394);
            this.b_nueva_compra.Name = "b_nueva_compra";
            this.b_nueva_compra.Size = new System.Drawing.Size(75, 34);
            this.b_nueva_compra.TabIndex = 9;
            this.b_nueva_compra.Text = "&Nueva";
            this.b_nueva_compra.UseVisualStyleBackColor = true;
            this.b_nueva_compra.Click += new System.EventHandler(this.b_nueva_compra_Click);
            // 
            // formInventarioCompras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(645, 475);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.t_total);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.t_registros);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.b_eliminar);
            this.Controls.Add(this.b_nueva_compra);
            this.Controls.Add(this.l_compras);
            this.Controls.Add(this.tabControl1);
            this.Name = "formInventarioCompras";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compras";
            this.Load += new System.EventHandler(this.formInventarioCompras_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_hoy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_compras_hoy)).EndInit();
            this.tab_proveedor.ResumeLayout(false);
            this.tab_proveedor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_compras_proveedor)).EndInit();
            this.tab_mes.ResumeLayout(false);
            this.tab_mes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_compras_mes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label l_compras;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_hoy;
        private System.Windows.Forms.DataGridView dgv_compras_hoy;
        private System.Windows.Forms.TabPage tab_proveedor;
        private System.Windows.Forms.DataGridView dgv_compras_proveedor;
        private System.Windows.Forms.ComboBox cb_proveedor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tab_mes;
        private System.Windows.Forms.DataGridView dgv_compras_mes;
        private System.Windows.Forms.ComboBox cb_mes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cb_anio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.TextBox t_total;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox t_registros;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_eliminar;
        private System.Windows.Forms.Button b_nueva_compra;
    }
}
