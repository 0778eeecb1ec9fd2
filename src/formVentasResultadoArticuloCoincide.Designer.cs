namespace TeldaLor
{
    partial class formVentasResultadoArticuloCoincide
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
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GridArticulos = new System.Windows.Forms.DataGridView();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridArticulos)).BeginInit();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(430, 323);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(84, 34);
            this.b_cancelar.TabIndex = 25;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(212, 323);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(84, 34);
            this.b_aceptar.TabIndex = 24;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.GridArticulos);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(12, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(725, 260);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Artículos";
            // 
            // GridArticulos
            // 
            this.GridArticulos.AllowUserToAddRows = false;
            this.GridArticulos.AllowUserToDeleteRows = false;
            this.GridArticulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridArticulos.Location = new System.Drawing.Point(6, 19);
            this.GridArticulos.MultiSelect = false;
            this.GridArticulos.Name = "GridArticulos";
            this.GridArticulos.ReadOnly = true;
            this.GridArticulos.Size = new System.Drawing.Size(706, 224);
            this.GridArticulos.TabIndex = 0;
            this.GridArticulos.DoubleClick += new System.EventHandler(this.GridArticulos_DoubleClick);
            // 
            // t_descripcion
            // 
            this.t_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.t_descripcion.Location = new System.Drawing.Point(203, 20);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.ReadOnly = true;
            this.t_descripcion.Size = new System.Drawing.Size(521, 23);
            this.t_descripcion.TabIndex = 0;
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descripcion.Location = new System.Drawing.Point(15, 21);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(182, 16);
            this.l_descripcion.TabIndex = 29;
            this.l_descripcion.Text = "Artículos que coinciden con";
            // 
            // formVentasResultadoArticuloCoincide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(753, 369);
            this.ControlBox = false;
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formVentasResultadoArticuloCoincide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar artículo";
            this.Load += new System.EventHandler(this.formVentasResultadoArticuloCoincide_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridArticulos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView GridArticulos;
        private System.Windows.Forms.Label l_descripcion;
        public System.Windows.Forms.TextBox t_descripcion;
    }
}
