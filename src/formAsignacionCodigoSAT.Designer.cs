namespace TeldaLor
{
    partial class formAsignacionCodigoSAT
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
            this.cb_grupo = new System.Windows.Forms.ComboBox();
            this.ch_sinclave = new System.Windows.Forms.CheckBox();
            this.dgv_articulos = new System.Windows.Forms.DataGridView();
            this.b_todos = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.t_claveproductosat = new System.Windows.Forms.TextBox();
            this.b_buscarproducto = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.t_claveunidadsat = new System.Windows.Forms.TextBox();
            this.b_buscarunidad = new System.Windows.Forms.Button();
            this.b_asignar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos)).BeginInit();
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
            this.label1.Text = "Grupo:";
            // 
            // cb_grupo
            // 
            this.cb_grupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_grupo.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_grupo.Location = new System.Drawing.Point(68, 13);
            this.cb_grupo.Name = "cb_grupo";
            this.cb_grupo.Size = new System.Drawing.Size(260, 24);
            this.cb_grupo.TabIndex = 1;
            this.cb_grupo.SelectedIndexChanged += new System.EventHandler(this.cb_grupo_SelectedIndexChanged);
            // 
            // ch_sinclave
            // 
            this.ch_sinclave.AutoSize = true;
            this.ch_sinclave.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_sinclave.Location = new System.Drawing.Point(350, 15);
            this.ch_sinclave.Name = "ch_sinclave";
            this.ch_sinclave.Size = new System.Drawing.Size(250, 20);
            this.ch_sinclave.TabIndex = 2;
            this.ch_sinclave.Text = "Solo artículos sin clave del SAT";
            this.ch_sinclave.UseVisualStyleBackColor = true;
            this.ch_sinclave.CheckedChanged += new System.EventHandler(this.ch_sinclave_CheckedChanged);
            // 
            // dgv_articulos
            // 
            this.dgv_articulos.AllowUserToAddRows = false;
            this.dgv_articulos.AllowUserToDeleteRows = false;
            this.dgv_articulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_articulos.Location = new System.Drawing.Point(15, 46);
            this.dgv_articulos.Name = "dgv_articulos";
            this.dgv_articulos.ReadOnly = true;
            this.dgv_articulos.RowHeadersVisible = false;
            this.dgv_articulos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_articulos.Size = new System.Drawing.Size(755, 300);
            this.dgv_articulos.TabIndex = 3;
            // 
            // b_todos
            // 
            this.b_todos.Font = new System.Drawing.Font("Arial", 10F);
            this.b_todos.Location = new System.Drawing.Point(620, 11);
            this.b_todos.Name = "b_todos";
            this.b_todos.Size = new System.Drawing.Size(150, 27);
            this.b_todos.TabIndex = 4;
            this.b_todos.Text = "Seleccionar &todos";
            this.b_todos.UseVisualStyleBackColor = true;
            this.b_todos.Click += new System.EventHandler(this.b_todos_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(12, 362);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Clave de producto o servicio:";
            // 
            // t_claveproductosat
            // 
            this.t_claveproductosat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.t_claveproductosat.Font = new System.Drawing.Font("Arial", 10F);
            this.t_claveproductosat.Location = new System.Drawing.Point(208, 358);
            this.t_claveproductosat.MaxLength = 8;
            this.t_claveproductosat.Name = "t_claveproductosat";
            this.t_claveproductosat.Size = new System.Drawing.Size(100, 23);
            this.t_claveproductosat.TabIndex = 6;
            // 
            // b_buscarproducto
            // 
            this.b_buscarproducto.Font = new System.Drawing.Font("Arial", 10F);
            this.b_buscarproducto.Location = new System.Drawing.Point(312, 356);
            this.b_buscarproducto.Name = "b_buscarproducto";
            this.b_buscarproducto.Size = new System.Drawing.Size(75, 27);
            this.b_buscarproducto.TabIndex = 7;
            this.b_buscarproducto.Text = "Buscar";
            this.b_buscarproducto.UseVisualStyleBackColor = true;
            this.b_buscarproducto.Click += new System.EventHandler(this.b_buscarproducto_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(420, 362);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 16);
            this.label3.TabIndex = 8;
            this.label3.Text = "Clave de unidad:";
            // 
            // t_claveunidadsat
            // 
            this.t_claveunidadsat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.t_claveunidadsat.Font = new System.Drawing.Font("Arial", 10F);
            this.t_claveunidadsat.Location = new System.Drawing.Point(541, 358);
            this.t_claveunidadsat.MaxLength = 3;
            this.t_claveunidadsat.Name = "t_claveunidadsat";
            this.t_claveunidadsat.Size = new System.Drawing.Size(60, 23);
            this.t_claveunidadsat.TabIndex = 9;
            // 
            // b_buscarunidad
            // 
            this.b_buscarunidad.Font = new System.Drawing.Font("Arial", 10F);
            this.b_buscarunidad.Location = new System.Drawing.Point(605, 356);
            this.b_buscarunidad.Name = "b_buscarunidad";
            this.b_buscarunidad.Size = new System.Drawing.Size(75, 27);
            this.b_buscarunidad.TabIndex = 10;
            this.b_buscarunidad.Text = "Buscar";
            this.b_buscarunidad.UseVisualStyleBackColor = true;
            this.b_buscarunidad.Click += new System.EventHandler(this.b_buscarunidad_Click);
            // 
            // b_asignar
            // 
            this.b_asignar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_asignar.Location = new System.Drawing.Point(200, 398);
            this.b_asignar.Name = "b_asignar";
            this.b_asignar.Size = new System.Drawing.Size(220, 36);
            this.b_asignar.TabIndex = 11;
            this.b_asignar.Text = "&Asignar a los seleccionados";
            this.b_asignar.UseVisualStyleBackColor = true;
            this.b_asignar.Click += new System.EventHandler(this.b_asignar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(440, 398);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(140, 36);
            this.b_salir.TabIndex = 12;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formAsignacionCodigoSAT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(785, 446);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_asignar);
            this.Controls.Add(this.b_buscarunidad);
            this.Controls.Add(this.t_claveunidadsat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.b_buscarproducto);
            this.Controls.Add(this.t_claveproductosat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.b_todos);
            this.Controls.Add(this.dgv_articulos);
            this.Controls.Add(this.ch_sinclave);
            this.Controls.Add(this.cb_grupo);
            this.Controls.Add(this.label1);
            this.Name = "formAsignacionCodigoSAT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asignación de código SAT";
            this.Load += new System.EventHandler(this.formAsignacionCodigoSAT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_grupo;
        private System.Windows.Forms.CheckBox ch_sinclave;
        private System.Windows.Forms.DataGridView dgv_articulos;
        private System.Windows.Forms.Button b_todos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_claveproductosat;
        private System.Windows.Forms.Button b_buscarproducto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_claveunidadsat;
        private System.Windows.Forms.Button b_buscarunidad;
        private System.Windows.Forms.Button b_asignar;
        private System.Windows.Forms.Button b_salir;
    }
}
