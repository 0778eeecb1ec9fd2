/*
 * Creates a purchase header and hands it on for its articles. On accept the next folio is computed
 * as MAX(folio)+1, the header row is inserted with the chosen store, the current date and user,
 * and formInventarioNuevaCompraDatos is shown with that folio, store and buyer. After that dialog
 * closes, this form closes with OK whatever the articles dialog returned.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Starts a purchase: the user picks the store it goes into, the header is stored in compras
    /// under the next folio and dated Globales.mp_fecha, and formInventarioNuevaCompraDatos opens
    /// on it to add the articles.
    /// </summary>
    public partial class formInventarioNuevaCompra : Form
    {
        public formInventarioNuevaCompra()
        {
            InitializeComponent();
        }

        private void formInventarioNuevaCompra_Load(object sender, EventArgs e)
        {
            t_fecha.Text = Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy");
            // The stores are numbered by their place in the list: 0 Punto de venta, 1 Almacén 1.
            cb_almacen.Items.Add("Punto de venta");
            cb_almacen.Items.Add("Almacén 1");
            cb_almacen.SelectedIndex = 0;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // A null table means the query failed; nothing is inserted and the form stays open.
            DataTable m_tabla = function.inicia("SELECT MAX(folio) AS folio FROM compras", "compras");
            if (m_tabla == null)
                return;
            // With no purchases yet the maximum is empty and the folio is 1; with a highest folio
            // of 41 it becomes "42".
            string m_folio = (m_tabla.Rows.Count > 0 && m_tabla.Rows[0]["folio"].ToString() != "" ? Convert.ToInt64(m_tabla.Rows[0]["folio"]) + 1 : 1).ToString();
            try
            {
                using (OleDbConnection m_conexion = new OleDbConnection(function.conecta()))
                {
                    m_conexion.Open();
                    OleDbCommand m_comando = new OleDbCommand("INSERT INTO compras (folio, fecha, almacen, usuario) VALUES (?, ?, ?, ?)", m_conexion);
                    m_comando.Parameters.AddWithValue("@folio", Convert.ToInt64(m_folio));
                    m_comando.Parameters.AddWithValue("@fecha", Convert.ToDateTime(Globales.mp_fecha));
                    // The store is saved as its list index, 0 or 1.
                    m_comando.Parameters.AddWithValue("@almacen", cb_almacen.SelectedIndex);
                    m_comando.Parameters.AddWithValue("@usuario", Globales.mp_usuario);
                    m_comando.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failed insert stops here, so the articles form never opens for a header that
                // wasn't stored.
                return;
            }
            formInventarioNuevaCompraDatos m_form = new formInventarioNuevaCompraDatos();
            m_form.m_folio = m_folio;
            // The same index goes to the articles form as text, "0" or "1".
            m_form.m_almacen = cb_almacen.SelectedIndex.ToString();
            m_form.m_comprador = Globales.mp_usuario;
            m_form.ShowDialog();
            // OK is set regardless of how the articles dialog ended.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
