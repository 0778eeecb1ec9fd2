/*
 * A product-lookup dialog lists groups on the left and matching articles on the right, and returns
 * the code of the article the user double-clicks. On load it sizes itself from the primary screen,
 * fills the group list, and lists articles using whatever filter the caller left in m_condicion.
 * Picking a group rebuilds m_condicion from the group key and the description box, then
 * re-queries. Each article line is padded so its code fills the first 13 characters, which is how
 * the double-click handler reads the code back into m_codigo before closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace TeldaLor
{
    public partial class formCajaBuscarList : Form
    {
        List<string> m_clave_grupo = new List<string>();
        /// <summary>
        /// Result read by the caller after the dialog closes; it stays empty if the user cancels or
        /// closes without double-clicking an article.
        /// </summary>
        public string m_codigo = "";
        /// <summary>
        /// SQL fragment placed between "FROM articulos" and "ORDER BY"; empty means no filter, and
        /// the caller may preset it before the form loads.
        /// </summary>
        public string m_condicion = "";
        public string m_descripcion = "";
        public int m_venta = 1;

        public int m_pixel_alto_pantalla = 0;
        public int m_pixel_ancho_pantalla = 0;

        public int m_pixel_alto_form = 0;
        public int m_pixel_ancho_form = 0;

        public formCajaBuscarList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lays out the controls as fractions of the form's size: the group list takes 22% and the
        /// product list 72% of the width, both 80% of the height, and the description box is 84%
        /// wide by 5% high.
        /// </summary>
        public void pixelaje()
        {

            int resta_alto = 0;
            int resta_ancho = 0;

            int Espacio = 0;
            int Altura = 0;

            m_pixel_alto_form = this.DesktopBounds.Height;
            m_pixel_ancho_form = this.DesktopBounds.Width;

            resta_alto = m_pixel_alto_pantalla - m_pixel_alto_form;
            resta_ancho = m_pixel_ancho_pantalla - m_pixel_ancho_form;

            // The extra 10 pixels mean the form must be at least 10 pixels smaller than the screen
            // in a dimension before that dimension is resized.
            resta_alto = resta_alto - 10;
            resta_ancho = resta_ancho - 10;

            // Each dimension that fits is set to 90% of the screen; for example, on a 1920x1080
            // screen it becomes 1728 wide by 972 high and the form is centred.
            if ((resta_alto >= 0) && (resta_ancho >= 0))
            {
                this.Height = (m_pixel_alto_pantalla) - Convert.ToInt16(Math.Floor(m_pixel_alto_pantalla * 0.1));
                this.Width = (m_pixel_ancho_pantalla) - Convert.ToInt16(Math.Floor(m_pixel_ancho_pantalla * 0.1));
                this.CenterToScreen();
            }
            else if (resta_alto >= 0)
            {
                this.Height = (m_pixel_alto_pantalla) - Convert.ToInt16(Math.Floor(m_pixel_alto_pantalla * 0.1));
                this.CenterToScreen();
            }
            else if (resta_ancho >= 0)
            {
                this.Width = (m_pixel_ancho_pantalla) - Convert.ToInt16(Math.Floor(m_pixel_ancho_pantalla * 0.1));
                this.CenterToScreen();
            }

            // Re-read the bounds because the branches above may have changed the size.
            m_pixel_alto_form = this.DesktopBounds.Height;
            m_pixel_ancho_form = this.DesktopBounds.Width;


            // Vertical margin is a quarter of the height left after the lists, the text box and 38
            // pixels; for a height of 972 that is (972-777-48-38)/4 = 27.
            Altura = (m_pixel_alto_form - Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8)) -
                Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.05)) - 38) / 4;

            // Horizontal gap is a third of the width the two lists leave free; for a width of 1728
            // that is (1728-380-1244)/3 = 34.
            Espacio = (m_pixel_ancho_form - Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.22)) - Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.72))) / 3;

            this.list_grupos.Size = new Size(
                (
                    Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.22))
                ),
                (
                    Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8))
                ));
            this.list_productos.Size = new Size(
                (
                    Convert.ToInt16(Math.Floor((m_pixel_ancho_form * 0.72)))
                ),
                (
                    Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8))
                ));

            this.t_descripcion.Size = new Size(
                (
                    Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.84))
                ),
                (
                    Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.05))
                ));

            list_grupos.Location = new Point(Espacio, Altura);
            // Product list starts after the group list, separated by one and a half gaps.
            list_productos.Location = new Point(Espacio * 2 - Convert.ToInt16(Math.Floor(Espacio * 0.5)) +
                Convert.ToInt16(Math.Floor(m_pixel_ancho_form * 0.22)), Altura);

            label1.Location = new Point(Espacio, Altura + Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8)));
            t_descripcion.Location = new Point(Espacio + 111, Altura + Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8)));
            b_cancelar.Location = new Point((m_pixel_ancho_form - 137) / 2, Altura * 2 - Convert.ToInt16(Math.Floor(Espacio * 0.5))
                + Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.8)) +
                Convert.ToInt16(Math.Floor(m_pixel_alto_form * 0.05)));

            // From here on the screen fields hold the form's own bounds, so a later call compares
            // the form with its previous size rather than with the screen.
            m_pixel_alto_pantalla = this.DesktopBounds.Height;
            m_pixel_ancho_pantalla = this.DesktopBounds.Width;

        }

        private void formCajaBuscarList_Load(object sender, EventArgs e)
        {

            m_pixel_alto_pantalla = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            m_pixel_ancho_pantalla = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

            // Must run after the screen fields are set, since the layout depends on them.
            pixelaje();

            t_descripcion.Text = m_descripcion;

            // Groups are loaded before articles, but articles are listed with the caller's
            // m_condicion, not with a selected group.
            cargar_grupos();
            listar_articulos();

        }

        public void cargar_grupos()
        {
            try
            {
                DataTable m_muestra_grupos = function.inicia("SELECT grupo, descripcion FROM grupos ORDER BY descripcion", "grupos");
                if (m_muestra_grupos.Rows.Count > 0)
                {
                    list_grupos.Items.Add("Todos");
                    m_clave_grupo.Add("0");
                    for (int cg = 0; cg < m_muestra_grupos.Rows.Count; cg++)
                    {
                        list_grupos.Items.Add(m_muestra_grupos.Rows[cg]["descripcion"].ToString());
                        m_clave_grupo.Add(m_muestra_grupos.Rows[cg]["grupo"].ToString());
                    }
                }
            }
            catch (Exception)
            {
                
            }

        }

        /// <summary>
        /// Clears and refills the product list; each line is the code padded to 13 characters, a
        /// space, then the description.
        /// </summary>
        public void listar_articulos()
        {
            list_productos.Items.Clear();
            DataTable m_muestra_articulos = function.inicia("SELECT * FROM articulos " + m_condicion + " ORDER BY descripcion", "articulos");


            if (m_muestra_articulos.Rows.Count > 0)
            {
                for (int i = 0; i < m_muestra_articulos.Rows.Count; i++)
                {
                    list_productos.Items.Add(m_muestra_articulos.Rows[i]["codigo"].ToString() + complemento_codigo(m_muestra_articulos.Rows[i]["codigo"].ToString()) + " " + m_muestra_articulos.Rows[i]["descripcion"].ToString());
                }
            }
            else
            {
                list_productos.Items.Clear();
            }

        }

        /// <summary>
        /// Returns spaces that pad a code to 13 characters, e.g. "7501" gets 9; codes of 13 or more
        /// characters get none.
        /// </summary>
        public string complemento_codigo(string m_codigo)
        {
            string complemento = "";
            if (m_codigo.Length < 13)
            {
                for (int c = 0; c < 13 - m_codigo.Length; c++)
                    complemento = complemento + " ";
            }
            return complemento;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the filter from the chosen group and the description text, doubling single
        /// quotes in the typed text before it goes into the LIKE pattern.
        /// </summary>
        private void list_grupos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (list_grupos.Items.Count>0)
            {
                int m_clave = list_grupos.SelectedIndex;
                if (m_clave != 0)
                {
                    m_condicion = "WHERE grupo = '" + m_clave_grupo[list_grupos.SelectedIndex] + "'";
                    if (t_descripcion.Text != "")
                        m_condicion = m_condicion + " AND descripcion LIKE '%" + t_descripcion.Text.Replace("'", "''") + "%'";
                    listar_articulos();
                }
                else
                {
                    if (t_descripcion.Text != "")
                    {
                        m_condicion = "WHERE descripcion LIKE '%" + t_descripcion.Text.Replace("'", "''") + "%'";
                        listar_articulos();
                    }
                    else
                    {
                        this.list_productos.Items.Clear();
                        MessageBox.Show("Debe escribir una descripción para buscar en todos", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        private void list_productos_Click(object sender, EventArgs e)
        {
        }

        private void list_productos_DoubleClick(object sender, EventArgs e)
        {
            if (list_productos.Items.Count > 0 && list_productos.SelectedIndex >= 0)
            {
                // Relies on the 13-character padding from complemento_codigo; a code longer than
                // 13 characters is cut to its first 13.
                m_codigo = list_productos.Items[list_productos.SelectedIndex].ToString().Substring(0, 13).Trim();
                this.Close();
            }
        }

        /// <summary>
        /// On leaving the box, its text is replaced by what function.formato_textbox returns, so
        /// the next search uses the formatted text.
        /// </summary>
        private void t_descripcion_Leave(object sender, EventArgs e)
        {
            t_descripcion.Text = function.formato_textbox(t_descripcion.Text);
        }

        /// <summary>
        /// Reapplies the layout whenever the form's size changes.
        /// </summary>
        private void formCajaBuscarList_Resize(object sender, EventArgs e)
        {
            pixelaje();
        }

        private void formCajaBuscarList_SizeChanged(object sender, EventArgs e)
        {
        }

        private void formCajaBuscarList_ResizeEnd(object sender, EventArgs e)
        {
        }

    }
}
