namespace TeldaLor
{
    partial class formReportesFeria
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
            this.tab_filtro = new System.Windows.Forms.TabControl();
            this.tab_actual = new System.Windows.Forms.TabPage();
            this.gb_filtro = new System.Windows.Forms.GroupBox();
            this.rb_liquidadosactual = new System.Windows.Forms.RadioButton();
            this.rb_80porcientoactual = new System.Windows.Forms.RadioButton();
            this.rb_50porcientoactual = new System.Windows.Forms.RadioButton();
            this.rb_contadoactual = new System.Windows.Forms.RadioButton();
            this.rb_todosactual = new System.Windows.Forms.RadioButton();
            this.tab_ingresos = new System.Windows.Forms.TabPage();
            this.t_fecha_final = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.t_fecha_inicial = new System.Windows.Forms.TextBox();
            this.gb_filtroingresos = new System.Windows.Forms.GroupBox();
            this.rb_liquidadosingresos = new System.Windows.Forms.RadioButton();
            this.rb_80porcientoingresos = new System.Windows.Forms.RadioButton();
            this.rb_50porcientoingresos = new System.Windows.Forms.RadioButton();
            this.rb_contadoingresos = new System.Windows.Forms.RadioButton();
            this.rb_todosingresos = new System.Windows.Forms.RadioButton();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.l_seccion = new System.Windows.Forms.Label();
            this.t_seccion = new System.Windows.Forms.ComboBox();
            this.gb_orden = new System.Windows.Forms.GroupBox();
            this.rb_codigo = new System.Windows.Forms.RadioButton();
            this.rb_fecha = new System.Windows.Forms.RadioButton();
            this.tab_filtro.SuspendLayout();
            this.tab_actual.SuspendLayout();
            this.gb_filtro.SuspendLayout();
            this.tab_ingresos.SuspendLayout();
            this.gb_filtroingresos.SuspendLayout();
            this.gb_orden.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_filtro
            // 
            this.tab_filtro.Controls.Add(this.tab_actual);
            this.tab_filtro.Controls.Add(this.tab_ingresos);
            this.tab_filtro.Location = new System.Drawing.Point(13, 72);
            this.tab_filtro.Name = "tab_filtro";
            this.tab_filtro.SelectedIndex = 0;
            this.tab_filtro.Size = new System.Drawing.Size(500, 263);
            this.tab_filtro.TabIndex = 1;
            // 
            // tab_actual
            // 
            this.tab_actual.BackColor = System.Drawing.SystemColors.Control;
            this.tab_actual.Controls.Add(this.gb_filtro);
            this.tab_actual.Location = new System.Drawing.Point(4, 22);
            this.tab_actual.Name = "tab_actual";
            this.tab_actual.Padding = new System.Windows.Forms.Padding(3);
            this.tab_actual.Size = new System.Drawing.Size(492, 237);
            this.tab_actual.TabIndex = 0;
            this.tab_actual.Text = "Actual";
            // 
            // gb_filtro
            // 
            this.gb_filtro.Controls.Add(this.rb_liquidadosactual);
            this.gb_filtro.Controls.Add(this.rb_80porcientoactual);
            this.gb_filtro.Controls.Add(this.rb_50porcientoactual);
            this.gb_filtro.Controls.Add(this.rb_contadoactual);
            this.gb_filtro.Controls.Add(this.rb_todosactual);
            this.gb_filtro.Location = new System.Drawing.Point(6, 68);
            this.gb_filtro.Name = "gb_filtro";
            this.gb_filtro.Size = new System.Drawing.Size(480, 163);
            this.gb_filtro.TabIndex = 0;
            this.gb_filtro.TabStop = false;
            this.gb_filtro.Text = "Tipo de ingreso";
            // 
            // rb_liquidadosactual
            // 
            this.rb_liquidadosactual.AutoSize = true;
            this.rb_liquidadosactual.Location = new System.Drawing.Point(52, 128);
            this.rb_liquidadosactual.Name = "rb_liquidadosactual";
            this.rb_liquidadosactual.Size = new System.Drawing.Size(76, 17);
            this.rb_liquidadosactual.TabIndex = 0;
            this.rb_liquidadosactual.Text = "Liquidados";
            this.rb_liquidadosactual.UseVisualStyleBackColor = true;
            // 
            // rb_80porcientoactual
            // 
            this.rb_80porcientoactual.AutoSize = true;
            this.rb_80porcientoactual.Location = new System.Drawing.Point(298, 81);
            this.rb_80porcientoactual.Name = "rb_80porcientoactual";
            this.rb_80porcientoactual.Size = new System.Drawing.Size(45, 17);
            this.rb_80porcientoactual.TabIndex = 0;
            this.rb_80porcientoactual.Text = "80%";
            this.rb_80porcientoactual.UseVisualStyleBackColor = true;
            // 
            // rb_50porcientoactual
            // 
            this.rb_50porcientoactual.AutoSize = true;
            this.rb_50porcientoactual.Location = new System.Drawing.Point(52, 82);
            this.rb_50porcientoactual.Name = "rb_50porcientoactual";
            this.rb_50porcientoactual.Size = new System.Drawing.Size(45, 17);
            this.rb_50porcientoactual.TabIndex = 0;
            this.rb_50porcientoactual.Text = "50%";
            this.rb_50porcientoactual.UseVisualStyleBackColor = true;
            // 
            // rb_contadoactual
            // 
            this.rb_contadoactual.AutoSize = true;
            this.rb_contadoactual.Location = new System.Drawing.Point(298, 39);
            this.rb_contadoactual.Name = "rb_contadoactual";
            this.rb_contadoactual.Size = new System.Drawing.Size(65, 17);
            this.rb_contadoactual.TabIndex = 0;
            this.rb_contadoactual.Text = "Contado";
            this.rb_contadoactual.UseVisualStyleBackColor = true;
            // 
            // rb_todosactual
            // 
            this.rb_todosactual.AutoSize = true;
            this.rb_todosactual.Checked = true;
            this.rb_todosactual.Location = new System.Drawing.Point(52, 39);
            this.rb_todosactual.Name = "rb_todosactual";
            this.rb_todosactual.Size = new System.Drawing.Size(55, 17);
            this.rb_todosactual.TabIndex = 0;
            this.rb_todosactual.TabStop = true;
            this.rb_todosactual.Text = "Todos";
            this.rb_todosactual.UseVisualStyleBackColor = true;
            // 
            // tab_ingresos
            // 
            this.tab_ingresos.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ingresos.Controls.Add(this.t_fecha_final);
            this.tab_ingresos.Controls.Add(this.label7);
            this.tab_ingresos.Controls.Add(this.label6);
            this.tab_ingresos.Controls.Add(this.t_fecha_inicial);
            this.tab_ingresos.Controls.Add(this.gb_filtroingresos);
            this.tab_ingresos.Location = new System.Drawing.Point(4, 22);
            this.tab_ingresos.Name = "tab_ingresos";
            this.tab_ingresos.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ingresos.Size = new System.Drawing.Size(492, 237);
            this.tab_ingresos.TabIndex = 1;
            this.tab_ingresos.Text = "Ingresos";
            // 
            // t_fecha_final
            // 
            this.t_fecha_final.Location = new System.Drawing.Point(269, 30);
            this.t_fecha_final.Name = "t_fecha_final";
            this.t_fecha_final.Size = new System.Drawing.Size(100, 20);
            this.t_fecha_final.TabIndex = 11;
            this.t_fecha_final.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_final_KeyPress);
            this.t_fecha_final.Leave += new System.EventHandler(this.t_fecha_final_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(249, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "a";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(56, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "De la fecha";
            // 
            // t_fecha_inicial
            // 
            this.t_fecha_inicial.Location = new System.Drawing.Point(142, 30);
            this.t_fecha_inicial.Name = "t_fecha_inicial";
            this.t_fecha_inicial.Size = new System.Drawing.Size(100, 20);
            this.t_fecha_inicial.TabIndex = 8;
            this.t_fecha_inicial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_inicial_KeyPress);
            this.t_fecha_inicial.Leave += new System.EventHandler(this.t_fecha_inicial_Leave);
            // 
            // gb_filtroingresos
            // 
            this.gb_filtroingresos.Controls.Add(this.gb_orden);
            this.gb_filtroingresos.Controls.Add(this.rb_liquidadosingresos);
            this.gb_filtroingresos.Controls.Add(this.rb_80porcientoingresos);
            this.gb_filtroingresos.Controls.Add(this.rb_50porcientoingresos);
            this.gb_filtroingresos.Controls.Add(this.rb_contadoingresos);
            this.gb_filtroingresos.Controls.Add(this.rb_todosingresos);
            this.gb_filtroingresos.Location = new System.Drawing.Point(6, 68);
            this.gb_filtroingresos.Name = "gb_filtroingresos";
            this.gb_filtroingresos.Size = new System.Drawing.Size(480, 163);
            this.gb_filtroingresos.TabIndex = 1;
            this.gb_filtroingresos.TabStop = false;
            this.gb_filtroingresos.Text = "Tipo de ingreso";
            // 
            // rb_liquidadosingresos
            // 
            this.rb_liquidadosingresos.AutoSize = true;
            this.rb_liquidadosingresos.Location = new System.Drawing.Point(52, 128);
            this.rb_liquidadosingresos.Name = "rb_liquidadosingresos";
            this.rb_liquidadosingresos.Size = new System.Drawing.Size(76, 17);
            this.rb_liquidadosingresos.TabIndex = 0;
            this.rb_liquidadosingresos.Text = "Liquidados";
            this.rb_liquidadosingresos.UseVisualStyleBackColor = true;
            // 
            // rb_80porcientoingresos
            // 
            this.rb_80porcientoingresos.AutoSize = true;
            this.rb_80porcientoingresos.Location = new System.Drawing.Point(298, 81);
            this.rb_80porcientoingresos.Name = "rb_80porcientoingresos";
            this.rb_80porcientoingresos.Size = new System.Drawing.Size(45, 17);
            this.rb_80porcientoingresos.TabIndex = 0;
            this.rb_80porcientoingresos.Text = "80%";
            this.rb_80porcientoingresos.UseVisualStyleBackColor = true;
            // 
            // rb_50porcientoingresos
            // 
            this.rb_50porcientoingresos.AutoSize = true;
            this.rb_50porcientoingresos.Location = new System.Drawing.Point(52, 82);
            this.rb_50porcientoingresos.Name = "rb_50porcientoingresos";
            this.rb_50porcientoingresos.Size = new System.Drawing.Size(45, 17);
            this.rb_50porcientoingresos.TabIndex = 0;
            this.rb_50porcientoingresos.Text = "50%";
            this.rb_50porcientoingresos.UseVisualStyleBackColor = true;
            // 
            // rb_contadoingresos
            // 
            this.rb_contadoingresos.AutoSize = true;
            this.rb_contadoingresos.Location = new System.Drawing.Point(298, 39);
            this.rb_contadoingresos.Name = "rb_contadoingresos";
            this.rb_contadoingresos.Size = new System.Drawing.Size(65, 17);
            this.rb_contadoingresos.TabIndex = 0;
            this.rb_contadoingresos.Text = "Contado";
            this.rb_contadoingresos.UseVisualStyleBackColor = true;
            // 
            // rb_todosingresos
            // 
            this.rb_todosingresos.AutoSize = true;
            this.rb_todosingresos.Checked = true;
            this.rb_todosingresos.Location = new System.Drawing.Point(52, 39);
            this.rb_todosingresos.Name = "rb_todosingresos";
            this.rb_todosingresos.Size = new System.Drawing.Size(55, 17);
            this.rb_todosingresos.TabIndex = 0;
            this.rb_todosingresos.TabStop = true;
            this.rb_todosingresos.Text = "Todos";
            this.rb_todosingresos.UseVisualStyleBackColor = true;
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(335, 345);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(96, 33);
            this.b_cancelar.TabIndex = 25;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(119, 345);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(96, 33);
            this.b_aceptar.TabIndex = 24;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // l_seccion
            // 
            this.l_seccion.AutoSize = true;
            this.l_seccion.Location = new System.Drawing.Point(22, 34);
            this.l_seccion.Name = "l_seccion";
            this.l_seccion.Size = new System.Drawing.Size(46, 13);
            this.l_seccion.TabIndex = 27;
            this.l_seccion.Text = "Sección";
            // 
            // t_seccion
            // 
            this.t_seccion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_seccion.FormattingEnabled = true;
            this.t_seccion.Location = new System.Drawing.Point(74, 31);
            this.t_seccion.Name = "t_seccion";
            this.t_seccion.Size = new System.Drawing.Size(428, 21);
            this.t_seccion.TabIndex = 0;
            this.t_seccion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_seccion_KeyPress);
            // 
            // gb_orden
            // 
            this.gb_orden.Controls.Add(this.rb_fecha);
            this.gb_orden.Controls.Add(this.rb_codigo);
            this.gb_orden.Location = new System.Drawing.Point(263, 104);
            this.gb_orden.Name = "gb_orden";
            this.gb_orden.Size = new System.Drawing.Size(211, 53);
            this.gb_orden.TabIndex = 1;
            this.gb_orden.TabStop = false;
            this.gb_orden.Text = "Ordenar por:";
            // 
            // rb_codigo
            // 
            this.rb_codigo.AutoSize = true;
            this.rb_codigo.Checked = true;
            this.rb_codigo.Location = new System.Drawing.Point(35, 24);
            this.rb_codigo.Name = "rb_codigo";
            this.rb_codigo.Size = new System.Drawing.Size(58, 17);
            this.rb_codigo.TabIndex = 0;
            this.rb_codigo.TabStop = true;
            this.rb_codigo.Text = "Código";
            this.rb_codigo.UseVisualStyleBackColor = true;
            // 
            // rb_fecha
            // 
            this.rb_fecha.AutoSize = true;
            this.rb_fecha.Location = new System.Drawing.Point(128, 24);
            this.rb_fecha.Name = "rb_fecha";
            this.rb_fecha.Size = new System.Drawing.Size(55, 17);
            this.rb_fecha.TabIndex = 0;
            this.rb_fecha.TabStop = true;
            this.rb_fecha.Text = "Fecha";
            this.rb_fecha.UseVisualStyleBackColor = true;
            // 
            // formReportesFeria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(524, 390);
            this.ControlBox = false;
            this.Controls.Add(this.l_seccion);
            this.Controls.Add(this.t_seccion);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.tab_filtro);
            this.Name = "formReportesFeria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filtro para reporte de feria";
            this.Load += new System.EventHandler(this.formReportesFeria_Load);
            this.tab_filtro.ResumeLayout(false);
            this.tab_actual.ResumeLayout(false);
            this.gb_filtro.ResumeLayout(false);
            this.gb_filtro.PerformLayout();
            this.tab_ingresos.ResumeLayout(false);
            this.tab_ingresos.PerformLayout();
            this.gb_filtroingresos.ResumeLayout(false);
            this.gb_filtroingresos.PerformLayout();
            this.gb_orden.ResumeLayout(false);
            this.gb_orden.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tab_filtro;
        private System.Windows.Forms.TabPage tab_actual;
        private System.Windows.Forms.TabPage tab_ingresos;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox gb_filtro;
        private System.Windows.Forms.RadioButton rb_liquidadosactual;
        private System.Windows.Forms.RadioButton rb_80porcientoactual;
        private System.Windows.Forms.RadioButton rb_50porcientoactual;
        private System.Windows.Forms.RadioButton rb_contadoactual;
        private System.Windows.Forms.RadioButton rb_todosactual;
        private System.Windows.Forms.GroupBox gb_filtroingresos;
        private System.Windows.Forms.RadioButton rb_liquidadosingresos;
        private System.Windows.Forms.RadioButton rb_80porcientoingresos;
        private System.Windows.Forms.RadioButton rb_50porcientoingresos;
        private System.Windows.Forms.RadioButton rb_contadoingresos;
        private System.Windows.Forms.RadioButton rb_todosingresos;
        private System.Windows.Forms.TextBox t_fecha_final;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox t_fecha_inicial;
        private System.Windows.Forms.Label l_seccion;
        private System.Windows.Forms.ComboBox t_seccion;
        private System.Windows.Forms.GroupBox gb_orden;
        private System.Windows.Forms.RadioButton rb_fecha;
        private System.Windows.Forms.RadioButton rb_codigo;
    }
}
