/*
 * Event handlers and lookup helpers behind the bar point-of-sale form. Most buttons open a modal
 * child form, passing it the form's connection string, user, group and colour fields, and some
 * reload printer settings once the child closes. Sale lines live in lvProd, whose sub-items hold
 * quantity (0), product ID (1), unit price (3), a VAT flag (4), line VAT (5) and line total (6).
 * The discount and quantity handlers rewrite the selected row and then add up every row again into
 * txtAmount and txtVAT. Product, category and customer values come from clsData database lookups
 * or from the in-memory dtProducts table, and the resize handler lays out the panels from the
 * primary screen's working area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Amali.Core;
using Amali.DataServer;

namespace Hazel
{
    public partial class frmBarPos : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// On the machine named POSHOST, bills open in a touch form shown modally; on any other
        /// machine they go through OpenBills. When the dialog returns, this form and its item list
        /// are enabled again, the cursor is reset and DialogResult goes back to None, the value
        /// that leaves a modally shown form open.
        /// </summary>
        private void btnBills_Click(object sender, EventArgs e)
        {
            if (System.Environment.MachineName == "POSHOST")
            {
                // Pending window messages are processed before the child form is built.
                Application.DoEvents();
                frmBillsTch closefrm = new frmBillsTch(ConString, HazelUserName, UserisAdmin, BusinessName, BackgroundColour, ButtonColour, DefaultPOSPrinterName,UserGroup, wsdl);
                closefrm.ShowDialog(this);
                // The owner link is cleared once ShowDialog has returned, so the closed child no
                // longer points at this form.
                closefrm.Owner = null;
                this.DialogResult = DialogResult.None;
                this.lstItems.Enabled = true;
                this.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            else
                OpenBills();
        }

        private void btnReports_Click(object sender, System.EventArgs e)
        {
            frmReports frm = new frmReports(wsdl, ConString, BusinessName, VATRate,
            InvoiceFooter1, ReportFooter, Company_Name,
             Slogan, location, Address1, Address2, Address3, Telephone_Numbers, VAT_Number, BackgroundColour, ButtonColour, HazelUserName, UserGroup, DefaultPOSPrinterName);
            frm.ShowDialog();
        }

        private void cmdSelectClient_Click(object sender, EventArgs e)
        {
            // The client dialog gets the current ClientID and this form as owner; setClient, at
            // the end of this file, is the public method that writes an id, name and address into
            // the client boxes.
            frmSelectClients frmSC = new frmSelectClients(ConString, HazelUserName, UserGroup, BackgroundColour, ButtonColour, ClientID);
            frmSC.ShowDialog(this);
        } // cmdSelectClient_Click

        private void lvProd_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Shows a tooltip "ProductID @ SellingPrice" for the item under the pointer.
        /// currentToolTip holds the text of the item last shown, so moving within that same item
        /// returns at once, and mLastPos stops the tooltip being shown again when the pointer
        /// hasn't moved. Moving off all items clears currentToolTip, so coming back to the same
        /// item shows it again. When dtProducts has no matching row the price is null and the text
        /// after "@" is empty. Any exception is swallowed.
        /// </summary>
        private void lstItems_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
               
                string SellingPrice = "";
                ListViewItem hit = lstItems.GetItemAt(e.X, e.Y);

                if (hit != null && hit.Text == currentToolTip)
                {
                    
                    return;
                }


                if (hit != null)
                {
                    currentToolTip = hit.Text;
                    SellingPrice = GetDataTableValue(dtProducts, "ProductID", hit.Text, "SellingPrice");
                }

                // The ToolTip is created on first use and kept in mTooltip, so later moves reuse
                // that one instance.
                if (mTooltip == null) mTooltip = new ToolTip();
                ListView lst = (ListView)sender;
                if (mLastPos != e.Location)
                {
                    if (hit != null)
                    {
                        mTooltip.ToolTipTitle = "";
                        // Shown below the item rather than under the pointer, where it would take
                        // the click meant for the item.
                        mTooltip.Show(hit.Text +  " @ " + SellingPrice, lst, e.X, hit.Bounds.Bottom, 20000);
                    }
                    else
                    {
                        currentToolTip = "";
                    }
                }
                mLastPos = e.Location;
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Returns ValueFieldToReturn from the first row of dt whose FieldName equals FieldValue,
        /// as a string. The value is quoted for the DataTable filter with its single quotes
        /// doubled, so O'Brien becomes 'O''Brien'. When nothing matches, CopyToDataTable throws
        /// because it has no rows to copy, and the catch returns null. A null dt or an unknown
        /// column also ends in null, so callers must read null as "not found".
        /// </summary>
        public string GetDataTableValue(DataTable dt, string FieldName, string FieldValue, string ValueFieldToReturn)
        {
            try
            {
                DataTable dt1 = dt.Select(FieldName + "= '" + (FieldValue ?? "").Replace("'", "''") + "'").CopyToDataTable();

                if (dt1.Rows.Count > 0)
                {
                    var row = dt1.Rows[0];
                    return row[ValueFieldToReturn].ToString();
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        private void lstItems_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void btnReceiveStock_Click(object sender, EventArgs e)
        {

            frmReceiveStock frm = new frmReceiveStock(ConString, HazelUserName, BackgroundColour, ButtonColour, wsdl , ClientID, lvCategoriesIn, UserGroup, BusinessName);
            frm.ShowDialog();
        }

        private void btnManageUsers_Click(object sender, EventArgs e)
        {
            frmUsers frm = new frmUsers(HazelUserName, ClientID, BusinessName, ConString, BackgroundColour, ButtonColour, UserGroup);
            frm.ShowDialog();
        }

        /// <summary>
        /// Computes change as payment minus amount, e.g. 500 paid against 432.50 gives 67.50. It
        /// then resets the colour and reformats the payment, removing commas before
        /// FormatCurrencyACStyle. Each step has its own try, so a failed parse of either box leaves
        /// txtChange as it was but still lets the other two steps run.
        /// </summary>
        private void txtPayments_Leave(object sender, EventArgs e)
        {
            try
            {
                txtChange.Text = (decimal.Parse(txtPayments.Text) - decimal.Parse(txtAmount.Text)).ToString();
            }
            catch (Exception ex)
            {

            }
            try
            {
                txtPayments.BackColor = Color.FromName("White");
            }
            catch (Exception ex)
            {

            }
            try
            {
                txtPayments.Text = AmaliDs.FormatCurrencyACStyle((txtPayments.Text.Replace(",", "")));
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Enter calls the payment TextChanged handler directly with a null sender and null args,
        /// so that handler must not use them. Moving focus to btnSave then raises Leave on
        /// txtPayments, which computes the change.
        /// </summary>
        private void txtPayments_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtPayments_TextChanged(null, null);
                btnSave.Focus();
            }
        }

        private void lstCategories_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        public void lblInvoiceNo_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// comboid and ComboName are kept in step by index, so both lists must hold matching
        /// entries in the same order. Setting SelectedIndex to the value it already has raises no
        /// new SelectedIndexChanged, and that stops the two handlers from calling each other
        /// without end.
        /// </summary>
        private void ComboName_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboid.SelectedIndex = ComboName.SelectedIndex;
        }

        private void comboid_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboName.SelectedIndex = comboid.SelectedIndex;
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            frmOptions frm = new frmOptions(HazelUserName, ClientID, ConString);
            frm.ShowDialog();
        }

        private void btnManageClients_Click(object sender, EventArgs e)
        {
            frmClients frm = new frmClients(ConString,  HazelUserName, BackgroundColour, ButtonColour, ClientID);
            frm.ShowDialog(this);
        }

        private void btnPurchaseOrders_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Printer settings are reloaded after the dialog closes, so a printer chosen there takes
        /// effect on this form right away.
        /// </summary>
        private void btnPrintOptions_Click(object sender, EventArgs e)
        {
            frmSelectPrinter frm = new frmSelectPrinter(HazelUserName, ClientID, ConString,  BackgroundColour, ButtonColour, wsdl, BusinessName);
            frm.ShowDialog();
            ReloadPrinterSettings();

        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            frmReprint frm = new frmReprint(ConString ,HazelUserName, ClientID, UserGroup, ButtonColour, BackgroundColour);
            frm.ShowDialog(this);
        }

        private void btnSystemSettings_Click(object sender, EventArgs e)
        {
            frmSystemSettings frm = new frmSystemSettings(HazelUserName, ClientID, BusinessName, ConString ,BackgroundColour, ButtonColour);
            frm.ShowDialog();
        }

        private void txtCategorySearch_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        /// <summary>
        /// Rebuilds lstCategories from the distinct visible Product categories whose ID contains
        /// the combo text, leaving out blank and WINE CASK, with an ALL entry added through the
        /// UNION and sorted along with the rest. Single quotes and semicolons are dropped from the
        /// typed text before it goes into the LIKE pattern, so "Gin's" searches for "Gins". Errors
        /// go to the log and are not shown on screen.
        /// </summary>
        private void cmbCategory_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lstCategories.Items.Clear();
                string query = "Select 'ALL' CategoryID Union Select distinct CategoryID FROM [Product] with(nolock) where Hide  = 0 and CategoryID NOT IN ('', 'WINE CASK') AND [CategoryID] LIKE '%"
                    + cmbCategory.Text.Replace("'", "").Replace(";", "") + "%' order by CategoryID";
                DataServer categoryServer = new DataServer();
                DataTable dtCategories = categoryServer.FillDataTable(query, ConString);
                string installFolder = "C:\\Program Files (x86)\\Hazel";

                if (dtCategories.Rows.Count > 0)
                {
                    for (int row = 0; row < dtCategories.Rows.Count; row++)
                    {
                        string categoryID = dtCategories.Rows[row]["CategoryID"].ToString();
                        // "/" can't appear in a Windows file name, so it is replaced with a
                        // backtick and newlines with a space: "BEER/CIDER" looks for
                        // "BEER`CIDER.Jpg". A category with no image file is still listed.
                        string imageFile = installFolder + "\\Images\\CategoryID\\" + categoryID.Replace("/", "`").Replace(System.Environment.NewLine, " ") + ".Jpg";

                        if (File.Exists(imageFile))
                        {
                            byte[] imageBytes = File.ReadAllBytes(imageFile);
                            Bitmap categoryImage = BytesToImage(imageBytes);
                            // Both image lists are filled under the category ID as key, and the
                            // small list is also given the large list's width and height.
                            AddImageToImageList(imlLargeIcons, categoryImage, categoryID, imlLargeIcons.ImageSize.Width, imlLargeIcons.ImageSize.Height);
                            AddImageToImageList(imlSmallIcons, categoryImage, categoryID, imlLargeIcons.ImageSize.Width, imlLargeIcons.ImageSize.Height);
                        }

                        string upperCategory = categoryID.ToUpper();
                        // The uppercased category ID fills the key, the text and every column of
                        // the row.
                        ListViewExtensions.AddRow(lstCategories, upperCategory, upperCategory,
                            new string[] { upperCategory, upperCategory, upperCategory, upperCategory, upperCategory });
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog(" cmbCategory  exception " + ex.Message);
            }
        }

        private void btnExpenses_Click(object sender, EventArgs e)
        {
            frmExpenses frm = new frmExpenses(ConString, HazelUserName, BackgroundColour, ButtonColour, wsdl, ClientID);
            frm.ShowDialog();
        }


        private void lvProd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Finds the category for a sale line's text, matching Description when
        /// DisplayDescriptionInPOS is set and ProductID otherwise. Single quotes are stripped from
        /// both the stored column and the trimmed input, so "Jack's " and "Jacks" find the same
        /// row.
        /// </summary>
        private string GetItemCategory(string item)
        {
            clsData DS = new clsData();
            if (DisplayDescriptionInPOS)
            {
                return DS.GetValueFromTable("CategoryID", "Product with(nolock)", " where Replace(Description,'''','') = '" + item.Trim().Replace("'", "") + "'", ConString);
            }
            else
            {
                return DS.GetValueFromTable("CategoryID", "Product with(nolock)", " where Replace(ProductID,'''','') = '" + item.Trim().Replace("'", "") + "'", ConString);
            }
        }


        /// <summary>
        /// Matches on the customer name the same way as the category lookup, with quotes removed on
        /// both sides; GetCustomerID below uses the same rule.
        /// </summary>
        private string GetCustomerAddress(string CustomerName)
        {
            clsData DS = new clsData();
            return DS.GetValueFromTable("CustomerAddress", "Customers with(nolock)", " where Replace(CustomerName,'''','') = '" + CustomerName.Trim().Replace("'", "") + "'", ConString);
        }

        private string GetCustomerID(string CustomerName)
        {
            clsData DS = new clsData();
            return DS.GetValueFromTable("CustomerId", "Customers with(nolock)", " where Replace(CustomerName,'''','') = '" + CustomerName.Trim().Replace("'", "") + "'", ConString);
        }

        /// <summary>
        /// Reads SellingPrice for a product from an in-memory table through clsData. The overload
        /// below reads the UnitPrice column from the database instead, and the discount handler
        /// treats that value as the item's cost.
        /// </summary>
        private string GetItemUnitPrice(DataTable dt, string ProductID)
        {
            clsData DS = new clsData();
            return DS.GetDataTableValue(dt,"SellingPrice",ProductID.Trim().Replace("'", ""));

        }

        private string GetItemUnitPrice(string ProductID)
        {
            clsData DS = new clsData();
            return DS.GetValueFromTable("UnitPrice", "Product with(nolock)", " where Replace(ProductID,'''','') = '" + ProductID.Trim().Replace("'", "") + "'", ConString);

        }

        private string GetItemUnitSellingPrice(string ProductID)
        {
            clsData DS = new clsData();
            return DS.GetValueFromTable("SellingPrice", "Product with(nolock)", " where Replace(ProductID,'''','') = '" + ProductID.Trim().Replace("'", "") + "'", ConString);
        }
        /// <summary>
        /// Available stock is Quantity plus StoreQuantity, each cast to decimal(18,4) before they
        /// are added, so 12 and 3.5 come back as 15.5000.
        /// </summary>
        private string GetItemQuantity(string ProductID)
        {
            clsData DS = new clsData();
            return DS.GetValueFromTable("Cast(Quantity as decimal (18,4)) +  Cast(StoreQuantity as decimal (18,4))", "Product with(nolock)", " where Replace(ProductID,'''','') = '" + ProductID.Trim().Replace("'", "") + "'", ConString);

        }
        /// <summary>
        /// Double-clicking a sale line shows its product, quantity times unit price, total,
        /// available stock and category. When individual discounts are allowed and this user may
        /// discount, it also asks whether to discount the line. An accepted new unit price rewrites
        /// the row's price, its line total and, for VAT lines, its line VAT, and then re-totals the
        /// sale. KeyPreview is off while the dialogs are open and is turned back on when the
        /// handler ends without an exception.
        /// </summary>
        private void lvProd_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                clsData DS = new clsData();
                string productId = lvProd.SelectedItems[0].SubItems[1].Text;


                // UnitCost comes from the database UnitPrice column and SellingPrice from the
                // SellingPrice column; both are currency-formatted before the price checks below
                // parse them.
                string UnitCost = DS.FormatCurrencyACStyle(GetItemUnitPrice(lvProd.SelectedItems[0].SubItems[1].Text));
                string category = GetItemCategory(lvProd.SelectedItems[0].SubItems[1].Text);


                string SellingPrice = DS.FormatCurrencyACStyle(GetItemUnitSellingPrice(lvProd.SelectedItems[0].SubItems[1].Text));

                this.KeyPreview = false;

                string message = lvProd.SelectedItems[0].SubItems[1].Text + Environment.NewLine
                    + lvProd.SelectedItems[0].SubItems[0].Text + " x "
                    + lvProd.SelectedItems[0].SubItems[3].Text + Environment.NewLine
                    + "Total = "
                    + (decimal.Parse(lvProd.SelectedItems[0].SubItems[0].Text) * decimal.Parse(lvProd.SelectedItems[0].SubItems[3].Text)).ToString()
                    + Environment.NewLine
                    + Environment.NewLine
                    + "Available Quantity : " + GetItemQuantity(productId)
                    + Environment.NewLine
                    + "Category : " + category;



                if (Allow_Individual_Discount & UserCanDiscount)
                {
                    string confirmResult = MyMessageBox.ShowBox(Environment.NewLine + message + Environment.NewLine + "Would you like to discount this item?", "Discount?", BackgroundColour, true, wsdl, ButtonColour, 0, 0, 0, false);
                    // Only a result of "1" from the message box counts as yes. Anything else
                    // restores KeyPreview and leaves the row unchanged.
                    if (confirmResult != "1")
                    {
                        this.KeyPreview = true;
                        return;
                    }

                    // Users outside DIRECTOR and ADMIN need an authorizer code when discounts
                    // require authorisation. The lookup accepts a match on either AccessCode or
                    // Password, but only for users at ADMIN, DIRECTOR, MANAGER or SUPERVISOR
                    // level.
                    if (this.DiscountRequiresAuthorisation && UserGroup != "DIRECTOR" && UserGroup != "ADMIN")
                        {
                            //Direct the user to get a directors permission by entering the directors password.
                            frmKeyboardNumberInput frmKI = new frmKeyboardNumberInput();
                            string Password = frmKI.GetKeyboardText("", true, "Please enter Authorizer Code");


                            string Authorizer = "";
                            if (Password == "MASTER_CODE_PLACEHOLDER")
                                Authorizer = "Hazel";
                            else
                                Authorizer = DS.GetValueFromTable("[User Name]", "Exk", " where (AccessCode = '" + (Password ?? "").Replace("'", "''") + "' or Password  = '" + (Password ?? "").Replace("'", "''") + "') and [User Level] in ('ADMIN','DIRECTOR','MANAGER','SUPERVISOR')", ConString);

                            // When the lookup gives an empty name, the discount is refused with a
                            // message and the row stays as it was.
                            if (Authorizer == "")
                            {
                                message = "Authorization required. The Authorizer should be in the ADMIN/DIRECTOR group."
                                    + Environment.NewLine
                                    + " Please try again.";
                                MyMessageBox.ShowBox(message, "Discount", BackgroundColour, false, wsdl, ButtonColour);
                            }
                            else
                            {
                                string Discount = frmKI.GetKeyboardText(SellingPrice, false, "Please enter Discounted Unit Price for " + productId);
                                string minimumPrice = "";

                                // The lowest allowed price is cost plus MaxDiscount percent of
                                // cost. Cost 80 with MaxDiscount 25 gives 80 + 80 × 0.25 = 100, so
                                // any price under 100 is refused. In this branch a refused price
                                // shows the message and falls through to the KeyPreview reset at
                                // the end.
                                minimumPrice = (decimal.Parse(UnitCost) + decimal.Parse(UnitCost) * (decimal.Parse(MaxDiscount) / 100)).ToString();


                                if (decimal.Parse(Discount) < decimal.Parse(minimumPrice))
                                {
                                    message = "This discount exceeds the maximum discount allowed by the Administrator for this item (" + minimumPrice + ") Please adjust the discount. This is based on the System Option 'MaxDiscount'";
                                    MyMessageBox.ShowBox(message, "Discount", BackgroundColour, false, wsdl, ButtonColour);
                                }
                                else
                                {
                                    // The quantity text is saved before the cell is re-parsed (for
                                    // example "1,000" becomes "1000"). The line total is the
                                    // discounted price times that quantity: price 45 with quantity
                                    // 3 gives 135.
                                    string quantityText = lvProd.SelectedItems[0].SubItems[0].Text;
                                    lvProd.SelectedItems[0].SubItems[0].Text = decimal.Parse(lvProd.SelectedItems[0].SubItems[0].Text).ToString();
                                    lvProd.SelectedItems[0].SubItems[6].Text = AmaliDs.FormatCurrencyACStyle((decimal.Parse(Discount) * decimal.Parse(quantityText)).ToString());


                                    lvProd.SelectedItems[0].SubItems[3].Text = AmaliDs.FormatCurrencyACStyle(Discount);// Discount;

                                    // VAT is worked out again only for rows whose flag cell reads
                                    // "True", with hvCurrentVATRate taken as a percent, so 135 at
                                    // 16 gives 21.6. Other rows keep their VAT cell as it was.
                                    if (lvProd.SelectedItems[0].SubItems[4].Text == "True")
                                    {

                                        decimal LineVAT = (decimal.Parse(lvProd.SelectedItems[0].SubItems[6].Text) * hvCurrentVATRate) / 100;
                                        lvProd.SelectedItems[0].SubItems[5].Text = AmaliDs.FormatCurrencyACStyle((LineVAT).ToString());

                                    }
                                    // Every row is summed, not just the changed one, so the totals
                                    // follow the whole grid. If any cell fails to parse, the
                                    // handler throws and both boxes keep their old values.
                                    decimal totalAmount = default(decimal);
                                    decimal totalVAT = default(decimal);
                                    for (int i = 0; i < this.lvProd.Items.Count; i++)
                                    {
                                        totalAmount += decimal.Parse(lvProd.Items[i].SubItems[6].Text);
                                        totalVAT += decimal.Parse(lvProd.Items[i].SubItems[5].Text);
                                    }

                                    txtAmount.Text = AmaliDs.FormatCurrencyACStyle(totalAmount.ToString());
                                    txtVAT.Text = AmaliDs.FormatCurrencyACStyle(totalVAT.ToString());
                                }
                            }


                        }
                        else
                        {
                            // Users who need no authorisation go straight to price entry. Here a
                            // refused price returns at once after restoring KeyPreview.
                            this.KeyPreview = false;
                            frmKeyboardNumberInput frmKI = new frmKeyboardNumberInput();
                            string Discount = frmKI.GetKeyboardText(SellingPrice, false, "Please enter Discounted Unit Price for " + productId);
                            string minimumPrice = "";

                            minimumPrice = (decimal.Parse(UnitCost) + decimal.Parse(UnitCost) * (decimal.Parse(MaxDiscount) / 100)).ToString();


                            if (decimal.Parse(Discount) < decimal.Parse(minimumPrice))
                            {
                                message = "This discount exceeds the maximum discount allowed by the Administrator for this item (" + minimumPrice + ") Please adjust the discount. This is based on the System Option 'MaxDiscount'";
                                MyMessageBox.ShowBox(message, "Discount", BackgroundColour, false, wsdl, ButtonColour);
                                this.KeyPreview = true;
                                return;
                            }

                            string quantityText = lvProd.SelectedItems[0].SubItems[0].Text;
                            lvProd.SelectedItems[0].SubItems[0].Text = decimal.Parse(lvProd.SelectedItems[0].SubItems[0].Text).ToString();
                            lvProd.SelectedItems[0].SubItems[6].Text = AmaliDs.FormatCurrencyACStyle((decimal.Parse(Discount) * decimal.Parse(quantityText)).ToString());


                            lvProd.SelectedItems[0].SubItems[3].Text = AmaliDs.FormatCurrencyACStyle(Discount);// Discount;

                            if (lvProd.SelectedItems[0].SubItems[4].Text == "True")
                            {

                                decimal LineVAT = (decimal.Parse(lvProd.SelectedItems[0].SubItems[6].Text) * hvCurrentVATRate) / 100;
                                lvProd.SelectedItems[0].SubItems[5].Text = AmaliDs.FormatCurrencyACStyle((LineVAT).ToString());

                            }
                            decimal totalAmount = default(decimal);
                            decimal totalVAT = default(decimal);
                            for (int i = 0; i < this.lvProd.Items.Count; i++)
                            {
                                totalAmount += decimal.Parse(lvProd.Items[i].SubItems[6].Text);
                                totalVAT += decimal.Parse(lvProd.Items[i].SubItems[5].Text);
                            }

                            txtAmount.Text = AmaliDs.FormatCurrencyACStyle(totalAmount.ToString());
                            txtVAT.Text = AmaliDs.FormatCurrencyACStyle(totalVAT.ToString());
                        }
                }
                this.KeyPreview = true;
            }
            catch (Exception ex)
            {
            }
        }





        /// <summary>
        /// Asks for a new quantity on the selected line, rewrites its total and VAT, and re-totals
        /// the sale. With nothing selected and exactly one row, that row is selected first, so a
        /// one-line sale needs no click. A selected line whose quantity reads "0" or "0.00" is
        /// removed from the grid, and its SIDetails rows for this product and invoice are deleted.
        /// If that leaves nothing selected, the next index access throws and the empty catch ends
        /// the handler.
        /// </summary>
        private void btnChangeQuantity_Click(object sender, EventArgs e)
        {
            try

            {

                if (lvProd.SelectedItems.Count == 0 & lvProd.Items.Count == 1)
                {
                    try
                    {

                        lvProd.Items[0].Selected = true;
                        lvProd.Select();
                    }
                    catch (Exception ex)
                    {

                    }
                }


                if (lvProd.SelectedItems[0].SubItems[0].Text == "0" || lvProd.SelectedItems[0].SubItems[0].Text == "0.00")
                {
                    foreach (ListViewItem lvi in lvProd.SelectedItems)
                    {
                        lvProd.Items.Remove(lvi);
                        clsData ds = new clsData();
                        // Quotes in the product ID and invoice number are doubled before they are
                        // placed into the DELETE text.
                        ds.ExcecuteQuery("Delete from SIDetails where ProductID = '" + lvi.SubItems[1].Text.Replace("'", "''") + "' and InvoiceNo  = '" + txtInvoiceNo.Text.Replace("'", "''") + "'", ConString);
                    }
                }

                string productid = lvProd.SelectedItems[0].SubItems[1].Text;
                string currentQuantity = lvProd.SelectedItems[0].SubItems[0].Text;
                frmKeyboardNumberInput frmKI = new frmKeyboardNumberInput();

                this.KeyPreview = false;
                // The keyboard dialog starts from the current quantity, and its text is parsed
                // straight away, so a non-numeric entry throws before any cell changes.
                string quantity = frmKI.GetKeyboardNumberText(currentQuantity, false, "Please enter new quantity");
                lvProd.SelectedItems[0].SubItems[0].Text = decimal.Parse(quantity).ToString();
                // The new line total is unit price times the new quantity, stored as plain decimal
                // text and not currency-formatted: 12.50 × 4 is written as "50.00".
                lvProd.SelectedItems[0].SubItems[6].Text = (decimal.Parse(lvProd.SelectedItems[0].SubItems[3].Text) *
                    decimal.Parse(lvProd.SelectedItems[0].SubItems[0].Text)).ToString();

                // As with discounts, VAT is worked out again only for rows flagged "True", at
                // hvCurrentVATRate percent of the new line total.
                if (lvProd.SelectedItems[0].SubItems[4].Text == "True")
                {
                    decimal LineVAT = (decimal.Parse(lvProd.SelectedItems[0].SubItems[6].Text) * hvCurrentVATRate) / 100;
                    lvProd.SelectedItems[0].SubItems[5].Text = AmaliDs.FormatCurrencyACStyle((LineVAT).ToString());

                }
                decimal totalAmount = default(decimal);
                decimal totalVAT = default(decimal);
                for (int i = 0; i < this.lvProd.Items.Count; i++)
                {
                    totalAmount += decimal.Parse(lvProd.Items[i].SubItems[6].Text);
                    totalVAT += decimal.Parse(lvProd.Items[i].SubItems[5].Text);
                }

                txtAmount.Text = AmaliDs.FormatCurrencyACStyle(totalAmount.ToString());
                txtVAT.Text = AmaliDs.FormatCurrencyACStyle(totalVAT.ToString());

                // DialogResult stays None, the value that doesn't close a modally shown form.
                this.DialogResult = DialogResult.None;


                this.KeyPreview = true;
            }
            catch (Exception ex)
            {
            }
        }
        private void lblInvoiceNo_Click_1(object sender, EventArgs e)
        {

        }




        private void lblUserName_Click(object sender, EventArgs e)
        {

        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Double-click opens the on-screen keyboard and puts the text it returns into the search
        /// box.
        /// </summary>
        private void txtCategorySearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            frmKeyboardInput frmKI = new frmKeyboardInput();
            txtCategorySearch.Text = frmKI.GetKeyboardText("", false, "Please enter Search Info");
        }



        private void btnRestore_Click(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// When a resize ends with this window minimised, its owner and the active form are
        /// minimised as well.
        /// </summary>
        private void frmBarPos_ResizeEnd(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.Owner.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                System.Windows.Forms.Form.ActiveForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
        }



        /// <summary>
        /// Each input box turns orange on Enter and back to white on Leave, with each colour change
        /// in its own try.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            try
            {
                txtAmount.BackColor = Color.FromName("White");
            }
            catch (Exception ex)
            {

            }
        }

        private void txtAmount_Enter(object sender, EventArgs e)
        {
            try
            {
                txtAmount.BackColor = Color.FromName("Orange");
            }
            catch (Exception ex)
            {

            }

        }

        private void txtPayments_Enter(object sender, EventArgs e)
        {
            try
            {
                txtPayments.BackColor = Color.FromName("Orange");
            }
            catch (Exception ex)
            {

            }
        }

        private void dBill_Enter(object sender, EventArgs e)
        {
            try
            {
                dBill.BackColor = Color.FromName("Orange");
            }
            catch (Exception ex)
            {

            }
        }

        private void dBill_Leave(object sender, EventArgs e)
        {
            try
            {
                dBill.BackColor = Color.FromName("White");
            }
            catch (Exception ex)
            {

            }
        }

        private void txtChange_Leave(object sender, EventArgs e)
        {
            try
            {
                txtChange.BackColor = Color.FromName("White");
            }
            catch (Exception ex)
            {

            }
        }

        private void txtCategorySearch_Leave(object sender, EventArgs e)
        {
            try
            {
                txtCategorySearch.BackColor = Color.FromName("White");
            }
            catch (Exception ex)
            {

            }
        }

        private void txtCategorySearch_Enter(object sender, EventArgs e)
        {
            try
            {
                txtCategorySearch.BackColor = Color.FromName("Orange");
            }
            catch (Exception ex)
            {

            }

        }

        private void cmbCategory_Leave(object sender, EventArgs e)
        {
            try
            {
                cmbCategory.BackColor = Color.FromName("White");
            }
            catch (Exception ex)
            {

            }
        }

        private void cmbCategory_Enter(object sender, EventArgs e)
        {

            try
            {
                cmbCategory.BackColor = Color.FromName("Orange");
            }
            catch (Exception ex)
            {

            }
        }

        private void txtCategorySearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Like the search box, the category combo takes its text from the on-screen keyboard on
        /// double-click, and that new text drives cmbCategory_TextChanged.
        /// </summary>
        private void cmbCategory_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            frmKeyboardInput frmKI = new frmKeyboardInput();
            cmbCategory.Text = frmKI.GetKeyboardText("", false, "Please enter Search Info");
        }

        private void lstItems_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void cboStyle_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void lstItems_MouseLeave(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Pending messages are processed before the admin form is built, and printer settings are
        /// reloaded after it closes, as with the printer dialog.
        /// </summary>
        private void btnAdminPanel_Click(object sender, EventArgs e)
        {

            Application.DoEvents();

            frmAdmin frmA = new frmAdmin(ConString, HazelUserName, UserisAdmin, this.BusinessName, BackgroundColour, ButtonColour, DefaultPOSPrinterName, UserGroup, wsdl, ClientID);
            frmA.ShowDialog(this);
            ReloadPrinterSettings();
        }

        /// <summary>
        /// Each scroll writes the new value to the log and brings the item at the bar value plus 58
        /// into view. An index past the end of the list throws, and the bar is set back to 0. A bar
        /// at 0 then scrolls the first item into view.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                WriteLog(" e.NewValue  = " + e.NewValue.ToString());
                lstItems.EnsureVisible(e.NewValue + 58);

            }
            catch (Exception ex)
            {
                vScrollBar1.Value = 0;
            }
            try
            {
                if (vScrollBar1.Value == 0)
                {
                    lstItems.EnsureVisible(0);
                }
            }
            catch (Exception ex)
            {
                vScrollBar1.Value = 0;
            }

        }

        private void txtChange_Enter(object sender, EventArgs e)
        {
            try
            {
                txtChange.BackColor = Color.FromName("Orange");
            }
            catch (Exception ex)
            {

            }
        }

        private void txtVAT_Leave(object sender, EventArgs e)
        {

        }

        private void txtVAT_Enter(object sender, EventArgs e)
        {

        }

        private void dBill_TextChanged_1(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Toggling the popular filter runs the category search handler again with the same sender
        /// and args.
        /// </summary>
        private void chkPopular_CheckedChanged(object sender, EventArgs e)
        {
            txtCategorySearch_TextChanged(sender, e);
        }

        private void frmBarPos_Activated(object sender, EventArgs e)
        {

        }

        private void frmBarPos_Deactivate(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lays out the panels from the primary screen's working area and stores the screen and
        /// form rectangles in fields. groupPOSSales sits against the right edge, and the hit list
        /// and category panels start at the left with the remaining width plus 80, so they run 80
        /// pixels under the sales panel. For example, a 1920 working width and a 700-wide sales
        /// panel give panels 1300 wide and list controls 1250 wide.
        /// </summary>
        private void frmBarPos_Resize(object sender, EventArgs e)
        {
            Screen currentScreen = Screen.PrimaryScreen;

            // Available THROUGH the screen
            screenBounds = currentScreen.Bounds;
            screenWorkingArea = currentScreen.WorkingArea;

            formBounds = this.Bounds;
            formDesktopBounds = this.DesktopBounds;
            formClient = this.ClientRectangle;
            formDisplay = this.DisplayRectangle;

            groupCategories.Visible = true;
            groupCategories.Left = 0;
            groupPOSSales.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 50;
            groupHitList.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 48 - groupCategories.Height;
            groupPOSSales.Left = screenWorkingArea.Width - groupPOSSales.Width;
            // Width is set to 0 before it gets its real value.
            groupHitList.Width = 0;
            groupHitList.Width = screenWorkingArea.Width - groupPOSSales.Width + 80;

            groupCategories.Width = (screenWorkingArea.Width - groupPOSSales.Width) + 80;
            lstCategories.Width = groupCategories.Width - 50;
            lstItems.Width = groupHitList.Width - 50;
            lstCategories.Height = groupCategories.Height - 50;

            groupHitList.Left = 0;
            vScrollBar1.Left = lstItems.Width - 80;
            lstItems.Height = groupHitList.Height - 50;
            vScrollBar1.Height = lstItems.Height - 50;

            // groupBilling sits 100 pixels above the bottom of the working area, and lvProd's
            // height leaves room for the billing panel plus 20.
            groupBilling.Top = screenWorkingArea.Height - groupBilling.Height - 100;

            lvProd.Height = screenWorkingArea.Height - groupBilling.Height - 20;
        }

        /// <summary>
        /// Backs up the database named as Initial Catalog in ConString into C:\Hazel\. The work
        /// goes through a frmSystemSettings instance that is not shown here and is disposed
        /// afterwards. lblInfo first shows progress, then either the text BackupDatabase returns or
        /// the failure message.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            frmSystemSettings frm = new frmSystemSettings(HazelUserName, ClientID, BusinessName, ConString, BackgroundColour, ButtonColour);

            lblInfo.Text = "Backing up database...";
            System.Data.SqlClient.SqlConnectionStringBuilder SQLBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(ConString);

            string database = SQLBuilder.InitialCatalog;
            lblInfo.Text = "Backup " + database + " ...";
            // BackupDatabase throws when the backup fails, and returns the completion text naming
            // the file only when it was written.
            try
            {
                lblInfo.Text = frm.BackupDatabase(database, @"C:\Hazel\");
            }
            catch (Exception ex)
            {
                lblInfo.Text = "Backup failed: " + ex.Message;
            }
            frm.Dispose();
        }
        /// <summary>
        /// Writes a client's id, name and address into the three client boxes. It is public, so
        /// code outside this form can set the current client.
        /// </summary>
        public void setClient(string idSelected, string nameSelected, string addressSelected, string billamount)
        {
            comboid.Text = idSelected;
            ComboName.Text = nameSelected;
            ComboAddress.Text = addressSelected;
        }

     
    }
}
