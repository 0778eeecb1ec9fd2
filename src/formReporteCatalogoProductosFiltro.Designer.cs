namespace TeldaLor
{
    partial class formReporteCatalogoProductosFiltro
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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.r_incluya = new System.Windows.Forms.RadioButton();
            this.r_no_inicie = new System.Windows.Forms.RadioButton();
            this.r_inicie = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.t_clasificacion = new System.Windows.Forms.TextBox();
            this.t_marca = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ch_existencia = new System.Windows.Forms.CheckBox();
            this.cb_grupo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.r_tira = new System.Windows.Forms.RadioButton();
            this.r_normal = new System.Windows.Forms.RadioButton();
            this.printMatriz = new System.Drawing.Printing.PrintDocument();
            this.printModoTexto = new System.Drawing.Printing.PrintDocument();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.t_descripcion);
            this.groupBox3.Controls.Add(this.r_incluya);
            this.groupBox3.Controls.Add(this.r_no_inicie);
            this.groupBox3.Controls.Add(this.r_inicie);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(12, 171);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(395, 82);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Que la descripción";
            // 
            // t_descripcion
            // 
            this.t_descripcion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_descripcion.Location = new System.Drawing.Point(7, 44);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(362, 23);
            this.t_descripcion.TabIndex = 3;
            // 
            // r_incluya
            // 
            this.r_incluya.AutoSize = true;
            this.r_incluya.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.r_incluya.Location = new System.Drawing.Point(268, 20);
            this.r_incluya.Name = "r_incluya";
            this.r_incluya.Size = new System.Drawing.Size(70, 20);
            this.r_incluya.TabIndex = 2;
            this.r_incluya.TabStop = true;
            this.r_incluya.Text = "Incluya";
            this.r_incluya.UseVisualStyleBackColor = true;
            // 
            // r_no_inicie
            // 
            this.r_no_inicie.AutoSize = true;
            this.r_no_inicie.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.r_no_inicie.Location = new System.Drawing.Point(128, 20);
            this.r_no_inicie.Name = "r_no_inicie";
            this.r_no_inicie.Size = new System.Drawing.Size(106, 20);
            this.r_no_inicie.TabIndex = 1;
            this.r_no_inicie.TabStop = true;
            this.r_no_inicie.Text = "No inicie con";
            this.r_no_inicie.UseVisualStyleBackColor = true;
            // 
            // r_inicie
            // 
            this.r_inicie.AutoSize = true;
            this.r_inicie.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.r_inicie.Location = new System.Drawing.Point(7, 20);
            this.r_inicie.Name = "r_inicie";
            this.r_inicie.Size = new System.Drawing.Size(85, 20);
            this.r_inicie.TabIndex = 0;
            this.r_inicie.TabStop = true;
            this.r_inicie.Text = "Inicia con";
            this.r_inicie.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.t_clasificacion);
            this.groupBox2.Controls.Add(this.t_marca);
            this.groupBox2.Location = new System.Drawing.Point(12, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(395, 83);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(19, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Clasificación:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(19, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Marca:";
            // 
            // t_clasificacion
            // 
            this.t_clasificacion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_clasificacion.Location = new System.Drawing.Point(112, 45);
            this.t_clasificacion.Name = "t_clasificacion";
            this.t_clasificacion.Size = new System.Drawing.Size(270, 23);
            this.t_clasificacion.TabIndex = 1;
            // 
            // t_marca
            // 
            this.t_marca.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_marca.Location = new System.Drawing.Point(112, 19);
            this.t_marca.Name = "t_marca";
            this.t_marca.Size = new System.Drawing.Size(270, 23);
            this.t_marca.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ch_existencia);
            this.groupBox1.Controls.Add(this.cb_grupo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 66);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // ch_existencia
            // 
            this.ch_existencia.AutoSize = true;
            this.ch_existencia.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ch_existencia.Location = new System.Drawing.Point(234, 45);
            this.ch_existencia.Name = "ch_existencia";
            this.ch_existencia.Size = new System.Drawing.Size(148, 20);
            this.ch_existencia.TabIndex = 2;
            this.ch_existencia.Text = "Solo con existencia";
            this.ch_existencia.UseVisualStyleBackColor = true;
            // 
            // cb_grupo
            // 
            this.cb_grupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_grupo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_grupo.FormattingEnabled = true;
            this.cb_grupo.Location = new System.Drawing.Point(73, 19);
            this.cb_grupo.Name = "cb_grupo";
            this.cb_grupo.Size = new System.Drawing.Size(309, 24);
            this.cb_grupo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Grupo:";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cancelar.Location = new System.Drawing.Point(297, 300);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 35);
            this.b_cancelar.TabIndex = 8;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_aceptar.Location = new System.Drawing.Point(297, 259);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 35);
            this.b_aceptar.TabIndex = 7;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.r_tira);
            this.groupBox4.Controls.Add(this.r_normal);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(12, 259);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(215, 56);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Tipo de impresión";
            // 
            // r_tira
            // 
            this.r_tira.AutoSize = true;
            this.r_tira.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.r_tira.ForeColor = System.Drawing.Color.Black;
            this.r_tira.Location = new System.Drawing.Point(112, 20);
            this.r_tira.Name = "r_tira";
            this.r_tira.Size = new System.Drawing.Size(63, 20);
            this.r_tira.TabIndex = 1;
            this.r_tira.TabStop = true;
            this.r_tira.Text = "Ticket";
            this.r_tira.UseVisualStyleBackColor = true;
            // 
            // r_normal
            // 
            this.r_normal.AutoSize = true;
            this.r_normal.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.r_normal.Location = new System.Drawing.Point(7, 20);
            this.r_normal.Name = "r_normal";
            this.r_normal.Size = new System.Drawing.Size(70, 20);
            this.r_normal.TabIndex = 0;
            this.r_normal.TabStop = true;
            this.r_normal.Text = "Normal";
            this.r_normal.UseVisualStyleBackColor = true;
            // 
            // printMatriz
            // 
            this.printMatriz.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printMatriz_PrintPage);
            // 
            // printModoTexto
            // 
            this.printModoTexto.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoTexto_PrintPage);
            // 
            // formReporteCatalogoProductosFiltro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(427, 356);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "formReporteCatalogoProductosFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filtro";
            this.Load += new System.EventHandler(this.formReporteCatalogoProductosFiltro_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.RadioButton r_incluya;
        private System.Windows.Forms.RadioButton r_no_inicie;
        private System.Windows.Forms.RadioButton r_inicie;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_clasificacion;
        private System.Windows.Forms.TextBox t_marca;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cb_grupo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton r_tira;
        private System.Windows.Forms.RadioButton r_normal;
        private System.Drawing.Printing.PrintDocument printMatriz;
        private System.Windows.Forms.CheckBox ch_existencia;
        private System.Drawing.Printing.PrintDocument printModoTexto;
    }
}
