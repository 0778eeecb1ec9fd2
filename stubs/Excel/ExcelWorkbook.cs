// Stand-in for Excel's workbook, worksheet and cell range as reached through COM
// (Microsoft.Office.Interop.Excel: _Workbook, _Worksheet, Worksheet, Range). Excel is not on this
// machine; for the one caller, formExportaraExcel, this keeps the cells written through
// worksheet.Cells[row, col] and writes them on workbook.Save() (to the file opened) and on
// workbook.Close(true, fileName, ...) (to fileName) as tab-separated text: one line per row from
// row 1 to the last row written, each line holding columns 1 to that row's last written column
// (an unwritten cell is empty, a row with none is an empty line), UTF-8. Numbers are written with
// a '.' decimal point. Only the members that code calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>An open workbook with one sheet.</summary>
    public class _Workbook
    {
        readonly Application application;
        readonly string path;
        readonly Worksheet sheet = new Worksheet();
        bool closed;

        internal _Workbook(Application application, string path)
        {
            this.application = application;
            this.path = path;
        }

        /// <summary>The sheet the program writes into (a Worksheet, typed object as Excel gives it).</summary>
        public object ActiveSheet
        {
            get { return sheet; }
        }

        /// <summary>Writes the cells to the file the workbook was opened from.</summary>
        public void Save()
        {
            if (closed)
                throw new InvalidOperationException("The workbook is closed.");
            sheet.WriteTo(path);
        }

        /// <summary>
        /// Closes the workbook. When saveChanges is true the cells are first written to fileName
        /// (or, when that is missing or empty, to the file the workbook was opened from).
        /// </summary>
        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
            if (closed)
                throw new InvalidOperationException("The workbook is closed.");
            if (saveChanges is bool && (bool)saveChanges)
            {
                string target = fileName as string;
                sheet.WriteTo(string.IsNullOrEmpty(target) ? path : target);
            }
            closed = true;
            if (application.ActiveWorkbook == this)
                application.ActiveWorkbook = null;
        }
    }

    /// <summary>A sheet: its cells.</summary>
    public class _Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> cells =
            new SortedDictionary<int, SortedDictionary<int, object>>();

        internal _Worksheet()
        {
            Cells = new Range(this);
        }

        /// <summary>All the sheet's cells, indexed [row, column] from 1.</summary>
        public Range Cells { get; private set; }

        internal void WriteTo(string file)
        {
            StringBuilder text = new StringBuilder();
            int lastRow = 0;
            foreach (int row in cells.Keys)
                lastRow = row;

            for (int row = 1; row <= lastRow; row++)
            {
                SortedDictionary<int, object> line;
                if (cells.TryGetValue(row, out line))
                {
                    int lastCol = 0;
                    foreach (int col in line.Keys)
                        lastCol = col;
                    for (int col = 1; col <= lastCol; col++)
                    {
                        if (col > 1)
                            text.Append('\t');
                        object value;
                        if (line.TryGetValue(col, out value))
                            text.Append(Format(value));
                    }
                }
                text.Append('\n');
            }

            string folder = Path.GetDirectoryName(Path.GetFullPath(file));
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            File.WriteAllText(file, text.ToString(), new UTF8Encoding(false));
        }

        static string Format(object value)
        {
            IFormattable formattable = value as IFormattable;
            string s = formattable != null
                ? formattable.ToString(null, CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            // A tab or line break inside a cell would break the row/column layout.
            return s.Replace("\r\n", " ").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }
    }

    /// <summary>A sheet as Excel names its class; ActiveSheet is one.</summary>
    public class Worksheet : _Worksheet
    {
        internal Worksheet()
        {
        }
    }

    /// <summary>Cells of a sheet (_Worksheet.Cells), written as Cells[row, column] = value.</summary>
    public class Range
    {
        readonly _Worksheet sheet;

        internal Range(_Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Sets the value of the cell at row, column (both from 1); null empties it.</summary>
        public object this[object row, object column]
        {
            set
            {
                int r = Convert.ToInt32(row, CultureInfo.InvariantCulture);
                int c = Convert.ToInt32(column, CultureInfo.InvariantCulture);
                if (r < 1 || c < 1)
                    throw new ArgumentOutOfRangeException(r < 1 ? "row" : "column", "Rows and columns start at 1.");

                SortedDictionary<int, object> line;
                if (!sheet.cells.TryGetValue(r, out line))
                {
                    if (value == null)
                        return;
                    line = new SortedDictionary<int, object>();
                    sheet.cells[r] = line;
                }
                if (value == null)
                    line.Remove(c);
                else
                    line[c] = value;
            }
        }
    }
}
