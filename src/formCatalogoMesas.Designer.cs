namespace TeldaLor
{
    partial class formCatalogoMesas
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
            this.dgv_mesas = new System.Windows.Forms.DataGridView();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_Eliminar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_mesas)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_mesas
            // 
            this.dgv_mesas.AllowUserToAddRows = false;
            this.dgv_mesas.AllowUserToDeleteRows = false;
            this.dgv_mesas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_mesas.Location = new System.Drawing.Point(13, 13);
            this.dgv_mesas.MultiSelect = false;
            this.dgv_mesas.Name = "dgv_mesas";
            this.dgv_mesas.ReadOnly = true;
            this.dgv_mesas.Size = new System.Drawing.Size(582, 350);
            this.dgv_mesas.TabIndex = 0;
            this.dgv_mesas.DoubleClick += new System.EventHandler(this.dgv_mesas_DoubleClick);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salir.Location = new System.Drawing.Point(520, 369);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 32);
            this.b_salir.TabIndex = 58;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_modificar.Location = new System.Drawing.Point(87, 369);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 32);
            this.b_modificar.TabIndex = 60;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_agregar.Location = new System.Drawing.Point(13, 369);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 32);
            this.b_agregar.TabIndex = 59;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_Eliminar
            // 
            this.b_Eliminar.Enabled = false;
            this.b_Eliminar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_Eliminar.Location = new System.Drawing.Point(161, 369);
            this.b_Eliminar.Name = "b_Eliminar";
            this.b_Eliminar.Size = new System.Drawing.Size(75, 32);
            this.b_Eliminar.TabIndex = 57;
            this.b_Eliminar.Text = "&Eliminar";
            this.b_Eliminar.UseVisualStyleBackColor = true;
            this.b_Eliminar.Click += new System.EventHandler(this.b_Eliminar_Click);
            // 
            // formCatalogoMesas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(612, 411);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.b_Eliminar);
            this.Controls.Add(this.dgv_mesas);
            this.Name = "formCatalogoMesas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catálogo de mesas";
            this.Load += new System.EventHandler(this.formCatalogoMesas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_mesas)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgv_mesas;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_Eliminar;
    }
}
