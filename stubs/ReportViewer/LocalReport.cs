// Stand-in for the Microsoft ReportViewer WinForms control (Microsoft.Reporting.WinForms):
// LocalReport, its data sources and parameters. The .rdlc layouts are not rendered: the
// report is the list of its name, parameters and data rows, and Render returns those lines.
// Only the members TeldaLor calls are here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        /// <summary>formReporteKardex hands its table over as object. A DataTable or DataView is shown row by row.</summary>
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    /// <summary>Add, Clear, Count and the indexer come from Collection.</summary>
    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private string reportPath;
        private string reportEmbeddedResource;
        // Parameters keep the order they were first set in; setting a name again replaces its value.
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        /// <summary>A report file's path. Setting it clears ReportEmbeddedResource. The file is not read.</summary>
        public string ReportPath
        {
            get { return reportPath; }
            set { reportPath = value; reportEmbeddedResource = null; }
        }

        /// <summary>An embedded layout's name. Setting it clears ReportPath. The layout is not loaded.</summary>
        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            set { reportEmbeddedResource = value; reportPath = null; }
        }

        /// <summary>Kept only; no images are drawn.</summary>
        public bool EnableExternalImages { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        /// <summary>
        /// Sets the values of the given parameters. A null list or a null entry throws
        /// ArgumentNullException. Names are not checked: there is no layout to check them against.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            if (parameters == null) throw new ArgumentNullException("parameters");
            List<ReportParameter> given = new List<ReportParameter>();
            foreach (ReportParameter p in parameters)
            {
                if (p == null) throw new ArgumentNullException("parameters", "A report parameter is null.");
                given.Add(p);
            }
            foreach (ReportParameter p in given)
            {
                int i = this.parameters.FindIndex(x => x.Name == p.Name);
                if (i >= 0) this.parameters[i] = p;
                else this.parameters.Add(p);
            }
        }

        /// <summary>Nothing is cached, so there is nothing to reload; the viewer's RefreshReport shows the current state.</summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// Returns the report's lines as a file of the format named: "PDF" gives a PDF document
        /// with the lines as text; any other format gives the lines as UTF-8 text.
        /// </summary>
        public byte[] Render(string format)
        {
            if (format == null) throw new ArgumentNullException("format");
            List<string> lines = GetLines();
            if (string.Equals(format.Trim(), "PDF", StringComparison.OrdinalIgnoreCase))
                return SimplePdf.Write(lines);
            return Encoding.UTF8.GetBytes(string.Join("\r\n", lines) + "\r\n");
        }

        /// <summary>The text shown by ReportViewer and written by Render.</summary>
        internal List<string> GetLines()
        {
            List<string> lines = new List<string>();
            string name = reportEmbeddedResource ?? reportPath;
            lines.Add("Reporte: " + (string.IsNullOrEmpty(name) ? "(sin nombre)" : name));
            lines.Add("");
            lines.Add("Parámetros:");
            if (parameters.Count == 0) lines.Add("  (ninguno)");
            foreach (ReportParameter p in parameters)
            {
                // A value of several lines goes on as many lines, indented under the first.
                string label = (p.Name ?? "") + " = ";
                string[] parts = (p.Value ?? "").Replace("\r\n", "\n").Split('\n');
                for (int k = 0; k < parts.Length; k++)
                    lines.Add("  " + (k == 0 ? label : new string(' ', label.Length)) + parts[k]);
            }
            foreach (ReportDataSource ds in dataSources)
            {
                lines.Add("");
                DataTable t = ds.Value as DataTable;
                if (t == null && ds.Value is DataView) t = ((DataView)ds.Value).ToTable();
                if (t == null && ds.Value != null)
                {
                    lines.Add("Datos \"" + ds.Name + "\": " + ds.Value);
                    continue;
                }
                int count = t == null ? 0 : t.Rows.Count;
                lines.Add("Datos \"" + ds.Name + "\" (" + count + (count == 1 ? " fila" : " filas") + "):");
                if (t != null) AddTable(lines, t);
            }
            return lines;
        }

        // Columns padded to their widest cell (at most 40 characters), separated by " | ".
        private static void AddTable(List<string> lines, DataTable t)
        {
            const int MaxWidth = 40;
            int n = t.Columns.Count;
            string[][] cells = new string[t.Rows.Count + 1][];
            cells[0] = new string[n];
            for (int c = 0; c < n; c++) cells[0][c] = t.Columns[c].ColumnName;
            for (int r = 0; r < t.Rows.Count; r++)
            {
                cells[r + 1] = new string[n];
                for (int c = 0; c < n; c++)
                {
                    object v = t.Rows[r].RowState == DataRowState.Deleted ? null : t.Rows[r][c];
                    string s = (v == null || v == DBNull.Value) ? "" : Convert.ToString(v);
                    s = s.Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
                    cells[r + 1][c] = s.Length > MaxWidth ? s.Substring(0, MaxWidth - 1) + "…" : s;
                }
            }
            int[] width = new int[n];
            foreach (string[] row in cells)
                for (int c = 0; c < n; c++) width[c] = Math.Max(width[c], row[c].Length);
            for (int r = 0; r < cells.Length; r++)
            {
                StringBuilder sb = new StringBuilder("  ");
                for (int c = 0; c < n; c++)
                {
                    if (c > 0) sb.Append(" | ");
                    sb.Append(cells[r][c].PadRight(width[c]));
                }
                lines.Add(sb.ToString().TrimEnd());
                if (r == 0)
                {
                    StringBuilder rule = new StringBuilder("  ");
                    for (int c = 0; c < n; c++)
                    {
                        if (c > 0) rule.Append("-+-");
                        rule.Append(new string('-', width[c]));
                    }
                    lines.Add(rule.ToString());
                }
            }
        }
    }
}
