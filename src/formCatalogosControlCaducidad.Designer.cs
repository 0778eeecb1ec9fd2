namespace TeldaLor
{
    partial class formCatalogosControlCaducidad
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
            this.dgv_caducidad = new System.Windows.Forms.DataGridView();
            this.l_fecha = new System.Windows.Forms.Label();
            this.dtp_fecha = new System.Windows.Forms.DateTimePicker();
            this.l_cantidad = new System.Windows.Forms.Label();
            this.t_cantidad = new System.Windows.Forms.TextBox();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_eliminar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_caducidad)).BeginInit();
            this.SuspendLayout();
            // 
            // l_articulo
            // 
            this.l_articulo.AutoSize = true;
            this.l_articulo.Location = new System.Drawing.Point(12, 15);
            this.l_articulo.Name = "l_articulo";
            this.l_articulo.TabIndex = 0;
            this.l_articulo.Text = "Artículo";
            // 
            // dgv_caducidad
            // 
            this.dgv_caducidad.AllowUserToAddRows = false;
            this.dgv_caducidad.AllowUserToDeleteRows = false;
            this.dgv_caducidad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_caducidad.Location = new System.Drawing.Point(12, 40);
            this.dgv_caducidad.MultiSelect = false;
            this.dgv_caducidad.Name = "dgv_caducidad";
            this.dgv_caducidad.ReadOnly = true;
            this.dgv_caducidad.RowHeadersVisible = false;
            this.dgv_caducidad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_caducidad.Size = new System.Drawing.Size(360, 250);
            this.dgv_caducidad.TabIndex = 1;
            this.dgv_caducidad.SelectionChanged += new System.EventHandler(this.dgv_caducidad_SelectionChanged);
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Location = new System.Drawing.Point(390, 43);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.TabIndex = 2;
            this.l_fecha.Text = "Fecha de caducidad";
            // 
            // dtp_fecha
            // 
            this.dtp_fecha.CustomFormat = "dd/MM/yyyy";
            this.dtp_fecha.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_fecha.Location = new System.Drawing.Point(390, 65);
            this.dtp_fecha.Name = "dtp_fecha";
            this.dtp_fecha.Size = new System.Drawing.Size(150, 23);
            this.dtp_fecha.TabIndex = 3;
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Location = new System.Drawing.Point(390, 100);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.TabIndex = 4;
            this.l_cantidad.Text = "Cantidad";
            // 
            // t_cantidad
            // 
            this.t_cantidad.Location = new System.Drawing.Point(390, 122);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new System.Drawing.Size(150, 23);
            this.t_cantidad.TabIndex = 5;
            this.t_cantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_cantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidad_KeyPress);
            this.t_cantidad.Leave += new System.EventHandler(this.t_cantidad_Leave);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(390, 165);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(150, 35);
            this.b_agregar.TabIndex = 6;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Location = new System.Drawing.Point(390, 205);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(150, 35);
            this.b_modificar.TabIndex = 7;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Enabled = false;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_eliminar
            // 
            this.b_eliminar.Location = new System.Drawing.Point(390, 245);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new System.Drawing.Size(150, 35);
            this.b_eliminar.TabIndex = 8;
            this.b_eliminar.Text = "&Eliminar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Enabled = false;
            this.b_eliminar.Click += new System.EventHandler(this.b_eliminar_Click);
            // 
            // b_salir
            // 
            this.b_salir.Location = new System.Drawing.Point(440, 300);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(100, 35);
            this.b_salir.TabIndex = 9;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formCatalogosControlCaducidad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(560, 350);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Name = "formCatalogosControlCaducidad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control de caducidad";
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_eliminar);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.t_cantidad);
            this.Controls.Add(this.l_cantidad);
            this.Controls.Add(this.dtp_fecha);
            this.Controls.Add(this.l_fecha);
            this.Controls.Add(this.dgv_caducidad);
            this.Controls.Add(this.l_articulo);
            this.Load += new System.EventHandler(this.formCatalogosControlCaducidad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_caducidad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label l_articulo;
        private System.Windows.Forms.DataGridView dgv_caducidad;
        private System.Windows.Forms.Label l_fecha;
        private System.Windows.Forms.DateTimePicker dtp_fecha;
        private System.Windows.Forms.Label l_cantidad;
        private System.Windows.Forms.TextBox t_cantidad;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_eliminar;
        private System.Windows.Forms.Button b_salir;
    }
}
