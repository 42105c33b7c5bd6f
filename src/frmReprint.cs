using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// The completed bills (Invoice rows with IsComplete '1'), newest first. Choosing one prints
    /// its receipt again through the sales screen that owns this dialog.
    /// </summary>
    public partial class frmReprint : Form
    {
        string ConString = "";

        public frmReprint(string conString, string hazelUserName, string clientID, string userGroup, string buttonColour, string backgroundColour)
        {
            InitializeComponent();
            ConString = conString;
        }

        private void frmReprint_Load(object sender, EventArgs e)
        {
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
            try
            {
                DataTable dt = new clsData().FillDataTable("select InvoiceNo, CustomerName, Amount, PaymentMode, UserName, InvoiceDate from Invoice with(nolock) where IsComplete = '1' order by InvoiceNo desc", ConString);
                foreach (DataRow r in dt.Rows)
                {
                    lvBills.Items.Add(new ListViewItem(new[] { r["InvoiceNo"].ToString(), r["CustomerName"].ToString(), r["Amount"].ToString(), r["PaymentMode"].ToString(), r["UserName"].ToString(), r["InvoiceDate"].ToString() }));
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception loading the completed bills " + ex.Message);
            }
        }

        /// <summary>
        /// The dialog stays open, so several receipts can be printed in turn.
        /// </summary>
        private void btnReprint_Click(object sender, EventArgs e)
        {
            if (lvBills.SelectedItems.Count == 0)
            {
                return;
            }
            ((frmBarPos)Owner).PrintSalesReportNoTax(lvBills.SelectedItems[0].Text, "1");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
