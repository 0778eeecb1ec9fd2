namespace TeldaLor
{
    partial class formReporteCorteCajaFiltro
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_turno = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_caja = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ch_articulos = new System.Windows.Forms.CheckBox();
            this.r_tasaiva = new System.Windows.Forms.RadioButton();
            this.r_grupo = new System.Windows.Forms.RadioButton();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_turno);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.t_caja);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_fecha);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(17, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // t_turno
            // 
            this.t_turno.Location = new System.Drawing.Point(130, 85);
            this.t_turno.Name = "t_turno";
            this.t_turno.Size = new System.Drawing.Size(50, 23);
            this.t_turno.TabIndex = 5;
            this.t_turno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_turno_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Turno";
            // 
            // t_caja
            // 
            this.t_caja.Location = new System.Drawing.Point(130, 54);
            this.t_caja.Name = "t_caja";
            this.t_caja.Size = new System.Drawing.Size(50, 23);
            this.t_caja.TabIndex = 3;
            this.t_caja.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_caja_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Caja";
            // 
            // t_fecha
            // 
            this.t_fecha.Location = new System.Drawing.Point(130, 23);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(112, 23);
            this.t_fecha.TabIndex = 1;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fecha";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ch_articulos);
            this.groupBox2.Controls.Add(this.r_tasaiva);
            this.groupBox2.Controls.Add(this.r_grupo);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(17, 140);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(357, 85);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ventas";
            // 
            // ch_articulos
            // 
            this.ch_articulos.AutoSize = true;
            this.ch_articulos.Location = new System.Drawing.Point(30, 53);
            this.ch_articulos.Name = "ch_articulos";
            this.ch_articulos.Size = new System.Drawing.Size(192, 20);
            this.ch_articulos.TabIndex = 2;
            this.ch_articulos.Text = "Incluir artículos vendidos";
            this.ch_articulos.UseVisualStyleBackColor = true;
            // 
            // r_tasaiva
            // 
            this.r_tasaiva.AutoSize = true;
            this.r_tasaiva.Location = new System.Drawing.Point(190, 24);
            this.r_tasaiva.Name = "r_tasaiva";
            this.r_tasaiva.Size = new System.Drawing.Size(139, 20);
            this.r_tasaiva.TabIndex = 1;
            this.r_tasaiva.TabStop = true;
            this.r_tasaiva.Text = "Por tasa de IVA";
            this.r_tasaiva.UseVisualStyleBackColor = true;
            // 
            // r_grupo
            // 
            this.r_grupo.AutoSize = true;
            this.r_grupo.Location = new System.Drawing.Point(30, 24);
            this.r_grupo.Name = "r_grupo";
            this.r_grupo.Size = new System.Drawing.Size(89, 20);
            this.r_grupo.TabIndex = 0;
            this.r_grupo.TabStop = true;
            this.r_grupo.Text = "Por grupo";
            this.r_grupo.UseVisualStyleBackColor = true;
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_imprimir.Location = new System.Drawing.Point(90, 237);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(75, 37);
            this.b_imprimir.TabIndex = 2;
            this.b_imprimir.Text = "Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cancelar.Location = new System.Drawing.Point(226, 237);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 37);
            this.b_cancelar.TabIndex = 3;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formReporteCorteCajaFiltro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(391, 286);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "formReporteCorteCajaFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Corte de caja";
            this.Load += new System.EventHandler(this.formReporteCorteCajaFiltro_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_turno;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_caja;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_fecha;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ch_articulos;
        private System.Windows.Forms.RadioButton r_tasaiva;
        private System.Windows.Forms.RadioButton r_grupo;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Button b_cancelar;
    }
}
