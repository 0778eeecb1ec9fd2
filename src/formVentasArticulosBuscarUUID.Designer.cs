namespace TeldaLor
{
    partial class formVentasArticulosBuscarUUID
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.l_folio = new System.Windows.Forms.Label();
            this.t_folio = new System.Windows.Forms.TextBox();
            this.l_serie = new System.Windows.Forms.Label();
            this.t_serie = new System.Windows.Forms.TextBox();
            this.b_buscar = new System.Windows.Forms.Button();
            this.l_uuid = new System.Windows.Forms.Label();
            this.t_uuid = new System.Windows.Forms.TextBox();
            this.l_cliente = new System.Windows.Forms.Label();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_folio
            // 
            this.l_folio.AutoSize = true;
            this.l_folio.Location = new System.Drawing.Point(14, 18);
            this.l_folio.Name = "l_folio";
            this.l_folio.Size = new System.Drawing.Size(60, 18);
            this.l_folio.TabIndex = 0;
            this.l_folio.Text = "Folio";
            // 
            // t_folio
            // 
            this.t_folio.Location = new System.Drawing.Point(70, 15);
            this.t_folio.Name = "t_folio";
            this.t_folio.Size = new System.Drawing.Size(90, 23);
            this.t_folio.TabIndex = 1;
            this.t_folio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_folio_KeyPress);
            // 
            // l_serie
            // 
            this.l_serie.AutoSize = true;
            this.l_serie.Location = new System.Drawing.Point(170, 18);
            this.l_serie.Name = "l_serie";
            this.l_serie.Size = new System.Drawing.Size(45, 18);
            this.l_serie.TabIndex = 2;
            this.l_serie.Text = "Serie";
            // 
            // t_serie
            // 
            this.t_serie.Location = new System.Drawing.Point(220, 15);
            this.t_serie.Name = "t_serie";
            this.t_serie.Size = new System.Drawing.Size(60, 23);
            this.t_serie.TabIndex = 3;
            this.t_serie.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // b_buscar
            // 
            this.b_buscar.Location = new System.Drawing.Point(290, 13);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(90, 27);
            this.b_buscar.TabIndex = 4;
            this.b_buscar.Text = "&Buscar";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // l_uuid
            // 
            this.l_uuid.AutoSize = true;
            this.l_uuid.Location = new System.Drawing.Point(14, 54);
            this.l_uuid.Name = "l_uuid";
            this.l_uuid.Size = new System.Drawing.Size(60, 18);
            this.l_uuid.TabIndex = 5;
            this.l_uuid.Text = "UUID";
            // 
            // t_uuid
            // 
            this.t_uuid.Location = new System.Drawing.Point(70, 51);
            this.t_uuid.Name = "t_uuid";
            this.t_uuid.Size = new System.Drawing.Size(310, 23);
            this.t_uuid.TabIndex = 6;
            this.t_uuid.ReadOnly = true;
            // 
            // l_cliente
            // 
            this.l_cliente.AutoSize = true;
            this.l_cliente.Location = new System.Drawing.Point(70, 80);
            this.l_cliente.Name = "l_cliente";
            this.l_cliente.Size = new System.Drawing.Size(310, 18);
            this.l_cliente.TabIndex = 7;
            this.l_cliente.Text = "";
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(150, 110);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(110, 30);
            this.b_aceptar.TabIndex = 8;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(270, 110);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(110, 30);
            this.b_cancelar.TabIndex = 9;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // formVentasArticulosBuscarUUID
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(396, 172);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.l_cliente);
            this.Controls.Add(this.t_uuid);
            this.Controls.Add(this.l_uuid);
            this.Controls.Add(this.b_buscar);
            this.Controls.Add(this.t_serie);
            this.Controls.Add(this.l_serie);
            this.Controls.Add(this.t_folio);
            this.Controls.Add(this.l_folio);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formVentasArticulosBuscarUUID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar factura relacionada";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label l_folio;
        private System.Windows.Forms.TextBox t_folio;
        private System.Windows.Forms.Label l_serie;
        private System.Windows.Forms.TextBox t_serie;
        private System.Windows.Forms.Button b_buscar;
        private System.Windows.Forms.Label l_uuid;
        private System.Windows.Forms.TextBox t_uuid;
        private System.Windows.Forms.Label l_cliente;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
