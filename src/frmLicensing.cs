using System;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Hazel
{
    /// <summary>
    /// Shows the licence details the program holds: the client ID and the business name of the
    /// default Options row. It makes no key and checks nothing.
    /// </summary>
    public partial class frmLicensing : Form
    {
        private string ConString = "";
        private string HazelUserName = "";
        private string ClientID = "";

        public frmLicensing(string user, string clientID, string conString)
        {
            InitializeComponent();

            HazelUserName = user;
            ClientID = clientID;
            ConString = conString;
        }

        private void frmLicensing_Load(object sender, EventArgs e)
        {
            System.Drawing.Color formColour = System.Drawing.Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
            lblClientIDValue.Text = ClientID;
            lblUserValue.Text = HazelUserName;
            try
            {
                using (SqlConnection cn = new SqlConnection(ConString))
                {
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("SELECT Company_Name, ClientID FROM Options WHERE IsDefault = '1'", cn);
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            lblBusinessNameValue.Text = dr["Company_Name"].ToString();
                            // The ID the caller holds comes from this row; it is shown from
                            // here only when the caller had none.
                            if (string.IsNullOrEmpty(ClientID))
                            {
                                lblClientIDValue.Text = dr["ClientID"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                lblBusinessNameValue.Text = ex.Message;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
