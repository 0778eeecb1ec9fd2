/*
 * Keeps the running sale in the dgv_articulos grid in step with its totals, its product photo, an
 * XML export and the layout of the cash-register form. totales and totalesFeria scan every grid
 * row to fill the total and discount boxes and the shared m_total_iva field. modifica passes the
 * current row in and out of formCajaModificar through the shared Globales.mp_cajaventas slots and
 * calls totales after it rewrites the row. xml streams all rows to productos.xml through crearnodo
 * and then empties the grid. pixelaje measures the screen, resizes the form and hands the spare
 * pixels to configuracion_pantalla, which places the controls and fills the picture boxes from
 * m_tabla_barra; AbrirPuerto opens serialPort1 from the Globales settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.IO.Ports;
using System.Management;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        #region area de funciones y procedimientos
        /// <summary>
        /// Shows the stored picture of the article whose codigo or codigocaja equals m_codigo in
        /// pb_foto. It falls back to the pb_logotelrorex logo when no article matches or the
        /// article has no image; only the first matching row is used.
        /// </summary>
        private void mostrar_foto(string m_codigo)
        {
            int m_numero = 0;
            DataRow[] m_datos;
            byte[] byteArray;
            MemoryStream m_datosfoto;
            // Single quotes are doubled so a code containing an apostrophe still forms a valid
            // DataTable filter expression; the same text is matched against both codigo and
            // codigocaja.
            m_datos = m_tabla_articulos.Select("codigo = '" + m_codigo.Replace("'", "''") + "' OR codigocaja='" + m_codigo.Replace("'", "''") + "'");
            if (m_datos.Length > 0)
            {
                byteArray = null;
                // A DBNull image converts to an empty string, so only a non-empty column value is
                // cast to a byte array.
                if (m_datos[0]["imagen"].ToString() != "")
                    byteArray = (byte[])m_datos[0]["imagen"];
                if (byteArray != null)
                {
                    using (m_datosfoto = new MemoryStream())
                    {
                        // GetUpperBound(0) + 1 is the array length, so the whole byte array is
                        // copied into the stream before the image is built from it.
                        m_datosfoto.Write(byteArray, 0, byteArray.GetUpperBound(0) + 1);
                        pb_foto.Image = System.Drawing.Image.FromStream(m_datosfoto);
                        m_datosfoto.Flush();
                        m_datosfoto.Close();
                    }
                    // The photo and the logo share one spot on the form, so each branch makes
                    // exactly one of them visible.
                    pb_foto.Visible = true;
                    pb_logotelrorex.Visible = false;
                }
                else
                {
                    pb_logotelrorex.Visible = true;
                    pb_foto.Visible = false;
                }
            }
            else
            {
                pb_logotelrorex.Visible = true;
                pb_foto.Visible = false;
            }
        }

        /// <summary>
        /// Recomputes the sale total, the product discount and the tax from the grid rows with the
        /// same arithmetic as totales, but without its m_imprimiendo check, so it also runs while
        /// printing. The results go to t_total_pagar, t_descuento, the m_total_iva field and the
        /// m_descuentoproducto flag.
        /// </summary>
        private void totalesFeria()
        {
            // The flag and the tax accumulator are fields that outlive the call, so they are reset
            // first; otherwise this pass would be added on top of the previous one.
            m_descuentoproducto = false;
            double m_importe = 0;
            double m_descuento = 0;
            double m_numero = 0;
            m_total_iva = 0;
            foreach (DataGridViewRow m_fila in dgv_articulos.Rows)
            {
                // Rows with an empty importe are left out of the total, the discount and the
                // tax.
                if (m_fila.Cells["importe"].Value.ToString() != "")
                    m_importe = m_importe + Convert.ToDouble(m_fila.Cells["importe"].Value.ToString());

                if (m_fila.Cells["descuento"].Value.ToString() != "")
                    if (m_fila.Cells["importe"].Value.ToString() != "")
                    {
                        m_numero = Convert.ToDouble(m_fila.Cells["cantidad"].Value.ToString()) * Convert.ToDouble(m_fila.Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(m_fila.Cells["descuento"].Value.ToString());
                        m_descuento = m_descuento + m_numero;
                    }
                // Only rows marked "Si" are taxed, at the rate in Globales.mp_iva applied to the
                // row importe: an importe of 100 with a rate of 16 adds 16 to m_total_iva. The tax
                // is kept apart and is not added to the total shown.
                if (m_fila.Cells["iva"].Value.ToString() == "Si" && m_fila.Cells["importe"].Value.ToString() != "")
                {
                    m_numero = Convert.ToDouble(m_fila.Cells["importe"].Value.ToString()) * (Convert.ToDouble(Globales.mp_iva) / 100);
                    m_total_iva = m_total_iva + m_numero;
                }
              
            }
            // With no rows the boxes get a fixed "0.00" instead of the formatted zero sums, and
            // the tax is zeroed again.
            if (dgv_articulos.Rows.Count > 0)
            {
                t_total_pagar.Text = function.format_double(m_importe.ToString());
                t_descuento.Text = function.format_double(m_descuento.ToString());
            }
            else
            {
                t_total_pagar.Text = "0.00";
                t_descuento.Text = "0.00";
                m_total_iva = 0;
                
            }
            // m_descuentoproducto becomes true only when the summed discount is above zero, so
            // rows at 0 percent leave it false.
            if (m_descuento > 0)
                m_descuentoproducto = true;
        }

        /// <summary>
        /// Computes the same totals as totalesFeria, but is skipped entirely while m_imprimiendo is
        /// true. During printing the boxes, m_total_iva and m_descuentoproducto keep their previous
        /// values.
        /// </summary>
        private void totales()
        {
            if (!m_imprimiendo)
            {
                m_descuentoproducto = false;
                double m_importe = 0;
                double m_descuento = 0;
                double m_numero = 0;
                m_total_iva = 0;
                foreach (DataGridViewRow m_fila in dgv_articulos.Rows)
                {
                    if (m_fila.Cells["importe"].Value.ToString() != "")
                        m_importe = m_importe + Convert.ToDouble(m_fila.Cells["importe"].Value.ToString());

                    if (m_fila.Cells["descuento"].Value.ToString() != "")
                        if (m_fila.Cells["importe"].Value.ToString() != "")
                        {
                            // A row of 2 units at 50.00 with 10 percent adds 2 * 50 / 100 * 10 =
                            // 10 to the discount. The total instead takes the row importe, which
                            // modifica stores already net of that discount.
                            m_numero = Convert.ToDouble(m_fila.Cells["cantidad"].Value.ToString()) * Convert.ToDouble(m_fila.Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(m_fila.Cells["descuento"].Value.ToString());
                            m_descuento = m_descuento + m_numero;
                        }
                    // The tax is taken on the row importe, the amount after discount, times
                    // Globales.mp_iva divided by 100.
                    if (m_fila.Cells["iva"].Value.ToString() == "Si" && m_fila.Cells["importe"].Value.ToString() != "")
                    {
                        m_numero = Convert.ToDouble(m_fila.Cells["importe"].Value.ToString()) * (Convert.ToDouble(Globales.mp_iva)/100);
                        m_total_iva = m_total_iva + m_numero;
                    }                   
                }
                if (dgv_articulos.Rows.Count > 0)
                {
                    t_total_pagar.Text = function.format_double(m_importe.ToString());
                    t_descuento.Text = function.format_double(m_descuento.ToString());
                }
                else
                {
                    t_total_pagar.Text = "0.00";
                    t_descuento.Text = "0.00";                    
                    m_total_iva = 0;
                }
                if (m_descuento > 0)
                    m_descuentoproducto = true;
            }
        }

        /// <summary>
        /// Lets the cashier edit the current grid row in the modal formCajaModificar dialog. The
        /// row values travel through Globales.mp_cajaventas slots 0 to 4 (codigo, descripcion,
        /// cantidad, precio, descuento) and are read back after the dialog closes. An empty slot 0
        /// afterwards is taken as no change, and nothing further is done.
        /// </summary>
        private void modifica()
        {
            // mp_ban_caja is raised before the dialog opens and lowered only on the path where
            // slot 0 comes back non-empty.
            Globales.mp_ban_caja = true;

            Globales.mp_cajaventas[0] = dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString();
            Globales.mp_cajaventas[1] = dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["descripcion"].Value.ToString();
            Globales.mp_cajaventas[2] = dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString();
            Globales.mp_cajaventas[3] = dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["precio"].Value.ToString();
            Globales.mp_cajaventas[4] = dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["descuento"].Value.ToString();
            // m_columna holds the index of the current row, not of a column; the code below uses
            // it to address the row being changed.
            int m_columna = dgv_articulos.CurrentRow.Index;

            // ShowDialog blocks until the dialog closes, so the slots read after it hold whatever
            // the dialog left in them.
            new formCajaModificar().ShowDialog();
            if (Globales.mp_cajaventas[0] != "")
            {
                // The comparison is on text, so a price typed as "10" against a cell holding
                // "10.00" counts as a change. In RESTAURANT mode, the first cuentasabiertas row
                // for the table in cb_mesas that still matches the old code, price, discount and
                // quantity then receives the new price, discount and importe.
                if (Globales.mp_cajaventas[3] != dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["precio"].Value.ToString() || Globales.mp_cajaventas[4] != dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["descuento"].Value.ToString())
                {
                    //ACTUALIZA
                    if (Globales.mp_giro == "RESTAURANT")
                        function.inicia("UPDATE (SELECT TOP 1 * FROM cuentasabiertas WHERE codigo='" + dgv_articulos.Rows[m_columna].Cells["codigo"].Value.ToString().Replace("'", "''") + "' AND mesa='" + cb_mesas.Text.Replace("'", "''") + "' AND precio=" + Convert.ToDouble(dgv_articulos.Rows[m_columna].Cells["precio"].Value.ToString()) + " AND descuento = " + Convert.ToDouble(dgv_articulos.Rows[m_columna].Cells["descuento"].Value.ToString()) + " AND cantidad = " + Convert.ToDouble(dgv_articulos.Rows[m_columna].Cells["cantidad"].Value.ToString()) + ") SET precio=" + Convert.ToDouble(Globales.mp_cajaventas[3]) + ", descuento=" + Convert.ToDouble(Globales.mp_cajaventas[4]) + ", importe=" + (Convert.ToDouble(Globales.mp_cajaventas[2]) * Convert.ToDouble(Globales.mp_cajaventas[3]) - Convert.ToDouble(Globales.mp_cajaventas[2]) * Convert.ToDouble(Globales.mp_cajaventas[3]) / 100 * Convert.ToDouble(Globales.mp_cajaventas[4])) + ""
                            , "modificaplatillo");

                    // Only precio and descuento are written back to the cells. The quantity in
                    // slot 2 feeds the importe sent to the database, but the grid keeps its own
                    // cantidad.
                    dgv_articulos.Rows[m_columna].Cells["precio"].Value = function.format_double(Globales.mp_cajaventas[3]);
                    dgv_articulos.Rows[m_columna].Cells["descuento"].Value = Globales.mp_cajaventas[4];
                    // The row importe becomes quantity times price, less that amount times the
                    // discount percentage: 2 units at 50.00 with 10 percent give 100 - 10 = 90.
                    dgv_articulos.Rows[m_columna].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_columna].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_columna].Cells["precio"].Value.ToString()) - Convert.ToDouble(dgv_articulos.Rows[m_columna].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_columna].Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(dgv_articulos.Rows[m_columna].Cells["descuento"].Value.ToString())) + "");
                    t_codigo.Focus();

                    // totales runs after the cells change, so the total, discount and tax boxes
                    // include the edited row.
                    totales();
                }

                // The five shared slots are cleared so the next use of mp_cajaventas starts empty.
                for (int i = 0; i < 5; i++)
                    Globales.mp_cajaventas[i] = "";
     
                Globales.mp_ban_caja = false;
            }
        }


        /// <summary>
        /// Writes every grid row as a Producto element into productos.xml, replacing any earlier
        /// file, and then clears the grid. Each cell is read with ToString, so a null value in any
        /// column other than fecha_caducidad throws before the writer is closed.
        /// </summary>
        public void xml()
        {
            string m_codigo = "";
            string m_descripcion = "";
            string m_cantidad = "";
            string m_precioneto = "";
            string m_porcentajedescuento = "";
            string m_importe = "";
            string m_gravado = "";
            string m_preciolista = "";
            string m_fechacaducidad = "";
            string m_costopromedio = "";
            string m_ieps = "";
            string m_factorieps = "";
            string m_factorinventario = "";
           
            XmlTextWriter write;
            // GetPathRoot of the system directory gives its drive root, for example C:\ for
            // C:\Windows\system32, so the file lands at the top of that drive.
            write = new XmlTextWriter(Path.GetPathRoot(Environment.SystemDirectory + "/") + "productos.xml", System.Text.Encoding.UTF8);
            // Passing true writes standalone="yes" into the XML declaration; the following
            // settings indent child elements by two spaces.
            write.WriteStartDocument(true);
            write.Formatting = Formatting.Indented;
            write.Indentation = 2;
            write.WriteStartElement("Productos");
            foreach (DataGridViewRow m_fila in dgv_articulos.Rows)
            {
                m_codigo = m_fila.Cells["codigo"].Value.ToString();
                m_descripcion = m_fila.Cells["descripcion"].Value.ToString();
                m_cantidad = m_fila.Cells["cantidad"].Value.ToString();
                m_precioneto = m_fila.Cells["precio"].Value.ToString();
                m_porcentajedescuento = m_fila.Cells["descuento"].Value.ToString();
                m_importe = m_fila.Cells["importe"].Value.ToString();
                m_gravado = m_fila.Cells["iva"].Value.ToString();
                m_preciolista = m_fila.Cells["precio_lista"].Value.ToString();
                // fecha_caducidad is read inside a try, so a grid without that column, or a row
                // with a null value, exports an empty date instead of stopping the export.
                try
                {
                    m_fechacaducidad = m_fila.Cells["fecha_caducidad"].Value.ToString();
                }
                catch(Exception ex)
                {
                    m_fechacaducidad = "";
                }
                m_costopromedio = m_fila.Cells["costo_promedio"].Value.ToString();
                m_ieps = m_fila.Cells["ieps"].Value.ToString();
                m_factorieps = m_fila.Cells["f_ieps"].Value.ToString();
                m_factorinventario = m_fila.Cells["factor_inventario"].Value.ToString();

                // crearnodo appends this row's element to the writer while the Productos root is
                // still open.
                crearnodo(m_codigo, m_descripcion,m_cantidad,m_precioneto,m_porcentajedescuento,m_importe,m_gravado,m_preciolista,m_fechacaducidad, m_costopromedio, m_ieps, m_factorieps, m_factorinventario, write);

                m_codigo = "";
                m_descripcion = "";
                m_cantidad = "";
                m_precioneto = "";
                m_porcentajedescuento = "";
                m_importe = "";
                m_gravado = "";
                m_preciolista = "";
                m_fechacaducidad = "";
                m_costopromedio = "";
                m_ieps = "";
                m_factorieps = "";
                m_factorinventario = "";
            }
            // The file is finished only when the root is closed, the document ended and the writer
            // closed. The grid is emptied only after that, so its rows are on disk before they
            // leave the screen.
            write.WriteEndElement();
            write.WriteEndDocument();
            write.Close();
            dgv_articulos.Rows.Clear();
        }

        /// <summary>
        /// Emits one Producto element holding thirteen child elements in a fixed order, each with
        /// one value as text. WriteString escapes characters such as &lt; and &amp;, so
        /// descriptions containing them stay valid XML. The caller must have opened the parent
        /// element and must close it afterwards.
        /// </summary>
        public void crearnodo(string m_codigo, string m_descripcion, string m_cantidad, string m_precioneto, string m_porcentajedescuento, string m_importe, string m_gravado, string m_preciolista, string m_fechacaducidad, string m_costopromedio, string m_ieps, string m_factorieps, string m_factorinventario, System.Xml.XmlTextWriter write)
        {
            write.WriteStartElement("Producto");
            write.WriteStartElement("codigo");
            write.WriteString(m_codigo);
            write.WriteEndElement();
            write.WriteStartElement("descripcion");
            write.WriteString(m_descripcion);
            write.WriteEndElement();
            write.WriteStartElement("cantidad");
            write.WriteString(m_cantidad);
            write.WriteEndElement();
            write.WriteStartElement("precioneto");
            write.WriteString(m_precioneto);
            write.WriteEndElement();
            write.WriteStartElement("porcentajedescuento");
            write.WriteString(m_porcentajedescuento);
            write.WriteEndElement();
            write.WriteStartElement("importe");
            write.WriteString(m_importe);
            write.WriteEndElement();
            write.WriteStartElement("gravado");
            write.WriteString(m_gravado);
            write.WriteEndElement();
            write.WriteStartElement("preciolista");
            write.WriteString(m_preciolista);
            write.WriteEndElement();
            write.WriteStartElement("fechacaducidad");
            write.WriteString(m_fechacaducidad);
            write.WriteEndElement();
            write.WriteStartElement("costopromedio");
            write.WriteString(m_costopromedio);
            write.WriteEndElement();
            write.WriteStartElement("ieps");
            write.WriteString(m_ieps);
            write.WriteEndElement();
            write.WriteStartElement("factorieps");
            write.WriteString(m_factorieps);
            write.WriteEndElement();
            write.WriteStartElement("factorinventario");
            write.WriteString(m_factorinventario);
            write.WriteEndElement();
            write.WriteEndElement();
        }

        /// <summary>
        /// Lays out the form controls using the extra width and height handed in by pixelaje, then
        /// fills the picture boxes with the products of m_tabla_barra. The layout has two variants,
        /// chosen by how many products m_tabla_barra holds. In both, ListaFotos fixes which picture
        /// box receives which product.
        /// </summary>
        public void configuracion_pantalla(int m_resultado_ancho, int m_resultado_alto)
        {
            ToolTip m_toolTip1 = new ToolTip();
            int m_porcentaje = 0;
            int m_numero = 0;

            //MANIPULACION DE LOS COMPONENTES PARA LA RESOLUCION (SALVO EL DATAGRIDVIEW DE ARTICULOS)
            l_empresa.Width += m_resultado_ancho;
            l_propietario.Width += m_resultado_ancho;
            // More than 11 products need both rows of 11 picture boxes, so the grid is made 60
            // pixels shorter and the controls below it move up. ListaFotos then runs from pb_foto1
            // to pb_foto22, upper row first.
            if (m_tabla_barra.Rows.Count > 11)
            {
                ListaFotos =
                new[]{
                pb_foto1,pb_foto2,pb_foto3,pb_foto4,pb_foto5,pb_foto6,pb_foto7,pb_foto8,pb_foto9,pb_foto10,pb_foto11,pb_foto12,pb_foto13,pb_foto14,pb_foto15,pb_foto16,pb_foto17,pb_foto18,pb_foto19,pb_foto20,pb_foto21,pb_foto22};

                // Only the grid height absorbs the extra vertical space. The controls below it
                // shift down by the same amount, so the gaps between them stay fixed.
                dgv_articulos.Height = 140 + m_resultado_alto;
                dgv_articulos.Width = 690+m_resultado_ancho;

                gb_articulos.Location = new System.Drawing.Point(12, 231 + m_resultado_alto);
                
                b_borrar.Location = new System.Drawing.Point(425, 231 + m_resultado_alto);
                b_imprimir.Location = new System.Drawing.Point(492, 231 + m_resultado_alto);
                b_modificar.Location = new System.Drawing.Point(562, 231 + m_resultado_alto);
                b_pegar.Location = new System.Drawing.Point(634, 231 + m_resultado_alto);
                b_otros.Location = new System.Drawing.Point(704, 231 + m_resultado_alto);
                b_factura.Location = new System.Drawing.Point(773, 231 + m_resultado_alto);
                b_consultas.Location = new System.Drawing.Point(845, 231 + m_resultado_alto);

                // The search box and the total and discount fields sit below the button row, all
                // moved by the same extra height.
                gb_busqueda.Location = new System.Drawing.Point(12, 286 + m_resultado_alto);
                l_total_pagar.Location = new System.Drawing.Point(490, 300 + m_resultado_alto);
                l_descuento.Location = new System.Drawing.Point(490, 324 + m_resultado_alto);
                t_total_pagar.Location = new System.Drawing.Point(630, 300 + m_resultado_alto);
                t_descuento.Location = new System.Drawing.Point(630, 324 + m_resultado_alto);

                //MASCARA PARA EL LOGO
                pb_logotelrorex.Location = new System.Drawing.Point(715 + m_resultado_ancho, 87);

                pb_foto.Location = new System.Drawing.Point(715 + m_resultado_ancho, 87);

                // The boxes sit 69 pixels apart, matching the 69-pixel square each image is fitted
                // into. The upper row is at 354 and the lower at 423, each plus the extra height.
                pb_foto1.Location = new System.Drawing.Point(24, 354 + m_resultado_alto);
                pb_foto2.Location = new System.Drawing.Point(93, 354 + m_resultado_alto);
                pb_foto3.Location = new System.Drawing.Point(162, 354 + m_resultado_alto);
                pb_foto4.Location = new System.Drawing.Point(231, 354 + m_resultado_alto);
                pb_foto5.Location = new System.Drawing.Point(300, 354 + m_resultado_alto);
                pb_foto6.Location = new System.Drawing.Point(369, 354 + m_resultado_alto);
                pb_foto7.Location = new System.Drawing.Point(438, 354 + m_resultado_alto);
                pb_foto8.Location = new System.Drawing.Point(507, 354 + m_resultado_alto);
                pb_foto9.Location = new System.Drawing.Point(576, 354 + m_resultado_alto);
                pb_foto10.Location = new System.Drawing.Point(645, 354 + m_resultado_alto);
                pb_foto11.Location = new System.Drawing.Point(714, 354 + m_resultado_alto);

                pb_foto12.Location = new System.Drawing.Point(24, 423 + m_resultado_alto);
                pb_foto13.Location = new System.Drawing.Point(93, 423 + m_resultado_alto);
                pb_foto14.Location = new System.Drawing.Point(162, 423 + m_resultado_alto);
                pb_foto15.Location = new System.Drawing.Point(231, 423 + m_resultado_alto);
                pb_foto16.Location = new System.Drawing.Point(300, 423 + m_resultado_alto);
                pb_foto17.Location = new System.Drawing.Point(369, 423 + m_resultado_alto);
                pb_foto18.Location = new System.Drawing.Point(438, 423 + m_resultado_alto);
                pb_foto19.Location = new System.Drawing.Point(507, 423 + m_resultado_alto);
                pb_foto20.Location = new System.Drawing.Point(576, 423 + m_resultado_alto);
                pb_foto21.Location = new System.Drawing.Point(645, 423 + m_resultado_alto);
                pb_foto22.Location = new System.Drawing.Point(714, 423 + m_resultado_alto);

                //MANIPULACION DEL TECLADO NUMERICO
                b_uno.Location = new System.Drawing.Point(24, 498 + m_resultado_alto);
                b_dos.Location = new System.Drawing.Point(64, 498 + m_resultado_alto);
                b_tres.Location = new System.Drawing.Point(104, 498 + m_resultado_alto);
                b_cuatro.Location = new System.Drawing.Point(144, 498 + m_resultado_alto);
                b_cinco.Location = new System.Drawing.Point(184, 498 + m_resultado_alto);
                b_seis.Location = new System.Drawing.Point(224, 498 + m_resultado_alto);
                b_siete.Location = new System.Drawing.Point(264, 498 + m_resultado_alto);
                b_ocho.Location = new System.Drawing.Point(304, 498 + m_resultado_alto);
                b_nueve.Location = new System.Drawing.Point(344, 498 + m_resultado_alto);
                b_cero.Location = new System.Drawing.Point(384, 498 + m_resultado_alto);
                b_punto.Location = new System.Drawing.Point(424, 498 + m_resultado_alto);
                b_quitar.Location = new System.Drawing.Point(464, 498 + m_resultado_alto);
                b_limpiar.Location = new System.Drawing.Point(504, 498 + m_resultado_alto);

                //BOTON DE SALIR Y CAMPO CÓDIGO
                label2.Location = new System.Drawing.Point(588 + m_resultado_ancho, 498 + m_resultado_alto);                
                // label2 and b_salir follow both the extra width and the extra height, which keeps
                // them at the lower right.
                b_salir.Location = new System.Drawing.Point(825 + m_resultado_ancho, 449 + m_resultado_alto);
            }
            else
            {
                // With 11 or fewer products, ListaFotos starts at pb_foto12 in the lower row, so
                // the products fill that row first and the grid can be 200 pixels tall.
                ListaFotos =
                new[]{
                pb_foto12,pb_foto13,pb_foto14,pb_foto15,pb_foto16,pb_foto17,pb_foto18,pb_foto19,pb_foto20,pb_foto21,pb_foto22,pb_foto1,pb_foto2,pb_foto3,pb_foto4,pb_foto5,pb_foto6,pb_foto7,pb_foto8,pb_foto9,pb_foto10,pb_foto11};

                dgv_articulos.Height = 200 + m_resultado_alto;
                dgv_articulos.Width = 690 + m_resultado_ancho;
                
                gb_articulos.Location = new System.Drawing.Point(12, 300 + m_resultado_alto);
                
                b_borrar.Location = new System.Drawing.Point(425, 302 + m_resultado_alto);
                b_imprimir.Location = new System.Drawing.Point(492, 302 + m_resultado_alto);
                b_modificar.Location = new System.Drawing.Point(562, 302 + m_resultado_alto);
                b_pegar.Location = new System.Drawing.Point(634, 302 + m_resultado_alto);
                b_otros.Location = new System.Drawing.Point(704, 302 + m_resultado_alto);
                b_factura.Location = new System.Drawing.Point(773, 302 + m_resultado_alto);
                b_consultas.Location = new System.Drawing.Point(845, 302 + m_resultado_alto);

                // In this layout the buttons, the search box and the total fields sit 60 to 71
                // pixels lower, following the taller grid.
                gb_busqueda.Location = new System.Drawing.Point(12, 348 + m_resultado_alto);
                l_total_pagar.Location = new System.Drawing.Point(490, 360 + m_resultado_alto);
                l_descuento.Location = new System.Drawing.Point(490, 384 + m_resultado_alto);
                t_total_pagar.Location = new System.Drawing.Point(630, 360 + m_resultado_alto);
                t_descuento.Location = new System.Drawing.Point(630, 384 + m_resultado_alto);

                //MASCARA PARA EL LOGO
                pb_logotelrorex.Location = new System.Drawing.Point(715 + m_resultado_ancho, 87);

                pb_foto.Location = new System.Drawing.Point(715 + m_resultado_ancho, 87);

                // The picture boxes take the same positions in both layouts; only their order in
                // ListaFotos differs.
                pb_foto1.Location = new System.Drawing.Point(24, 354 + m_resultado_alto);
                pb_foto2.Location = new System.Drawing.Point(93, 354 + m_resultado_alto);
                pb_foto3.Location = new System.Drawing.Point(162, 354 + m_resultado_alto);
                pb_foto4.Location = new System.Drawing.Point(231, 354 + m_resultado_alto);
                pb_foto5.Location = new System.Drawing.Point(300, 354 + m_resultado_alto);
                pb_foto6.Location = new System.Drawing.Point(369, 354 + m_resultado_alto);
                pb_foto7.Location = new System.Drawing.Point(438, 354 + m_resultado_alto);
                pb_foto8.Location = new System.Drawing.Point(507, 354 + m_resultado_alto);
                pb_foto9.Location = new System.Drawing.Point(576, 354 + m_resultado_alto);
                pb_foto10.Location = new System.Drawing.Point(645, 354 + m_resultado_alto);
                pb_foto11.Location = new System.Drawing.Point(714, 354 + m_resultado_alto);

                pb_foto12.Location = new System.Drawing.Point(24, 423 + m_resultado_alto);
                pb_foto13.Location = new System.Drawing.Point(93, 423 + m_resultado_alto);
                pb_foto14.Location = new System.Drawing.Point(162, 423 + m_resultado_alto);
                pb_foto15.Location = new System.Drawing.Point(231, 423 + m_resultado_alto);
                pb_foto16.Location = new System.Drawing.Point(300, 423 + m_resultado_alto);
                pb_foto17.Location = new System.Drawing.Point(369, 423 + m_resultado_alto);
                pb_foto18.Location = new System.Drawing.Point(438, 423 + m_resultado_alto);
                pb_foto19.Location = new System.Drawing.Point(507, 423 + m_resultado_alto);
                pb_foto20.Location = new System.Drawing.Point(576, 423 + m_resultado_alto);
                pb_foto21.Location = new System.Drawing.Point(645, 423 + m_resultado_alto);
                pb_foto22.Location = new System.Drawing.Point(714, 423 + m_resultado_alto);

                //MANIPULACION DEL TECLADO NUMERICO
                b_uno.Location = new System.Drawing.Point(24, 498 + m_resultado_alto);
                b_dos.Location = new System.Drawing.Point(64, 498 + m_resultado_alto);
                b_tres.Location = new System.Drawing.Point(104, 498 + m_resultado_alto);
                b_cuatro.Location = new System.Drawing.Point(144, 498 + m_resultado_alto);
                b_cinco.Location = new System.Drawing.Point(184, 498 + m_resultado_alto);
                b_seis.Location = new System.Drawing.Point(224, 498 + m_resultado_alto);
                b_siete.Location = new System.Drawing.Point(264, 498 + m_resultado_alto);
                b_ocho.Location = new System.Drawing.Point(304, 498 + m_resultado_alto);
                b_nueve.Location = new System.Drawing.Point(344, 498 + m_resultado_alto);
                b_cero.Location = new System.Drawing.Point(384, 498 + m_resultado_alto);
                b_punto.Location = new System.Drawing.Point(424, 498 + m_resultado_alto);
                b_quitar.Location = new System.Drawing.Point(464, 498 + m_resultado_alto);
                b_limpiar.Location = new System.Drawing.Point(504, 498 + m_resultado_alto);

                //BOTON DE SALIR Y CAMPO CÓDIGO
                label2.Location = new System.Drawing.Point(588 + m_resultado_ancho, 498 + m_resultado_alto);
                b_salir.Location = new System.Drawing.Point(825 + m_resultado_ancho, 449 + m_resultado_alto);
            }

            // Each product in m_tabla_barra is looked up in the article table by code. It is given
            // the picture box at the same index in ListaFotos and the same slot in m_codigos.
            for (m_numero = 0; m_numero < m_tabla_barra.Rows.Count; m_numero++)
            {
                DataRow[] m_datos;
                m_datos = m_tabla_articulos.Select("codigo = '" + m_tabla_barra.Rows[m_numero]["codigo"].ToString().Replace("'", "''") + "'");
                if (m_datos.Length > 0)
                {
                    // m_codigos records the article code at the same index as its picture box.
                    m_codigos[m_numero] = m_datos[0]["codigo"].ToString();                    

                    // The tooltip shows code, description and price separated by two spaces, with
                    // a dollar sign before the price.
                    m_toolTip1.SetToolTip(ListaFotos[m_numero], m_datos[0]["codigo"].ToString() + "  " + m_datos[0]["descripcion"].ToString() + "  $" + m_datos[0]["precio"].ToString());
                    byte[] byteArray = null;
                    if (m_datos[0]["imagen"].ToString() != "")
                        byteArray = (byte[])m_datos[0]["imagen"];
                    if (byteArray != null)
                    {                        
                        MemoryStream m_datosfoto = new MemoryStream();
                        m_datosfoto.Write(byteArray, 0, byteArray.GetUpperBound(0) + 1);
                        ListaFotos[m_numero].Image = System.Drawing.Image.FromStream(m_datosfoto);
                        m_datosfoto.Flush();
                        m_datosfoto.Close();

                        // An image under 69 pixels on both sides is shown at its own size,
                        // centered in a 69 by 69 box.
                        if (ListaFotos[m_numero].Image.Width < 69 && ListaFotos[m_numero].Image.Height < 69)
                        {
                            ListaFotos[m_numero].Width = 69;
                            ListaFotos[m_numero].Height = 69;
                            ListaFotos[m_numero].SizeMode = PictureBoxSizeMode.CenterImage;
                        }
                        else if (ListaFotos[m_numero].Image.Width > 69 || ListaFotos[m_numero].Image.Height > 69)
                        {
                            // An image over 69 pixels on either side is scaled by an integer
                            // percentage of its longer side. For example, a 200 by 100 image gives
                            // 6900 / 200 = 34, so the box becomes 68 by 34 and the image is
                            // stretched to fill it. An image whose longer side is exactly 69
                            // matches neither branch and keeps the box size.
                            if (ListaFotos[m_numero].Image.Width >= ListaFotos[m_numero].Image.Height)
                                m_porcentaje = 6900 / ListaFotos[m_numero].Image.Width;
                            else
                                m_porcentaje = 6900 / ListaFotos[m_numero].Image.Height;
                            ListaFotos[m_numero].Width = ListaFotos[m_numero].Image.Width * m_porcentaje / 100;
                            ListaFotos[m_numero].Height = ListaFotos[m_numero].Image.Height * m_porcentaje / 100;
                            ListaFotos[m_numero].SizeMode = PictureBoxSizeMode.StretchImage;
                        }
                       
                    }
                }
                else
                    m_toolTip1.SetToolTip(ListaFotos[m_numero], "");
                    
                // Every box given a product is made visible, even when no article matched its code
                // and its tooltip is empty.
                ListaFotos[m_numero].Visible = true;
            }
        }

        /// <summary>
        /// Fits the form to the primary screen. It subtracts the form size plus a 10-pixel margin
        /// from the screen size and maximizes or resizes the form by what is left. The spare pixels
        /// are then passed on to configuracion_pantalla.
        /// </summary>
        public void pixelaje()
        {
            int m_resultado_alto = 0;
            int m_resultado_ancho = 0;

            //OBTENEMOS LA RESOLUCION DEL MONITOR
            m_pixel_alto_pantalla = Screen.PrimaryScreen.Bounds.Height;
            m_pixel_ancho_pantalla = Screen.PrimaryScreen.Bounds.Width;

            //OBTENEMOS LA RESOLUCION DEL FORM
            m_pixel_alto_form = DesktopBounds.Height;
            m_pixel_ancho_form = DesktopBounds.Width;

            //CACULAMOS EL EXCEDENTE
            m_resultado_alto = m_pixel_alto_pantalla - m_pixel_alto_form - 10;
            m_resultado_ancho = m_pixel_ancho_pantalla - m_pixel_ancho_form - 10;

            // When both spares are zero or more, the form is maximized and both spares are handed
            // on; a 1366 by 768 screen with a 960 by 600 form gives 396 and 158. When both are
            // negative, the layout gets no extra space at all.
            if (m_resultado_alto >= 0 && m_resultado_ancho >= 0)
            {
                WindowState = FormWindowState.Maximized;
                configuracion_pantalla(m_resultado_ancho, m_resultado_alto);
            }
            else if (m_resultado_alto >= 0)
            {
                // With only height to spare, the form grows by 30 pixels less than the spare and
                // the controls by 10 less; a spare of 158 gives 128 and 148.
                this.Height = this.Height + m_resultado_alto-30;
                configuracion_pantalla(0, m_resultado_alto -10);
                CenterToScreen();
            }
            else if (m_resultado_ancho >= 0)
            {
                // With only width to spare, the form and the controls both widen by the full
                // spare, and the form is recentred.
                this.Width += m_resultado_ancho;
                configuracion_pantalla(m_resultado_ancho, 0);
                CenterToScreen();
            }
            else
                configuracion_pantalla(0, 0);

            //PROGRAMA OTRAS UBICACIONES DINAMICAS
            //puntero                                                                                   
            Point m_posicionPuntero = new Point(t_lectura.Location.X, this.Height - t_lectura.Height - 40);
            // t_lectura keeps its X position and is placed its own height plus 40 pixels above the
            // form bottom, using the height set above.
            t_lectura.Location = m_posicionPuntero;
            // The m_posicionLabel field places l_peso at half of the grid's right and bottom
            // edges, shifted by 146 and 32 pixels. A grid at X 12 and 690 wide gives (12 + 690) /
            // 2 - 146 = 205.
            m_posicionLabel = new Point((dgv_articulos.Location.X + dgv_articulos.Width) / 2 - 146, (dgv_articulos.Location.Y + dgv_articulos.Height) / 2 - 32);
            l_peso.Location = m_posicionLabel;
        }

        /// <summary>
        /// Configures serialPort1 from the text settings in Globales and opens it. Any failure,
        /// such as a non-numeric baud rate or data bits value or a port that cannot be opened, is
        /// caught and shown in a message box, and the method returns without rethrowing.
        /// </summary>
        private void AbrirPuerto()
        {
            try
            {
                //Le asignamos un valor a las propiedades
                serialPort1.PortName = Globales.m_puertoserial;
                serialPort1.BaudRate = Convert.ToInt32(Globales.m_baundrate);
                serialPort1.DataBits = Convert.ToInt32(Globales.m_databits);
                
                // Parity names are matched in lower case, so "Par" and "PAR" both select Even; an
                // unknown name leaves the parity already set on the port.
                switch (Globales.m_paridad.ToLower())
                {
                    case "ninguno":
                        serialPort1.Parity = Parity.None;
                        break;
                    case "par":
                        serialPort1.Parity = Parity.Even;
                        break;
                    case "impar":
                        serialPort1.Parity = Parity.Odd;
                        break;
                    case "espacio":
                        serialPort1.Parity = Parity.Space;
                        break;
                    case "marca":
                        serialPort1.Parity = Parity.Mark;
                        break;
                    default:
                        break;
                }
                
                // "ninguno" maps to one stop bit, the same as "1"; any other text leaves the
                // current stop bits unchanged.
                switch (Globales.m_stopbits.ToLower())
                {
                    case "1":
                        serialPort1.StopBits = StopBits.One;
                        break;
                    case "1.5":
                        serialPort1.StopBits = StopBits.OnePointFive;
                        break;
                    case "2":
                        serialPort1.StopBits = StopBits.Two;
                        break;
                     case "ninguno":
                        serialPort1.StopBits = StopBits.One;
                        break;
                    default:
                        break;
                }
                //Abrimos el puerto
                serialPort1.Open();
            }
            catch (Exception ex)
            {
                // The message box caption is Globales.titulo_mensaje, and the text is the
                // exception message below an ERROR heading.
                MessageBox.Show("ERROR:\n" + ex.Message, Globales.titulo_mensaje);
            }
        }
        #endregion
    }
}
