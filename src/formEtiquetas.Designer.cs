namespace TeldaLor
{
    partial class formEtiquetas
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
            this.GridEtiquetas = new System.Windows.Forms.DataGridView();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_borrar = new System.Windows.Forms.Button();
            this.b_borrartodo = new System.Windows.Forms.Button();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.l_fecha = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_opcional = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.GridEtiquetas)).BeginInit();
            this.SuspendLayout();
            // 
            // GridEtiquetas
            // 
            this.GridEtiquetas.AllowUserToAddRows = false;
            this.GridEtiquetas.AllowUserToDeleteRows = false;
            this.GridEtiquetas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridEtiquetas.Location = new System.Drawing.Point(7, 8);
            this.GridEtiquetas.Name = "GridEtiquetas";
            this.GridEtiquetas.ReadOnly = true;
            this.GridEtiquetas.Size = new System.Drawing.Size(626, 338);
            this.GridEtiquetas.TabIndex = 100;
            this.GridEtiquetas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridEtiquetas_CellDoubleClick);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Location = new System.Drawing.Point(81, 352);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 56;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(7, 352);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 23);
            this.b_agregar.TabIndex = 50;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(556, 352);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(77, 23);
            this.b_salir.TabIndex = 62;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_borrar
            // 
            this.b_borrar.Enabled = false;
            this.b_borrar.Location = new System.Drawing.Point(155, 352);
            this.b_borrar.Name = "b_borrar";
            this.b_borrar.Size = new System.Drawing.Size(75, 23);
            this.b_borrar.TabIndex = 58;
            this.b_borrar.Text = "&Borrar";
            this.b_borrar.UseVisualStyleBackColor = true;
            this.b_borrar.Click += new System.EventHandler(this.b_borrar_Click);
            // 
            // b_borrartodo
            // 
            this.b_borrartodo.Enabled = false;
            this.b_borrartodo.Location = new System.Drawing.Point(229, 352);
            this.b_borrartodo.Name = "b_borrartodo";
            this.b_borrartodo.Size = new System.Drawing.Size(75, 23);
            this.b_borrartodo.TabIndex = 60;
            this.b_borrartodo.Text = "Borrar &Todo";
            this.b_borrartodo.UseVisualStyleBackColor = true;
            this.b_borrartodo.Click += new System.EventHandler(this.b_borrartodo_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.Enabled = false;
            this.b_imprimir.Location = new System.Drawing.Point(351, 352);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(75, 23);
            this.b_imprimir.TabIndex = 54;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Location = new System.Drawing.Point(639, 357);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(37, 13);
            this.l_fecha.TabIndex = 64;
            this.l_fecha.Text = "Fecha";
            this.l_fecha.Visible = false;
            // 
            // t_fecha
            // 
            this.t_fecha.Location = new System.Drawing.Point(673, 352);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(87, 20);
            this.t_fecha.TabIndex = 52;
            this.t_fecha.Visible = false;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // l_opcional
            // 
            this.l_opcional.AutoSize = true;
            this.l_opcional.Location = new System.Drawing.Point(766, 357);
            this.l_opcional.Name = "l_opcional";
            this.l_opcional.Size = new System.Drawing.Size(55, 13);
            this.l_opcional.TabIndex = 66;
            this.l_opcional.Text = "(Opcional)";
            this.l_opcional.Visible = false;
            // 
            // formEtiquetas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(645, 383);
            this.ControlBox = false;
            this.Controls.Add(this.l_opcional);
            this.Controls.Add(this.t_fecha);
            this.Controls.Add(this.l_fecha);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_borrartodo);
            this.Controls.Add(this.GridEtiquetas);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_borrar);
            this.Name = "formEtiquetas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Código de barras";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formEtiquetas_FormClosed);
            this.Load += new System.EventHandler(this.formEtiqueta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridEtiquetas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView GridEtiquetas;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_borrar;
        private System.Windows.Forms.Button b_borrartodo;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Label l_fecha;
        private System.Windows.Forms.TextBox t_fecha;
        private System.Windows.Forms.Label l_opcional;
    }
}
