/*
 * Imports a purchase into inventory from a CFDI 3.3 XML file. b_cargar_Click reads the file's
 * concepts and sorts them into two DataTables: m_tbautomatico holds concepts already matched to an
 * article by code, box code or stored supplier code, with unit cost and suggested price worked
 * out, and m_tbmanual holds the rest. The user then moves manual rows into the automatic table,
 * either by creating the article (agrega) or by mapping the supplier code to an existing code or
 * box code. Automatic rows can be edited through a dialog that trades values through
 * Globales.mp_xml. procesar then writes every automatic row to articulos and compraarticulos for
 * folio m_folio and stores the new supplier-code mappings. The Load handler has to run before
 * anything else, because it builds both tables and both grids' columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// m_fecha, m_folio and m_proveedor are public and are only read while loading and processing.
    /// An empty m_proveedor counts as supplier 0 in every query.
    /// </summary>
    public class formInventarioComprasImportar: Form
    {
        //General
        public CFDIV33 CFDIV33Actual;
        /// <summary>
        /// Rows matched to existing articles, with the schema built in the Load handler. Their
        /// order equals GridAutomatico's row order, and modifica, procesar and Indices rely on
        /// that.
        /// </summary>
        private DataTable m_tbautomatico;
        /// <summary>
        /// Concepts with no matching article, sharing m_tbautomatico's schema. Rows leave this
        /// table only through sube_articulo or sube_articulocaja.
        /// </summary>
        private DataTable m_tbmanual;

        //Controles
        private TextBox t_ruta;
        private Button b_buscar;
        private Label l_ruta;
        private Button b_cargar;
        /// <summary>
        /// Its CurrentRow.Index is used directly as a row index into m_tbautomatico.
        /// </summary>
        private DataGridView GridAutomatico;
        /// <summary>
        /// Its CurrentRow.Index is used directly as a row index into m_tbmanual by every manual-row
        /// action.
        /// </summary>
        private DataGridView GridManual;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button b_cancelar;
        private Button b_procesar;
        private Button b_modificar;
        private Button b_cambiarcodigocaja;
        private Button b_cambiarcodigo;
        private Button b_agregar;

        //Datos extra
        private string m_versionCFDI = "3.2";
        /// <summary>
        /// Written as ultimacompra during processing; an empty value writes NULL instead.
        /// </summary>
        public string m_fecha = "";
        /// <summary>
        /// Purchase folio, inserted into compraarticulos. It is also checked first, so a folio that
        /// already has articles cannot be processed again.
        /// </summary>
        public string m_folio = "";
        public string m_serie = "";
        /// <summary>
        /// Supplier id, placed into SQL without quotes; an empty value means 0.
        /// </summary>
        public string m_proveedor = "";
        /// <summary>
        /// Codigos, CodigosProveedor and Indices are parallel lists that the change-code buttons
        /// fill together. Entry k maps supplier code CodigosProveedor[k] to article code Codigos[k]
        /// for the row at position Indices[k] of m_tbautomatico.
        /// </summary>
        private List<string> Codigos = new List<string>();
        private List<string> CodigosProveedor = new List<string>();
        /// <summary>
        /// Holds m_tbautomatico's row count taken just before the moved row is appended, which is
        /// the position that row then takes.
        /// </summary>
        private List<int> Indices = new List<int>();
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls; the tables and grid columns come from the Load handler.
        /// </summary>
        public formInventarioComprasImportar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. Null gives an empty string.
        /// </summary>
        private static string texto_sql(string p_texto)
        {
            return p_texto == null ? "" : p_texto.Replace("'", "''");
        }

        /// <summary>
        /// The only way t_ruta gets a path, since that box is disabled. Both letter cases of the
        /// extension are registered with the file browser.
        /// </summary>
        private void b_buscar_Click(object sender, EventArgs e)
        {
            formExploradorArchivos l_forma = new formExploradorArchivos();
            l_forma.Text = "Seleccionar XML a importar";
            l_forma.m_extensiones.Add(".xml");
            l_forma.m_extensiones.Add(".XML");
            if (l_forma.ShowDialog() == DialogResult.OK)
            {
                t_ruta.Text = l_forma.m_rutaarchivoseleccionado;
            }
        }

        /// <summary>
        /// Builds GridAutomatico's bound columns, and each DataPropertyName must match a column of
        /// m_tbautomatico. Every column is NotSortable, so a grid row index stays equal to its
        /// table row index, which the row handlers depend on. Descuento and the two SAT key columns
        /// are created hidden.
        /// </summary>
        private void crea_columnas_automatico()
        {
            GridAutomatico.Columns.Clear();
            GridAutomatico.DefaultCellStyle.ForeColor = Color.Black;
            DataGridViewTextBoxColumn l_codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_unidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_cantidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_costo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_precioactual = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_preciosugerido = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_precioaplicar = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_descuento = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_gravado = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_ieps = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_cantidadmayoreo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_preciomayoreo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_factorieps = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_claveunidadsat = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_claveproductosat = new DataGridViewTextBoxColumn();
            l_codigo.Name = "codigo";
            l_codigo.DataPropertyName = "codigo";
            l_codigo.HeaderText = "Código";
            l_codigo.Width = 110;
            l_codigo.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_descripcion.Name = "descripcion";
            l_descripcion.DataPropertyName = "descripcion";
            l_descripcion.HeaderText = "Descripción";
            l_descripcion.Width = 350;
            l_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_unidad.Name = "unidad";
            l_unidad.DataPropertyName = "unidad";
            l_unidad.HeaderText = "Unidad";
            l_unidad.Width = 120;
            l_unidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_cantidad.Name = "cantidad";
            l_cantidad.DataPropertyName = "cantidad";
            l_cantidad.HeaderText = "Cantidad";
            l_cantidad.Width = 110;
            l_cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_costo.Name = "costo";
            l_costo.DataPropertyName = "costo";
            l_costo.HeaderText = "Costo";
            l_costo.Width = 70;
            l_costo.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_precioactual.Name = "precioactual";
            l_precioactual.DataPropertyName = "precioactual";
            l_precioactual.HeaderText = "Precio Actual";
            l_precioactual.Width = 70;
            l_precioactual.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_preciosugerido.Name = "preciosugerido";
            l_preciosugerido.DataPropertyName = "preciosugerido";
            l_preciosugerido.HeaderText = "Precio Sugerido";
            l_preciosugerido.Width = 70;
            l_preciosugerido.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_precioaplicar.Name = "precioaplicar";
            l_precioaplicar.DataPropertyName = "precioaplicar";
            l_precioaplicar.HeaderText = "Precio Aplicar";
            l_precioaplicar.Width = 70;
            l_precioaplicar.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_descuento.Name = "descuento";
            l_descuento.DataPropertyName = "descuento";
            l_descuento.HeaderText = "% Desc.";
            l_descuento.Width = 110;
            l_descuento.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_descuento.Visible = false;
            l_gravado.Name = "gravado";
            l_gravado.DataPropertyName = "gravado";
            l_gravado.HeaderText = "Gravado";
            l_gravado.Width = 100;
            l_gravado.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_ieps.Name = "ieps";
            l_ieps.DataPropertyName = "ieps";
            l_ieps.HeaderText = "Ieps";
            l_ieps.Width = 100;
            l_ieps.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_factorieps.Name = "factorieps";
            l_factorieps.DataPropertyName = "factorieps";
            l_factorieps.HeaderText = "Factor Ieps";
            l_factorieps.Width = 100;
            l_factorieps.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_cantidadmayoreo.Name = "cantidadmayoreo";
            l_cantidadmayoreo.DataPropertyName = "cantidadmayoreo";
            l_cantidadmayoreo.HeaderText = "Cantidad mayoreo";
            l_cantidadmayoreo.Width = 100;
            l_cantidadmayoreo.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_preciomayoreo.Name = "preciomayoreo";
            l_preciomayoreo.DataPropertyName = "preciomayoreo";
            l_preciomayoreo.HeaderText = "Precio mayoreo";
            l_preciomayoreo.Width = 100;
            l_preciomayoreo.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_claveunidadsat.Name = "claveunidadsat";
            l_claveunidadsat.DataPropertyName = "claveunidadsat";
            l_claveunidadsat.HeaderText = "Clave Unidad SAT";
            l_claveunidadsat.Width = 100;
            l_claveunidadsat.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_claveunidadsat.Visible = false;
            l_claveproductosat.Name = "claveproductosat";
            l_claveproductosat.DataPropertyName = "claveproductosat";
            l_claveproductosat.HeaderText = "Clave Producto SAT";
            l_claveproductosat.Width = 100;
            l_claveproductosat.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_claveproductosat.Visible = false;
            GridAutomatico.Columns.AddRange(new DataGridViewTextBoxColumn[]{l_codigo, l_descripcion, l_unidad, l_cantidad, l_costo, l_precioactual, l_preciosugerido, l_precioaplicar, l_descuento, l_gravado, l_ieps, l_factorieps, l_cantidadmayoreo, l_preciomayoreo, l_claveunidadsat, l_claveproductosat});
        }

        /// <summary>
        /// Same column set as the automatic grid but without the mayoreo columns. Prices, discount
        /// and the ieps columns are hidden and the SAT keys are shown, since a manual row only
        /// carries code, description, unit, quantity and cost from the XML.
        /// </summary>
        private void crea_columnas_manual()
        {
            GridManual.Columns.Clear();
            GridManual.DefaultCellStyle.ForeColor = Color.Black;
            DataGridViewTextBoxColumn l_codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_unidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_cantidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_costo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_precioactual = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_preciosugerido = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_precioaplicar = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_descuento = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_gravado = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_ieps = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_factorieps = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_claveunidadsat = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn l_claveproductosat = new DataGridViewTextBoxColumn();
            l_codigo.Name = "codigo";
            l_codigo.DataPropertyName = "codigo";
            l_codigo.HeaderText = "Código";
            l_codigo.Width = 110;
            l_codigo.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_descripcion.Name = "descripcion";
            l_descripcion.DataPropertyName = "descripcion";
            l_descripcion.HeaderText = "Descripción";
            l_descripcion.Width = 350;
            l_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_unidad.Name = "unidad";
            l_unidad.DataPropertyName = "unidad";
            l_unidad.HeaderText = "Unidad";
            l_unidad.Width = 120;
            l_unidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_cantidad.Name = "cantidad";
            l_cantidad.DataPropertyName = "cantidad";
            l_cantidad.HeaderText = "Cantidad";
            l_cantidad.Width = 110;
            l_cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_costo.Name = "costo";
            l_costo.DataPropertyName = "costo";
            l_costo.HeaderText = "Costo";
            l_costo.Width = 70;
            l_costo.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_precioactual.Name = "precioactual";
            l_precioactual.DataPropertyName = "precioactual";
            l_precioactual.HeaderText = "Precio Actual";
            l_precioactual.Width = 70;
            l_precioactual.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_precioactual.Visible = false;
            l_preciosugerido.Name = "preciosugerido";
            l_preciosugerido.DataPropertyName = "preciosugerido";
            l_preciosugerido.HeaderText = "Precio Sugerido";
            l_preciosugerido.Width = 70;
            l_preciosugerido.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_preciosugerido.Visible = false;
            l_precioaplicar.Name = "precioaplicar";
            l_precioaplicar.DataPropertyName = "precioaplicar";
            l_precioaplicar.HeaderText = "Precio Aplicar";
            l_precioaplicar.Width = 70;
            l_precioaplicar.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_precioaplicar.Visible = false;
            l_descuento.Name = "descuento";
            l_descuento.DataPropertyName = "descuento";
            l_descuento.HeaderText = "% Desc.";
            l_descuento.Width = 110;
            l_descuento.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_descuento.Visible = false;
            l_gravado.Name = "gravado";
            l_gravado.DataPropertyName = "gravado";
            l_gravado.HeaderText = "Gravado";
            l_gravado.Width = 100;
            l_gravado.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_precioactual.Visible = false;
            l_ieps.Name = "ieps";
            l_ieps.DataPropertyName = "ieps";
            l_ieps.HeaderText = "Ieps";
            l_ieps.Width = 100;
            l_ieps.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_ieps.Visible = false;
            l_factorieps.Name = "factorieps";
            l_factorieps.DataPropertyName = "factorieps";
            l_factorieps.HeaderText = "Factor Ieps";
            l_factorieps.Width = 100;
            l_factorieps.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_factorieps.Visible = false;
            l_claveunidadsat.Name = "claveunidadsat";
            l_claveunidadsat.DataPropertyName = "claveunidadsat";
            l_claveunidadsat.HeaderText = "Clave Unidad SAT";
            l_claveunidadsat.Width = 100;
            l_claveunidadsat.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_claveproductosat.Name = "claveproductosat";
            l_claveproductosat.DataPropertyName = "claveproductosat";
            l_claveproductosat.HeaderText = "Clave Producto SAT";
            l_claveproductosat.Width = 100;
            l_claveproductosat.SortMode = DataGridViewColumnSortMode.NotSortable;
            GridManual.Columns.AddRange(new DataGridViewTextBoxColumn[]{l_codigo, l_descripcion, l_unidad, l_cantidad, l_costo, l_precioactual, l_preciosugerido, l_precioaplicar, l_descuento, l_gravado, l_ieps, l_factorieps, l_claveunidadsat, l_claveproductosat});
        }

        /// <summary>
        /// b_cancelar is also the form's CancelButton and carries DialogResult.Cancel.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the chosen XML. Each concept is first looked up as an article code or a supplier
        /// code mapped to that code, then as a box code or a supplier code mapped to the box code.
        /// Matches go to m_tbautomatico with computed cost and suggested price; everything else
        /// goes to m_tbmanual. Both tables are cleared first, so reloading replaces the earlier
        /// rows.
        /// </summary>
        private void b_cargar_Click(object sender, EventArgs e)
        {
            if (t_ruta.Text != "")
            {
                // The version decides the path; anything other than "3.3" shows the structure
                // message and leaves the tables alone.
                m_versionCFDI = function.VersionArchivoCFDI(t_ruta.Text);
                if (m_versionCFDI == "3.3")
                {
                    // ConceptosTablaCompra supplies the concept rows whose codigo, descripcion,
                    // unidad, cantidad, precio, descuento and SAT key columns are read below.
                    CFDIV33Actual = CFDIV33.LeerCFDIdeXML33(t_ruta.Text);
                    // Returning here leaves both tables and both grids as they were.
                    if (CFDIV33Actual == null)
                        return;
                    m_tbautomatico.Rows.Clear();
                    m_tbmanual.Rows.Clear();
                    DataTable l_tbconceptos = CFDIV33Actual.ConceptosTablaCompra();
                    // One query loads every article together with its mapping for the current
                    // supplier. The LEFT JOIN on codigo OR codigocaja keeps unmapped articles with
                    // null mapping columns and can yield several rows per article, so each filter
                    // below takes only the first match.
                    DataTable l_tbarticulos = function.inicia("SELECT articulos.codigo, articulos.codigocaja, codigosproveedor.codigoproveedor, codigosproveedor.codigo AS codigoigual FROM articulos LEFT JOIN (SELECT codigoproveedor, codigo FROM codigoproveedor WHERE proveedor = " + (m_proveedor != "" ? m_proveedor : "0") + ") AS codigosproveedor ON (codigosproveedor.codigo = articulos.codigo OR codigosproveedor.codigo = articulos.codigocaja)", "articulos");
                    DataRow[] l_filas;
                    double l_descuento1 = 0;
                    double l_cantidad = 0;
                    double l_precio = 0;
                    double l_precioaplicar = 0;
                    double l_preciosugerido = 0;
                    double l_preciooriginal = 0;
                    double l_cantidadcaja = 0;
                    double l_ieps = 0;
                    foreach (DataRow l_filaconcepto in l_tbconceptos.Rows)
                    {
                        // A match is either the article's own code, or a supplier code whose
                        // mapping targets that article's code (codigoigual = codigo) rather than
                        // its box code.
                        l_filas = l_tbarticulos.Select("codigo = '" + texto_sql(l_filaconcepto["codigo"].ToString()) + "' OR (codigoproveedor = '" + texto_sql(l_filaconcepto["codigo"].ToString()) + "' AND codigo = codigoigual)");
                        if (l_filas.Length > 0)
                        {
                            // Reloads the full article row for pricing. If no row comes back, the
                            // concept falls to the manual table.
                            DataTable l_tb = function.inicia("SELECT codigo, descripcion, unidad, gravado, ieps, factorieps, porcentaje, precio, cantidadcaja, cantidadmayoreo, preciomayoreo FROM articulos WHERE codigo = '" + texto_sql(l_filas[0]["codigo"].ToString()) + "'", "articulo");
                            if (l_tb.Rows.Count > 0)
                            {
                                DataRow l_fila = m_tbautomatico.NewRow();
                                l_fila["codigo"] = l_tb.Rows[0]["codigo"].ToString();
                                l_fila["descripcion"] = l_tb.Rows[0]["descripcion"].ToString();
                                l_fila["unidad"] = l_tb.Rows[0]["unidad"].ToString();
                                l_fila["claveunidadsat"] = l_filaconcepto["claveunidadsat"].ToString();
                                l_fila["claveproductosat"] = l_filaconcepto["claveproductosat"].ToString();
                                l_fila["gravado"] = l_tb.Rows[0]["gravado"];
                                l_fila["ieps"] = l_tb.Rows[0]["ieps"];
                                l_fila["factorieps"] = l_tb.Rows[0]["factorieps"].ToString();
                                l_fila["cantidadmayoreo"] = l_tb.Rows[0]["cantidadmayoreo"].ToString();
                                l_fila["preciomayoreo"] = l_tb.Rows[0]["preciomayoreo"].ToString();
                                // Stays 0 because any XML discount is folded into the unit cost
                                // below.
                                l_fila["descuento"] = 0;
                                l_descuento1 = Convert.ToDouble(l_filaconcepto["descuento"].ToString());
                                l_cantidad = Convert.ToDouble(l_filaconcepto["cantidad"].ToString());
                                l_precio = Convert.ToDouble(l_filaconcepto["precio"].ToString());
                                l_preciooriginal = Convert.ToDouble(function.isDouble(l_tb.Rows[0]["precio"].ToString()) ? l_tb.Rows[0]["precio"].ToString() : "0");
                                // Spreads the XML discount over the units. For example, cantidad
                                // 4, precio 25 and descuento 10 give (100 - 10) / 4 = 22.5. With
                                // cantidad 0 this double division yields infinity or NaN rather
                                // than throwing.
                                if (l_descuento1 > 0)
                                    l_precioaplicar = ((l_cantidad * l_precio) - l_descuento1) / l_cantidad;
                                else
                                    l_precioaplicar = l_precio;
                                l_precioaplicar = Math.Round(l_precioaplicar, 2);
                                // Adds the article's porcentaje markup, and for gravado articles
                                // the Globales.mp_iva percentage. For example, 22.5 with
                                // porcentaje 20 becomes 27, then with mp_iva 16 becomes 31.32
                                // after rounding. A porcentaje that is not numeric counts as 0.
                                l_preciosugerido = l_precioaplicar + (l_precioaplicar * (Convert.ToDouble(function.isDouble(l_tb.Rows[0]["porcentaje"].ToString()) ? l_tb.Rows[0]["porcentaje"].ToString() : "0") / 100));
                                // gravado is compared as text, so anything other than "True",
                                // DBNull included, adds no tax.
                                if (l_tb.Rows[0]["gravado"].ToString() == "True")
                                    l_preciosugerido = l_preciosugerido * (1 + (Convert.ToDouble(Globales.mp_iva) / 100));
                                l_preciosugerido = Math.Round(l_preciosugerido, 2);
                                l_fila["cantidad"] = l_cantidad;
                                // costo holds the computed unit cost, while precioaplicar starts
                                // at the article's current price. Processing therefore keeps the
                                // existing price unless the user changes it in modifica.
                                l_fila["costo"] = l_precioaplicar;
                                l_fila["precioactual"] = l_preciooriginal;
                                l_fila["preciosugerido"] = l_preciosugerido;
                                l_fila["precioaplicar"] = l_preciooriginal;
                                m_tbautomatico.Rows.Add(l_fila);
                            }
                            else
                            {
                                // Manual rows keep the XML's own code, text, quantity, unit price
                                // and discount without conversion. sube_articulo or
                                // sube_articulocaja does the pricing when the row is moved.
                                DataRow l_fila = m_tbmanual.NewRow();
                                l_fila["codigo"] = l_filaconcepto["codigo"].ToString();
                                l_fila["descripcion"] = l_filaconcepto["descripcion"].ToString();
                                l_fila["unidad"] = l_filaconcepto["unidad"].ToString();
                                l_fila["claveunidadsat"] = l_filaconcepto["claveunidadsat"].ToString();
                                l_fila["claveproductosat"] = l_filaconcepto["claveproductosat"].ToString();
                                l_fila["cantidad"] = l_filaconcepto["cantidad"];
                                l_fila["costo"] = l_filaconcepto["precio"].ToString();
                                l_fila["descuento"] = l_filaconcepto["descuento"].ToString();
                                m_tbmanual.Rows.Add(l_fila);
                            }
                        }
                        else
                        {
                            // Second pass: the concept code taken as the article's box code, or as
                            // a supplier code mapped to that box code.
                            l_filas = l_tbarticulos.Select("codigocaja = '" + texto_sql(l_filaconcepto["codigo"].ToString()) + "' OR (codigoproveedor = '" + texto_sql(l_filaconcepto["codigo"].ToString()) + "' AND codigocaja = codigoigual)");
                            if (l_filas.Length > 0)
                            {
                                DataTable l_tb = function.inicia("SELECT codigo, descripcion, unidad, gravado, ieps, factorieps, precio, porcentaje, cantidadcaja, cantidadmayoreo, preciomayoreo FROM articulos WHERE codigo = '" + texto_sql(l_filas[0]["codigo"].ToString()) + "'", "articulo");
                                // When this follow-up query returns nothing, the concept is added
                                // to neither table.
                                if (l_tb.Rows.Count > 0)
                                {
                                    DataRow l_fila = m_tbautomatico.NewRow();
                                    l_fila["codigo"] = l_tb.Rows[0]["codigo"].ToString();
                                    l_fila["descripcion"] = l_tb.Rows[0]["descripcion"].ToString();
                                    l_fila["unidad"] = l_tb.Rows[0]["unidad"].ToString();
                                    l_fila["claveunidadsat"] = l_filaconcepto["claveunidadsat"].ToString();
                                    l_fila["claveproductosat"] = l_filaconcepto["claveproductosat"].ToString();
                                    l_fila["gravado"] = l_tb.Rows[0]["gravado"];
                                    l_fila["ieps"] = l_tb.Rows[0]["ieps"];
                                    l_fila["factorieps"] = l_tb.Rows[0]["factorieps"].ToString();
                                    l_fila["cantidadmayoreo"] = l_tb.Rows[0]["cantidadmayoreo"].ToString();
                                    l_fila["preciomayoreo"] = l_tb.Rows[0]["preciomayoreo"].ToString();
                                    l_fila["descuento"] = 0;
                                    l_descuento1 = Convert.ToDouble(l_filaconcepto["descuento"].ToString());
                                    l_cantidad = Convert.ToDouble(l_filaconcepto["cantidad"].ToString());
                                    l_precio = Convert.ToDouble(l_filaconcepto["precio"].ToString());
                                    l_preciooriginal = Convert.ToDouble(function.isDouble(l_tb.Rows[0]["precio"].ToString()) ? l_tb.Rows[0]["precio"].ToString() : "0");
                                    // Units per box; a value that is not numeric counts as 1, so
                                    // the box is treated as one unit.
                                    l_cantidadcaja = Convert.ToDouble(function.isDouble(l_tb.Rows[0]["cantidadcaja"].ToString()) ? l_tb.Rows[0]["cantidadcaja"].ToString() : "1");
                                    // Turns the box price into a unit price and the quantity into
                                    // units. For example, 2 boxes at 120 with cantidadcaja 12 give
                                    // a cost of 10 and a cantidad of 24; a discount is spread per
                                    // box first, then per unit.
                                    if (l_descuento1 > 0)
                                        l_precioaplicar = ((l_cantidad * l_precio) - l_descuento1) / l_cantidad / l_cantidadcaja;
                                    else
                                        l_precioaplicar = l_precio / l_cantidadcaja;
                                    // Rounded to cents before the quantity is scaled, so markup
                                    // and tax work on the rounded unit cost.
                                    l_precioaplicar = Math.Round(l_precioaplicar, 2);
                                    l_cantidad = l_cantidad * l_cantidadcaja;
                                    l_preciosugerido = l_precioaplicar + (l_precioaplicar * (Convert.ToDouble(function.isDouble(l_tb.Rows[0]["porcentaje"].ToString()) ? l_tb.Rows[0]["porcentaje"].ToString() : "0") / 100));
                                    if (l_tb.Rows[0]["gravado"].ToString() == "True")
                                        l_preciosugerido = l_preciosugerido * (1 + (Convert.ToDouble(Globales.mp_iva) / 100));
                                    l_preciosugerido = Math.Round(l_preciosugerido, 2);
                                    l_preciosugerido = l_preciosugerido + l_ieps;
                                    l_fila["cantidad"] = l_cantidad;
                                    l_fila["costo"] = l_precioaplicar;
                                    l_fila["precioactual"] = l_preciooriginal;
                                    l_fila["preciosugerido"] = l_preciosugerido;
                                    l_fila["precioaplicar"] = l_preciooriginal;
                                    m_tbautomatico.Rows.Add(l_fila);
                                }
                            }
                            else
                            {
                                // Concepts that match in neither pass need manual handling and
                                // keep their XML values.
                                DataRow l_fila = m_tbmanual.NewRow();
                                l_fila["codigo"] = l_filaconcepto["codigo"].ToString();
                                l_fila["descripcion"] = l_filaconcepto["descripcion"].ToString();
                                l_fila["unidad"] = l_filaconcepto["unidad"].ToString();
                                l_fila["claveunidadsat"] = l_filaconcepto["claveunidadsat"].ToString();
                                l_fila["claveproductosat"] = l_filaconcepto["claveproductosat"].ToString();
                                l_fila["cantidad"] = l_filaconcepto["cantidad"];
                                l_fila["costo"] = l_filaconcepto["precio"].ToString();
                                l_fila["descuento"] = l_filaconcepto["descuento"].ToString();
                                m_tbmanual.Rows.Add(l_fila);
                            }
                        }
                    }
                    // Rebinding shows the refilled tables. Each grid's buttons are enabled only
                    // when it has rows, because those actions read CurrentRow.
                    GridAutomatico.DataSource = m_tbautomatico;
                    GridManual.DataSource = m_tbmanual;
                    if (GridAutomatico.Rows.Count > 0)
                        b_modificar.Enabled = true;
                    else
                        b_modificar.Enabled = false;
                    if (GridManual.Rows.Count > 0)
                        b_agregar.Enabled = b_cambiarcodigo.Enabled = b_cambiarcodigocaja.Enabled = true;
                    else
                        b_agregar.Enabled = b_cambiarcodigo.Enabled = b_cambiarcodigocaja.Enabled = false;
                }
                else
                {
                    MessageBox.Show("El archivo no cuenta con la estructura esperada.", Globales.titulo_mensaje);
                }
            }
            else
            {
                MessageBox.Show("No ha seleccionado el XML a cargar.", Globales.titulo_mensaje);
            }
        }

        /// <summary>
        /// Creates the shared schema and both grids' columns, which b_cargar_Click and every row
        /// action assume exist. Clone copies columns and types but no rows, so m_tbmanual starts
        /// empty.
        /// </summary>
        private void formInventarioComprasImportar_Load(object sender, EventArgs e)
        {
            m_tbautomatico = new DataTable();
            m_tbautomatico.Columns.Add("codigo", typeof(string));
            m_tbautomatico.Columns.Add("descripcion", typeof(string));
            m_tbautomatico.Columns.Add("unidad", typeof(string));
            m_tbautomatico.Columns.Add("cantidad", typeof(double));
            m_tbautomatico.Columns.Add("costo", typeof(double));
            m_tbautomatico.Columns.Add("precioactual", typeof(double));
            m_tbautomatico.Columns.Add("preciosugerido", typeof(double));
            m_tbautomatico.Columns.Add("precioaplicar", typeof(double));
            // A bool column, so its ToString() is "True" or "False". procesar writes that text
            // into SQL as it is.
            m_tbautomatico.Columns.Add("gravado", typeof(bool));
            m_tbautomatico.Columns.Add("ieps", typeof(double));
            m_tbautomatico.Columns.Add("factorieps", typeof(string));
            m_tbautomatico.Columns.Add("descuento", typeof(double));
            m_tbautomatico.Columns.Add("claveunidadsat", typeof(string));
            m_tbautomatico.Columns.Add("claveproductosat", typeof(string));
            m_tbautomatico.Columns.Add("cantidadmayoreo", typeof(double));
            m_tbautomatico.Columns.Add("preciomayoreo", typeof(double));
            m_tbmanual = m_tbautomatico.Clone();
            crea_columnas_automatico();
            crea_columnas_manual();
        }

        /// <summary>
        /// Edits the current automatic row through formInventarioComprasImportarModifica, passing
        /// values in Globales.mp_xml slots 0 to 8: code, description, cantidad, costo,
        /// precioactual, preciosugerido, precioaplicar, cantidadmayoreo and preciomayoreo. A
        /// non-empty slot 0 after the dialog closes means the edit is applied. Only cantidad,
        /// precioaplicar and the two mayoreo values are read back, and each must parse as a double.
        /// </summary>
        private void modifica()
        {
            //Modifica
            Globales.mp_xml[0] = m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["codigo"].ToString();
            Globales.mp_xml[1] = m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["descripcion"].ToString();
            Globales.mp_xml[2] = function.format_double(m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["cantidad"].ToString());
            Globales.mp_xml[3] = function.format_double(m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["costo"].ToString());
            Globales.mp_xml[4] = function.format_double(m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["precioactual"].ToString());
            Globales.mp_xml[5] = function.format_double(m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["preciosugerido"].ToString());
            Globales.mp_xml[6] = function.format_double(m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["precioaplicar"].ToString());
            Globales.mp_xml[7] = function.format_double(m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["cantidadmayoreo"].ToString());
            Globales.mp_xml[8] = function.format_double(m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["preciomayoreo"].ToString());
            formInventarioComprasImportarModifica l_new = new formInventarioComprasImportarModifica();
            l_new.ShowDialog();
            if (Globales.mp_xml[0] != "")
            {
                m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["cantidad"] = Convert.ToDouble(Globales.mp_xml[2]);
                m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["precioaplicar"] = Convert.ToDouble(Globales.mp_xml[6]);
                m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["cantidadmayoreo"] = Convert.ToDouble(Globales.mp_xml[7]);
                m_tbautomatico.Rows[GridAutomatico.CurrentRow.Index]["preciomayoreo"] = Convert.ToDouble(Globales.mp_xml[8]);
                GridAutomatico.DataSource = m_tbautomatico;
            }
            // Slots 0 to 5 and mp_ban_xml are reset after the dialog, whether or not the edit was
            // applied.
            for (int i = 0; i < 6; i++)
                Globales.mp_xml[i] = "";
            Globales.mp_ban_xml = false;
        }

        /// <summary>
        /// The guard avoids reading CurrentRow on an empty grid.
        /// </summary>
        private void GridAutomatico_DoubleClick(object sender, EventArgs e)
        {
            if (GridAutomatico.Rows.Count > 0)
                modifica();
        }

        /// <summary>
        /// Reachable only while b_modificar is enabled, which happens when the automatic grid has
        /// rows after a load or a move.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            modifica();
        }

        /// <summary>
        /// Writes the purchase. It refuses when compraarticulos already has rows for m_folio.
        /// Otherwise, for each automatic row with cantidad above 0, it updates the article's
        /// average cost, stock, prices and last-purchase data, inserts the purchase line and stores
        /// any supplier-code mapping. It returns false at the first failed UPDATE or INSERT, and
        /// statements already run for earlier rows are not undone here.
        /// </summary>
        private bool procesar()
        {
            DataTable l_tb = function.inicia("Select * from compraarticulos WHERE folio = " + m_folio, "compraarticulosexiste");
            if (l_tb.Rows.Count > 0)
            {
                MessageBox.Show("no se puede procesar el XML porque ya existen artículos en la compra", Globales.titulo_mensaje);
                return false;
            }
            // Counts every row, including skipped zero-quantity rows, so it equals the row's
            // position in m_tbautomatico and can be compared with Indices.
            int l_fila = 0;
            DataTable l_detArticulo;
            double l_cantidad, l_cantidad1, l_costopromedio, l_auxiliar, l_cantidad_l;
            string l_costo, l_consulta, l_comodin;
            int l_indice;
            DataTable l_tb1;
            foreach (DataRow l_r in m_tbautomatico.Rows)
            {
                if (Convert.ToDouble(l_r["cantidad"].ToString()) > 0)
                {
                    // Rows[0] is read without a count check, so the article must still exist at
                    // this point.
                    l_detArticulo = function.inicia("SELECT codigo, costopromedio, existencia, existencia1,cantidadcaja, sininventario FROM articulos WHERE codigo = '" + texto_sql(l_r["codigo"].ToString()) + "'", "articulos");
                    l_cantidad = 0;
                    l_cantidad1 = 0;
                    l_costopromedio = 0;
                    // Globales.mp_inventario picks the stock column that receives the purchase:
                    // "0" uses existencia and "1" uses existencia1. An empty or negative
                    // costopromedio is taken as 0. Any other mp_inventario value leaves both at 0,
                    // while the UPDATE still targets existencia.
                    if (Globales.mp_inventario == "0")
                    {
                        l_cantidad = l_detArticulo.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(l_detArticulo.Rows[0]["existencia"].ToString()) : 0;
                        l_costopromedio = l_detArticulo.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(l_detArticulo.Rows[0]["costopromedio"].ToString()) >= 0 ? Convert.ToDouble(l_detArticulo.Rows[0]["costopromedio"].ToString()) : 0 : 0;
                    }
                    else if (Globales.mp_inventario == "1")
                    {
                        l_cantidad = l_detArticulo.Rows[0]["existencia1"].ToString() != "" ? Convert.ToDouble(l_detArticulo.Rows[0]["existencia1"].ToString()) : 0;
                        l_costopromedio = l_detArticulo.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(l_detArticulo.Rows[0]["costopromedio"].ToString()) >= 0 ? Convert.ToDouble(l_detArticulo.Rows[0]["costopromedio"].ToString()) : 0 : 0;
                    }
                    // The total across both stock columns weights the average cost, whichever
                    // column receives the purchase.
                    l_cantidad1 = l_cantidad1 + (l_detArticulo.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(l_detArticulo.Rows[0]["existencia"].ToString()) : 0);
                    l_cantidad1 = l_cantidad1 + (l_detArticulo.Rows[0]["existencia1"].ToString() != "" ? Convert.ToDouble(l_detArticulo.Rows[0]["existencia1"].ToString()) : 0);
                    l_auxiliar = 0;
                    l_cantidad_l = 0;
                    l_cantidad_l = Convert.ToDouble(l_r["cantidad"].ToString());
                    l_auxiliar = l_cantidad_l;
                    l_costo = "0";
                    // Weighted average cost. For example, 10 in stock at 5 plus 30 bought at 7
                    // gives (50 + 210) / 40 = 6.5. When stock plus purchase is 0, the average
                    // stays "0".
                    if (l_cantidad1 + l_cantidad_l != 0)
                        l_costo = ((l_cantidad1 * l_costopromedio + (l_cantidad_l * Convert.ToDouble(l_r["costo"].ToString()))) / (l_cantidad1 + l_cantidad_l)).ToString();
                    // For articles flagged sininventario, the chosen stock column is written as 0
                    // and costopromedio as "0", both in the article and in the purchase line.
                    if (l_detArticulo.Rows[0]["sininventario"].ToString() != "False")
                    {
                        l_cantidad_l = 0;
                        l_cantidad1 = 0;
                        l_cantidad = 0;
                        l_costo = "0";
                    }
                    // Extra SET clauses: the last purchase date from m_fecha (NULL when empty) and
                    // the supplier from m_proveedor (0 when empty).
                    l_consulta = "";
                    if (m_fecha != "")
                        l_consulta = l_consulta + ", ultimacompra = '" + m_fecha + "'";
                    else
                        l_consulta = l_consulta + ", ultimacompra = NULL";
                    if (m_proveedor != "")
                        l_consulta = l_consulta + ", proveedor = " + m_proveedor;
                    else
                        l_consulta = l_consulta + ", proveedor = 0";
                    l_comodin = "existencia";
                    if (Globales.mp_inventario == "1")
                        l_comodin = "existencia1";
                    // The stock column becomes the chosen column's current stock plus the
                    // purchased units. precio takes precioaplicar, which defaults to the article's
                    // existing price.
                    if (!function.ejecuta("UPDATE articulos SET costopromedio = '" + l_costo + "', " + l_comodin + " = '" + (Convert.ToDouble(l_cantidad) + l_cantidad_l).ToString() + "', precio = " + l_r["precioaplicar"].ToString() + ", costo = " + l_r["costo"].ToString() + ", cantidadmayoreo = " + l_r["cantidadmayoreo"].ToString() + ", preciomayoreo = " + l_r["preciomayoreo"].ToString() + l_consulta + " WHERE codigo='" + texto_sql(l_r["codigo"].ToString()) + "'"))
                        return false;
                    // The purchase line records the unit cost as precio plus the averaged cost.
                    // gravado goes in unquoted as True or False.
                    if (!function.ejecuta("INSERT INTO compraarticulos(folio, codigo, descripcion, cantidad, precio, gravado, descuento, costopromedio,ieps) VALUES('" + m_folio + "', '" + texto_sql(l_r["codigo"].ToString()) + "', '" + texto_sql(l_r["descripcion"].ToString()) + "', '" + l_r["cantidad"].ToString() + "', '" + l_r["costo"].ToString() + "', " + l_r["gravado"].ToString() + ", '" + l_r["descuento"].ToString() + "', '" + l_costo + "','" + l_r["ieps"].ToString() + "')"))
                        return false;
                    // Handles a row moved by a change-code button: it updates this supplier's
                    // existing mapping for that supplier code, or inserts a new one. The results
                    // of these two calls are not checked.
                    if (Indices.Contains(l_fila))
                    {
                        l_indice = Indices.IndexOf(l_fila);
                        string l_proveedor = m_proveedor != "" ? m_proveedor : "0";
                        l_tb1 = function.inicia("SELECT * FROM codigoproveedor WHERE codigoproveedor = '" + texto_sql(CodigosProveedor[l_indice]) + "' AND proveedor = " + l_proveedor, "existecodigo");
                        if (l_tb1.Rows.Count > 0)
                        {
                            function.ejecuta("UPDATE codigoproveedor SET codigo = '" + texto_sql(Codigos[l_indice]) + "' WHERE codigoproveedor = '" + texto_sql(CodigosProveedor[l_indice]) + "' AND proveedor = " + l_proveedor);
                        }
                        else
                        {
                            function.ejecuta("INSERT INTO codigoproveedor (proveedor, codigoproveedor, codigo) VALUES (" + l_proveedor + ", '" + texto_sql(CodigosProveedor[l_indice]) + "', '" + texto_sql(Codigos[l_indice]) + "')");
                        }
                    }
                }
                l_fila++;
            }
            return true;
        }

        /// <summary>
        /// Closes with DialogResult.OK only after procesar succeeds. Rows still in the manual grid
        /// are never processed.
        /// </summary>
        private void b_procesar_Click(object sender, EventArgs e)
        {
            if (GridAutomatico.Rows.Count > 0)
            {
                if (procesar())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                MessageBox.Show("No cuenta con productos a procesar.", Globales.titulo_mensaje);
            }
        }

        /// <summary>
        /// Moves the current manual row into m_tbautomatico by finding the article whose codigocaja
        /// equals the row's code, converting box quantity and price to units the same way
        /// b_cargar_Click does. If no article has that box code, nothing changes. The manual row is
        /// removed by the grid's current index, so the grid must still point at the row that was
        /// read.
        /// </summary>
        private void sube_articulocaja()
        {
            double l_costo = 0;
            double l_cantidad = 0;
            double l_cantidadcaja = 0;
            double l_preciooriginal = 0;
            double l_precioaplicar = 0;
            double l_descuento = 0;
            double l_preciosugerido = 0;
            DataTable l_tb1 = function.inicia("SELECT codigo, descripcion, unidad, gravado, ieps, factorieps, porcentaje, precio, cantidadcaja, cantidadmayoreo, preciomayoreo FROM articulos WHERE codigocaja = '" + texto_sql(m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"].ToString()) + "'", "articulo");
            if (l_tb1.Rows.Count > 0)
            {
                DataRow l_nfila = m_tbautomatico.NewRow();
                l_nfila["codigo"] = l_tb1.Rows[0]["codigo"].ToString();
                l_nfila["descripcion"] = l_tb1.Rows[0]["descripcion"].ToString();
                l_nfila["unidad"] = l_tb1.Rows[0]["unidad"].ToString();
                l_nfila["claveunidadsat"] = m_tbmanual.Rows[GridManual.CurrentRow.Index]["claveunidadsat"].ToString();
                l_nfila["claveproductosat"] = m_tbmanual.Rows[GridManual.CurrentRow.Index]["claveproductosat"].ToString();
                l_nfila["gravado"] = l_tb1.Rows[0]["gravado"];
                l_nfila["ieps"] = l_tb1.Rows[0]["ieps"];
                l_nfila["factorieps"] = l_tb1.Rows[0]["factorieps"].ToString();
                l_nfila["descuento"] = 0;
                l_nfila["cantidadmayoreo"] = l_tb1.Rows[0]["cantidadmayoreo"].ToString();
                l_nfila["preciomayoreo"] = l_tb1.Rows[0]["preciomayoreo"].ToString();
                l_descuento = Convert.ToDouble(m_tbmanual.Rows[GridManual.CurrentRow.Index]["descuento"].ToString());
                l_cantidad = Convert.ToDouble(m_tbmanual.Rows[GridManual.CurrentRow.Index]["cantidad"].ToString());
                // Here costo is the XML unit price that the manual row kept unconverted.
                l_costo = Convert.ToDouble(m_tbmanual.Rows[GridManual.CurrentRow.Index]["costo"].ToString());
                l_preciooriginal = Convert.ToDouble(function.isDouble(l_tb1.Rows[0]["precio"].ToString()) ? l_tb1.Rows[0]["precio"].ToString() : "0");
                l_cantidadcaja = Convert.ToDouble(function.isDouble(l_tb1.Rows[0]["cantidadcaja"].ToString()) ? l_tb1.Rows[0]["cantidadcaja"].ToString() : "1");
                if (l_descuento > 0)
                    l_precioaplicar = ((l_cantidad * l_costo) - l_descuento) / l_cantidad / l_cantidadcaja;
                else
                    l_precioaplicar = l_costo / l_cantidadcaja;
                l_precioaplicar = Math.Round(l_precioaplicar, 2);
                // The quantity is scaled only after the unit cost has been rounded, matching
                // b_cargar_Click's box branch.
                l_cantidad = l_cantidad * l_cantidadcaja;
                l_preciosugerido = l_precioaplicar + (l_precioaplicar * (Convert.ToDouble(function.isDouble(l_tb1.Rows[0]["porcentaje"].ToString()) ? l_tb1.Rows[0]["porcentaje"].ToString() : "0") / 100));
                if (l_tb1.Rows[0]["gravado"].ToString() == "True")
                    l_preciosugerido = l_preciosugerido * (1 + (Convert.ToDouble(Globales.mp_iva) / 100));
                l_preciosugerido = Math.Round(l_preciosugerido, 2);
                l_nfila["cantidad"] = l_cantidad;
                l_nfila["costo"] = l_precioaplicar;
                l_nfila["precioactual"] = l_preciooriginal;
                l_nfila["preciosugerido"] = l_preciosugerido;
                l_nfila["precioaplicar"] = l_preciooriginal;
                // The row is appended before the manual row is removed, which is why callers
                // record m_tbautomatico's row count beforehand as the new row's position.
                m_tbautomatico.Rows.Add(l_nfila);
                GridAutomatico.DataSource = m_tbautomatico;
                m_tbmanual.Rows.RemoveAt(GridManual.CurrentRow.Index);
                GridManual.DataSource = m_tbmanual;
                if (GridAutomatico.Rows.Count > 0)
                    b_modificar.Enabled = true;
                // Disables the manual actions once the last manual row is gone, because they all
                // read CurrentRow.
                if (GridManual.Rows.Count == 0)
                    b_agregar.Enabled = b_cambiarcodigo.Enabled = b_cambiarcodigocaja.Enabled = false;
            }
        }

        /// <summary>
        /// Same move as sube_articulocaja, but it looks the article up by codigo and applies no box
        /// conversion, keeping the manual row's quantity. The XML discount is spread per unit as in
        /// b_cargar_Click.
        /// </summary>
        private void sube_articulo()
        {
            double l_costo = 0;
            double l_cantidad = 0;
            double l_cantidadcaja = 0;
            double l_preciooriginal = 0;
            double l_precioaplicar = 0;
            double l_descuento = 0;
            double l_preciosugerido = 0;
            // The manual row's code here is either the article code chosen in b_cambiarcodigo or
            // the code just created in agrega.
            DataTable l_tb1 = function.inicia("SELECT codigo, descripcion, unidad, gravado, ieps, factorieps, porcentaje, precio, cantidadcaja, cantidadmayoreo, preciomayoreo FROM articulos WHERE codigo = '" + texto_sql(m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"].ToString()) + "'", "articulo");
            if (l_tb1.Rows.Count > 0)
            {
                DataRow l_nfila = m_tbautomatico.NewRow();
                // Keeps the manual row's code; the query has already made it equal to the
                // article's codigo.
                l_nfila["codigo"] = m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"].ToString();
                l_nfila["descripcion"] = l_tb1.Rows[0]["descripcion"].ToString();
                l_nfila["unidad"] = l_tb1.Rows[0]["unidad"].ToString();
                l_nfila["claveunidadsat"] = m_tbmanual.Rows[GridManual.CurrentRow.Index]["claveunidadsat"].ToString();
                l_nfila["claveproductosat"] = m_tbmanual.Rows[GridManual.CurrentRow.Index]["claveproductosat"].ToString();
                l_nfila["gravado"] = l_tb1.Rows[0]["gravado"];
                l_nfila["ieps"] = l_tb1.Rows[0]["ieps"];
                l_nfila["factorieps"] = l_tb1.Rows[0]["factorieps"].ToString();
                l_nfila["descuento"] = 0;
                l_nfila["cantidadmayoreo"] = l_tb1.Rows[0]["cantidadmayoreo"].ToString();
                l_nfila["preciomayoreo"] = l_tb1.Rows[0]["preciomayoreo"].ToString();
                l_descuento = Convert.ToDouble(m_tbmanual.Rows[GridManual.CurrentRow.Index]["descuento"].ToString());
                l_cantidad = Convert.ToDouble(m_tbmanual.Rows[GridManual.CurrentRow.Index]["cantidad"].ToString());
                l_costo = Convert.ToDouble(m_tbmanual.Rows[GridManual.CurrentRow.Index]["costo"].ToString());
                l_preciooriginal = Convert.ToDouble(function.isDouble(l_tb1.Rows[0]["precio"].ToString()) ? l_tb1.Rows[0]["precio"].ToString() : "0");
                l_cantidadcaja = Convert.ToDouble(function.isDouble(l_tb1.Rows[0]["cantidadcaja"].ToString()) ? l_tb1.Rows[0]["cantidadcaja"].ToString() : "0");
                if (l_descuento > 0)
                    l_precioaplicar = ((l_cantidad * l_costo) - l_descuento) / l_cantidad;
                else
                    l_precioaplicar = l_costo;
                l_preciosugerido = l_precioaplicar + (l_precioaplicar * (Convert.ToDouble(function.isDouble(l_tb1.Rows[0]["porcentaje"].ToString()) ? l_tb1.Rows[0]["porcentaje"].ToString() : "0") / 100));
                if (l_tb1.Rows[0]["gravado"].ToString() == "True")
                    l_preciosugerido = l_preciosugerido * (1 + (Convert.ToDouble(Globales.mp_iva) / 100));
                l_preciosugerido = Math.Round(l_preciosugerido, 2);
                l_nfila["cantidad"] = l_cantidad;
                l_nfila["costo"] = l_precioaplicar;
                l_nfila["precioactual"] = l_preciooriginal;
                l_nfila["preciosugerido"] = l_preciosugerido;
                l_nfila["precioaplicar"] = l_preciooriginal;
                m_tbautomatico.Rows.Add(l_nfila);
                GridAutomatico.DataSource = m_tbautomatico;
                m_tbmanual.Rows.RemoveAt(GridManual.CurrentRow.Index);
                GridManual.DataSource = m_tbmanual;
                if (GridAutomatico.Rows.Count > 0)
                    b_modificar.Enabled = true;
                if (GridManual.Rows.Count == 0)
                    b_agregar.Enabled = b_cambiarcodigo.Enabled = b_cambiarcodigocaja.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the article catalog dialog prefilled from the current manual row, with the code
        /// field locked. Description is trimmed and cut to 50 characters, and unit to 10. The
        /// dialog reports back through Globales fields; a non-empty Globales.mp_codigo afterwards
        /// means an article was entered, so it is inserted and the row is moved.
        /// </summary>
        private void agrega()
        {
            Globales.mp_ban = false;
            formCatalogosArticulosAgrega l_new = new formCatalogosArticulosAgrega();
            l_new.t_codigo.Text = m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"].ToString();
            l_new.t_codigo.Enabled = false;
            l_new.t_descripcion.Text = m_tbmanual.Rows[GridManual.CurrentRow.Index]["descripcion"].ToString().Trim().Length > 50 ? m_tbmanual.Rows[GridManual.CurrentRow.Index]["descripcion"].ToString().Trim().Substring(0, 50).Trim() : m_tbmanual.Rows[GridManual.CurrentRow.Index]["descripcion"].ToString().Trim();
            l_new.t_unidad.Text = m_tbmanual.Rows[GridManual.CurrentRow.Index]["unidad"].ToString().Trim().Length > 10 ? m_tbmanual.Rows[GridManual.CurrentRow.Index]["unidad"].ToString().Trim().Substring(0, 10).Trim() : m_tbmanual.Rows[GridManual.CurrentRow.Index]["unidad"].ToString().Trim();
            l_new.t_costo.Text = m_tbmanual.Rows[GridManual.CurrentRow.Index]["costo"].ToString();
            l_new.t_claveproductosat.Text = m_tbmanual.Rows[GridManual.CurrentRow.Index]["claveproductosat"].ToString();
            l_new.t_claveunidadsat.Text = m_tbmanual.Rows[GridManual.CurrentRow.Index]["claveunidadsat"].ToString();
            l_new.ShowDialog();
            if (Globales.mp_codigo != "")
            {
                Conexion n_conexion = new Conexion();
                // The two inserts differ only in ultimacompra: a date is quoted, while the text
                // NULL is inserted unquoted so the column gets SQL NULL. Both set existencia and
                // existencia1 to 0.
                if (Globales.mp_fech_ultimacompra != "NULL")
                {
                    // sube_articulo runs when guarda_dato_grilla returns false. It re-reads the
                    // article by the manual row's code, so the row moves only if an article with
                    // that code now exists.
                    if (!n_conexion.guarda_dato_grilla("SELECT codigo FROM articulos ORDER BY codigo", "INSERT INTO articulos (codigo, descripcion, unidad, minimo, costo, precio, gravado, grupo, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, piezas, preciopieza, codigocaja, cantidadcaja, ieps, existencia, existencia1, ish, retencioniva, retencionisr, cuentapredial, claveproductosat, claveunidadsat, factorieps, cantidadmayoreo, preciomayoreo, consumointerno) VALUES ('" + texto_sql(Globales.mp_codigo) + "', '" + texto_sql(Globales.mp_descripcion) + "', '" + texto_sql(Globales.mp_unidad) + "', '" + texto_sql(Globales.mp_minimo) + "', '" + texto_sql(Globales.mp_costo) + "', '" + texto_sql(Globales.mp_precio) + "', " + Globales.mp_causa_iva.ToString() + ", '" + texto_sql(Globales.mp_grupo) + "', '" + texto_sql(Globales.mp_descuento) + "', '" + texto_sql(Globales.mp_tipo_descuento) + "', '" + texto_sql(Globales.mp_utilidad) + "', '" + texto_sql(Globales.mp_proveedor) + "', '" + texto_sql(Globales.mp_fech_ultimacompra) + "', '" + texto_sql(Globales.mp_maximo) + "', '" + texto_sql(Globales.mp_marca) + "', '" + texto_sql(Globales.mp_clasificacion) + "', " + Globales.mp_sininventario + ", " + Globales.mp_caducidad.ToString() + ", '" + texto_sql(Globales.mp_observaciones) + "', '" + texto_sql(Globales.mp_piezas) + "', '" + texto_sql(Globales.mp_preciopieza) + "', '" + texto_sql(Globales.mp_codigocaja) + "', '" + texto_sql(Globales.mp_cantidadcaja) + "', '" + texto_sql(Globales.mp_ieps) + "','0','0', '" + texto_sql(Globales.mp_ish) + "', '" + texto_sql(Globales.mp_retencioniva) + "', '" + texto_sql(Globales.mp_retencionisr) + "', '" + texto_sql(Globales.mp_llevacuentapredial) + "', '" + texto_sql(Globales.mp_claveproductosat) + "', '" + texto_sql(Globales.mp_claveunidadsat) + "', '" + texto_sql(Globales.mp_factorieps) + "', '" + texto_sql(Globales.mp_cantidadmayoreo) + "', '" + texto_sql(Globales.mp_preciomayoreo) + "', " + Globales.mp_consumo_interno + ")", Globales.mp_codigo.ToUpper(), "articulos", "codigo"))
                    {
                        sube_articulo();
                    }
                }
                else
                {
                    if (!n_conexion.guarda_dato_grilla("SELECT codigo FROM articulos ORDER BY codigo", "INSERT INTO articulos (codigo, descripcion, unidad, minimo, costo, precio, gravado, grupo, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, piezas, preciopieza, codigocaja, cantidadcaja, ieps, existencia, existencia1, ish, retencioniva, retencionisr, cuentapredial, claveproductosat, claveunidadsat, factorieps, cantidadmayoreo, preciomayoreo, consumointerno) VALUES ('" + texto_sql(Globales.mp_codigo) + "', '" + texto_sql(Globales.mp_descripcion) + "', '" + texto_sql(Globales.mp_unidad) + "', '" + texto_sql(Globales.mp_minimo) + "', '" + texto_sql(Globales.mp_costo) + "', '" + texto_sql(Globales.mp_precio) + "', " + Globales.mp_causa_iva.ToString() + ", '" + texto_sql(Globales.mp_grupo) + "', '" + texto_sql(Globales.mp_descuento) + "', '" + texto_sql(Globales.mp_tipo_descuento) + "', '" + texto_sql(Globales.mp_utilidad) + "', '" + texto_sql(Globales.mp_proveedor) + "', " + Globales.mp_fech_ultimacompra + ", '" + texto_sql(Globales.mp_maximo) + "', '" + texto_sql(Globales.mp_marca) + "', '" + texto_sql(Globales.mp_clasificacion) + "', " + Globales.mp_sininventario + ", " + Globales.mp_caducidad.ToString() + ", '" + texto_sql(Globales.mp_observaciones) + "', '" + texto_sql(Globales.mp_piezas) + "', '" + texto_sql(Globales.mp_preciopieza) + "', '" + texto_sql(Globales.mp_codigocaja) + "', '" + texto_sql(Globales.mp_cantidadcaja) + "', '" + texto_sql(Globales.mp_ieps) + "','0','0', '" + texto_sql(Globales.mp_ish) + "', '" + texto_sql(Globales.mp_retencioniva) + "', '" + texto_sql(Globales.mp_retencionisr) + "', '" + texto_sql(Globales.mp_llevacuentapredial) + "', '" + texto_sql(Globales.mp_claveproductosat) + "', '" + texto_sql(Globales.mp_claveunidadsat) + "', '" + texto_sql(Globales.mp_factorieps) + "', '" + texto_sql(Globales.mp_cantidadmayoreo) + "', '" + texto_sql(Globales.mp_preciomayoreo) + "', " + Globales.mp_consumo_interno + ")", Globales.mp_codigo.ToUpper(), "articulos", "codigo"))
                    {
                        sube_articulo();
                    }
                }
                // Clears the Globales fields the dialog filled, so the next agrega starts from
                // empty values and an empty mp_codigo.
                Globales.mp_consumo_interno = Globales.mp_factorieps = Globales.mp_claveunidadsat = Globales.mp_claveproductosat = Globales.mp_llevacuentapredial = Globales.mp_retencionisr = Globales.mp_retencioniva = Globales.mp_ish = Globales.mp_cantidadcaja = Globales.mp_codigocaja = Globales.mp_preciopieza = Globales.mp_piezas = Globales.mp_observaciones = Globales.mp_caducidad = Globales.mp_fech_ultimacompra = Globales.mp_proveedor = Globales.mp_clasificacion = Globales.mp_marca = Globales.mp_sininventario = Globales.mp_utilidad = Globales.mp_tipo_descuento = Globales.mp_descuento = Globales.mp_precio = Globales.mp_costo = Globales.mp_causa_iva = Globales.mp_maximo = Globales.mp_minimo = Globales.mp_unidad = Globales.mp_descripcion = Globales.mp_grupo = Globales.mp_codigo = "";	// Limpia las variables globales
            }
        }

        /// <summary>
        /// Shared by the grid's double-click and b_agregar. The guard avoids reading CurrentRow on
        /// an empty grid.
        /// </summary>
        private void GridManual_DoubleClick(object sender, EventArgs e)
        {
            if (GridManual.Rows.Count > 0)
                agrega();
        }

        /// <summary>
        /// Maps the manual row's supplier code to an existing article code chosen in
        /// formInventarioComprasImportarCambiarCodigo. On OK, it records the mapping in the
        /// parallel lists, using m_tbautomatico's current row count as the future row position. It
        /// then replaces the row's code and calls sube_articulo to move the row.
        /// </summary>
        private void b_cambiarcodigo_Click(object sender, EventArgs e)
        {
            int l_id = 0;
            if (GridManual.Rows.Count > 0)
            {
                // Saved so the current cell can be restored after rebinding, since sube_articulo
                // reads GridManual.CurrentRow.
                l_id = GridManual.CurrentRow.Index;
                formInventarioComprasImportarCambiarCodigo l_new = new formInventarioComprasImportarCambiarCodigo();
                l_new.t_codigoproveedor.Text = m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"].ToString();
                l_new.m_proveedor = m_proveedor;
                l_new.ShowDialog();
                if (l_new.DialogResult == DialogResult.OK)
                {
                    Codigos.Add(l_new.m_codigo);
                    // The supplier code is the row's code before it is replaced two lines below.
                    CodigosProveedor.Add(m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"].ToString());
                    // This is the position the moved row will take, because sube_articulo appends
                    // to m_tbautomatico.
                    Indices.Add(m_tbautomatico.Rows.Count);
                    m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"] = l_new.m_codigo;
                    GridManual.DataSource = m_tbmanual;
                    GridManual.CurrentCell = GridManual.Rows[l_id].Cells["codigo"];
                    sube_articulo();
                }
            }
        }

        /// <summary>
        /// Same as b_cambiarcodigo, but the dialog opens with m_codigocaja set, and the row is
        /// moved by sube_articulocaja, which looks the new code up as a codigocaja.
        /// </summary>
        private void b_cambiarcodigocaja_Click(object sender, EventArgs e)
        {
            int l_id = 0;
            if (GridManual.Rows.Count > 0)
            {
                l_id = GridManual.CurrentRow.Index;
                formInventarioComprasImportarCambiarCodigo l_new = new formInventarioComprasImportarCambiarCodigo();
                l_new.t_codigoproveedor.Text = m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"].ToString();
                l_new.m_proveedor = m_proveedor;
                l_new.m_codigocaja = true;
                l_new.ShowDialog();
                if (l_new.DialogResult == DialogResult.OK)
                {
                    Codigos.Add(l_new.m_codigo);
                    CodigosProveedor.Add(m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"].ToString());
                    Indices.Add(m_tbautomatico.Rows.Count);
                    m_tbmanual.Rows[GridManual.CurrentRow.Index]["codigo"] = l_new.m_codigo;
                    GridManual.DataSource = m_tbmanual;
                    GridManual.CurrentCell = GridManual.Rows[l_id].Cells["codigo"];
                    sube_articulocaja();
                }
            }
        }

        /// <summary>
        /// Disposes the components container when managed resources are released, then defers to
        /// Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form. t_ruta is disabled, so a path only comes from b_buscar. Both grids
        /// are read-only and single-select, and b_modificar starts disabled. b_agregar is wired to
        /// GridManual_DoubleClick, so both routes reach agrega through the same guard.
        /// </summary>
        private void InitializeComponent()
        {
            t_ruta = new TextBox();
            b_buscar = new Button();
            l_ruta = new Label();
            b_cargar = new Button();
            GridAutomatico = new DataGridView();
            GridManual = new DataGridView();
            groupBox1 = new GroupBox();
            b_modificar = new Button();
            groupBox2 = new GroupBox();
            b_cambiarcodigocaja = new Button();
            b_cambiarcodigo = new Button();
            b_agregar = new Button();
            b_cancelar = new Button();
            b_procesar = new Button();
            ((ISupportInitialize)GridAutomatico).BeginInit();
            ((ISupportInitialize)GridManual).BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            t_ruta.Enabled = false;
            t_ruta.Font = new Font("Arial", 10F);
            t_ruta.Location = new Point(59, 22);
            t_ruta.Name = "t_ruta";
            t_ruta.Size = new Size(260, 23);
            t_ruta.TabIndex = 9;
            b_buscar.ForeColor = Color.Black;
            b_buscar.Location = new Point(325, 22);
            b_buscar.Name = "b_buscar";
            b_buscar.Size = new Size(24, 23);
            b_buscar.TabIndex = 10;
            b_buscar.Text = "...";
            b_buscar.UseVisualStyleBackColor = true;
            b_buscar.Click += new EventHandler(b_buscar_Click);
            l_ruta.AutoSize = true;
            l_ruta.Font = new Font("Arial", 10F);
            l_ruta.Location = new Point(11, 25);
            l_ruta.Name = "l_ruta";
            l_ruta.Size = new Size(42, 16);
            l_ruta.TabIndex = 11;
            l_ruta.Text = "Ruta:";
            b_cargar.Font = new Font("Arial", 10F);
            b_cargar.Location = new Point(355, 19);
            b_cargar.Margin = new Padding(3, 4, 3, 4);
            b_cargar.Name = "b_cargar";
            b_cargar.Size = new Size(87, 29);
            b_cargar.TabIndex = 13;
            b_cargar.Text = "Ca&rgar";
            b_cargar.UseVisualStyleBackColor = true;
            b_cargar.Click += new EventHandler(b_cargar_Click);
            GridAutomatico.AllowUserToAddRows = false;
            GridAutomatico.AllowUserToDeleteRows = false;
            GridAutomatico.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GridAutomatico.Location = new Point(7, 20);
            GridAutomatico.Margin = new Padding(3, 4, 3, 4);
            GridAutomatico.MultiSelect = false;
            GridAutomatico.Name = "GridAutomatico";
            GridAutomatico.ReadOnly = true;
            GridAutomatico.RowHeadersVisible = false;
            GridAutomatico.Size = new Size(727, 172);
            GridAutomatico.TabIndex = 14;
            GridAutomatico.DoubleClick += new EventHandler(GridAutomatico_DoubleClick);
            GridManual.AllowUserToAddRows = false;
            GridManual.AllowUserToDeleteRows = false;
            GridManual.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GridManual.Location = new Point(6, 20);
            GridManual.Margin = new Padding(3, 4, 3, 4);
            GridManual.MultiSelect = false;
            GridManual.Name = "GridManual";
            GridManual.ReadOnly = true;
            GridManual.RowHeadersVisible = false;
            GridManual.Size = new Size(727, 172);
            GridManual.TabIndex = 14;
            GridManual.DoubleClick += new EventHandler(GridManual_DoubleClick);
            groupBox1.Controls.Add(b_modificar);
            groupBox1.Controls.Add(GridAutomatico);
            groupBox1.Location = new Point(14, 51);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(742, 236);
            groupBox1.TabIndex = 15;
            groupBox1.TabStop = false;
            groupBox1.Text = "Productos que entrarán de forma automática";
            b_modificar.Enabled = false;
            b_modificar.Font = new Font("Arial", 10F);
            b_modificar.Location = new Point(7, 200);
            b_modificar.Margin = new Padding(3, 4, 3, 4);
            b_modificar.Name = "b_modificar";
            b_modificar.Size = new Size(87, 29);
            b_modificar.TabIndex = 15;
            b_modificar.Text = "&Modificar";
            b_modificar.UseVisualStyleBackColor = true;
            b_modificar.Click += new EventHandler(b_modificar_Click);
            groupBox2.Controls.Add(b_cambiarcodigocaja);
            groupBox2.Controls.Add(b_cambiarcodigo);
            groupBox2.Controls.Add(b_agregar);
            groupBox2.Controls.Add(GridManual);
            groupBox2.Location = new Point(14, 293);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(742, 248);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            groupBox2.Text = "Productos que requieren captura manual";
            b_cambiarcodigocaja.Font = new Font("Arial", 10F);
            b_cambiarcodigocaja.Location = new Point(223, 200);
            b_cambiarcodigocaja.Margin = new Padding(3, 4, 3, 4);
            b_cambiarcodigocaja.Name = "b_cambiarcodigocaja";
            b_cambiarcodigocaja.Size = new Size(174, 29);
            b_cambiarcodigocaja.TabIndex = 15;
            b_cambiarcodigocaja.Text = "Cam&biar código de caja";
            b_cambiarcodigocaja.UseVisualStyleBackColor = true;
            b_cambiarcodigocaja.Click += new EventHandler(b_cambiarcodigocaja_Click);
            b_cambiarcodigo.Font = new Font("Arial", 10F);
            b_cambiarcodigo.Location = new Point(100, 200);
            b_cambiarcodigo.Margin = new Padding(3, 4, 3, 4);
            b_cambiarcodigo.Name = "b_cambiarcodigo";
            b_cambiarcodigo.Size = new Size(117, 29);
            b_cambiarcodigo.TabIndex = 15;
            b_cambiarcodigo.Text = "Ca&mbiar código";
            b_cambiarcodigo.UseVisualStyleBackColor = true;
            b_cambiarcodigo.Click += new EventHandler(b_cambiarcodigo_Click);
            b_agregar.Font = new Font("Arial", 10F);
            b_agregar.Location = new Point(7, 200);
            b_agregar.Margin = new Padding(3, 4, 3, 4);
            b_agregar.Name = "b_agregar";
            b_agregar.Size = new Size(87, 29);
            b_agregar.TabIndex = 15;
            b_agregar.Text = "&Agregar";
            b_agregar.UseVisualStyleBackColor = true;
            b_agregar.Click += new EventHandler(GridManual_DoubleClick);
            b_cancelar.DialogResult = DialogResult.Cancel;
            b_cancelar.Font = new Font("Arial", 10F);
            b_cancelar.Location = new Point(526, 548);
            b_cancelar.Margin = new Padding(3, 4, 3, 4);
            b_cancelar.Name = "b_cancelar";
            b_cancelar.Size = new Size(75, 29);
            b_cancelar.TabIndex = 41;
            b_cancelar.Text = "&Cancelar";
            b_cancelar.UseVisualStyleBackColor = true;
            b_cancelar.Click += new EventHandler(b_cancelar_Click);
            b_procesar.Font = new Font("Arial", 10F);
            b_procesar.Location = new Point(180, 548);
            b_procesar.Margin = new Padding(3, 4, 3, 4);
            b_procesar.Name = "b_procesar";
            b_procesar.Size = new Size(75, 29);
            b_procesar.TabIndex = 40;
            b_procesar.Text = "&Procesar";
            b_procesar.UseVisualStyleBackColor = true;
            b_procesar.Click += new EventHandler(b_procesar_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = b_cancelar;
            ClientSize = new Size(767, 590);
            ControlBox = false;
            Controls.Add(b_cancelar);
            Controls.Add(b_procesar);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(b_cargar);
            Controls.Add(t_ruta);
            Controls.Add(b_buscar);
            Controls.Add(l_ruta);
            Name = "formInventarioComprasImportar";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Datos del XML a importar";
            Load += new EventHandler(formInventarioComprasImportar_Load);
            ((ISupportInitialize)GridAutomatico).EndInit();
            ((ISupportInitialize)GridManual).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
