/*
 * Shows a dialog for picking an article code. On load it sizes the form and its controls from the
 * primary screen's size, fills the group list from the grupos table, and fills the grid from
 * articulos using the caller's m_condicion. Picking a group rebuilds m_condicion from that group's
 * key and the description text, then reloads the grid. Double-clicking a row or pressing Enter
 * stores that row's codigo in m_codigo and closes the form. Cancel closes it and leaves m_codigo
 * unchanged, so callers set m_condicion and m_descripcion before showing the form and read
 * m_codigo afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    public class formCajaBuscarList2 : System.Windows.Forms.Form
    {
        private Button b_cancelar;
        private Label label1;
        private TextBox t_descripcion;
        private ListBox list_grupos;
        private DataGridView list_productos;
        private IContainer components = null;

        List<string> m_clave_grupo = new List<string>();
        #region Constructor

        public formCajaBuscarList2()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Constantes
        #endregion Constantes

        #region Variables públicas

        public string m_codigo = "";
        /// <summary>
        /// A raw SQL fragment placed between "FROM articulos" and "ORDER BY". When it is empty,
        /// every article is listed; otherwise it must start with WHERE.
        /// </summary>
        public string m_condicion = "";
        public string m_descripcion = "";
        public int m_venta = 1;
        /// <summary>
        /// The Load handler sets these from the primary screen before calling pixelaje, and
        /// pixelaje overwrites them with the form's own bounds when it finishes.
        /// </summary>
        public int m_pixel_alto_pantalla = 0;
        public int m_pixel_ancho_pantalla = 0;
        public int m_pixel_alto_form = 0;
        public int m_pixel_ancho_form = 0;
        #endregion Variables públicas

        #region Variables privadas
        #endregion Variables privadas

        #region Metodos

        /// <summary>
        /// Scales the form to 90% of the screen on each axis where the form already fits with a 10
        /// px margin, then places the children by fractions of the resulting form size.
        /// </summary>
        public void pixelaje()
        {
            int m_dif_alto = 0;
            int m_dif_ancho = 0;
            int m_dif_y = 0;
            int m_dif_x = 0;

            m_pixel_alto_form = DesktopBounds.Height;
            m_pixel_ancho_form = DesktopBounds.Width;
            m_dif_alto = m_pixel_alto_pantalla - m_pixel_alto_form - 10;
            m_dif_ancho = m_pixel_ancho_pantalla - m_pixel_ancho_form - 10;

            // Each axis is checked on its own. If neither axis fits, the size stays as it is and
            // the form is not re-centred.
            if ((m_dif_alto >= 0) && (m_dif_ancho >= 0))
            {
                // For example, a screen 1080 px high gives 1080 - floor(108) = 972.
                Height = m_pixel_alto_pantalla - Convert.ToInt16(Math.Floor(m_pixel_alto_pantalla * 0.1));
                Width = m_pixel_ancho_pantalla - Convert.ToInt16(Math.Floor(m_pixel_ancho_pantalla * 0.1));
                CenterToScreen();
            }
            else if (m_dif_alto >= 0)
            {
                Height = m_pixel_alto_pantalla - Convert.ToInt16(Math.Floor(m_pixel_alto_pantalla * 0.1));
                CenterToScreen();
            }
            else if (m_dif_ancho >= 0)
            {
                Width = m_pixel_ancho_pantalla - Convert.ToInt16(Math.Floor(m_pixel_ancho_pantalla * 0.1));
                CenterToScreen();
            }

            // These are read again because the resize above may have changed the bounds that the
            // layout below uses.
            m_pixel_alto_form = DesktopBounds.Height;
            m_pixel_ancho_form = DesktopBounds.Width;

            // The vertical gap is the height left after the group list (80%), the text box (5%)
            // and 38 px for the button, split into four. At a height of 972: (972 - 777 - 48 - 38)
            // / 4 = 27.
            m_dif_y = ((m_pixel_alto_form - Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8)) - Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.05))) - 38) / 4;
            // The horizontal gap is the width left after the group list (22%) and the grid (72%),
            // split into three. At a width of 1728: (1728 - 380 - 1244) / 3 = 34.
            m_dif_x = ((m_pixel_ancho_form - Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.22)) - Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.72))) / 3);

            list_grupos.Size = new Size(Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.22)), Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8)));
            list_productos.Size = new Size(Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.72)), Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.77)));
            t_descripcion.Size = new Size(Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.84)), Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.05)));

            list_grupos.Location = new Point(m_dif_x, m_dif_y);
            // The grid starts one and a half gaps past the group list. With a gap of 34 and a list
            // width of 380: 68 - 17 + 380 = 431.
            list_productos.Location = new Point((m_dif_x * 2) - Convert.ToInt16(Math.Floor(m_dif_x * 0.5)) + Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.22)), m_dif_y);
            label1.Location = new Point(m_dif_x, m_dif_y + Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8)));
            // The text box sits 111 px to the right of the label, on the line just below the group
            // list.
            t_descripcion.Location = new Point(m_dif_x + 111, m_dif_y + Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8)));
            // The button is centred horizontally using its designer width of 137.
            b_cancelar.Location = new Point((m_pixel_ancho_form - 137) / 2, (m_dif_y * 2) - Convert.ToInt16(Math.Floor(m_dif_x * 0.5)) + Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8)) + Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.05)));

            // From here on, these fields hold the form's size rather than the screen's, so calling
            // pixelaje again would size the form against itself unless they are first reset from
            // the screen.
            m_pixel_alto_pantalla = DesktopBounds.Height;
            m_pixel_ancho_pantalla = DesktopBounds.Width;
        }

        /// <summary>
        /// The screen size must be stored before pixelaje runs. The first grid listing uses
        /// whatever m_condicion the caller set, not the text box.
        /// </summary>
        private void formCajaBuscarList2_Load(object sender, EventArgs e)
        {
            m_pixel_alto_pantalla = Screen.PrimaryScreen.Bounds.Height;
            m_pixel_ancho_pantalla = Screen.PrimaryScreen.Bounds.Width;
            pixelaje();
            t_descripcion.Text = m_descripcion;
            cargar_grupos();
            listar_articulos();
        }

        public void cargar_grupos()
        {
            try
            {
                DataTable tgrupos = function.inicia("SELECT grupo, descripcion FROM grupos ORDER BY descripcion", "grupos");
                if (tgrupos.Rows.Count > 0)
                {
                    list_grupos.Items.Add("Todos");
                    m_clave_grupo.Add("0");
                    for (int i = 0; i <= tgrupos.Rows.Count - 1; i++)
                    {
                        list_grupos.Items.Add(tgrupos.Rows[i]["descripcion"].ToString());
                        m_clave_grupo.Add(tgrupos.Rows[i]["grupo"].ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Exceptions from the query are not caught here and propagate to the caller.
        /// </summary>
        public void listar_articulos()
        {
            list_productos.DataSource = null;
            DataTable tconsulta = function.inicia("SELECT codigo, descripcion, ROUND(existencia,3) AS existencia, precio FROM articulos " + m_condicion + " ORDER BY descripcion", "articulos");
            // Columns are rebuilt in both branches, so the grid keeps the same four columns even
            // when no article matches.
            if ((tconsulta.Rows.Count > 0))
            {
                crea_columnas();
                list_productos.DataSource = tconsulta;
            }
            else
            {
                list_productos.DataSource = null;
                crea_columnas();
            }
        }

        /// <summary>
        /// Clears any existing columns and defines four text columns bound by DataPropertyName to
        /// the query's fields. The column named "codigo" is the one the double-click and Enter
        /// handlers read.
        /// </summary>
        public void crea_columnas()
        {
            list_productos.Font = new Font("Arial", 15);
            list_productos.Columns.Clear();
            DataGridViewTextBoxColumn m_col_codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_col_descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_col_precio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_col_existencia = new DataGridViewTextBoxColumn();

            m_col_codigo.Name = "codigo";
            m_col_codigo.DataPropertyName = "codigo";
            m_col_codigo.HeaderText = "Código";
            m_col_codigo.Width = 180;
            m_col_codigo.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_col_descripcion.Name = "descripcion";
            m_col_descripcion.DataPropertyName = "descripcion";
            m_col_descripcion.HeaderText = "Descripcion";
            m_col_descripcion.Width = 350;
            m_col_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_col_precio.Name = "precio";
            m_col_precio.DataPropertyName = "precio";
            m_col_precio.HeaderText = "Precio";
            // "c" shows the price as currency in the current culture. This column has no Width
            // set, so it keeps the default width.
            m_col_precio.DefaultCellStyle.Format = "c";
            m_col_precio.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_col_existencia.Name = "existencia";
            m_col_existencia.DataPropertyName = "existencia";
            m_col_existencia.HeaderText = "Existencia";
            m_col_existencia.Width = 100;
            m_col_existencia.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The display order comes from this array (codigo, descripcion, existencia, precio),
            // not from the declaration order.
            list_productos.Columns.AddRange(new DataGridViewTextBoxColumn[] { m_col_codigo, m_col_descripcion, m_col_existencia, m_col_precio });
        }

        #endregion Metodos

        #region Botones control

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion Botones control

        private void list_grupos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((list_grupos.Items.Count > 0))
            {
                int index = list_grupos.SelectedIndex;
                switch (index)
                {
                    case 0:
                        {
                            if (t_descripcion.Text != "")
                            {
                                // Apostrophes are doubled to keep the SQL literal intact; for
                                // example, O'Neil becomes LIKE '%O''Neil%'.
                                m_condicion = "WHERE descripcion LIKE '%" + t_descripcion.Text.Replace("'", "''") + "%'";
                                listar_articulos();
                            }
                            else
                            {
                                list_productos.DataSource = null;
                                MessageBox.Show("Debe escribir una descripción para buscar en todos", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    default:
                        {
                            m_condicion = "WHERE grupo = '" + m_clave_grupo[list_grupos.SelectedIndex].Replace("'", "''") + "'";
                            if (t_descripcion.Text != "")
                                m_condicion = m_condicion + " AND descripcion LIKE '%" + t_descripcion.Text.Replace("'", "''") + "%'";
                            listar_articulos();
                            break;
                        }
                }
            }
        }

        private void list_productos_DoubleClick(object sender, EventArgs e)
        {
            if (list_productos.Rows.Count > 0)
            {
                // Reads the codigo cell of the current row, then closes the form with that code
                // stored for the caller.
                m_codigo = list_productos.Rows[list_productos.CurrentRow.Index].Cells["codigo"].Value.ToString();
                Close();
            }
        }

        private void t_descripcion_Leave(object sender, EventArgs e)
        {
            // Replaces the text with whatever function.formato_textbox returns; the group filter
            // later reads this text.
            t_descripcion.Text = function.formato_textbox(t_descripcion.Text);
        }

        private void list_productos_Click(object sender, EventArgs e)
        {
            // Marks the whole current row as selected when the grid is clicked.
            if (list_productos.CurrentRow != null)
                list_productos.Rows[list_productos.CurrentRow.Index].Selected = true;
        }

        private void list_productos_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void list_productos_KeyDown(object sender, KeyEventArgs e)
        {
            if (list_productos.Rows.Count > 0)
            {
                // KeyValue 13 is the Enter key.
                if (13 == e.KeyValue)
                {
                    m_codigo = list_productos.Rows[list_productos.CurrentRow.Index].Cells["codigo"].Value.ToString();
                    Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions and sizes set here are only initial values; pixelaje replaces them on
        /// load. CancelButton makes Esc trigger b_cancelar, and ControlBox is false, so the title
        /// bar offers no close button.
        /// </summary>
        private void InitializeComponent()
        {
            b_cancelar = new Button();
            label1 = new Label();
            t_descripcion = new TextBox();
            list_grupos = new ListBox();
            list_productos = new DataGridView();
            ((ISupportInitialize)list_productos).BeginInit();
            SuspendLayout();
            // 
            // b_cancelar
            // 
            b_cancelar.DialogResult = DialogResult.Cancel;
            b_cancelar.Location = new Point(72, 162);
            b_cancelar.Margin = new Padding(5, 6, 5, 6);
            b_cancelar.Name = "b_cancelar";
            b_cancelar.Size = new Size(137, 38);
            b_cancelar.TabIndex = 8;
            b_cancelar.Text = "Cancelar";
            b_cancelar.UseVisualStyleBackColor = true;
            b_cancelar.Click += new EventHandler(b_cancelar_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(14, 121);
            label1.Margin = new Padding(5, 0, 5, 0);
            label1.Name = "label1";
            label1.Size = new Size(63, 13);
            label1.TabIndex = 7;
            label1.Text = "Descripción";
            // 
            // t_descripcion
            // 
            t_descripcion.Location = new Point(135, 121);
            t_descripcion.Margin = new Padding(5, 6, 5, 6);
            t_descripcion.Name = "t_descripcion";
            t_descripcion.Size = new Size(184, 20);
            t_descripcion.TabIndex = 6;
            t_descripcion.Leave += new EventHandler(t_descripcion_Leave);
            // 
            // list_grupos
            // 
            list_grupos.BackColor = SystemColors.Window;
            list_grupos.Font = new Font("Arial", 16F);
            list_grupos.FormattingEnabled = true;
            list_grupos.HorizontalScrollbar = true;
            list_grupos.ItemHeight = 24;
            list_grupos.Location = new Point(14, 15);
            list_grupos.Margin = new Padding(5, 6, 5, 6);
            list_grupos.Name = "list_grupos";
            list_grupos.Size = new Size(81, 100);
            list_grupos.TabIndex = 5;
            list_grupos.SelectedIndexChanged += new EventHandler(list_grupos_SelectedIndexChanged);
            // 
            // list_productos
            // 
            list_productos.AllowUserToAddRows = false;
            list_productos.AllowUserToDeleteRows = false;
            list_productos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            list_productos.BackgroundColor = Color.White;
            list_productos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            list_productos.ColumnHeadersVisible = false;
            list_productos.GridColor = Color.White;
            list_productos.Location = new Point(110, 15);
            list_productos.MultiSelect = false;
            list_productos.Name = "list_productos";
            list_productos.ReadOnly = true;
            list_productos.RowHeadersVisible = false;
            list_productos.Size = new Size(209, 100);
            list_productos.TabIndex = 9;
            list_productos.Click += new EventHandler(list_productos_Click);
            list_productos.DoubleClick += new EventHandler(list_productos_DoubleClick);
            list_productos.KeyDown += new KeyEventHandler(list_productos_KeyDown);
            list_productos.KeyPress += new KeyPressEventHandler(list_productos_KeyPress);
            // 
            // formCajaBuscarList2
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = b_cancelar;
            ClientSize = new Size(331, 210);
            ControlBox = false;
            Controls.Add(list_productos);
            Controls.Add(b_cancelar);
            Controls.Add(label1);
            Controls.Add(t_descripcion);
            Controls.Add(list_grupos);
            Name = "formCajaBuscarList2";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Buscar";
            Load += new EventHandler(formCajaBuscarList2_Load);
            ((ISupportInitialize)list_productos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
