// Stands in for the fyiReporting RDL engine (fyiReporting.RDL): it does not lay a report out.
// It reads an RDL layout for its title (the textbox named Title, else the file name), its
// report parameters, its datasets and the columns of its table, and turns the parameter values
// and the rows handed in into plain text lines, which RdlViewer shows, prints and saves as PDF.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace fyiReporting.RDL
{
    public enum OutputPresentationType
    {
        PDFOldStyle
    }

    /// <summary>
    /// One dataset of the layout; the rows come from SetData and stay readable as Table.
    /// </summary>
    public class ReportDataSet
    {
        public ReportDataSet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public DataTable Table { get; private set; }

        public void SetData(DataTable table)
        {
            Table = table;
        }
    }

    public class Report
    {
        private const int MaxCellWidth = 40;
        private readonly List<string> parameterNames = new List<string>();
        private readonly List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
        private readonly string tableDataSet;

        /// <summary>
        /// Reads the layout file; a missing file or a file that is not XML raises, as the real engine does.
        /// </summary>
        public Report(string file)
        {
            XDocument doc = XDocument.Load(file);
            XNamespace ns = doc.Root.Name.Namespace;
            XElement title = doc.Descendants(ns + "Textbox").FirstOrDefault(t => (string)t.Attribute("Name") == "Title");
            Title = title != null ? (string)title.Descendants(ns + "Value").First() : Path.GetFileNameWithoutExtension(file);

            // Hidden parameters (the logo) are passed in but not printed.
            foreach (XElement p in doc.Descendants(ns + "ReportParameter"))
            {
                if ((string)p.Element(ns + "Hidden") != "true")
                    parameterNames.Add((string)p.Attribute("Name"));
            }

            DataSets = new Dictionary<string, ReportDataSet>();
            Dictionary<string, string> dataFields = new Dictionary<string, string>();
            foreach (XElement d in doc.Descendants(ns + "DataSet"))
            {
                DataSets[(string)d.Attribute("Name")] = new ReportDataSet((string)d.Attribute("Name"));
                foreach (XElement f in d.Descendants(ns + "Field"))
                    dataFields[(string)f.Attribute("Name")] = (string)f.Element(ns + "DataField");
            }

            // The table: its first row holds the headings, its second the =Fields!Name.Value cells.
            XElement tablix = doc.Descendants(ns + "Tablix").FirstOrDefault();
            if (tablix != null)
            {
                tableDataSet = (string)tablix.Element(ns + "DataSetName");
                List<XElement> rows = tablix.Descendants(ns + "TablixRow").ToList();
                List<string> headings = rows[0].Descendants(ns + "Value").Select(v => v.Value).ToList();
                List<string> cells = rows[1].Descendants(ns + "Value").Select(v => v.Value).ToList();
                for (int i = 0; i < cells.Count; i++)
                {
                    Match m = Regex.Match(cells[i], @"^=Fields!(\w+)\.Value$");
                    columns.Add(new KeyValuePair<string, string>(headings[i], m.Success ? dataFields[m.Groups[1].Value] : null));
                }
            }
        }

        public string Title { get; }

        public Dictionary<string, ReportDataSet> DataSets { get; }

        /// <summary>
        /// The report as text lines: title, the layout's parameters with the values in
        /// "&amp;Name=value" pairs, then the table of the bound rows.
        /// </summary>
        internal List<string> Render(string parameters)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in (parameters ?? "").Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    values[pair.Substring(0, eq)] = pair.Substring(eq + 1);
            }

            List<string> lines = new List<string> { Title, "" };
            foreach (string name in parameterNames)
            {
                string value;
                values.TryGetValue(name, out value);
                string[] parts = (value ?? "").Replace("\r", "").Split('\n');
                lines.Add(name + ": " + parts[0]);
                lines.AddRange(parts.Skip(1).Select(s => new string(' ', name.Length + 2) + s));
            }
            if (columns.Count == 0)
                return lines;

            DataTable table = tableDataSet != null && DataSets.ContainsKey(tableDataSet) ? DataSets[tableDataSet].Table : null;
            List<string[]> grid = new List<string[]> { columns.Select(c => c.Key).ToArray() };
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                    grid.Add(columns.Select(c => Cell(row, c.Value)).ToArray());
            }
            int[] widths = columns.Select((c, i) => grid.Max(r => r[i].Length)).ToArray();
            lines.Add("");
            foreach (string[] r in grid)
                lines.Add(string.Join("  ", r.Select((s, i) => s.PadRight(widths[i]))).TrimEnd());
            lines.Add("");
            lines.Add((grid.Count - 1) + " row(s)");
            return lines;
        }

        private static string Cell(DataRow row, string dataField)
        {
            if (dataField == null || !row.Table.Columns.Contains(dataField))
                return "";
            string text = Convert.ToString(row[dataField], CultureInfo.CurrentCulture).Replace("\r", " ").Replace("\n", " ");
            return text.Length > MaxCellWidth ? text.Substring(0, MaxCellWidth) : text;
        }

        /// <summary>
        /// Writes text lines as a PDF in the built-in Courier font, on Letter pages, with the
        /// font size brought down so the longest line fits the page width.
        /// </summary>
        internal static void WritePdf(string file, List<string> lines)
        {
            int longest = Math.Max(1, lines.Max(l => l.Length));
            double size = Math.Min(10, 540 / (0.6 * longest));
            double leading = size * 1.2;
            int perPage = (int)(720 / leading);
            List<string> pages = new List<string>();
            for (int start = 0; start < Math.Max(1, lines.Count); start += perPage)
            {
                StringBuilder text = new StringBuilder();
                text.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 {0:0.##} Tf {1:0.##} TL 36 756 Td\n", size, leading);
                foreach (string line in lines.Skip(start).Take(perPage))
                    text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                pages.Add(text.Append("ET").ToString());
            }

            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + pages[i].Length + " >>\nstream\n" + pages[i] + "\nendstream");
            }

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");

            // One byte per character (Latin-1); characters beyond it become '?'.
            File.WriteAllBytes(file, pdf.ToString().Select(c => c < 256 ? (byte)c : (byte)'?').ToArray());
        }
    }
}
