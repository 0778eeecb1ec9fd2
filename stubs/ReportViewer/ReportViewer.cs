// Stand-in for the Microsoft ReportViewer WinForms control (Microsoft.Reporting.WinForms),
// a renderer that cannot be had here. The .rdlc layouts are not rendered: the control shows
// the report's name, its parameters and the rows of each data source it was handed, as text.
// Only the members TeldaLor calls are here.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public enum DisplayMode { Normal, PrintLayout }

    public class RenderingCompleteEventArgs : EventArgs
    {
    }

    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    /// <summary>
    /// A control that lists the report as read-only text. The designer files place it and set
    /// Dock, Location, Name, Size and TabIndex like any control.
    /// </summary>
    public class ReportViewer : Control
    {
        private readonly TextBox view;
        private readonly LocalReport localReport = new LocalReport();
        private int zoomPercent = 100;

        public ReportViewer()
        {
            view = new TextBox();
            view.Multiline = true;
            view.ReadOnly = true;
            view.WordWrap = false;
            view.ScrollBars = ScrollBars.Both;
            view.BackColor = SystemColors.Window;
            view.Font = new Font(FontFamily.GenericMonospace, 9F);
            view.Text = "(sin informe)";
            Controls.Add(view);
        }

        // The view fills the control. (Mono does not apply Dock = Fill to a child of a plain
        // Control, so it is sized here.)
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            view.SetBounds(0, 0, ClientSize.Width, ClientSize.Height);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>Only Local is served; the value is kept and not otherwise used.</summary>
        public ProcessingMode ProcessingMode { get; set; }

        /// <summary>Scales the text of the view.</summary>
        public int ZoomPercent
        {
            get { return zoomPercent; }
            set
            {
                zoomPercent = value < 10 ? 10 : value;
                Font old = view.Font;
                view.Font = new Font(FontFamily.GenericMonospace, 9F * zoomPercent / 100F);
                old.Dispose();
            }
        }

        /// <summary>Raised at the end of RefreshReport, once the text is shown.</summary>
        public event RenderingCompleteEventHandler RenderingComplete;

        /// <summary>Kept only; the text view has no pages.</summary>
        public DisplayMode DisplayMode { get; private set; }

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        /// <summary>Kept only; the text view and Render ignore the paper size.</summary>
        public PageSettings PageSettings { get; private set; }

        public void SetPageSettings(PageSettings pageSettings)
        {
            if (pageSettings == null) throw new ArgumentNullException("pageSettings");
            PageSettings = pageSettings;
        }

        /// <summary>Shows the report's current name, parameters and data, then raises RenderingComplete.</summary>
        public void RefreshReport()
        {
            view.Text = string.Join(Environment.NewLine, localReport.GetLines());
            view.Select(0, 0);
            RenderingCompleteEventHandler handler = RenderingComplete;
            if (handler != null) handler(this, new RenderingCompleteEventArgs());
        }
    }
}
