/*
 * Maintains the grupos catalogue in a read-only grid, with add, edit and delete done through SQL
 * text built here and run by function and Conexion. Values pass to and from the
 * formCatalogosGruposAgrega dialog through static Globales fields. Each handler fills those
 * fields, opens the dialog, reads them back, writes to the database and then clears them. After
 * every change the grid is reloaded from grupos ordered by grupo, and the edit and delete buttons
 * follow whether any group exists.
 */
using System;
using System.Windows.Forms;
namespace TeldaLor {
	public partial class formCatalogosGrupos: Form {
		public formCatalogosGrupos() {
			InitializeComponent();
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'NEIL
		/// becomes O''NEIL; null is returned unchanged.
		/// </summary>
		private static string sql_texto(string v_valor) {
			return v_valor == null ? v_valor : v_valor.Replace("'", "''");
		}

		/// <summary>
		/// Adds the three fixed columns; DataPropertyName ties each to the field of the same name
		/// when the grid is bound, and porcentaje shows two decimals, so 5 appears as 5.00.
		/// </summary>
		private void crea_columnas() {
			dgv_grupos.RowHeadersVisible = false;
			DataGridViewTextBoxColumn v_grupo = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn v_descripcion = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn v_porcentaje = new DataGridViewTextBoxColumn();

			v_grupo.Name = "grupo";
			v_grupo.DataPropertyName = "grupo";
			v_grupo.HeaderText = "Grupo";
			v_grupo.Width = 100;
			v_grupo.SortMode = DataGridViewColumnSortMode.NotSortable;

			v_descripcion.Name = "descripcion";
			v_descripcion.DataPropertyName = "descripcion";
			v_descripcion.HeaderText = "Descripcion";
			v_descripcion.Width = 350;
			v_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

			v_porcentaje.Name = "porcentaje";
			v_porcentaje.DataPropertyName = "porcentaje";
			v_porcentaje.HeaderText = "Porcentaje";
			v_porcentaje.Width = 80;
			v_porcentaje.DefaultCellStyle.Format = "0.00";
			v_porcentaje.SortMode = DataGridViewColumnSortMode.NotSortable;

			dgv_grupos.Columns.AddRange(new DataGridViewColumn[] { v_grupo, v_descripcion, v_porcentaje });
		}

		/// <summary>
		/// Copies the current row into Globales and sets mp_ban while the dialog is open.
		/// Afterwards it compares the returned values with the row's cells, and only if one differs
		/// does it update grupos, copy the percentage into descuento of that group's articulos and
		/// reload the grid. Cells 3 and 4 are read by index, beyond the three columns made in
		/// crea_columnas.
		/// </summary>
		private void modifica() {
			Globales.mp_ban = true;
			Globales.mp_grupo = dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[0].Value.ToString();
			Globales.mp_descripcion = dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[1].Value.ToString();
			Globales.mp_porcentaje = dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[2].Value.ToString();
			Globales.mp_claveproductosat = dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[3].Value.ToString();
			Globales.mp_claveunidadsat = dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[4].Value.ToString();
			new formCatalogosGruposAgrega().ShowDialog();
			// An empty mp_grupo after the dialog closes means nothing is written.
			if (Globales.mp_grupo != "") {
				if (Globales.mp_grupo != dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[0].Value.ToString() || Globales.mp_descripcion != dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[1].Value.ToString() || Globales.mp_porcentaje != dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[2].Value.ToString() || Globales.mp_claveproductosat != dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[3].Value.ToString() || Globales.mp_claveunidadsat != dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[4].Value.ToString()) {
					function.ejecuta("UPDATE grupos SET grupo='" + sql_texto(Globales.mp_grupo.ToUpper()) + "', descripcion='" + sql_texto(Globales.mp_descripcion.ToUpper()) + "', porcentaje='" + sql_texto(Globales.mp_porcentaje.ToUpper()) + "', claveproductosat='" + sql_texto(Globales.mp_claveproductosat.ToUpper()) + "', claveunidadsat='" + sql_texto(Globales.mp_claveunidadsat.ToUpper()) + "' WHERE grupo='" + sql_texto(Globales.mp_grupo.ToUpper()) + "'");
					function.ejecuta("UPDATE articulos SET descuento='" + sql_texto(Globales.mp_porcentaje.ToUpper()) + "' WHERE grupo='" + sql_texto(Globales.mp_grupo.ToUpper()) + "'");
					dgv_grupos.DataSource = function.inicia("SELECT * FROM grupos ORDER BY grupo", "grupos");
				}
			}
			// Clears the shared values so the next dialog does not start with this row's data.
			Globales.mp_ban = false;
			Globales.mp_porcentaje = "";
			Globales.mp_descripcion = "";
			Globales.mp_grupo = "";
		}

		/// <summary>
		/// Columns are created before DataSource is set so the bound rows fill them by
		/// DataPropertyName; edit and delete stay disabled while the table has no rows.
		/// </summary>
		private void formCatalogosGrupos_Load(object sender, EventArgs e) {
			crea_columnas();
			dgv_grupos.DataSource = function.inicia("SELECT * FROM grupos ORDER BY grupo", "grupos");
			if (dgv_grupos.Rows.Count != 0) b_modificar.Enabled = b_Eliminar.Enabled = true;
		}
		private void b_salir_Click(object sender, EventArgs e) {
			Close();
		}
		/// <summary>
		/// The dialog leaves the new values in Globales, and an empty mp_grupo skips saving. When
		/// guarda_dato_grilla returns false, the grid is reloaded and edit and delete are enabled.
		/// </summary>
		private void b_agregar_Click(object sender, EventArgs e) {
			new formCatalogosGruposAgrega().ShowDialog();
			if (Globales.mp_grupo != "") {
				Conexion c = new Conexion();
				if (c.guarda_dato_grilla("SELECT grupo FROM grupos ORDER BY grupo", "INSERT INTO grupos (grupo,descripcion,porcentaje,claveproductosat, claveunidadsat) VALUES ('" + sql_texto(Globales.mp_grupo.ToUpper()) + "','" + sql_texto(Globales.mp_descripcion.ToUpper()) + "','" + sql_texto(Globales.mp_porcentaje) + "', '"+ sql_texto(Globales.mp_claveproductosat) + "', '" + sql_texto(Globales.mp_claveunidadsat) + "')", Globales.mp_grupo.ToUpper(), "grupos", "grupo") == false) {
					dgv_grupos.DataSource = function.inicia("SELECT * FROM grupos ORDER BY grupo", "grupos");
					if (b_modificar.Enabled == false) b_modificar.Enabled = b_Eliminar.Enabled = true;
				}
				Globales.mp_claveunidadsat = "";
				Globales.mp_claveproductosat = "";
				Globales.mp_porcentaje = "";
				Globales.mp_descripcion = "";
				Globales.mp_grupo = "";
			}
		}
		private void b_modificar_Click(object sender, EventArgs e) {
			modifica();
		}
		/// <summary>
		/// After confirmation it deletes only when no articulos row uses the group, otherwise it
		/// shows a message; removing the last group disables edit and delete again.
		/// </summary>
		private void b_Eliminar_Click(object sender, EventArgs e) {
			if (MessageBox.Show("¿Está seguro de desea eliminar el grupo " + dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[0].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK) {
				if (function.existe("SELECT grupo FROM articulos WHERE grupo = '" + sql_texto(dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[0].Value.ToString()) + "'") == false) {
					function.ejecuta("DELETE FROM grupos WHERE grupo='" + sql_texto(dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[0].Value.ToString()) + "'");
					System.Data.DataTable v_dt = function.inicia("SELECT * FROM grupos ORDER BY grupo", "grupos");
					dgv_grupos.DataSource = v_dt;
					if (v_dt.Rows.Count == 0) b_Eliminar.Enabled = b_modificar.Enabled = false;
				} else MessageBox.Show("Uno o mas artículos tienen asignado el grupo " + dgv_grupos.Rows[dgv_grupos.CurrentRow.Index].Cells[0].Value.ToString() + " por lo tanto no se puede borrar.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// modifica reads CurrentRow, so a double click on an empty grid is ignored.
		/// </summary>
		private void dgv_grupos_DoubleClick(object sender, EventArgs e) {
			if (dgv_grupos.Rows.Count > 0) modifica();
		}
	}
}
