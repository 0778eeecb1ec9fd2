namespace TeldaLor
{
    partial class formInventarioTraspasos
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
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.t_registros = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_eliminar = new System.Windows.Forms.Button();
            this.b_nueva_compra = new System.Windows.Forms.Button();
            this.l_informacion = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_hoy = new System.Windows.Forms.TabPage();
            this.dgv_traspasos_hoy = new System.Windows.Forms.DataGridView();
            this.tab_mes = new System.Windows.Forms.TabPage();
            this.dgv_traspasos_mes = new System.Windows.Forms.DataGridView();
            this.cb_mes = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_anio = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tab_hoy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_traspasos_hoy)).BeginInit();
            this.tab_mes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_traspasos_mes)).BeginInit();
            this.SuspendLayout();
            // 
            // b_modificar
            // 
            this.b_modificar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_modificar.Location = new System.Drawing.Point(93, 405);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(91, 34);
            this.b_modificar.TabIndex = 22;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(551, 434);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 34);
            this.b_salir.TabIndex = 21;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // t_registros
            // 
            this.t_registros.Enabled = false;
            this.t_registros.Font = new System.Drawing.Font("Arial", 10F);
            this.t_registros.Location = new System.Drawing.Point(551, 405);
            this.t_registros.Name = "t_registros";
            this.t_registros.Size = new System.Drawing.Size(75, 23);
            this.t_registros.TabIndex = 20;
            this.t_registros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(477, 408);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Registros";
            // 
            // b_eliminar
            // 
            this.b_eliminar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_eliminar.Location = new System.Drawing.Point(188, 405);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new System.Drawing.Size(91, 34);
            this.b_eliminar.TabIndex = 18;
            this.b_eliminar.Text = "&Borrar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new System.EventHandler(this.b_eliminar_Click);
            // 
            // b_nueva_compra
            // 
            this.b_nueva_compra.Font = new System.Drawing.Font("Arial", 10F);
            this.b_nueva_compra.Location = new System.Drawing.Point(12, 405);
            this.b_nueva_compra.Name = "b_nueva_compra";
            this.b_nueva_compra.Size = new System.Drawing.Size(75, 34);
            this.b_nueva_compra.TabIndex = 17;
            this.b_nueva_compra.Text = "&Agregar";
            this.b_nueva_compra.UseVisualStyleBackColor = true;
            this.b_nueva_compra.Click += new System.EventHandler(this.b_nueva_compra_Click);
            // 
            // l_informacion
            // 
            this.l_informacion.AutoSize = true;
            this.l_informacion.Font = new System.Drawing.Font("Times New Roman", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_informacion.Location = new System.Drawing.Point(489, 9);
            this.l_informacion.Name = "l_informacion";
            this.l_informacion.Size = new System.Drawing.Size(137, 36);
            this.l_informacion.TabIndex = 16;
            this.l_informacion.Text = "Traspasos";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_hoy);
            this.tabControl1.Controls.Add(this.tab_mes);
            this.tabControl1.Font = new System.Drawing.Font("Arial", 10F);
            this.tabControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabControl1.Location = new System.Drawing.Point(12, 55);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(614, 344);
            this.tabControl1.TabIndex = 15;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_hoy
            // 
            this.tab_hoy.BackColor = System.Drawing.SystemColors.Control;
            this.tab_hoy.Controls.Add(this.dgv_traspasos_hoy);
            this.tab_hoy.Location = new System.Drawing.Point(4, 25);
            this.tab_hoy.Name = "tab_hoy";
            this.tab_hoy.Padding = new System.Windows.Forms.Padding(3);
            this.tab_hoy.Size = new System.Drawing.Size(606, 315);
            this.tab_hoy.TabIndex = 0;
            this.tab_hoy.Text = "De hoy";
            // 
            // dgv_traspasos_hoy
            // 
            this.dgv_traspasos_hoy.AllowUserToAddRows = false;
            this.dgv_traspasos_hoy.AllowUserToDeleteRows = false;
            this.dgv_traspasos_hoy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_traspasos_hoy.Location = new System.Drawing.Point(6, 18);
            this.dgv_traspasos_hoy.MultiSelect = false;
            this.dgv_traspasos_hoy.Name = "dgv_traspasos_hoy";
            this.dgv_traspasos_hoy.ReadOnly = true;
            this.dgv_traspasos_hoy.Size = new System.Drawing.Size(594, 294);
            this.dgv_traspasos_hoy.TabIndex = 0;
            this.dgv_traspasos_hoy.DoubleClick += new System.EventHandler(this.dgv_traspasos_hoy_DoubleClick);
            // 
            // tab_mes
            // 
            this.tab_mes.BackColor = System.Drawing.SystemColors.Control;
            this.tab_mes.Controls.Add(this.dgv_traspasos_mes);
            this.tab_mes.Controls.Add(this.cb_mes);
            this.tab_mes.Controls.Add(this.label5);
            this.tab_mes.Controls.Add(this.cb_anio);
            this.tab_mes.Controls.Add(this.label3);
            this.tab_mes.Location = new System.Drawing.Point(4, 25);
            this.tab_mes.Name = "tab_mes";
            this.tab_mes.Size = new System.Drawing.Size(606, 315);
            this.tab_mes.TabIndex = 2;
            this.tab_mes.Text = "Del mes";
            // 
            // dgv_traspasos_mes
            // 
            this.dgv_traspasos_mes.AllowUserToAddRows = false;
            this.dgv_traspasos_mes.AllowUserToDeleteRows = false;
            this.dgv_traspasos_mes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_traspasos_mes.Location = new System.Drawing.Point(6, 46);
            this.dgv_traspasos_mes.MultiSelect = false;
            this.dgv_traspasos_mes.Name = "dgv_traspasos_mes";
            this.dgv_traspasos_mes.ReadOnly = true;
            this.dgv_traspasos_mes.Size = new System.Drawing.Size(594, 266);
            this.dgv_traspasos_mes.TabIndex = 11;
            // 
            // cb_mes
            // 
            this.cb_mes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_mes.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_mes.FormattingEnabled = true;
            this.cb_mes.Location = new System.Drawing.Point(220, 15);
            this.cb_mes.Name = "cb_mes";
            this.cb_mes.Size = new System.Drawing.Size(149, 24);
            this.cb_mes.TabIndex = 10;
            this.cb_mes.SelectedIndexChanged += new System.EventHandler(this.cb_mes_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 10F);
            this.label5.Location = new System.Drawing.Point(173, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "Mes";
            // 
            // cb_anio
            // 
            this.cb_anio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_anio.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_anio.FormattingEnabled = true;
            this.cb_anio.Location = new System.Drawing.Point(65, 15);
            this.cb_anio.Name = "cb_anio";
            this.cb_anio.Size = new System.Drawing.Size(63, 24);
            this.cb_anio.TabIndex = 8;
            this.cb_anio.SelectedIndexChanged += new System.EventHandler(this.cb_anio_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(18, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Año";
            // 
            // formInventarioTraspasos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(649, 475);
            this.ControlBox = false;
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.t_registros);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.b_eliminar);
            this.Controls.Add(this.b_nueva_compra);
            this.Controls.Add(this.l_informacion);
            this.Controls.Add(this.tabControl1);
            this.Name = "formInventarioTraspasos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Traspasos";
            this.Load += new System.EventHandler(this.formInventarioTraspasos_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_hoy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_traspasos_hoy)).EndInit();
            this.tab_mes.ResumeLayout(false);
            this.tab_mes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_traspasos_mes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.TextBox t_registros;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_eliminar;
        private System.Windows.Forms.Button b_nueva_compra;
        private System.Windows.Forms.Label l_informacion;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_hoy;
        private System.Windows.Forms.DataGridView dgv_traspasos_hoy;
        private System.Windows.Forms.TabPage tab_mes;
        private System.Windows.Forms.DataGridView dgv_traspasos_mes;
        private System.Windows.Forms.ComboBox cb_mes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cb_anio;
        private System.Windows.Forms.Label label3;
    }
}
