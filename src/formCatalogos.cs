/*
 * Opens the catalog dialogs from a menu of buttons, each shown modally. Artículos, Grupos and
 * Proveedores open directly for an ADMINISTRADOR or when Globales.mp_autorizadas allows them, and
 * otherwise only after formDesbloquear closes with OK; the other catalogs open without a check. On
 * load the layout depends on Globales.mp_giro, showing Mesas and Meseros only for RESTAURANT.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
   public class formCatalogos:Form
   {
      private Button b_catalogos_barra;
      private Button b_catalogos_proveedores;
      private Button b_catalogos_clientes;
      private Button b_catalogos_grupos;
      private Button b_catalogos_articulos;
      private Button b_salir;
      private System.ComponentModel.IContainer components = null;
      public int m_pixel_alto_pantalla = 0;
      public int m_pixel_ancho_pantalla = 0;
      public int m_pixel_alto_form = 0;
      public int m_pixel_ancho_form = 0;
      private Button b_meseros;
      private Button b_mesas;

      public formCatalogos()
      {
         InitializeComponent();
      }

      private void b_catalogos_articulos_Click(object sender,EventArgs e)
      {
         // The authorization value is read as a whole number and must be divisible by 2 here, by 3
         // for Grupos and by 5 for Proveedores; 30 passes all three, 10 passes this one and
         // Proveedores but not Grupos.
         if(Globales.mp_tipousuario == "ADMINISTRADOR" ||
            Convert.ToInt64(Globales.mp_autorizadas)%2 == 0)
         {
            new formCatalogosArticulos().ShowDialog();
         }
         else
         {
            // Without those rights the unlock dialog must report OK; any other result leaves the
            // catalog unopened.
            formDesbloquear f_desbloquear = new formDesbloquear();
            f_desbloquear.ShowDialog();
            if(f_desbloquear.DialogResult == DialogResult.OK)
            {
               new formCatalogosArticulos().ShowDialog();
            }
         }
      }

      private void b_catalogos_grupos_Click(object sender,EventArgs e)
      {
         if(Globales.mp_tipousuario == "ADMINISTRADOR" ||
            Convert.ToInt64(Globales.mp_autorizadas)%3 == 0)
         {
            new formCatalogosGrupos().ShowDialog();
         }
         else
         {
            formDesbloquear f_desbloquear = new formDesbloquear();
            f_desbloquear.ShowDialog();
            if(f_desbloquear.DialogResult == DialogResult.OK)
            {
               new formCatalogosGrupos().ShowDialog();
            }
         }
      }

      private void b_catalogos_clientes_Click(object sender,EventArgs e)
      {
         new formCatalogosClientes().ShowDialog();
      }

      private void b_catalogos_proveedores_Click(object sender,EventArgs e)
      {
         if(Globales.mp_tipousuario == "ADMINISTRADOR" ||
            Convert.ToInt64(Globales.mp_autorizadas)%5 == 0)
         {
            new formCatalogosProveedores().ShowDialog();
         }
         else
         {
            formDesbloquear f_desbloquear = new formDesbloquear();
            f_desbloquear.ShowDialog();
            if(f_desbloquear.DialogResult == DialogResult.OK)
            {
               new formCatalogosProveedores().ShowDialog();
            }
         }
      }

      private void b_catalogos_barra_Click(object sender,EventArgs e)
      {
         new formCatalogosBarra().ShowDialog();
      }

      private void b_salir_Click(object sender,EventArgs e)
      {
         this.Close();
      }

      private void formCatalogos_Load(object sender,EventArgs e)
      {
         // The restaurant layout is taller to fit Mesas and Meseros in the third and fourth rows,
         // with Salir under Mesas; other businesses hide both and move Salir up into the third
         // row.
         if(Globales.mp_giro == "RESTAURANT")
         {
            this.Height = 302;
            this.Width = 465;

            b_salir.Location = new Point(238,187);
            b_mesas.Location = new Point(238,136);
            b_meseros.Location = new Point(39,187);

            b_mesas.Visible = true;
            b_meseros.Visible = true;
         }
         else
         {
            this.Height = 254;
            this.Width = 465;
            b_salir.Location = new Point(238,136);
            b_mesas.Visible = false;
            b_meseros.Visible = false;
         }
      }

      private void b_mesas_Click(object sender,EventArgs e)
      {
         new formCatalogoMesas().ShowDialog();
      }

      private void b_meseros_Click(object sender,EventArgs e)
      {
         new formCatalogoMeseros().ShowDialog();
      }
      protected override void Dispose(bool disposing)
      {
         if(disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// b_salir is the CancelButton and carries DialogResult.Cancel, so Escape also closes the
      /// menu.
      /// </summary>
      private void InitializeComponent()
      {
         this.b_catalogos_barra = new System.Windows.Forms.Button();
         this.b_catalogos_proveedores = new System.Windows.Forms.Button();
         this.b_catalogos_clientes = new System.Windows.Forms.Button();
         this.b_catalogos_grupos = new System.Windows.Forms.Button();
         this.b_catalogos_articulos = new System.Windows.Forms.Button();
         this.b_salir = new System.Windows.Forms.Button();
         this.b_meseros = new System.Windows.Forms.Button();
         this.b_mesas = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // b_catalogos_barra
         // 
         this.b_catalogos_barra.Font = new System.Drawing.Font("Arial", 10F);
         this.b_catalogos_barra.Location = new System.Drawing.Point(39, 136);
         this.b_catalogos_barra.Name = "b_catalogos_barra";
         this.b_catalogos_barra.Size = new System.Drawing.Size(172, 45);
         this.b_catalogos_barra.TabIndex = 13;
         this.b_catalogos_barra.Text = "Barra de artículos";
         this.b_catalogos_barra.UseVisualStyleBackColor = true;
         this.b_catalogos_barra.Click += new System.EventHandler(this.b_catalogos_barra_Click);
         // 
         // b_catalogos_proveedores
         // 
         this.b_catalogos_proveedores.Font = new System.Drawing.Font("Arial", 10F);
         this.b_catalogos_proveedores.Location = new System.Drawing.Point(39, 85);
         this.b_catalogos_proveedores.Name = "b_catalogos_proveedores";
         this.b_catalogos_proveedores.Size = new System.Drawing.Size(172, 45);
         this.b_catalogos_proveedores.TabIndex = 12;
         this.b_catalogos_proveedores.Text = "Proveedores";
         this.b_catalogos_proveedores.UseVisualStyleBackColor = true;
         this.b_catalogos_proveedores.Click += new System.EventHandler(this.b_catalogos_proveedores_Click);
         // 
         // b_catalogos_clientes
         // 
         this.b_catalogos_clientes.Font = new System.Drawing.Font("Arial", 10F);
         this.b_catalogos_clientes.Location = new System.Drawing.Point(238, 85);
         this.b_catalogos_clientes.Name = "b_catalogos_clientes";
         this.b_catalogos_clientes.Size = new System.Drawing.Size(172, 45);
         this.b_catalogos_clientes.TabIndex = 11;
         this.b_catalogos_clientes.Text = "Clientes";
         this.b_catalogos_clientes.UseVisualStyleBackColor = true;
         this.b_catalogos_clientes.Click += new System.EventHandler(this.b_catalogos_clientes_Click);
         // 
         // b_catalogos_grupos
         // 
         this.b_catalogos_grupos.Font = new System.Drawing.Font("Arial", 10F);
         this.b_catalogos_grupos.Location = new System.Drawing.Point(238, 34);
         this.b_catalogos_grupos.Name = "b_catalogos_grupos";
         this.b_catalogos_grupos.Size = new System.Drawing.Size(172, 45);
         this.b_catalogos_grupos.TabIndex = 10;
         this.b_catalogos_grupos.Text = "Grupos";
         this.b_catalogos_grupos.UseVisualStyleBackColor = true;
         this.b_catalogos_grupos.Click += new System.EventHandler(this.b_catalogos_grupos_Click);
         // 
         // b_catalogos_articulos
         // 
         this.b_catalogos_articulos.Font = new System.Drawing.Font("Arial", 10F);
         this.b_catalogos_articulos.Location = new System.Drawing.Point(39, 34);
         this.b_catalogos_articulos.Name = "b_catalogos_articulos";
         this.b_catalogos_articulos.Size = new System.Drawing.Size(172, 45);
         this.b_catalogos_articulos.TabIndex = 9;
         this.b_catalogos_articulos.Text = "Artículos";
         this.b_catalogos_articulos.UseVisualStyleBackColor = true;
         this.b_catalogos_articulos.Click += new System.EventHandler(this.b_catalogos_articulos_Click);
         // 
         // b_salir
         // 
         this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
         this.b_salir.Location = new System.Drawing.Point(238, 187);
         this.b_salir.Name = "b_salir";
         this.b_salir.Size = new System.Drawing.Size(172, 45);
         this.b_salir.TabIndex = 14;
         this.b_salir.Text = "Salir";
         this.b_salir.UseVisualStyleBackColor = true;
         this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
         // 
         // b_meseros
         // 
         this.b_meseros.Font = new System.Drawing.Font("Arial", 10F);
         this.b_meseros.Location = new System.Drawing.Point(39, 187);
         this.b_meseros.Name = "b_meseros";
         this.b_meseros.Size = new System.Drawing.Size(172, 45);
         this.b_meseros.TabIndex = 15;
         this.b_meseros.Text = "Meseros";
         this.b_meseros.UseVisualStyleBackColor = true;
         this.b_meseros.Click += new System.EventHandler(this.b_meseros_Click);
         // 
         // b_mesas
         // 
         this.b_mesas.Font = new System.Drawing.Font("Arial", 10F);
         this.b_mesas.Location = new System.Drawing.Point(238, 136);
         this.b_mesas.Name = "b_mesas";
         this.b_mesas.Size = new System.Drawing.Size(172, 45);
         this.b_mesas.TabIndex = 16;
         this.b_mesas.Text = "Mesas";
         this.b_mesas.UseVisualStyleBackColor = true;
         this.b_mesas.Click += new System.EventHandler(this.b_mesas_Click);
         // 
         // formCatalogos
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.b_salir;
         this.ClientSize = new System.Drawing.Size(449, 263);
         this.ControlBox = false;
         this.Controls.Add(this.b_mesas);
         this.Controls.Add(this.b_meseros);
         this.Controls.Add(this.b_salir);
         this.Controls.Add(this.b_catalogos_barra);
         this.Controls.Add(this.b_catalogos_proveedores);
         this.Controls.Add(this.b_catalogos_clientes);
         this.Controls.Add(this.b_catalogos_grupos);
         this.Controls.Add(this.b_catalogos_articulos);
         this.Name = "formCatalogos";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Catálogos";
         this.Load += new System.EventHandler(this.formCatalogos_Load);
         this.ResumeLayout(false);

      }
   }
}
