namespace TeldaLor
{
    partial class formCatalogoMesasAgregar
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.t_mesa = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_seccion = new System.Windows.Forms.ComboBox();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mesa";
            // 
            // t_mesa
            // 
            this.t_mesa.Location = new System.Drawing.Point(114, 12);
            this.t_mesa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_mesa.Name = "t_mesa";
            this.t_mesa.Size = new System.Drawing.Size(367, 23);
            this.t_mesa.TabIndex = 1;
            this.t_mesa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_mesa_KeyPress);
            this.t_mesa.Leave += new System.EventHandler(this.t_mesa_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Descripción";
            // 
            // t_descripcion
            // 
            this.t_descripcion.Location = new System.Drawing.Point(114, 50);
            this.t_descripcion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(367, 23);
            this.t_descripcion.TabIndex = 3;
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            this.t_descripcion.Leave += new System.EventHandler(this.t_descripcion_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Sección";
            // 
            // cb_seccion
            // 
            this.cb_seccion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_seccion.FormattingEnabled = true;
            this.cb_seccion.Location = new System.Drawing.Point(114, 91);
            this.cb_seccion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_seccion.Name = "cb_seccion";
            this.cb_seccion.Size = new System.Drawing.Size(367, 24);
            this.cb_seccion.TabIndex = 5;
            this.cb_seccion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_seccion_KeyPress);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(262, 145);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(88, 36);
            this.b_cancelar.TabIndex = 11;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(131, 145);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(88, 36);
            this.b_aceptar.TabIndex = 10;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // formCatalogoMesasAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(503, 208);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.cb_seccion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_mesa);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formCatalogoMesasAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de las mesas";
            this.Load += new System.EventHandler(this.formCatalogoMesasAgregar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_mesa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_seccion;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
    }
}
