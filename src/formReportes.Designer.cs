namespace TeldaLor
{
    partial class formReportes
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
            this.b_lista_precios = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_existencias = new System.Windows.Forms.Button();
            this.b_faltantes = new System.Windows.Forms.Button();
            this.b_costeo = new System.Windows.Forms.Button();
            this.b_ventas_actual = new System.Windows.Forms.Button();
            this.b_ventas_periodo = new System.Windows.Forms.Button();
            this.b_utilidad_periodo = new System.Windows.Forms.Button();
            this.b_cortes_caja = new System.Windows.Forms.Button();
            this.b_comprobantes_venta = new System.Windows.Forms.Button();
            this.b_egresos = new System.Windows.Forms.Button();
            this.b_caducidad = new System.Windows.Forms.Button();
            this.b_pagos = new System.Windows.Forms.Button();
            this.b_saldos_proveedores = new System.Windows.Forms.Button();
            this.b_ajuste_inventario = new System.Windows.Forms.Button();
            this.b_abonos = new System.Windows.Forms.Button();
            this.b_saldosclientes = new System.Windows.Forms.Button();
            this.b_kardex = new System.Windows.Forms.Button();
            this.b_feria = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // b_lista_precios
            // 
            this.b_lista_precios.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_lista_precios.Location = new System.Drawing.Point(19, 17);
            this.b_lista_precios.Name = "b_lista_precios";
            this.b_lista_precios.Size = new System.Drawing.Size(172, 45);
            this.b_lista_precios.TabIndex = 1;
            this.b_lista_precios.Text = "Lista de precios";
            this.b_lista_precios.UseVisualStyleBackColor = true;
            this.b_lista_precios.Click += new System.EventHandler(this.b_lista_precios_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salir.Location = new System.Drawing.Point(213, 424);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(172, 45);
            this.b_salir.TabIndex = 17;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_existencias
            // 
            this.b_existencias.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_existencias.Location = new System.Drawing.Point(19, 68);
            this.b_existencias.Name = "b_existencias";
            this.b_existencias.Size = new System.Drawing.Size(172, 45);
            this.b_existencias.TabIndex = 2;
            this.b_existencias.Text = "Existencias";
            this.b_existencias.UseVisualStyleBackColor = true;
            this.b_existencias.Click += new System.EventHandler(this.b_existencias_Click);
            // 
            // b_faltantes
            // 
            this.b_faltantes.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_faltantes.Location = new System.Drawing.Point(19, 119);
            this.b_faltantes.Name = "b_faltantes";
            this.b_faltantes.Size = new System.Drawing.Size(172, 45);
            this.b_faltantes.TabIndex = 3;
            this.b_faltantes.Text = "Faltantes";
            this.b_faltantes.UseVisualStyleBackColor = true;
            this.b_faltantes.Click += new System.EventHandler(this.b_faltantes_Click);
            // 
            // b_costeo
            // 
            this.b_costeo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_costeo.Location = new System.Drawing.Point(19, 170);
            this.b_costeo.Name = "b_costeo";
            this.b_costeo.Size = new System.Drawing.Size(172, 45);
            this.b_costeo.TabIndex = 4;
            this.b_costeo.Text = "Costeo";
            this.b_costeo.UseVisualStyleBackColor = true;
            this.b_costeo.Click += new System.EventHandler(this.b_costeo_Click);
            // 
            // b_ventas_actual
            // 
            this.b_ventas_actual.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_ventas_actual.Location = new System.Drawing.Point(19, 272);
            this.b_ventas_actual.Name = "b_ventas_actual";
            this.b_ventas_actual.Size = new System.Drawing.Size(172, 45);
            this.b_ventas_actual.TabIndex = 6;
            this.b_ventas_actual.Text = "Ventas del turno actual";
            this.b_ventas_actual.UseVisualStyleBackColor = true;
            this.b_ventas_actual.Click += new System.EventHandler(this.b_ventas_actual_Click);
            // 
            // b_ventas_periodo
            // 
            this.b_ventas_periodo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_ventas_periodo.Location = new System.Drawing.Point(20, 322);
            this.b_ventas_periodo.Name = "b_ventas_periodo";
            this.b_ventas_periodo.Size = new System.Drawing.Size(172, 45);
            this.b_ventas_periodo.TabIndex = 7;
            this.b_ventas_periodo.Text = "Ventas por periodo";
            this.b_ventas_periodo.UseVisualStyleBackColor = true;
            this.b_ventas_periodo.Click += new System.EventHandler(this.b_ventas_periodo_Click);
            // 
            // b_utilidad_periodo
            // 
            this.b_utilidad_periodo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_utilidad_periodo.Location = new System.Drawing.Point(19, 373);
            this.b_utilidad_periodo.Name = "b_utilidad_periodo";
            this.b_utilidad_periodo.Size = new System.Drawing.Size(171, 45);
            this.b_utilidad_periodo.TabIndex = 8;
            this.b_utilidad_periodo.Text = "Utilidad por periodo";
            this.b_utilidad_periodo.UseVisualStyleBackColor = true;
            this.b_utilidad_periodo.Click += new System.EventHandler(this.b_utilidad_periodo_Click);
            // 
            // b_cortes_caja
            // 
            this.b_cortes_caja.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cortes_caja.Location = new System.Drawing.Point(19, 221);
            this.b_cortes_caja.Name = "b_cortes_caja";
            this.b_cortes_caja.Size = new System.Drawing.Size(172, 45);
            this.b_cortes_caja.TabIndex = 5;
            this.b_cortes_caja.Text = "Corte de caja";
            this.b_cortes_caja.UseVisualStyleBackColor = true;
            this.b_cortes_caja.Click += new System.EventHandler(this.b_cortes_caja_Click);
            // 
            // b_comprobantes_venta
            // 
            this.b_comprobantes_venta.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_comprobantes_venta.Location = new System.Drawing.Point(214, 17);
            this.b_comprobantes_venta.Name = "b_comprobantes_venta";
            this.b_comprobantes_venta.Size = new System.Drawing.Size(172, 45);
            this.b_comprobantes_venta.TabIndex = 9;
            this.b_comprobantes_venta.Text = "Comprobantes de  venta";
            this.b_comprobantes_venta.UseVisualStyleBackColor = true;
            this.b_comprobantes_venta.Click += new System.EventHandler(this.b_comprobantes_venta_Click);
            // 
            // b_egresos
            // 
            this.b_egresos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_egresos.Location = new System.Drawing.Point(214, 68);
            this.b_egresos.Name = "b_egresos";
            this.b_egresos.Size = new System.Drawing.Size(172, 45);
            this.b_egresos.TabIndex = 10;
            this.b_egresos.Text = "Egresos";
            this.b_egresos.UseVisualStyleBackColor = true;
            this.b_egresos.Click += new System.EventHandler(this.b_egresos_Click);
            // 
            // b_caducidad
            // 
            this.b_caducidad.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_caducidad.Location = new System.Drawing.Point(214, 119);
            this.b_caducidad.Name = "b_caducidad";
            this.b_caducidad.Size = new System.Drawing.Size(172, 45);
            this.b_caducidad.TabIndex = 11;
            this.b_caducidad.Text = "Caducidad";
            this.b_caducidad.UseVisualStyleBackColor = true;
            this.b_caducidad.Click += new System.EventHandler(this.b_caducidad_Click);
            // 
            // b_pagos
            // 
            this.b_pagos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_pagos.Location = new System.Drawing.Point(214, 272);
            this.b_pagos.Name = "b_pagos";
            this.b_pagos.Size = new System.Drawing.Size(172, 45);
            this.b_pagos.TabIndex = 14;
            this.b_pagos.Text = "Pagos";
            this.b_pagos.UseVisualStyleBackColor = true;
            this.b_pagos.Click += new System.EventHandler(this.b_pagos_Click);
            // 
            // b_saldos_proveedores
            // 
            this.b_saldos_proveedores.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_saldos_proveedores.Location = new System.Drawing.Point(215, 322);
            this.b_saldos_proveedores.Name = "b_saldos_proveedores";
            this.b_saldos_proveedores.Size = new System.Drawing.Size(172, 45);
            this.b_saldos_proveedores.TabIndex = 15;
            this.b_saldos_proveedores.Text = "Saldos de proveedores";
            this.b_saldos_proveedores.UseVisualStyleBackColor = true;
            this.b_saldos_proveedores.Click += new System.EventHandler(this.b_saldos_proveedores_Click);
            // 
            // b_ajuste_inventario
            // 
            this.b_ajuste_inventario.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_ajuste_inventario.Location = new System.Drawing.Point(213, 373);
            this.b_ajuste_inventario.Name = "b_ajuste_inventario";
            this.b_ajuste_inventario.Size = new System.Drawing.Size(172, 45);
            this.b_ajuste_inventario.TabIndex = 16;
            this.b_ajuste_inventario.Text = "Ajuste de inventario";
            this.b_ajuste_inventario.UseVisualStyleBackColor = true;
            this.b_ajuste_inventario.Click += new System.EventHandler(this.b_ajuste_inventario_Click);
            // 
            // b_abonos
            // 
            this.b_abonos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_abonos.Location = new System.Drawing.Point(214, 170);
            this.b_abonos.Name = "b_abonos";
            this.b_abonos.Size = new System.Drawing.Size(172, 45);
            this.b_abonos.TabIndex = 12;
            this.b_abonos.Text = "Cobranza";
            this.b_abonos.UseVisualStyleBackColor = true;
            this.b_abonos.Click += new System.EventHandler(this.b_abonos_Click);
            // 
            // b_saldosclientes
            // 
            this.b_saldosclientes.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_saldosclientes.Location = new System.Drawing.Point(214, 221);
            this.b_saldosclientes.Name = "b_saldosclientes";
            this.b_saldosclientes.Size = new System.Drawing.Size(172, 45);
            this.b_saldosclientes.TabIndex = 13;
            this.b_saldosclientes.Text = "Saldos de clientes";
            this.b_saldosclientes.UseVisualStyleBackColor = true;
            this.b_saldosclientes.Click += new System.EventHandler(this.b_saldosclientes_Click);
            // 
            // b_kardex
            // 
            this.b_kardex.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_kardex.Location = new System.Drawing.Point(19, 424);
            this.b_kardex.Name = "b_kardex";
            this.b_kardex.Size = new System.Drawing.Size(172, 45);
            this.b_kardex.TabIndex = 18;
            this.b_kardex.Text = "Kardex";
            this.b_kardex.UseVisualStyleBackColor = true;
            this.b_kardex.Click += new System.EventHandler(this.b_kardex_Click);
            // 
            // b_feria
            // 
            this.b_feria.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_feria.Location = new System.Drawing.Point(213, 424);
            this.b_feria.Name = "b_feria";
            this.b_feria.Size = new System.Drawing.Size(172, 45);
            this.b_feria.TabIndex = 19;
            this.b_feria.Text = "Feria";
            this.b_feria.UseVisualStyleBackColor = true;
            this.b_feria.Visible = false;
            this.b_feria.Click += new System.EventHandler(this.b_feria_Click);
            // 
            // formReportes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(413, 478);
            this.ControlBox = false;
            this.Controls.Add(this.b_kardex);
            this.Controls.Add(this.b_saldosclientes);
            this.Controls.Add(this.b_abonos);
            this.Controls.Add(this.b_ajuste_inventario);
            this.Controls.Add(this.b_saldos_proveedores);
            this.Controls.Add(this.b_pagos);
            this.Controls.Add(this.b_caducidad);
            this.Controls.Add(this.b_egresos);
            this.Controls.Add(this.b_comprobantes_venta);
            this.Controls.Add(this.b_cortes_caja);
            this.Controls.Add(this.b_utilidad_periodo);
            this.Controls.Add(this.b_ventas_periodo);
            this.Controls.Add(this.b_ventas_actual);
            this.Controls.Add(this.b_costeo);
            this.Controls.Add(this.b_faltantes);
            this.Controls.Add(this.b_existencias);
            this.Controls.Add(this.b_lista_precios);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_feria);
            this.Name = "formReportes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reportes";
            this.Load += new System.EventHandler(this.formReportes_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button b_lista_precios;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_existencias;
        private System.Windows.Forms.Button b_faltantes;
        private System.Windows.Forms.Button b_costeo;
        private System.Windows.Forms.Button b_ventas_actual;
        private System.Windows.Forms.Button b_ventas_periodo;
        private System.Windows.Forms.Button b_utilidad_periodo;
        private System.Windows.Forms.Button b_cortes_caja;
        private System.Windows.Forms.Button b_comprobantes_venta;
        private System.Windows.Forms.Button b_egresos;
        private System.Windows.Forms.Button b_caducidad;
        private System.Windows.Forms.Button b_pagos;
        private System.Windows.Forms.Button b_saldos_proveedores;
        private System.Windows.Forms.Button b_ajuste_inventario;
        private System.Windows.Forms.Button b_abonos;
        private System.Windows.Forms.Button b_saldosclientes;
        private System.Windows.Forms.Button b_kardex;
        private System.Windows.Forms.Button b_feria;
    }
}
