// Stand-in for the chart parts of System.Windows.Forms.DataVisualization.Charting (the Microsoft
// Chart control). Mono's assembly of that name is an empty shell whose Chart throws
// NotImplementedException, so the program compiles this instead. Written from its one caller,
// formGraficasVentas.crear_grafica: only the types and members that code calls are here
// (ChartArea with AxisX/AxisY, Axis, Grid, Series, DataPoint, Legend, BorderSkin, their
// collections and the enum values it uses). Chart.cs draws them.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How a series is drawn: Column = one bar per point, Line = a line through the points.</summary>
    public enum SeriesChartType
    {
        Column,
        Line
    }

    /// <summary>Background fill of the chart. None (the default) is a plain BackColor fill.</summary>
    public enum GradientStyle
    {
        None,
        TopBottom
    }

    /// <summary>Frame drawn around the chart. None is the default.</summary>
    public enum BorderSkinStyle
    {
        None,
        Emboss
    }

    /// <summary>Frame of the chart (Chart.BorderSkin).</summary>
    public class BorderSkin
    {
        internal Chart Owner;
        BorderSkinStyle skinStyle = BorderSkinStyle.None;
        Color borderColor = Color.Black;
        int borderWidth = 1;

        public BorderSkinStyle SkinStyle
        {
            get { return skinStyle; }
            set { skinStyle = value; Chart.Changed(Owner); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Chart.Changed(Owner); }
        }

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Chart.Changed(Owner); }
        }
    }

    /// <summary>Grid lines of an axis. LineWidth 0 draws none.</summary>
    public class Grid
    {
        internal Chart Owner;
        int lineWidth = 1;

        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; Chart.Changed(Owner); }
        }
    }

    /// <summary>An axis of a chart area: its title (drawn under the X axis, beside the Y axis) and grid.</summary>
    public class Axis
    {
        Chart owner;
        string title = "";
        StringAlignment titleAlignment = StringAlignment.Center;
        Font titleFont;

        internal Axis()
        {
            MajorGrid = new Grid();
        }

        internal Chart Owner
        {
            get { return owner; }
            set { owner = value; MajorGrid.Owner = value; }
        }

        /// <summary>Text under the axis; "\n" starts a new line.</summary>
        public string Title
        {
            get { return title; }
            set { title = value ?? ""; Chart.Changed(owner); }
        }

        /// <summary>Near = left (X axis) / bottom (Y axis), Center, Far.</summary>
        public StringAlignment TitleAlignment
        {
            get { return titleAlignment; }
            set { titleAlignment = value; Chart.Changed(owner); }
        }

        /// <summary>Font of the title; null means the chart's font.</summary>
        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; Chart.Changed(owner); }
        }

        public Grid MajorGrid { get; private set; }
    }

    /// <summary>The plotting area of a chart, with its two axes. The series are drawn in the first area.</summary>
    public class ChartArea
    {
        Chart owner;
        internal readonly string AreaName;

        public ChartArea(string name)
        {
            AreaName = name;
            AxisX = new Axis();
            AxisY = new Axis();
        }

        internal Chart Owner
        {
            get { return owner; }
            set { owner = value; AxisX.Owner = value; AxisY.Owner = value; }
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
    }

    /// <summary>Chart.ChartAreas.</summary>
    public class ChartAreaCollection
    {
        readonly Chart owner;
        internal readonly List<ChartArea> items = new List<ChartArea>();

        internal ChartAreaCollection(Chart owner) { this.owner = owner; }

        public ChartArea this[int index] { get { return items[index]; } }

        public void Add(ChartArea item)
        {
            if (item == null) throw new ArgumentNullException("item");
            item.Owner = owner;
            items.Add(item);
            Chart.Changed(owner);
        }
    }

    /// <summary>A legend: the chart draws a box listing each series' colour and LegendText.</summary>
    public class Legend
    {
        internal readonly string LegendName;

        internal Legend(string name) { LegendName = name; }
    }

    /// <summary>Chart.Legends.</summary>
    public class LegendCollection
    {
        readonly Chart owner;
        internal readonly List<Legend> items = new List<Legend>();

        internal LegendCollection(Chart owner) { this.owner = owner; }

        /// <summary>Adds a legend of that name and returns it.</summary>
        public Legend Add(string name)
        {
            Legend legend = new Legend(name);
            items.Add(legend);
            Chart.Changed(owner);
            return legend;
        }
    }

    /// <summary>One point of a series: its Y value(s), the text under the X axis and the text over the point.</summary>
    public class DataPoint
    {
        internal Series Owner;
        internal readonly double[] YValues;
        string axisLabel = "";
        string label = "";

        internal DataPoint(double[] y)
        {
            YValues = y == null ? new double[0] : (double[])y.Clone();
        }

        /// <summary>Text under the X axis at this point's place.</summary>
        public string AxisLabel
        {
            get { return axisLabel; }
            set { axisLabel = value ?? ""; Chart.Changed(Owner == null ? null : Owner.Owner); }
        }

        /// <summary>Text over the point (over the top of its bar); "\n" starts a new line.</summary>
        public string Label
        {
            get { return label; }
            set { label = value ?? ""; Chart.Changed(Owner == null ? null : Owner.Owner); }
        }

        internal double Y { get { return YValues.Length > 0 ? YValues[0] : 0.0; } }
    }

    /// <summary>Series.Points.</summary>
    public class DataPointCollection
    {
        readonly Series owner;
        internal readonly List<DataPoint> items = new List<DataPoint>();

        internal DataPointCollection(Series owner) { this.owner = owner; }

        public DataPoint this[int index] { get { return items[index]; } }

        /// <summary>Adds a point with these Y values (the first is the one drawn) and returns it.</summary>
        public DataPoint Add(params double[] y)
        {
            DataPoint point = new DataPoint(y);
            point.Owner = owner;
            items.Add(point);
            Chart.Changed(owner.Owner);
            return point;
        }
    }

    /// <summary>A series of points drawn in one colour as columns or a line.</summary>
    public class Series
    {
        internal Chart Owner;
        readonly Dictionary<string, string> customProperties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        SeriesChartType chartType = SeriesChartType.Column;
        Color color = Color.Empty;
        string legendText = "";

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; private set; }

        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; Chart.Changed(Owner); }
        }

        /// <summary>Colour of the series; Color.Empty (the default) takes one from the chart's palette.</summary>
        public Color Color
        {
            get { return color; }
            set { color = value; Chart.Changed(Owner); }
        }

        /// <summary>Text beside the series' colour in the legend.</summary>
        public string LegendText
        {
            get { return legendText; }
            set { legendText = value ?? ""; Chart.Changed(Owner); }
        }

        /// <summary>
        /// Custom drawing properties by name. The chart reads "DrawingStyle": "LightToDark" fills
        /// each column from a light shade at the top to a dark shade at the bottom.
        /// </summary>
        public string this[string name]
        {
            get { string v; return customProperties.TryGetValue(name, out v) ? v : ""; }
            set
            {
                if (value == null) customProperties.Remove(name);
                else customProperties[name] = value;
                Chart.Changed(Owner);
            }
        }
    }

    /// <summary>Chart.Series.</summary>
    public class SeriesCollection
    {
        readonly Chart owner;
        internal readonly List<Series> items = new List<Series>();

        internal SeriesCollection(Chart owner) { this.owner = owner; }

        public void Add(Series item)
        {
            if (item == null) throw new ArgumentNullException("item");
            item.Owner = owner;
            items.Add(item);
            Chart.Changed(owner);
        }
    }
}
