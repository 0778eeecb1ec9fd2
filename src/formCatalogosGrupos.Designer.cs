using System.Windows.Forms;
namespace TeldaLor {
	partial class formCatalogosGrupos {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.dgv_grupos = new System.Windows.Forms.DataGridView();
			this.b_modificar = new System.Windows.Forms.Button();
			this.b_agregar = new System.Windows.Forms.Button();
			this.b_salir = new System.Windows.Forms.Button();
			this.b_Eliminar = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgv_grupos)).BeginInit();
			this.SuspendLayout();
			// 
			// dgv_grupos
			// 
			this.dgv_grupos.AllowUserToAddRows = false;
			this.dgv_grupos.AllowUserToDeleteRows = false;
			this.dgv_grupos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_grupos.Location = new System.Drawing.Point(12, 12);
			this.dgv_grupos.MultiSelect = false;
			this.dgv_grupos.Name = "dgv_grupos";
			this.dgv_grupos.ReadOnly = true;
			this.dgv_grupos.RowHeadersVisible = false;
			this.dgv_grupos.Size = new System.Drawing.Size(551, 299);
			this.dgv_grupos.TabIndex = 45;
			this.dgv_grupos.DoubleClick += new System.EventHandler(this.dgv_grupos_DoubleClick);
			// 
			// b_modificar
			// 
			this.b_modificar.Enabled = false;
			this.b_modificar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.b_modificar.Location = new System.Drawing.Point(86, 317);
			this.b_modificar.Name = "b_modificar";
			this.b_modificar.Size = new System.Drawing.Size(75, 33);
			this.b_modificar.TabIndex = 44;
			this.b_modificar.Text = "&Modificar";
			this.b_modificar.UseVisualStyleBackColor = true;
			this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
			// 
			// b_agregar
			// 
			this.b_agregar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.b_agregar.Location = new System.Drawing.Point(12, 317);
			this.b_agregar.Name = "b_agregar";
			this.b_agregar.Size = new System.Drawing.Size(75, 33);
			this.b_agregar.TabIndex = 43;
			this.b_agregar.Text = "&Agregar";
			this.b_agregar.UseVisualStyleBackColor = true;
			this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
			// 
			// b_salir
			// 
			this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_salir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.b_salir.Location = new System.Drawing.Point(488, 317);
			this.b_salir.Name = "b_salir";
			this.b_salir.Size = new System.Drawing.Size(75, 33);
			this.b_salir.TabIndex = 42;
			this.b_salir.Text = "&Salir";
			this.b_salir.UseVisualStyleBackColor = true;
			this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
			// 
			// b_Eliminar
			// 
			this.b_Eliminar.Enabled = false;
			this.b_Eliminar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.b_Eliminar.Location = new System.Drawing.Point(160, 317);
			this.b_Eliminar.Name = "b_Eliminar";
			this.b_Eliminar.Size = new System.Drawing.Size(75, 33);
			this.b_Eliminar.TabIndex = 41;
			this.b_Eliminar.Text = "&Eliminar";
			this.b_Eliminar.UseVisualStyleBackColor = true;
			this.b_Eliminar.Click += new System.EventHandler(this.b_Eliminar_Click);
			// 
			// formCatalogosGrupos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.b_salir;
			this.ClientSize = new System.Drawing.Size(578, 355);
			this.ControlBox = false;
			this.Controls.Add(this.dgv_grupos);
			this.Controls.Add(this.b_modificar);
			this.Controls.Add(this.b_agregar);
			this.Controls.Add(this.b_salir);
			this.Controls.Add(this.b_Eliminar);
			this.Name = "formCatalogosGrupos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Grupos";
			this.Load += new System.EventHandler(this.formCatalogosGrupos_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgv_grupos)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView dgv_grupos;
		private System.Windows.Forms.Button b_modificar;
		private System.Windows.Forms.Button b_agregar;
		private System.Windows.Forms.Button b_salir;
		private System.Windows.Forms.Button b_Eliminar;
	}
}
