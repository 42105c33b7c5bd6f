using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace Hazel
{
    /// <summary>
    /// Edits the KeyName/KeyValue rows of SystemValues, the screens' background colour kept in
    /// the registry, and backs the database up.
    /// </summary>
    public partial class frmSystemSettings : Form
    {
        private const string SettingsKey = @"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Hazel\Settings";

        private string ConString = "";
        private string HazelUserName = "";

        public frmSystemSettings(string user, string clientID, string businessName, string conString, string backgroundColour, string buttonColour)
        {
            InitializeComponent();

            HazelUserName = user;
            ConString = conString;
        }

        private void frmSystemSettings_Load(object sender, EventArgs e)
        {
            ApplyTheme();
            try
            {
                LoadSettings();
            }
            catch (Exception ex)
            {
                Program.WriteLog(" System settings load exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        private void ApplyTheme()
        {
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
        }

        private void LoadSettings()
        {
            lvSettings.Items.Clear();
            foreach (System.Data.DataRow row in new clsData().FillDataTable("SELECT KeyName, KeyValue FROM SystemValues ORDER BY KeyName", ConString).Rows)
            {
                lvSettings.Items.Add(row["KeyName"].ToString()).SubItems.Add(row["KeyValue"].ToString());
            }
        }

        private void lvSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSettings.SelectedItems.Count > 0)
            {
                txtKeyName.Text = lvSettings.SelectedItems[0].Text;
                txtKeyValue.Text = lvSettings.SelectedItems[0].SubItems[1].Text;
            }
        }

        /// <summary>
        /// Writes the value of the named setting; a name not yet in SystemValues is added with ID
        /// Max(ID) + 1, as clsData.GetSystemOption adds missing keys.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string keyName = txtKeyName.Text.Trim();
            if (keyName == "")
            {
                lblInfo.Text = "Select a setting";
                return;
            }
            try
            {
                using (SqlConnection cn = new SqlConnection(ConString))
                {
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("UPDATE SystemValues SET KeyValue = @KeyValue WHERE KeyName = @KeyName", cn);
                    cmd.Parameters.AddWithValue("@KeyName", keyName);
                    cmd.Parameters.AddWithValue("@KeyValue", txtKeyValue.Text.Trim());
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        cmd.CommandText = "INSERT INTO SystemValues(ID, KeyName, KeyValue) VALUES((SELECT ISNULL(MAX(ID), 0) + 1 FROM SystemValues), @KeyName, @KeyValue)";
                        cmd.ExecuteNonQuery();
                    }
                }
                LoadSettings();
                lblInfo.Text = "Saved " + keyName;
            }
            catch (Exception ex)
            {
                Program.WriteLog(" System settings save exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        private void btnColour_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = BackColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveBackColour(dialog.Color);
                }
            }
        }

        /// <summary>
        /// Stores the colour as the OLE colour number that ApplyThemeSettings reads, and shows it
        /// on this form at once; the other screens take it when they next open.
        /// </summary>
        private void SaveBackColour(Color colour)
        {
            Microsoft.Win32.Registry.SetValue(SettingsKey, "BackColour", ColorTranslator.ToOle(colour).ToString());
            ApplyTheme();
            lblInfo.Text = "Background colour saved";
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                lblInfo.Text = BackupDatabase(new SqlConnectionStringBuilder(ConString).InitialCatalog, @"C:\Hazel\");
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Backup exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        /// <summary>
        /// Backs dbName up to a new file in folder named after the database and the time, and
        /// returns "Database backup complete @ " and the file. The folder is the server's. A
        /// failure is not turned into text: the SqlException reaches the caller, so a caller that
        /// reports completion after this returns only does so when the backup was made.
        /// </summary>
        public string BackupDatabase(string dbName, string folder)
        {
            string file = folder + (folder.EndsWith("\\") || folder.EndsWith("/") ? "" : "\\") + dbName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bak";
            using (SqlConnection cn = new SqlConnection(ConString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("BACKUP DATABASE [" + dbName.Replace("]", "]]") + "] TO DISK = @path", cn);
                cmd.CommandTimeout = 600;
                cmd.Parameters.AddWithValue("@path", file);
                cmd.ExecuteNonQuery();
            }
            Program.WriteLog(" Backup of " + dbName + " written to " + file + " by " + HazelUserName);
            return "Database backup complete @ " + file;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
