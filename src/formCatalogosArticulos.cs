/*
 * Runs the article catalogue window. Three tabs list rows of the articulos table in different
 * ways: by group, by a word found anywhere in the description, or by a description prefix. Buttons
 * add, edit, delete, search by code and open related dialogs. Every listing rebuilds the same 35
 * named grid columns and then binds a DataTable from Globales.inicia_articulos; those column names
 * are the keys that modifica later uses to read a row back. Adding and editing talk to
 * formCatalogosArticulosAgrega only through static Globales.mp_* fields, which are filled, read
 * back into an INSERT or UPDATE after the modal dialog closes, and then cleared. The grupos array
 * runs parallel to the cb_grupos items, and each refresh also decides whether Modificar and
 * Eliminar are enabled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// The form has no control box and closes through b_salir, which is also its CancelButton. The
    /// tab order (0 by group, 1 word search, 2 prefix search) is the index that every dispatch in
    /// the class switches on, so reordering the tabs changes which grid each button acts on.
    /// </summary>
    public class formCatalogosArticulos : Form
    {
        /// <summary>
        /// Group keys parallel to cb_grupos.Items: slot 0 holds "0" for the placeholder entry, and
        /// slot i holds the grupo key of combo item i. grupos[cb_grupos.SelectedIndex] therefore
        /// turns the visible description into the key used in SQL. It is filled once in
        /// formCatalogosArticulos_Load.
        /// </summary>
        public string[] grupos;
        /// <summary>
        /// Opens the search-by-code dialog; its handler narrows the active tab's grid to one
        /// article and moves the combo to that article's group.
        /// </summary>
        private Button b_buscar;
        /// <summary>
        /// SelectedIndex 0, 1 or 2 decides which grid the Modificar, Eliminar and Buscar handlers
        /// read from and which refresh muestra_control runs.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tab_grupo;
        private GroupBox groupBox1;
        /// <summary>
        /// Grid for tab 0; it is refilled whenever the combo selection changes or tab 0 is shown
        /// again.
        /// </summary>
        private DataGridView dgv_articulos_grupos;
        /// <summary>
        /// DropDownList combo whose item index is also the index into grupos; item 0 is the
        /// placeholder text that b_agregar_Click compares against.
        /// </summary>
        private ComboBox cb_grupos;
        private Label label1;
        private TabPage tab_busqueda;
        /// <summary>
        /// Word typed here is matched anywhere in descripcion, but only when Enter is pressed.
        /// </summary>
        private TextBox t_palabra;
        private Label label2;
        private GroupBox groupBox2;
        /// <summary>
        /// Grid for tab 1; it keeps its last results until a new search runs, because switching to
        /// this tab does not requery.
        /// </summary>
        private DataGridView dgv_articulos_busqueda;
        private TabPage tab_alfabetico;
        /// <summary>
        /// Prefix typed here is matched at the start of descripcion, again only on Enter.
        /// </summary>
        private TextBox t_comienzo;
        private Label label3;
        private GroupBox groupBox3;
        /// <summary>
        /// Grid for tab 2; like the search grid, it is refreshed only by Enter in t_comienzo or by
        /// b_buscar_Click.
        /// </summary>
        private DataGridView dgv_articulos_orden;
        private Button b_imprimir;
        private Button b_salir;
        /// <summary>
        /// Starts disabled and is enabled only while the active grid has rows, because modifica
        /// needs a current row.
        /// </summary>
        private Button b_modificar;
        private Button b_agregar;
        /// <summary>
        /// Tied to the same row-count rule as b_modificar; every refresh path sets both buttons
        /// together.
        /// </summary>
        private Button b_Eliminar;
        /// <summary>
        /// Opens the inventory change dialog; an OK result refreshes the active tab.
        /// </summary>
        private Button b_cambio_inventario;
        /// <summary>
        /// Opens the label dialog with nothing passed from this form.
        /// </summary>
        private Button b_imprimircodigobarras;
        /// <summary>
        /// Container for designer components; InitializeComponent never assigns it, so it stays
        /// null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Constructing the form only builds the controls; the group list and the first grid load
        /// happen in the Load event.
        /// </summary>
        public formCatalogosArticulos()
        {
            // Must run before anything touches a control field, since every control is created
            // inside it.
            this.InitializeComponent();
        }

        /// <summary>
        /// Binds all three grids in one pass. The group grid gets the selected group's articles
        /// ordered by codigo, and the other two get every article ordered by codigo. It replaces
        /// only DataSource and keeps whatever columns each grid already has. It needs grupos filled
        /// and cb_grupos.SelectedIndex at 0 or above, because an index of -1 cannot index grupos.
        /// </summary>
        private void llenargrids()
        {
            // With the placeholder selected (index 0) the filter becomes grupo='0', the value
            // stored in grupos[0].
            this.dgv_articulos_grupos.DataSource = (object)(DataTable)new Globales().inicia_articulos("SELECT * FROM articulos WHERE grupo='" + this.grupos[this.cb_grupos.SelectedIndex] + "' ORDER BY codigo", "articulos");
            // The search grid receives the full table here, unlike the filtered list that
            // actualiza_articulo_palabra produces.
            this.dgv_articulos_busqueda.DataSource = (object)(DataTable)new Globales().inicia_articulos("SELECT * FROM articulos ORDER BY codigo", "articulos");
            // The prefix grid also receives the full table, ordered by codigo rather than by
            // descripcion as in actualiza_articulo_comienza.
            this.dgv_articulos_orden.DataSource = (object)(DataTable)new Globales().inicia_articulos("SELECT * FROM articulos ORDER BY codigo", "articulos");
        }

        /// <summary>
        /// Rebuilds the group grid from scratch and reloads it with the articles of the group
        /// picked in cb_grupos, ordered by descripcion, then sets Modificar and Eliminar from the
        /// row count. It runs on every combo change and every time tab 0 is shown, so the column
        /// set is recreated each time rather than reused.
        /// </summary>
        private void actualiza_articulo_grupo(DataGridView datagrid)
        {
            // Removing the old columns first keeps repeated calls from stacking duplicates, since
            // each call adds a fresh set of 35.
            datagrid.Columns.Clear();
            // Row heights are recalculated from the content of every cell, so rows with long text
            // grow taller.
            datagrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;
            // One text column per field. The Name given to each is the key modifica passes to
            // Cells[...], so renaming a column here breaks editing unless modifica changes with
            // it.
            DataGridViewTextBoxColumn gridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn18 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn19 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn20 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn21 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn22 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn23 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn24 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn25 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn26 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn27 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn28 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn29 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn30 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn31 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn32 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn33 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn34 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn35 = new DataGridViewTextBoxColumn();
            // codigo identifies an article everywhere in this form: modifica, the deletes and the
            // image update all select rows by this column's value.
            gridViewTextBoxColumn1.Name = "codigo";
            gridViewTextBoxColumn1.DataPropertyName = "codigo";
            gridViewTextBoxColumn1.HeaderText = "Código";
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn2.Name = "descripcion";
            gridViewTextBoxColumn2.DataPropertyName = "descripcion";
            gridViewTextBoxColumn2.HeaderText = "Descripción";
            gridViewTextBoxColumn2.Width = 300;
            gridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn3.Name = "unidad";
            gridViewTextBoxColumn3.DataPropertyName = "unidad";
            gridViewTextBoxColumn3.HeaderText = "Unidad";
            gridViewTextBoxColumn3.Width = 100;
            // Numeric and unit columns are centred; text columns keep the default alignment.
            gridViewTextBoxColumn3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // modifica copies minimo and maximo as text, and the UPDATE writes both back inside
            // quotes.
            gridViewTextBoxColumn4.Name = "minimo";
            gridViewTextBoxColumn4.DataPropertyName = "minimo";
            gridViewTextBoxColumn4.HeaderText = "Mínimo";
            gridViewTextBoxColumn4.Width = 100;
            gridViewTextBoxColumn4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn5.Name = "maximo";
            gridViewTextBoxColumn5.DataPropertyName = "maximo";
            gridViewTextBoxColumn5.HeaderText = "Máximo";
            gridViewTextBoxColumn5.Width = 100;
            gridViewTextBoxColumn5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // modifica compares this cell's text with "SI"; any other text, including an empty
            // cell, becomes "False".
            gridViewTextBoxColumn6.Name = "gravado";
            gridViewTextBoxColumn6.DataPropertyName = "gravado";
            gridViewTextBoxColumn6.HeaderText = "Gravado";
            gridViewTextBoxColumn6.Width = 90;
            gridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Cost and price go back quoted in the UPDATE, unlike the box and wholesale
            // quantities, which go unquoted.
            gridViewTextBoxColumn7.Name = "costo";
            gridViewTextBoxColumn7.DataPropertyName = "costo";
            gridViewTextBoxColumn7.HeaderText = "Costo";
            gridViewTextBoxColumn7.Width = 100;
            gridViewTextBoxColumn7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn7.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn8.Name = "precio";
            gridViewTextBoxColumn8.DataPropertyName = "precio";
            gridViewTextBoxColumn8.HeaderText = "Precio";
            gridViewTextBoxColumn8.Width = 100;
            gridViewTextBoxColumn8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn8.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn9.Name = "descuento";
            gridViewTextBoxColumn9.DataPropertyName = "descuento";
            gridViewTextBoxColumn9.HeaderText = "Descuento";
            gridViewTextBoxColumn9.Width = 100;
            gridViewTextBoxColumn9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn9.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Copied as text into mp_tipo_descuento and written back quoted, with no check of its
            // value in this form.
            gridViewTextBoxColumn10.Name = "tipodescuento";
            gridViewTextBoxColumn10.DataPropertyName = "tipodescuento";
            gridViewTextBoxColumn10.HeaderText = "Tipo descuento";
            gridViewTextBoxColumn10.Width = 150;
            gridViewTextBoxColumn10.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Display only: modifica does not read precio_publico, so the UPDATE never writes it.
            gridViewTextBoxColumn11.Name = "precio_publico";
            gridViewTextBoxColumn11.DataPropertyName = "precio_publico";
            gridViewTextBoxColumn11.HeaderText = "Precio público";
            gridViewTextBoxColumn11.Width = 100;
            gridViewTextBoxColumn11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn11.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Existencia is shown but the UPDATE never writes it; a new article starts with
            // existencia and existencia1 at '0' in b_agregar_Click.
            gridViewTextBoxColumn12.Name = "existencia";
            gridViewTextBoxColumn12.DataPropertyName = "existencia";
            gridViewTextBoxColumn12.HeaderText = "Existencia";
            gridViewTextBoxColumn12.Width = 100;
            gridViewTextBoxColumn12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn12.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The header reads Utilidad%, but the field is porcentaje; modifica copies it into
            // mp_utilidad and the UPDATE writes it back to porcentaje.
            gridViewTextBoxColumn13.Name = "porcentaje";
            gridViewTextBoxColumn13.DataPropertyName = "porcentaje";
            gridViewTextBoxColumn13.HeaderText = "Utilidad%";
            gridViewTextBoxColumn13.Width = 100;
            gridViewTextBoxColumn13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn13.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn14.Name = "marca";
            gridViewTextBoxColumn14.DataPropertyName = "marca";
            gridViewTextBoxColumn14.HeaderText = "Marca";
            gridViewTextBoxColumn14.Width = 150;
            gridViewTextBoxColumn14.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn15.Name = "clasificacion";
            gridViewTextBoxColumn15.DataPropertyName = "clasificacion";
            gridViewTextBoxColumn15.HeaderText = "Clasificación";
            gridViewTextBoxColumn15.Width = 150;
            gridViewTextBoxColumn15.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn16.Name = "proveedor";
            gridViewTextBoxColumn16.DataPropertyName = "proveedor";
            gridViewTextBoxColumn16.HeaderText = "Proveedor";
            gridViewTextBoxColumn16.Width = 90;
            gridViewTextBoxColumn16.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The text read here decides which UPDATE branch runs: the dialog may return "NULL",
            // which is written unquoted.
            gridViewTextBoxColumn17.Name = "ultimacompra";
            gridViewTextBoxColumn17.DataPropertyName = "ultimacompra";
            gridViewTextBoxColumn17.HeaderText = "Última compra";
            gridViewTextBoxColumn17.Width = 90;
            gridViewTextBoxColumn17.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Bound to the "inventario" field of the returned table. modifica copies it into
            // mp_sininventario, and the UPDATE writes it to the sininventario column.
            gridViewTextBoxColumn18.Name = "inventario";
            gridViewTextBoxColumn18.DataPropertyName = "inventario";
            gridViewTextBoxColumn18.HeaderText = "Sin inventario";
            gridViewTextBoxColumn18.Width = 90;
            gridViewTextBoxColumn18.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn19.Name = "caducidad";
            gridViewTextBoxColumn19.DataPropertyName = "caducidad";
            gridViewTextBoxColumn19.HeaderText = "Caducidad";
            gridViewTextBoxColumn19.Width = 90;
            gridViewTextBoxColumn19.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Shares the header text "Descripción" with the descripcion column; the two are told
            // apart only by Name and DataPropertyName.
            gridViewTextBoxColumn20.Name = "observaciones";
            gridViewTextBoxColumn20.DataPropertyName = "observaciones";
            gridViewTextBoxColumn20.HeaderText = "Descripción";
            gridViewTextBoxColumn20.Width = 350;
            gridViewTextBoxColumn20.SortMode = DataGridViewColumnSortMode.NotSortable;
            // piezas is written unquoted in the UPDATE, so the value coming back from the dialog
            // must be numeric text for the statement to parse.
            gridViewTextBoxColumn21.Name = "piezas";
            gridViewTextBoxColumn21.DataPropertyName = "piezas";
            gridViewTextBoxColumn21.HeaderText = "Piezas por caja";
            gridViewTextBoxColumn21.Width = 70;
            gridViewTextBoxColumn21.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn22.Name = "preciopieza";
            gridViewTextBoxColumn22.DataPropertyName = "preciopieza";
            gridViewTextBoxColumn22.HeaderText = "Precio pieza";
            gridViewTextBoxColumn22.Width = 70;
            gridViewTextBoxColumn22.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn23.Name = "codigocaja";
            gridViewTextBoxColumn23.DataPropertyName = "codigocaja";
            gridViewTextBoxColumn23.HeaderText = "Código caja";
            gridViewTextBoxColumn23.Width = 100;
            gridViewTextBoxColumn23.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn24.Name = "cantidadcaja";
            gridViewTextBoxColumn24.DataPropertyName = "cantidadcaja";
            gridViewTextBoxColumn24.HeaderText = "Cantidad caja";
            gridViewTextBoxColumn24.Width = 70;
            gridViewTextBoxColumn24.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn25.Name = "cantidadmayoreo";
            gridViewTextBoxColumn25.DataPropertyName = "cantidadmayoreo";
            gridViewTextBoxColumn25.HeaderText = "Cantidad mayoreo";
            gridViewTextBoxColumn25.Width = 70;
            gridViewTextBoxColumn25.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn26.Name = "preciomayoreo";
            gridViewTextBoxColumn26.DataPropertyName = "preciomayoreo";
            gridViewTextBoxColumn26.HeaderText = "Precio mayoreo";
            gridViewTextBoxColumn26.Width = 70;
            gridViewTextBoxColumn26.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn27.Name = "ieps";
            gridViewTextBoxColumn27.DataPropertyName = "ieps";
            gridViewTextBoxColumn27.HeaderText = "Ieps";
            gridViewTextBoxColumn27.Width = 70;
            gridViewTextBoxColumn27.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Set up after ieps and added right after it in AddRange, so it appears beside ieps
            // even though its variable number is 33.
            gridViewTextBoxColumn33.Name = "factorieps";
            gridViewTextBoxColumn33.DataPropertyName = "factorieps";
            gridViewTextBoxColumn33.HeaderText = "Factor IEPS";
            gridViewTextBoxColumn33.Width = 70;
            gridViewTextBoxColumn33.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Hidden from view but still bound, because modifica reads its value when an article
            // is edited.
            gridViewTextBoxColumn28.Name = "ish";
            gridViewTextBoxColumn28.DataPropertyName = "ish";
            gridViewTextBoxColumn28.HeaderText = "Ish";
            gridViewTextBoxColumn28.Width = 70;
            gridViewTextBoxColumn28.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn28.Visible = false;
            gridViewTextBoxColumn29.Name = "retencioniva";
            gridViewTextBoxColumn29.DataPropertyName = "retencioniva";
            gridViewTextBoxColumn29.HeaderText = "Retención IVA";
            gridViewTextBoxColumn29.Width = 80;
            gridViewTextBoxColumn29.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn30.Name = "retencionisr";
            gridViewTextBoxColumn30.DataPropertyName = "retencionisr";
            gridViewTextBoxColumn30.HeaderText = "Retención ISR";
            gridViewTextBoxColumn30.Width = 80;
            gridViewTextBoxColumn30.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn31.Name = "cuentapredial";
            gridViewTextBoxColumn31.DataPropertyName = "cuentapredial";
            gridViewTextBoxColumn31.HeaderText = "Cuenta predial";
            gridViewTextBoxColumn31.Width = 70;
            gridViewTextBoxColumn31.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Hidden like ish; modifica still reads it through the SI test into
            // mp_llevacuentapredial.
            gridViewTextBoxColumn31.Visible = false;
            gridViewTextBoxColumn32.Name = "claveproductosat";
            gridViewTextBoxColumn32.DataPropertyName = "claveproductosat";
            gridViewTextBoxColumn32.HeaderText = "Clave producto SAT";
            gridViewTextBoxColumn32.Width = 150;
            gridViewTextBoxColumn32.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Both SAT key columns go back quoted through FormatoCadenaSql in the UPDATE.
            gridViewTextBoxColumn34.Name = "claveunidadsat";
            gridViewTextBoxColumn34.DataPropertyName = "claveunidadsat";
            gridViewTextBoxColumn34.HeaderText = "Clave unidad SAT";
            gridViewTextBoxColumn34.Width = 150;
            gridViewTextBoxColumn34.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Read with the same SI test into mp_consumo_interno and written unquoted as a boolean
            // value.
            gridViewTextBoxColumn35.Name = "consumointerno";
            gridViewTextBoxColumn35.DataPropertyName = "consumointerno";
            gridViewTextBoxColumn35.HeaderText = "Consumo interno";
            gridViewTextBoxColumn35.Width = 150;
            gridViewTextBoxColumn35.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Adding all columns in one call fixes their display order; the array length must stay
            // 35 to match the entries listed.
            datagrid.Columns.AddRange(new DataGridViewColumn[35]
            {
        (DataGridViewColumn) gridViewTextBoxColumn1,
        (DataGridViewColumn) gridViewTextBoxColumn2,
        (DataGridViewColumn) gridViewTextBoxColumn3,
        (DataGridViewColumn) gridViewTextBoxColumn4,
        (DataGridViewColumn) gridViewTextBoxColumn5,
        (DataGridViewColumn) gridViewTextBoxColumn6,
        (DataGridViewColumn) gridViewTextBoxColumn7,
        (DataGridViewColumn) gridViewTextBoxColumn8,
        (DataGridViewColumn) gridViewTextBoxColumn9,
        (DataGridViewColumn) gridViewTextBoxColumn10,
        (DataGridViewColumn) gridViewTextBoxColumn11,
        (DataGridViewColumn) gridViewTextBoxColumn12,
        (DataGridViewColumn) gridViewTextBoxColumn13,
        (DataGridViewColumn) gridViewTextBoxColumn14,
        (DataGridViewColumn) gridViewTextBoxColumn15,
        (DataGridViewColumn) gridViewTextBoxColumn16,
        (DataGridViewColumn) gridViewTextBoxColumn17,
        (DataGridViewColumn) gridViewTextBoxColumn18,
        (DataGridViewColumn) gridViewTextBoxColumn19,
        (DataGridViewColumn) gridViewTextBoxColumn20,
        (DataGridViewColumn) gridViewTextBoxColumn21,
        (DataGridViewColumn) gridViewTextBoxColumn22,
        (DataGridViewColumn) gridViewTextBoxColumn23,
        (DataGridViewColumn) gridViewTextBoxColumn24,
        (DataGridViewColumn) gridViewTextBoxColumn25,
        (DataGridViewColumn) gridViewTextBoxColumn26,
        (DataGridViewColumn) gridViewTextBoxColumn27,
        (DataGridViewColumn) gridViewTextBoxColumn33,
        (DataGridViewColumn) gridViewTextBoxColumn28,
        (DataGridViewColumn) gridViewTextBoxColumn29,
        (DataGridViewColumn) gridViewTextBoxColumn30,
        (DataGridViewColumn) gridViewTextBoxColumn31,
        (DataGridViewColumn) gridViewTextBoxColumn32,
        (DataGridViewColumn) gridViewTextBoxColumn34,
        (DataGridViewColumn) gridViewTextBoxColumn35
            });
            // Binding after the columns exist lets each column pick its field by DataPropertyName.
            // The filter key comes from grupos at the combo's index, so with the placeholder at
            // index 0 the query asks for grupo='0'.
            datagrid.DataSource = (object)(DataTable)new Globales().inicia_articulos("SELECT * FROM articulos WHERE grupo='" + this.grupos[this.cb_grupos.SelectedIndex] + "' ORDER BY descripcion", "articulos");
            // Editing and deleting need a current row, so both buttons follow whether the query
            // returned anything. AllowUserToAddRows is off, so Rows.Count counts only data rows.
            if (datagrid.Rows.Count > 0)
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = true;
            else
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = false;
        }

        /// <summary>
        /// Same column build as actualiza_articulo_grupo, but it fills the grid with articles whose
        /// description contains the text in t_palabra anywhere, ordered by descripcion. It is
        /// called only from t_palabra_KeyPress, when Enter is pressed with non-empty text.
        /// </summary>
        private void actualiza_articulo_palabra(DataGridView datagrid)
        {
            // Clearing first also undoes an earlier empty-search clear, giving the grid its full
            // column set again.
            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;
            DataGridViewTextBoxColumn gridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn18 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn19 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn20 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn21 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn22 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn23 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn24 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn25 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn26 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn27 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn28 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn29 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn30 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn31 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn32 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn33 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn34 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn35 = new DataGridViewTextBoxColumn();
            // These names must stay identical to the group builder's, because modifica serves all
            // three grids with one set of Cells keys.
            gridViewTextBoxColumn1.Name = "codigo";
            gridViewTextBoxColumn1.DataPropertyName = "codigo";
            gridViewTextBoxColumn1.HeaderText = "Código";
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn2.Name = "descripcion";
            gridViewTextBoxColumn2.DataPropertyName = "descripcion";
            gridViewTextBoxColumn2.HeaderText = "Descripción";
            gridViewTextBoxColumn2.Width = 300;
            gridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn3.Name = "unidad";
            gridViewTextBoxColumn3.DataPropertyName = "unidad";
            gridViewTextBoxColumn3.HeaderText = "Unidad";
            gridViewTextBoxColumn3.Width = 100;
            gridViewTextBoxColumn3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn4.Name = "minimo";
            gridViewTextBoxColumn4.DataPropertyName = "minimo";
            gridViewTextBoxColumn4.HeaderText = "Mínimo";
            gridViewTextBoxColumn4.Width = 100;
            gridViewTextBoxColumn4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn5.Name = "maximo";
            gridViewTextBoxColumn5.DataPropertyName = "maximo";
            gridViewTextBoxColumn5.HeaderText = "Máximo";
            gridViewTextBoxColumn5.Width = 100;
            gridViewTextBoxColumn5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn6.Name = "gravado";
            gridViewTextBoxColumn6.DataPropertyName = "gravado";
            gridViewTextBoxColumn6.HeaderText = "Gravado";
            gridViewTextBoxColumn6.Width = 90;
            gridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn7.Name = "costo";
            gridViewTextBoxColumn7.DataPropertyName = "costo";
            gridViewTextBoxColumn7.HeaderText = "Costo";
            gridViewTextBoxColumn7.Width = 100;
            gridViewTextBoxColumn7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn7.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn8.Name = "precio";
            gridViewTextBoxColumn8.DataPropertyName = "precio";
            gridViewTextBoxColumn8.HeaderText = "Precio";
            gridViewTextBoxColumn8.Width = 100;
            gridViewTextBoxColumn8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn8.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn9.Name = "descuento";
            gridViewTextBoxColumn9.DataPropertyName = "descuento";
            gridViewTextBoxColumn9.HeaderText = "Descuento";
            gridViewTextBoxColumn9.Width = 100;
            gridViewTextBoxColumn9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn9.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn10.Name = "tipodescuento";
            gridViewTextBoxColumn10.DataPropertyName = "tipodescuento";
            gridViewTextBoxColumn10.HeaderText = "Tipo descuento";
            gridViewTextBoxColumn10.Width = 150;
            gridViewTextBoxColumn10.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn11.Name = "precio_publico";
            gridViewTextBoxColumn11.DataPropertyName = "precio_publico";
            gridViewTextBoxColumn11.HeaderText = "Precio público";
            gridViewTextBoxColumn11.Width = 100;
            gridViewTextBoxColumn11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn11.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn12.Name = "existencia";
            gridViewTextBoxColumn12.DataPropertyName = "existencia";
            gridViewTextBoxColumn12.HeaderText = "Existencia";
            gridViewTextBoxColumn12.Width = 100;
            gridViewTextBoxColumn12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn12.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn13.Name = "porcentaje";
            gridViewTextBoxColumn13.DataPropertyName = "porcentaje";
            gridViewTextBoxColumn13.HeaderText = "Utilidad%";
            gridViewTextBoxColumn13.Width = 100;
            gridViewTextBoxColumn13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn13.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn14.Name = "marca";
            gridViewTextBoxColumn14.DataPropertyName = "marca";
            gridViewTextBoxColumn14.HeaderText = "Marca";
            gridViewTextBoxColumn14.Width = 150;
            gridViewTextBoxColumn14.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn15.Name = "clasificacion";
            gridViewTextBoxColumn15.DataPropertyName = "clasificacion";
            gridViewTextBoxColumn15.HeaderText = "Clasificación";
            gridViewTextBoxColumn15.Width = 150;
            gridViewTextBoxColumn15.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn16.Name = "proveedor";
            gridViewTextBoxColumn16.DataPropertyName = "proveedor";
            gridViewTextBoxColumn16.HeaderText = "Proveedor";
            gridViewTextBoxColumn16.Width = 90;
            gridViewTextBoxColumn16.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn17.Name = "ultimacompra";
            gridViewTextBoxColumn17.DataPropertyName = "ultimacompra";
            gridViewTextBoxColumn17.HeaderText = "Última compra";
            gridViewTextBoxColumn17.Width = 90;
            gridViewTextBoxColumn17.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn18.Name = "inventario";
            gridViewTextBoxColumn18.DataPropertyName = "inventario";
            gridViewTextBoxColumn18.HeaderText = "Sin inventario";
            gridViewTextBoxColumn18.Width = 90;
            gridViewTextBoxColumn18.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn19.Name = "caducidad";
            gridViewTextBoxColumn19.DataPropertyName = "caducidad";
            gridViewTextBoxColumn19.HeaderText = "Caducidad";
            gridViewTextBoxColumn19.Width = 90;
            gridViewTextBoxColumn19.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn20.Name = "observaciones";
            gridViewTextBoxColumn20.DataPropertyName = "observaciones";
            gridViewTextBoxColumn20.HeaderText = "Descripción";
            gridViewTextBoxColumn20.Width = 350;
            gridViewTextBoxColumn20.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn21.Name = "piezas";
            gridViewTextBoxColumn21.DataPropertyName = "piezas";
            gridViewTextBoxColumn21.HeaderText = "Piezas por caja";
            gridViewTextBoxColumn21.Width = 70;
            gridViewTextBoxColumn21.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn22.Name = "preciopieza";
            gridViewTextBoxColumn22.DataPropertyName = "preciopieza";
            gridViewTextBoxColumn22.HeaderText = "Precio pieza";
            gridViewTextBoxColumn22.Width = 70;
            gridViewTextBoxColumn22.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn23.Name = "codigocaja";
            gridViewTextBoxColumn23.DataPropertyName = "codigocaja";
            gridViewTextBoxColumn23.HeaderText = "Código caja";
            gridViewTextBoxColumn23.Width = 100;
            gridViewTextBoxColumn23.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn24.Name = "cantidadcaja";
            gridViewTextBoxColumn24.DataPropertyName = "cantidadcaja";
            gridViewTextBoxColumn24.HeaderText = "Cantidad caja";
            gridViewTextBoxColumn24.Width = 70;
            gridViewTextBoxColumn24.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn25.Name = "cantidadmayoreo";
            gridViewTextBoxColumn25.DataPropertyName = "cantidadmayoreo";
            gridViewTextBoxColumn25.HeaderText = "Cantidad mayoreo";
            gridViewTextBoxColumn25.Width = 70;
            gridViewTextBoxColumn25.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn26.Name = "preciomayoreo";
            gridViewTextBoxColumn26.DataPropertyName = "preciomayoreo";
            gridViewTextBoxColumn26.HeaderText = "Precio mayoreo";
            gridViewTextBoxColumn26.Width = 70;
            gridViewTextBoxColumn26.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn27.Name = "ieps";
            gridViewTextBoxColumn27.DataPropertyName = "ieps";
            gridViewTextBoxColumn27.HeaderText = "Ieps";
            gridViewTextBoxColumn27.Width = 70;
            gridViewTextBoxColumn27.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn33.Name = "factorieps";
            gridViewTextBoxColumn33.DataPropertyName = "factorieps";
            gridViewTextBoxColumn33.HeaderText = "Factor IEPS";
            gridViewTextBoxColumn33.Width = 70;
            gridViewTextBoxColumn33.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn28.Name = "ish";
            gridViewTextBoxColumn28.DataPropertyName = "ish";
            gridViewTextBoxColumn28.HeaderText = "Ish";
            gridViewTextBoxColumn28.Width = 70;
            gridViewTextBoxColumn28.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn28.Visible = false;
            gridViewTextBoxColumn29.Name = "retencioniva";
            gridViewTextBoxColumn29.DataPropertyName = "retencioniva";
            gridViewTextBoxColumn29.HeaderText = "Retención IVA";
            gridViewTextBoxColumn29.Width = 80;
            gridViewTextBoxColumn29.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn30.Name = "retencionisr";
            gridViewTextBoxColumn30.DataPropertyName = "retencionisr";
            gridViewTextBoxColumn30.HeaderText = "Retención ISR";
            gridViewTextBoxColumn30.Width = 80;
            gridViewTextBoxColumn30.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn31.Name = "cuentapredial";
            gridViewTextBoxColumn31.DataPropertyName = "cuentapredial";
            gridViewTextBoxColumn31.HeaderText = "Cuenta predial";
            gridViewTextBoxColumn31.Width = 70;
            gridViewTextBoxColumn31.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn31.Visible = false;
            gridViewTextBoxColumn32.Name = "claveproductosat";
            gridViewTextBoxColumn32.DataPropertyName = "claveproductosat";
            gridViewTextBoxColumn32.HeaderText = "Clave producto SAT";
            gridViewTextBoxColumn32.Width = 150;
            gridViewTextBoxColumn32.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn34.Name = "claveunidadsat";
            gridViewTextBoxColumn34.DataPropertyName = "claveunidadsat";
            gridViewTextBoxColumn34.HeaderText = "Clave unidad SAT";
            gridViewTextBoxColumn34.Width = 150;
            gridViewTextBoxColumn34.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn35.Name = "consumointerno";
            gridViewTextBoxColumn35.DataPropertyName = "consumointerno";
            gridViewTextBoxColumn35.HeaderText = "Consumo interno";
            gridViewTextBoxColumn35.Width = 150;
            gridViewTextBoxColumn35.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Same 35-column order as the group grid, so modifica finds every named cell whichever
            // tab the row comes from.
            datagrid.Columns.AddRange(new DataGridViewColumn[35]
            {
        (DataGridViewColumn) gridViewTextBoxColumn1,
        (DataGridViewColumn) gridViewTextBoxColumn2,
        (DataGridViewColumn) gridViewTextBoxColumn3,
        (DataGridViewColumn) gridViewTextBoxColumn4,
        (DataGridViewColumn) gridViewTextBoxColumn5,
        (DataGridViewColumn) gridViewTextBoxColumn6,
        (DataGridViewColumn) gridViewTextBoxColumn7,
        (DataGridViewColumn) gridViewTextBoxColumn8,
        (DataGridViewColumn) gridViewTextBoxColumn9,
        (DataGridViewColumn) gridViewTextBoxColumn10,
        (DataGridViewColumn) gridViewTextBoxColumn11,
        (DataGridViewColumn) gridViewTextBoxColumn12,
        (DataGridViewColumn) gridViewTextBoxColumn13,
        (DataGridViewColumn) gridViewTextBoxColumn14,
        (DataGridViewColumn) gridViewTextBoxColumn15,
        (DataGridViewColumn) gridViewTextBoxColumn16,
        (DataGridViewColumn) gridViewTextBoxColumn17,
        (DataGridViewColumn) gridViewTextBoxColumn18,
        (DataGridViewColumn) gridViewTextBoxColumn19,
        (DataGridViewColumn) gridViewTextBoxColumn20,
        (DataGridViewColumn) gridViewTextBoxColumn21,
        (DataGridViewColumn) gridViewTextBoxColumn22,
        (DataGridViewColumn) gridViewTextBoxColumn23,
        (DataGridViewColumn) gridViewTextBoxColumn24,
        (DataGridViewColumn) gridViewTextBoxColumn25,
        (DataGridViewColumn) gridViewTextBoxColumn26,
        (DataGridViewColumn) gridViewTextBoxColumn27,
        (DataGridViewColumn) gridViewTextBoxColumn33,
        (DataGridViewColumn) gridViewTextBoxColumn28,
        (DataGridViewColumn) gridViewTextBoxColumn29,
        (DataGridViewColumn) gridViewTextBoxColumn30,
        (DataGridViewColumn) gridViewTextBoxColumn31,
        (DataGridViewColumn) gridViewTextBoxColumn32,
        (DataGridViewColumn) gridViewTextBoxColumn34,
        (DataGridViewColumn) gridViewTextBoxColumn35
            });
            // The text gets % on both sides for a contains match, and each single quote is doubled
            // so it stays inside the string literal; for example, O'Neil becomes '%O''Neil%'.
            datagrid.DataSource = (object)(DataTable)new Globales().inicia_articulos("SELECT * FROM articulos WHERE descripcion LIKE '%" + this.t_palabra.Text.Replace("'", "''") + "%' ORDER BY descripcion", "articulos");
            // The button state is set again by t_palabra_KeyPress right after this returns, with
            // the same result.
            if (datagrid.Rows.Count > 0)
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = true;
            else
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = false;
        }

        /// <summary>
        /// Prefix version of the same rebuild: it lists articles whose description begins with
        /// t_comienzo's text, ordered by descripcion. It is called only from t_comienzo_KeyPress,
        /// on Enter with non-empty text.
        /// </summary>
        private void actualiza_articulo_comienza(DataGridView datagrid)
        {
            // As in the other builders, the old columns go first, so an earlier empty-text clear
            // is undone here.
            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;
            DataGridViewTextBoxColumn gridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn18 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn19 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn20 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn21 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn22 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn23 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn24 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn25 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn26 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn27 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn28 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn29 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn30 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn31 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn32 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn33 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn34 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridViewTextBoxColumn35 = new DataGridViewTextBoxColumn();
            // Kept in step with the other two builders; a column added to one must be added to all
            // three and to modifica.
            gridViewTextBoxColumn1.Name = "codigo";
            gridViewTextBoxColumn1.DataPropertyName = "codigo";
            gridViewTextBoxColumn1.HeaderText = "Código";
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn2.Name = "descripcion";
            gridViewTextBoxColumn2.DataPropertyName = "descripcion";
            gridViewTextBoxColumn2.HeaderText = "Descripción";
            gridViewTextBoxColumn2.Width = 300;
            gridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn3.Name = "unidad";
            gridViewTextBoxColumn3.DataPropertyName = "unidad";
            gridViewTextBoxColumn3.HeaderText = "Unidad";
            gridViewTextBoxColumn3.Width = 100;
            gridViewTextBoxColumn3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn4.Name = "minimo";
            gridViewTextBoxColumn4.DataPropertyName = "minimo";
            gridViewTextBoxColumn4.HeaderText = "Mínimo";
            gridViewTextBoxColumn4.Width = 100;
            gridViewTextBoxColumn4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn5.Name = "maximo";
            gridViewTextBoxColumn5.DataPropertyName = "maximo";
            gridViewTextBoxColumn5.HeaderText = "Máximo";
            gridViewTextBoxColumn5.Width = 100;
            gridViewTextBoxColumn5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn6.Name = "gravado";
            gridViewTextBoxColumn6.DataPropertyName = "gravado";
            gridViewTextBoxColumn6.HeaderText = "Gravado";
            gridViewTextBoxColumn6.Width = 90;
            gridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn7.Name = "costo";
            gridViewTextBoxColumn7.DataPropertyName = "costo";
            gridViewTextBoxColumn7.HeaderText = "Costo";
            gridViewTextBoxColumn7.Width = 100;
            gridViewTextBoxColumn7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn7.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn8.Name = "precio";
            gridViewTextBoxColumn8.DataPropertyName = "precio";
            gridViewTextBoxColumn8.HeaderText = "Precio";
            gridViewTextBoxColumn8.Width = 100;
            gridViewTextBoxColumn8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn8.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn9.Name = "descuento";
            gridViewTextBoxColumn9.DataPropertyName = "descuento";
            gridViewTextBoxColumn9.HeaderText = "Descuento";
            gridViewTextBoxColumn9.Width = 100;
            gridViewTextBoxColumn9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn9.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn10.Name = "tipodescuento";
            gridViewTextBoxColumn10.DataPropertyName = "tipodescuento";
            gridViewTextBoxColumn10.HeaderText = "Tipo descuento";
            gridViewTextBoxColumn10.Width = 150;
            gridViewTextBoxColumn10.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn11.Name = "precio_publico";
            gridViewTextBoxColumn11.DataPropertyName = "precio_publico";
            gridViewTextBoxColumn11.HeaderText = "Precio público";
            gridViewTextBoxColumn11.Width = 100;
            gridViewTextBoxColumn11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn11.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn12.Name = "existencia";
            gridViewTextBoxColumn12.DataPropertyName = "existencia";
            gridViewTextBoxColumn12.HeaderText = "Existencia";
            gridViewTextBoxColumn12.Width = 100;
            gridViewTextBoxColumn12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn12.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn13.Name = "porcentaje";
            gridViewTextBoxColumn13.DataPropertyName = "porcentaje";
            gridViewTextBoxColumn13.HeaderText = "Utilidad%";
            gridViewTextBoxColumn13.Width = 100;
            gridViewTextBoxColumn13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewTextBoxColumn13.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn14.Name = "marca";
            gridViewTextBoxColumn14.DataPropertyName = "marca";
            gridViewTextBoxColumn14.HeaderText = "Marca";
            gridViewTextBoxColumn14.Width = 150;
            gridViewTextBoxColumn14.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn15.Name = "clasificacion";
            gridViewTextBoxColumn15.DataPropertyName = "clasificacion";
            gridViewTextBoxColumn15.HeaderText = "Clasificación";
            gridViewTextBoxColumn15.Width = 150;
            gridViewTextBoxColumn15.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn16.Name = "proveedor";
            gridViewTextBoxColumn16.DataPropertyName = "proveedor";
            gridViewTextBoxColumn16.HeaderText = "Proveedor";
            gridViewTextBoxColumn16.Width = 90;
            gridViewTextBoxColumn16.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn17.Name = "ultimacompra";
            gridViewTextBoxColumn17.DataPropertyName = "ultimacompra";
            gridViewTextBoxColumn17.HeaderText = "Última compra";
            gridViewTextBoxColumn17.Width = 90;
            gridViewTextBoxColumn17.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn18.Name = "inventario";
            gridViewTextBoxColumn18.DataPropertyName = "inventario";
            gridViewTextBoxColumn18.HeaderText = "Sin inventario";
            gridViewTextBoxColumn18.Width = 90;
            gridViewTextBoxColumn18.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn19.Name = "caducidad";
            gridViewTextBoxColumn19.DataPropertyName = "caducidad";
            gridViewTextBoxColumn19.HeaderText = "Caducidad";
            gridViewTextBoxColumn19.Width = 90;
            gridViewTextBoxColumn19.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn20.Name = "observaciones";
            gridViewTextBoxColumn20.DataPropertyName = "observaciones";
            gridViewTextBoxColumn20.HeaderText = "Descripción";
            gridViewTextBoxColumn20.Width = 350;
            gridViewTextBoxColumn20.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn21.Name = "piezas";
            gridViewTextBoxColumn21.DataPropertyName = "piezas";
            gridViewTextBoxColumn21.HeaderText = "Piezas por caja";
            gridViewTextBoxColumn21.Width = 70;
            gridViewTextBoxColumn21.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn22.Name = "preciopieza";
            gridViewTextBoxColumn22.DataPropertyName = "preciopieza";
            gridViewTextBoxColumn22.HeaderText = "Precio pieza";
            gridViewTextBoxColumn22.Width = 70;
            gridViewTextBoxColumn22.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn23.Name = "codigocaja";
            gridViewTextBoxColumn23.DataPropertyName = "codigocaja";
            gridViewTextBoxColumn23.HeaderText = "Código caja";
            gridViewTextBoxColumn23.Width = 100;
            gridViewTextBoxColumn23.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn24.Name = "cantidadcaja";
            gridViewTextBoxColumn24.DataPropertyName = "cantidadcaja";
            gridViewTextBoxColumn24.HeaderText = "Cantidad caja";
            gridViewTextBoxColumn24.Width = 70;
            gridViewTextBoxColumn24.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn25.Name = "cantidadmayoreo";
            gridViewTextBoxColumn25.DataPropertyName = "cantidadmayoreo";
            gridViewTextBoxColumn25.HeaderText = "Cantidad mayoreo";
            gridViewTextBoxColumn25.Width = 70;
            gridViewTextBoxColumn25.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn26.Name = "preciomayoreo";
            gridViewTextBoxColumn26.DataPropertyName = "preciomayoreo";
            gridViewTextBoxColumn26.HeaderText = "Precio mayoreo";
            gridViewTextBoxColumn26.Width = 70;
            gridViewTextBoxColumn26.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn27.Name = "ieps";
            gridViewTextBoxColumn27.DataPropertyName = "ieps";
            gridViewTextBoxColumn27.HeaderText = "Ieps";
            gridViewTextBoxColumn27.Width = 70;
            gridViewTextBoxColumn27.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn33.Name = "factorieps";
            gridViewTextBoxColumn33.DataPropertyName = "factorieps";
            gridViewTextBoxColumn33.HeaderText = "Factor IEPS";
            gridViewTextBoxColumn33.Width = 70;
            gridViewTextBoxColumn33.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn28.Name = "ish";
            gridViewTextBoxColumn28.DataPropertyName = "ish";
            gridViewTextBoxColumn28.HeaderText = "Ish";
            gridViewTextBoxColumn28.Width = 70;
            gridViewTextBoxColumn28.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn28.Visible = false;
            gridViewTextBoxColumn29.Name = "retencioniva";
            gridViewTextBoxColumn29.DataPropertyName = "retencioniva";
            gridViewTextBoxColumn29.HeaderText = "Retención IVA";
            gridViewTextBoxColumn29.Width = 80;
            gridViewTextBoxColumn29.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn30.Name = "retencionisr";
            gridViewTextBoxColumn30.DataPropertyName = "retencionisr";
            gridViewTextBoxColumn30.HeaderText = "Retención ISR";
            gridViewTextBoxColumn30.Width = 80;
            gridViewTextBoxColumn30.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn31.Name = "cuentapredial";
            gridViewTextBoxColumn31.DataPropertyName = "cuentapredial";
            gridViewTextBoxColumn31.HeaderText = "Cuenta predial";
            gridViewTextBoxColumn31.Width = 70;
            gridViewTextBoxColumn31.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn31.Visible = false;
            gridViewTextBoxColumn32.Name = "claveproductosat";
            gridViewTextBoxColumn32.DataPropertyName = "claveproductosat";
            gridViewTextBoxColumn32.HeaderText = "Clave producto SAT";
            gridViewTextBoxColumn32.Width = 150;
            gridViewTextBoxColumn32.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn34.Name = "claveunidadsat";
            gridViewTextBoxColumn34.DataPropertyName = "claveunidadsat";
            gridViewTextBoxColumn34.HeaderText = "Clave unidad SAT";
            gridViewTextBoxColumn34.Width = 150;
            gridViewTextBoxColumn34.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewTextBoxColumn35.Name = "consumointerno";
            gridViewTextBoxColumn35.DataPropertyName = "consumointerno";
            gridViewTextBoxColumn35.HeaderText = "Consumo interno";
            gridViewTextBoxColumn35.Width = 150;
            gridViewTextBoxColumn35.SortMode = DataGridViewColumnSortMode.NotSortable;
            datagrid.Columns.AddRange(new DataGridViewColumn[35]
            {
        (DataGridViewColumn) gridViewTextBoxColumn1,
        (DataGridViewColumn) gridViewTextBoxColumn2,
        (DataGridViewColumn) gridViewTextBoxColumn3,
        (DataGridViewColumn) gridViewTextBoxColumn4,
        (DataGridViewColumn) gridViewTextBoxColumn5,
        (DataGridViewColumn) gridViewTextBoxColumn6,
        (DataGridViewColumn) gridViewTextBoxColumn7,
        (DataGridViewColumn) gridViewTextBoxColumn8,
        (DataGridViewColumn) gridViewTextBoxColumn9,
        (DataGridViewColumn) gridViewTextBoxColumn10,
        (DataGridViewColumn) gridViewTextBoxColumn11,
        (DataGridViewColumn) gridViewTextBoxColumn12,
        (DataGridViewColumn) gridViewTextBoxColumn13,
        (DataGridViewColumn) gridViewTextBoxColumn14,
        (DataGridViewColumn) gridViewTextBoxColumn15,
        (DataGridViewColumn) gridViewTextBoxColumn16,
        (DataGridViewColumn) gridViewTextBoxColumn17,
        (DataGridViewColumn) gridViewTextBoxColumn18,
        (DataGridViewColumn) gridViewTextBoxColumn19,
        (DataGridViewColumn) gridViewTextBoxColumn20,
        (DataGridViewColumn) gridViewTextBoxColumn21,
        (DataGridViewColumn) gridViewTextBoxColumn22,
        (DataGridViewColumn) gridViewTextBoxColumn23,
        (DataGridViewColumn) gridViewTextBoxColumn24,
        (DataGridViewColumn) gridViewTextBoxColumn25,
        (DataGridViewColumn) gridViewTextBoxColumn26,
        (DataGridViewColumn) gridViewTextBoxColumn27,
        (DataGridViewColumn) gridViewTextBoxColumn33,
        (DataGridViewColumn) gridViewTextBoxColumn28,
        (DataGridViewColumn) gridViewTextBoxColumn29,
        (DataGridViewColumn) gridViewTextBoxColumn30,
        (DataGridViewColumn) gridViewTextBoxColumn31,
        (DataGridViewColumn) gridViewTextBoxColumn32,
        (DataGridViewColumn) gridViewTextBoxColumn34,
        (DataGridViewColumn) gridViewTextBoxColumn35
            });
            // Only a trailing % is added, so the match is anchored at the start: CAF matches a
            // description beginning with CAF, not one that only contains it later. Quotes are
            // doubled as in the word search.
            datagrid.DataSource = (object)(DataTable)new Globales().inicia_articulos("SELECT * FROM articulos WHERE descripcion LIKE '" + this.t_comienzo.Text.Replace("'", "''") + "%' ORDER BY descripcion", "articulos");
            // Same row-count rule as the other builders; t_comienzo_KeyPress applies it once more
            // afterwards.
            if (datagrid.Rows.Count > 0)
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = true;
            else
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = false;
        }

        /// <summary>
        /// Edits the grid's current row through formCatalogosArticulosAgrega. It copies every named
        /// cell of that row into the matching Globales.mp_* field and opens the dialog modally. If
        /// mp_codigo is non-empty afterwards, it writes all returned fields back with one UPDATE
        /// and refreshes the tab. An image left in mp_imagen_en_bytes is stored by a second
        /// statement, and the shared fields are cleared at the end. A null CurrentRow would throw
        /// on the first read.
        /// </summary>
        private void modifica(DataGridView datagrid)
        {
            // Raised while the dialog opened from this method is showing and lowered at the end.
            // b_agregar_Click never sets it, so in this file it marks only the edit path.
            Globales.mp_ban = true;
            // Every read goes through CurrentRow.Index and a column Name, and the names must match
            // those set by the actualiza_* builders.
            Globales.mp_codigo = datagrid.Rows[datagrid.CurrentRow.Index].Cells["codigo"].Value.ToString();
            Globales.mp_descripcion = datagrid.Rows[datagrid.CurrentRow.Index].Cells["descripcion"].Value.ToString();
            // The group comes from the combo selection rather than from the row. On the search and
            // prefix tabs it is whatever group the combo shows at that moment, and with the
            // placeholder selected it is "0".
            Globales.mp_grupo = this.grupos[this.cb_grupos.SelectedIndex];
            Globales.mp_unidad = datagrid.Rows[datagrid.CurrentRow.Index].Cells["unidad"].Value.ToString();
            Globales.mp_minimo = datagrid.Rows[datagrid.CurrentRow.Index].Cells["minimo"].Value.ToString();
            Globales.mp_maximo = datagrid.Rows[datagrid.CurrentRow.Index].Cells["maximo"].Value.ToString();
            // Yes/no cells become the strings "True" or "False", and only the exact text "SI"
            // gives "True". These strings go into the UPDATE unquoted as boolean values.
            Globales.mp_causa_iva = datagrid.Rows[datagrid.CurrentRow.Index].Cells["gravado"].Value.ToString() == "SI" ? "True" : "False";
            Globales.mp_costo = datagrid.Rows[datagrid.CurrentRow.Index].Cells["costo"].Value.ToString();
            Globales.mp_precio = datagrid.Rows[datagrid.CurrentRow.Index].Cells["precio"].Value.ToString();
            Globales.mp_descuento = datagrid.Rows[datagrid.CurrentRow.Index].Cells["descuento"].Value.ToString();
            Globales.mp_tipo_descuento = datagrid.Rows[datagrid.CurrentRow.Index].Cells["tipodescuento"].Value.ToString();
            Globales.mp_utilidad = datagrid.Rows[datagrid.CurrentRow.Index].Cells["porcentaje"].Value.ToString();
            Globales.mp_marca = datagrid.Rows[datagrid.CurrentRow.Index].Cells["marca"].Value.ToString();
            Globales.mp_clasificacion = datagrid.Rows[datagrid.CurrentRow.Index].Cells["clasificacion"].Value.ToString();
            Globales.mp_proveedor = datagrid.Rows[datagrid.CurrentRow.Index].Cells["proveedor"].Value.ToString();
            // Copied as text. The dialog may leave "NULL" here, which selects the UPDATE branch
            // that writes it without quotes.
            Globales.mp_fech_ultimacompra = datagrid.Rows[datagrid.CurrentRow.Index].Cells["ultimacompra"].Value.ToString();
            Globales.mp_sininventario = datagrid.Rows[datagrid.CurrentRow.Index].Cells["inventario"].Value.ToString() == "SI" ? "True" : "False";
            Globales.mp_caducidad = datagrid.Rows[datagrid.CurrentRow.Index].Cells["caducidad"].Value.ToString() == "SI" ? "True" : "False";
            Globales.mp_consumo_interno = datagrid.Rows[datagrid.CurrentRow.Index].Cells["consumointerno"].Value.ToString() == "SI" ? "True" : "False";
            Globales.mp_observaciones = datagrid.Rows[datagrid.CurrentRow.Index].Cells["observaciones"].Value.ToString();
            Globales.mp_piezas = datagrid.Rows[datagrid.CurrentRow.Index].Cells["piezas"].Value.ToString();
            Globales.mp_preciopieza = datagrid.Rows[datagrid.CurrentRow.Index].Cells["preciopieza"].Value.ToString();
            Globales.mp_codigocaja = datagrid.Rows[datagrid.CurrentRow.Index].Cells["codigocaja"].Value.ToString();
            Globales.mp_cantidadcaja = datagrid.Rows[datagrid.CurrentRow.Index].Cells["cantidadcaja"].Value.ToString();
            Globales.mp_cantidadmayoreo = datagrid.Rows[datagrid.CurrentRow.Index].Cells["cantidadmayoreo"].Value.ToString();
            Globales.mp_preciomayoreo = datagrid.Rows[datagrid.CurrentRow.Index].Cells["preciomayoreo"].Value.ToString();
            Globales.mp_ieps = datagrid.Rows[datagrid.CurrentRow.Index].Cells["ieps"].Value.ToString();
            // ish is read from its hidden column with the same SI test as the visible yes/no
            // fields.
            Globales.mp_ish = datagrid.Rows[datagrid.CurrentRow.Index].Cells["ish"].Value.ToString() == "SI" ? "True" : "False";
            Globales.mp_retencioniva = datagrid.Rows[datagrid.CurrentRow.Index].Cells["retencioniva"].Value.ToString() == "SI" ? "True" : "False";
            Globales.mp_retencionisr = datagrid.Rows[datagrid.CurrentRow.Index].Cells["retencionisr"].Value.ToString() == "SI" ? "True" : "False";
            Globales.mp_llevacuentapredial = datagrid.Rows[datagrid.CurrentRow.Index].Cells["cuentapredial"].Value.ToString() == "SI" ? "True" : "False";
            Globales.mp_claveproductosat = datagrid.Rows[datagrid.CurrentRow.Index].Cells["claveproductosat"].Value.ToString();
            Globales.mp_claveunidadsat = datagrid.Rows[datagrid.CurrentRow.Index].Cells["claveunidadsat"].Value.ToString();
            Globales.mp_factorieps = datagrid.Rows[datagrid.CurrentRow.Index].Cells["factorieps"].Value.ToString();
            // ShowDialog blocks until the dialog closes, so everything below reads the values the
            // dialog left in the shared fields.
            new formCatalogosArticulosAgrega().ShowDialog();
            // An empty mp_codigo after the dialog skips the database write and the refresh; the
            // shared fields are still cleared below.
            if (Globales.mp_codigo != "")
            {
                // The two statements differ only in ultimacompra. When the date field holds the
                // text "NULL" it is written unquoted and stores SQL NULL; otherwise it is quoted.
                // The WHERE clause uses the upper-cased code while SET codigo keeps it as
                // returned, so a returned abc gives codigo = 'abc' ... WHERE codigo='ABC'. piezas,
                // preciopieza, cantidadcaja, cantidadmayoreo, preciomayoreo and ieps go in
                // unquoted, so they must hold numeric text.
                if (Globales.mp_fech_ultimacompra != "NULL")
                    function.ejecuta("UPDATE articulos SET codigo = '" + function.FormatoCadenaSql(Globales.mp_codigo) + "', grupo = '" + function.FormatoCadenaSql(Globales.mp_grupo) + "', descripcion = '" + function.FormatoCadenaSql(Globales.mp_descripcion) + "', unidad = '" + function.FormatoCadenaSql(Globales.mp_unidad) + "', minimo = '" + function.FormatoCadenaSql(Globales.mp_minimo) + "', maximo = '" + function.FormatoCadenaSql(Globales.mp_maximo) + "', " + "gravado = " + Globales.mp_causa_iva + ", porcentaje = '" + function.FormatoCadenaSql(Globales.mp_utilidad) + "', costo = '" + function.FormatoCadenaSql(Globales.mp_costo) + "', precio = '" + function.FormatoCadenaSql(Globales.mp_precio) + "', descuento = '" + function.FormatoCadenaSql(Globales.mp_descuento) + "', tipodescuento = '" + function.FormatoCadenaSql(Globales.mp_tipo_descuento) + "', sininventario = " + Globales.mp_sininventario + ", marca = '" + function.FormatoCadenaSql(Globales.mp_marca) + "', clasificacion = '" + function.FormatoCadenaSql(Globales.mp_clasificacion) + "', proveedor = '" + function.FormatoCadenaSql(Globales.mp_proveedor) + "', ultimacompra = '" + function.FormatoCadenaSql(Globales.mp_fech_ultimacompra) + "', caducidad = " + Globales.mp_caducidad + ", observaciones = '" + function.FormatoCadenaSql(Globales.mp_observaciones) + "', piezas=" + Globales.mp_piezas + ", " + "preciopieza=" + Globales.mp_preciopieza + ", codigocaja='" + function.FormatoCadenaSql(Globales.mp_codigocaja) + "', " + "cantidadcaja=" + Globales.mp_cantidadcaja + ", cantidadmayoreo=" + Globales.mp_cantidadmayoreo + ", preciomayoreo=" + Globales.mp_preciomayoreo + ",  " + "ieps=" + Globales.mp_ieps + ", ish= " + Globales.mp_ish + ", retencioniva= " + Globales.mp_retencioniva + ", " + "retencionisr= " + Globales.mp_retencionisr + ", cuentapredial= " + Globales.mp_llevacuentapredial + ", claveproductosat='" + function.FormatoCadenaSql(Globales.mp_claveproductosat) + "', claveunidadsat='" + function.FormatoCadenaSql(Globales.mp_claveunidadsat) + "', factorieps='" + function.FormatoCadenaSql(Globales.mp_factorieps) + "', consumointerno=" + Globales.mp_consumo_interno + " WHERE codigo='" + function.FormatoCadenaSql(Globales.mp_codigo.ToUpper()) + "'");
                else
                    function.ejecuta("UPDATE articulos SET codigo = '" + function.FormatoCadenaSql(Globales.mp_codigo) + "', grupo = '" + function.FormatoCadenaSql(Globales.mp_grupo) + "', descripcion = '" + function.FormatoCadenaSql(Globales.mp_descripcion) + "', unidad = '" + function.FormatoCadenaSql(Globales.mp_unidad) + "', minimo = '" + function.FormatoCadenaSql(Globales.mp_minimo) + "', maximo = '" + function.FormatoCadenaSql(Globales.mp_maximo) + "', gravado = " + Globales.mp_causa_iva + ", porcentaje = '" + function.FormatoCadenaSql(Globales.mp_utilidad) + "', costo = '" + function.FormatoCadenaSql(Globales.mp_costo) + "', precio = '" + function.FormatoCadenaSql(Globales.mp_precio) + "', descuento = '" + function.FormatoCadenaSql(Globales.mp_descuento) + "', tipodescuento = '" + function.FormatoCadenaSql(Globales.mp_tipo_descuento) + "', sininventario = " + Globales.mp_sininventario + ", marca = '" + function.FormatoCadenaSql(Globales.mp_marca) + "', clasificacion = '" + function.FormatoCadenaSql(Globales.mp_clasificacion) + "', proveedor = '" + function.FormatoCadenaSql(Globales.mp_proveedor) + "', ultimacompra = " + Globales.mp_fech_ultimacompra + ", caducidad = " + Globales.mp_caducidad + ", observaciones = '" + function.FormatoCadenaSql(Globales.mp_observaciones) + "', piezas=" + Globales.mp_piezas + ", preciopieza=" + Globales.mp_preciopieza + ", codigocaja='" + function.FormatoCadenaSql(Globales.mp_codigocaja) + "', cantidadcaja=" + Globales.mp_cantidadcaja + ", cantidadmayoreo=" + Globales.mp_cantidadmayoreo + ", preciomayoreo=" + Globales.mp_preciomayoreo + ", ieps=" + Globales.mp_ieps + ", ish= " + Globales.mp_ish + ", retencioniva= " + Globales.mp_retencioniva + ", retencionisr= " + Globales.mp_retencionisr + ", cuentapredial= " + Globales.mp_llevacuentapredial + ", claveproductosat='" + function.FormatoCadenaSql(Globales.mp_claveproductosat) + "', claveunidadsat='" + function.FormatoCadenaSql(Globales.mp_claveunidadsat) + "', factorieps='" + function.FormatoCadenaSql(Globales.mp_factorieps) + "', consumointerno=" + Globales.mp_consumo_interno + " WHERE codigo='" + function.FormatoCadenaSql(Globales.mp_codigo.ToUpper()) + "'");
                // Requeries the active tab. On tab 0 this reloads the grid; on tabs 1 and 2 it
                // only clears the search box and rechecks the buttons, leaving the grid's earlier
                // rows on screen.
                this.muestra_control(this.tabControl1.SelectedIndex);
            }
            // This check runs apart from the code test above, so a buffered image is written even
            // when the main UPDATE was skipped. It targets the row whose codigo equals mp_codigo
            // as returned, without upper-casing.
            if (Globales.mp_imagen_en_bytes != null)
            {
                // The image bytes travel as the @img parameter of ejecuta_imagen rather than
                // inside the SQL text.
                function.ejecuta_imagen("UPDATE articulos SET imagen=@img WHERE codigo='" + Globales.mp_codigo + "'", Globales.mp_imagen_en_bytes);
                // Resetting the buffer keeps the same image from being written again on a later
                // add or edit.
                Globales.mp_imagen_en_bytes = (byte[])null;
            }
            // Lowering the flag before the fields are cleared gives b_agregar_Click the state it
            // expects when it opens the same dialog.
            Globales.mp_ban = false;
            // The chained assignment sets every listed field to the empty string; str only ends
            // the chain. mp_cantidadmayoreo, mp_preciomayoreo and mp_ieps are not in the chain and
            // keep their values until next assigned. mp_imagen_en_bytes is handled separately
            // above.
            string str = Globales.mp_consumo_interno = Globales.mp_factorieps = Globales.mp_claveunidadsat = Globales.mp_claveproductosat = Globales.mp_llevacuentapredial = Globales.mp_retencionisr = Globales.mp_retencioniva = Globales.mp_ish = Globales.mp_cantidadcaja = Globales.mp_codigocaja = Globales.mp_preciopieza = Globales.mp_piezas = Globales.mp_observaciones = Globales.mp_caducidad = Globales.mp_fech_ultimacompra = Globales.mp_proveedor = Globales.mp_clasificacion = Globales.mp_marca = Globales.mp_sininventario = Globales.mp_utilidad = Globales.mp_tipo_descuento = Globales.mp_descuento = Globales.mp_precio = Globales.mp_costo = Globales.mp_causa_iva = Globales.mp_maximo = Globales.mp_minimo = Globales.mp_unidad = Globales.mp_descripcion = Globales.mp_grupo = Globales.mp_codigo = "";
        }

        /// <summary>
        /// Fills cb_grupos with a placeholder plus one entry per row of the grupos table, ordered
        /// by description, and builds the parallel grupos key array. Selecting the first item at
        /// the end triggers the first load of the group grid.
        /// </summary>
        private void formCatalogosArticulos_Load(object sender, EventArgs e)
        {
            // Any exception in the query or the loop is swallowed silently, leaving the combo and
            // the array as far as they had got.
            try
            {
                // Only grupo (the key) and descripcion (the text shown) are needed from each row.
                DataTable dataTable = function.inicia("SELECT grupo, descripcion FROM grupos ORDER BY descripcion", "grupos");
                // One extra slot for the placeholder: a table of 3 groups gives an array of 4,
                // with keys at indices 1 to 3.
                this.grupos = new string[dataTable.Rows.Count + 1];
                // Slot 0 pairs with the placeholder item added next, so queries built while it is
                // selected ask for grupo='0'.
                this.grupos[0] = "0";
                // The exact placeholder text is what b_agregar_Click compares against, so both
                // strings must stay identical.
                this.cb_grupos.Items.Add((object)"[SELECCIONE UN GRUPO]");
                // Starts at 1 because slot 0 is taken by the placeholder, keeping array index and
                // combo item index equal.
                int index = 1;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Display text and key are added in the same iteration, so combo item i and
                    // grupos[i] always describe the same row.
                    this.cb_grupos.Items.Add((object)dataRow["descripcion"].ToString());
                    this.grupos[index] = dataRow["grupo"].ToString();
                    ++index;
                }
                // Moving from no selection to index 0 raises SelectedIndexChanged, which calls
                // actualiza_articulo_grupo and binds the group grid for the first time.
                this.cb_grupos.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the refresh for a tab index: 0 rebuilds the group grid, while 1 and 2 reset their
        /// search box. Any other index does nothing. It is called after tab changes and after
        /// adding, editing, deleting or an inventory change.
        /// </summary>
        private void muestra_control(int index)
        {
            switch (index)
            {
                case 0:
                    this.muestra_tab1();
                    break;
                case 1:
                    this.muestra_tab2();
                    break;
                case 2:
                    this.muestra_tab3();
                    break;
            }
        }

        /// <summary>
        /// Rebuilds and requeries the group grid, then sets the edit and delete buttons from the
        /// result. actualiza_articulo_grupo has already set them the same way, so the outcome is
        /// unchanged.
        /// </summary>
        private void muestra_tab1()
        {
            this.actualiza_articulo_grupo(this.dgv_articulos_grupos);
            if (this.dgv_articulos_grupos.Rows.Count > 0)
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = true;
            else
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = false;
        }

        /// <summary>
        /// Clears the search text but keeps the grid's current rows. The buttons follow what the
        /// grid still shows, so rows from a previous search can still be edited or deleted.
        /// </summary>
        private void muestra_tab2()
        {
            // Setting Text does not trigger a search, since searches run only from the Enter key
            // handler.
            this.t_palabra.Text = "";
            if (this.dgv_articulos_busqueda.Rows.Count > 0)
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = true;
            else
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = false;
        }

        /// <summary>
        /// Same as muestra_tab2 for the prefix tab: the text is reset, the grid keeps its rows, and
        /// the buttons follow them.
        /// </summary>
        private void muestra_tab3()
        {
            this.t_comienzo.Text = "";
            if (this.dgv_articulos_orden.Rows.Count > 0)
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = true;
            else
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = false;
        }

        /// <summary>
        /// Opens formCatalogosArticulosAgrega for a new article, passing the chosen group's
        /// description in m_proviene_grupo when a real group is selected. A non-empty mp_codigo
        /// afterwards means there is data to insert. The insert goes through
        /// Conexion.guarda_dato_grilla, and the tab is refreshed only when that call returns false.
        /// A pending image is then stored and the shared fields are cleared.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            formCatalogosArticulosAgrega catalogosArticulosAgrega = new formCatalogosArticulosAgrega();
            // The placeholder text is never passed on, so the dialog receives either a real group
            // description or nothing.
            if (this.cb_grupos.Text != "[SELECCIONE UN GRUPO]")
                catalogosArticulosAgrega.m_proviene_grupo = this.cb_grupos.Text;
            // mp_ban is not raised here, unlike in modifica, and the shared fields start from
            // whatever the last reset left.
            catalogosArticulosAgrega.ShowDialog();
            // Everything below, including the image save and the field reset, runs only when the
            // dialog left a code.
            if (Globales.mp_codigo != "")
            {
                // One Conexion instance serves whichever of the two insert calls runs.
                Conexion conexion = new Conexion();
                // Same split as in modifica: the text "NULL" is inserted unquoted as SQL NULL, and
                // any other value is quoted.
                if (Globales.mp_fech_ultimacompra != "NULL")
                {
                    // The column list and the VALUES list must stay in the same order, 36 entries
                    // each; existencia and existencia1 start at '0'. causa_iva, sininventario,
                    // caducidad and consumo_interno go in unquoted, while ish, retencioniva,
                    // retencionisr and cuentapredial go in as quoted strings. The other arguments
                    // are a query over the existing codes, the code upper-cased, the table name
                    // and the key column.
                    if (!conexion.guarda_dato_grilla("SELECT codigo FROM articulos ORDER BY codigo", "INSERT INTO articulos (codigo, descripcion, unidad, minimo, costo, precio, gravado, grupo, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, piezas, preciopieza, codigocaja, cantidadcaja, ieps, existencia, existencia1, ish, retencioniva, retencionisr, cuentapredial, claveproductosat, claveunidadsat, factorieps, cantidadmayoreo, preciomayoreo, consumointerno) VALUES ('" + function.FormatoCadenaSql(Globales.mp_codigo) + "', '" + function.FormatoCadenaSql(Globales.mp_descripcion) + "', '" + function.FormatoCadenaSql(Globales.mp_unidad) + "', '" + function.FormatoCadenaSql(Globales.mp_minimo) + "', '" + function.FormatoCadenaSql(Globales.mp_costo) + "', '" + function.FormatoCadenaSql(Globales.mp_precio) + "', " + Globales.mp_causa_iva + ", '" + function.FormatoCadenaSql(Globales.mp_grupo) + "', '" + function.FormatoCadenaSql(Globales.mp_descuento) + "', '" + function.FormatoCadenaSql(Globales.mp_tipo_descuento) + "', '" + function.FormatoCadenaSql(Globales.mp_utilidad) + "', '" + function.FormatoCadenaSql(Globales.mp_proveedor) + "', '" + function.FormatoCadenaSql(Globales.mp_fech_ultimacompra) + "', '" + function.FormatoCadenaSql(Globales.mp_maximo) + "', '" + function.FormatoCadenaSql(Globales.mp_marca) + "', '" + function.FormatoCadenaSql(Globales.mp_clasificacion) + "', " + Globales.mp_sininventario + ", " + Globales.mp_caducidad + ", '" + function.FormatoCadenaSql(Globales.mp_observaciones) + "', '" + function.FormatoCadenaSql(Globales.mp_piezas) + "', '" + function.FormatoCadenaSql(Globales.mp_preciopieza) + "', '" + function.FormatoCadenaSql(Globales.mp_codigocaja) + "', '" + function.FormatoCadenaSql(Globales.mp_cantidadcaja) + "', '" + function.FormatoCadenaSql(Globales.mp_ieps) + "','0','0', '" + function.FormatoCadenaSql(Globales.mp_ish) + "', '" + function.FormatoCadenaSql(Globales.mp_retencioniva) + "', '" + function.FormatoCadenaSql(Globales.mp_retencionisr) + "', '" + function.FormatoCadenaSql(Globales.mp_llevacuentapredial) + "', '" + function.FormatoCadenaSql(Globales.mp_claveproductosat) + "', '" + function.FormatoCadenaSql(Globales.mp_claveunidadsat) + "', '" + function.FormatoCadenaSql(Globales.mp_factorieps) + "', '" + function.FormatoCadenaSql(Globales.mp_cantidadmayoreo) + "', '" + function.FormatoCadenaSql(Globales.mp_preciomayoreo) + "', " + Globales.mp_consumo_interno + ")", Globales.mp_codigo.ToUpper(), "articulos", "codigo"))
                        this.muestra_control(this.tabControl1.SelectedIndex);
                }
                else if (!conexion.guarda_dato_grilla("SELECT codigo FROM articulos ORDER BY codigo", "INSERT INTO articulos (codigo, descripcion, unidad, minimo, costo, precio, gravado, grupo, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, piezas, preciopieza, codigocaja, cantidadcaja, ieps, existencia, existencia1, ish, retencioniva, retencionisr, cuentapredial, claveproductosat, claveunidadsat, factorieps, cantidadmayoreo, preciomayoreo, consumointerno) VALUES ('" + function.FormatoCadenaSql(Globales.mp_codigo) + "', '" + function.FormatoCadenaSql(Globales.mp_descripcion) + "', '" + function.FormatoCadenaSql(Globales.mp_unidad) + "', '" + function.FormatoCadenaSql(Globales.mp_minimo) + "', '" + function.FormatoCadenaSql(Globales.mp_costo) + "', '" + function.FormatoCadenaSql(Globales.mp_precio) + "', " + Globales.mp_causa_iva + ", '" + function.FormatoCadenaSql(Globales.mp_grupo) + "', '" + function.FormatoCadenaSql(Globales.mp_descuento) + "', '" + function.FormatoCadenaSql(Globales.mp_tipo_descuento) + "', '" + function.FormatoCadenaSql(Globales.mp_utilidad) + "', '" + function.FormatoCadenaSql(Globales.mp_proveedor) + "', " + Globales.mp_fech_ultimacompra + ", '" + function.FormatoCadenaSql(Globales.mp_maximo) + "', '" + function.FormatoCadenaSql(Globales.mp_marca) + "', '" + function.FormatoCadenaSql(Globales.mp_clasificacion) + "', " + Globales.mp_sininventario + ", " + Globales.mp_caducidad + ", '" + function.FormatoCadenaSql(Globales.mp_observaciones) + "', '" + function.FormatoCadenaSql(Globales.mp_piezas) + "', '" + function.FormatoCadenaSql(Globales.mp_preciopieza) + "', '" + function.FormatoCadenaSql(Globales.mp_codigocaja) + "', '" + function.FormatoCadenaSql(Globales.mp_cantidadcaja) + "', '" + function.FormatoCadenaSql(Globales.mp_ieps) + "','0','0', '" + function.FormatoCadenaSql(Globales.mp_ish) + "', '" + function.FormatoCadenaSql(Globales.mp_retencioniva) + "', '" + function.FormatoCadenaSql(Globales.mp_retencionisr) + "', '" + function.FormatoCadenaSql(Globales.mp_llevacuentapredial) + "', '" + function.FormatoCadenaSql(Globales.mp_claveproductosat) + "', '" + function.FormatoCadenaSql(Globales.mp_claveunidadsat) + "', '" + function.FormatoCadenaSql(Globales.mp_factorieps) + "', '" + function.FormatoCadenaSql(Globales.mp_cantidadmayoreo) + "', '" + function.FormatoCadenaSql(Globales.mp_preciomayoreo) + "', " + Globales.mp_consumo_interno + ")", Globales.mp_codigo.ToUpper(), "articulos", "codigo"))
                    this.muestra_control(this.tabControl1.SelectedIndex);
                // Unlike in modifica, the image is saved only inside the non-empty-code block,
                // addressed by mp_codigo as typed, not upper-cased.
                if (Globales.mp_imagen_en_bytes != null)
                {
                    function.ejecuta_imagen("UPDATE articulos SET imagen=@img WHERE codigo='" + Globales.mp_codigo + "'", Globales.mp_imagen_en_bytes);
                    // Cleared so the next add or edit does not write these bytes again.
                    Globales.mp_imagen_en_bytes = (byte[])null;
                }
                // Same reset chain as in modifica, leaving the same three mayoreo and ieps fields
                // untouched.
                string str = Globales.mp_consumo_interno = Globales.mp_factorieps = Globales.mp_claveunidadsat = Globales.mp_claveproductosat = Globales.mp_llevacuentapredial = Globales.mp_retencionisr = Globales.mp_retencioniva = Globales.mp_ish = Globales.mp_cantidadcaja = Globales.mp_codigocaja = Globales.mp_preciopieza = Globales.mp_piezas = Globales.mp_observaciones = Globales.mp_caducidad = Globales.mp_fech_ultimacompra = Globales.mp_proveedor = Globales.mp_clasificacion = Globales.mp_marca = Globales.mp_sininventario = Globales.mp_utilidad = Globales.mp_tipo_descuento = Globales.mp_descuento = Globales.mp_precio = Globales.mp_costo = Globales.mp_causa_iva = Globales.mp_maximo = Globales.mp_minimo = Globales.mp_unidad = Globales.mp_descripcion = Globales.mp_grupo = Globales.mp_codigo = "";
            }
        }

        /// <summary>
        /// Sends the edit to the grid of the active tab; any index outside 0 to 2 does nothing.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            // The button is enabled only while the active grid has rows, which is what lets
            // modifica use CurrentRow without a check.
            if (this.tabControl1.SelectedIndex == 0)
                this.modifica(this.dgv_articulos_grupos);
            else if (this.tabControl1.SelectedIndex == 1)
                this.modifica(this.dgv_articulos_busqueda);
            else
            {
                if (this.tabControl1.SelectedIndex != 2)
                    return;
                this.modifica(this.dgv_articulos_orden);
            }
        }

        /// <summary>
        /// Deletes the current row's article after an OK/Cancel confirmation that shows its code.
        /// For that code it removes rows from articulos, caducidad and complementos in that order,
        /// then refreshes the tab. Each branch reads the code from its own tab's grid, so that grid
        /// must have a current row.
        /// </summary>
        private void b_Eliminar_Click(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedIndex == 0)
            {
                // Any answer other than OK, including closing the box, returns before any data is
                // touched.
                if (MessageBox.Show("¿Está seguro que desea eliminar el artículo " + this.dgv_articulos_grupos.Rows[this.dgv_articulos_grupos.CurrentRow.Index].Cells["codigo"].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) != DialogResult.OK)
                    return;
                // The three DELETEs run as separate calls in sequence, each reading the code again
                // from the grid's current row.
                function.ejecuta("DELETE FROM articulos WHERE codigo='" + this.dgv_articulos_grupos.Rows[this.dgv_articulos_grupos.CurrentRow.Index].Cells["codigo"].Value.ToString() + "'");
                function.ejecuta("DELETE FROM caducidad WHERE codigo='" + this.dgv_articulos_grupos.Rows[this.dgv_articulos_grupos.CurrentRow.Index].Cells["codigo"].Value.ToString() + "'");
                function.ejecuta("DELETE FROM complementos WHERE codigo='" + this.dgv_articulos_grupos.Rows[this.dgv_articulos_grupos.CurrentRow.Index].Cells["codigo"].Value.ToString() + "'");
                // On tab 0 the refresh reloads the grid, so the deleted article disappears from
                // the list.
                this.muestra_control(this.tabControl1.SelectedIndex);
            }
            else if (this.tabControl1.SelectedIndex == 1)
            {
                // Same confirmation for the search tab, reading the code from
                // dgv_articulos_busqueda.
                if (MessageBox.Show("¿Está seguro que desea eliminar el artículo " + this.dgv_articulos_busqueda.Rows[this.dgv_articulos_busqueda.CurrentRow.Index].Cells["codigo"].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) != DialogResult.OK)
                    return;
                function.ejecuta("DELETE FROM articulos WHERE codigo='" + this.dgv_articulos_busqueda.Rows[this.dgv_articulos_busqueda.CurrentRow.Index].Cells["codigo"].Value.ToString() + "'");
                function.ejecuta("DELETE FROM caducidad WHERE codigo='" + this.dgv_articulos_busqueda.Rows[this.dgv_articulos_busqueda.CurrentRow.Index].Cells["codigo"].Value.ToString() + "'");
                function.ejecuta("DELETE FROM complementos WHERE codigo='" + this.dgv_articulos_busqueda.Rows[this.dgv_articulos_busqueda.CurrentRow.Index].Cells["codigo"].Value.ToString() + "'");
                // On this tab muestra_control does not requery, so the deleted article stays
                // listed until the next Enter in the search box.
                this.muestra_control(this.tabControl1.SelectedIndex);
            }
            else
            {
                // The tab check and the confirmation share one condition, and short-circuit
                // evaluation shows the box only when tab 2 is active.
                if (this.tabControl1.SelectedIndex != 2 || MessageBox.Show("¿Está seguro que desea eliminar el artículo " + this.dgv_articulos_orden.Rows[this.dgv_articulos_orden.CurrentRow.Index].Cells["codigo"].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) != DialogResult.OK)
                    return;
                function.ejecuta("DELETE FROM articulos WHERE codigo='" + this.dgv_articulos_orden.Rows[this.dgv_articulos_orden.CurrentRow.Index].Cells["codigo"].Value.ToString() + "'");
                function.ejecuta("DELETE FROM caducidad WHERE codigo='" + this.dgv_articulos_orden.Rows[this.dgv_articulos_orden.CurrentRow.Index].Cells["codigo"].Value.ToString() + "'");
                function.ejecuta("DELETE FROM complementos WHERE codigo='" + this.dgv_articulos_orden.Rows[this.dgv_articulos_orden.CurrentRow.Index].Cells["codigo"].Value.ToString() + "'");
                // As on tab 1, the refresh only clears t_comienzo, so the prefix grid keeps
                // showing its earlier rows.
                this.muestra_control(this.tabControl1.SelectedIndex);
            }
        }

        /// <summary>
        /// Opens the catalogue report filter dialog modally; nothing on this form changes
        /// afterwards.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            new formReporteCatalogoProductosFiltro().ShowDialog();
        }

        /// <summary>
        /// Lets the user pick an article by code, then shows just that article on the active tab's
        /// grid. It also moves cb_grupos to the article's group so the combo matches the article
        /// shown.
        /// </summary>
        private void b_buscar_Click(object sender, EventArgs e)
        {
            // The dialog reports its choice through Globales.mp_codigo, read on the next line.
            new formCatalogosArticulosBuscarCodigo().ShowDialog();
            // An empty code means nothing was chosen, and the grids are left as they are.
            if (!(Globales.mp_codigo != ""))
                return;
            // Joins articulos to grupos to turn the article's group key into the description shown
            // in the combo.
            DataTable dataTable = function.inicia("SELECT grupos.descripcion FROM (articulos INNER JOIN grupos ON articulos.grupo=grupos.grupo)WHERE codigo='" + Globales.mp_codigo + "'", "grupos");
            // In a DropDownList combo, setting Text selects the matching item. If the index
            // changes, SelectedIndexChanged reloads the group grid with the whole group before the
            // lines below replace it with the single article.
            if (dataTable.Rows.Count > 0)
                this.cb_grupos.Text = dataTable.Rows[0]["descripcion"].ToString();
            // Only DataSource is replaced, so the grid keeps the columns built by its last
            // actualiza_* call. mp_codigo is not cleared here and keeps the found code.
            if (this.tabControl1.SelectedIndex == 0)
                this.dgv_articulos_grupos.DataSource = (object)(DataTable)new Globales().inicia_articulos("SELECT * FROM articulos WHERE codigo='" + Globales.mp_codigo + "' ORDER BY codigo", "articulos");
            else if (this.tabControl1.SelectedIndex == 1)
                this.dgv_articulos_busqueda.DataSource = (object)(DataTable)new Globales().inicia_articulos("SELECT * FROM articulos WHERE codigo='" + Globales.mp_codigo + "' ORDER BY codigo", "articulos");
            else
            {
                // Any other index leaves all grids unchanged, although the combo may already have
                // moved.
                if (this.tabControl1.SelectedIndex != 2)
                    return;
                this.dgv_articulos_orden.DataSource = (object)(DataTable)new Globales().inicia_articulos("SELECT * FROM articulos WHERE codigo='" + Globales.mp_codigo + "' ORDER BY codigo", "articulos");
            }
        }

        /// <summary>
        /// Every tab switch runs that tab's refresh, so the group grid is requeried each time tab 0
        /// is shown.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.muestra_control(this.tabControl1.SelectedIndex);
        }

        /// <summary>
        /// Every selection change, including the ones made in code in Load and in b_buscar_Click,
        /// rebuilds and requeries the group grid.
        /// </summary>
        private void cb_grupos_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.actualiza_articulo_grupo(this.dgv_articulos_grupos);
        }

        /// <summary>
        /// Double-clicking a grid with rows works like Modificar on that grid; an empty grid is
        /// ignored, so modifica never runs without rows.
        /// </summary>
        private void dgv_articulos_grupos_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgv_articulos_grupos.Rows.Count <= 0)
                return;
            this.modifica(this.dgv_articulos_grupos);
        }

        /// <summary>
        /// Same shortcut for the search grid, with the same guard against an empty grid.
        /// </summary>
        private void dgv_articulos_busqueda_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgv_articulos_busqueda.Rows.Count <= 0)
                return;
            this.modifica(this.dgv_articulos_busqueda);
        }

        /// <summary>
        /// Same shortcut for the prefix grid.
        /// </summary>
        private void dgv_articulos_orden_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgv_articulos_orden.Rows.Count <= 0)
                return;
            this.modifica(this.dgv_articulos_orden);
        }

        /// <summary>
        /// Searches only when Enter is pressed; other keys return at once and are typed normally.
        /// Empty text clears the grid's columns instead of listing every article.
        /// </summary>
        private void t_palabra_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            // Clearing the columns leaves nothing to show; the next non-empty search rebuilds
            // them.
            if (this.t_palabra.Text != "")
                this.actualiza_articulo_palabra(this.dgv_articulos_busqueda);
            else
                this.dgv_articulos_busqueda.Columns.Clear();
            // The button state is set here as well because the empty-text branch never reaches
            // actualiza_articulo_palabra.
            if (this.dgv_articulos_busqueda.Rows.Count > 0)
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = true;
            else
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = false;
        }

        /// <summary>
        /// Prefix version of the Enter handler: empty text clears the prefix grid's columns, and
        /// non-empty text runs the prefix query.
        /// </summary>
        private void t_comienzo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            if (this.t_comienzo.Text != "")
                this.actualiza_articulo_comienza(this.dgv_articulos_orden);
            else
                this.dgv_articulos_orden.Columns.Clear();
            // Set here as well so the empty-text branch also updates the buttons.
            if (this.dgv_articulos_orden.Rows.Count > 0)
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = true;
            else
                this.b_modificar.Enabled = this.b_Eliminar.Enabled = false;
        }

        /// <summary>
        /// Opens the inventory change dialog and refreshes the active tab only when it closes with
        /// OK.
        /// </summary>
        private void b_cambio_inventario_Click(object sender, EventArgs e)
        {
            formCatalogosArticulosCambioInventario inventarioCambioInventario = new formCatalogosArticulosCambioInventario();
            inventarioCambioInventario.ShowDialog();
            // DialogResult is read from the instance after ShowDialog returns; anything but OK
            // leaves the grids unchanged.
            if (inventarioCambioInventario.DialogResult != DialogResult.OK)
                return;
            this.muestra_control(this.tabControl1.SelectedIndex);
        }

        /// <summary>
        /// Opens the barcode label dialog modally; no data passes between it and this form.
        /// </summary>
        private void b_imprimircodigobarras_Click(object sender, EventArgs e)
        {
            new formEtiquetas().ShowDialog();
        }

        /// <summary>
        /// Standard designer disposal; since components stays null, only the base disposal does any
        /// work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and connects all controls; layout is suspended and the grids are held in
        /// BeginInit/EndInit while properties are set. The event wiring here links the tab, combo,
        /// text boxes, grids and buttons to the handlers above. Modificar and Eliminar start
        /// disabled, and the grids are read-only, single-select and have no new-row line. b_salir
        /// returns Cancel and is the CancelButton, so Salir or Esc closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_buscar = new Button();
            this.tabControl1 = new TabControl();
            this.tab_grupo = new TabPage();
            this.groupBox1 = new GroupBox();
            this.dgv_articulos_grupos = new DataGridView();
            this.cb_grupos = new ComboBox();
            this.label1 = new Label();
            this.tab_busqueda = new TabPage();
            this.t_palabra = new TextBox();
            this.label2 = new Label();
            this.groupBox2 = new GroupBox();
            this.dgv_articulos_busqueda = new DataGridView();
            this.tab_alfabetico = new TabPage();
            this.t_comienzo = new TextBox();
            this.label3 = new Label();
            this.groupBox3 = new GroupBox();
            this.dgv_articulos_orden = new DataGridView();
            this.b_imprimir = new Button();
            this.b_salir = new Button();
            this.b_modificar = new Button();
            this.b_agregar = new Button();
            this.b_Eliminar = new Button();
            this.b_cambio_inventario = new Button();
            this.b_imprimircodigobarras = new Button();
            this.tabControl1.SuspendLayout();
            this.tab_grupo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dgv_articulos_grupos).BeginInit();
            this.tab_busqueda.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.dgv_articulos_busqueda).BeginInit();
            this.tab_alfabetico.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.dgv_articulos_orden).BeginInit();
            this.SuspendLayout();
            this.b_buscar.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.b_buscar.Location = new Point(331, 395);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new Size(109, 32);
            this.b_buscar.TabIndex = 52;
            this.b_buscar.Text = "&Buscar código";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new EventHandler(this.b_buscar_Click);
            this.tabControl1.Controls.Add((Control)this.tab_grupo);
            this.tabControl1.Controls.Add((Control)this.tab_busqueda);
            this.tabControl1.Controls.Add((Control)this.tab_alfabetico);
            this.tabControl1.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tabControl1.Location = new Point(21, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(573, 365);
            this.tabControl1.TabIndex = 46;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tab_grupo.BackColor = SystemColors.Control;
            this.tab_grupo.Controls.Add((Control)this.groupBox1);
            this.tab_grupo.Controls.Add((Control)this.cb_grupos);
            this.tab_grupo.Controls.Add((Control)this.label1);
            this.tab_grupo.Location = new Point(4, 25);
            this.tab_grupo.Name = "tab_grupo";
            this.tab_grupo.Padding = new Padding(3);
            this.tab_grupo.Size = new Size(565, 336);
            this.tab_grupo.TabIndex = 0;
            this.tab_grupo.Text = "Por grupo";
            this.groupBox1.Controls.Add((Control)this.dgv_articulos_grupos);
            this.groupBox1.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.groupBox1.Location = new Point(6, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(553, 289);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Artículos";
            this.dgv_articulos_grupos.AllowUserToAddRows = false;
            this.dgv_articulos_grupos.AllowUserToDeleteRows = false;
            this.dgv_articulos_grupos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_articulos_grupos.Location = new Point(6, 19);
            this.dgv_articulos_grupos.MultiSelect = false;
            this.dgv_articulos_grupos.Name = "dgv_articulos_grupos";
            this.dgv_articulos_grupos.ReadOnly = true;
            this.dgv_articulos_grupos.RowHeadersVisible = false;
            this.dgv_articulos_grupos.Size = new Size(541, 264);
            this.dgv_articulos_grupos.TabIndex = 0;
            this.dgv_articulos_grupos.DoubleClick += new EventHandler(this.dgv_articulos_grupos_DoubleClick);
            this.cb_grupos.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_grupos.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cb_grupos.FormattingEnabled = true;
            this.cb_grupos.Location = new Point(70, 15);
            this.cb_grupos.Name = "cb_grupos";
            this.cb_grupos.Size = new Size(171, 24);
            this.cb_grupos.TabIndex = 1;
            this.cb_grupos.SelectedIndexChanged += new EventHandler(this.cb_grupos_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new Point(18, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(48, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Grupo";
            this.tab_busqueda.BackColor = SystemColors.Control;
            this.tab_busqueda.Controls.Add((Control)this.t_palabra);
            this.tab_busqueda.Controls.Add((Control)this.label2);
            this.tab_busqueda.Controls.Add((Control)this.groupBox2);
            this.tab_busqueda.Location = new Point(4, 25);
            this.tab_busqueda.Name = "tab_busqueda";
            this.tab_busqueda.Padding = new Padding(3);
            this.tab_busqueda.Size = new Size(565, 336);
            this.tab_busqueda.TabIndex = 1;
            this.tab_busqueda.Text = "Búsqueda";
            this.t_palabra.Location = new Point(125, 15);
            this.t_palabra.Name = "t_palabra";
            this.t_palabra.Size = new Size(390, 23);
            this.t_palabra.TabIndex = 5;
            this.t_palabra.KeyPress += new KeyPressEventHandler(this.t_palabra_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Con la palabra";
            this.groupBox2.Controls.Add((Control)this.dgv_articulos_busqueda);
            this.groupBox2.Location = new Point(6, 42);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(553, 289);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Artículos";
            this.dgv_articulos_busqueda.AllowUserToAddRows = false;
            this.dgv_articulos_busqueda.AllowUserToDeleteRows = false;
            this.dgv_articulos_busqueda.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_articulos_busqueda.Location = new Point(6, 19);
            this.dgv_articulos_busqueda.MultiSelect = false;
            this.dgv_articulos_busqueda.Name = "dgv_articulos_busqueda";
            this.dgv_articulos_busqueda.ReadOnly = true;
            this.dgv_articulos_busqueda.RowHeadersVisible = false;
            this.dgv_articulos_busqueda.Size = new Size(541, 264);
            this.dgv_articulos_busqueda.TabIndex = 0;
            this.dgv_articulos_busqueda.DoubleClick += new EventHandler(this.dgv_articulos_busqueda_DoubleClick);
            this.tab_alfabetico.BackColor = SystemColors.Control;
            this.tab_alfabetico.Controls.Add((Control)this.t_comienzo);
            this.tab_alfabetico.Controls.Add((Control)this.label3);
            this.tab_alfabetico.Controls.Add((Control)this.groupBox3);
            this.tab_alfabetico.Location = new Point(4, 25);
            this.tab_alfabetico.Name = "tab_alfabetico";
            this.tab_alfabetico.Size = new Size(565, 336);
            this.tab_alfabetico.TabIndex = 2;
            this.tab_alfabetico.Text = "Orden alfabético";
            this.t_comienzo.Location = new Point(123, 16);
            this.t_comienzo.Name = "t_comienzo";
            this.t_comienzo.Size = new Size(390, 23);
            this.t_comienzo.TabIndex = 8;
            this.t_comienzo.KeyPress += new KeyPressEventHandler(this.t_comienzo_KeyPress);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(18, 18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(133, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Que comienzan con";
            this.groupBox3.Controls.Add((Control)this.dgv_articulos_orden);
            this.groupBox3.Location = new Point(6, 42);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(553, 289);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Artículos";
            this.dgv_articulos_orden.AllowUserToAddRows = false;
            this.dgv_articulos_orden.AllowUserToDeleteRows = false;
            this.dgv_articulos_orden.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_articulos_orden.Location = new Point(6, 19);
            this.dgv_articulos_orden.MultiSelect = false;
            this.dgv_articulos_orden.Name = "dgv_articulos_orden";
            this.dgv_articulos_orden.ReadOnly = true;
            this.dgv_articulos_orden.RowHeadersVisible = false;
            this.dgv_articulos_orden.Size = new Size(541, 264);
            this.dgv_articulos_orden.TabIndex = 0;
            this.dgv_articulos_orden.DoubleClick += new EventHandler(this.dgv_articulos_orden_DoubleClick);
            this.b_imprimir.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.b_imprimir.Location = new Point(250, 395);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new Size(75, 32);
            this.b_imprimir.TabIndex = 51;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new EventHandler(this.b_imprimir_Click);
            this.b_salir.DialogResult = DialogResult.Cancel;
            this.b_salir.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.b_salir.Location = new Point(514, 431);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new Size(80, 34);
            this.b_salir.TabIndex = 48;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_modificar.Enabled = false;
            this.b_modificar.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.b_modificar.Location = new Point(95, 395);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new Size(75, 32);
            this.b_modificar.TabIndex = 50;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new EventHandler(this.b_modificar_Click);
            this.b_agregar.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.b_agregar.Location = new Point(21, 395);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new Size(75, 32);
            this.b_agregar.TabIndex = 49;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new EventHandler(this.b_agregar_Click);
            this.b_Eliminar.Enabled = false;
            this.b_Eliminar.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.b_Eliminar.Location = new Point(169, 395);
            this.b_Eliminar.Name = "b_Eliminar";
            this.b_Eliminar.Size = new Size(75, 32);
            this.b_Eliminar.TabIndex = 47;
            this.b_Eliminar.Text = "&Eliminar";
            this.b_Eliminar.UseVisualStyleBackColor = true;
            this.b_Eliminar.Click += new EventHandler(this.b_Eliminar_Click);
            this.b_cambio_inventario.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.b_cambio_inventario.Location = new Point(442, 395);
            this.b_cambio_inventario.Name = "b_cambio_inventario";
            this.b_cambio_inventario.Size = new Size(152, 32);
            this.b_cambio_inventario.TabIndex = 53;
            this.b_cambio_inventario.Text = "Cambio de inventario";
            this.b_cambio_inventario.UseVisualStyleBackColor = true;
            this.b_cambio_inventario.Click += new EventHandler(this.b_cambio_inventario_Click);
            this.b_imprimircodigobarras.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.b_imprimircodigobarras.Location = new Point(250, 433);
            this.b_imprimircodigobarras.Name = "b_imprimircodigobarras";
            this.b_imprimircodigobarras.Size = new Size(190, 32);
            this.b_imprimircodigobarras.TabIndex = 51;
            this.b_imprimircodigobarras.Text = "I&mprimir código de barras";
            this.b_imprimircodigobarras.UseVisualStyleBackColor = true;
            this.b_imprimircodigobarras.Click += new EventHandler(this.b_imprimircodigobarras_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (IButtonControl)this.b_salir;
            this.ClientSize = new Size(610, 488);
            this.ControlBox = false;
            this.Controls.Add((Control)this.b_cambio_inventario);
            this.Controls.Add((Control)this.b_buscar);
            this.Controls.Add((Control)this.tabControl1);
            this.Controls.Add((Control)this.b_imprimircodigobarras);
            this.Controls.Add((Control)this.b_imprimir);
            this.Controls.Add((Control)this.b_salir);
            this.Controls.Add((Control)this.b_modificar);
            this.Controls.Add((Control)this.b_agregar);
            this.Controls.Add((Control)this.b_Eliminar);
            this.Name = "formCatalogosArticulos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de artículos";
            this.Load += new EventHandler(this.formCatalogosArticulos_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_grupo.ResumeLayout(false);
            this.tab_grupo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.dgv_articulos_grupos).EndInit();
            this.tab_busqueda.ResumeLayout(false);
            this.tab_busqueda.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.dgv_articulos_busqueda).EndInit();
            this.tab_alfabetico.ResumeLayout(false);
            this.tab_alfabetico.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((ISupportInitialize)this.dgv_articulos_orden).EndInit();
            this.ResumeLayout(false);
        }
    }
}
