using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Hazel.Tests
{
    /// <summary>
    /// Reaches a form's own handlers and controls the way the designer wires them, and reads
    /// what a report handed to the viewer, saved as PDF or printed.
    /// </summary>
    static class Forms
    {
        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static object Call(object Target, string Method, params object[] Args)
        {
            return Target.GetType().GetMethods(Members).First(m => m.Name == Method && m.GetParameters().Length == Args.Length).Invoke(Target, Args);
        }

        public static void Click(object Target, string Handler)
        {
            Call(Target, Handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object Target, string Field)
        {
            for (Type t = Target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(Field, Members);
                if (f != null)
                    return (T)f.GetValue(Target);
            }
            throw new MissingFieldException(Field);
        }

        /// <summary>The rows and title of the first report preview shown while Run runs.</summary>
        public static Tuple<DataTable, string> Preview(Action Run)
        {
            Tuple<DataTable, string> shown = null;
            Dialogs dialogs;
            using (dialogs = new Dialogs(frm =>
            {
                fyiReporting.RdlViewer.RdlViewer viewer = frm.Controls.Find("rdlViewer1", true).OfType<fyiReporting.RdlViewer.RdlViewer>().FirstOrDefault();
                if (viewer != null && shown == null)
                    shown = Tuple.Create(viewer.Report.DataSets["Data"].Table, frm.Text);
                frm.Close();
            }))
                Run();
            if (shown == null)
                throw new InvalidOperationException("No report preview; dialogs: " + string.Join(" | ", dialogs.Seen));
            return shown;
        }

        /// <summary>The text of the newest PDF in the temp folder that Run wrote.</summary>
        public static string SavedPdf(Action Run)
        {
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (new Dialogs(frm => frm.Close()))
                Run();
            FileInfo pdf = new DirectoryInfo(Path.GetTempPath()).GetFiles("*.pdf").Where(f => f.LastWriteTime >= start).OrderBy(f => f.LastWriteTime).LastOrDefault();
            return pdf == null ? "" : PdfText(pdf.FullName);
        }

        /// <summary>
        /// The text of the jobs that Run printed, as the PDF printer stand-in (stubs/printer-setup.sh)
        /// writes them under /var/spool/cups-pdf.
        /// </summary>
        public static string Printed(Action Run)
        {
            // Jobs sent earlier (receipts of other tests) land first, so none is read as Run's.
            for (int i = 0; i < 100 && Output("lpstat", "-o") != ""; i++)
                Thread.Sleep(200);
            Thread.Sleep(1000);
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (new Dialogs(frm => frm.Close()))
                Run();
            string text = "";
            for (int i = 0; i < 100 && text == ""; i++)
            {
                Thread.Sleep(200);
                if (Directory.Exists("/var/spool/cups-pdf"))
                    text = string.Join("\n", new DirectoryInfo("/var/spool/cups-pdf").GetFiles("*.pdf", SearchOption.AllDirectories)
                        .Where(f => f.LastWriteTime >= start && f.Length > 0).OrderBy(f => f.LastWriteTime).Select(f => PdfText(f.FullName)));
            }
            return text;
        }

        static string PdfText(string File)
        {
            return Output("pdftotext", "-layout \"" + File + "\" -");
        }

        static string Output(string Command, string Arguments)
        {
            Process p = Process.Start(new ProcessStartInfo(Command, Arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }
    }
}
