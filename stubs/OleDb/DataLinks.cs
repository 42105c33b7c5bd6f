// Stands in for the Windows OLE DB COM libraries: ADODB.Connection and the MSDASC "Data Link"
// dialog (DataLinks.PromptEdit), which Mono cannot have. The dialog is replaced by a small form
// in which the connection string is typed.
using System.Windows.Forms;

namespace ADODB
{
    public class Connection
    {
        public string ConnectionString { get; set; } = "";
    }
}

namespace MSDASC
{
    public class DataLinks
    {
        /// <summary>
        /// Shows the connection string of the ADODB.Connection held in Connection for editing.
        /// OK writes the typed string back into it and returns true; Cancel returns false.
        /// </summary>
        public bool PromptEdit(ref object Connection)
        {
            ADODB.Connection conn = (ADODB.Connection)Connection;
            using (Form form = new Form())
            {
                Label label = new Label { Text = "Connection string:", Left = 12, Top = 12, Width = 560 };
                TextBox text = new TextBox { Text = conn.ConnectionString, Left = 12, Top = 36, Width = 560 };
                Button ok = new Button { Text = "OK", Left = 416, Top = 70, DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "Cancel", Left = 497, Top = 70, DialogResult = DialogResult.Cancel };
                form.Text = "Data Link Properties";
                form.ClientSize = new System.Drawing.Size(584, 106);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                conn.ConnectionString = text.Text;
                return true;
            }
        }
    }
}
