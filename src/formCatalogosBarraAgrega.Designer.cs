namespace TeldaLor
{
    partial class formCatalogosBarraAgrega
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
            this.l_codigo = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.cb_descripcion = new System.Windows.Forms.ComboBox();
            this.l_orden = new System.Windows.Forms.Label();
            this.t_orden = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Location = new System.Drawing.Point(20, 23);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.TabIndex = 0;
            this.l_codigo.Text = "Código";
            // 
            // t_codigo
            // 
            this.t_codigo.Location = new System.Drawing.Point(130, 20);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(150, 23);
            this.t_codigo.TabIndex = 1;
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Location = new System.Drawing.Point(20, 55);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.TabIndex = 2;
            this.l_descripcion.Text = "Descripción";
            // 
            // cb_descripcion
            // 
            this.cb_descripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_descripcion.FormattingEnabled = true;
            this.cb_descripcion.Location = new System.Drawing.Point(130, 52);
            this.cb_descripcion.Name = "cb_descripcion";
            this.cb_descripcion.Size = new System.Drawing.Size(380, 24);
            this.cb_descripcion.TabIndex = 3;
            this.cb_descripcion.SelectedIndexChanged += new System.EventHandler(this.cb_descripcion_SelectedIndexChanged);
            this.cb_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_descripcion_KeyPress);
            // 
            // l_orden
            // 
            this.l_orden.AutoSize = true;
            this.l_orden.Location = new System.Drawing.Point(20, 87);
            this.l_orden.Name = "l_orden";
            this.l_orden.TabIndex = 4;
            this.l_orden.Text = "Orden";
            // 
            // t_orden
            // 
            this.t_orden.Location = new System.Drawing.Point(130, 84);
            this.t_orden.Name = "t_orden";
            this.t_orden.Size = new System.Drawing.Size(80, 23);
            this.t_orden.TabIndex = 5;
            this.t_orden.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_orden_KeyPress);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(300, 130);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(100, 35);
            this.b_aceptar.TabIndex = 6;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(410, 130);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(100, 35);
            this.b_cancelar.TabIndex = 7;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formCatalogosBarraAgrega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(530, 180);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Name = "formCatalogosBarraAgrega";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Artículo de la barra";
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_orden);
            this.Controls.Add(this.l_orden);
            this.Controls.Add(this.cb_descripcion);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.l_codigo);
            this.Load += new System.EventHandler(this.formCatalogosBarraAgrega_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formCatalogosBarraAgrega_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.ComboBox cb_descripcion;
        private System.Windows.Forms.Label l_orden;
        private System.Windows.Forms.TextBox t_orden;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
