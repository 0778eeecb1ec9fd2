namespace TeldaLor
{
    partial class formCatalogosGruposAgrega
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
            this.l_grupo = new System.Windows.Forms.Label();
            this.t_grupo = new System.Windows.Forms.TextBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.l_porcentaje = new System.Windows.Forms.Label();
            this.t_porcentaje = new System.Windows.Forms.TextBox();
            this.l_claveproductosat = new System.Windows.Forms.Label();
            this.t_claveproductosat = new System.Windows.Forms.TextBox();
            this.b_buscarproducto = new System.Windows.Forms.Button();
            this.l_claveunidadsat = new System.Windows.Forms.Label();
            this.t_claveunidadsat = new System.Windows.Forms.TextBox();
            this.b_buscarunidad = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_grupo
            // 
            this.l_grupo.AutoSize = true;
            this.l_grupo.Location = new System.Drawing.Point(20, 23);
            this.l_grupo.Name = "l_grupo";
            this.l_grupo.TabIndex = 0;
            this.l_grupo.Text = "Grupo";
            // 
            // t_grupo
            // 
            this.t_grupo.Location = new System.Drawing.Point(170, 20);
            this.t_grupo.Name = "t_grupo";
            this.t_grupo.Size = new System.Drawing.Size(120, 23);
            this.t_grupo.TabIndex = 1;
            this.t_grupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_grupo_KeyPress);
            this.t_grupo.Leave += new System.EventHandler(this.t_grupo_Leave);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Location = new System.Drawing.Point(20, 55);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.TabIndex = 2;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_descripcion
            // 
            this.t_descripcion.Location = new System.Drawing.Point(170, 52);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(330, 23);
            this.t_descripcion.TabIndex = 3;
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            this.t_descripcion.Leave += new System.EventHandler(this.t_descripcion_Leave);
            // 
            // l_porcentaje
            // 
            this.l_porcentaje.AutoSize = true;
            this.l_porcentaje.Location = new System.Drawing.Point(20, 87);
            this.l_porcentaje.Name = "l_porcentaje";
            this.l_porcentaje.TabIndex = 4;
            this.l_porcentaje.Text = "Porcentaje";
            // 
            // t_porcentaje
            // 
            this.t_porcentaje.Location = new System.Drawing.Point(170, 84);
            this.t_porcentaje.Name = "t_porcentaje";
            this.t_porcentaje.Size = new System.Drawing.Size(80, 23);
            this.t_porcentaje.TabIndex = 5;
            this.t_porcentaje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_porcentaje_KeyPress);
            this.t_porcentaje.Leave += new System.EventHandler(this.t_porcentaje_Leave);
            // 
            // l_claveproductosat
            // 
            this.l_claveproductosat.AutoSize = true;
            this.l_claveproductosat.Location = new System.Drawing.Point(20, 119);
            this.l_claveproductosat.Name = "l_claveproductosat";
            this.l_claveproductosat.TabIndex = 6;
            this.l_claveproductosat.Text = "Clave producto SAT";
            // 
            // t_claveproductosat
            // 
            this.t_claveproductosat.Location = new System.Drawing.Point(170, 116);
            this.t_claveproductosat.Name = "t_claveproductosat";
            this.t_claveproductosat.Size = new System.Drawing.Size(150, 23);
            this.t_claveproductosat.TabIndex = 7;
            this.t_claveproductosat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_claveproductosat_KeyPress);
            this.t_claveproductosat.Leave += new System.EventHandler(this.t_claveproductosat_Leave);
            // 
            // b_buscarproducto
            // 
            this.b_buscarproducto.Location = new System.Drawing.Point(330, 115);
            this.b_buscarproducto.Name = "b_buscarproducto";
            this.b_buscarproducto.Size = new System.Drawing.Size(90, 25);
            this.b_buscarproducto.TabIndex = 8;
            this.b_buscarproducto.Text = "Buscar...";
            this.b_buscarproducto.UseVisualStyleBackColor = true;
            this.b_buscarproducto.Click += new System.EventHandler(this.b_buscarproducto_Click);
            // 
            // l_claveunidadsat
            // 
            this.l_claveunidadsat.AutoSize = true;
            this.l_claveunidadsat.Location = new System.Drawing.Point(20, 151);
            this.l_claveunidadsat.Name = "l_claveunidadsat";
            this.l_claveunidadsat.TabIndex = 9;
            this.l_claveunidadsat.Text = "Clave unidad SAT";
            // 
            // t_claveunidadsat
            // 
            this.t_claveunidadsat.Location = new System.Drawing.Point(170, 148);
            this.t_claveunidadsat.Name = "t_claveunidadsat";
            this.t_claveunidadsat.Size = new System.Drawing.Size(150, 23);
            this.t_claveunidadsat.TabIndex = 10;
            this.t_claveunidadsat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_claveunidadsat_KeyPress);
            this.t_claveunidadsat.Leave += new System.EventHandler(this.t_claveunidadsat_Leave);
            // 
            // b_buscarunidad
            // 
            this.b_buscarunidad.Location = new System.Drawing.Point(330, 147);
            this.b_buscarunidad.Name = "b_buscarunidad";
            this.b_buscarunidad.Size = new System.Drawing.Size(90, 25);
            this.b_buscarunidad.TabIndex = 11;
            this.b_buscarunidad.Text = "Buscar...";
            this.b_buscarunidad.UseVisualStyleBackColor = true;
            this.b_buscarunidad.Click += new System.EventHandler(this.b_buscarunidad_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(290, 195);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(100, 35);
            this.b_aceptar.TabIndex = 12;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(400, 195);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(100, 35);
            this.b_cancelar.TabIndex = 13;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formCatalogosGruposAgrega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(525, 245);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Name = "formCatalogosGruposAgrega";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del grupo";
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_buscarunidad);
            this.Controls.Add(this.t_claveunidadsat);
            this.Controls.Add(this.l_claveunidadsat);
            this.Controls.Add(this.b_buscarproducto);
            this.Controls.Add(this.t_claveproductosat);
            this.Controls.Add(this.l_claveproductosat);
            this.Controls.Add(this.t_porcentaje);
            this.Controls.Add(this.l_porcentaje);
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.t_grupo);
            this.Controls.Add(this.l_grupo);
            this.Load += new System.EventHandler(this.formCatalogosGruposAgrega_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formCatalogosGruposAgrega_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label l_grupo;
        private System.Windows.Forms.TextBox t_grupo;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.Label l_porcentaje;
        private System.Windows.Forms.TextBox t_porcentaje;
        private System.Windows.Forms.Label l_claveproductosat;
        private System.Windows.Forms.TextBox t_claveproductosat;
        private System.Windows.Forms.Button b_buscarproducto;
        private System.Windows.Forms.Label l_claveunidadsat;
        private System.Windows.Forms.TextBox t_claveunidadsat;
        private System.Windows.Forms.Button b_buscarunidad;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
