namespace TeldaLor
{
    partial class formCatalogosBarra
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
            this.dgv_barra_articulos = new System.Windows.Forms.DataGridView();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_Eliminar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_barra_articulos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_barra_articulos
            // 
            this.dgv_barra_articulos.AllowUserToAddRows = false;
            this.dgv_barra_articulos.AllowUserToDeleteRows = false;
            this.dgv_barra_articulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_barra_articulos.Location = new System.Drawing.Point(12, 12);
            this.dgv_barra_articulos.MultiSelect = false;
            this.dgv_barra_articulos.Name = "dgv_barra_articulos";
            this.dgv_barra_articulos.ReadOnly = true;
            this.dgv_barra_articulos.RowHeadersVisible = false;
            this.dgv_barra_articulos.Size = new System.Drawing.Size(370, 205);
            this.dgv_barra_articulos.TabIndex = 49;
            // 
            // b_agregar
            // 
            this.b_agregar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_agregar.Location = new System.Drawing.Point(12, 217);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 35);
            this.b_agregar.TabIndex = 48;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salir.Location = new System.Drawing.Point(307, 217);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 35);
            this.b_salir.TabIndex = 47;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_Eliminar
            // 
            this.b_Eliminar.Enabled = false;
            this.b_Eliminar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_Eliminar.Location = new System.Drawing.Point(93, 217);
            this.b_Eliminar.Name = "b_Eliminar";
            this.b_Eliminar.Size = new System.Drawing.Size(75, 35);
            this.b_Eliminar.TabIndex = 46;
            this.b_Eliminar.Text = "&Eliminar";
            this.b_Eliminar.UseVisualStyleBackColor = true;
            this.b_Eliminar.Click += new System.EventHandler(this.b_Eliminar_Click);
            // 
            // formCatalogosBarra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(400, 264);
            this.ControlBox = false;
            this.Controls.Add(this.dgv_barra_articulos);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_Eliminar);
            this.Name = "formCatalogosBarra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Barra";
            this.Load += new System.EventHandler(this.formCatalogosBarra_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_barra_articulos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_barra_articulos;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_Eliminar;

    }
}
