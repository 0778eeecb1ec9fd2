namespace TeldaLor
{
    partial class formCajaBuscarList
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
            this.list_productos = new System.Windows.Forms.ListBox();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.list_grupos = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // list_productos
            // 
            this.list_productos.Font = new System.Drawing.Font("Arial", 16F);
            this.list_productos.FormattingEnabled = true;
            this.list_productos.HorizontalScrollbar = true;
            this.list_productos.ItemHeight = 24;
            this.list_productos.Location = new System.Drawing.Point(105, 15);
            this.list_productos.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.list_productos.Name = "list_productos";
            this.list_productos.Size = new System.Drawing.Size(214, 100);
            this.list_productos.TabIndex = 1;
            this.list_productos.Click += new System.EventHandler(this.list_productos_Click);
            this.list_productos.DoubleClick += new System.EventHandler(this.list_productos_DoubleClick);
            // 
            // t_descripcion
            // 
            this.t_descripcion.Location = new System.Drawing.Point(135, 121);
            this.t_descripcion.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(184, 29);
            this.t_descripcion.TabIndex = 2;
            this.t_descripcion.Leave += new System.EventHandler(this.t_descripcion_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 121);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = "Descripción";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(72, 162);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(137, 38);
            this.b_cancelar.TabIndex = 4;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // list_grupos
            // 
            this.list_grupos.BackColor = System.Drawing.SystemColors.Window;
            this.list_grupos.Font = new System.Drawing.Font("Arial", 16F);
            this.list_grupos.FormattingEnabled = true;
            this.list_grupos.HorizontalScrollbar = true;
            this.list_grupos.ItemHeight = 24;
            this.list_grupos.Location = new System.Drawing.Point(14, 15);
            this.list_grupos.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.list_grupos.Name = "list_grupos";
            this.list_grupos.Size = new System.Drawing.Size(81, 100);
            this.list_grupos.TabIndex = 0;
            this.list_grupos.SelectedIndexChanged += new System.EventHandler(this.list_grupos_SelectedIndexChanged);
            // 
            // formCajaBuscarList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(330, 213);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.list_productos);
            this.Controls.Add(this.list_grupos);
            this.Font = new System.Drawing.Font("Arial", 14F);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "formCajaBuscarList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar";
            this.Load += new System.EventHandler(this.formCajaBuscarList_Load);
            this.ResizeEnd += new System.EventHandler(this.formCajaBuscarList_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.formCajaBuscarList_SizeChanged);
            this.Resize += new System.EventHandler(this.formCajaBuscarList_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox list_grupos;
        private System.Windows.Forms.ListBox list_productos;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_cancelar;
    }
}
