namespace TeldaLor
{
    partial class formImagen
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
            this.GridImagenes = new System.Windows.Forms.DataGridView();
            this.nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b_carpeta = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.pb_foto = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.GridImagenes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto)).BeginInit();
            this.SuspendLayout();
            // 
            // GridImagenes
            // 
            this.GridImagenes.AllowUserToAddRows = false;
            this.GridImagenes.AllowUserToDeleteRows = false;
            this.GridImagenes.AllowUserToResizeColumns = false;
            this.GridImagenes.AllowUserToResizeRows = false;
            this.GridImagenes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridImagenes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nombre});
            this.GridImagenes.Location = new System.Drawing.Point(24, 12);
            this.GridImagenes.MultiSelect = false;
            this.GridImagenes.Name = "GridImagenes";
            this.GridImagenes.ReadOnly = true;
            this.GridImagenes.RowHeadersVisible = false;
            this.GridImagenes.Size = new System.Drawing.Size(376, 150);
            this.GridImagenes.TabIndex = 0;
            this.GridImagenes.Click += new System.EventHandler(this.GridImagenes_Click);
            this.GridImagenes.DoubleClick += new System.EventHandler(this.GridImagenes_DoubleClick);
            // 
            // nombre
            // 
            this.nombre.Frozen = true;
            this.nombre.HeaderText = "Nombre";
            this.nombre.Name = "nombre";
            this.nombre.ReadOnly = true;
            this.nombre.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nombre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nombre.Width = 400;
            // 
            // b_carpeta
            // 
            this.b_carpeta.Font = new System.Drawing.Font("Arial", 10F);
            this.b_carpeta.Location = new System.Drawing.Point(24, 169);
            this.b_carpeta.Name = "b_carpeta";
            this.b_carpeta.Size = new System.Drawing.Size(92, 43);
            this.b_carpeta.TabIndex = 1;
            this.b_carpeta.Text = "Seleccionar carpeta";
            this.b_carpeta.UseVisualStyleBackColor = true;
            this.b_carpeta.Click += new System.EventHandler(this.b_carpeta_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(325, 169);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 43);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // pb_foto
            // 
            this.pb_foto.Location = new System.Drawing.Point(407, 11);
            this.pb_foto.Name = "pb_foto";
            this.pb_foto.Size = new System.Drawing.Size(274, 193);
            this.pb_foto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_foto.TabIndex = 61;
            this.pb_foto.TabStop = false;
            // 
            // formImagen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(693, 216);
            this.ControlBox = false;
            this.Controls.Add(this.pb_foto);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_carpeta);
            this.Controls.Add(this.GridImagenes);
            this.Name = "formImagen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar imagen";
            this.Load += new System.EventHandler(this.formImagen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridImagenes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_foto)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView GridImagenes;
        private System.Windows.Forms.Button b_carpeta;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.PictureBox pb_foto;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombre;
    }
}
