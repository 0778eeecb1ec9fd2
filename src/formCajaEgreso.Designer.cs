namespace TeldaLor
{
    partial class formCajaEgreso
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
            this.l_turno = new System.Windows.Forms.Label();
            this.c_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_concepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_importe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_egresos = new System.Windows.Forms.DataGridView();
            this.l_total = new System.Windows.Forms.Label();
            this.t_total = new System.Windows.Forms.TextBox();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_eliminar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_egresos)).BeginInit();
            this.SuspendLayout();
            // 
            // l_turno
            // 
            this.l_turno.AutoSize = true;
            this.l_turno.Font = new System.Drawing.Font("Arial", 10F);
            this.l_turno.Location = new System.Drawing.Point(20, 15);
            this.l_turno.Name = "l_turno";
            this.l_turno.Size = new System.Drawing.Size(400, 16);
            this.l_turno.TabIndex = 1;
            this.l_turno.Text = "";
            // 
            // c_id
            // 
            this.c_id.HeaderText = "Id";
            this.c_id.Name = "c_id";
            this.c_id.ReadOnly = true;
            this.c_id.Visible = false;
            // 
            // c_concepto
            // 
            this.c_concepto.HeaderText = "Concepto";
            this.c_concepto.Name = "c_concepto";
            this.c_concepto.ReadOnly = true;
            this.c_concepto.Width = 420;
            // 
            // c_importe
            // 
            this.c_importe.HeaderText = "Importe";
            this.c_importe.Name = "c_importe";
            this.c_importe.ReadOnly = true;
            this.c_importe.Width = 120;
            // 
            // dgv_egresos
            // 
            this.dgv_egresos.AllowUserToAddRows = false;
            this.dgv_egresos.AllowUserToDeleteRows = false;
            this.dgv_egresos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_egresos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c_id,
            this.c_concepto,
            this.c_importe});
            this.dgv_egresos.Font = new System.Drawing.Font("Arial", 10F);
            this.dgv_egresos.Location = new System.Drawing.Point(20, 40);
            this.dgv_egresos.MultiSelect = false;
            this.dgv_egresos.Name = "dgv_egresos";
            this.dgv_egresos.ReadOnly = true;
            this.dgv_egresos.RowHeadersVisible = false;
            this.dgv_egresos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_egresos.Size = new System.Drawing.Size(570, 280);
            this.dgv_egresos.TabIndex = 2;
            this.dgv_egresos.DoubleClick += new System.EventHandler(this.dgv_egresos_DoubleClick);
            // 
            // l_total
            // 
            this.l_total.AutoSize = true;
            this.l_total.Font = new System.Drawing.Font("Arial", 10F);
            this.l_total.Location = new System.Drawing.Point(400, 333);
            this.l_total.Name = "l_total";
            this.l_total.Size = new System.Drawing.Size(38, 16);
            this.l_total.TabIndex = 3;
            this.l_total.Text = "Total";
            // 
            // t_total
            // 
            this.t_total.Font = new System.Drawing.Font("Arial", 10F);
            this.t_total.Location = new System.Drawing.Point(450, 330);
            this.t_total.Name = "t_total";
            this.t_total.ReadOnly = true;
            this.t_total.Size = new System.Drawing.Size(140, 23);
            this.t_total.TabIndex = 4;
            this.t_total.TabStop = false;
            this.t_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // b_agregar
            // 
            this.b_agregar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_agregar.Location = new System.Drawing.Point(20, 370);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(100, 38);
            this.b_agregar.TabIndex = 5;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_modificar.Location = new System.Drawing.Point(140, 370);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(100, 38);
            this.b_modificar.TabIndex = 6;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_eliminar
            // 
            this.b_eliminar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_eliminar.Location = new System.Drawing.Point(260, 370);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new System.Drawing.Size(100, 38);
            this.b_eliminar.TabIndex = 7;
            this.b_eliminar.Text = "&Eliminar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new System.EventHandler(this.b_eliminar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(490, 370);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(100, 38);
            this.b_salir.TabIndex = 8;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formCajaEgreso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(610, 425);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_eliminar);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.t_total);
            this.Controls.Add(this.l_total);
            this.Controls.Add(this.dgv_egresos);
            this.Controls.Add(this.l_turno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formCajaEgreso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Egresos";
            this.Load += new System.EventHandler(this.formCajaEgreso_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_egresos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_turno;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_concepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_importe;
        private System.Windows.Forms.DataGridView dgv_egresos;
        private System.Windows.Forms.Label l_total;
        private System.Windows.Forms.TextBox t_total;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_eliminar;
        private System.Windows.Forms.Button b_salir;
    }
}
