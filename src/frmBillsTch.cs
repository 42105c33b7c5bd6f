/*
 * Lists the open bills in a touch-sized dialog and passes the chosen one back to the sales screen
 * that owns it. The constructor stores the connection string, the user name and the admin flag.
 * The Load handler reads the matching Invoice rows into lvBills, newest invoice number first.
 * Select sends the chosen row's invoice number and customer name to the owner, then closes the
 * dialog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// The open bills (Invoice rows with IsComplete '0'): the user's own, or every one for an
    /// admin. Choosing one hands "invoice # customer" to the sales screen that owns this dialog.
    /// </summary>
    public partial class frmBillsTch : Form
    {
        /// <summary>
        /// Set once by the constructor, and read only by the load query.
        /// </summary>
        string ConString = "";
        string HazelUserName = "";
        bool UserisAdmin = false;

        public frmBillsTch(string conString, string hazelUserName, bool userisAdmin, string businessName, string backgroundColour, string buttonColour, string defaultPOSPrinterName, string userGroup, string wsdl)
        {
            InitializeComponent();
            ConString = conString;
            HazelUserName = hazelUserName;
            UserisAdmin = userisAdmin;
        }

        private void frmBillsTch_Load(object sender, EventArgs e)
        {
            // One fixed orange colour fills all three colour arguments of ApplyThemeSettings.
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
            try
            {
                // A non-admin user gets the extra "and UserName = @UserName" filter, while an
                // admin gets every open bill. with(nolock) reads without waiting on locks held by
                // other writers.
                string sql = "select InvoiceNo, CustomerName, Amount, UserName, InvoiceDate from Invoice with(nolock) where IsComplete = '0'" +
                    (UserisAdmin ? "" : " and UserName = @UserName") + " order by InvoiceNo desc";
                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(sql, ConString))
                {
                    // The parameter is added only when the query text names it; a null user name
                    // is sent as an empty string.
                    if (!UserisAdmin)
                        da.SelectCommand.Parameters.AddWithValue("@UserName", HazelUserName ?? "");
                    da.Fill(dt);
                }
                foreach (DataRow r in dt.Rows)
                {
                    // The columns keep the select's order, so SubItems[1] is the CustomerName that
                    // btnSelect_Click reads.
                    lvBills.Items.Add(new ListViewItem(new[] { r["InvoiceNo"].ToString(), r["CustomerName"].ToString(), r["Amount"].ToString(), r["UserName"].ToString(), r["InvoiceDate"].ToString() }));
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the list keeps whatever rows were added before it.
                Program.WriteLog(" Exception loading the open bills " + ex.Message);
            }
        }

        /// <summary>
        /// setInvoiceNo splits its text on '#': the invoice number before it, the customer after.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lvBills.SelectedItems.Count == 0)
            {
                return;
            }
            // For example, invoice 1042 for Smith sends "1042 # Smith". Owner must be a frmBarPos,
            // or the cast throws.
            ListViewItem bill = lvBills.SelectedItems[0];
            ((frmBarPos)Owner).setInvoiceNo(bill.Text + " # " + bill.SubItems[1].Text);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
