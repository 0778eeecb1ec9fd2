/*
 * Keeps a list of product codes in the barra table and shows each one with its description from
 * articulos, in stored order. Load builds two fixed columns, binds them to a joined query and sets
 * the buttons. Adding takes the next order number and opens formCatalogosBarraAgrega, then reads
 * the chosen code and order back from Globales. Deleting removes the selected code after
 * confirmation. After every change the grid is reloaded from the same query, and Agregar stays
 * enabled only while fewer than 22 rows are shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCatalogosBarra : Form
    {
        public formCatalogosBarra()
        {
            InitializeComponent();
        }

        /* -----------------------------------------------------------------------------------
         * FUNCIÓN PARA CREAR LAS COLUMNAS PARA EL DATAGRIDVIEW
         * ----------------------------------------------------------------------------------- */
        private void crea_columnas()
        {
            dgv_barra_articulos.RowHeadersVisible = false;
            // The columns are matched to the query's codigo and descripcion fields through
            // DataPropertyName, so the Load handler adds them before it sets the DataSource.
            // Sorting is turned off so the grid keeps the ORDER BY b.orden sequence.
            DataGridViewTextBoxColumn columna1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columna2 = new DataGridViewTextBoxColumn();

            columna1.Name = "codigo";
            columna1.DataPropertyName = "codigo";
            columna1.HeaderText = "Código";
            columna1.Width = 100;
            columna1.SortMode = DataGridViewColumnSortMode.NotSortable;

            columna2.Name = "descripcion";
            columna2.DataPropertyName = "descripcion";
            columna2.HeaderText = "Descripcion";
            columna2.Width = 350;
            columna2.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgv_barra_articulos.Columns.AddRange(columna1, columna2);
        }

        /* -----------------------------------------------------------------------------------
         * Función Load
         * ----------------------------------------------------------------------------------- */
        private void formCatalogosBarra_Load(object sender, EventArgs e)
        {
            crea_columnas();

            // The join shows only barra codes that also exist in articulos, so the row count used
            // for the limit counts joined rows, not every barra entry.
            dgv_barra_articulos.DataSource = function.inicia("SELECT b.codigo, a.descripcion FROM barra AS b, articulos AS a WHERE b.codigo = a.codigo ORDER BY b.orden", "barra");

            // b_Eliminar starts disabled in the designer and is enabled here only when at least
            // one row was loaded.
            if (dgv_barra_articulos.Rows.Count != 0)
                b_Eliminar.Enabled = true;

            // The list is capped at 22 rows: with 21 rows Agregar stays enabled, and with 22 it is
            // disabled.
            if (dgv_barra_articulos.Rows.Count < 22)
            {
                b_agregar.Enabled = true;
            }
            else
            {
                b_agregar.Enabled = false;
            }
            
        }

        /* -----------------------------------------------------------------------------------
         * BOTON DE SALIR
         * ----------------------------------------------------------------------------------- */
        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /* -----------------------------------------------------------------------------------
         * BOTON DE AGREGAR
         * ----------------------------------------------------------------------------------- */
        private void b_agregar_Click(object sender, EventArgs e)
        {
            DataTable consulta = function.inicia("SELECT MAX(orden) AS id FROM barra", "barra");

            String id = "";

            // MAX(orden) on an empty table returns one row holding NULL, which prints as "", so
            // the first product gets order 1; otherwise it gets max + 1 (max 5 gives "6").
            // The maximum is read as a 64-bit integer, so the order is not bounded by a short.
            if (consulta.Rows.Count > 0 && consulta.Rows[0]["id"].ToString() != "")
                id = (Convert.ToInt64(consulta.Rows[0]["id"].ToString()) + 1).ToString();
            else
                id = "1";

            formCatalogosBarraAgrega formulario = new formCatalogosBarraAgrega();
            // The dialog receives the proposed order as a string. After it closes, an empty
            // Globales.mp_barra_codigo means no code was chosen and nothing is saved.
            formulario.mp_orden = id;
            formulario.ShowDialog();

            if (Globales.mp_barra_codigo != "")
            {
                Conexion sqlite = new Conexion();
                // Single quotes in the code and order are doubled so each value stays inside its
                // SQL string literal. The grid and buttons are refreshed only when
                // guarda_dato_grilla returns false.
                if (!sqlite.guarda_dato_grilla("SELECT codigo FROM barra ORDER BY orden", "INSERT INTO barra (codigo,orden) VALUES ('" + Globales.mp_barra_codigo.ToUpper().Replace("'", "''") + "','" + Globales.mp_barra_orden.ToUpper().Replace("'", "''") + "')", Globales.mp_barra_codigo.ToUpper(), "barra", "codigo"))
                {
                    dgv_barra_articulos.DataSource = function.inicia("SELECT b.codigo, a.descripcion FROM barra AS b, articulos AS a WHERE b.codigo = a.codigo ORDER BY b.orden", "barra"); 
                    if (dgv_barra_articulos.Rows.Count < 22)
                    {
                        b_agregar.Enabled = true;
                    }
                    else
                    {
                        b_agregar.Enabled = false;
                    }
                    if (!(b_Eliminar.Enabled)) b_Eliminar.Enabled = true;
                }

                // Both shared values are cleared after use so the next Agregar click starts with
                // an empty code.
                Globales.mp_barra_codigo = Globales.mp_barra_orden = "";
            }
        }

        /* -----------------------------------------------------------------------------------
         * BOTON DE ELIMINAR
         * ----------------------------------------------------------------------------------- */
        private void b_Eliminar_Click(object sender, EventArgs e)
        {
            // The code shown and deleted is the first cell, codigo, of the current row, and the
            // DELETE removes every barra row with that code.
            if (MessageBox.Show("¿Está seguro de desea eliminar el artículo " + dgv_barra_articulos.Rows[dgv_barra_articulos.CurrentRow.Index].Cells[0].Value.ToString() +"?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                function.ejecuta("DELETE FROM barra WHERE codigo='" + dgv_barra_articulos.Rows[dgv_barra_articulos.CurrentRow.Index].Cells[0].Value.ToString().Replace("'", "''") + "'");

                DataTable datos = function.inicia("SELECT b.codigo, a.descripcion FROM barra AS b, articulos AS a WHERE b.codigo = a.codigo ORDER BY b.orden", "barra");
                dgv_barra_articulos.DataSource = datos;
                if (dgv_barra_articulos.Rows.Count < 22)
                {
                    b_agregar.Enabled = true;
                }
                else
                {
                    b_agregar.Enabled = false;
                }

                // The emptiness check uses the reloaded table, so Eliminar is disabled once no
                // rows remain until a later add enables it again.
                if (datos.Rows.Count == 0) b_Eliminar.Enabled = false;
            }
        }
        
    }
}
