/*
 * Books received stock of one product. The constructor loads the visible products into dtProducts
 * and cboProduct, and the supplier names into cboSupplier. A product's list position is also its
 * row number in dtProducts, and both the price lookup and Save depend on that. Save checks the
 * input, then sends one batch that adds the Inventory row and raises Product.Quantity by the same
 * amount. The form stays open after each save, so several receipts can be entered in turn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// Receives stock of one product from a supplier: an Inventory row with QtyReceived, and the
    /// quantity added to Product.Quantity. The Received Stock report reads the Inventory row.
    /// </summary>
    public partial class frmReceiveStock : Form
    {
        string ConString = "";
        string HazelUserName = "";
        /// <summary>
        /// BackgroundColour, ButtonColour and wsdl are used only to style MyMessageBox prompts.
        /// </summary>
        string BackgroundColour = "";
        string ButtonColour = "";
        string wsdl = "";
        /// <summary>
        /// Written to each Inventory row; a null value is stored as "".
        /// </summary>
        string ClientID = "";
        /// <summary>
        /// Filled once by LoadProducts, in the same order as the items of cboProduct.
        /// </summary>
        DataTable dtProducts = new DataTable();

        /// <summary>
        /// categoriesIn is the sales screen's SQL list of the user's categories, such as
        /// ('Beer','Wine'), or "" for all. Its names are passed on as parameters.
        /// </summary>
        public frmReceiveStock(string conString, string user, string backgroundColour, string buttonColour, string WSDL, string clientID, string categoriesIn, string userGroup, string businessName)
        {
            InitializeComponent();

            ConString = conString;
            HazelUserName = user;
            BackgroundColour = backgroundColour;
            ButtonColour = buttonColour;
            wsdl = WSDL;
            ClientID = clientID;
            Text = "Receive Stock " + businessName;

            clsData cls = new clsData();
            // All three theme colours are the same fixed orange.
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            cls.ApplyThemeSettings(this, formColour, formColour, formColour, ConString);

            // A null category list becomes "", so LoadProducts can call Trim on it and then
            // applies no category filter.
            LoadProducts(categoriesIn ?? "");
            try
            {
                // Distinct lists a supplier name only once. Save stores cboSupplier.Text, not the
                // selected index.
                DataTable dt = cls.FillDataTable("select distinct SName from Suppliers with(nolock) order by SName", ConString);
                foreach (DataRow row in dt.Rows)
                {
                    cboSupplier.Items.Add(row["SName"].ToString());
                }
            }
            catch (Exception ex)
            {
                // If loading fails, the error is only logged and the supplier list stays empty.
                Program.WriteLog(" Exception loading suppliers : " + ex.Message);
            }
        }

        private void LoadProducts(string categoriesIn)
        {
            // Only products with Hide '0' can be received.
            string sql = "select ProductID, Description, UnitPrice from Product with(nolock) where Hide = '0'";
            List<SqlParameter> parameters = new List<SqlParameter>();
            // ('Beer','Wine') gives Beer and Wine; empty names, as in ",,", are left out.
            foreach (string item in categoriesIn.Trim().TrimStart('(').TrimEnd(')').Split(','))
            {
                // Strips the quotes around a name and turns doubled quotes back into one. For
                // example, 'O''Neil' becomes O'Neil.
                string name = item.Trim().Trim('\'').Replace("''", "'");
                if (name != "")
                {
                    // The name takes the count before the add, which gives @Category0, @Category1
                    // and so on, so no two names clash.
                    parameters.Add(new SqlParameter("@Category" + parameters.Count, name));
                }
            }
            // With no names left, the CategoryID filter is dropped and every visible product is
            // listed.
            if (parameters.Count > 0)
            {
                List<string> names = parameters.ConvertAll(p => p.ParameterName);
                sql += " and CategoryID in (" + string.Join(",", names) + ")";
            }
            sql += " order by Description";
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConString))
                {
                    SqlCommand cmd = new SqlCommand(sql, cnn);
                    cmd.Parameters.AddRange(parameters.ToArray());
                    // Fill opens and closes the connection itself. It appends to dtProducts, so
                    // the rows follow the order by Description.
                    new SqlDataAdapter(cmd).Fill(dtProducts);
                }
                foreach (DataRow row in dtProducts.Rows)
                {
                    // Each item reads Description [ProductID], for example Lager [17]. This text
                    // is shown again in lblStatus after a save.
                    cboProduct.Items.Add(row["Description"] + " [" + row["ProductID"] + "]");
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception loading products : " + ex.Message);
            }
        }

        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and then the price box is left as it is.
            if (cboProduct.SelectedIndex >= 0)
            {
                // This works only while cboProduct keeps its items in the order they were added,
                // matching the rows of dtProducts.
                txtUnitPrice.Text = dtProducts.Rows[cboProduct.SelectedIndex]["UnitPrice"].ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal quantity, unitPrice;
            if (cboProduct.SelectedIndex < 0)
            {
                MyMessageBox.ShowBox("Select the product received.", "Receive Stock", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }
            // Quantity must be above zero, but a price of 0 is accepted. For example, quantity 0
            // is rejected, while quantity 5 at price 0 is saved. Both numbers are parsed in the
            // current culture.
            if (!decimal.TryParse(txtQuantity.Text, out quantity) || quantity <= 0 || !decimal.TryParse(txtUnitPrice.Text, out unitPrice) || unitPrice < 0)
            {
                MyMessageBox.ShowBox("Enter the quantity (above zero) and the unit price as numbers.", "Receive Stock", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }

            // The price saved is the one in txtUnitPrice, which the user may have changed from the
            // product's own UnitPrice.
            string productID = dtProducts.Rows[cboProduct.SelectedIndex]["ProductID"].ToString();
            // TransactionDate keeps the time of day, so the sales screen's per-day rows, matched
            // on the date alone, never add sold quantities to this row.
            string sql = "insert into Inventory (ProductID, QtyReceived, QtySold, UnitPrice, DiscountedUnitPrice, Supplier, InvoiceNo, UserName, TransactionDate, ComputerName, ClientID) " +
                         "values (@ProductID, @Quantity, 0, @UnitPrice, 0, @Supplier, @InvoiceNo, @UserName, @TransactionDate, @ComputerName, @ClientID); " +
                         "update Product set Quantity = Cast(Quantity as decimal(18,2)) + @Quantity where ProductID = @ProductID";
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConString))
                {
                    SqlCommand cmd = new SqlCommand(sql, cnn);
                    cmd.Parameters.AddWithValue("@ProductID", productID);
                    cmd.Parameters.AddWithValue("@Quantity", quantity);
                    cmd.Parameters.AddWithValue("@UnitPrice", unitPrice);
                    cmd.Parameters.AddWithValue("@Supplier", cboSupplier.Text.Trim());
                    cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@UserName", HazelUserName);
                    cmd.Parameters.AddWithValue("@TransactionDate", DateTime.Now);
                    cmd.Parameters.AddWithValue("@ComputerName", Environment.MachineName);
                    cmd.Parameters.AddWithValue("@ClientID", ClientID ?? "");
                    // ExecuteNonQuery needs an open connection; the using block closes it again.
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // On failure the form's fields are left unchanged, so the user can try again.
                Program.WriteLog(" Exception receiving stock of " + productID + " by " + HazelUserName + " : " + ex.Message);
                MyMessageBox.ShowBox("The stock could not be saved.\n" + ex.Message, "Receive Stock", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }

            // Only the quantity is cleared. The product, price, supplier and invoice number stay,
            // ready for the next receipt.
            lblStatus.Text = "Received " + quantity + " of " + cboProduct.Text;
            txtQuantity.Text = "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
