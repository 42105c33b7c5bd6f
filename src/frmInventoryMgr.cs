/*
 * Lets a user browse, search and edit rows of the Product table through SQL Server, using the
 * connection string passed to the constructor. On load the category box is filled from Category
 * and Product, then the product list is filled; choosing a list row reloads that product's full
 * row into the edit boxes and locks the ID box. Whether the ID box is read-only is the only state
 * that separates adding from editing: New unlocks and clears it, while choosing a row or a
 * successful save locks it. Save checks the input, writes the product, adds a new category if
 * needed and refreshes the list. Errors during load, search, selection and save go to the log and
 * to the info label instead of propagating.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
namespace Hazel
{
    /// <summary>
    /// Lists and searches the Product table, and adds or changes one product at a time with the
    /// columns the sales screen's product query reads.
    /// </summary>
    public partial class frmInventoryMgr : Form
    {
        /// <summary>
        /// Set once in the constructor; every database call in the form opens its own connection
        /// with this string.
        /// </summary>
        private string ConString = "";
        /// <summary>
        /// Written to UserName on every insert and update.
        /// </summary>
        private string HazelUserName = "";
        /// <summary>
        /// Written only when a product is inserted.
        /// </summary>
        private string ClientID = "";

        public frmInventoryMgr(string conString, string user, string clientID, string posPrinterName, string userGroup)
        {
            // Runs first so the controls exist before anything touches them.
            InitializeComponent();

            ConString = conString;
            HazelUserName = user;
            ClientID = clientID;
        }

        private void frmInventoryMgr_Load(object sender, EventArgs e)
        {
            // Opaque orange (red 255, green 128, blue 0), passed as all three theme colours.
            System.Drawing.Color formColour = System.Drawing.Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
            try
            {
                // UNION also picks up categories that appear only on products, removes duplicates,
                // and the ORDER BY sorts the merged result.
                DataTable dt = new clsData().FillDataTable("SELECT CategoryID FROM Category UNION SELECT CategoryID FROM Product ORDER BY CategoryID", ConString);
                foreach (DataRow row in dt.Rows)
                {
                    cmbCategory.Items.Add(row["CategoryID"].ToString());
                }
                // Called after the category box is filled; a failure in either step is caught
                // below, so the form still opens with the error shown.
                LoadProducts();
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Inventory load exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        /// <summary>
        /// Fills the list with the products whose ID, description or barcode contains the search
        /// text; an empty search lists every product.
        /// </summary>
        private void LoadProducts()
        {
            // Cleared first so a new search replaces the earlier results instead of adding to
            // them.
            lvProducts.Items.Clear();
            using (SqlConnection cn = new SqlConnection(ConString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT ProductID, Description, CategoryID, SellingPrice, Quantity, Hide FROM Product WHERE ProductID LIKE @Search OR Description LIKE @Search OR Barcode LIKE @Search ORDER BY Description", cn);
                // The trimmed text is wrapped in wildcards for a contains match, so "cola" becomes
                // "%cola%"; a % or _ typed by the user also acts as a LIKE wildcard.
                cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The item text is the ProductID, which the selection handler uses to
                        // reload the row; the sub-items follow the designer's column order.
                        ListViewItem item = lvProducts.Items.Add(dr["ProductID"].ToString());
                        item.SubItems.Add(dr["Description"].ToString());
                        item.SubItems.Add(dr["CategoryID"].ToString());
                        item.SubItems.Add(dr["SellingPrice"].ToString());
                        item.SubItems.Add(dr["Quantity"].ToString());
                        item.SubItems.Add(dr["Hide"].ToString());
                    }
                }
            }
            // Overwrites any earlier message, so the save handler restores its own message after
            // calling this.
            lblInfo.Text = lvProducts.Items.Count + " products";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                LoadProducts();
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Inventory search exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        private void lvProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With single selection, moving to another row also raises this event while nothing is
            // selected, and that pass is skipped.
            if (lvProducts.SelectedItems.Count == 0)
            {
                return;
            }
            try
            {
                using (SqlConnection cn = new SqlConnection(ConString))
                {
                    cn.Open();
                    // Reads the whole row again because the list holds only six of these columns.
                    SqlCommand cmd = new SqlCommand("SELECT ProductID, Name, Description, CategoryID, Barcode, SellingPrice, FandFSellingPrice, UnitPrice, Quantity, Quantify, VAT, KitchenOrder, Hide FROM Product WHERE ProductID = @ProductID", cn);
                    cmd.Parameters.AddWithValue("@ProductID", lvProducts.SelectedItems[0].Text);
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // If no row has this ID any more, nothing is read and the boxes keep their
                        // earlier values.
                        if (dr.Read())
                        {
                            txtProductID.Text = dr["ProductID"].ToString();
                            // A locked ID box tells the save handler to update instead of insert.
                            txtProductID.ReadOnly = true;
                            txtName.Text = dr["Name"].ToString();
                            txtDescription.Text = dr["Description"].ToString();
                            cmbCategory.Text = dr["CategoryID"].ToString();
                            txtBarcode.Text = dr["Barcode"].ToString();
                            txtSellingPrice.Text = dr["SellingPrice"].ToString();
                            txtFandFSellingPrice.Text = dr["FandFSellingPrice"].ToString();
                            txtUnitPrice.Text = dr["UnitPrice"].ToString();
                            txtQuantity.Text = dr["Quantity"].ToString();
                            clsData cls = new clsData();
                            // The flag columns are read as text and turned into check states by
                            // clsData.CheckBool.
                            chkQuantify.Checked = cls.CheckBool(dr["Quantify"].ToString());
                            chkVAT.Checked = cls.CheckBool(dr["VAT"].ToString());
                            chkKitchenOrder.Checked = cls.CheckBool(dr["KitchenOrder"].ToString());
                            chkHide.Checked = cls.CheckBool(dr["Hide"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Inventory product load exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            txtProductID.ReadOnly = false;
            // The chained assignment gives all five controls an empty string.
            txtProductID.Text = txtName.Text = txtDescription.Text = cmbCategory.Text = txtBarcode.Text = "";
            // Left empty, not "0", so Save fills it with the selling price.
            txtFandFSellingPrice.Text = "";
            // Starting at "0" lets an untouched box pass Save's number check.
            txtSellingPrice.Text = txtUnitPrice.Text = txtQuantity.Text = "0";
            chkQuantify.Checked = chkVAT.Checked = chkKitchenOrder.Checked = chkHide.Checked = false;
            lblInfo.Text = "New product";
            txtProductID.Focus();
        }

        /// <summary>
        /// Inserts a new product (the ID box is open after New), or updates the one loaded from
        /// the list. An empty family-and-friends price takes the selling price, as the schema
        /// upgrade does, once the prices have passed the number check.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string productID = txtProductID.Text.Trim();
            // An unlocked ID box means New was pressed and no save has succeeded since.
            bool adding = !txtProductID.ReadOnly;
            // Name is not required because an empty name later falls back to the description.
            if (productID == "" || txtDescription.Text.Trim() == "" || cmbCategory.Text.Trim() == "")
            {
                lblInfo.Text = "Product ID, description and category are required";
                return;
            }
            // fandfPrice starts at 0 because its TryParse call is skipped when the box is empty,
            // and the variable must still be definitely assigned.
            decimal sellingPrice, fandfPrice = 0, unitPrice, quantity;
            bool fandfEmpty = txtFandFSellingPrice.Text.Trim() == "";
            // Parsing uses the current culture and stops at the first failure; an empty
            // family-and-friends box skips only its own check.
            if (!decimal.TryParse(txtSellingPrice.Text, out sellingPrice) || !(fandfEmpty || decimal.TryParse(txtFandFSellingPrice.Text, out fandfPrice))
                || !decimal.TryParse(txtUnitPrice.Text, out unitPrice) || !decimal.TryParse(txtQuantity.Text, out quantity))
            {
                lblInfo.Text = "Prices and quantity must be numbers";
                return;
            }
            if (fandfEmpty)
            {
                // The box is also updated so it shows the price that is actually stored.
                txtFandFSellingPrice.Text = txtSellingPrice.Text;
                fandfPrice = sellingPrice;
            }
            try
            {
                using (SqlConnection cn = new SqlConnection(ConString))
                {
                    cn.Open();
                    // Built as an UPDATE; when adding, the same parameter set is reused and only
                    // the text is swapped for the INSERT below.
                    SqlCommand cmd = new SqlCommand("UPDATE Product SET Name = @Name, Description = @Description, CategoryID = @CategoryID, Barcode = @Barcode, SellingPrice = @SellingPrice, " +
                        "FandFSellingPrice = @FandFSellingPrice, UnitPrice = @UnitPrice, Quantity = @Quantity, Quantify = @Quantify, VAT = @VAT, KitchenOrder = @KitchenOrder, Hide = @Hide, UserName = @UserName WHERE ProductID = @ProductID", cn);
                    cmd.Parameters.AddWithValue("@ProductID", productID);
                    // A blank name is stored as the description.
                    cmd.Parameters.AddWithValue("@Name", txtName.Text.Trim() == "" ? txtDescription.Text.Trim() : txtName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@CategoryID", cmbCategory.Text.Trim());
                    cmd.Parameters.AddWithValue("@Barcode", txtBarcode.Text.Trim());
                    // Invariant formatting always uses a dot, so 2.5 is sent as "2.5" even on a
                    // machine whose culture writes a decimal comma.
                    cmd.Parameters.AddWithValue("@SellingPrice", sellingPrice.ToString(CultureInfo.InvariantCulture));
                    cmd.Parameters.AddWithValue("@FandFSellingPrice", fandfPrice.ToString(CultureInfo.InvariantCulture));
                    cmd.Parameters.AddWithValue("@UnitPrice", unitPrice.ToString(CultureInfo.InvariantCulture));
                    cmd.Parameters.AddWithValue("@Quantity", quantity.ToString(CultureInfo.InvariantCulture));
                    // Check boxes are stored as the strings "1" and "0".
                    cmd.Parameters.AddWithValue("@Quantify", chkQuantify.Checked ? "1" : "0");
                    cmd.Parameters.AddWithValue("@VAT", chkVAT.Checked ? "1" : "0");
                    cmd.Parameters.AddWithValue("@KitchenOrder", chkKitchenOrder.Checked ? "1" : "0");
                    cmd.Parameters.AddWithValue("@Hide", chkHide.Checked ? "1" : "0");
                    cmd.Parameters.AddWithValue("@UserName", HazelUserName ?? "");
                    if (adding)
                    {
                        cmd.CommandText = "INSERT INTO Product(ProductID, Name, Description, CategoryID, Barcode, SellingPrice, FandFSellingPrice, UnitPrice, Quantity, Quantify, VAT, KitchenOrder, Hide, UserName, ClientID) " +
                            "VALUES(@ProductID, @Name, @Description, @CategoryID, @Barcode, @SellingPrice, @FandFSellingPrice, @UnitPrice, @Quantity, @Quantify, @VAT, @KitchenOrder, @Hide, @UserName, @ClientID)";
                        // ClientID is added only for the insert, because the UPDATE text has no
                        // such parameter.
                        cmd.Parameters.AddWithValue("@ClientID", ClientID ?? "");
                    }
                    cmd.ExecuteNonQuery();
                    // A category typed in for the first time is added to Category, where the user
                    // categories, product edit and sales screens list it.
                    SqlCommand categoryCmd = new SqlCommand("if not exists (select * from Category where CategoryID = @CategoryID) insert into Category (CategoryID, CategoryName, Hide) values (@CategoryID, @CategoryID, '0')", cn);
                    // The same trimmed text as the product's category, so the two always match;
                    // the category's name starts equal to its ID.
                    categoryCmd.Parameters.AddWithValue("@CategoryID", cmbCategory.Text.Trim());
                    categoryCmd.ExecuteNonQuery();
                    lblInfo.Text = (adding ? "Added " : "Saved ") + productID;
                }
                // Locked after success so a second Save updates this row instead of inserting it
                // again.
                txtProductID.ReadOnly = true;
                // Keeps the drop-down in step with the Category table without reloading it.
                if (!cmbCategory.Items.Contains(cmbCategory.Text.Trim()))
                {
                    cmbCategory.Items.Add(cmbCategory.Text.Trim());
                }
                // LoadProducts replaces the label with a product count, so the save message is
                // kept and put back afterwards.
                string info = lblInfo.Text;
                // The refresh reuses the current search text, so the saved product is listed only
                // if it matches that filter.
                LoadProducts();
                lblInfo.Text = info;
            }
            catch (Exception ex)
            {
                // When the save fails the ID box stays as it was, so a failed insert can be
                // corrected and saved again as an insert.
                Program.WriteLog(" Inventory save exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
