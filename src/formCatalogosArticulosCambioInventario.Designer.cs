namespace TeldaLor
{
    partial class formCatalogosArticulosCambioInventario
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
            this.cb_descripcion = new System.Windows.Forms.ComboBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_codigo = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.ch_sininventario = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cb_descripcion
            // 
            this.cb_descripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_descripcion.FormattingEnabled = true;
            this.cb_descripcion.Location = new System.Drawing.Point(120, 45);
            this.cb_descripcion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_descripcion.Name = "cb_descripcion";
            this.cb_descripcion.Size = new System.Drawing.Size(512, 24);
            this.cb_descripcion.TabIndex = 29;
            this.cb_descripcion.SelectedIndexChanged += new System.EventHandler(this.cb_descripcion_SelectedIndexChanged);
            this.cb_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_descripcion_KeyPress);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descripcion.Location = new System.Drawing.Point(20, 49);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(82, 16);
            this.l_descripcion.TabIndex = 28;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_codigo.Location = new System.Drawing.Point(120, 13);
            this.t_codigo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(135, 23);
            this.t_codigo.TabIndex = 27;
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_codigo.Location = new System.Drawing.Point(20, 17);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(53, 16);
            this.l_codigo.TabIndex = 26;
            this.l_codigo.Text = "Código";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(371, 118);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 38);
            this.b_cancelar.TabIndex = 39;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(168, 118);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 38);
            this.b_aceptar.TabIndex = 38;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // ch_sininventario
            // 
            this.ch_sininventario.AutoSize = true;
            this.ch_sininventario.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch_sininventario.Location = new System.Drawing.Point(120, 77);
            this.ch_sininventario.Name = "ch_sininventario";
            this.ch_sininventario.Size = new System.Drawing.Size(113, 20);
            this.ch_sininventario.TabIndex = 40;
            this.ch_sininventario.Text = "Sin inventario";
            this.ch_sininventario.UseVisualStyleBackColor = true;
            // 
            // formCatalogosArticulosCambioInventario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(642, 169);
            this.ControlBox = false;
            this.Controls.Add(this.ch_sininventario);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.cb_descripcion);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.l_codigo);
            this.Name = "formCatalogosArticulosCambioInventario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cambio de inventario";
            this.Load += new System.EventHandler(this.formCatalogosArticulosCambioInventario_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cb_descripcion;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.CheckBox ch_sininventario;
    }
}
