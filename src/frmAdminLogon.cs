using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Hazel
{
    /// <summary>
    /// The logon: a user name and password, or an access code, checked against exk as the users
    /// screen stores them (plain text). The first user opens the sales screen; later users go in
    /// through the same screen's setNewUser. The logon comes back whenever that screen hides or
    /// closes.
    /// </summary>
    public partial class frmAdminLogon : Form
    {
        string ConString = "";
        frmBarPos SalesScreen;

        public frmAdminLogon(string connectionString)
        {
            InitializeComponent();
            ConString = connectionString;
        }

        private void frmAdminLogon_Load(object sender, EventArgs e)
        {
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
        }

        private void btnLogon_Click(object sender, EventArgs e)
        {
            bool byCode = txtAccessCode.Text != "";
            if (!byCode && txtUserName.Text == "")
            {
                lblError.Text = "Enter your user name and password, or your access code.";
                return;
            }
            DataTable dt = new DataTable();
            try
            {
                string sql = "select [User Name], [User Level], Locked from exk with(nolock) where " +
                    (byCode ? "AccessCode = @AccessCode" : "[User Name] = @UserName and [Password] = @Password");
                using (SqlDataAdapter da = new SqlDataAdapter(sql, ConString))
                {
                    if (byCode)
                    {
                        da.SelectCommand.Parameters.AddWithValue("@AccessCode", txtAccessCode.Text);
                    }
                    else
                    {
                        da.SelectCommand.Parameters.AddWithValue("@UserName", txtUserName.Text);
                        da.SelectCommand.Parameters.AddWithValue("@Password", txtPassword.Text);
                    }
                    da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception checking the logon " + ex.Message);
                lblError.Text = "The database could not be reached.";
                return;
            }
            if (dt.Rows.Count == 0)
            {
                lblError.Text = "Wrong user name, password or access code.";
                return;
            }
            if (dt.Rows[0]["Locked"].ToString() == "1")
            {
                lblError.Text = "This user is locked.";
                return;
            }
            string user = dt.Rows[0]["User Name"].ToString();
            string level = dt.Rows[0]["User Level"].ToString();

            // The schema upgrade sets UpdateTables to "0" itself, so it runs once.
            if (Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Hazel\Settings", "UpdateTables", null)) != "0")
            {
                new clsData().UpdateHazelSQLTables(ConString, user, "Red", "", "Maroon");
            }

            Hide();
            if (SalesScreen == null || SalesScreen.IsDisposed)
            {
                SalesScreen = new frmBarPos(user, level, ConString, null);
                SalesScreen.VisibleChanged += SalesScreen_VisibleChanged;
                SalesScreen.FormClosed += SalesScreen_FormClosed;
                SalesScreen.Show();
            }
            else
            {
                // setNewUser shows the screen modally and returns once it hides or closes.
                SalesScreen.setNewUser(user, level);
            }
        }

        private void SalesScreen_VisibleChanged(object sender, EventArgs e)
        {
            if (!SalesScreen.Visible)
            {
                ShowLogon();
            }
        }

        private void SalesScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            ShowLogon();
        }

        /// <summary>
        /// Shown once the sales screen's own hiding or closing is over, so that a modal session
        /// has ended first. Under Mono a modal session gives back the forms it disabled only when
        /// the dialog closes, not when it hides as the sales screen does, so the logon is enabled
        /// here.
        /// </summary>
        private void ShowLogon()
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            BeginInvoke((Action)(() =>
            {
                txtUserName.Text = txtPassword.Text = txtAccessCode.Text = lblError.Text = "";
                Enabled = true;
                Show();
                txtUserName.Focus();
            }));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
