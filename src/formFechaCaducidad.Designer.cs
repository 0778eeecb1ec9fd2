namespace TeldaLor
{
    partial class formFechaCaducidad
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
            this.l_articulo = new System.Windows.Forms.Label();
            this.c_fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_lotes = new System.Windows.Forms.DataGridView();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_lotes)).BeginInit();
            this.SuspendLayout();
            // 
            // l_articulo
            // 
            this.l_articulo.AutoSize = true;
            this.l_articulo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_articulo.Location = new System.Drawing.Point(20, 15);
            this.l_articulo.Name = "l_articulo";
            this.l_articulo.Size = new System.Drawing.Size(400, 16);
            this.l_articulo.TabIndex = 1;
            this.l_articulo.Text = "";
            // 
            // c_fecha
            // 
            this.c_fecha.HeaderText = "Fecha de caducidad";
            this.c_fecha.Name = "c_fecha";
            this.c_fecha.ReadOnly = true;
            this.c_fecha.Width = 180;
            // 
            // c_cantidad
            // 
            this.c_cantidad.HeaderText = "Cantidad";
            this.c_cantidad.Name = "c_cantidad";
            this.c_cantidad.ReadOnly = true;
            this.c_cantidad.Width = 120;
            // 
            // dgv_lotes
            // 
            this.dgv_lotes.AllowUserToAddRows = false;
            this.dgv_lotes.AllowUserToDeleteRows = false;
            this.dgv_lotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_lotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c_fecha,
            this.c_cantidad});
            this.dgv_lotes.Font = new System.Drawing.Font("Arial", 10F);
            this.dgv_lotes.Location = new System.Drawing.Point(20, 40);
            this.dgv_lotes.MultiSelect = false;
            this.dgv_lotes.Name = "dgv_lotes";
            this.dgv_lotes.ReadOnly = true;
            this.dgv_lotes.RowHeadersVisible = false;
            this.dgv_lotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_lotes.Size = new System.Drawing.Size(340, 200);
            this.dgv_lotes.TabIndex = 2;
            this.dgv_lotes.DoubleClick += new System.EventHandler(this.dgv_lotes_DoubleClick);
            this.dgv_lotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_lotes_KeyDown);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(60, 255);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(100, 38);
            this.b_aceptar.TabIndex = 3;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(220, 255);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(100, 38);
            this.b_cancelar.TabIndex = 4;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formFechaCaducidad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(380, 305);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.dgv_lotes);
            this.Controls.Add(this.l_articulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formFechaCaducidad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fecha de caducidad";
            this.Load += new System.EventHandler(this.formFechaCaducidad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_lotes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_articulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_cantidad;
        private System.Windows.Forms.DataGridView dgv_lotes;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
