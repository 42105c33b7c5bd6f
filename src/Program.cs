/*
 * Gets a database connection string for the admin logon form and runs that form. It first reads
 * the last-used string from the current user's registry settings. When none is stored, it asks for
 * an admin password and lets the user build a string in the OLE DB Data Link dialog, then saves
 * that string back to the registry. WriteLog appends timestamped lines to a temp-folder file that
 * changes each hour and ignores its own failures.
 */
using ADODB;
using Hazel;
using Microsoft.Win32;
using MSDASC;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hazel
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string ConnString="";
            try
            {
                // When the key or value is absent, GetValue returns null and ToString throws. The
                // catch logs this and ConnString stays empty, which sends control into the prompt
                // below.
                ConnString = Registry.GetValue(keyName: @"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Hazel\Settings",
                    valueName: "LastConnectionUsed", defaultValue: null).ToString()
                    .Replace("Provider=SQLOLEDB.1;", "");
            }
            catch (Exception Ex)
            {
                WriteLog(" Exception LastConnectionUsed not retrievable" + Ex.Message);
            }
            if (ConnString == "")
            {
                WriteLog(" Connection is blank!.....");
                string AdminPassword = "";
                frmKeyboardInput passwordInput = new frmKeyboardInput();
                AdminPassword = passwordInput.GetKeyboardText("", true, "Please enter Hazel Admin Password");
                Connection conn = new Connection();
                object connObject = conn;
                DataLinks dataLinks = new DataLinks();
                // The OLE DB Data Link dialog edits the connection object in place through the ref
                // argument, so its string is read back from conn afterwards. The provider prefix is
                // stripped, as on the registry path, because SqlClient refuses it.
                dataLinks.PromptEdit(ref connObject);
                String ConnVar = conn.ConnectionString.Replace("Provider=SQLOLEDB.1;", "");
                ConnString = ConnVar;
                // The string is stored without the provider prefix.
                Registry.SetValue(keyName: @"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Hazel\Settings",
                    "LastConnectionUsed", ConnVar);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Exceptions that escape the form's message loop are logged here instead of ending
                // the process as unhandled errors.
                Application.Run(new frmAdminLogon(ConnString));
            }
            catch (Exception ew)
            {
                WriteLog(" frmAdmin Exception " + ew.Message + ew.InnerException);
            }
        }
        /// <summary>
        /// The message is appended straight after the timestamp with no separator, so callers begin
        /// their messages with a space. The file name is built from the run counter, year, day,
        /// abbreviated month and 24-hour hour. Any write failure is swallowed so logging never
        /// interrupts the caller.
        /// </summary>
        internal static void WriteLog(string Message)
        {
            try
            {
                string RunCounter = "1";
                StringBuilder ms = new StringBuilder(200);
                ms.Append(DateTime.Now).Append(Message).Append(Environment.NewLine);
                StringBuilder filename = new StringBuilder(80);
                filename = filename.Append(Path.GetTempPath()).Append("Hazel C# Capture Run ").Append(RunCounter).Append(' ').Append(DateTime.Now.Year.ToString())
                    .Append(' ').Append(DateTime.Now.Day.ToString()).Append(' ').Append(DateTime.Now.ToString("MMM"))
                    .Append(' ').Append(DateTime.Now.ToString("HH")).Append(" Log.txt");
                File.AppendAllText(filename.ToString(), ms.ToString());
            }
            catch (Exception er) { }
        }
    }
}
