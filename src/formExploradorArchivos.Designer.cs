namespace TeldaLor
{
    partial class formExploradorArchivos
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
            this.l_unidad = new System.Windows.Forms.Label();
            this.cb_unidades = new System.Windows.Forms.ComboBox();
            this.l_carpeta = new System.Windows.Forms.Label();
            this.t_carpeta = new System.Windows.Forms.TextBox();
            this.l_carpetas = new System.Windows.Forms.Label();
            this.lb_carpetas = new System.Windows.Forms.ListBox();
            this.l_archivos = new System.Windows.Forms.Label();
            this.lb_archivos = new System.Windows.Forms.ListBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_unidad
            // 
            this.l_unidad.AutoSize = true;
            this.l_unidad.Location = new System.Drawing.Point(12, 15);
            this.l_unidad.Name = "l_unidad";
            this.l_unidad.Size = new System.Drawing.Size(50, 16);
            this.l_unidad.TabIndex = 0;
            this.l_unidad.Text = "Unidad";
            // 
            // cb_unidades
            // 
            this.cb_unidades.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_unidades.FormattingEnabled = true;
            this.cb_unidades.Location = new System.Drawing.Point(80, 12);
            this.cb_unidades.Name = "cb_unidades";
            this.cb_unidades.Size = new System.Drawing.Size(100, 24);
            this.cb_unidades.TabIndex = 1;
            this.cb_unidades.SelectedIndexChanged += new System.EventHandler(this.cb_unidades_SelectedIndexChanged);
            // 
            // l_carpeta
            // 
            this.l_carpeta.AutoSize = true;
            this.l_carpeta.Location = new System.Drawing.Point(12, 48);
            this.l_carpeta.Name = "l_carpeta";
            this.l_carpeta.Size = new System.Drawing.Size(56, 16);
            this.l_carpeta.TabIndex = 2;
            this.l_carpeta.Text = "Carpeta";
            // 
            // t_carpeta
            // 
            this.t_carpeta.Location = new System.Drawing.Point(80, 45);
            this.t_carpeta.Name = "t_carpeta";
            this.t_carpeta.Size = new System.Drawing.Size(500, 23);
            this.t_carpeta.TabIndex = 3;
            this.t_carpeta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_carpeta_KeyPress);
            // 
            // l_carpetas
            // 
            this.l_carpetas.AutoSize = true;
            this.l_carpetas.Location = new System.Drawing.Point(12, 80);
            this.l_carpetas.Name = "l_carpetas";
            this.l_carpetas.Size = new System.Drawing.Size(64, 16);
            this.l_carpetas.TabIndex = 4;
            this.l_carpetas.Text = "Carpetas";
            // 
            // lb_carpetas
            // 
            this.lb_carpetas.FormattingEnabled = true;
            this.lb_carpetas.ItemHeight = 16;
            this.lb_carpetas.Location = new System.Drawing.Point(12, 100);
            this.lb_carpetas.Name = "lb_carpetas";
            this.lb_carpetas.Size = new System.Drawing.Size(260, 292);
            this.lb_carpetas.TabIndex = 5;
            this.lb_carpetas.DoubleClick += new System.EventHandler(this.lb_carpetas_DoubleClick);
            // 
            // l_archivos
            // 
            this.l_archivos.AutoSize = true;
            this.l_archivos.Location = new System.Drawing.Point(280, 80);
            this.l_archivos.Name = "l_archivos";
            this.l_archivos.Size = new System.Drawing.Size(62, 16);
            this.l_archivos.TabIndex = 6;
            this.l_archivos.Text = "Archivos";
            // 
            // lb_archivos
            // 
            this.lb_archivos.FormattingEnabled = true;
            this.lb_archivos.ItemHeight = 16;
            this.lb_archivos.Location = new System.Drawing.Point(280, 100);
            this.lb_archivos.Name = "lb_archivos";
            this.lb_archivos.Size = new System.Drawing.Size(300, 292);
            this.lb_archivos.TabIndex = 7;
            this.lb_archivos.DoubleClick += new System.EventHandler(this.lb_archivos_DoubleClick);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(392, 405);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(90, 30);
            this.b_aceptar.TabIndex = 8;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(490, 405);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(90, 30);
            this.b_cancelar.TabIndex = 9;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formExploradorArchivos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(594, 470);
            this.ControlBox = false;
            this.Controls.Add(this.l_unidad);
            this.Controls.Add(this.cb_unidades);
            this.Controls.Add(this.l_carpeta);
            this.Controls.Add(this.t_carpeta);
            this.Controls.Add(this.l_carpetas);
            this.Controls.Add(this.lb_carpetas);
            this.Controls.Add(this.l_archivos);
            this.Controls.Add(this.lb_archivos);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formExploradorArchivos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Explorador de archivos";
            this.Load += new System.EventHandler(this.formExploradorArchivos_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_unidad;
        private System.Windows.Forms.ComboBox cb_unidades;
        private System.Windows.Forms.Label l_carpeta;
        private System.Windows.Forms.TextBox t_carpeta;
        private System.Windows.Forms.Label l_carpetas;
        private System.Windows.Forms.ListBox lb_carpetas;
        private System.Windows.Forms.Label l_archivos;
        private System.Windows.Forms.ListBox lb_archivos;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
