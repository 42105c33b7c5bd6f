/*
 * Records one expense per save and shows the rows read back from Expenses in a list beside the
 * entry fields. The constructor applies the theme, fills the fixed payment types and the expense
 * categories, then loads the list. Save validates the entry and runs one parameterised batch that
 * adds an unseen category and inserts the expense. It then clears the text fields and reloads the
 * list. Any database failure is logged and shown, and the entered values stay in place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// Records an expense in Expenses and lists the expenses recorded, newest first. The Expenses
    /// report reads the same rows.
    /// </summary>
    public partial class frmExpenses : Form
    {
        string ConString = "";
        string HazelUserName = "";
        string BackgroundColour = "";
        string ButtonColour = "";
        string wsdl = "";
        /// <summary>
        /// Written into both ExpenseCategory and Expenses with each save.
        /// </summary>
        string ClientID = "";
        /// <summary>
        /// Holds the category rows loaded by the constructor; the combo shows only their names.
        /// </summary>
        DataTable dtCategories = new DataTable();

        public frmExpenses(string conString, string user, string backgroundColour, string buttonColour, string WSDL, string clientID)
        {
            InitializeComponent();

            ConString = conString;
            HazelUserName = user;
            BackgroundColour = backgroundColour;
            ButtonColour = buttonColour;
            wsdl = WSDL;
            ClientID = clientID;

            clsData cls = new clsData();
            // One fixed colour is used for all three theme arguments.
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            cls.ApplyThemeSettings(this, formColour, formColour, formColour, ConString);

            // These are fixed payment types, and the first is preselected. The designer makes this
            // combo a drop-down list, so PaymentType is always one of these four.
            cboPaymentType.Items.AddRange(new object[] { "CASH", "M-PESA", "CHEQUE", "CARD" });
            cboPaymentType.SelectedIndex = 0;

            try
            {
                // If the query fails, the error is logged and the combo starts empty. A category
                // can still be typed, because this combo accepts free text.
                dtCategories = cls.FillDataTable("select CategoryId, CategoryName from ExpenseCategory with(nolock) order by CategoryName", ConString);
                foreach (DataRow row in dtCategories.Rows)
                {
                    cboCategory.Items.Add(row["CategoryName"].ToString());
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception loading expense categories : " + ex.Message);
            }

            LoadExpenses();
        }

        private void LoadExpenses()
        {
            // Cleared first so each reload shows the current rows only once.
            lvExpenses.Items.Clear();
            DataTable dt = new clsData().GetExpensesFromDT("", "", "", "", "", "", "", ConString);
            // A null table is logged and leaves the list empty, since it was cleared above.
            if (dt == null)
            {
                Program.WriteLog(" Expenses could not be read");
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                DateTime exDate;
                // Dates that parse are shown in the picker's yyyy/MMM/dd form; anything else is
                // shown exactly as stored.
                string shown = DateTime.TryParse(row["ExDate"].ToString(), out exDate) ? exDate.ToString("yyyy/MMM/dd") : row["ExDate"].ToString();
                ListViewItem item = new ListViewItem(shown);
                item.SubItems.Add(row["Description"].ToString());
                item.SubItems.Add(row["Category"].ToString());
                item.SubItems.Add(row["Amount"].ToString());
                item.SubItems.Add(row["Recipient"].ToString());
                item.SubItems.Add(row["PaymentType"].ToString());
                item.SubItems.Add(row["Cashier"].ToString());
                lvExpenses.Items.Add(item);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal amount;
            // Description, category and recipient must be non-blank after trimming. The date
            // always has a value from the picker.
            if (txtDescription.Text.Trim() == "" || cboCategory.Text.Trim() == "" || txtRecipient.Text.Trim() == "")
            {
                MyMessageBox.ShowBox("Enter the description, category and recipient.", "Expenses", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }
            // Amounts that fail to parse, or are zero or negative, are refused: "0" and "-20" both
            // stop here.
            if (!decimal.TryParse(txtAmount.Text, out amount) || amount <= 0)
            {
                MyMessageBox.ShowBox("Enter the amount as a number above zero.", "Expenses", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }

            // ExDate is text: yyyy-MM-dd reads back through CAST(ExDate AS datetime) in the report.
            // A category typed in for the first time is added to ExpenseCategory before the expense.
            string sql = "if not exists (select * from ExpenseCategory where CategoryName = @Category) insert into ExpenseCategory (CategoryName, ClientID) values (@Category, @ClientID); " +
                         "insert into Expenses (ExDate, ShiftDate, Description, Category, CategoryCode, Recipient, Amount, Cashier, PaymentType, ClientID) " +
                         "values (@ExDate, @ShiftDate, @Description, @Category, (select top 1 CategoryId from ExpenseCategory where CategoryName = @Category), @Recipient, @Amount, @Cashier, @PaymentType, @ClientID)";
            // Both statements run in one command, so the CategoryCode subquery sees a category
            // inserted just before it and takes that category's CategoryId.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConString))
                {
                    SqlCommand cmd = new SqlCommand(sql, cnn);
                    cmd.Parameters.AddWithValue("@ExDate", dtpExDate.Value.ToString("yyyy-MM-dd"));
                    // ShiftDate gets the same day in the display format the list uses.
                    cmd.Parameters.AddWithValue("@ShiftDate", dtpExDate.Value.ToString("yyyy/MMM/dd"));
                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@Category", cboCategory.Text.Trim());
                    cmd.Parameters.AddWithValue("@Recipient", txtRecipient.Text.Trim());
                    // The amount is sent as text with two decimals, so 12.5 becomes "12.50".
                    cmd.Parameters.AddWithValue("@Amount", amount.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Cashier", HazelUserName);
                    cmd.Parameters.AddWithValue("@PaymentType", cboPaymentType.Text);
                    // A null ClientID is stored as an empty string.
                    cmd.Parameters.AddWithValue("@ClientID", ClientID ?? "");
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // On failure nothing is cleared, so the entry can be retried as it stands.
                Program.WriteLog(" Exception saving expense by " + HazelUserName + " : " + ex.Message);
                MyMessageBox.ShowBox("The expense could not be saved.\n" + ex.Message, "Expenses", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }

            // A newly typed category joins the combo, so it can be picked on the next entry
            // without reloading.
            if (!cboCategory.Items.Contains(cboCategory.Text.Trim()))
                cboCategory.Items.Add(cboCategory.Text.Trim());
            // Date, category and payment type are kept for the next entry; only the text fields
            // specific to each expense are cleared.
            txtDescription.Text = "";
            txtAmount.Text = "";
            txtRecipient.Text = "";
            // Reloading shows the saved row as read back from the table.
            LoadExpenses();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
