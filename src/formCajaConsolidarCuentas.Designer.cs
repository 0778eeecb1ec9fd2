namespace TeldaLor
{
    partial class formCajaConsolidarCuentas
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
            this.l_mesa_proveniente = new System.Windows.Forms.Label();
            this.t_mesa_proveniente = new System.Windows.Forms.TextBox();
            this.l_mesa_destino = new System.Windows.Forms.Label();
            this.c_mesa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_descripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_personas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_mesas = new System.Windows.Forms.DataGridView();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_mesas)).BeginInit();
            this.SuspendLayout();
            // 
            // l_mesa_proveniente
            // 
            this.l_mesa_proveniente.AutoSize = true;
            this.l_mesa_proveniente.Font = new System.Drawing.Font("Arial", 10F);
            this.l_mesa_proveniente.Location = new System.Drawing.Point(20, 18);
            this.l_mesa_proveniente.Name = "l_mesa_proveniente";
            this.l_mesa_proveniente.Size = new System.Drawing.Size(38, 16);
            this.l_mesa_proveniente.TabIndex = 1;
            this.l_mesa_proveniente.Text = "Mesa";
            // 
            // t_mesa_proveniente
            // 
            this.t_mesa_proveniente.Font = new System.Drawing.Font("Arial", 10F);
            this.t_mesa_proveniente.Location = new System.Drawing.Point(180, 15);
            this.t_mesa_proveniente.Name = "t_mesa_proveniente";
            this.t_mesa_proveniente.ReadOnly = true;
            this.t_mesa_proveniente.Size = new System.Drawing.Size(100, 23);
            this.t_mesa_proveniente.TabIndex = 2;
            this.t_mesa_proveniente.TabStop = false;
            // 
            // l_mesa_destino
            // 
            this.l_mesa_destino.AutoSize = true;
            this.l_mesa_destino.Font = new System.Drawing.Font("Arial", 10F);
            this.l_mesa_destino.Location = new System.Drawing.Point(20, 50);
            this.l_mesa_destino.Name = "l_mesa_destino";
            this.l_mesa_destino.Size = new System.Drawing.Size(180, 16);
            this.l_mesa_destino.TabIndex = 3;
            this.l_mesa_destino.Text = "Cargar la cuenta a la mesa";
            // 
            // c_mesa
            // 
            this.c_mesa.HeaderText = "Mesa";
            this.c_mesa.Name = "c_mesa";
            this.c_mesa.ReadOnly = true;
            this.c_mesa.Width = 80;
            // 
            // c_descripcion
            // 
            this.c_descripcion.HeaderText = "Descripción";
            this.c_descripcion.Name = "c_descripcion";
            this.c_descripcion.ReadOnly = true;
            this.c_descripcion.Width = 220;
            // 
            // c_personas
            // 
            this.c_personas.HeaderText = "Personas";
            this.c_personas.Name = "c_personas";
            this.c_personas.ReadOnly = true;
            this.c_personas.Width = 80;
            // 
            // dgv_mesas
            // 
            this.dgv_mesas.AllowUserToAddRows = false;
            this.dgv_mesas.AllowUserToDeleteRows = false;
            this.dgv_mesas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_mesas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c_mesa,
            this.c_descripcion,
            this.c_personas});
            this.dgv_mesas.Font = new System.Drawing.Font("Arial", 10F);
            this.dgv_mesas.Location = new System.Drawing.Point(20, 75);
            this.dgv_mesas.MultiSelect = false;
            this.dgv_mesas.Name = "dgv_mesas";
            this.dgv_mesas.ReadOnly = true;
            this.dgv_mesas.RowHeadersVisible = false;
            this.dgv_mesas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_mesas.Size = new System.Drawing.Size(420, 220);
            this.dgv_mesas.TabIndex = 4;
            this.dgv_mesas.DoubleClick += new System.EventHandler(this.dgv_mesas_DoubleClick);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(100, 310);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(100, 38);
            this.b_aceptar.TabIndex = 5;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(260, 310);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(100, 38);
            this.b_cancelar.TabIndex = 6;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formCajaConsolidarCuentas
            // 
            this.AcceptButton = this.b_aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.dgv_mesas);
            this.Controls.Add(this.l_mesa_destino);
            this.Controls.Add(this.t_mesa_proveniente);
            this.Controls.Add(this.l_mesa_proveniente);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formCajaConsolidarCuentas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consolidar cuentas";
            this.Load += new System.EventHandler(this.formCajaConsolidarCuentas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_mesas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_mesa_proveniente;
        private System.Windows.Forms.TextBox t_mesa_proveniente;
        private System.Windows.Forms.Label l_mesa_destino;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_mesa;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_descripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_personas;
        private System.Windows.Forms.DataGridView dgv_mesas;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
