/*
 * Opens one product for editing or deletion, depending on the mode string passed to the
 * constructor: only "Delete" switches to deletion, and any other value gives the edit layout. The
 * constructor stores the caller's settings, applies the theme and sets up the buttons, then fills
 * the category list before reading the product row into the controls. Save validates the fields
 * and runs a parameterised update. Delete asks for confirmation and runs a parameterised delete.
 * Both key on the product ID given to the constructor. A successful save or delete sets
 * DialogResult to OK and closes the form, while a failure is logged and shown and the form stays
 * open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// Shows one product from the sales screen's hit list. Mode "Edit" saves the changed fields,
    /// mode "Delete" deletes the product once the user confirms. The form closes after either, and
    /// the caller reloads its list.
    /// </summary>
    public partial class frmEdit : Form
    {
        /// <summary>
        /// Key for the lookup, the update and the delete. It is never read back from txtProductID,
        /// so changing that box does not change which row is written.
        /// </summary>
        string ProductID = "";
        string ConString = "";
        /// <summary>
        /// BackgroundColour, wsdl and ButtonColour are only handed on to MyMessageBox; the form's
        /// own theme uses the fixed colour set in the constructor.
        /// </summary>
        string BackgroundColour = "";
        string wsdl = "";
        string ButtonColour = "";
        /// <summary>
        /// Used only to name the user in log lines when a save or delete fails.
        /// </summary>
        string HazelUserName = "";
        string Mode = "";

        public frmEdit(string productId, string conString, bool flag, string backgroundColour, string WSDL, string buttonColour, string user, string clientID, string mode)
        {
            InitializeComponent();

            ProductID = productId;
            ConString = conString;
            BackgroundColour = backgroundColour;
            wsdl = WSDL;
            ButtonColour = buttonColour;
            HazelUserName = user;
            Mode = mode;

            clsData cls = new clsData();
            // One fixed colour is passed for all three theme arguments, whatever colours the
            // caller supplied.
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            cls.ApplyThemeSettings(this, formColour, formColour, formColour, ConString);

            // This is an exact, case-sensitive match, so "delete" and "Edit" both give the edit
            // layout.
            bool deleting = Mode == "Delete";
            Text = (deleting ? "Delete Product : " : "Edit Product : ") + ProductID;
            btnSave.Visible = !deleting;
            btnDelete.Visible = deleting;
            // In delete mode the inputs directly inside groupBox1 are disabled so the record reads
            // as view-only. Labels stay enabled, and controls outside the group box are not
            // touched.
            foreach (Control c in groupBox1.Controls)
            {
                if (deleting && (c is TextBox || c is ComboBox || c is CheckBox))
                {
                    c.Enabled = false;
                }
            }

            // Categories load first so the combo already holds its items when LoadProduct sets its
            // text.
            LoadCategories();
            LoadProduct();
        }

        private void LoadCategories()
        {
            try
            {
                // If this query fails, the error is only logged and the combo stays empty.
                DataTable dt = new clsData().FillDataTable("select distinct CategoryID from Category with(nolock) order by CategoryID", ConString);
                foreach (DataRow row in dt.Rows)
                {
                    cboCategory.Items.Add(row["CategoryID"].ToString());
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception loading categories : " + ex.Message);
            }
        }

        private void LoadProduct()
        {
            DataTable dt = new clsData().GetItemDetailsFromProductIDDT(ProductID, ConString);
            // A missing or unreadable product disables both Save and Delete, so nothing is written
            // against an ID that did not load. The form stays open with empty fields until it is
            // closed.
            if (dt == null || dt.Rows.Count == 0)
            {
                Program.WriteLog(" Product not found or not readable : " + ProductID);
                btnSave.Enabled = false;
                btnDelete.Enabled = false;
                MyMessageBox.ShowBox("The product " + ProductID + " could not be read.", "Product", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }

            clsData cls = new clsData();
            // Only the first row is used if the lookup returns several.
            DataRow row = dt.Rows[0];
            txtProductID.Text = row["ProductID"].ToString();
            txtDescription.Text = row["Description"].ToString();
            cboCategory.Text = row["CategoryID"].ToString();
            txtSellingPrice.Text = row["SellingPrice"].ToString();
            txtFandFSellingPrice.Text = row["FandFSellingPrice"].ToString();
            txtUnitPrice.Text = row["UnitPrice"].ToString();
            txtQuantity.Text = row["Quantity"].ToString();
            chkVAT.Checked = cls.CheckBool(row["VAT"].ToString());
            chkKitchenOrder.Checked = cls.CheckBool(row["KitchenOrder"].ToString());
            chkHide.Checked = cls.CheckBool(row["Hide"].ToString());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal sellingPrice, fandfPrice, unitPrice, quantity;
            // Checks run in order and stop at the first failure: the description, then the three
            // required numbers, then the optional F and F price.
            if (txtDescription.Text.Trim() == "")
            {
                MyMessageBox.ShowBox("The description is required.", "Edit Product", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }
            // decimal.TryParse uses the current culture, so the decimal separator follows the
            // machine's settings.
            if (!decimal.TryParse(txtSellingPrice.Text, out sellingPrice) || !decimal.TryParse(txtUnitPrice.Text, out unitPrice) || !decimal.TryParse(txtQuantity.Text, out quantity))
            {
                MyMessageBox.ShowBox("Selling price, unit price and quantity must be numbers.", "Edit Product", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }
            // A blank F and F price takes the selling price. For example, a selling price of 150
            // with this box empty saves 150 for both.
            if (txtFandFSellingPrice.Text.Trim() == "")
            {
                fandfPrice = sellingPrice;
            }
            else if (!decimal.TryParse(txtFandFSellingPrice.Text, out fandfPrice))
            {
                MyMessageBox.ShowBox("The F and F selling price must be a number.", "Edit Product", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }

            // Every editable field is written, not only the changed ones. ProductID itself is
            // never updated.
            string sql = "update Product set Description = @Description, CategoryID = @CategoryID, SellingPrice = @SellingPrice, FandFSellingPrice = @FandFSellingPrice, UnitPrice = @UnitPrice, Quantity = @Quantity, VAT = @VAT, KitchenOrder = @KitchenOrder, Hide = @Hide where ProductID = @ProductID";
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConString))
                {
                    SqlCommand cmd = new SqlCommand(sql, cnn);
                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@CategoryID", cboCategory.Text.Trim());
                    cmd.Parameters.AddWithValue("@SellingPrice", sellingPrice);
                    cmd.Parameters.AddWithValue("@FandFSellingPrice", fandfPrice.ToString());
                    cmd.Parameters.AddWithValue("@UnitPrice", unitPrice);
                    cmd.Parameters.AddWithValue("@Quantity", quantity);
                    cmd.Parameters.AddWithValue("@VAT", chkVAT.Checked);
                    cmd.Parameters.AddWithValue("@KitchenOrder", chkKitchenOrder.Checked ? 1 : 0);
                    cmd.Parameters.AddWithValue("@Hide", chkHide.Checked ? "1" : "0");
                    cmd.Parameters.AddWithValue("@ProductID", ProductID);
                    cnn.Open();
                    // If no row has this ProductID, nothing is updated and no exception is raised,
                    // so the form still closes with OK.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // On failure DialogResult stays unset and the form stays open, so the user can
                // correct the values and retry.
                Program.WriteLog(" Exception editing product " + ProductID + " by " + HazelUserName + " : " + ex.Message);
                MyMessageBox.ShowBox("The product could not be saved.\n" + ex.Message, "Edit Product", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Any reply other than "1" from the confirm box cancels without touching the database.
            // The description in the prompt comes from the text box.
            if (MyMessageBox.ShowBox("Delete the product " + ProductID + " (" + txtDescription.Text + ")?", "Delete Product", BackgroundColour, true, wsdl, ButtonColour) != "1")
            {
                return;
            }
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConString))
                {
                    SqlCommand cmd = new SqlCommand("delete from Product where ProductID = @ProductID", cnn);
                    cmd.Parameters.AddWithValue("@ProductID", ProductID);
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Exception deleting product " + ProductID + " by " + HazelUserName + " : " + ex.Message);
                MyMessageBox.ShowBox("The product could not be deleted.\n" + ex.Message, "Delete Product", BackgroundColour, false, wsdl, ButtonColour);
                return;
            }
            // OK tells the caller to reload its list. Only a successful save or delete sets it.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing here leaves DialogResult unset, so a caller waiting for OK does not reload.
            Close();
        }
    }
}
