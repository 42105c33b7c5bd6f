using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Hazel.Tests
{
    /// <summary>
    /// Answers the program's modal dialogs while a test runs: each dialog of the given type that
    /// opens is handed to Answer, and its caption is recorded. A dialog shown again (the same
    /// form reused) is answered again.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        readonly Timer Ticker = new Timer { Interval = 50 };
        readonly HashSet<Form> Answered = new HashSet<Form>();

        public Dialogs(Action<Form> Answer)
        {
            Ticker.Tick += (s, e) =>
            {
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (frm.Modal && frm.Visible && Answered.Add(frm))
                    {
                        EventHandler hidden = null;
                        hidden = (o, a) =>
                        {
                            frm.VisibleChanged -= hidden;
                            Answered.Remove(frm);
                        };
                        frm.VisibleChanged += hidden;
                        Seen.Add(frm.Text + ": " + string.Join(" ", frm.Controls.Cast<Control>().Select(c => c.Text)));
                        Answer(frm);
                    }
                }
            };
            Ticker.Start();
        }

        /// <summary>Presses the named button of a form, e.g. btnYes of MyMessageBox.</summary>
        public static void Press(Form frm, string ButtonName)
        {
            ((Button)frm.GetType().GetField(ButtonName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
        }

        public void Dispose()
        {
            Ticker.Stop();
            Ticker.Dispose();
        }
    }
}
