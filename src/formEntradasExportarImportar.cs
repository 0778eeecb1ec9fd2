/*
 * A modal dialog that collects either an export folder and date range or a file to import,
 * depending on m_exportar. The caller sets m_exportar before showing the form, because the Load
 * handler reads it once to pick the title and whether the date group is visible. Buscar fills the
 * path box from a folder browser when exporting, or from formExploradorArchivos when importing.
 * Aceptar validates the inputs, copies them into the public fields m_ruta, m_fecha_inicial and
 * m_fecha_final, and sets DialogResult to OK for the caller to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    public class formEntradasExportarImportar : Form
    {
        /// <summary>
        /// Set only when Aceptar passes validation; it is the folder with a trailing separator when
        /// exporting, or the chosen file when importing.
        /// </summary>
        public string m_ruta;
        private TextBox t_ruta;
        private Button b_buscar;
        private Label l_ruta;
        private Button b_cancelar;
        private Button b_aceptar;
        private GroupBox gb_periodo;
        private Label label4;
        private Label label3;
        private TextBox t_fecha_final;
        private TextBox t_fecha_inicial;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Selects export mode when true; read in Load, Buscar and Aceptar.
        /// </summary>
        public bool m_exportar = false;
        /// <summary>
        /// Filled only on a successful export accept, with the text returned by
        /// function.fechacorta; in import mode both dates stay empty.
        /// </summary>
        public string m_fecha_inicial = "";
        public string m_fecha_final = "";
        private IContainer components = null;

        public formEntradasExportarImportar()
        {
            InitializeComponent();
        }

      

        private void b_buscar_Click(object sender, EventArgs e)
        {
            if (m_exportar)
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Adds a backslash when the chosen folder does not already end in a separator,
                    // so "C:\datos" becomes "C:\datos\" and a file name can be appended directly.
                    if (folderBrowserDialog1.SelectedPath.Substring(folderBrowserDialog1.SelectedPath.Length - 1, 1) == "\\" || folderBrowserDialog1.SelectedPath.Substring(folderBrowserDialog1.SelectedPath.Length - 1, 1) == "/")
                        t_ruta.Text = folderBrowserDialog1.SelectedPath;
                    else
                        t_ruta.Text = folderBrowserDialog1.SelectedPath + "\\";
                }
            }
            else
            {
                formExploradorArchivos obj_formExploradorArchivos = new formExploradorArchivos();
                obj_formExploradorArchivos.Text = "Seleccionar archivo a importar";
                // Passes this prefix to the file explorer form, whose selected path becomes the
                // import path.
                obj_formExploradorArchivos.m_nombreparcial = "teldalor_salida_";
                if (obj_formExploradorArchivos.ShowDialog() == DialogResult.OK)
                {
                    t_ruta.Text = obj_formExploradorArchivos.m_rutaarchivoseleccionado;
                }
            }
        }

        private void t_fecha_inicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus from the start date to the end date, then on to
            // Aceptar.
            if (e.KeyChar == (char)13)
            {
                t_fecha_final.Focus();
            }
        }

        private void t_fecha_inicial_Leave(object sender, EventArgs e)
        {
            // Replaces the typed text with the function.fechacorta result; an empty result is
            // treated as an invalid date, and focus returns to the field.
            t_fecha_inicial.Text = function.fechacorta(t_fecha_inicial.Text);
            if (t_fecha_inicial.Text == "")
            {
                t_fecha_inicial.Focus();
                return;
            }
        }

        private void t_fecha_final_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                b_aceptar.Focus();
            }
        }

        private void t_fecha_final_Leave(object sender, EventArgs e)
        {
            t_fecha_final.Text = function.fechacorta(t_fecha_final.Text);
            if (t_fecha_final.Text == "")
            {
                t_fecha_final.Focus();
                return;
            }
        }



        private void b_cancelar_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (t_ruta.Text == "")
            {
                MessageBox.Show("Debe Seleccionar una ruta válida.", Globales.titulo_mensaje);
                b_buscar.Focus();
                return;
            }
            else
            {
                if (m_exportar)
                {
                    // Both dates are checked again here, so an invalid or empty date still blocks
                    // the accept even if the field never lost focus.
                    if (function.fechacorta(t_fecha_inicial.Text) == "")
                    {
                        MessageBox.Show("Debe proporcionar una fecha inicial válida.", Globales.titulo_mensaje);
                        t_fecha_inicial.Focus();
                        return;
                    }
                    if (function.fechacorta(t_fecha_final.Text) == "")
                    {
                        MessageBox.Show("Debe proporcionar una fecha final válida.", Globales.titulo_mensaje);
                        t_fecha_final.Focus();
                        return;
                    }
                    // Rejects a reversed range, for example a start date one day after the end
                    // date; equal dates are allowed.
                    if (Convert.ToDateTime(t_fecha_inicial.Text) > Convert.ToDateTime(t_fecha_final.Text))
                    {
                        MessageBox.Show("La fecha inicial no puede ser mayor a la fecha final.", Globales.titulo_mensaje);
                        t_fecha_inicial.Focus();
                        return;
                    }
                    m_fecha_inicial = function.fechacorta(t_fecha_inicial.Text);
                    m_fecha_final = function.fechacorta(t_fecha_final.Text);
                }
                m_ruta = t_ruta.Text;
                // Setting DialogResult on a modal form closes it, so the caller sees OK with the
                // fields already filled.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void formEntradasExportarImportar_Load(object sender, EventArgs e)
        {
            if (!m_exportar)
            {
                // Import mode replaces the default title "Exportar salidas" and hides the date
                // range, which Aceptar skips when importing.
                this.Text="Importar salidas";
                gb_periodo.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The path box is disabled, so a path can only come from Buscar; CancelButton makes Escape
        /// act like Cancelar.
        /// </summary>
        private void InitializeComponent()
        {
            this.t_ruta = new System.Windows.Forms.TextBox();
            this.b_buscar = new System.Windows.Forms.Button();
            this.l_ruta = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.gb_periodo = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.t_fecha_final = new System.Windows.Forms.TextBox();
            this.t_fecha_inicial = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.gb_periodo.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_ruta
            // 
            this.t_ruta.Enabled = false;
            this.t_ruta.Font = new System.Drawing.Font("Arial", 10F);
            this.t_ruta.Location = new System.Drawing.Point(88, 41);
            this.t_ruta.Name = "t_ruta";
            this.t_ruta.Size = new System.Drawing.Size(260, 23);
            this.t_ruta.TabIndex = 0;
            // 
            // b_buscar
            // 
            this.b_buscar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_buscar.ForeColor = System.Drawing.Color.Black;
            this.b_buscar.Location = new System.Drawing.Point(354, 39);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(75, 29);
            this.b_buscar.TabIndex = 2;
            this.b_buscar.Text = "Buscar";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // l_ruta
            // 
            this.l_ruta.AutoSize = true;
            this.l_ruta.Font = new System.Drawing.Font("Arial", 10F);
            this.l_ruta.Location = new System.Drawing.Point(40, 44);
            this.l_ruta.Name = "l_ruta";
            this.l_ruta.Size = new System.Drawing.Size(42, 16);
            this.l_ruta.TabIndex = 8;
            this.l_ruta.Text = "Ruta:";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(246, 199);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 29);
            this.b_cancelar.TabIndex = 39;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(108, 199);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 29);
            this.b_aceptar.TabIndex = 38;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // gb_periodo
            // 
            this.gb_periodo.Controls.Add(this.label4);
            this.gb_periodo.Controls.Add(this.label3);
            this.gb_periodo.Controls.Add(this.t_fecha_final);
            this.gb_periodo.Controls.Add(this.t_fecha_inicial);
            this.gb_periodo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_periodo.Location = new System.Drawing.Point(25, 106);
            this.gb_periodo.Name = "gb_periodo";
            this.gb_periodo.Size = new System.Drawing.Size(425, 53);
            this.gb_periodo.TabIndex = 4;
            this.gb_periodo.TabStop = false;
            this.gb_periodo.Text = "Periodo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(207, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "a la fecha";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "De la fecha";
            // 
            // t_fecha_final
            // 
            this.t_fecha_final.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fecha_final.Location = new System.Drawing.Point(281, 19);
            this.t_fecha_final.Name = "t_fecha_final";
            this.t_fecha_final.Size = new System.Drawing.Size(100, 23);
            this.t_fecha_final.TabIndex = 8;
            this.t_fecha_final.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_final_KeyPress);
            this.t_fecha_final.Leave += new System.EventHandler(this.t_fecha_final_Leave);
            // 
            // t_fecha_inicial
            // 
            this.t_fecha_inicial.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fecha_inicial.Location = new System.Drawing.Point(101, 19);
            this.t_fecha_inicial.Name = "t_fecha_inicial";
            this.t_fecha_inicial.Size = new System.Drawing.Size(100, 23);
            this.t_fecha_inicial.TabIndex = 6;
            this.t_fecha_inicial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_inicial_KeyPress);
            this.t_fecha_inicial.Leave += new System.EventHandler(this.t_fecha_inicial_Leave);
            // 
            // formEntradasExportarImportar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(462, 251);
            this.ControlBox = false;
            this.Controls.Add(this.gb_periodo);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_ruta);
            this.Controls.Add(this.b_buscar);
            this.Controls.Add(this.l_ruta);
            this.Name = "formEntradasExportarImportar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exportar salidas";
            this.Load += new System.EventHandler(this.formEntradasExportarImportar_Load);
            this.gb_periodo.ResumeLayout(false);
            this.gb_periodo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
