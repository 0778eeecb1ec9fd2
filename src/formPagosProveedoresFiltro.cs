/*
 * Lets the user pick a supplier by typing its key or choosing its name, then opens the supplier
 * payments list for that choice. On load, every row of the proveedores table is bound to the combo
 * box, and the first supplier's key is copied into the key box. Both controls are kept in step:
 * leaving the key box looks the key up and selects the matching name, and changing the name writes
 * its key back.
 */
namespace TeldaLor
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class formPagosProveedoresFiltro : Form
    {
        /// <summary>
        /// Supplier rows behind the combo box; filled on load and searched on each key lookup.
        /// </summary>
        private DataTable m_tbproveedores;
        private Label label1;
        private TextBox t_clave;
        private ComboBox cb_nombreproveedor;
        private Button b_salir;
        private Button b_aceptar;
        private CheckBox ch_todas;

        public formPagosProveedoresFiltro()
        {
            InitializeComponent();
        }

        private void formPagosProveedoresFiltro_Load(object sender, EventArgs e)
        {
            LlenaCmbproveedor();        
        }

        private void LlenaCmbproveedor()    
        {
            m_tbproveedores = null;
            cb_nombreproveedor.DataSource = null;
            cb_nombreproveedor.Items.Clear();
            // Display and value members are set before DataSource is assigned, so the binding
            // already shows nombre and returns clave.
            cb_nombreproveedor.DisplayMember = "nombre";            
            try
            {
                cb_nombreproveedor.ValueMember = "clave";    
                m_tbproveedores = function.inicia("SELECT clave,nombre FROM proveedores", "proveedores");
                cb_nombreproveedor.DataSource = m_tbproveedores;
                cb_nombreproveedor.SelectedIndex = 0;
                t_clave.Text = cb_nombreproveedor.SelectedValue.ToString();
            }
            catch (Exception)
            {
            }            
        }

        private void t_clave_Leave(object sender, EventArgs e)
        {
            try
            {
                t_clave.Text = function.formato_textbox(t_clave.Text);
                if (m_tbproveedores.Rows.Count > 0)
                {
                    if (t_clave.Text == "")
                    {
                        // Setting -1 and then the old index raises SelectedIndexChanged twice. The
                        // -1 pass has empty Text and is skipped. The second pass copies the
                        // selected supplier's key back into the box.
                        int Selected = cb_nombreproveedor.SelectedIndex;
                        cb_nombreproveedor.SelectedIndex = -1;
                        cb_nombreproveedor.SelectedIndex = Selected;
                    }
                    else
                        BuscarProveedor();
                }                
            }
            catch (Exception)
            {
            }
        }

        private void BuscarProveedor()
        {
            try
            {
                // Single quotes are doubled for DataTable filter syntax: key A'1 becomes
                // clave='A''1'.
                DataRow[] rows = m_tbproveedores.Select("clave='" + t_clave.Text.Replace("'", "''") + "'");

                if (rows.Length > 0)
                {
                    // Setting SelectedValue selects the item with that key.
                    // If the index is unchanged, no event fires, so this does not loop.
                    cb_nombreproveedor.SelectedValue = rows[0]["clave"];                    
                }
                else
                {
                    // An unknown key is rejected; reselecting the current item puts its key back
                    // into the box before focus returns there.
                    if (cb_nombreproveedor.Text != "")
                    {
                        MessageBox.Show("Error: no existe un registro con la clave indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        int Selected = cb_nombreproveedor.SelectedIndex;
                        cb_nombreproveedor.SelectedIndex = -1;
                        cb_nombreproveedor.SelectedIndex = Selected;
                        t_clave.Focus();
                    }
                }            
            }
            catch (Exception)
            {
            }
        }        

        private void cb_nombreproveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text is empty while the index is -1, so the key box keeps its text during the
            // reselect trick.
            if (cb_nombreproveedor.Text != "")
            {
                t_clave.Text = cb_nombreproveedor.SelectedValue.ToString();
                BuscarProveedor();
            }
        }

        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus to the combo box, which fires Leave and its key
            // lookup.
            if (e.KeyChar == (char)13)
                cb_nombreproveedor.Focus();            
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();    
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            formPagosProveedoresLista fm = new formPagosProveedoresLista();
            fm.m_clave = t_clave.Text;
            fm.m_nombre = cb_nombreproveedor.Text;
            // The list form receives the flag as the text "Si" or "No", not a bool; this form
            // stays open behind the modal list.
            fm.m_todos = ch_todas.Checked ? "Si" : "No";
            fm.ShowDialog();
        }


    }
}
