namespace TeldaLor
{
    partial class formHerramientasCancelarVentaArticulos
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
            this.dgv_articulos = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.t_para_cancelar = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_cant_productos = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.printMatriz40 = new System.Drawing.Printing.PrintDocument();
            this.t_usuario = new System.Windows.Forms.TextBox();
            this.printModoTexto = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_articulos
            // 
            this.dgv_articulos.AllowUserToAddRows = false;
            this.dgv_articulos.AllowUserToDeleteRows = false;
            this.dgv_articulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_articulos.Location = new System.Drawing.Point(14, 15);
            this.dgv_articulos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv_articulos.MultiSelect = false;
            this.dgv_articulos.Name = "dgv_articulos";
            this.dgv_articulos.ReadOnly = true;
            this.dgv_articulos.Size = new System.Drawing.Size(1070, 254);
            this.dgv_articulos.TabIndex = 78;
            this.dgv_articulos.DoubleClick += new System.EventHandler(this.dgv_articulos_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(15, 281);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 16);
            this.label1.TabIndex = 79;
            this.label1.Text = "Cancelar";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // t_para_cancelar
            // 
            this.t_para_cancelar.Enabled = false;
            this.t_para_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.t_para_cancelar.Location = new System.Drawing.Point(79, 277);
            this.t_para_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_para_cancelar.Name = "t_para_cancelar";
            this.t_para_cancelar.Size = new System.Drawing.Size(76, 23);
            this.t_para_cancelar.TabIndex = 80;
            this.t_para_cancelar.Text = "0";
            this.t_para_cancelar.TextChanged += new System.EventHandler(this.t_para_cancelar_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(163, 281);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 81;
            this.label2.Text = "de";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // t_cant_productos
            // 
            this.t_cant_productos.Enabled = false;
            this.t_cant_productos.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cant_productos.Location = new System.Drawing.Point(194, 277);
            this.t_cant_productos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cant_productos.Name = "t_cant_productos";
            this.t_cant_productos.Size = new System.Drawing.Size(72, 23);
            this.t_cant_productos.TabIndex = 82;
            this.t_cant_productos.TextChanged += new System.EventHandler(this.t_cant_productos_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(273, 281);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 16);
            this.label3.TabIndex = 83;
            this.label3.Text = "artículos";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F);
            this.label4.Location = new System.Drawing.Point(520, 315);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 16);
            this.label4.TabIndex = 84;
            this.label4.Text = "Autoriza:";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 10F);
            this.label5.Location = new System.Drawing.Point(815, 315);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 16);
            this.label5.TabIndex = 86;
            this.label5.Text = "Clave de acceso:";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // t_clave
            // 
            this.t_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.t_clave.Location = new System.Drawing.Point(927, 311);
            this.t_clave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_clave.Name = "t_clave";
            this.t_clave.PasswordChar = '*';
            this.t_clave.Size = new System.Drawing.Size(153, 23);
            this.t_clave.TabIndex = 87;
            this.t_clave.UseSystemPasswordChar = true;
            this.t_clave.TextChanged += new System.EventHandler(this.t_clave_TextChanged);
            this.t_clave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(252, 357);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(162, 37);
            this.b_cancelar.TabIndex = 88;
            this.b_cancelar.Text = "Cancelar la venta";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(573, 357);
            this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(162, 37);
            this.b_salir.TabIndex = 89;
            this.b_salir.Text = "Salir sin cancelar";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // printMatriz40
            // 
            this.printMatriz40.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printMatriz40_PrintPage);
            // 
            // t_usuario
            // 
            this.t_usuario.Location = new System.Drawing.Point(589, 311);
            this.t_usuario.Name = "t_usuario";
            this.t_usuario.Size = new System.Drawing.Size(209, 23);
            this.t_usuario.TabIndex = 90;
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // printModoTexto
            // 
            this.printModoTexto.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoTexto_PrintPage);
            // 
            // formHerramientasCancelarVentaArticulos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(1106, 417);
            this.ControlBox = false;
            this.Controls.Add(this.t_usuario);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.t_cant_productos);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_para_cancelar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgv_articulos);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formHerramientasCancelarVentaArticulos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cancelar artículos";
            this.Load += new System.EventHandler(this.formHerramientasCancelarVentaArticulos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_articulos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgv_articulos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_para_cancelar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_cant_productos;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_salir;
        private System.Drawing.Printing.PrintDocument printMatriz40;
        private System.Windows.Forms.TextBox t_usuario;
        private System.Drawing.Printing.PrintDocument printModoTexto;
    }
}
