namespace TeldaLor
{
    partial class formHerramientasCancelcarVenta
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
            this.dtp_fecha = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.t_folio = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_serie = new System.Windows.Forms.ComboBox();
            this.b_buscar = new System.Windows.Forms.Button();
            this.dgv_ventas = new System.Windows.Forms.DataGridView();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ventas)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fecha:";
            // 
            // dtp_fecha
            // 
            this.dtp_fecha.CustomFormat = "dd/MM/yyyy";
            this.dtp_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.dtp_fecha.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_fecha.Location = new System.Drawing.Point(64, 13);
            this.dtp_fecha.Name = "dtp_fecha";
            this.dtp_fecha.Size = new System.Drawing.Size(115, 23);
            this.dtp_fecha.TabIndex = 1;
            this.dtp_fecha.ValueChanged += new System.EventHandler(this.dtp_fecha_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(200, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Folio:";
            // 
            // t_folio
            // 
            this.t_folio.Font = new System.Drawing.Font("Arial", 10F);
            this.t_folio.Location = new System.Drawing.Point(245, 13);
            this.t_folio.Name = "t_folio";
            this.t_folio.Size = new System.Drawing.Size(90, 23);
            this.t_folio.TabIndex = 3;
            this.t_folio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_folio_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(345, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Serie:";
            // 
            // cb_serie
            // 
            this.cb_serie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_serie.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_serie.Location = new System.Drawing.Point(392, 13);
            this.cb_serie.Name = "cb_serie";
            this.cb_serie.Size = new System.Drawing.Size(55, 24);
            this.cb_serie.TabIndex = 5;
            // 
            // b_buscar
            // 
            this.b_buscar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_buscar.Location = new System.Drawing.Point(460, 11);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(90, 27);
            this.b_buscar.TabIndex = 6;
            this.b_buscar.Text = "&Buscar";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // dgv_ventas
            // 
            this.dgv_ventas.AllowUserToAddRows = false;
            this.dgv_ventas.AllowUserToDeleteRows = false;
            this.dgv_ventas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ventas.Location = new System.Drawing.Point(15, 48);
            this.dgv_ventas.MultiSelect = false;
            this.dgv_ventas.Name = "dgv_ventas";
            this.dgv_ventas.ReadOnly = true;
            this.dgv_ventas.RowHeadersVisible = false;
            this.dgv_ventas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ventas.Size = new System.Drawing.Size(570, 260);
            this.dgv_ventas.TabIndex = 7;
            this.dgv_ventas.DoubleClick += new System.EventHandler(this.dgv_ventas_DoubleClick);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(150, 320);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(140, 36);
            this.b_cancelar.TabIndex = 8;
            this.b_cancelar.Text = "&Cancelar venta";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(310, 320);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(140, 36);
            this.b_salir.TabIndex = 9;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formHerramientasCancelcarVenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(600, 368);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.dgv_ventas);
            this.Controls.Add(this.b_buscar);
            this.Controls.Add(this.cb_serie);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.t_folio);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp_fecha);
            this.Controls.Add(this.label1);
            this.Name = "formHerramientasCancelcarVenta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cancelar venta";
            this.Load += new System.EventHandler(this.formHerramientasCancelcarVenta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ventas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtp_fecha;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_folio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_serie;
        private System.Windows.Forms.Button b_buscar;
        private System.Windows.Forms.DataGridView dgv_ventas;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_salir;
    }
}
