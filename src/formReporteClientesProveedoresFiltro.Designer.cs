namespace TeldaLor
{
    partial class formReporteClientesProveedoresFiltro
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
            this.gb_nombre = new System.Windows.Forms.GroupBox();
            this.gb_orden = new System.Windows.Forms.GroupBox();
            this.r_todos = new System.Windows.Forms.RadioButton();
            this.r_inicie = new System.Windows.Forms.RadioButton();
            this.t_nombre = new System.Windows.Forms.TextBox();
            this.r_orden_clave = new System.Windows.Forms.RadioButton();
            this.r_orden_nombre = new System.Windows.Forms.RadioButton();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.gb_nombre.SuspendLayout();
            this.gb_orden.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_nombre
            // 
            this.gb_nombre.Location = new System.Drawing.Point(12, 12);
            this.gb_nombre.Name = "gb_nombre";
            this.gb_nombre.Size = new System.Drawing.Size(420, 100);
            this.gb_nombre.TabIndex = 0;
            this.gb_nombre.TabStop = false;
            this.gb_nombre.Text = "Nombre";
            this.gb_nombre.Controls.Add(this.t_nombre);
            this.gb_nombre.Controls.Add(this.r_inicie);
            this.gb_nombre.Controls.Add(this.r_todos);
            // 
            // gb_orden
            // 
            this.gb_orden.Location = new System.Drawing.Point(12, 120);
            this.gb_orden.Name = "gb_orden";
            this.gb_orden.Size = new System.Drawing.Size(420, 60);
            this.gb_orden.TabIndex = 1;
            this.gb_orden.TabStop = false;
            this.gb_orden.Text = "Ordenar por";
            this.gb_orden.Controls.Add(this.r_orden_nombre);
            this.gb_orden.Controls.Add(this.r_orden_clave);
            // 
            // r_todos
            // 
            this.r_todos.AutoSize = true;
            this.r_todos.Checked = true;
            this.r_todos.Location = new System.Drawing.Point(15, 25);
            this.r_todos.Name = "r_todos";
            this.r_todos.TabIndex = 0;
            this.r_todos.TabStop = true;
            this.r_todos.Text = "Todos";
            this.r_todos.UseVisualStyleBackColor = true;
            this.r_todos.CheckedChanged += new System.EventHandler(this.r_todos_CheckedChanged);
            // 
            // r_inicie
            // 
            this.r_inicie.AutoSize = true;
            this.r_inicie.Location = new System.Drawing.Point(15, 55);
            this.r_inicie.Name = "r_inicie";
            this.r_inicie.TabIndex = 1;
            this.r_inicie.TabStop = true;
            this.r_inicie.Text = "Que inicie con";
            this.r_inicie.UseVisualStyleBackColor = true;
            // 
            // t_nombre
            // 
            this.t_nombre.Location = new System.Drawing.Point(150, 53);
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(250, 23);
            this.t_nombre.TabIndex = 2;
            this.t_nombre.Enabled = false;
            // 
            // r_orden_clave
            // 
            this.r_orden_clave.AutoSize = true;
            this.r_orden_clave.Checked = true;
            this.r_orden_clave.Location = new System.Drawing.Point(15, 25);
            this.r_orden_clave.Name = "r_orden_clave";
            this.r_orden_clave.TabIndex = 0;
            this.r_orden_clave.TabStop = true;
            this.r_orden_clave.Text = "Clave";
            this.r_orden_clave.UseVisualStyleBackColor = true;
            // 
            // r_orden_nombre
            // 
            this.r_orden_nombre.AutoSize = true;
            this.r_orden_nombre.Location = new System.Drawing.Point(150, 25);
            this.r_orden_nombre.Name = "r_orden_nombre";
            this.r_orden_nombre.TabIndex = 1;
            this.r_orden_nombre.TabStop = true;
            this.r_orden_nombre.Text = "Nombre";
            this.r_orden_nombre.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(222, 195);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(100, 35);
            this.b_aceptar.TabIndex = 2;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(332, 195);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(100, 35);
            this.b_cancelar.TabIndex = 3;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formReporteClientesProveedoresFiltro
            // 
            this.AcceptButton = this.b_aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(446, 245);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Name = "formReporteClientesProveedoresFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte de clientes";
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.gb_orden);
            this.Controls.Add(this.gb_nombre);
            this.Load += new System.EventHandler(this.formReporteClientesProveedoresFiltro_Load);
            this.gb_nombre.ResumeLayout(false);
            this.gb_nombre.PerformLayout();
            this.gb_orden.ResumeLayout(false);
            this.gb_orden.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gb_nombre;
        private System.Windows.Forms.GroupBox gb_orden;
        private System.Windows.Forms.RadioButton r_todos;
        private System.Windows.Forms.RadioButton r_inicie;
        private System.Windows.Forms.TextBox t_nombre;
        private System.Windows.Forms.RadioButton r_orden_clave;
        private System.Windows.Forms.RadioButton r_orden_nombre;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
