namespace TeldaLor
{
    partial class formCajaAyuda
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
            this.ch_tecla = new System.Windows.Forms.ColumnHeader();
            this.ch_accion = new System.Windows.Forms.ColumnHeader();
            this.lv_teclas = new System.Windows.Forms.ListView();
            this.b_salir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ch_tecla
            // 
            this.ch_tecla.Name = "ch_tecla";
            this.ch_tecla.Text = "Tecla";
            this.ch_tecla.Width = 200;
            // 
            // ch_accion
            // 
            this.ch_accion.Name = "ch_accion";
            this.ch_accion.Text = "Acción";
            this.ch_accion.Width = 330;
            // 
            // lv_teclas
            // 
            this.lv_teclas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_tecla,
            this.ch_accion});
            this.lv_teclas.Font = new System.Drawing.Font("Arial", 10F);
            this.lv_teclas.FullRowSelect = true;
            this.lv_teclas.GridLines = true;
            this.lv_teclas.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_teclas.HideSelection = false;
            this.lv_teclas.Location = new System.Drawing.Point(12, 12);
            this.lv_teclas.MultiSelect = false;
            this.lv_teclas.Name = "lv_teclas";
            this.lv_teclas.Size = new System.Drawing.Size(560, 340);
            this.lv_teclas.TabIndex = 1;
            this.lv_teclas.UseCompatibleStateImageBehavior = false;
            this.lv_teclas.View = System.Windows.Forms.View.Details;
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(242, 365);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(100, 38);
            this.b_salir.TabIndex = 2;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formCajaAyuda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(584, 415);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.lv_teclas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formCajaAyuda";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ayuda de la caja";
            this.Load += new System.EventHandler(this.formCajaAyuda_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ColumnHeader ch_tecla;
        private System.Windows.Forms.ColumnHeader ch_accion;
        private System.Windows.Forms.ListView lv_teclas;
        private System.Windows.Forms.Button b_salir;
    }
}
