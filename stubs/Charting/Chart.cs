// Stand-in for the Chart control of System.Windows.Forms.DataVisualization.Charting (the Microsoft
// Chart control). Mono's assembly of that name is an empty shell whose Chart throws
// NotImplementedException, so the program compiles this instead. Written from its one caller,
// formGraficasVentas.crear_grafica: a Control that draws itself in OnPaint — the background
// (plain or TopBottom gradient), the border skin, the first chart area with its Y scale, each
// series' points as columns (side by side when several series) or as a line, the points' labels
// over them, the axis labels under the X axis, the X axis title, and, when a legend was added,
// a legend box with each series' colour and LegendText.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Draws the whole chart again on each paint: the background, the border skin, the legend, then
    /// the first chart area with its scale, columns, lines and labels, each step drawing inside the
    /// rectangle the previous step left.
    /// </summary>
    public class Chart : Control
    {
        static readonly Color[] Palette =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105)
        };

        GradientStyle backGradientStyle = GradientStyle.None;
        Color backSecondaryColor = Color.Empty;

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Legends = new LegendCollection(this);
            BorderSkin = new BorderSkin();
            BorderSkin.Owner = this;
        }

        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public LegendCollection Legends { get; private set; }
        public BorderSkin BorderSkin { get; private set; }

        /// <summary>TopBottom fills the background from BackColor at the top to BackSecondaryColor at the bottom.</summary>
        public GradientStyle BackGradientStyle
        {
            get { return backGradientStyle; }
            set { backGradientStyle = value; Invalidate(); }
        }

        public Color BackSecondaryColor
        {
            get { return backSecondaryColor; }
            set { backSecondaryColor = value; Invalidate(); }
        }

        /// <summary>Repaints the chart an element belongs to, if it belongs to one yet.</summary>
        internal static void Changed(Chart chart)
        {
            if (chart != null && !chart.IsDisposed)
                chart.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            Rectangle bounds = ClientRectangle;
            if (bounds.Width < 4 || bounds.Height < 4)
                return;

            PaintBackground(g, bounds);
            Rectangle inner = PaintBorderSkin(g, bounds);
            inner.Inflate(-6, -6);

            if (Legends.items.Count > 0 && Series.items.Count > 0)
                inner = PaintLegend(g, inner);

            // Only the first chart area is drawn, whereas the real control lays out and draws
            // every area in ChartAreas.
            if (ChartAreas.items.Count > 0)
                PaintArea(g, ChartAreas.items[0], inner);
        }

        void PaintBackground(Graphics g, Rectangle bounds)
        {
            // Only TopBottom gives a gradient here. The real control also draws LeftRight, Center,
            // the diagonal styles and its other GradientStyle values, which this stub fills with
            // plain BackColor.
            if (backGradientStyle == GradientStyle.TopBottom && !backSecondaryColor.IsEmpty)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(
                    new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height + 1),
                    BackColor, backSecondaryColor, LinearGradientMode.Vertical))
                    g.FillRectangle(brush, bounds);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, bounds);
            }
        }

        /// <summary>Draws the frame and returns the rectangle inside it.</summary>
        Rectangle PaintBorderSkin(Graphics g, Rectangle bounds)
        {
            // Any skin style other than Emboss draws no frame here, whereas the real control draws
            // its other BorderSkinStyle values as well, such as Raised, Sunken and the frame
            // styles.
            if (BorderSkin.SkinStyle != BorderSkinStyle.Emboss)
                return bounds;

            // Emboss: a raised bevel round the edge, then a line of BorderColor just inside it.
            Rectangle r = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            using (Pen light = new Pen(Color.White, 2))
            using (Pen dark = new Pen(Color.FromArgb(120, 120, 120), 2))
            {
                g.DrawLine(light, r.Left + 1, r.Top + 1, r.Right - 1, r.Top + 1);
                g.DrawLine(light, r.Left + 1, r.Top + 1, r.Left + 1, r.Bottom - 1);
                g.DrawLine(dark, r.Left + 1, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                g.DrawLine(dark, r.Right - 1, r.Top + 1, r.Right - 1, r.Bottom - 1);
            }
            int width = Math.Max(BorderSkin.BorderWidth, 0);
            Rectangle frame = Rectangle.Inflate(r, -4, -4);
            if (width > 0 && !BorderSkin.BorderColor.IsEmpty)
            {
                using (Pen pen = new Pen(BorderSkin.BorderColor, width))
                    g.DrawRectangle(pen, frame);
            }
            return Rectangle.Inflate(frame, -width, -width);
        }

        Color SeriesColor(int index)
        {
            Color c = Series.items[index].Color;
            return c.IsEmpty ? Palette[index % Palette.Length] : c;
        }

        static string LegendTextOf(Series s, int index)
        {
            // An empty LegendText shows "Series" followed by the series' position counted from 1.
            // The real control shows the series' Name instead, which differs whenever the series
            // was given another name.
            return s.LegendText != "" ? s.LegendText : "Series" + (index + 1);
        }

        /// <summary>Draws the legend at the right, centred vertically, and returns what is left for the area.</summary>
        Rectangle PaintLegend(Graphics g, Rectangle r)
        {
            Font font = Font;
            int swatch = font.Height;
            float textWidth = 0;
            for (int i = 0; i < Series.items.Count; i++)
                textWidth = Math.Max(textWidth, g.MeasureString(LegendTextOf(Series.items[i], i), font).Width);

            int boxWidth = (int)Math.Ceiling(textWidth) + swatch + 18;
            boxWidth = Math.Min(boxWidth, r.Width / 2);
            int rowHeight = font.Height + 4;
            int boxHeight = rowHeight * Series.items.Count + 8;
            Rectangle box = new Rectangle(r.Right - boxWidth, r.Top + Math.Max(0, (r.Height - boxHeight) / 2), boxWidth, boxHeight);

            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < Series.items.Count; i++)
                {
                    int y = box.Top + 4 + i * rowHeight;
                    Rectangle sw = new Rectangle(box.Left + 6, y + 2, swatch, rowHeight - 6);
                    Color c = SeriesColor(i);
                    using (SolidBrush b = new SolidBrush(c))
                    {
                        if (Series.items[i].ChartType == SeriesChartType.Line)
                        {
                            using (Pen p = new Pen(c, 3))
                                g.DrawLine(p, sw.Left, sw.Top + sw.Height / 2, sw.Right, sw.Top + sw.Height / 2);
                        }
                        else
                            g.FillRectangle(b, sw);
                    }
                    RectangleF textRect = new RectangleF(sw.Right + 6, y, box.Right - sw.Right - 8, rowHeight);
                    using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                        g.DrawString(LegendTextOf(Series.items[i], i), font, textBrush, textRect, sf);
                }
            }
            return new Rectangle(r.Left, r.Top, Math.Max(0, r.Width - boxWidth - 8), r.Height);
        }

        /// <summary>A rounded step (1, 2 or 5 times a power of ten) that splits range into about five parts.</summary>
        static double NiceStep(double range)
        {
            if (range <= 0 || double.IsNaN(range) || double.IsInfinity(range))
                return 1;
            double rough = range / 5;
            double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double f = rough / power;
            double nice = f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10;
            return nice * power;
        }

        static StringFormat Centered(StringAlignment horizontal, StringAlignment vertical)
        {
            return new StringFormat { Alignment = horizontal, LineAlignment = vertical };
        }

        void PaintArea(Graphics g, ChartArea area, Rectangle r)
        {
            Font font = Font;
            List<Series> series = Series.items;

            // Y range over every point, always including 0 so the columns stand on the axis.
            double min = 0, max = 0;
            int slots = 0;
            foreach (Series s in series)
            {
                slots = Math.Max(slots, s.Points.items.Count);
                foreach (DataPoint p in s.Points.items)
                {
                    double y = p.Y;
                    if (double.IsNaN(y) || double.IsInfinity(y)) continue;
                    min = Math.Min(min, y);
                    max = Math.Max(max, y);
                }
            }
            if (max - min <= 0) max = min + 1;
            double step = NiceStep(max - min);
            double top = Math.Ceiling(max / step) * step;
            double bottom = Math.Floor(min / step) * step;
            if (top <= bottom) top = bottom + step;

            // Room for the scale, the axis labels, the X title and the points' labels.
            var yLabels = new List<string>();
            float yLabelWidth = 0;
            for (double v = bottom; v <= top + step / 2; v += step)
            {
                string text = v.ToString("#,##0.##", CultureInfo.CurrentCulture);
                yLabels.Add(text);
                yLabelWidth = Math.Max(yLabelWidth, g.MeasureString(text, font).Width);
            }

            Font xTitleFont = area.AxisX.TitleFont ?? font;
            SizeF xTitleSize = area.AxisX.Title != "" ? g.MeasureString(area.AxisX.Title, xTitleFont, Math.Max(1, r.Width)) : SizeF.Empty;
            Font yTitleFont = area.AxisY.TitleFont ?? font;
            SizeF yTitleSize = area.AxisY.Title != "" ? g.MeasureString(area.AxisY.Title, yTitleFont) : SizeF.Empty;

            bool anyAxisLabel = false;
            float axisLabelHeight = 0;
            foreach (Series s in series)
                foreach (DataPoint p in s.Points.items)
                    if (p.AxisLabel.Trim() != "")
                    {
                        anyAxisLabel = true;
                        axisLabelHeight = Math.Max(axisLabelHeight, g.MeasureString(p.AxisLabel, font).Height);
                    }

            float pointLabelHeight = 0;
            foreach (Series s in series)
                foreach (DataPoint p in s.Points.items)
                    if (p.Label != "")
                        pointLabelHeight = Math.Max(pointLabelHeight, g.MeasureString(p.Label, font).Height);

            int left = r.Left + (int)Math.Ceiling(yLabelWidth) + 8 + (int)Math.Ceiling(yTitleSize.Height);
            int right = r.Right - 8;
            int plotTop = r.Top + (int)Math.Ceiling(pointLabelHeight) + 6;
            int plotBottom = r.Bottom - (int)Math.Ceiling(xTitleSize.Height) - (anyAxisLabel ? (int)Math.Ceiling(axisLabelHeight) + 4 : 4) - 6;
            if (right - left < 10 || plotBottom - plotTop < 10)
                return;
            Rectangle plot = Rectangle.FromLTRB(left, plotTop, right, plotBottom);

            Func<double, float> yToPixel = v => (float)(plot.Bottom - (v - bottom) / (top - bottom) * plot.Height);

            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            using (Pen axisPen = new Pen(Color.Black, 1))
            {
                // Y scale, with grid lines unless MajorGrid.LineWidth is 0.
                int yGrid = area.AxisY.MajorGrid.LineWidth;
                using (Pen gridPen = new Pen(Color.FromArgb(200, 200, 200), Math.Max(1, yGrid)))
                using (StringFormat sf = Centered(StringAlignment.Far, StringAlignment.Center))
                {
                    int i = 0;
                    for (double v = bottom; v <= top + step / 2; v += step, i++)
                    {
                        float y = yToPixel(v);
                        if (yGrid > 0 && i > 0)
                            g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                        g.DrawLine(axisPen, plot.Left - 4, y, plot.Left, y);
                        g.DrawString(yLabels[i], font, textBrush, new RectangleF(r.Left, y - font.Height, plot.Left - 6 - r.Left, font.Height * 2), sf);
                    }
                }

                float slotWidth = slots > 0 ? (float)plot.Width / slots : plot.Width;

                // X grid lines between the places, unless MajorGrid.LineWidth is 0.
                int xGrid = area.AxisX.MajorGrid.LineWidth;
                if (xGrid > 0 && slots > 0)
                {
                    using (Pen gridPen = new Pen(Color.FromArgb(200, 200, 200), xGrid))
                        for (int k = 0; k < slots; k++)
                        {
                            float x = plot.Left + slotWidth * (k + 0.5f);
                            g.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                        }
                }

                float zeroY = yToPixel(Math.Max(bottom, Math.Min(top, 0)));

                // Columns: the column series share each place side by side, in 80% of its width.
                var columnSeries = new List<int>();
                // Only Column and Line series are drawn. A series of any other SeriesChartType
                // draws nothing in this stub, while the real control renders it.
                for (int k = 0; k < series.Count; k++)
                    if (series[k].ChartType == SeriesChartType.Column)
                        columnSeries.Add(k);
                float groupWidth = slotWidth * 0.8f;
                float barWidth = columnSeries.Count > 0 ? groupWidth / columnSeries.Count : 0;

                var labels = new List<KeyValuePair<PointF, string>>();

                for (int c = 0; c < columnSeries.Count; c++)
                {
                    Series s = series[columnSeries[c]];
                    Color color = SeriesColor(columnSeries[c]);
                    // Of the DrawingStyle custom attribute, only LightToDark is honoured.
                    // Cylinder, Emboss, Wedge and other values give flat columns here, unlike the
                    // real control.
                    bool lightToDark = string.Equals(s["DrawingStyle"], "LightToDark", StringComparison.OrdinalIgnoreCase);
                    for (int k = 0; k < s.Points.items.Count; k++)
                    {
                        DataPoint p = s.Points.items[k];
                        float x = plot.Left + slotWidth * k + (slotWidth - groupWidth) / 2 + barWidth * c;
                        float y = yToPixel(p.Y);
                        RectangleF bar = RectangleF.FromLTRB(x, Math.Min(y, zeroY), x + barWidth, Math.Max(y, zeroY));
                        if (bar.Height >= 1 && bar.Width >= 1)
                        {
                            if (lightToDark)
                            {
                                using (LinearGradientBrush b = new LinearGradientBrush(
                                    new RectangleF(bar.X, bar.Y - 1, bar.Width, bar.Height + 2),
                                    ControlPaint.Light(color, 0.6f), ControlPaint.Dark(color, 0.1f), LinearGradientMode.Vertical))
                                    g.FillRectangle(b, bar);
                            }
                            else
                            {
                                using (SolidBrush b = new SolidBrush(color))
                                    g.FillRectangle(b, bar);
                            }
                            using (Pen edge = new Pen(ControlPaint.Dark(color, 0.2f)))
                                g.DrawRectangle(edge, bar.X, bar.Y, bar.Width, bar.Height);
                        }
                        if (p.Label != "")
                            labels.Add(new KeyValuePair<PointF, string>(new PointF(x + barWidth / 2, Math.Min(y, zeroY)), p.Label));
                    }
                }

                // Lines: through the middle of each place.
                for (int k = 0; k < series.Count; k++)
                {
                    Series s = series[k];
                    if (s.ChartType != SeriesChartType.Line || s.Points.items.Count == 0) continue;
                    Color color = SeriesColor(k);
                    var pts = new PointF[s.Points.items.Count];
                    for (int j = 0; j < pts.Length; j++)
                        pts[j] = new PointF(plot.Left + slotWidth * (j + 0.5f), yToPixel(s.Points.items[j].Y));
                    using (Pen pen = new Pen(color, 2))
                    {
                        if (pts.Length > 1)
                            g.DrawLines(pen, pts);
                    }
                    // Each line point gets a round dot here, although the real control draws no
                    // markers on a Line series unless MarkerStyle is set.
                    using (SolidBrush b = new SolidBrush(color))
                        foreach (PointF pt in pts)
                            g.FillEllipse(b, pt.X - 3, pt.Y - 3, 6, 6);
                    for (int j = 0; j < pts.Length; j++)
                        if (s.Points.items[j].Label != "")
                            labels.Add(new KeyValuePair<PointF, string>(new PointF(pts[j].X, pts[j].Y - 4), s.Points.items[j].Label));
                }

                // Axes.
                g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(axisPen, plot.Left, zeroY, plot.Right, zeroY);
                for (int k = 0; k <= slots; k++)
                {
                    float x = plot.Left + slotWidth * k;
                    g.DrawLine(axisPen, x, plot.Bottom, x, plot.Bottom + 4);
                }

                // The points' labels over them.
                using (StringFormat sf = Centered(StringAlignment.Center, StringAlignment.Far))
                    foreach (var l in labels)
                    {
                        SizeF size = g.MeasureString(l.Value, font);
                        RectangleF rect = new RectangleF(l.Key.X - size.Width / 2 - 2, l.Key.Y - size.Height - 2, size.Width + 4, size.Height);
                        g.DrawString(l.Value, font, textBrush, rect, sf);
                    }

                // Axis labels under each place: the first series that gives one for it.
                float labelTop = plot.Bottom + 5;
                if (anyAxisLabel)
                {
                    using (StringFormat sf = Centered(StringAlignment.Center, StringAlignment.Near))
                        for (int k = 0; k < slots; k++)
                        {
                            string text = null;
                            foreach (Series s in series)
                                if (k < s.Points.items.Count && s.Points.items[k].AxisLabel.Trim() != "")
                                {
                                    text = s.Points.items[k].AxisLabel;
                                    break;
                                }
                            if (text != null)
                                g.DrawString(text, font, textBrush, new RectangleF(plot.Left + slotWidth * k, labelTop, slotWidth, axisLabelHeight + 2), sf);
                        }
                    labelTop += axisLabelHeight + 4;
                }

                // X axis title under everything, aligned as TitleAlignment says.
                if (area.AxisX.Title != "")
                {
                    using (StringFormat sf = Centered(area.AxisX.TitleAlignment, StringAlignment.Near))
                        g.DrawString(area.AxisX.Title, xTitleFont, textBrush, new RectangleF(r.Left, labelTop, r.Width, xTitleSize.Height + 2), sf);
                }

                // Y axis title, turned to read upwards, left of the scale.
                if (area.AxisY.Title != "")
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(r.Left, plot.Bottom);
                    g.RotateTransform(-90);
                    using (StringFormat sf = Centered(area.AxisY.TitleAlignment, StringAlignment.Near))
                        g.DrawString(area.AxisY.Title, yTitleFont, textBrush, new RectangleF(0, 0, plot.Height, yTitleSize.Height + 2), sf);
                    g.Restore(state);
                }
            }
        }
    }
}
