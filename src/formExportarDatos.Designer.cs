namespace TeldaLor
{
    partial class formExportarDatos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.b_ningunoherramientas = new System.Windows.Forms.Button();
            this.b_todosherramientas = new System.Windows.Forms.Button();
            this.GridExportar = new System.Windows.Forms.DataGridView();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_exportar = new System.Windows.Forms.Button();
            this.t_tarjeta = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.t_medioexterno = new System.Windows.Forms.TextBox();
            this.b_medioexterno = new System.Windows.Forms.Button();
            this.o_bluetooth = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridExportar)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.b_ningunoherramientas);
            this.groupBox1.Controls.Add(this.b_todosherramientas);
            this.groupBox1.Controls.Add(this.GridExportar);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(567, 336);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rutas a exportar";
            // 
            // b_ningunoherramientas
            // 
            this.b_ningunoherramientas.Location = new System.Drawing.Point(87, 306);
            this.b_ningunoherramientas.Name = "b_ningunoherramientas";
            this.b_ningunoherramientas.Size = new System.Drawing.Size(75, 23);
            this.b_ningunoherramientas.TabIndex = 66;
            this.b_ningunoherramientas.Text = "Ninguna";
            this.b_ningunoherramientas.UseVisualStyleBackColor = true;
            this.b_ningunoherramientas.Click += new System.EventHandler(this.b_ningunoherramientas_Click);
            // 
            // b_todosherramientas
            // 
            this.b_todosherramientas.Location = new System.Drawing.Point(6, 306);
            this.b_todosherramientas.Name = "b_todosherramientas";
            this.b_todosherramientas.Size = new System.Drawing.Size(75, 23);
            this.b_todosherramientas.TabIndex = 65;
            this.b_todosherramientas.Text = "Todas";
            this.b_todosherramientas.UseVisualStyleBackColor = true;
            this.b_todosherramientas.Click += new System.EventHandler(this.b_todosherramientas_Click);
            // 
            // GridExportar
            // 
            this.GridExportar.AllowUserToAddRows = false;
            this.GridExportar.AllowUserToDeleteRows = false;
            this.GridExportar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridExportar.Location = new System.Drawing.Point(6, 19);
            this.GridExportar.MultiSelect = false;
            this.GridExportar.Name = "GridExportar";
            this.GridExportar.ReadOnly = true;
            this.GridExportar.RowHeadersWidth = 20;
            this.GridExportar.Size = new System.Drawing.Size(555, 281);
            this.GridExportar.TabIndex = 9;
            this.GridExportar.DoubleClick += new System.EventHandler(this.GridExportar_DoubleClick);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(392, 459);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(105, 21);
            this.b_salir.TabIndex = 6;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_exportar
            // 
            this.b_exportar.Location = new System.Drawing.Point(124, 459);
            this.b_exportar.Name = "b_exportar";
            this.b_exportar.Size = new System.Drawing.Size(95, 21);
            this.b_exportar.TabIndex = 5;
            this.b_exportar.Text = "Exportar";
            this.b_exportar.UseVisualStyleBackColor = true;
            this.b_exportar.Click += new System.EventHandler(this.b_exportar_Click);
            // 
            // t_tarjeta
            // 
            this.t_tarjeta.Enabled = false;
            this.t_tarjeta.Location = new System.Drawing.Point(11, 418);
            this.t_tarjeta.Name = "t_tarjeta";
            this.t_tarjeta.Size = new System.Drawing.Size(568, 20);
            this.t_tarjeta.TabIndex = 15;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(11, 399);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(568, 13);
            this.progressBar1.TabIndex = 14;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.t_medioexterno);
            this.groupBox6.Controls.Add(this.b_medioexterno);
            this.groupBox6.ForeColor = System.Drawing.Color.Black;
            this.groupBox6.Location = new System.Drawing.Point(12, 347);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(567, 46);
            this.groupBox6.TabIndex = 13;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Medio externo:";
            // 
            // t_medioexterno
            // 
            this.t_medioexterno.Enabled = false;
            this.t_medioexterno.Location = new System.Drawing.Point(6, 17);
            this.t_medioexterno.Name = "t_medioexterno";
            this.t_medioexterno.Size = new System.Drawing.Size(523, 20);
            this.t_medioexterno.TabIndex = 5;
            // 
            // b_medioexterno
            // 
            this.b_medioexterno.ForeColor = System.Drawing.Color.Black;
            this.b_medioexterno.Location = new System.Drawing.Point(535, 15);
            this.b_medioexterno.Name = "b_medioexterno";
            this.b_medioexterno.Size = new System.Drawing.Size(26, 23);
            this.b_medioexterno.TabIndex = 4;
            this.b_medioexterno.Text = "...";
            this.b_medioexterno.UseVisualStyleBackColor = true;
            this.b_medioexterno.Click += new System.EventHandler(this.b_medioexterno_Click);
            // 
            // o_bluetooth
            // 
            this.o_bluetooth.AutoSize = true;
            this.o_bluetooth.Location = new System.Drawing.Point(225, 462);
            this.o_bluetooth.Name = "o_bluetooth";
            this.o_bluetooth.Size = new System.Drawing.Size(71, 17);
            this.o_bluetooth.TabIndex = 16;
            this.o_bluetooth.Text = "Bluetooth";
            this.o_bluetooth.UseVisualStyleBackColor = true;
            // 
            // formExportarDatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(591, 500);
            this.ControlBox = false;
            this.Controls.Add(this.o_bluetooth);
            this.Controls.Add(this.t_tarjeta);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_exportar);
            this.Controls.Add(this.groupBox1);
            this.Name = "formExportarDatos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exportar datos";
            this.Load += new System.EventHandler(this.formExportarDatos_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridExportar)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView GridExportar;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_exportar;
        private System.Windows.Forms.Button b_ningunoherramientas;
        private System.Windows.Forms.Button b_todosherramientas;
        private System.Windows.Forms.TextBox t_tarjeta;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox t_medioexterno;
        private System.Windows.Forms.Button b_medioexterno;
        private System.Windows.Forms.CheckBox o_bluetooth;
    }
}
