/*
 * Adds or edits one waiter row in the meseros table through a dialog. The caller sets m_funcion,
 * plus m_mesero and m_nombre for edits, before showing it. Load either proposes the next number
 * from MAX(mesero) or copies those values in, and Aceptar validates the name, writes through
 * function.inicia and returns OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{ 
   public class formCatalogoMeserosAgregar:Form
   {
      private Button b_cancelar;
      private Button b_aceptar;
      /// <summary>
      /// Mode string read by both Load and Aceptar: Load treats every value except "Modificar" as a
      /// new entry, while Aceptar inserts only for "Agregar".
      /// </summary>
      public string m_funcion = "";
      public string m_mesero = "";
      public string m_nombre = "";
      private System.ComponentModel.IContainer components = null;
      private TextBox t_nombre;
      private Label label2;
      private TextBox t_mesero;
      private Label label1;

      public formCatalogoMeserosAgregar()
      {
         InitializeComponent();
      }

      private void t_mesero_KeyPress(object sender,KeyPressEventArgs e)
      {
         if('\r' == e.KeyChar)
            t_nombre.Focus();
         else
            e.KeyChar = function.str_num(e.KeyChar);
      }

      private void t_mesero_Leave(object sender,EventArgs e)
      {
         if(!function.isInt(t_mesero.Text))
            t_mesero.Clear();
      }

      private void t_nombre_KeyPress(object sender,KeyPressEventArgs e)
      {
         if('\r' == e.KeyChar)
            b_aceptar.Focus();
         else
            e.KeyChar = function.str_len(t_nombre.Text,40,e.KeyChar);
      }

      private void t_nombre_Leave(object sender,EventArgs e)
      {
         t_nombre.Text = function.formato_textbox(t_nombre.Text);
      }

      private void b_cancelar_Click(object sender,EventArgs e)
      {
         this.Close();
      }

      private void b_aceptar_Click(object sender,EventArgs e)
      {
         // Both paths validate. "Agregar" inserts; any other m_funcion value updates the name of
         // the row whose mesero matches t_mesero.
         if(campos_validos() == false)
            return;
         if(m_funcion == "Agregar")
         {
            // Single quotes are doubled so the text stays inside the quoted SQL literal, e.g.
            // O'Neil is sent as O''Neil.
            function.inicia("INSERT INTO meseros(mesero,nombre) VALUES('" + 
                              t_mesero.Text.Replace("'","''") + "', '" +
                              t_nombre.Text.Replace("'","''") + "')","agregar");
         }
         else
         {
            function.inicia("UPDATE meseros SET nombre='" + 
                              t_nombre.Text.Replace("'","''") + "' WHERE mesero='" +
                              t_mesero.Text.Replace("'","''") + "'","modificar");
         }
         // When the form is shown modally, setting DialogResult closes it and reports OK to the
         // caller; failed validation has already returned and leaves the dialog open.
         DialogResult = DialogResult.OK;
      }

      public bool campos_validos()
      {
         // Trim makes a name of only spaces count as empty, so it is rejected too.
         if(t_nombre.Text.Trim() == "")
         {
            MessageBox.Show("El campo nombre no puede ser vacío",
                             Globales.titulo_mensaje,
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
            return false;
         }

         return true;
      }

      private void formCatalogoMeserosAgregar_Load(object sender,EventArgs e)
      {
         if(m_funcion != "Modificar")
         {
            // On an empty table MAX yields a database null whose ToString is "", which the check
            // below maps to number 1; a maximum of 7 gives "8".
            DataTable dt_datos = function.inicia("SELECT MAX(mesero) AS Id FROM meseros","meseros");
            if(dt_datos.Rows.Count > 0)
            {
               if(dt_datos.Rows[0]["Id"].ToString() != "")
                  t_mesero.Text = (Convert.ToInt16(dt_datos.Rows[0]["Id"].ToString()) + 1).ToString();
               else
                  t_mesero.Text = "1";
            }
            else
            {
               t_mesero.Text = "1";
            }
         }
         else
         {
            t_mesero.Text = m_mesero;
            t_nombre.Text = m_nombre;
         }
      }

      /// <summary>
      /// Enter moves focus to Aceptar; other keys go to function.str_len with the current text and
      /// a limit of 40, and the returned character replaces the typed one.
      /// </summary>
      private void t_nombre_KeyPress_1(object sender,KeyPressEventArgs e)
      {
         if('\r' == e.KeyChar)
            b_aceptar.Focus();
         else
            e.KeyChar = function.str_len(t_nombre.Text,40,e.KeyChar);
      }

      private void t_nombre_Leave_1(object sender,EventArgs e)
      {
         t_nombre.Text = function.formato_textbox(t_nombre.Text);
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
      /// t_mesero is disabled, so its number comes only from Load; Cancelar carries
      /// DialogResult.Cancel.
      /// </summary>
      private void InitializeComponent()
      {
         this.b_cancelar = new System.Windows.Forms.Button();
         this.b_aceptar = new System.Windows.Forms.Button();
         this.t_nombre = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.t_mesero = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // b_cancelar
         // 
         this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.b_cancelar.Location = new System.Drawing.Point(309, 117);
         this.b_cancelar.Margin = new System.Windows.Forms.Padding(5);
         this.b_cancelar.Name = "b_cancelar";
         this.b_cancelar.Size = new System.Drawing.Size(103, 44);
         this.b_cancelar.TabIndex = 17;
         this.b_cancelar.Text = "Cancelar";
         this.b_cancelar.UseVisualStyleBackColor = true;
         this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
         // 
         // b_aceptar
         // 
         this.b_aceptar.Location = new System.Drawing.Point(156, 117);
         this.b_aceptar.Margin = new System.Windows.Forms.Padding(5);
         this.b_aceptar.Name = "b_aceptar";
         this.b_aceptar.Size = new System.Drawing.Size(103, 44);
         this.b_aceptar.TabIndex = 16;
         this.b_aceptar.Text = "Aceptar";
         this.b_aceptar.UseVisualStyleBackColor = true;
         this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
         // 
         // t_nombre
         // 
         this.t_nombre.Location = new System.Drawing.Point(136, 69);
         this.t_nombre.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
         this.t_nombre.Name = "t_nombre";
         this.t_nombre.Size = new System.Drawing.Size(389, 23);
         this.t_nombre.TabIndex = 15;
         this.t_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nombre_KeyPress_1);
         this.t_nombre.Leave += new System.EventHandler(this.t_nombre_Leave_1);
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(34, 73);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(57, 16);
         this.label2.TabIndex = 14;
         this.label2.Text = "Nombre";
         // 
         // t_mesero
         // 
         this.t_mesero.Enabled = false;
         this.t_mesero.Location = new System.Drawing.Point(136, 22);
         this.t_mesero.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
         this.t_mesero.Name = "t_mesero";
         this.t_mesero.Size = new System.Drawing.Size(389, 23);
         this.t_mesero.TabIndex = 13;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(34, 27);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(55, 16);
         this.label1.TabIndex = 12;
         this.label1.Text = "Mesero";
         // 
         // formCatalogoMeserosAgregar
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(571, 183);
         this.ControlBox = false;
         this.Controls.Add(this.b_cancelar);
         this.Controls.Add(this.b_aceptar);
         this.Controls.Add(this.t_nombre);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.t_mesero);
         this.Controls.Add(this.label1);
         this.Font = new System.Drawing.Font("Arial", 10F);
         this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.Name = "formCatalogoMeserosAgregar";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Datos de mesero";
         this.Load += new System.EventHandler(this.formCatalogoMeserosAgregar_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
