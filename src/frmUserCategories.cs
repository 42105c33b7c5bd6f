/*
 * Loads every user name from exk into the drop-down and every distinct non-empty category name
 * into the tick list, ticks the stored categories when a user is picked, and writes the ticked
 * ones back on Save. The tick list is filled once at load, so the indexes used when ticking refer
 * to that list. cboUsers.Text is the key for both the read and the update, so both act on the user
 * shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// The categories a user may sell, kept in exk.CategoriesAssigned as category names each led
    /// by a comma (",Beer,Wine"), the form the sales screen reads. None ticked stores "", which
    /// leaves the user every category.
    /// </summary>
    public partial class frmUserCategories : Form
    {
        string ConString = "";

        public frmUserCategories(string conString, string hazelUserName, string backgroundColour, string buttonColour, string wsdl, string clientID)
        {
            InitializeComponent();
            ConString = conString;
        }

        private void frmUserCategories_Load(object sender, EventArgs e)
        {
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
            try
            {
                clsData cls = new clsData();
                foreach (DataRow r in cls.FillDataTable("select [User Name] from exk with(nolock) order by [User Name]", ConString).Rows)
                {
                    cboUsers.Items.Add(r["User Name"].ToString());
                }
                foreach (DataRow r in cls.FillDataTable("select distinct CategoryName from Category with(nolock) where CategoryName <> '' order by CategoryName", ConString).Rows)
                {
                    chkCategories.Items.Add(r["CategoryName"].ToString());
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception loading users and categories " + ex.Message);
            }
        }

        /// <summary>
        /// Ticks the categories stored for the user chosen.
        /// </summary>
        private void cboUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblInfo.Text = "";
            // This stays "" when the user has no value, because Convert.ToString turns a null or
            // DBNull result into "", and also when the read fails. In both cases every box is left
            // unticked.
            string assigned = "";
            try
            {
                using (SqlConnection cn = new SqlConnection(ConString))
                {
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("select CategoriesAssigned from exk with(nolock) where [User Name] = @UserName", cn);
                    cmd.Parameters.AddWithValue("@UserName", cboUsers.Text);
                    assigned = Convert.ToString(cmd.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception reading the categories of " + cboUsers.Text + " " + ex.Message);
            }
            // The leading comma gives an empty first element, which matches no item: ",Beer,Wine"
            // splits into "", "Beer" and "Wine", which ticks only Beer and Wine. Matching is exact
            // and case-sensitive, so "beer" would not tick Beer.
            string[] names = assigned.Split(',');
            for (int i = 0; i < chkCategories.Items.Count; i++)
            {
                chkCategories.SetItemChecked(i, names.Contains(chkCategories.Items[i].ToString()));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // cboUsers is a drop-down list, so its text is empty only until a user has been
            // chosen.
            if (cboUsers.Text == "")
            {
                lblInfo.Text = "Choose a user first.";
                return;
            }
            // Each ticked item gets a comma in front of it, in list order. Beer and Wine ticked
            // give ",Beer,Wine", and no ticks give "".
            string assigned = string.Concat(chkCategories.CheckedItems.Cast<object>().Select(c => "," + c));
            try
            {
                using (SqlConnection cn = new SqlConnection(ConString))
                {
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("update exk set CategoriesAssigned = @CategoriesAssigned where [User Name] = @UserName", cn);
                    cmd.Parameters.AddWithValue("@CategoriesAssigned", assigned);
                    cmd.Parameters.AddWithValue("@UserName", cboUsers.Text);
                    cmd.ExecuteNonQuery();
                }
                lblInfo.Text = "Categories saved for " + cboUsers.Text + ".";
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception saving the categories of " + cboUsers.Text + " " + ex.Message);
                lblInfo.Text = "The categories could not be saved.";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
