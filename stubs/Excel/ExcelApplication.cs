// Stand-in for the Excel host program as reached through COM (Microsoft.Office.Interop.Excel:
// Application and Workbooks). Excel is not on this machine, so this plain stand-in takes its
// place for its one caller, formExportaraExcel (exportararticulos and exportarcompras): it keeps
// the cells the program writes and, when the workbook is saved or closed with saving, writes them
// to the workbook's file as tab-separated text (see ExcelWorkbook.cs). Only the members that code
// calls are here.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The Excel program.</summary>
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        /// <summary>The workbook opened last and not yet closed; null when there is none.</summary>
        public _Workbook ActiveWorkbook { get; internal set; }

        /// <summary>Kept only: this stand-in has no window.</summary>
        public bool Visible { get; set; }

        /// <summary>Kept only: this stand-in has no window.</summary>
        public bool UserControl { get; set; }

        /// <summary>Ends the program: a workbook still open is dropped without being written.</summary>
        public void Quit()
        {
            ActiveWorkbook = null;
        }
    }

    /// <summary>Application.Workbooks.</summary>
    public class Workbooks
    {
        readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// Opens the workbook file; it must exist, as for Excel. Its content is not read: the
        /// sheet starts empty and holds what the program writes into it. The caller passes
        /// Type.Missing for all fourteen options, which are ignored.
        /// </summary>
        public _Workbook Open(string filename, object updateLinks, object readOnly, object format, object password,
            object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable,
            object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            if (string.IsNullOrEmpty(filename))
                throw new ArgumentException("No file name given.", "filename");
            // Looked for by its full path: with MONO_IOMAP, File.Exists does not map the backslashes
            // of a relative path (C:\x.xlsx) that File.Copy has just written.
            string path = Path.GetFullPath(filename);
            if (!File.Exists(path))
                throw new FileNotFoundException("The workbook '" + filename + "' was not found.", filename);

            _Workbook workbook = new _Workbook(application, path);
            application.ActiveWorkbook = workbook;
            return workbook;
        }
    }
}
