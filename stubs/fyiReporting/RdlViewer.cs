// Stands in for the fyiReporting RDL viewer control (fyiReporting.RdlViewer): not a renderer.
// It loads the layout named by SourceFile, takes the parameters as "&Name=value" pairs and the
// rows through Report.DataSets["Data"].SetData, and shows the title, the parameters and the
// rows as a text table; SaveAs writes that text as a PDF and Print sends it through the
// PrintDocument it is given. It has no parameter, find or run panels and one way of showing a
// report, so the settings for those are only kept.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using fyiReporting.RDL;

namespace fyiReporting.RdlViewer
{
    public enum ScrollModeEnum
    {
        Continuous
    }

    public enum ZoomEnum
    {
        FitWidth,
        PageWidth
    }

    public class RdlViewer : UserControl
    {
        private readonly TextBox view = new TextBox();
        private Uri sourceFile;

        public RdlViewer()
        {
            view.Multiline = true;
            view.ReadOnly = true;
            view.WordWrap = false;
            view.ScrollBars = ScrollBars.Both;
            view.Font = new Font(FontFamily.GenericMonospace, 9);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            Parameters = "";
        }

        /// <summary>
        /// Setting it loads the layout; a missing file raises here.
        /// </summary>
        public Uri SourceFile
        {
            get { return sourceFile; }
            set
            {
                Report = new Report(value.LocalPath);
                sourceFile = value;
            }
        }

        public Report Report { get; private set; }

        public string Parameters { get; set; }

        public bool ShowParameterPanel { get; set; }

        public bool ShowFindPanel { get; set; }

        public bool ShowWaitDialog { get; set; }

        public ScrollModeEnum ScrollMode { get; set; }

        public ZoomEnum ZoomMode { get; set; }

        public void HideRunButton()
        {
        }

        public void ShowRunButton(bool show)
        {
        }

        /// <summary>
        /// Shows the report with the current parameters and rows.
        /// </summary>
        public void Rebuild()
        {
            view.Text = string.Join(Environment.NewLine, Report.Render(Parameters));
            view.Select(0, 0);
        }

        public void SaveAs(string fileName, OutputPresentationType type)
        {
            Report.WritePdf(fileName, Report.Render(Parameters));
        }

        /// <summary>
        /// Prints the report on the document's printer, in a monospaced font sized so the
        /// longest line fits between the margins, as many pages as it takes.
        /// </summary>
        public void Print(PrintDocument pd)
        {
            List<string> lines = Report.Render(Parameters);
            string longest = "";
            foreach (string line in lines)
            {
                if (line.Length > longest.Length)
                    longest = line;
            }
            int next = 0;
            PrintPageEventHandler page = (sender, e) =>
            {
                // Mono's printing puts one page unit (1/100 inch) down as one point; scaled so
                // the margins and sizes come out as asked.
                if (Type.GetType("Mono.Runtime") != null)
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                float size = 10;
                using (Font probe = new Font(FontFamily.GenericMonospace, size))
                {
                    float width = e.Graphics.MeasureString(longest, probe).Width;
                    if (width > e.MarginBounds.Width)
                        size = size * e.MarginBounds.Width / width;
                }
                using (Font font = new Font(FontFamily.GenericMonospace, size))
                {
                    float height = font.GetHeight(e.Graphics);
                    float y = e.MarginBounds.Top;
                    while (next < lines.Count && y + height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += height;
                    }
                }
                e.HasMorePages = next < lines.Count;
            };
            // An empty printer name means the default printer, as on Windows; Mono refuses it.
            if (string.IsNullOrEmpty(pd.PrinterSettings.PrinterName))
                pd.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
            pd.PrintPage += page;
            try
            {
                pd.Print();
            }
            finally
            {
                pd.PrintPage -= page;
            }
        }
    }
}
