namespace TeldaLor
{
    partial class formPagosProveedoresLista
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
            this.label1 = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.t_nombre = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_folios = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_referencia = new System.Windows.Forms.TextBox();
            this.dgv_abonos = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.t_saldo = new System.Windows.Forms.TextBox();
            this.t_cobrado = new System.Windows.Forms.TextBox();
            this.t_importe = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_borrar = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            this.printMatriz40 = new System.Drawing.Printing.PrintDocument();
            this.printModoTexto = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_abonos)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(21, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Proveedor";
            // 
            // t_clave
            // 
            this.t_clave.Enabled = false;
            this.t_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.t_clave.Location = new System.Drawing.Point(93, 15);
            this.t_clave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(83, 23);
            this.t_clave.TabIndex = 1;
            // 
            // t_nombre
            // 
            this.t_nombre.Enabled = false;
            this.t_nombre.Font = new System.Drawing.Font("Arial", 10F);
            this.t_nombre.Location = new System.Drawing.Point(184, 15);
            this.t_nombre.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(583, 23);
            this.t_nombre.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(52, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Folio";
            // 
            // cb_folios
            // 
            this.cb_folios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_folios.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_folios.FormattingEnabled = true;
            this.cb_folios.Location = new System.Drawing.Point(93, 48);
            this.cb_folios.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_folios.Name = "cb_folios";
            this.cb_folios.Size = new System.Drawing.Size(193, 24);
            this.cb_folios.TabIndex = 4;
            this.cb_folios.SelectedIndexChanged += new System.EventHandler(this.cb_folios_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(304, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Referencia";
            // 
            // t_referencia
            // 
            this.t_referencia.Enabled = false;
            this.t_referencia.Font = new System.Drawing.Font("Arial", 10F);
            this.t_referencia.Location = new System.Drawing.Point(380, 48);
            this.t_referencia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_referencia.Name = "t_referencia";
            this.t_referencia.Size = new System.Drawing.Size(153, 23);
            this.t_referencia.TabIndex = 6;
            // 
            // dgv_abonos
            // 
            this.dgv_abonos.AllowUserToAddRows = false;
            this.dgv_abonos.AllowUserToDeleteRows = false;
            this.dgv_abonos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_abonos.Location = new System.Drawing.Point(24, 95);
            this.dgv_abonos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv_abonos.MultiSelect = false;
            this.dgv_abonos.Name = "dgv_abonos";
            this.dgv_abonos.ReadOnly = true;
            this.dgv_abonos.RowHeadersVisible = false;
            this.dgv_abonos.Size = new System.Drawing.Size(519, 212);
            this.dgv_abonos.TabIndex = 7;
            this.dgv_abonos.DoubleClick += new System.EventHandler(this.dgv_abonos_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.t_saldo);
            this.groupBox1.Controls.Add(this.t_cobrado);
            this.groupBox1.Controls.Add(this.t_importe);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(551, 95);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(217, 146);
            this.groupBox1.TabIndex = 152;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 10F);
            this.label5.Location = new System.Drawing.Point(7, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "Saldo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F);
            this.label4.Location = new System.Drawing.Point(7, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Pagado";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 10F);
            this.label6.Location = new System.Drawing.Point(7, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 16);
            this.label6.TabIndex = 3;
            this.label6.Text = "Importe";
            // 
            // t_saldo
            // 
            this.t_saldo.Enabled = false;
            this.t_saldo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_saldo.Location = new System.Drawing.Point(83, 105);
            this.t_saldo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_saldo.Name = "t_saldo";
            this.t_saldo.Size = new System.Drawing.Size(116, 23);
            this.t_saldo.TabIndex = 2;
            this.t_saldo.Text = "0.00";
            this.t_saldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // t_cobrado
            // 
            this.t_cobrado.Enabled = false;
            this.t_cobrado.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cobrado.Location = new System.Drawing.Point(83, 57);
            this.t_cobrado.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cobrado.Name = "t_cobrado";
            this.t_cobrado.Size = new System.Drawing.Size(116, 23);
            this.t_cobrado.TabIndex = 1;
            this.t_cobrado.Text = "0.00";
            this.t_cobrado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // t_importe
            // 
            this.t_importe.Enabled = false;
            this.t_importe.Font = new System.Drawing.Font("Arial", 10F);
            this.t_importe.Location = new System.Drawing.Point(83, 23);
            this.t_importe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_importe.Name = "t_importe";
            this.t_importe.Size = new System.Drawing.Size(116, 23);
            this.t_importe.TabIndex = 0;
            this.t_importe.Text = "0.00";
            this.t_importe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 10F);
            this.label7.Location = new System.Drawing.Point(7, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(224, 16);
            this.label7.TabIndex = 6;
            this.label7.Text = "___________________________";
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(674, 321);
            this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(93, 34);
            this.b_salir.TabIndex = 161;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_imprimir.Location = new System.Drawing.Point(303, 321);
            this.b_imprimir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(87, 34);
            this.b_imprimir.TabIndex = 160;
            this.b_imprimir.Text = "Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_modificar.Location = new System.Drawing.Point(117, 321);
            this.b_modificar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(87, 34);
            this.b_modificar.TabIndex = 159;
            this.b_modificar.Text = "Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_borrar
            // 
            this.b_borrar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_borrar.Location = new System.Drawing.Point(210, 321);
            this.b_borrar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_borrar.Name = "b_borrar";
            this.b_borrar.Size = new System.Drawing.Size(87, 34);
            this.b_borrar.TabIndex = 158;
            this.b_borrar.Text = "Borrar";
            this.b_borrar.UseVisualStyleBackColor = true;
            this.b_borrar.Click += new System.EventHandler(this.b_borrar_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_agregar.Location = new System.Drawing.Point(24, 321);
            this.b_agregar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(87, 34);
            this.b_agregar.TabIndex = 157;
            this.b_agregar.Text = "Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // printMatriz40
            // 
            this.printMatriz40.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printMatriz40_PrintPage);
            // 
            // printModoTexto
            // 
            this.printModoTexto.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoTexto_PrintPage);
            // 
            // formPagosProveedoresLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(807, 374);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_borrar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgv_abonos);
            this.Controls.Add(this.t_referencia);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_folios);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_nombre);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formPagosProveedoresLista";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Abonos a proveedores";
            this.Load += new System.EventHandler(this.formPagosProveedoresLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_abonos)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.TextBox t_nombre;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_folios;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_referencia;
        private System.Windows.Forms.DataGridView dgv_abonos;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox t_saldo;
        private System.Windows.Forms.TextBox t_cobrado;
        private System.Windows.Forms.TextBox t_importe;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_borrar;
        private System.Windows.Forms.Button b_agregar;
        private System.Drawing.Printing.PrintDocument printMatriz40;
        private System.Drawing.Printing.PrintDocument printModoTexto;
    }
}
