/*
 * A point-of-sale form that holds a single OleDb connection, command and adapter, and uses them to
 * run queries and statements against the database. It also lays out the columns of the article
 * grid and checks a scanned code and quantity before handing the article to an add routine.
 * abrir_bd has to run before inicia or ejecuta, because inicia never sets the command's connection
 * and both methods need it open. All three database methods share m_comando and overwrite its
 * CommandText, so their calls must not overlap. validar_codigo reads m_tabla_articulos, which must
 * already hold the columns codigo, codigocaja, unidad and sininventario.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using ICSharpCode;
using Microsoft.Win32;
using System.IO.Ports;
using System.IO;
namespace TeldaLor
{
    public partial class formCaja : System.Windows.Forms.Form
    {
        System.IO.DirectoryInfo m_currentdir = new System.IO.DirectoryInfo(
        Environment.SystemDirectory + "/");

        public System.Windows.Forms.PictureBox[] ListaFotos;
        public string[] grupos;
        public string[] m_codigos;

        int ultimoindice = -1;
        bool m_carga = false;
        bool m_descuentoproducto = false;
        bool m_imprimiendo = false;
        public int m_solicitud_pagina = 0;
        Point m_posicionLabel;
        public string m_cadenaleida = "";

        #region ESTADO DE RESULTADOS
        TransactionGlobal m_transaccion_restaurant = new TransactionGlobal();
        DataRow[] m_rowbuscar;
        DataTable m_tbclientes = null;
        DataTable m_tb_mesas = null;
        DataTable m_tb_meseros = null;
        #endregion

        #region CAMPOS DE LA FORMA

        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button b_limpiar;
        private System.Windows.Forms.Button b_quitar;
        private System.Windows.Forms.Button b_punto;
        private System.Windows.Forms.Button b_cero;
        private System.Windows.Forms.Button b_nueve;
        private System.Windows.Forms.Button b_ocho;
        private System.Windows.Forms.Button b_siete;
        private System.Windows.Forms.Button b_seis;
        private System.Windows.Forms.Button b_cinco;
        private System.Windows.Forms.Button b_cuatro;
        private System.Windows.Forms.Button b_tres;
        private System.Windows.Forms.Button b_dos;
        private System.Windows.Forms.Button b_uno;
        private System.Windows.Forms.TextBox t_descuento;
        private System.Windows.Forms.Label l_descuento;
        private System.Windows.Forms.TextBox t_total_pagar;
        private System.Windows.Forms.Label l_total_pagar;
        public System.Windows.Forms.TextBox t_cantidad;
        public System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.GroupBox gb_busqueda;
        private System.Windows.Forms.Button b_buscar;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.ComboBox cb_grupo;
        private System.Windows.Forms.Label l_grupo;
        /// <summary>
        /// Article catalogue that validar_codigo searches with DataTable.Select, first by codigo
        /// and then by codigocaja; it must be non-null before any code is validated.
        /// </summary>
        public System.Data.DataTable m_tabla_articulos;
        public System.Data.DataTable m_tbarticulosbascula;
        public System.Data.DataTable m_tabla_barra;
        public System.Data.DataTable m_grupos;
        public System.Data.DataTable m_ventas;
        private System.Windows.Forms.PictureBox pb_foto11;
        private System.Windows.Forms.PictureBox pb_foto10;
        private System.Windows.Forms.PictureBox pb_foto9;
        private System.Windows.Forms.PictureBox pb_foto8;
        private System.Windows.Forms.PictureBox pb_foto7;
        private System.Windows.Forms.PictureBox pb_foto6;
        private System.Windows.Forms.PictureBox pb_foto5;
        private System.Windows.Forms.PictureBox pb_foto4;
        private System.Windows.Forms.PictureBox pb_foto3;
        private System.Windows.Forms.PictureBox pb_foto2;
        private System.Windows.Forms.PictureBox pb_foto1;
        private System.Windows.Forms.Button b_egreso;
        private System.Windows.Forms.Button b_pegar;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.PictureBox pb_foto22;
        private System.Windows.Forms.PictureBox pb_foto21;
        private System.Windows.Forms.PictureBox pb_foto20;
        private System.Windows.Forms.PictureBox pb_foto19;
        private System.Windows.Forms.PictureBox pb_foto18;
        private System.Windows.Forms.PictureBox pb_foto17;
        private System.Windows.Forms.PictureBox pb_foto16;
        private System.Windows.Forms.PictureBox pb_foto15;
        private System.Windows.Forms.PictureBox pb_foto14;
        private System.Windows.Forms.PictureBox pb_foto13;
        private System.Windows.Forms.PictureBox pb_foto12;
        private System.Windows.Forms.Button b_borrar;
        private System.Windows.Forms.GroupBox gb_articulos;
        private System.Windows.Forms.Label l_cantidad;
        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.DataGridView dgv_articulos;
        private System.Windows.Forms.PictureBox pb_foto;
        private System.Windows.Forms.Label l_empresa;
        private System.Windows.Forms.Label l_venta;
        public System.Int32 m_venta = 1;
        public System.Int32 m_pixel_alto_pantalla = 0;
        public System.Int32 m_pixel_ancho_pantalla = 0;
        public System.Int32 m_pixel_alto_form = 0;
        public System.Int32 m_pixel_ancho_form = 0;
        public string m_venta_serie = "";
        public bool impresa = false;
        private System.Windows.Forms.Label l_factura;
        private System.Windows.Forms.Button b_pagos;
        private System.Windows.Forms.Button b_cobranza;
        private System.Windows.Forms.Button b_otros;
        private System.Windows.Forms.Button b_factura;
        private System.Windows.Forms.Panel p_restaurant;
        private System.Windows.Forms.ComboBox cb_personas;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cb_meseros;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_mesas;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_por_precio;
        int m_result2 = 0;
        private System.Windows.Forms.Button b_bascula;
        private System.Windows.Forms.TextBox t_descripcionmesa;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button b_consolidad;
        private System.Windows.Forms.Label l_propietario;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.PictureBox pb_logotelrorex;
        private System.Windows.Forms.Timer timerBascula;
        private System.IO.Ports.SerialPort serialPortBascula;
        private System.Windows.Forms.TextBox t_lectura;
        private System.Windows.Forms.Label l_peso;
        public string m_focus = "";
        /* Inicializa puerto com empleado por la bascula BIDA2 MÉTODO 2 */
        public SerialPort spPuerto = new SerialPort();
        private byte[] inBuffer = new byte[] { 80 };
        private int m_bytesleidos = 0;
        private int m_recibidos = 0;
        private string informacionbascula = "";
        private StringBuilder infobascula = new System.Text.StringBuilder();
        private string m_textopuerto = "";
        private bool serialportpendingclose = false;
        private System.Windows.Forms.Timer timercerrar;
        private System.Drawing.Printing.PrintDocument printModoGrafico;
        private System.Drawing.Printing.PrintDocument printModoTexto;
        private System.Drawing.Printing.PrintDocument printModoGenerico;

        /// <summary>
        /// One connection, command and adapter are shared by abrir_bd, inicia, ejecuta and
        /// cerrar_bd; every call reuses the same command object instead of creating its own.
        /// </summary>
        OleDbConnection m_con = new OleDbConnection();
        OleDbCommand m_comando = new OleDbCommand();
        OleDbDataAdapter m_adaptador = new OleDbDataAdapter();
        private System.Windows.Forms.Button b_consultas;
        private System.Windows.Forms.Label l_descripcionarticulo;
        private double m_total_iva = 0;
        public bool m_agregado_mayoreo = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public formCaja()
        {
            // Creates the controls declared above; the grid's columns are not defined here but by
            // crea_columnas.
            InitializeComponent();
        }

        #region Abrir la base de datos
        public bool abrir_bd()
        {
            // The connection string is fetched again on every call. Calling this on a connection
            // that is already open throws, which is caught below and reported as a failure.
            m_con.ConnectionString = function.conecta();
            m_comando.Connection = m_con;
            try
            {
                m_con.Open();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure to open is shown to the user, and false is returned so the caller
                // can stop before querying.
                MessageBox.Show("Error: " + ex.Message);
                return false;
            }
        }
        #endregion

        #region Inicializar la tabla temporal de cotizaciones
        public DataTable inicia(string m_sql, string m_nombretabla)
        {
            // Only the text is set here; the command keeps whatever connection abrir_bd or ejecuta
            // gave it.
            m_comando.CommandText = m_sql;
            DataSet ds = new DataSet();
            try
            {
                m_adaptador.SelectCommand = m_comando;
                try
                {
                    // The result lands in a new DataSet under m_nombretabla, so each call returns
                    // a fresh DataTable that is not shared with earlier calls.
                    m_adaptador.Fill(ds, m_nombretabla);
                }
                catch (Exception ex)
                {
                    // A failed Fill is tried exactly once more with the same command; if the
                    // second attempt also throws, control passes to the outer catch.
                    m_adaptador.Fill(ds, m_nombretabla);
                }
                return ds.Tables[m_nombretabla];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + m_sql, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // WriteAllText replaces the file, so only the most recent failing table name,
                // query and message are kept. Callers get null here and must check for it before
                // using the result.
                System.IO.File.WriteAllText(Application.StartupPath+ "\\ArchivoDebugCaja.txt", m_nombretabla + "\n" + m_sql + "\n" + ex.Message);
                return null;
            }
        }
        #endregion

        #region ejecutar una cadena sql
        /// <summary>
        /// Ejecuta un comando SQL
        /// </summary>
        /// <param name="m_cadena">Cadena SQL</param>
        /// <returns>Verdadero si ejecuto el comando</returns>
        public bool ejecuta(string m_cadena)
        {
            // Unlike inicia, the connection is attached again here, so this works even if inicia
            // was called first. The connection must still be open, otherwise ExecuteNonQuery
            // throws and the error is reported below.
            m_comando.Connection = m_con;
            m_comando.CommandText = m_cadena;
            try
            {
                m_comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("E.-" + e.Message + "\n" + m_cadena);
                // Statement failures are logged to a different file from query failures
                // (ArchivoDebug.txt instead of ArchivoDebugCaja.txt), and each new failure
                // overwrites the previous entry.
                System.IO.File.WriteAllText(Application.StartupPath + "\\ArchivoDebug.txt", m_cadena + "\n" + e.Message);
                return false;
            }
        }
        #endregion

        #region cerrar la conexion a la base de datos
        public bool cerrar_bd()
        {
            try
            {
                m_con.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from Close are swallowed; false is the only sign that closing failed.
                return false;
            }
        }
        #endregion

        #region establece el nombre de las columnas de la tabla de cotizaciones temporal y además el estilo
        private void crea_columnas()
        {
            // Existing columns are removed first, so calling this again rebuilds the layout
            // instead of adding a second set of columns.
            dgv_articulos.Columns.Clear();
            dgv_articulos.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;

            // Rows grow to fit their content, so long descriptions wrap instead of being cut off.
            dgv_articulos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv_articulos.RowHeadersVisible = false;

            DataGridViewTextBoxColumn m_codigo_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_descripcion_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_cantidad_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_precio_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_descuento_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_importe_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_iva_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_precio_lista_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_fecha_caducidad_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_costo_promedio_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_ieps_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_f_ieps_col = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_factor_inventario_col = new DataGridViewTextBoxColumn();

            m_codigo_col.Name = "codigo";
            // Each DataPropertyName has to match a column name in the table bound to the grid; a
            // column whose name does not match stays empty.
            m_codigo_col.DataPropertyName = "codigo";
            m_codigo_col.HeaderText = "Código";
            m_codigo_col.Width = 150;
            // With sorting turned off, a header click cannot reorder rows, so the last row stays
            // the most recently added line, which validar_codigo relies on when it selects the
            // final row.
            m_codigo_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_descripcion_col.Name = "descripcion";
            m_descripcion_col.DataPropertyName = "descripcion";
            m_descripcion_col.HeaderText = "Descripción";
            m_descripcion_col.Width = 350;
            m_descripcion_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_cantidad_col.Name = "cantidad";
            m_cantidad_col.DataPropertyName = "cantidad";
            m_cantidad_col.HeaderText = "Cantidad";
            m_cantidad_col.Width = 110;
            m_cantidad_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_precio_col.Name = "precio";
            m_precio_col.DataPropertyName = "precio";
            m_precio_col.HeaderText = "Precio";
            m_precio_col.Width = 70;
            m_precio_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_descuento_col.Name = "descuento";
            m_descuento_col.DataPropertyName = "descuento";
            m_descuento_col.HeaderText = "% Desc.";
            m_descuento_col.Width = 80;
            m_descuento_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_importe_col.Name = "importe";
            m_importe_col.DataPropertyName = "importe";
            m_importe_col.HeaderText = "Importe";
            m_importe_col.Width = 110;
            m_importe_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_iva_col.Name = "iva";
            m_iva_col.DataPropertyName = "iva";
            m_iva_col.HeaderText = "Iva";
            m_iva_col.Width = 100;
            m_iva_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_precio_lista_col.Name = "precio_lista";
            m_precio_lista_col.DataPropertyName = "precio_lista";
            m_precio_lista_col.HeaderText = "Precio lista";
            // At a width of 5 pixels the list price is almost invisible on screen but is still in
            // the grid, so code can read it by the name precio_lista.
            m_precio_lista_col.Width = 5;
            m_precio_lista_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_fecha_caducidad_col.Name = "fecha_caducidad";
            m_fecha_caducidad_col.DataPropertyName = "fecha_caducidad";
            m_fecha_caducidad_col.HeaderText = "Fecha caducidad";
            // No width is set for caducidad, ieps or f_ieps, so these columns take the grid's
            // default width.
            m_fecha_caducidad_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_costo_promedio_col.Name = "costo_promedio";
            m_costo_promedio_col.DataPropertyName = "costo_promedio";
            m_costo_promedio_col.HeaderText = "Costo promedio";
            m_costo_promedio_col.Width = 5;
            m_costo_promedio_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_ieps_col.Name = "ieps";
            m_ieps_col.DataPropertyName = "ieps";
            m_ieps_col.HeaderText = "Ieps";
            m_ieps_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_f_ieps_col.Name = "f_ieps";
            m_f_ieps_col.DataPropertyName = "f_ieps";
            m_f_ieps_col.HeaderText = "F ieps";
            m_f_ieps_col.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_factor_inventario_col.Name = "factor_inventario";
            m_factor_inventario_col.DataPropertyName = "factor_inventario";
            m_factor_inventario_col.HeaderText = "Factor inventario";
            m_factor_inventario_col.Width = 100;
            m_factor_inventario_col.SortMode = DataGridViewColumnSortMode.NotSortable;
            // This second assignment replaces the 100 set above, so factor_inventario ends up 5
            // pixels wide, like precio_lista and costo_promedio.
            m_factor_inventario_col.Width = 5;

            // The order given here fixes each column's index; index 0 is codigo, which
            // validar_codigo uses when it moves the current cell.
            this.dgv_articulos.Columns.AddRange(m_codigo_col, m_descripcion_col, m_cantidad_col, m_precio_col, m_descuento_col, m_importe_col, m_iva_col,
                                                m_precio_lista_col, m_fecha_caducidad_col, m_costo_promedio_col, m_ieps_col, m_f_ieps_col, m_factor_inventario_col);
        }
        #endregion

        #region valida código de barras
        /// <summary>
        /// With m_bascula false the code is looked up in the article table; with true it goes
        /// straight to the scale handler. An empty code only moves focus back to the code box and
        /// then still reaches the final row selection.
        /// </summary>
        public void validar_codigo(bool m_bascula)
        {
            if (t_codigo.Text == "")
            {
                t_codigo.Focus();
            }
            else
            {
                // The quantity must be present, numeric and greater than zero. For example "",
                // "abc", "0" and "-1" each put focus on the quantity box and return without adding
                // anything or selecting a row.
                if (t_cantidad.Text == "")
                {
                    t_cantidad.Focus();
                    return;
                }
                else
                    if (!function.isDouble(t_cantidad.Text))
                    {
                        t_cantidad.Focus();
                        return;
                    }
                    else
                        if (Convert.ToDouble(t_cantidad.Text) <= 0)
                        {
                            t_cantidad.Focus();
                            return;
                        }

                StringBuilder m_expre = new StringBuilder(t_codigo.Text);

                if (m_bascula == false)
                {
                    // Single quotes are doubled so the code can sit inside a DataTable.Select
                    // string literal; for example O'X becomes O''X.
                    string m_filtro = m_expre.ToString().Replace("'", "''");
                    DataRow[] m_row = m_tabla_articulos.Select("(codigo = '" + m_filtro + "')");
                    if (m_row.Length == 0)
                        m_row = m_tabla_articulos.Select("(codigocaja='" + m_filtro + "')");

                    if (m_row.Length > 0)
                    {
                        // Units meaning pieces must be whole quantities; the comparison trims and
                        // upper-cases the value, so " pz " also matches.
                        if (m_row[0]["unidad"].ToString().Trim().ToUpper() == "PZ" ||
                            m_row[0]["unidad"].ToString().Trim().ToUpper() == "PZA" ||
                            m_row[0]["unidad"].ToString().Trim().ToUpper() == "PZAS" ||
                            m_row[0]["unidad"].ToString().Trim().ToUpper() == "PZS" ||
                            m_row[0]["unidad"].ToString().Trim().ToUpper() == "PZAS")
                        {
                            string[] m_decimales;
                            string m_decimal = t_cantidad.Text.Trim();
                            // Only a period is treated as the decimal separator. "2.5" splits into
                            // "2" and "5", and 5 > 0 rejects it, resetting the quantity to 1 and
                            // clearing the code. "2." gives an empty fraction, which is read as 0
                            // and allowed, as is "2.0".
                            m_decimales = m_decimal.Split('.');
                            if (m_decimales.Length == 2)
                            {
                                if (Convert.ToDouble(m_decimales[1] == "" ? "0" : m_decimales[1]) > 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("Este producto no se puede vender en decimales", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    t_cantidad.Text = "1";
                                    t_codigo.Clear();
                                    t_codigo.Focus();
                                    return;
                                }
                            }
                        }

                        if (m_expre.ToString() == m_row[0]["codigocaja"].ToString())
                        {
                            m_expre.Clear();
                            m_expre.Append(m_row[0]["codigocaja"].ToString());
                        }

                        // The article's picture is shown before the line is added, using the same
                        // code that is passed to the add routine.
                        mostrar_foto(m_expre.ToString());

                        // A global setting decides the add path. When sales without stock are
                        // allowed, stock is never checked. Otherwise sininventario decides: only
                        // the text "False" takes the stock-checked path, so true or an
                        // empty/DBNull value goes to the no-inventory path.
                        if (Globales.mp_venta_sin_existencia == true)
                        {
                            agrega_producto_sinexistencia(m_expre.ToString());
                        }
                        else
                        {
                            if (m_row[0]["sininventario"].ToString() == "False")
                            {
                                agrega_producto_conexistencia(m_expre.ToString());
                            }
                            else
                            {
                                agrega_producto_sininventario(m_expre.ToString());
                            }
                        }
                        // Once an article has been added, the waiter and party-size choices are
                        // locked. This happens only on the path where the code was found in the
                        // article table.
                        cb_meseros.Enabled = false;
                        cb_personas.Enabled = false;
                    }
                    else
                        if (m_expre.Length == 8 && (function.Islong(m_expre.ToString()) ? function.existe("SELECT folio FROM cajabascula WHERE folio = " + Convert.ToInt32(m_expre.ToString())) : false))
                        {
                            // Reached only when no article matched. The code must be exactly 8
                            // characters, pass Islong, and its integer value must exist as a folio
                            // in cajabascula. For example "00001234" is looked up as folio 1234.
                            // The conditional skips the database query entirely for codes that are
                            // not numeric.
                            agrega_productos_bascula(m_expre.ToString());
                        }
                }
                else
                {
                    // In scale mode there is no length check or folio lookup here; any numeric
                    // code goes to the scale handler, and a non-numeric code is ignored without a
                    // message.
                    if (function.Islong(m_expre.ToString()))
                        agrega_productos_bascula(m_expre.ToString());
                }
            }
            try
            {
                // Makes the last grid row current so the newest line is selected and scrolled into
                // view. On an empty grid the index is -1, and the exception it raises is
                // deliberately ignored.
                this.dgv_articulos.CurrentCell = dgv_articulos.Rows[this.dgv_articulos.Rows.Count - 1].Cells[0];
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }


}
