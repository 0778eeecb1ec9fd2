using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace TeldaLor {
    partial class formPagosProveedoresFiltro {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            this.label1 = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.cb_nombreproveedor = new System.Windows.Forms.ComboBox();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.ch_todas = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(21, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 16);
            this.label1.TabIndex = 141;
            this.label1.Text = "Proveedor:";
            // 
            // t_clave
            // 
            this.t_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.t_clave.Location = new System.Drawing.Point(105, 15);
            this.t_clave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_clave.MaxLength = 10;
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(78, 23);
            this.t_clave.TabIndex = 139;
            this.t_clave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            this.t_clave.Leave += new System.EventHandler(this.t_clave_Leave);
            // 
            // cb_nombreproveedor
            // 
            this.cb_nombreproveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_nombreproveedor.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_nombreproveedor.FormattingEnabled = true;
            this.cb_nombreproveedor.Items.AddRange(new object[] {
            "seleccione"});
            this.cb_nombreproveedor.Location = new System.Drawing.Point(190, 15);
            this.cb_nombreproveedor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_nombreproveedor.Name = "cb_nombreproveedor";
            this.cb_nombreproveedor.Size = new System.Drawing.Size(530, 24);
            this.cb_nombreproveedor.TabIndex = 140;
            this.cb_nombreproveedor.SelectedIndexChanged += new System.EventHandler(this.cb_nombreproveedor_SelectedIndexChanged);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(457, 81);
            this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(87, 33);
            this.b_salir.TabIndex = 143;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(190, 81);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 33);
            this.b_aceptar.TabIndex = 142;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // ch_todas
            // 
            this.ch_todas.AutoSize = true;
            this.ch_todas.Font = new System.Drawing.Font("Arial", 10F);
            this.ch_todas.Location = new System.Drawing.Point(24, 54);
            this.ch_todas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ch_todas.Name = "ch_todas";
            this.ch_todas.Size = new System.Drawing.Size(114, 20);
            this.ch_todas.TabIndex = 144;
            this.ch_todas.Text = "Mostrar todas";
            this.ch_todas.UseVisualStyleBackColor = true;
            // 
            // formPagosProveedoresFiltro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(745, 137);
            this.ControlBox = false;
            this.Controls.Add(this.ch_todas);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.cb_nombreproveedor);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formPagosProveedoresFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pagos a proveedores";
            this.Load += new System.EventHandler(this.formPagosProveedoresFiltro_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
