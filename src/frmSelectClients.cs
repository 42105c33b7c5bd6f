/*
 * Lists every client from Customers by name, with ID, name, address and mobile columns. Either a
 * double-click or Select passes the chosen client's ID, name and address to the owning frmBarPos
 * through setClient, then closes the dialog. The cast needs the dialog to be shown with a
 * frmBarPos owner.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// The clients (Customers). Choosing one sets it on the sales screen that owns this dialog.
    /// </summary>
    public partial class frmSelectClients : Form
    {
        string ConString = "";

        /// <summary>
        /// Only conString is kept; the other arguments are not used in this class.
        /// </summary>
        public frmSelectClients(string conString, string hazelUserName, string userGroup, string backgroundColour, string buttonColour, string clientID)
        {
            InitializeComponent();
            ConString = conString;
        }

        private void frmSelectClients_Load(object sender, EventArgs e)
        {
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
            try
            {
                DataTable dt = new clsData().FillDataTable("select CustomerID, CustomerName, CustomerAddress, Mobile from Customers with(nolock) order by CustomerName", ConString);
                foreach (DataRow r in dt.Rows)
                {
                    // The subitem order matches the column headers: [1] is the name and [2] is the
                    // address, as btnSelect_Click reads them.
                    lvClients.Items.Add(new ListViewItem(new[] { r["CustomerID"].ToString(), r["CustomerName"].ToString(), r["CustomerAddress"].ToString(), r["Mobile"].ToString() }));
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception loading the clients " + ex.Message);
            }
        }

        /// <summary>
        /// The bill amount is passed as "0": a client carries no amount of its own.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // With no row chosen, for example after a double-click on empty space, nothing happens
            // and the dialog stays open.
            if (lvClients.SelectedItems.Count == 0)
            {
                return;
            }
            // Text is the first column, the CustomerID.
            ListViewItem client = lvClients.SelectedItems[0];
            ((frmBarPos)Owner).setClient(client.Text, client.SubItems[1].Text, client.SubItems[2].Text, "0");
            // The dialog closes only after the owner has been given the client.
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
