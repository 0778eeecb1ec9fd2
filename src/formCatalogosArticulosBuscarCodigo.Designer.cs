namespace TeldaLor
{
    partial class formCatalogosArticulosBuscarCodigo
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
            this.l_buscar = new System.Windows.Forms.Label();
            this.t_buscar = new System.Windows.Forms.TextBox();
            this.b_buscar = new System.Windows.Forms.Button();
            this.dgv_articulos = new System.Windows.Forms.DataGridView();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos)).BeginInit();
            this.SuspendLayout();
            // 
            // l_buscar
            // 
            this.l_buscar.AutoSize = true;
            this.l_buscar.Location = new System.Drawing.Point(12, 15);
            this.l_buscar.Name = "l_buscar";
            this.l_buscar.TabIndex = 0;
            this.l_buscar.Text = "Código o descripción";
            // 
            // t_buscar
            // 
            this.t_buscar.Location = new System.Drawing.Point(160, 12);
            this.t_buscar.Name = "t_buscar";
            this.t_buscar.Size = new System.Drawing.Size(330, 23);
            this.t_buscar.TabIndex = 1;
            this.t_buscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_buscar_KeyPress);
            // 
            // b_buscar
            // 
            this.b_buscar.Location = new System.Drawing.Point(500, 10);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(90, 27);
            this.b_buscar.TabIndex = 2;
            this.b_buscar.Text = "&Buscar";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // dgv_articulos
            // 
            this.dgv_articulos.AllowUserToAddRows = false;
            this.dgv_articulos.AllowUserToDeleteRows = false;
            this.dgv_articulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_articulos.Location = new System.Drawing.Point(12, 48);
            this.dgv_articulos.MultiSelect = false;
            this.dgv_articulos.Name = "dgv_articulos";
            this.dgv_articulos.ReadOnly = true;
            this.dgv_articulos.RowHeadersVisible = false;
            this.dgv_articulos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_articulos.Size = new System.Drawing.Size(680, 330);
            this.dgv_articulos.TabIndex = 3;
            this.dgv_articulos.DoubleClick += new System.EventHandler(this.dgv_articulos_DoubleClick);
            this.dgv_articulos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_articulos_KeyDown);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(482, 390);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(100, 35);
            this.b_aceptar.TabIndex = 4;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(592, 390);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(100, 35);
            this.b_cancelar.TabIndex = 5;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formCatalogosArticulosBuscarCodigo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(704, 437);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Name = "formCatalogosArticulosBuscarCodigo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar artículo";
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.dgv_articulos);
            this.Controls.Add(this.b_buscar);
            this.Controls.Add(this.t_buscar);
            this.Controls.Add(this.l_buscar);
            this.Load += new System.EventHandler(this.formCatalogosArticulosBuscarCodigo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label l_buscar;
        private System.Windows.Forms.TextBox t_buscar;
        private System.Windows.Forms.Button b_buscar;
        private System.Windows.Forms.DataGridView dgv_articulos;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
