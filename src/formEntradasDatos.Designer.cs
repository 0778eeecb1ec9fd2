namespace TeldaLor
{
    partial class formEntradasDatos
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
            this.b_imprimir = new System.Windows.Forms.Button();
            this.l_total = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_fecha = new System.Windows.Forms.Label();
            this.b_eliminar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            this.GridCompraInsumos = new System.Windows.Forms.DataGridView();
            this.t_referencia = new System.Windows.Forms.TextBox();
            this.l_referencia = new System.Windows.Forms.Label();
            this.t_folio = new System.Windows.Forms.TextBox();
            this.l_folio = new System.Windows.Forms.Label();
            this.t_proveedor = new System.Windows.Forms.ComboBox();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.l_clave = new System.Windows.Forms.Label();
            this.b_modificaroperacion = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridCompraInsumos)).BeginInit();
            this.SuspendLayout();
            // 
            // b_imprimir
            // 
            this.b_imprimir.Location = new System.Drawing.Point(366, 14);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(75, 23);
            this.b_imprimir.TabIndex = 140;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // l_total
            // 
            this.l_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_total.Location = new System.Drawing.Point(415, 364);
            this.l_total.Margin = new System.Windows.Forms.Padding(0);
            this.l_total.Name = "l_total";
            this.l_total.Size = new System.Drawing.Size(112, 13);
            this.l_total.TabIndex = 138;
            this.l_total.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(356, 364);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 137;
            this.label1.Text = "Total: $";
            // 
            // t_fecha
            // 
            this.t_fecha.Enabled = false;
            this.t_fecha.Location = new System.Drawing.Point(248, 16);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(100, 20);
            this.t_fecha.TabIndex = 128;
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Location = new System.Drawing.Point(195, 19);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(37, 13);
            this.l_fecha.TabIndex = 135;
            this.l_fecha.Text = "Fecha";
            // 
            // b_eliminar
            // 
            this.b_eliminar.Enabled = false;
            this.b_eliminar.Location = new System.Drawing.Point(165, 359);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new System.Drawing.Size(75, 23);
            this.b_eliminar.TabIndex = 133;
            this.b_eliminar.Text = "&Eliminar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new System.EventHandler(this.b_eliminar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(447, 14);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(76, 23);
            this.b_salir.TabIndex = 134;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Location = new System.Drawing.Point(91, 359);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 132;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(17, 359);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 23);
            this.b_agregar.TabIndex = 131;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // GridCompraInsumos
            // 
            this.GridCompraInsumos.AllowUserToAddRows = false;
            this.GridCompraInsumos.AllowUserToDeleteRows = false;
            this.GridCompraInsumos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCompraInsumos.Location = new System.Drawing.Point(17, 96);
            this.GridCompraInsumos.Name = "GridCompraInsumos";
            this.GridCompraInsumos.ReadOnly = true;
            this.GridCompraInsumos.Size = new System.Drawing.Size(510, 252);
            this.GridCompraInsumos.TabIndex = 136;
            this.GridCompraInsumos.DoubleClick += new System.EventHandler(this.GridCompraInsumos_DoubleClick);
            // 
            // t_referencia
            // 
            this.t_referencia.Location = new System.Drawing.Point(78, 42);
            this.t_referencia.Name = "t_referencia";
            this.t_referencia.Size = new System.Drawing.Size(270, 20);
            this.t_referencia.TabIndex = 126;
            this.t_referencia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_referencia_KeyPress);
            this.t_referencia.Leave += new System.EventHandler(this.t_referencia_Leave);
            // 
            // l_referencia
            // 
            this.l_referencia.AutoSize = true;
            this.l_referencia.Location = new System.Drawing.Point(13, 45);
            this.l_referencia.Name = "l_referencia";
            this.l_referencia.Size = new System.Drawing.Size(53, 13);
            this.l_referencia.TabIndex = 125;
            this.l_referencia.Text = "Concepto";
            // 
            // t_folio
            // 
            this.t_folio.Enabled = false;
            this.t_folio.Location = new System.Drawing.Point(78, 16);
            this.t_folio.Name = "t_folio";
            this.t_folio.Size = new System.Drawing.Size(100, 20);
            this.t_folio.TabIndex = 127;
            // 
            // l_folio
            // 
            this.l_folio.AutoSize = true;
            this.l_folio.Location = new System.Drawing.Point(13, 19);
            this.l_folio.Name = "l_folio";
            this.l_folio.Size = new System.Drawing.Size(29, 13);
            this.l_folio.TabIndex = 124;
            this.l_folio.Text = "Folio";
            // 
            // t_proveedor
            // 
            this.t_proveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_proveedor.FormattingEnabled = true;
            this.t_proveedor.Location = new System.Drawing.Point(185, 69);
            this.t_proveedor.Name = "t_proveedor";
            this.t_proveedor.Size = new System.Drawing.Size(339, 21);
            this.t_proveedor.TabIndex = 142;
            this.t_proveedor.Visible = false;
            this.t_proveedor.SelectedIndexChanged += new System.EventHandler(this.t_proveedor_SelectedIndexChanged);
            this.t_proveedor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_proveedor_KeyPress);
            // 
            // t_clave
            // 
            this.t_clave.Location = new System.Drawing.Point(79, 69);
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(100, 20);
            this.t_clave.TabIndex = 141;
            this.t_clave.Visible = false;
            this.t_clave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            this.t_clave.Leave += new System.EventHandler(this.t_clave_Leave);
            // 
            // l_clave
            // 
            this.l_clave.AutoSize = true;
            this.l_clave.Location = new System.Drawing.Point(14, 72);
            this.l_clave.Name = "l_clave";
            this.l_clave.Size = new System.Drawing.Size(56, 13);
            this.l_clave.TabIndex = 143;
            this.l_clave.Text = "Proveedor";
            this.l_clave.Visible = false;
            // 
            // b_modificaroperacion
            // 
            this.b_modificaroperacion.Location = new System.Drawing.Point(405, 40);
            this.b_modificaroperacion.Name = "b_modificaroperacion";
            this.b_modificaroperacion.Size = new System.Drawing.Size(119, 23);
            this.b_modificaroperacion.TabIndex = 144;
            this.b_modificaroperacion.Text = "&Modificar operación";
            this.b_modificaroperacion.UseVisualStyleBackColor = true;
            this.b_modificaroperacion.Visible = false;
            this.b_modificaroperacion.Click += new System.EventHandler(this.b_modificaroperacion_Click);
            // 
            // formEntradasDatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(536, 386);
            this.ControlBox = false;
            this.Controls.Add(this.b_modificaroperacion);
            this.Controls.Add(this.t_proveedor);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.l_clave);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.l_total);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_fecha);
            this.Controls.Add(this.l_fecha);
            this.Controls.Add(this.b_eliminar);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.GridCompraInsumos);
            this.Controls.Add(this.t_referencia);
            this.Controls.Add(this.l_referencia);
            this.Controls.Add(this.t_folio);
            this.Controls.Add(this.l_folio);
            this.Name = "formEntradasDatos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de la entrada";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formEntradasDatos_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formEntradasDatos_FormClosed);
            this.Load += new System.EventHandler(this.formEntradasDatos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridCompraInsumos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Label l_total;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_fecha;
        private System.Windows.Forms.Label l_fecha;
        private System.Windows.Forms.Button b_eliminar;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.DataGridView GridCompraInsumos;
        private System.Windows.Forms.TextBox t_referencia;
        private System.Windows.Forms.Label l_referencia;
        private System.Windows.Forms.TextBox t_folio;
        private System.Windows.Forms.Label l_folio;
        private System.Windows.Forms.ComboBox t_proveedor;
        private System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.Label l_clave;
        private System.Windows.Forms.Button b_modificaroperacion;
    }
}
