/*
 * Maintains the Customers table from a list beside an edit panel. LoadClients fills lvClients
 * ordered by name. Selecting a row copies its four columns into the text boxes. txtCustomerID is
 * read-only and sets the mode: when it is empty, Save inserts a row, and when it holds an ID, Save
 * updates that row and Delete removes it. Each successful write reloads the list, and any failure
 * is logged and shown in lblInfo.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Hazel
{
    /// <summary>
    /// Adds, changes and deletes rows of Customers, the clients the sales screen lists by
    /// CustomerID, CustomerName and CustomerAddress.
    /// </summary>
    public partial class frmClients : Form
    {
        /// <summary>
        /// Each handler opens its own connection with this string and disposes it before returning.
        /// </summary>
        private string ConString = "";
        /// <summary>
        /// Stored only on inserted rows, in their ClientID column; null is written as an empty
        /// string.
        /// </summary>
        private string ClientID = "";

        public frmClients(string conString, string user, string backgroundColour, string buttonColour, string clientID)
        {
            InitializeComponent();

            ConString = conString;
            ClientID = clientID;
        }

        private void frmClients_Load(object sender, EventArgs e)
        {
            System.Drawing.Color formColour = System.Drawing.Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
            try
            {
                // A load failure leaves the form open, with the message shown in lblInfo.
                LoadClients();
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Clients load exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        private void LoadClients()
        {
            // The list is cleared first, so that a reload after a save or delete does not repeat
            // rows.
            lvClients.Items.Clear();
            using (SqlConnection cn = new SqlConnection(ConString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT CustomerID, CustomerName, CustomerAddress, Mobile FROM Customers ORDER BY CustomerName", cn);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The subitem order (name, address, mobile) gives the indexes 1 to 3 that
                        // the selection handler reads.
                        ListViewItem item = lvClients.Items.Add(dr["CustomerID"].ToString());
                        item.SubItems.Add(dr["CustomerName"].ToString());
                        item.SubItems.Add(dr["CustomerAddress"].ToString());
                        item.SubItems.Add(dr["Mobile"].ToString());
                    }
                }
            }
        }

        private void lvClients_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires with nothing selected while the selection moves between rows,
            // so the boxes stay unchanged then.
            if (lvClients.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = lvClients.SelectedItems[0];
            txtCustomerID.Text = item.Text;
            txtCustomerName.Text = item.SubItems[1].Text;
            txtCustomerAddress.Text = item.SubItems[2].Text;
            txtMobile.Text = item.SubItems[3].Text;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Clearing the ID box is what puts the form into adding mode for the next Save.
            txtCustomerID.Text = txtCustomerName.Text = txtCustomerAddress.Text = txtMobile.Text = "";
            lblInfo.Text = "New client";
            txtCustomerName.Focus();
        }

        /// <summary>
        /// Updates the selected client, or adds a new one when no client is selected; the new
        /// CustomerID is numbered by the database.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty.
            if (txtCustomerName.Text.Trim() == "")
            {
                lblInfo.Text = "The client's name is required";
                return;
            }
            bool adding = txtCustomerID.Text == "";
            try
            {
                using (SqlConnection cn = new SqlConnection(ConString))
                {
                    cn.Open();
                    SqlCommand cmd = new SqlCommand(adding ? "INSERT INTO Customers(CustomerName, CustomerAddress, Mobile, ClientID) VALUES(@CustomerName, @CustomerAddress, @Mobile, @ClientID)"
                        : "UPDATE Customers SET CustomerName = @CustomerName, CustomerAddress = @CustomerAddress, Mobile = @Mobile WHERE CustomerID = @CustomerID", cn);
                    if (adding)
                    {
                        cmd.Parameters.AddWithValue("@ClientID", ClientID ?? "");
                    }
                    else
                    {
                        // The ID text came from the database's CustomerID, and int.Parse throws on
                        // anything non-numeric, which the catch reports.
                        cmd.Parameters.AddWithValue("@CustomerID", int.Parse(txtCustomerID.Text));
                    }
                    cmd.Parameters.AddWithValue("@CustomerName", txtCustomerName.Text.Trim());
                    cmd.Parameters.AddWithValue("@CustomerAddress", txtCustomerAddress.Text.Trim());
                    cmd.Parameters.AddWithValue("@Mobile", txtMobile.Text.Trim());
                    cmd.ExecuteNonQuery();
                }
                lblInfo.Text = (adding ? "Added " : "Saved ") + txtCustomerName.Text.Trim();
                // After an insert the ID box stays empty, so the form stays in adding mode, ready
                // for the next client.
                if (adding)
                {
                    txtCustomerName.Text = txtCustomerAddress.Text = txtMobile.Text = "";
                }
                // After an update the boxes keep the row's values and ID, so a second Save updates
                // the same row again.
                LoadClients();
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Clients save exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtCustomerID.Text == "")
            {
                lblInfo.Text = "Select a client to delete";
                return;
            }
            try
            {
                using (SqlConnection cn = new SqlConnection(ConString))
                {
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("DELETE FROM Customers WHERE CustomerID = @CustomerID", cn);
                    cmd.Parameters.AddWithValue("@CustomerID", int.Parse(txtCustomerID.Text));
                    // ExecuteNonQuery returns the number of rows deleted, which is 0 when that
                    // CustomerID no longer exists.
                    lblInfo.Text = cmd.ExecuteNonQuery() > 0 ? "Deleted " + txtCustomerName.Text.Trim() : "No client with ID " + txtCustomerID.Text;
                }
                // The boxes are cleared even when no row was deleted, and the empty ID returns the
                // form to adding mode.
                txtCustomerID.Text = txtCustomerName.Text = txtCustomerAddress.Text = txtMobile.Text = "";
                LoadClients();
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Clients delete exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
