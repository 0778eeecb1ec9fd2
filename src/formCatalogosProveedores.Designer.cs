namespace TeldaLor
{
    partial class formCatalogosProveedores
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
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_Eliminar = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_alfabetico = new System.Windows.Forms.TabPage();
            this.t_comienzo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgv_proveedores_orden = new System.Windows.Forms.DataGridView();
            this.tab_busqueda = new System.Windows.Forms.TabPage();
            this.t_palabra = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgv_proveedores_busqueda = new System.Windows.Forms.DataGridView();
            this.tabControl1.SuspendLayout();
            this.tab_alfabetico.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_proveedores_orden)).BeginInit();
            this.tab_busqueda.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_proveedores_busqueda)).BeginInit();
            this.SuspendLayout();
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_imprimir.Location = new System.Drawing.Point(252, 383);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(75, 32);
            this.b_imprimir.TabIndex = 56;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salir.Location = new System.Drawing.Point(506, 383);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 32);
            this.b_salir.TabIndex = 53;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_modificar.Location = new System.Drawing.Point(86, 383);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 32);
            this.b_modificar.TabIndex = 55;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_agregar.Location = new System.Drawing.Point(12, 383);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 32);
            this.b_agregar.TabIndex = 54;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_Eliminar
            // 
            this.b_Eliminar.Enabled = false;
            this.b_Eliminar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_Eliminar.Location = new System.Drawing.Point(160, 383);
            this.b_Eliminar.Name = "b_Eliminar";
            this.b_Eliminar.Size = new System.Drawing.Size(75, 32);
            this.b_Eliminar.TabIndex = 52;
            this.b_Eliminar.Text = "&Eliminar";
            this.b_Eliminar.UseVisualStyleBackColor = true;
            this.b_Eliminar.Click += new System.EventHandler(this.b_Eliminar_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_alfabetico);
            this.tabControl1.Controls.Add(this.tab_busqueda);
            this.tabControl1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(573, 365);
            this.tabControl1.TabIndex = 51;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_alfabetico
            // 
            this.tab_alfabetico.BackColor = System.Drawing.SystemColors.Control;
            this.tab_alfabetico.Controls.Add(this.t_comienzo);
            this.tab_alfabetico.Controls.Add(this.label3);
            this.tab_alfabetico.Controls.Add(this.groupBox3);
            this.tab_alfabetico.Location = new System.Drawing.Point(4, 25);
            this.tab_alfabetico.Name = "tab_alfabetico";
            this.tab_alfabetico.Size = new System.Drawing.Size(565, 336);
            this.tab_alfabetico.TabIndex = 2;
            this.tab_alfabetico.Text = "Orden alfabético";
            // 
            // t_comienzo
            // 
            this.t_comienzo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_comienzo.Location = new System.Drawing.Point(157, 15);
            this.t_comienzo.Name = "t_comienzo";
            this.t_comienzo.Size = new System.Drawing.Size(390, 23);
            this.t_comienzo.TabIndex = 8;
            this.t_comienzo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_comienzo_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(18, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Que comienzan con";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgv_proveedores_orden);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(6, 42);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(553, 289);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Proveedores";
            // 
            // dgv_proveedores_orden
            // 
            this.dgv_proveedores_orden.AllowUserToAddRows = false;
            this.dgv_proveedores_orden.AllowUserToDeleteRows = false;
            this.dgv_proveedores_orden.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_proveedores_orden.Location = new System.Drawing.Point(6, 19);
            this.dgv_proveedores_orden.MultiSelect = false;
            this.dgv_proveedores_orden.Name = "dgv_proveedores_orden";
            this.dgv_proveedores_orden.ReadOnly = true;
            this.dgv_proveedores_orden.RowHeadersVisible = false;
            this.dgv_proveedores_orden.Size = new System.Drawing.Size(541, 264);
            this.dgv_proveedores_orden.TabIndex = 0;
            this.dgv_proveedores_orden.DoubleClick += new System.EventHandler(this.dgv_proveedores_orden_DoubleClick);
            // 
            // tab_busqueda
            // 
            this.tab_busqueda.BackColor = System.Drawing.SystemColors.Control;
            this.tab_busqueda.Controls.Add(this.t_palabra);
            this.tab_busqueda.Controls.Add(this.label2);
            this.tab_busqueda.Controls.Add(this.groupBox2);
            this.tab_busqueda.Location = new System.Drawing.Point(4, 25);
            this.tab_busqueda.Name = "tab_busqueda";
            this.tab_busqueda.Padding = new System.Windows.Forms.Padding(3);
            this.tab_busqueda.Size = new System.Drawing.Size(565, 336);
            this.tab_busqueda.TabIndex = 1;
            this.tab_busqueda.Text = "Búsqueda";
            // 
            // t_palabra
            // 
            this.t_palabra.Location = new System.Drawing.Point(125, 15);
            this.t_palabra.Name = "t_palabra";
            this.t_palabra.Size = new System.Drawing.Size(390, 23);
            this.t_palabra.TabIndex = 5;
            this.t_palabra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_palabra_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Con la palabra";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgv_proveedores_busqueda);
            this.groupBox2.Location = new System.Drawing.Point(6, 42);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(553, 289);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Proveedores";
            // 
            // dgv_proveedores_busqueda
            // 
            this.dgv_proveedores_busqueda.AllowUserToAddRows = false;
            this.dgv_proveedores_busqueda.AllowUserToDeleteRows = false;
            this.dgv_proveedores_busqueda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_proveedores_busqueda.Location = new System.Drawing.Point(6, 19);
            this.dgv_proveedores_busqueda.MultiSelect = false;
            this.dgv_proveedores_busqueda.Name = "dgv_proveedores_busqueda";
            this.dgv_proveedores_busqueda.ReadOnly = true;
            this.dgv_proveedores_busqueda.RowHeadersVisible = false;
            this.dgv_proveedores_busqueda.Size = new System.Drawing.Size(541, 264);
            this.dgv_proveedores_busqueda.TabIndex = 0;
            this.dgv_proveedores_busqueda.DoubleClick += new System.EventHandler(this.dgv_proveedores_busqueda_DoubleClick);
            // 
            // formCatalogosProveedores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(596, 447);
            this.ControlBox = false;
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.b_Eliminar);
            this.Controls.Add(this.tabControl1);
            this.Name = "formCatalogosProveedores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proveedores";
            this.tabControl1.ResumeLayout(false);
            this.tab_alfabetico.ResumeLayout(false);
            this.tab_alfabetico.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_proveedores_orden)).EndInit();
            this.tab_busqueda.ResumeLayout(false);
            this.tab_busqueda.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_proveedores_busqueda)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_Eliminar;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_alfabetico;
        private System.Windows.Forms.TextBox t_comienzo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgv_proveedores_orden;
        private System.Windows.Forms.TabPage tab_busqueda;
        private System.Windows.Forms.TextBox t_palabra;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgv_proveedores_busqueda;
    }
}
