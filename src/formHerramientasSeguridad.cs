/*
 * Manages user accounts in a grid. On load, the add, modify and delete buttons are enabled from
 * the session's user type, the grid columns are built, and the accounts are listed. The list is
 * the whole table for the ADMIN account and only the session's own row for anyone else. Add and
 * modify open formHerramientasSeguridadAgregar as a dialog, and the grid is reloaded only when
 * that dialog returns OK. Delete removes the row from the database, then rebuilds the grid's
 * columns and data together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formHerramientasSeguridad : Form
    {
        public formHerramientasSeguridad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends the two bound columns to whatever the grid already holds, so it must run only
        /// once per form; Actualiza clears the columns before repeating this work.
        /// </summary>
        private void crea_columnas()
        {
            dgv_usuarios.RowHeadersVisible = false;
            var c_usuario = new DataGridViewTextBoxColumn();
            var c_tipousuario = new DataGridViewTextBoxColumn();

            c_usuario.Name = "usuario";
            c_usuario.DataPropertyName = "usuario";
            c_usuario.HeaderText = "Usuario";
            c_usuario.Width = 150;
            c_usuario.SortMode = DataGridViewColumnSortMode.NotSortable;

            c_tipousuario.Name = "tipousuario";
            c_tipousuario.DataPropertyName = "tipousuario";
            c_tipousuario.HeaderText = "Tipo de Usuario";
            c_tipousuario.Width = 150;
            c_tipousuario.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgv_usuarios.Columns.AddRange(c_usuario, c_tipousuario);
        }

        /// <summary>
        /// Reloads the grid through function.inicia, leaving the columns in place.
        /// </summary>
        private void ListaUsuarios()
        {
            string sql_where = "";
            // The filter is skipped for the ADMIN account in any letter case. Any other user gets
            // a WHERE on their own name, with each single quote doubled, so O'Neil is sent as
            // 'O''Neil'.
            if (Globales.mp_usuario.ToUpper() != "ADMIN")
                sql_where = " WHERE usuario = '" + Globales.mp_usuario.Replace("'", "''") + "'";

            dgv_usuarios.DataSource = function.inicia("SELECT usuario,tipousuario FROM usuarios " +
                                                     sql_where + " ORDER BY usuario", "usuarios");
            // Only the ADMIN session gets modify and delete re-enabled here, and only while at
            // least one row is listed; other sessions keep the state set on load.
            if (Globales.mp_usuario.ToUpper() == "ADMIN")
            {
                b_eliminar.Enabled = b_modificar.Enabled = dgv_usuarios.Rows.Count > 0 ? true : false;
            }
        }

        /// <summary>
        /// Clears the columns first because crea_columnas only appends, so re-adding them without a
        /// clear would duplicate them.
        /// </summary>
        private void Actualiza()
        {
            dgv_usuarios.Columns.Clear();
            dgv_usuarios.RowHeadersVisible = false;

            var c_usuario = new DataGridViewTextBoxColumn();
            var c_tipousuario = new DataGridViewTextBoxColumn();

            c_usuario.Name = "usuario";
            c_usuario.DataPropertyName = "usuario";
            c_usuario.HeaderText = "Usuario";
            c_usuario.Width = 150;
            c_usuario.SortMode = DataGridViewColumnSortMode.NotSortable;

            c_tipousuario.Name = "tipousuario";
            c_tipousuario.DataPropertyName = "tipousuario";
            c_tipousuario.HeaderText = "Tipo de Usuario";
            c_tipousuario.Width = 120;
            c_tipousuario.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgv_usuarios.Columns.AddRange(c_usuario, c_tipousuario);

            string sql_where = "";
            if (Globales.mp_usuario.ToUpper() != "ADMIN")
                sql_where = " WHERE usuario = '" + Globales.mp_usuario.Replace("'", "''") + "'";

            dgv_usuarios.DataSource = function.inicia("SELECT usuario,tipousuario FROM usuarios " +
                                                     sql_where + " ORDER BY usuario", "usuarios");

            // The two conditions below together cover every session, so modify and delete always
            // end up enabled exactly when the grid has rows, whatever the user type.
            if (Globales.mp_usuario.ToUpper() == "ADMIN" || Globales.mp_tipousuario.ToUpper() == "ADMINISTRADOR")
            {
                if (dgv_usuarios.Rows.Count > 0)
                {
                    b_eliminar.Enabled = b_modificar.Enabled = true;
                }
                else
                {
                    b_eliminar.Enabled = b_modificar.Enabled = false;
                }
            }
            if (Globales.mp_usuario.ToUpper() != "ADMIN" || Globales.mp_tipousuario.ToUpper() != "ADMINISTRADOR")
            {
                if (dgv_usuarios.Rows.Count > 0)
                {
                    b_eliminar.Enabled = b_modificar.Enabled = true;
                }
                else
                {
                    b_eliminar.Enabled = b_modificar.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The button state must be set before ListaUsuarios runs, so the row-based rule there can
        /// override it for the ADMIN account.
        /// </summary>
        private void formHerramientasSeguridad_Load(object sender, EventArgs e)
        {
            if (Globales.mp_tipousuario != "ADMINISTRADOR")
            {
                b_agregar.Enabled = b_modificar.Enabled = b_eliminar.Enabled = false;
            }
            else
            {
                b_agregar.Enabled = b_modificar.Enabled = b_eliminar.Enabled = true;
            }

            crea_columnas();
            ListaUsuarios();
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            // Adding users is blocked when Globales.mp_version is "Free"; modifying and deleting
            // are not checked against it.
            if (Globales.mp_version != "Free")
            {
                var fhsa = new formHerramientasSeguridadAgregar();

                fhsa.m_funcion = Globales.m_agregar;
                fhsa.ShowDialog();

                if (fhsa.DialogResult == DialogResult.OK)
                {
                    ListaUsuarios();
                }
            }
            else
            {
                MessageBox.Show("No se pueden dar de alta mas usuarios en la versión Free.", Globales.titulo_mensaje);
            }
        }

        /// <summary>
        /// Loads the selected user's full row again rather than using the grid, because the grid
        /// holds no password. The stored clave is passed through function.Decodifica before it is
        /// handed to the dialog. Nothing happens if the user no longer exists.
        /// </summary>
        private void Modifica()
        {
            DataTable dt = function.inicia("SELECT * FROM usuarios WHERE usuario = '" + dgv_usuarios.CurrentRow.Cells["usuario"].Value.ToString().Replace("'", "''") + "'", "grupos");
            if (dt.Rows.Count > 0)
            {
                var fhsa = new formHerramientasSeguridadAgregar();
                fhsa.m_funcion = Globales.m_modificar;
                fhsa.m_usuario = dt.Rows[0]["usuario"].ToString();
                fhsa.m_password = function.Decodifica(dt.Rows[0]["clave"].ToString());
                fhsa.m_tipousuario = dt.Rows[0]["tipousuario"].ToString();
                fhsa.ShowDialog();

                if (fhsa.DialogResult == DialogResult.OK)
                {
                    ListaUsuarios();
                }
            }
        }

        /// <summary>
        /// The ADMIN account may edit any row, while other users may edit only a row carrying their
        /// own name. Both comparisons here match case exactly.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (Globales.mp_usuario == "ADMIN")
                Modifica();
            else
                if (dgv_usuarios.CurrentRow.Cells["usuario"].Value.ToString() == Globales.mp_usuario)
                Modifica();
        }

        private void dgv_usuarios_DoubleClick(object sender, EventArgs e)
        {
            // Guards against an empty grid, where CurrentRow has no row for b_modificar_Click to
            // read.
            if (dgv_usuarios.Rows.Count > 0)
                b_modificar_Click(sender, e);
        }

        private void b_eliminar_Click(object sender, EventArgs e)
        {
            // Takes the name from the selected row. The ADMIN account is refused in any letter
            // case and is never sent to the database.
            string usuario = dgv_usuarios.Rows[dgv_usuarios.CurrentRow.Index].Cells["usuario"].Value.ToString();
            if (usuario.ToUpper() != "ADMIN")
            {
                if (MessageBox.Show("¿Está seguro que desea eliminar el usuario " + usuario + "?", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    function.ejecuta("DELETE FROM usuarios WHERE usuario = '" + usuario.Replace("'", "''") + "'");
                    // Calls Actualiza rather than ListaUsuarios, so the columns are rebuilt and
                    // the button state is recomputed from the new row count.
                    Actualiza();
                }
            }
            else
            {
                MessageBox.Show("La cuenta de usuario " + usuario + " no puede ser eliminada del sistema.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
