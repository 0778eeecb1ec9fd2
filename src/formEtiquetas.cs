using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formEtiquetas : Form
    {
        /// <summary>
        /// Screen holding the label list. Rows live only in the grid and go to the report as a
        /// DataTable when printing.
        /// </summary>
        public formEtiquetas()
        {
            InitializeComponent();
        }
        //Declaracion de variables globales
        public int m_contetiquetas = 0;
        public string m_fecha = "";
        public string m_update = "";
        public decimal m_residuo = 0;

        /// <summary>
        /// Column order is a contract: modifica and b_imprimir read cells by index 0, 1, 2, and
        /// Rows.Add and SetValues pass values in that same order. Load calls this once; a second
        /// call would add duplicate columns.
        /// </summary>
        private void crea_columnas()
        {
            GridEtiquetas.RowHeadersVisible = false;

            DataGridViewTextBoxColumn codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cantidad = new DataGridViewTextBoxColumn();

            codigo.Name = "codigo";
            codigo.DataPropertyName = "codigo";
            codigo.HeaderText = "Código";
            codigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            codigo.SortMode = DataGridViewColumnSortMode.NotSortable;

            descripcion.Name = "descripcion";
            descripcion.DataPropertyName = "descripcion";
            descripcion.HeaderText = "Descripción";
            descripcion.Width = 350;
            descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;


            cantidad.Name = "cantidad";
            cantidad.DataPropertyName = "cantidad";
            cantidad.HeaderText = "Cantidad";
            cantidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;

            GridEtiquetas.Columns.AddRange(new DataGridViewColumn[] { codigo, descripcion, cantidad });

        }

        /// <summary>
        /// Edits the current row through the shared Globales.mp_ fields. It is only reached with at
        /// least one row, because b_modificar is disabled on an empty grid and the double-click
        /// handler checks the count; otherwise CurrentRow would be null.
        /// </summary>
        private void modifica()
        {
            //asigna a las variables mp_ los datos seleccionados para mándarlo al formulario de captura
            Globales.mp_codigo = GridEtiquetas.Rows[GridEtiquetas.CurrentRow.Index].Cells[0].Value.ToString();
            Globales.mp_descripcion = GridEtiquetas.Rows[GridEtiquetas.CurrentRow.Index].Cells[1].Value.ToString();
            Globales.mp_cantidad = GridEtiquetas.Rows[GridEtiquetas.CurrentRow.Index].Cells[2].Value.ToString();
            // mp_ban true puts the dialog in edit mode, where it pre-fills these values and locks
            // code and description.
            Globales.mp_ban = true;

            //llamada al formulario de etiquetas
            formEtiquetasAgregar formEtiquetasAgregar = new formEtiquetasAgregar();
            formEtiquetasAgregar.ShowDialog();
            //si el resultado es ok limpia el row y lo actualiza con los nuevos datos
            if (formEtiquetasAgregar.DialogResult == DialogResult.OK)
            {
                // Values are written back only on OK, so a cancelled dialog leaves the row
                // unchanged.
                GridEtiquetas.CurrentRow.SetValues(Globales.mp_codigo, Globales.mp_descripcion, Globales.mp_cantidad);
                Globales.mp_ban = false;
            }
            //Limpia
            Globales.mp_cantidad = "";
            Globales.mp_descripcion = "";
            Globales.mp_codigo = "";
            Globales.mp_ban = false;
        }

        private void formEtiqueta_Load(object sender, EventArgs e)
        {
            // Reset so the first Add opens in new-entry mode even if an earlier dialog left edit
            // mode set.
            Globales.mp_ban = false;
            crea_columnas();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            //llamada al formulario de etiquetas
            formEtiquetasAgregar formEtiquetasAgregar = new formEtiquetasAgregar();
            formEtiquetasAgregar.ShowDialog();
            //si el resultado es ok crea el row
            if (formEtiquetasAgregar.DialogResult == DialogResult.OK)
                GridEtiquetas.Rows.Add(Globales.mp_codigo, Globales.mp_descripcion, Globales.mp_cantidad);

            if (GridEtiquetas.Rows.Count != 0)
                b_modificar.Enabled = b_imprimir.Enabled = b_borrartodo.Enabled = b_borrar.Enabled = true;
            //limpia las variables mp_
            Globales.mp_cantidad = "";
            Globales.mp_descripcion = "";
            Globales.mp_codigo = "";
            Globales.mp_ban = false;
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            modifica();
        }

        private void b_borrar_Click(object sender, EventArgs e)
        {
            //mensaje confirmando la eliminación del registro
            if (MessageBox.Show("¿Está seguro de desea eliminar el registro?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                //si el resultado es ok elimina los registros de las grid control
                GridEtiquetas.Rows.Remove(GridEtiquetas.CurrentRow);
                //si ya no hay datos dentro del grid se deshabilitan los botones
                if (GridEtiquetas.Rows.Count == 0)
                    b_modificar.Enabled = b_imprimir.Enabled = b_borrartodo.Enabled = b_borrar.Enabled = false;
            }
        }
        private void b_borrartodo_Click(object sender, EventArgs e)
        {
            //mensaje confirmando la eliminación de todos los registros
            if (MessageBox.Show("¿Está seguro de desea eliminar todos los  registros?", "¿Borrar registros?", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                //si el resultado es ok elimina todos los registros de las grid control
                GridEtiquetas.Rows.Clear();
                b_modificar.Enabled = b_imprimir.Enabled = b_borrartodo.Enabled = b_borrar.Enabled = false;
            }
        }
        /// <summary>
        /// Accepts any date the current culture parses, then "dd/MMM/yyyy" text with invariant
        /// month names, e.g. "05/Mar/2024". Anything else empties the box. The output uses the
        /// current culture's month names and date separator: under en-US, 5 March 2024 becomes
        /// "05/Mar/2024".
        /// </summary>
        private void t_fecha_Leave(object sender, EventArgs e)
        {
            //declarar variable
            string date = "";
            DateTime dateValue;

            //si la conversión es correcta
            if (DateTime.TryParse(t_fecha.Text, out dateValue))
                date = dateValue.ToString("dd/MMM/yyyy");
            else
            {
                try
                {
                    //convierte a la fecha requerida
                    date = DateTime.ParseExact(t_fecha.Text, "dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString("dd/MMM/yyyy");
                }
                catch (Exception)
                {
                    //en caso de error solo regresa una cadena vacia
                    date = "";
                }
            }
            //regresa a la caja de texto
            t_fecha.Text = date;
        }

        private void GridEtiquetas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (GridEtiquetas.Rows.Count > 0)
                modifica();
        }

        /// <summary>
        /// Convert.ToInt32 throws on a quantity that is not a whole number within Int32 range,
        /// which stops the print. The date goes to the report as typed, possibly empty.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            //declaracion de variables
            DataTable dtetiquetas = new DataTable("etiquetas");
            dtetiquetas.Columns.Add(new DataColumn("codigo", typeof(string)));
            dtetiquetas.Columns.Add(new DataColumn("descripcion", typeof(string)));
            dtetiquetas.Columns.Add(new DataColumn("cantidad", typeof(int)));


            //recorre los registros del grid y los pasa al registro tipo datatable para mándarlo al reporte
            for (int i = 0; i < GridEtiquetas.Rows.Count; i++)
                dtetiquetas.Rows.Add(GridEtiquetas.Rows[i].Cells[0].Value.ToString(), GridEtiquetas.Rows[i].Cells[1].Value.ToString(), Convert.ToInt32(GridEtiquetas.Rows[i].Cells[2].Value.ToString()));

            //manda llamar el formulario de reporte para imprimir las etiquetas
            formReporteEtiquetas formReporteEtiquetas = new formReporteEtiquetas();
            formReporteEtiquetas.mp_fecha = t_fecha.Text;
            formReporteEtiquetas.mp_etiquetas = dtetiquetas;
            formReporteEtiquetas.ShowDialog();
        }

        private void formEtiquetas_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Moving focus to Imprimir raises t_fecha's Leave first, so the date is normalised before
        /// printing.
        /// </summary>
        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                b_imprimir.Focus();
        }
    }
}
