namespace TeldaLor
{
    partial class formCajaBuscar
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
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.dgv_busqueda_articulos = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_busqueda_articulos)).BeginInit();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cancelar.Location = new System.Drawing.Point(376, 349);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(95, 34);
            this.b_cancelar.TabIndex = 8;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_aceptar.Location = new System.Drawing.Point(165, 349);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(95, 34);
            this.b_aceptar.TabIndex = 7;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // dgv_busqueda_articulos
            // 
            this.dgv_busqueda_articulos.AllowUserToAddRows = false;
            this.dgv_busqueda_articulos.AllowUserToDeleteRows = false;
            this.dgv_busqueda_articulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_busqueda_articulos.Location = new System.Drawing.Point(12, 12);
            this.dgv_busqueda_articulos.MultiSelect = false;
            this.dgv_busqueda_articulos.Name = "dgv_busqueda_articulos";
            this.dgv_busqueda_articulos.ReadOnly = true;
            this.dgv_busqueda_articulos.Size = new System.Drawing.Size(654, 313);
            this.dgv_busqueda_articulos.TabIndex = 6;
            this.dgv_busqueda_articulos.DoubleClick += new System.EventHandler(this.dgv_busqueda_articulos_DoubleClick);
            // 
            // formCajaBuscar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(682, 395);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.dgv_busqueda_articulos);
            this.Name = "formCajaBuscar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar";
            this.Load += new System.EventHandler(this.formCajaBuscar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_busqueda_articulos)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.DataGridView dgv_busqueda_articulos;
    }
}
