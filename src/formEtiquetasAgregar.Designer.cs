namespace TeldaLor
{
    partial class formEtiquetasAgregar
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
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_codigo = new System.Windows.Forms.Label();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_numero = new System.Windows.Forms.ComboBox();
            this.l_cantidad = new System.Windows.Forms.Label();
            this.t_cantidad = new System.Windows.Forms.TextBox();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // t_codigo
            // 
            this.t_codigo.Location = new System.Drawing.Point(98, 28);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(121, 20);
            this.t_codigo.TabIndex = 0;
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Location = new System.Drawing.Point(29, 31);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(40, 13);
            this.l_codigo.TabIndex = 6;
            this.l_codigo.Text = "Código";
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Location = new System.Drawing.Point(29, 69);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(63, 13);
            this.l_descripcion.TabIndex = 9;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_numero
            // 
            this.t_numero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_numero.FormattingEnabled = true;
            this.t_numero.Location = new System.Drawing.Point(98, 66);
            this.t_numero.Name = "t_numero";
            this.t_numero.Size = new System.Drawing.Size(432, 21);
            this.t_numero.TabIndex = 1;
            this.t_numero.SelectedIndexChanged += new System.EventHandler(this.t_numero_SelectedIndexChanged);
            this.t_numero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_numero_KeyPress);
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Location = new System.Drawing.Point(29, 112);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new System.Drawing.Size(49, 13);
            this.l_cantidad.TabIndex = 11;
            this.l_cantidad.Text = "Cantidad";
            // 
            // t_cantidad
            // 
            this.t_cantidad.Location = new System.Drawing.Point(98, 109);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new System.Drawing.Size(121, 20);
            this.t_cantidad.TabIndex = 2;
            this.t_cantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidad_KeyPress);
            this.t_cantidad.Leave += new System.EventHandler(this.t_cantidad_Leave);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(367, 164);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 15;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(128, 164);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 14;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // formEtiquetasAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(552, 199);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_cantidad);
            this.Controls.Add(this.l_cantidad);
            this.Controls.Add(this.t_numero);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.l_codigo);
            this.Name = "formEtiquetasAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de la etiqueta";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formEtiquetasAgregar_FormClosed);
            this.Load += new System.EventHandler(this.formEtiquetasAgregar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.ComboBox t_numero;
        private System.Windows.Forms.Label l_cantidad;
        private System.Windows.Forms.TextBox t_cantidad;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
    }
}
