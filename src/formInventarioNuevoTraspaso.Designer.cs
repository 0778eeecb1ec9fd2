using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TeldaLor
{
    partial class formInventarioNuevoTraspaso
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
            this.components = new System.ComponentModel.Container();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_cantidad = new System.Windows.Forms.TextBox();
            this.l_cantidad = new System.Windows.Forms.Label();
            this.cb_descripcion = new System.Windows.Forms.ComboBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_codigo = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_fecha = new System.Windows.Forms.Label();
            this.t_almacen2 = new System.Windows.Forms.TextBox();
            this.l_almacen2 = new System.Windows.Forms.Label();
            this.cb_almacen1 = new System.Windows.Forms.ComboBox();
            this.l_almacen1 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(392, 203);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 33);
            this.b_cancelar.TabIndex = 5;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(215, 203);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 33);
            this.b_aceptar.TabIndex = 4;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_cantidad);
            this.groupBox1.Controls.Add(this.l_cantidad);
            this.groupBox1.Controls.Add(this.cb_descripcion);
            this.groupBox1.Controls.Add(this.l_descripcion);
            this.groupBox1.Controls.Add(this.t_codigo);
            this.groupBox1.Controls.Add(this.l_codigo);
            this.groupBox1.Controls.Add(this.t_fecha);
            this.groupBox1.Controls.Add(this.l_fecha);
            this.groupBox1.Controls.Add(this.t_almacen2);
            this.groupBox1.Controls.Add(this.l_almacen2);
            this.groupBox1.Controls.Add(this.cb_almacen1);
            this.groupBox1.Controls.Add(this.l_almacen1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(14, 26);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(668, 154);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // t_cantidad
            // 
            this.t_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cantidad.Location = new System.Drawing.Point(94, 114);
            this.t_cantidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new System.Drawing.Size(115, 23);
            this.t_cantidad.TabIndex = 11;
            this.t_cantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidad_KeyPress);
            this.t_cantidad.Leave += new System.EventHandler(this.t_cantidad_Leave);
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cantidad.Location = new System.Drawing.Point(7, 118);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new System.Drawing.Size(65, 16);
            this.l_cantidad.TabIndex = 10;
            this.l_cantidad.Text = "Cantidad";
            // 
            // cb_descripcion
            // 
            this.cb_descripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_descripcion.FormattingEnabled = true;
            this.cb_descripcion.Location = new System.Drawing.Point(94, 81);
            this.cb_descripcion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_descripcion.Name = "cb_descripcion";
            this.cb_descripcion.Size = new System.Drawing.Size(555, 24);
            this.cb_descripcion.TabIndex = 9;
            this.cb_descripcion.SelectedIndexChanged += new System.EventHandler(this.cb_descripcion_SelectedIndexChanged);
            this.cb_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_descripcion_KeyPress);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descripcion.Location = new System.Drawing.Point(7, 85);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(82, 16);
            this.l_descripcion.TabIndex = 8;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_codigo.Location = new System.Drawing.Point(94, 49);
            this.t_codigo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new System.Drawing.Size(140, 23);
            this.t_codigo.TabIndex = 7;
            this.t_codigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigo_KeyPress);
            this.t_codigo.Leave += new System.EventHandler(this.t_codigo_Leave);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_codigo.Location = new System.Drawing.Point(7, 53);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(53, 16);
            this.l_codigo.TabIndex = 6;
            this.l_codigo.Text = "Código";
            // 
            // t_fecha
            // 
            this.t_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.t_fecha.Location = new System.Drawing.Point(534, 16);
            this.t_fecha.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(115, 23);
            this.t_fecha.TabIndex = 5;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.l_fecha.Location = new System.Drawing.Point(460, 20);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(48, 16);
            this.l_fecha.TabIndex = 4;
            this.l_fecha.Text = "Fecha";
            // 
            // t_almacen2
            // 
            this.t_almacen2.Enabled = false;
            this.t_almacen2.Font = new System.Drawing.Font("Arial", 10F);
            this.t_almacen2.Location = new System.Drawing.Point(296, 16);
            this.t_almacen2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_almacen2.Name = "t_almacen2";
            this.t_almacen2.Size = new System.Drawing.Size(135, 23);
            this.t_almacen2.TabIndex = 3;
            // 
            // l_almacen2
            // 
            this.l_almacen2.AutoSize = true;
            this.l_almacen2.Font = new System.Drawing.Font("Arial", 10F);
            this.l_almacen2.Location = new System.Drawing.Point(255, 20);
            this.l_almacen2.Name = "l_almacen2";
            this.l_almacen2.Size = new System.Drawing.Size(38, 16);
            this.l_almacen2.TabIndex = 2;
            this.l_almacen2.Text = "Para";
            // 
            // cb_almacen1
            // 
            this.cb_almacen1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_almacen1.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_almacen1.FormattingEnabled = true;
            this.cb_almacen1.Items.AddRange(new object[] {
            "Punto de venta",
            "Almacén 1"});
            this.cb_almacen1.Location = new System.Drawing.Point(94, 16);
            this.cb_almacen1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_almacen1.Name = "cb_almacen1";
            this.cb_almacen1.Size = new System.Drawing.Size(140, 24);
            this.cb_almacen1.TabIndex = 1;
            this.cb_almacen1.SelectedIndexChanged += new System.EventHandler(this.cb_almacen1_SelectedIndexChanged);
            this.cb_almacen1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_almacen1_KeyPress);
            // 
            // l_almacen1
            // 
            this.l_almacen1.AutoSize = true;
            this.l_almacen1.Font = new System.Drawing.Font("Arial", 10F);
            this.l_almacen1.Location = new System.Drawing.Point(7, 20);
            this.l_almacen1.Name = "l_almacen1";
            this.l_almacen1.Size = new System.Drawing.Size(59, 16);
            this.l_almacen1.TabIndex = 0;
            this.l_almacen1.Text = "Sale del";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // formInventarioNuevoTraspaso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(703, 251);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formInventarioNuevoTraspaso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nuevo traspaso";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formInventarioNuevoTraspaso_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formInventarioNuevoTraspaso_FormClosed);
            this.Load += new System.EventHandler(this.formInventarioNuevoTraspaso_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
