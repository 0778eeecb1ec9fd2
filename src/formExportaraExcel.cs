/*
 * Exports either the article catalogue, optionally limited to one group, or the purchase lines
 * within a date range, into an Excel workbook. Both export paths copy the template workbook from
 * the startup folder to the root of the system drive, fill its active sheet through Excel interop,
 * save it, quit Excel and then try to show the file in Explorer. The radio buttons choose the path
 * and swap which filter group box is visible. The load handler fills the group combo and the
 * Grupos list in step, so a combo index also picks the matching group key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace TeldaLor
{
    public class formExportaraExcel : System.Windows.Forms.Form
    {
        private GroupBox gb_filtroexportar;
        private RadioButton rb_compras;
        private RadioButton rb_articulos;
        private Button b_salir;
        private Button b_exportar;
        private GroupBox gb_fechas;
        private Label label4;
        private Label label3;
        private TextBox t_fecha_final;
        private TextBox t_fecha_inicial;
        private GroupBox gb_grupos;
        private ComboBox cb_grupos;
        private Label label1;
        private List<String> Grupos = new List<String>();

        private System.ComponentModel.IContainer components = null;

        public formExportaraExcel()
        {
            InitializeComponent();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so only the newly checked
        /// button acts; this keeps one filter box visible at a time.
        /// </summary>
        private void rb_compras_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_compras.Checked)
            {
                gb_grupos.Visible = false;
                gb_fechas.Visible = true;
            }
        }

        private void rb_articulos_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_articulos.Checked)
            {
                gb_fechas.Visible = false;
                gb_grupos.Visible = true;
            }
        }

        /// <summary>
        /// The purchase export runs only when both date boxes are non-empty; otherwise the click
        /// does nothing and shows no message.
        /// </summary>
        private void b_exportar_Click(object sender, EventArgs e)
        {
            if(rb_articulos.Checked)
                exportararticulos();
            else
            {
                if (t_fecha_inicial.Text != "" && t_fecha_final.Text != "")
                {
                    exportarcompras();
                }
            }
        }

        private void exportararticulos()
        {
            DataTable table = function.inicia(@"SELECT * FROM articulos" + (cb_grupos.SelectedIndex > 0 ? " WHERE grupo = '" + Grupos[cb_grupos.SelectedIndex].Replace("'", "''") + "'" : "") + " ORDER BY descripcion", "articulos");

            // A null table stops the export before any file is touched.
            if (table == null) return;

            string LSExcel = Application.StartupPath + "\\TeldaLorA001.xlsx";
            // Without the template file nothing is written and no message is shown.
            if (File.Exists(LSExcel))
            {
                Cursor.Current = Cursors.WaitCursor;
                // GetPathRoot reduces the system directory to its drive root, e.g.
                // "C:\Windows\system32/" gives "C:\", so choosing group "Bebidas" writes
                // "C:\ListaDeArticulosBebidas.xlsx"; File.Copy below overwrites an earlier export
                // with the same name.
                string m_Path = Path.GetPathRoot(Environment.SystemDirectory + "/") + "ListaDeArticulos" + cb_grupos.Text + ".xlsx";
                File.Copy(LSExcel, m_Path, true);
                Thread.Sleep(500);
                var excel = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Open(m_Path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;

                worksheet.Cells[1, 1] = "Código";
                worksheet.Cells[1, 2] = "Descripción";
                worksheet.Cells[1, 3] = "Costo";
                worksheet.Cells[1, 4] = "Precio";
                worksheet.Cells[1, 5] = "IVA";
                worksheet.Cells[1, 6] = "IEPS";
                worksheet.Cells[1, 7] = "factor IEPS";
                worksheet.Cells[1, 8] = "Unidad";
                worksheet.Cells[1, 9] = "Utilidad";
                worksheet.Cells[1, 10] = "ClaveProductoSat";
                worksheet.Cells[1, 11] = "ClaveUnidadSat";


                // Excel cells are 1-based; row 1 holds the headers, so data starts at row 2.
                int i = 2;

                foreach (DataRow item in table.Rows)
                {
                    worksheet.Cells[i, 1] = item["codigo"].ToString();
                    worksheet.Cells[i, 2] = item["descripcion"].ToString();
                    // An empty cost becomes "0.000"; otherwise it is written as text with three
                    // decimals, e.g. 12.5 becomes "12.500". Price and IEPS follow the same rule
                    // with two decimals.
                    worksheet.Cells[i, 3] = item["costo"].ToString() != "" ? Convert.ToDouble(item["costo"].ToString()).ToString("####0.000") : "0.000";
                    worksheet.Cells[i, 4] = item["precio"].ToString() != "" ? Convert.ToDouble(item["precio"].ToString()).ToString("####0.00") : "0.00";
                    // Only the text "True" marks the article as taxed ("Si"); any other value
                    // leaves the cell blank.
                    worksheet.Cells[i, 5] = item["gravado"].ToString() == "True" ? "Si" : "";
                    worksheet.Cells[i, 6] = item["ieps"].ToString() != "" ? Convert.ToDouble(item["ieps"].ToString()).ToString("####0.00") : "0.00";
                    worksheet.Cells[i, 7] = item["factorieps"].ToString();
                    worksheet.Cells[i, 8] = item["unidad"].ToString();
                    worksheet.Cells[i, 9] = item["porcentaje"].ToString();
                    worksheet.Cells[i, 10] = item["claveproductosat"].ToString();
                    worksheet.Cells[i, 11] = item["claveunidadsat"].ToString();
                    i++;
                }

                Thread.Sleep(1000);

                excel.Visible = false;
                excel.UserControl = true;
                // The workbook is saved and closed before Quit, so the file on disk is complete
                // when Explorer is started.
                workbook.Save();
                ((Microsoft.Office.Interop.Excel._Workbook)excel.ActiveWorkbook).Close(true, m_Path, System.Type.Missing);
                excel.Quit();
                excel = null;

                Cursor.Current = Cursors.Default;
                // "/select," makes Explorer open the folder with the exported file highlighted.
                Process p = new Process();
                p.StartInfo.FileName = "explorer.exe";
                p.StartInfo.Arguments = @"/select, " + m_Path;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                // explorer.exe is there only on Windows; elsewhere the file is left where it is.
                try { p.Start(); } catch (Exception) { }
            }
        }

        private void exportarcompras()
        {
            // importe is quantity times price less the discount percentage, e.g. 2 × 50 with 10%
            // discount gives 100 − 10 = 90; lines with quantity 0 or less get '0'. Ordering by
            // folio and line id keeps each purchase's lines together, which the subtotal loop
            // below depends on.
            DataTable table = function.inicia(@"SELECT compart.*, compras.clave, compras.fecha FROM (SELECT compraarticulos.id, compraarticulos.folio, compraarticulos.codigo, compraarticulos.descripcion, compraarticulos.cantidad, compraarticulos.precio, compraarticulos.descuento, IIF(compraarticulos.cantidad > 0, (compraarticulos.cantidad * compraarticulos.precio) - (((compraarticulos.cantidad * compraarticulos.precio) / 100) * compraarticulos.descuento), '0') AS importe, IIF(compraarticulos.gravado = true, 'Si', 'No') As gravado, compraarticulos.fechacaducidad, compraarticulos.ieps, articulos.factorieps FROM compraarticulos INNER JOIN articulos ON (compraarticulos.codigo=articulos.codigo)) AS compart INNER JOIN  compras ON(compras.folio = compart.folio) WHERE compras.fecha BETWEEN  #" + function.fecha_normal(t_fecha_inicial.Text) + "# AND #" + function.fecha_normal(t_fecha_final.Text) + "# ORDER BY compras.folio, compart.id", "articulos");
            // Supplier table used to turn each purchase's clave into a name.
            DataTable table2 = function.inicia(@"SELECT nombre, clave from proveedores", "proveedores");

            if (table == null) return;

            DataRow[] row;
            string LSExcel = Application.StartupPath + "\\TeldaLorA001.xlsx";
            if (File.Exists(LSExcel))
            {
                Cursor.Current = Cursors.WaitCursor;
                // Fixed file name, so each purchase export replaces the previous one.
                string m_Path = Path.GetPathRoot(Environment.SystemDirectory + "/") + "Compras.xlsx";
                File.Copy(LSExcel, m_Path, true);
                Thread.Sleep(500);
                var excel = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Open(m_Path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;

                worksheet.Cells[1, 1] = "Folio";
                worksheet.Cells[1, 2] = "Fecha";
                worksheet.Cells[1, 3] = "Proveedor";
                worksheet.Cells[1, 4] = "Descripción";
                worksheet.Cells[1, 5] = "Cantidad";
                worksheet.Cells[1, 6] = "Costo";
                worksheet.Cells[1, 7] = "Importe";

                int i = 2;
                double base1 = 0;
                double iva1 = 0;
                double costosiniva = 0;
                double costosconivaunitario = 0;
                double costototalsiniva = 0;
                // Holds the folio of the previous row; a change means the previous purchase is
                // complete and its totals must be written.
                string folioanterior = "";
                foreach (DataRow item in table.Rows)
                {

                    // Skipped for the first row, where no purchase is open yet. The totals block
                    // takes three rows plus one blank row before the next purchase starts.
                    if(folioanterior != "" && folioanterior != item["folio"].ToString())
                    {
                        worksheet.Cells[i, 6] = "Subtotal:";
                        worksheet.Cells[i, 7] = function.format_double(costototalsiniva.ToString());
                        i++;
                        worksheet.Cells[i, 6] = "IVA:";
                        worksheet.Cells[i, 7] = function.format_double(iva1.ToString());
                        i++;
                        worksheet.Cells[i, 6] = "Total:";
                        worksheet.Cells[i, 7] = function.format_double((costototalsiniva + iva1).ToString());
                        i++;
                        i++;
                        // Only the per-purchase sums are reset; the unit-cost variables are
                        // recomputed for each taxed line.
                        iva1 = costototalsiniva = 0;
                    }

                    worksheet.Cells[i, 1] = item["folio"].ToString();
                    worksheet.Cells[i, 2] = item["fecha"].ToString();

                    // The clave is placed in the filter without quotes; when no supplier matches,
                    // the supplier cell stays empty.
                    row = table2.Select("clave = " + item["clave"].ToString());
                    if (row.Length > 0)
                        worksheet.Cells[i, 3] = row[0]["nombre"].ToString();

                    worksheet.Cells[i, 4] = item["descripcion"].ToString();
                    worksheet.Cells[i, 5] = item["cantidad"].ToString();
                    // Price is written as a number, while importe goes through
                    // function.format_double.
                    worksheet.Cells[i, 6] = Convert.ToDouble(item["precio"].ToString());
                    worksheet.Cells[i, 7] = function.format_double(item["importe"].ToString());

                    // An empty importe adds 0 to the purchase subtotal.
                    costototalsiniva += Convert.ToDouble(item["importe"].ToString() != "" ? function.format_double(item["importe"].ToString()) : "0");

                    // Taxed lines with IEPS: the unit cost is importe / cantidad. Factor "T"
                    // applies IEPS as a percentage (unit 100, IEPS 8 → 108); factor "C" adds it as
                    // an amount (100 + 3 → 103). IVA is then taken on that amount: with mp_iva 16
                    // and quantity 2, 2 × 108 × 0.16 = 34.56. For any other factor,
                    // costosconivaunitario keeps the previous line's value.
                    if (item["gravado"].ToString() == "Si" && Convert.ToDouble(item["ieps"].ToString()) > 0)
                    {
                        costosiniva = Convert.ToDouble(item["importe"].ToString()) / Convert.ToDouble(item["cantidad"].ToString()); //precio sin iva
                        if (item["factorieps"].ToString() == "T")
                        {
                            base1 = (100.0 + Convert.ToDouble(item["ieps"].ToString())) / 100;
                            costosconivaunitario = costosiniva * base1;
                        }
                        else if (item["factorieps"].ToString() == "C")
                        {
                            base1 = Convert.ToDouble(item["ieps"].ToString());
                            costosconivaunitario = costosiniva + base1;
                        }

                        iva1 += Convert.ToDouble(item["cantidad"].ToString()) * (costosconivaunitario * (Convert.ToDouble(Globales.mp_iva) / 100));
                    }
                    else if (item["gravado"].ToString() == "Si")
                    {
                        costosiniva = Convert.ToDouble(item["importe"].ToString()) / Convert.ToDouble(item["cantidad"].ToString()); //precio sin iva
                        base1 = (100.0 + Convert.ToDouble(Globales.mp_iva)) / 100;
                        costosconivaunitario = costosiniva;
                        iva1 += Convert.ToDouble(item["cantidad"].ToString()) * costosconivaunitario * (Convert.ToDouble(Globales.mp_iva) / 100);
                    }

                    i++;
                    folioanterior = item["folio"].ToString();
                }

                // Writes the totals for the last purchase, which the loop never closes; this is
                // skipped when the query returned no rows.
                if (table.Rows.Count > 0)
                {
                    worksheet.Cells[i, 6] = "Subtotal:";
                    worksheet.Cells[i, 7] = function.format_double(costototalsiniva.ToString());
                    i++;
                    worksheet.Cells[i, 6] = "IVA:";
                    worksheet.Cells[i, 7] = function.format_double(iva1.ToString());
                    i++;
                    worksheet.Cells[i, 6] = "Total:";
                    worksheet.Cells[i, 7] = function.format_double((costototalsiniva + iva1).ToString());
                }

                Thread.Sleep(1000);

                excel.Visible = false;
                excel.UserControl = true;
                workbook.Save();
                ((Microsoft.Office.Interop.Excel._Workbook)excel.ActiveWorkbook).Close(true, m_Path, System.Type.Missing);
                excel.Quit();
                excel = null;

                Cursor.Current = Cursors.Default;
                Process p = new Process();
                p.StartInfo.FileName = "explorer.exe";
                p.StartInfo.Arguments = @"/select, " + m_Path;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                // explorer.exe is there only on Windows; elsewhere the file is left where it is.
                try { p.Start(); } catch (Exception) { }
            }
        }

        /// <summary>
        /// An invalid date is cleared and focus is kept in the box; an empty box is allowed to lose
        /// focus.
        /// </summary>
        private void t_fecha_inicial_Leave(object sender, EventArgs e)
        {
            if (!function.IsDate(t_fecha_inicial.Text) && t_fecha_inicial.Text != "")
            {
                t_fecha_inicial.Text = "";
                t_fecha_inicial.Focus();
            }
        }

        private void t_fecha_final_Leave(object sender, EventArgs e)
        {
            if (!function.IsDate(t_fecha_final.Text) && t_fecha_final.Text != "")
            {
                t_fecha_final.Text = "";
                t_fecha_final.Focus();
            }
        }

        /// <summary>
        /// Enter replaces the text with the result of function.fechacorta and moves on to the final
        /// date, which in turn moves on to the export button.
        /// </summary>
        private void t_fecha_inicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)Keys.Enter == e.KeyChar)
            {
                t_fecha_inicial.Text = function.fechacorta(t_fecha_inicial.Text);
                t_fecha_final.Focus();
            }
        }

        private void t_fecha_final_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)Keys.Enter == e.KeyChar)
            {
                t_fecha_final.Text = function.fechacorta(t_fecha_final.Text);
                b_exportar.Focus();
            }
        }

        private void formExportaraExcel_Load(object sender, EventArgs e)
        {
            DataTable table = function.inicia("SELECT grupo, descripcion FROM grupos ORDER BY descripcion", "grupos");
            Grupos.Add("0");
            cb_grupos.Items.Add("TODOS");
            foreach (DataRow item in table.Rows)
            {
                cb_grupos.Items.Add(item["descripcion"].ToString());
                Grupos.Add(item["grupo"].ToString());
            }
            cb_grupos.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// gb_fechas and gb_grupos share the same location and size and are toggled by the radio
        /// buttons; rb_articulos starts checked, so only the group box is visible at first. b_salir
        /// is the CancelButton, so Esc also closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_filtroexportar = new System.Windows.Forms.GroupBox();
            this.rb_compras = new System.Windows.Forms.RadioButton();
            this.rb_articulos = new System.Windows.Forms.RadioButton();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_exportar = new System.Windows.Forms.Button();
            this.gb_fechas = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.t_fecha_final = new System.Windows.Forms.TextBox();
            this.t_fecha_inicial = new System.Windows.Forms.TextBox();
            this.gb_grupos = new System.Windows.Forms.GroupBox();
            this.cb_grupos = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_filtroexportar.SuspendLayout();
            this.gb_fechas.SuspendLayout();
            this.gb_grupos.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_filtroexportar
            // 
            this.gb_filtroexportar.Controls.Add(this.rb_compras);
            this.gb_filtroexportar.Controls.Add(this.rb_articulos);
            this.gb_filtroexportar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_filtroexportar.Location = new System.Drawing.Point(12, 36);
            this.gb_filtroexportar.Name = "gb_filtroexportar";
            this.gb_filtroexportar.Size = new System.Drawing.Size(420, 58);
            this.gb_filtroexportar.TabIndex = 0;
            this.gb_filtroexportar.TabStop = false;
            this.gb_filtroexportar.Text = "Exportar datos de:";
            // 
            // rb_compras
            // 
            this.rb_compras.AutoSize = true;
            this.rb_compras.Location = new System.Drawing.Point(243, 24);
            this.rb_compras.Name = "rb_compras";
            this.rb_compras.Size = new System.Drawing.Size(82, 21);
            this.rb_compras.TabIndex = 4;
            this.rb_compras.Text = "Compras";
            this.rb_compras.UseVisualStyleBackColor = true;
            this.rb_compras.CheckedChanged += new System.EventHandler(this.rb_compras_CheckedChanged);
            // 
            // rb_articulos
            // 
            this.rb_articulos.AutoSize = true;
            this.rb_articulos.Checked = true;
            this.rb_articulos.Location = new System.Drawing.Point(80, 24);
            this.rb_articulos.Name = "rb_articulos";
            this.rb_articulos.Size = new System.Drawing.Size(80, 21);
            this.rb_articulos.TabIndex = 2;
            this.rb_articulos.TabStop = true;
            this.rb_articulos.Text = "Artículos";
            this.rb_articulos.UseVisualStyleBackColor = true;
            this.rb_articulos.CheckedChanged += new System.EventHandler(this.rb_articulos_CheckedChanged);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(255, 228);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(105, 21);
            this.b_salir.TabIndex = 52;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_exportar
            // 
            this.b_exportar.Location = new System.Drawing.Point(71, 228);
            this.b_exportar.Name = "b_exportar";
            this.b_exportar.Size = new System.Drawing.Size(95, 21);
            this.b_exportar.TabIndex = 50;
            this.b_exportar.Text = "Exportar";
            this.b_exportar.UseVisualStyleBackColor = true;
            this.b_exportar.Click += new System.EventHandler(this.b_exportar_Click);
            // 
            // gb_fechas
            // 
            this.gb_fechas.Controls.Add(this.label4);
            this.gb_fechas.Controls.Add(this.label3);
            this.gb_fechas.Controls.Add(this.t_fecha_final);
            this.gb_fechas.Controls.Add(this.t_fecha_inicial);
            this.gb_fechas.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_fechas.Location = new System.Drawing.Point(12, 119);
            this.gb_fechas.Name = "gb_fechas";
            this.gb_fechas.Size = new System.Drawing.Size(420, 69);
            this.gb_fechas.TabIndex = 10;
            this.gb_fechas.TabStop = false;
            this.gb_fechas.Text = "Periodo";
            this.gb_fechas.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(216, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "a la fecha";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(24, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "De la fecha";
            // 
            // t_fecha_final
            // 
            this.t_fecha_final.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fecha_final.Location = new System.Drawing.Point(290, 29);
            this.t_fecha_final.Name = "t_fecha_final";
            this.t_fecha_final.Size = new System.Drawing.Size(100, 23);
            this.t_fecha_final.TabIndex = 14;
            this.t_fecha_final.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_final_KeyPress);
            this.t_fecha_final.Leave += new System.EventHandler(this.t_fecha_final_Leave);
            // 
            // t_fecha_inicial
            // 
            this.t_fecha_inicial.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fecha_inicial.Location = new System.Drawing.Point(110, 29);
            this.t_fecha_inicial.Name = "t_fecha_inicial";
            this.t_fecha_inicial.Size = new System.Drawing.Size(100, 23);
            this.t_fecha_inicial.TabIndex = 12;
            this.t_fecha_inicial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_inicial_KeyPress);
            this.t_fecha_inicial.Leave += new System.EventHandler(this.t_fecha_inicial_Leave);
            // 
            // gb_grupos
            // 
            this.gb_grupos.Controls.Add(this.cb_grupos);
            this.gb_grupos.Controls.Add(this.label1);
            this.gb_grupos.Location = new System.Drawing.Point(12, 119);
            this.gb_grupos.Name = "gb_grupos";
            this.gb_grupos.Size = new System.Drawing.Size(420, 69);
            this.gb_grupos.TabIndex = 53;
            this.gb_grupos.TabStop = false;
            this.gb_grupos.Text = "Seleccione el grupo";
            // 
            // cb_grupos
            // 
            this.cb_grupos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_grupos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_grupos.FormattingEnabled = true;
            this.cb_grupos.Location = new System.Drawing.Point(80, 24);
            this.cb_grupos.Name = "cb_grupos";
            this.cb_grupos.Size = new System.Drawing.Size(310, 24);
            this.cb_grupos.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Grupo";
            // 
            // formExportaraExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(444, 261);
            this.ControlBox = false;
            this.Controls.Add(this.gb_grupos);
            this.Controls.Add(this.gb_fechas);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_exportar);
            this.Controls.Add(this.gb_filtroexportar);
            this.Name = "formExportaraExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exportar datos a excel";
            this.Load += new System.EventHandler(this.formExportaraExcel_Load);
            this.gb_filtroexportar.ResumeLayout(false);
            this.gb_filtroexportar.PerformLayout();
            this.gb_fechas.ResumeLayout(false);
            this.gb_fechas.PerformLayout();
            this.gb_grupos.ResumeLayout(false);
            this.gb_grupos.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
