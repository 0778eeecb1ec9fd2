/*
 * Shows monthly sales totals as a column chart, for one year or for two years side by side. On
 * load, the form fits itself to the primary screen, fills both year lists with ten years counting
 * back from the year of Globales.mp_fecha, and picks the first chart type. Picking the comparative
 * type shows the second year list. The update button runs crear_grafica, which queries caja for
 * each year, adds up importe by month and builds a new chart each time. Whether a second year is
 * queried and drawn depends only on whether cb_anio2 is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public class formGraficasVentas : Form
    {
        /// <summary>
        /// Replaced on every refresh; crear_grafica disposes the previous instance before building
        /// a new one.
        /// </summary>
        System.Windows.Forms.DataVisualization.Charting.Chart grafica;

        /// <summary>
        /// Rows with mes and importe for the first year; m_ventas2 is reloaded only while the
        /// second year list is visible.
        /// </summary>
        DataTable m_ventas1;
        DataTable m_ventas2;
        Label label1;
        Label label2;
        ComboBox cb_anio1;
        ComboBox cb_anio2;
        Button b_actualizar;
        Button b_salir;
        Label label3;
        ComboBox cb_tipo;
        String m_titulo = "";
        public int m_pixel_alto_pantalla = 0;
        public int m_pixel_ancho_pantalla = 0;
        public int m_pixel_alto_form = 0;
        public int m_pixel_ancho_form = 0;
        /// <summary>
        /// Extra pixels added to the chart's base size of 968 by 377. When the form does not fit on
        /// the screen, the width extra becomes 968 and the height extra stays 0, giving a chart of
        /// 1936 by 377.
        /// </summary>
        public int m_ancho_tabla = 0;
        public int m_alto_tabla = 0;

        private System.ComponentModel.IContainer components = null;

        public formGraficasVentas()
        {
            InitializeComponent();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// DesktopBounds is read before the window is maximized, so x and y hold the free space
        /// around the normal-size form. Example: a 1920x1080 screen and a 1008x514 form give y =
        /// 556 and x = 902. The chart then becomes 1890 by 933, and the buttons move 451 right and
        /// 556 down.
        /// </summary>
        private void formGraficasVentas_Load(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;

            m_pixel_alto_pantalla = Screen.PrimaryScreen.Bounds.Height;
            m_pixel_ancho_pantalla = Screen.PrimaryScreen.Bounds.Width;
            m_pixel_alto_form = DesktopBounds.Height;
            m_pixel_ancho_form = DesktopBounds.Width;
            y = m_pixel_alto_pantalla - m_pixel_alto_form - 10;
            x = m_pixel_ancho_pantalla - m_pixel_ancho_form - 10;

            if (x >= 0)
            {
                WindowState = FormWindowState.Maximized;
                m_ancho_tabla = x + 20;
                m_alto_tabla = y;
                b_actualizar.Location = new Point(331 + (x / 2), 425 + y);
                b_salir.Location = new Point(570 + (x / 2), 425 + y);
            }
            else
            {
                m_ancho_tabla = 968;
                y = 377;
            }

            // Any date conversion failure is swallowed here, which can leave the year lists, and
            // cb_tipo, without a selection.
            try
            {
                for( int i = 0; i < 10; ++i )
                {
                    // With year Y this adds Y, Y-1 … Y-9 in that order, so index 0 is the newest
                    // year.
                    cb_anio1.Items.Add((Convert.ToInt16(Convert.ToDateTime(Globales.mp_fecha).ToString("yyyy")) - i).ToString());
                    cb_anio2.Items.Add((Convert.ToInt16(Convert.ToDateTime(Globales.mp_fecha).ToString("yyyy")) - i).ToString());
                }
                cb_anio1.SelectedIndex = 0;
                cb_anio2.SelectedIndex = 0;
                // This fires cb_tipo_SelectedIndexChanged, which hides the second year for the
                // first chart type.
                cb_tipo.SelectedIndex = 0;
            }
            catch (System.Exception)
            {
            }
        }

        void crear_grafica()
        {
            string[] meses = {"Ene", "Feb", "Mar", "Abr", "May", "Jun", "Jul", "Ago", "Sep", "Oct", "Nov", "Dic"};
            double total1 = 0.0, total2 = 0.0;
            double total_total1 = 0.0, total_total2 = 0.0;
            int anio1 = 0, anio2 = 0;

            // Disposing the old chart removes it from the form, so a refresh replaces the chart
            // instead of stacking a new one on top.
            if (grafica != null)
                grafica.Dispose();

            grafica = new System.Windows.Forms.DataVisualization.Charting.Chart();

            // If parsing fails, anio1 stays 0 and the query matches no year, so every bar is zero.
            int.TryParse(cb_anio1.Text, out anio1);
            // Each row's importe is quantity times price, reduced by descuento percent when that
            // is positive. For example, 2 units at 100 with a discount of 10 give 180.
            m_ventas1 = function.inicia("SELECT MONTH(fecha) AS mes, iif(descuento > 0, (cantidad * (caja.precio - (caja.precio * (caja.descuento / 100)))), (cantidad*precio)) AS importe FROM caja WHERE YEAR(fecha)=" + anio1, "ventas1");

            if (cb_anio2.Visible)
            {
                int.TryParse(cb_anio2.Text, out anio2);
                m_ventas2 = function.inicia("SELECT MONTH(fecha) AS mes, iif(descuento > 0, (cantidad*(caja.precio - (caja.precio * (caja.descuento / 100)))), (cantidad*precio)) AS importe FROM caja WHERE YEAR(fecha)=" + anio2, "ventas2");
            }

            grafica.Size = new Size(968 + m_ancho_tabla, 377 + m_alto_tabla);
            grafica.Location = new Point(12, 50);
            grafica.BackColor = Color.Gainsboro;
            grafica.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            grafica.BackSecondaryColor = Color.White;

            System.Windows.Forms.DataVisualization.Charting.ChartArea area1;
            area1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea("area");

            area1.AxisX.TitleAlignment = StringAlignment.Near;
            area1.AxisX.TitleFont = new Font("Arial", 10, FontStyle.Regular);

            grafica.ChartAreas.Add(area1);

            // A line width of 0 hides the gridlines.
            grafica.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
            grafica.ChartAreas[0].AxisY.MajorGrid.LineWidth = 0;

            // Crea las series expecificas para cada grafico
            System.Windows.Forms.DataVisualization.Charting.Series serie1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series serie2 = new System.Windows.Forms.DataVisualization.Charting.Series();

            DataRow[] dr_ventas1 = null;
            DataRow[] dr_ventas2 = null;

            // Agrega los puntos en cada serie
            for (int i = 0; i < 12; ++i) // 12 meses
            {
                // Filters in memory by month number. A month with no sales yields an empty array
                // and a total of 0, so each series gets exactly 12 points and Points[i] below
                // always matches month i+1.
                dr_ventas1 = m_ventas1.Select("mes = " + (i + 1));
                total1 = 0.0;
                if (cb_anio2.Visible)
                {
                    dr_ventas2 = m_ventas2.Select("mes = " + (i + 1));
                    total2 = 0.0;
                }

                for (int x = 0; x < dr_ventas1.Length; x++)
                {
                    // A DBNull importe turns into an empty string and is skipped.
                    if (dr_ventas1[x]["importe"].ToString() != "")
                    {
                        total1 += Convert.ToDouble(dr_ventas1[x]["importe"].ToString());
                        // total_total1 keeps adding across all 12 months and becomes the yearly
                        // sum shown in the legend.
                        total_total1 += Convert.ToDouble(dr_ventas1[x]["importe"].ToString());
                    }
                }

                if (cb_anio2.Visible)
                {
                    for (int x = 0; x < dr_ventas2.Length; x++)
                    {
                        if (dr_ventas2[x]["importe"].ToString() != "")
                        {
                            total2 += Convert.ToDouble(dr_ventas2[x]["importe"].ToString());
                            total_total2 += Convert.ToDouble(dr_ventas2[x]["importe"].ToString());
                        }
                    }
                }

                serie1.Points.Add(new double[] { total1 });
                serie1.Points[i].AxisLabel = ""; // para evitar que aparezcan rayas los valores strings aunque es vacio " "
                // The format has no thousands separator, so 1234.5 shows as 1234.50.
                serie1.Points[i].Label = meses[i] + "\n$" + Convert.ToDouble(total1).ToString("####0.00");

                if (cb_anio2.Visible)
                {
                    serie2.Points.Add(new double[] { total2 });
                    serie2.Points[i].AxisLabel = " ";
                    serie2.Points[i].Label = meses[i] + "\n$" + Convert.ToDouble(total2).ToString("####0.00");
                }
            }

            // This compares against the exact item text set in InitializeComponent; changing
            // either string sends every choice to the comparative title.
            if (cb_tipo.Text == "De ventas anual")
            {
                m_titulo = "Gráfica de ventas anual";
            }else
            {
                m_titulo = "Gráfica comparativa de ventas anuales " + cb_anio1.Text + "-" + cb_anio2.Text;
            }

            // Converts Globales.mp_fecha again, outside any try, so an unreadable date throws
            // here.
            area1.AxisX.Title = m_titulo + "\nFecha. " + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "\nFuente: TeldaLor";

            serie1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            serie1.Color = Color.FromArgb(30, 47, 96);
            if (cb_anio2.Visible)
            {
                serie2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                serie2.Color = Color.FromArgb(255, 225, 128);
            }

            serie1["DrawingStyle"] = "LightToDark";
            if (cb_anio2.Visible)
            {
                serie2["DrawingStyle"] = "LightToDark";
            }

            grafica.Legends.Add("Etiquetas");
            grafica.Series.Add(serie1);
            serie1.LegendText = "Año " + cb_anio1.Text + " $" + Convert.ToDouble(total_total1).ToString("####0.00");
            if (cb_anio2.Visible)
            {
                grafica.Series.Add(serie2);
                serie2.LegendText = "Año " + cb_anio2.Text + " $" + Convert.ToDouble(total_total2).ToString("####0.00");
            }

            grafica.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            grafica.BorderSkin.BorderColor = Color.Gray;
            grafica.BorderSkin.BorderWidth = 1;

            // The chart is added last, after all series and styling are in place.
            this.Controls.AddRange(new System.Windows.Forms.Control[] { grafica });
        }

        private void b_actualizar_Click(object sender, EventArgs e)
        {
            crear_grafica();
        }

        /// <summary>
        /// This visibility is the only switch crear_grafica uses to decide whether to query, sum
        /// and draw the second year.
        /// </summary>
        private void cb_tipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_tipo.Text == "De ventas anual")
            {
                label2.Visible = false;
                cb_anio2.Visible = false;
            }else
            {
                label2.Visible = true;
                cb_anio2.Visible = true;
            }
        }

        private void cb_anio2_SelectedIndexChanged(object sender, EventArgs e)
        {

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
        /// Builds the selector row and the two buttons; label2 and cb_anio2 start hidden, and no
        /// chart exists until the update button is pressed.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_anio1 = new System.Windows.Forms.ComboBox();
            this.cb_anio2 = new System.Windows.Forms.ComboBox();
            this.b_actualizar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_tipo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(387, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Año";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(590, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Año";
            this.label2.Visible = false;
            // 
            // cb_anio1
            // 
            this.cb_anio1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_anio1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_anio1.FormattingEnabled = true;
            this.cb_anio1.Location = new System.Drawing.Point(426, 12);
            this.cb_anio1.Name = "cb_anio1";
            this.cb_anio1.Size = new System.Drawing.Size(121, 24);
            this.cb_anio1.TabIndex = 3;
            // 
            // cb_anio2
            // 
            this.cb_anio2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_anio2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_anio2.FormattingEnabled = true;
            this.cb_anio2.Location = new System.Drawing.Point(629, 12);
            this.cb_anio2.Name = "cb_anio2";
            this.cb_anio2.Size = new System.Drawing.Size(121, 24);
            this.cb_anio2.TabIndex = 4;
            this.cb_anio2.Visible = false;
            this.cb_anio2.SelectedIndexChanged += new System.EventHandler(this.cb_anio2_SelectedIndexChanged);
            // 
            // b_actualizar
            // 
            this.b_actualizar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_actualizar.Location = new System.Drawing.Point(331, 434);
            this.b_actualizar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_actualizar.Name = "b_actualizar";
            this.b_actualizar.Size = new System.Drawing.Size(87, 31);
            this.b_actualizar.TabIndex = 24;
            this.b_actualizar.Text = "&Actualizar";
            this.b_actualizar.UseVisualStyleBackColor = true;
            this.b_actualizar.Click += new System.EventHandler(this.b_actualizar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(570, 434);
            this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(87, 31);
            this.b_salir.TabIndex = 25;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 16);
            this.label3.TabIndex = 26;
            this.label3.Text = "Gráfica";
            // 
            // cb_tipo
            // 
            this.cb_tipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tipo.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_tipo.FormattingEnabled = true;
            this.cb_tipo.Items.AddRange(new object[] {
            "De ventas anual",
            "Comparativa de ventas anual"});
            this.cb_tipo.Location = new System.Drawing.Point(72, 12);
            this.cb_tipo.Name = "cb_tipo";
            this.cb_tipo.Size = new System.Drawing.Size(296, 24);
            this.cb_tipo.TabIndex = 27;
            this.cb_tipo.SelectedIndexChanged += new System.EventHandler(this.cb_tipo_SelectedIndexChanged);
            // 
            // formGraficasVentas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(992, 475);
            this.ControlBox = false;
            this.Controls.Add(this.cb_tipo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_actualizar);
            this.Controls.Add(this.cb_anio2);
            this.Controls.Add(this.cb_anio1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "formGraficasVentas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gráfica de ventas";
            this.Load += new System.EventHandler(this.formGraficasVentas_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
