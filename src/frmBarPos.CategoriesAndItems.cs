/*
 * Runs a sales screen: on load it reads the shop's settings row, fills the category list (limited
 * to the user's assigned categories when there are any) and loads category pictures. Clicking a
 * category fills the hit list lstItems with its products, and clicking a product either opens an
 * edit/delete menu (right-click by an admin group) or adds the product to the sale list lvProd and
 * re-sums txtAmount and txtVAT. hvCurrentVATRate is set on load and used on every item click. The
 * two image lists are shared by both list views, with pictures keyed by category ID or product ID
 * and fitted to size by AddImageToImageList and ScaleRect. The parameterised queries go through
 * GetDataTableFromCommand, which opens a new connection for each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Priberex.DataServer;

namespace Hazel
{
    public partial class frmBarPos : Form
    {
        /// <summary>
        /// Builds the whole screen in order: view style, column layouts, settings from the Options
        /// table, the user's category list with pictures, and finally focus on the search box.
        /// </summary>
        private void frmBarPos_Load(object sender, EventArgs e)
        {
            // Selects the first style entry; cboStyle_SelectedIndexChanged maps its text to a
            // ListView view when the event fires.
            cboStyle.SelectedIndex = 0;
            lstCategories.SmallImageList = imlSmallIcons;
            lstCategories.LargeImageList = imlLargeIcons;

            // Load runs again each time setNewUser shows the form for the next user: the lists start
            // afresh, so each category shows once.
            cmbCategory.Items.Clear();
            lstCategories.Items.Clear();
            // The blank entry and "ALL" go in before the category IDs added in the loop below.
            cmbCategory.Items.Add("");
            cmbCategory.Items.Add("ALL");

            // Each header is a text, width, alignment triple; the columns only show when
            // lstCategories is in Details view.
            lstCategories.MakeColumnHeaders("ProductID", 230, HorizontalAlignment.Left,
                    "Name", 220, HorizontalAlignment.Left,
                    "ItemsCount", 130, HorizontalAlignment.Left,
                    "Picture", 230, HorizontalAlignment.Left,
                    "Pages", 50, HorizontalAlignment.Right,
                    "Year", 60, HorizontalAlignment.Right
                    );

            //lstItems is the ListView of hit list item
            lstItems.SmallImageList = imlSmallIcons;
            lstItems.LargeImageList = imlLargeIcons;

            lstItems.MakeColumnHeaders(
                    "ProductID", 230, HorizontalAlignment.Left,
                    "Description", 220, HorizontalAlignment.Left,
                    "Price", 130, HorizontalAlignment.Right,
                    "FandF Price", 230, HorizontalAlignment.Left,
                    "VAT", 50, HorizontalAlignment.Right,
                    "", 60, HorizontalAlignment.Right
                    );

            // Only the first row of Options is read, because dr.Read is called once; with no row
            // at all, every setting below keeps its previous value and the title is not set.
            SqlConnection cn = new SqlConnection(ConString);
            cn.Open();

            SqlCommand cmd = new SqlCommand("select AutoLogOffPOSScreen, VAT as VATEnabled, " +
                                            "Pic, VATRate, InvoiceFooter1, ReportFooter, " +
                                            "Company_Name,Slogan,Location,Address1, Address2," +
                                            "Address3,Telephone_Numbers, VAT_Number,ClientID " +
                                            "from Options with(nolock)", cn);
            
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                if (dr.Read())
                {
                    BusinessName = dr["Company_Name"] as String;

                    // A missing or non-string VAT value counts as "1". Only "0" turns VAT off, so
                    // any other text, such as "Y", leaves it on.
                    String tmp = (dr["VATEnabled"] as String) ?? "1";
                    if (tmp == "0") tmp = "false"; else tmp = "true";
                    VATEnabled = Boolean.Parse(tmp);
                    
                    VATRate = dr["VATRate"] as String;
                    // For example, "20" sets hvCurrentVATRate to 20. Text that does not parse
                    // leaves the rate unchanged, and the parse uses the current culture.
                    if (decimal.TryParse(VATRate, out decimal rate)) hvCurrentVATRate = rate;
                    InvoiceFooter1 = dr["InvoiceFooter1"] as String;
                    // A non-empty footer from the printer settings takes priority over the one
                    // stored in the database.
                    tmp = GetPrinterSettings("InvoiceFooter1");
                    if (tmp != "") InvoiceFooter1 = tmp;

                    ReportFooter = dr["ReportFooter"] as String;
                    Company_Name = dr["Company_Name"] as String;
                    Slogan = dr["Slogan"] as String;
                    location = dr["location"] as String;
                    Address1 = dr["Address1"] as String;
                    Address2 = dr["Address2"] as String;
                    Address3 = dr["Address3"] as String;
                    Telephone_Numbers = dr["Telephone_Numbers"] as String;
                    VAT_Number = dr["VAT_Number"] as String;
                    // If reading ClientID throws, the error is ignored and ClientID keeps its
                    // earlier value; the null check below then makes sure the title test sees
                    // either text or "".
                    try
                    {
                        ClientID = dr["ClientID"] as String;
                    }
                    catch (Exception ex)
                    {
                    }
                    if (ClientID == null) ClientID = "";
                    // For example, BusinessName "Bar" with ClientID "42" gives the title "Bar
                    // Client ID : 42"; an empty ID shows the name alone.
                    if (ClientID == "")
                    {
                        Text = BusinessName;
                        lblBusinessName.Text = BusinessName;
                    }
                    else
                    {
                        Text = BusinessName + " Client ID : " + ClientID;
                        lblBusinessName.Text = BusinessName + " Client ID : " + ClientID;
                    }

                    try
                    {
                        // A database null gives a null array here, so no logo is drawn.
                        Byte[] arr = dr["Pic"] as Byte[];
                        if (arr != null)
                        {
                            using (MemoryStream ms = new MemoryStream(arr))
                            {
                                Bitmap bmp = new Bitmap(ms);
                                // A bitmap needs its stream while it lives, and this one closes below: the
                                // logo shown is a copy that needs none.
                                pictBusinessLogo.Image = new Bitmap(bmp);
                                // The copy is already on screen before the file save, so a failed
                                // save is logged but the logo stays visible.
                                bmp.Save(filePath);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog(" Exception loading system image " + ex.Message);

                    }

                }
            }
            cn.Close();

            DataServer ds = new DataServer();
            clsData cls = new clsData();
            // Reads this user's CategoriesAssigned value from exk. Doubling single quotes keeps a
            // name such as O'Neill inside the quoted literal.
            lvCategoriesIn = cls.GetValueFromTable("CategoriesAssigned", "exk", " where [User Name] = '" + (HazelUserName ?? "").Replace("'", "''") + "'", ConString);
            String categoriesAssigned = lvCategoriesIn;

            // Rewrites a comma-led list into a quoted IN list. For example ",a,b" becomes "a,b",
            // then "('a,b')", then "('a','b')"; a trailing comma, as in ",a,b,", is removed by the
            // ",')" replacement.
            if (lvCategoriesIn.StartsWith(","))
            {
                //The input will be like ,a974f699-0eb4-41a2-9557-07d9e1507e93,b974f699-0eb4-41a2-9557-07d9e1507e93

                lvCategoriesIn = lvCategoriesIn.Remove(0, 1); //remove the first comma
                lvCategoriesIn = "('" + lvCategoriesIn + "')";
                lvCategoriesIn = lvCategoriesIn.Replace(",')", "')");
                lvCategoriesIn = lvCategoriesIn.Replace(",", "','");
            }

            String sql = "";
            SqlCommand categoryCmd = null;
            // Any assignment at all limits the list to those categories and hides the free-text
            // category combo; an empty one shows every category.
            if (lvCategoriesIn.Trim() != "")
            {
                cmbCategory.Visible = false;
                lblCategory.Visible = false;
                // The unmodified value is passed because GetAssignedCategoryNames parses both the
                // comma-led and the quoted-list formats itself.
                List<String> categoryNames = GetAssignedCategoryNames(categoriesAssigned);
                categoryCmd = new SqlCommand();
                List<String> parameterNames = new List<String>();
                // One parameter per name (@CategoryName0, @CategoryName1, …), so names reach SQL
                // as values and never as query text.
                for (int i = 0; i < categoryNames.Count; i++)
                {
                    String parameterName = "@CategoryName" + i;
                    parameterNames.Add(parameterName);
                    categoryCmd.Parameters.AddWithValue(parameterName, categoryNames[i]);
                }
                // The names are matched against CategoryName, but the IDs are returned. UNION adds
                // a literal "ALL" row and removes duplicates, and ORDER BY sorts "ALL"
                // alphabetically among the IDs.
                sql = "SELECT 'ALL' CategoryID UNION SELECT Distinct CategoryID FROM Category with(nolock) where Hide = '0' and CategoryName In (" + String.Join(",", parameterNames) + ") ORDER BY CategoryID";
                categoryCmd.CommandText = sql;
            }
            else
            {
                cmbCategory.Visible = true;
                lblCategory.Visible = true;
                // Lists distinct IDs of visible products, excluding blank and 'WINE CASK', that
                // contain the combo text. Quotes and semicolons are stripped from that text before
                // it is placed in the LIKE pattern.
                sql = "SELECT 'ALL' CategoryID UNION Select distinct CategoryID FROM [Product] with(nolock) where Hide  = 0 and CategoryID NOT IN ('', 'WINE CASK') AND [CategoryID] LIKE '%" + cmbCategory.Text.Replace("'", "").Replace(";", "") + "%' order by CategoryID";
            }
            // Only the assigned-category branch builds a parameterised command; the other runs its
            // SQL text through DataServer.FillDataTable.
            DataTable tmpCategories = categoryCmd != null ? GetDataTableFromCommand(categoryCmd, ConString) : ds.FillDataTable(sql, ConString);
            String installFolder = "C:\\Program Files (x86)\\Hazel";

            if (tmpCategories.Rows.Count > 0)
            {
                for (int i = 0; i < tmpCategories.Rows.Count; i++)
                {
                    cmbCategory.Items.AddRange(new object[] { tmpCategories.Rows[i]["CategoryID"].ToString() });
                    // The picture file name is the ID with "/" turned into "`" and newlines into
                    // spaces, because "/" cannot appear in a Windows file name. For example,
                    // "Beer/Cider" looks for "Beer`Cider.Jpg".
                    if (File.Exists(installFolder + "\\Images\\CategoryID\\" + tmpCategories.Rows[i]["CategoryID"].ToString().Replace("/", "`").Replace(Environment.NewLine, " ") + ".Jpg"))
                    {
                        String fname = installFolder + "\\Images\\CategoryID\\" + tmpCategories.Rows[i]["CategoryID"].ToString().Replace("/", "`").Replace(Environment.NewLine, " ") + ".Jpg";

                        try
                        {
                            Byte[] _BinaryData; // Photo file Binary Data *

                            _BinaryData = System.IO.File.ReadAllBytes(fname);

                            // BytesToImage returns null for an undecodable file; the Width read
                            // below then throws, and the catch logs it, so the category is still
                            // listed without a picture.
                            Bitmap a = BytesToImage(_BinaryData);
                            float aAspect = (float)a.Width / (float)a.Height;
                            // The picture is stored under the category ID, the same string passed
                            // to AddRow below.
                            AddImageToImageList(imlLargeIcons, a, tmpCategories.Rows[i]["CategoryID"].ToString(), imlLargeIcons.ImageSize.Width, imlLargeIcons.ImageSize.Height);

                        }
                        catch (Exception ex)
                        {
                            WriteLog(" exception loading image for " + ex.Message + " Category " + tmpCategories.Rows[i]["CategoryID"].ToString());
                        }

                    }
                    // Every column of the category row holds the category ID.
                    lstCategories.AddRow(tmpCategories.Rows[i]["CategoryID"].ToString(), tmpCategories.Rows[i]["CategoryID"].ToString(),
                        new string[] { tmpCategories.Rows[i]["CategoryID"].ToString(), tmpCategories.Rows[i]["CategoryID"].ToString(), tmpCategories.Rows[i]["CategoryID"].ToString(),
                    tmpCategories.Rows[i]["CategoryID"].ToString(), tmpCategories.Rows[i]["CategoryID"].ToString()});
                }
            }
            

            String BC = "";
            try
            {
                // Registry.GetValue returns null when the key or value is absent; ToString then
                // throws, and the catch logs it instead of stopping the load.
                BC = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\Hazel\\Settings", "BackColour", null).ToString().Replace("Provider=SQLOLEDB.1;", "");
            }
            catch (Exception ex)
            {
                WriteLog(" Exception BackColour not retrievable" + ex.Message);
            }
            txtCategorySearch.Focus();
        }
        /// <summary>
        /// Draws bm centred and scaled into a transparent canvas the size of iml's images, keeping
        /// its aspect ratio, and stores the result under key.
        /// </summary>
        void AddImageToImageList(ImageList iml, Bitmap bm, string key, float wid, float hgt)
        {
            // The canvas size comes from iml itself, so the same picture comes out at different
            // sizes in the large and small lists.
            Bitmap d = new Bitmap(iml.ImageSize.Width, iml.ImageSize.Height);
            using (Graphics gr = Graphics.FromImage(d))
            {
                gr.Clear(Color.Transparent);

                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;

                // Figure out the destination rectangle.
                RectangleF source_rect =
                    new RectangleF(0, 0, bm.Width, bm.Height);
                RectangleF dest_rect =
                    new RectangleF(0, 0, d.Width, d.Height);
                // For example, a 200×100 picture in a 64×64 canvas is drawn 64×32 at y = 16,
                // leaving transparent bands above and below.
                dest_rect = ScaleRect(source_rect, dest_rect);

                // Copy the image.
                gr.DrawImage(bm, dest_rect, source_rect, GraphicsUnit.Pixel);
            }

            // Add the image to ImageList iml with the specified key.
            iml.Images.Add(key, d);
        }
        /// <summary>
        /// Parses an assignment value into category names. ",Beer,Wine," gives Beer and Wine, and
        /// "('Beer','O''Neill')" gives Beer and O'Neill, with doubled quotes undone.
        /// </summary>
        private static List<String> GetAssignedCategoryNames(String value)
        {
            List<String> names = new List<String>();
            String text = value ?? "";
            if (text.StartsWith(","))
            {
                // This branch neither trims nor drops empty pieces, so ",a,,b" gives "a", "", "b".
                text = text.Substring(1);
                if (text.EndsWith(",")) text = text.Substring(0, text.Length - 1);
                names.AddRange(text.Split(','));
            }
            else
            {
                text = text.Trim();
                if (text.StartsWith("(") && text.EndsWith(")")) text = text.Substring(1, text.Length - 2);
                foreach (String part in text.Split(','))
                {
                    String name = part.Trim();
                    if (name.Length >= 2 && name.StartsWith("'") && name.EndsWith("'")) name = name.Substring(1, name.Length - 2).Replace("''", "'");
                    if (name != "") names.Add(name);
                }
            }
            // A null or empty value still yields one blank name, so the caller's IN list has a
            // parameter; without it the SQL would read "In ()" and fail to parse.
            if (names.Count == 0) names.Add("");
            return names;
        }
        /// <summary>
        /// Decodes image bytes, returning null for data that is not an image, so callers must check
        /// the result.
        /// </summary>
        private Bitmap BytesToImage(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                try
                {
                    // The stream closes on return, so the caller gets a copy that does not need it.
                    using (Bitmap bmp = new Bitmap(ms))
                        return new Bitmap(bmp);
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        // Return a RectangleF that defines the appropriate image size and 
        // position within the dest_rect given the source image's size.
        private RectangleF ScaleRect(RectangleF source_rect, RectangleF dest_rect)
        {
            // See what aspect ratio is needed to fit the
            // image into the destination area.
            float source_aspect = source_rect.Width / source_rect.Height;

            // See whether we need to use all of the height
            // or all of the width.
            float wid = dest_rect.Width;
            float hgt = dest_rect.Height;
            float dest_aspect = wid / hgt;
            // For example, a 200×100 source (aspect 2) in a 64×64 destination (aspect 1) keeps
            // width 64 and gets height 32; the centring below then puts it at x = 0, y = 16.
            if (source_aspect > dest_aspect)
            {
                // Source is wider. Use all of the dest width.
                // Dest width / source width.
                hgt = wid / source_aspect;
            }
            else
            {
                // Source is taller. Use all of the dest height.
                // Dest height / source height
                wid = hgt * source_aspect;
            }

            // Center the result on the page.
            float x = dest_rect.Left + (dest_rect.Width - wid) / 2;
            float y = dest_rect.Top + (dest_rect.Height - hgt) / 2;
            return new RectangleF(x, y, wid, hgt);
        }
        private void cboStyle_SelectedIndexChanged(object sender, EventArgs e)

        {

            // Any text not listed here leaves the current view as it is.
            switch (cboStyle.Text)
            {
                case "Large Icons":
                    lstCategories.View = View.LargeIcon;
                    break;
                case "Small Icons":
                    lstCategories.View = View.SmallIcon;
                    break;
                case "List":
                    lstCategories.View = View.List;
                    break;
                case "Tile":
                    lstCategories.View = View.Tile;
                    break;
                case "Details":
                    lstCategories.View = View.Details;
                    break;
            }
        }

        /// <summary>
        /// Fills the hit list with the products of the clicked category and copies the category ID
        /// to the clipboard.
        /// </summary>
        private void lstCategories_MouseClick(object sender, MouseEventArgs e)
        {

            String selectedSubItem = lstCategories.SelectedItems[0].SubItems[0].Text;
            try
            {
                // Clipboard calls can throw when another program holds the clipboard; the copy is
                // then skipped without stopping the listing.
                Clipboard.Clear();
                Clipboard.SetText(selectedSubItem);
            }
            catch (Exception ex) { }

            groupCategories.Text = selectedSubItem;
            groupHitList.Text = "";
            lstItems.Clear();
            String sql = "";
            // With negative stock allowed, every visible product is shown. Otherwise, only
            // products that are counted (Quantify '1') with stock above 0, or uncounted ones
            // (Quantify '0') above -9990, are shown.
            if (AllowNegativeInventory)
            {
                // "ALL" drops the category filter; the @CategoryID parameter is still added below
                // but the query does not use it.
                if (selectedSubItem == "ALL")
                {
                    sql = "SELECT Quantity, VAT, ProductID, Description, SellingPrice, FandFSellingPrice "+
                                     " FROM [product] with(nolock) where Hide = '0' order by Description";
                }
                else
                {
                    sql = "SELECT Quantity, VAT, ProductID, Description, SellingPrice, FandFSellingPrice " +
                                     " FROM [product] with(nolock) where Hide = '0' and [CategoryID] = @CategoryID order by Description";
                }


            }
            else
            {
                if (selectedSubItem == "ALL")
                {
                    sql = "SELECT Quantity, VAT, ProductID, Description, SellingPrice, FandFSellingPrice " +
                                     " FROM [product] with(nolock) where Hide = '0' and ((Quantity > 0 and Quantify = '1') or (Quantity > -9990 and Quantify = '0')) order by Description";
                }
                else
                {
                    sql = "SELECT Quantity, VAT, ProductID, Description, SellingPrice, FandFSellingPrice " +
                                     " FROM [product] with(nolock) where Hide = '0' and ((Quantity > 0 and Quantify = '1') or (Quantity > -9990 and Quantify = '0')) and [CategoryID] = @CategoryID order by Description";
                }
            }

            SqlCommand cmd = new SqlCommand(sql);
            // Newlines in the clicked text are turned into spaces before it is compared with
            // CategoryID.
            cmd.Parameters.AddWithValue("@CategoryID", selectedSubItem.Replace(Environment.NewLine, " "));
            DataTable tmp = GetDataTableFromCommand(cmd, ConString);

            String fname;

            string installFolder = "C:\\Program Files (x86)\\Hazel";
            if (tmp.Rows.Count > 0)
            {
                for (int i = 0; i < tmp.Rows.Count; i++)
                {
                    // Product pictures follow the same naming rule as category pictures, keyed by
                    // ProductID.
                    if (File.Exists(installFolder + "\\Images\\ProductID\\" + tmp.Rows[i]["ProductID"].ToString().Replace("/", "`").Replace(Environment.NewLine, " ") + ".Jpg"))
                    {
                        fname = installFolder + "\\Images\\ProductID\\" + tmp.Rows[i]["ProductID"].ToString().Replace("/", "`").Replace(Environment.NewLine, " ") + ".Jpg";
                        
                        Byte[] _BinaryData; // Photo file Binary Data *

                        _BinaryData = System.IO.File.ReadAllBytes(fname);
                        Bitmap a = BytesToImage(_BinaryData);
                        if (a != null)
                        {
                            // Both image lists get the picture under the product ID, each drawn at
                            // its own image size.
                            AddImageToImageList(imlLargeIcons, a, tmp.Rows[i]["ProductID"].ToString(), imlLargeIcons.ImageSize.Width, imlLargeIcons.ImageSize.Height);
                            AddImageToImageList(imlSmallIcons, a, tmp.Rows[i]["ProductID"].ToString(), imlLargeIcons.ImageSize.Width, imlLargeIcons.ImageSize.Height);
                        }
                    }

                    // Each hit-list row is keyed by ProductID and shows description, selling
                    // price, F&F price and the VAT flag.
                    lstItems.AddRow(tmp.Rows[i]["ProductID"].ToString(), tmp.Rows[i]["Description"].ToString(),
                        new string[] { tmp.Rows[i]["SellingPrice"].ToString(), tmp.Rows[i]["FandFSellingPrice"].ToString(), 
                        tmp.Rows[i]["VAT"].ToString(), "", "" });
                    // Re-selects the first row on each pass, so the first product ends up
                    // selected.
                    lstItems.Items[0].Selected = true;
                }
            }
        }

        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbCategory_TextChanged(null, null);
        }

        private void lstCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recovers the product ID from the menu text, so "Edit : ABC1" opens the editor for
        /// "ABC1". After the modal dialog closes, it calls txtCategorySearch_TextChanged.
        /// </summary>
        private void MenuItemEdit_Click(Object sender, EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            String ProductID = mi.Text.Replace("Edit : ", "").Replace("}", "");
            frmEdit frm = new frmEdit(ProductID, ConString, false, BackgroundColour, wsdl, ButtonColour, HazelUserName, ClientID, "Edit");
            frm.ShowDialog();
            txtCategorySearch_TextChanged(null, null);
        }

        /// <summary>
        /// Works like the edit handler, but strips "Delete : " and opens the editor in "Delete"
        /// mode.
        /// </summary>
        private void MenuItemDelete_Click(Object sender, EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            String ProductID = mi.Text.Replace("Delete : ", "").Replace("}", "");
            frmEdit frm = new frmEdit(ProductID, ConString, false, BackgroundColour, wsdl, ButtonColour, HazelUserName, ClientID, "Delete");
            frm.ShowDialog();
            txtCategorySearch_TextChanged(null, null);
        }

        /// <summary>
        /// Handles one click on a hit-list product: it shows the stock figure and copies the ID. A
        /// right-click by an admin group opens edit/delete; any other click adds the product to the
        /// sale and re-totals it. Any exception, such as a sale cell that is not a number, is
        /// logged and the click changes nothing more.
        /// </summary>
        private void lstItems_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                String selectedSubItem = lstItems.SelectedItems[0].SubItems[0].Text;

                // GetItemQuantity's result is shown as text in lblItemCount.
                lblItemCount.Text = GetItemQuantity(selectedSubItem);
                groupHitList.Text = selectedSubItem;
                try
                {
                    Clipboard.Clear();
                    Clipboard.SetText(selectedSubItem);
                }
                catch (Exception ex) { }

                Boolean DidTheyClickOnTheItem = false;
                // A right-click by any other group falls through and adds the item, just as a left
                // click does.
                if (e.Button == MouseButtons.Right && (UserGroup == "ADMIN" || UserGroup == "DIRECTOR"))
                {
                    ContextMenu menu = null;
                    foreach (ListViewItem myItem in lstItems.Items)
                    {
                        // The item under the pointer is found by its bounds, not by the current
                        // selection.
                        if (myItem.Bounds.Contains(new Point(e.X, e.Y)))
                        {
                            MenuItem[] Items = new MenuItem[]{new MenuItem("Edit : " + myItem.Text.Replace("EditListViewItem: {", "").Replace("}", ""), 
                                new EventHandler(this.MenuItemEdit_Click)),
                                new MenuItem("Delete : " + myItem.Text.Replace("Delete : ", "").Replace("}", ""), 
                                new EventHandler(this.MenuItemDelete_Click))};

                            // Held here rather than in lstItems.ContextMenu, which would pop up by
                            // itself, naming this product, on later right-clicks.
                            menu = new ContextMenu(Items);
                            DidTheyClickOnTheItem = true;
                            break;
                        }
                    }
                    if (DidTheyClickOnTheItem)
                    {
                        menu.Show(lstItems, new Point(e.X, e.Y));
                    }
                    // An admin right-click never adds to the sale, even when it misses every item
                    // and no menu is shown.
                    return;
                }

                string sql = "";
                if (AllowNegativeInventory)
                {
                    // The same stock filter as the hit list applies, so a product that fails it
                    // returns no rows and nothing is added.
                    sql = "SELECT *  FROM [product] with(nolock) where Hide = '0' and [ProductID] = @ProductID order by Description";
                }
                else
                {
                    sql = "SELECT *  FROM [product] with(nolock) where Hide = '0' and ((Quantity > 0 and Quantify = '1') or (Quantity > -9990 and Quantify = '0')) and [ProductID] = @ProductID order by Description";
                }

                DataServer ds = new DataServer();
                SqlCommand cmd = new SqlCommand(sql);
                cmd.Parameters.AddWithValue("@ProductID", selectedSubItem.Replace(Environment.NewLine, " ").Trim());
                DataTable dt = GetDataTableFromCommand(cmd, ConString);

                lvProd.View = View.Details;

                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        decimal lineVAT = 0;
                        decimal lineTotal = 0;
                        int iProductCount = 1;

                        // An existing sale row matches when either its text or SubItems[1] equals
                        // the product ID, so a repeat click raises that row's quantity instead of
                        // adding a new row.
                        ListViewItem myItem = lvProd.Items.Cast<ListViewItem>().Where(x => (x.Text == dt.Rows[i]["ProductID"].ToString() || x.SubItems[1].Text == dt.Rows[i]["ProductID"].ToString())).FirstOrDefault();
                        if (myItem != null)
                        {
                            // This code treats SubItems[0] as the quantity, [3] as the unit price,
                            // [5] as the VAT amount and [6] as the line total. For example, at
                            // 2.50 a quantity going from 2 to 3 gives a total of 7.50, and the VAT
                            // is worked on that line total.
                            myItem.SubItems[0].Text = (decimal.Parse(myItem.SubItems[0].Text) + 1).ToString();

                            //Subitems[6] is the total amount column
                            myItem.SubItems[6].Text = ds.FormatCurrencyACStyle((decimal.Parse(myItem.SubItems[3].Text) * decimal.Parse(myItem.SubItems[0].Text)).ToString());

                            // The total is parsed back from its formatted text, so VAT is worked
                            // on the amount as displayed.
                            lineTotal = decimal.Parse(myItem.SubItems[6].Text) ;

                            if ((dt.Rows[i]["VAT"].ToString()).ToLower() == "true")
                            {
                                // VAT is line total × rate / 100. For example 7.50 at rate 20
                                // gives 1.50.
                                lineVAT = lineTotal * hvCurrentVATRate / 100 ;
                                myItem.SubItems[5].Text = ds.FormatCurrencyACStyle(lineVAT.ToString());
                            }
                            else
                            {
                                myItem.SubItems[5].Text = "0.00";
                            }                            
                        }
                        else//Create a new row
                        {
                            // A new row holds quantity 1, so its total is the unit price. For
                            // example, 2.50 at rate 20 gives VAT 0.50.
                            lineTotal = decimal.Parse(dt.Rows[i]["SellingPrice"].ToString());

                            if ((dt.Rows[i]["VAT"].ToString()).ToLower() == "true")
                            {
                                // If the flag is not true, lineVAT stays 0 and the line carries
                                // no VAT.
                                lineVAT = decimal.Parse(dt.Rows[i]["SellingPrice"].ToString()) * hvCurrentVATRate / 100;
                            }
                            WriteLog(" VAT Value " + dt.Rows[i]["VAT"].ToString());

                            //SellingPrice is price per item;

                            //Function below adds the item to the POS list
                            lvProd.AddRow("1", iProductCount.ToString(), new string[] { dt.Rows[i]["ProductID"].ToString(), 
                                dt.Rows[i]["Description"].ToString(),
                                ds.FormatCurrencyACStyle(dt.Rows[i]["SellingPrice"].ToString()),
                                dt.Rows[i]["VAT"].ToString(), 
                                ds.FormatCurrencyACStyle(lineVAT.ToString()),
                                ds.FormatCurrencyACStyle(lineTotal.ToString()), "", dt.Rows[i]["CategoryID"].ToString(), DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss") 
                            });
                        }
                    }
                }
                // Totals are re-summed over every row of lvProd, not just the changed one. For
                // example, rows of 7.50 and 2.50 show 10.00.
                decimal hvTotalAmt = 0;
                decimal hvTotalVAT = 0;
                for (int i = 0; i < lvProd.Items.Count; i++)
                {
                    hvTotalAmt += decimal.Parse(lvProd.Items[i].SubItems[6].Text);
                    
                    hvTotalVAT += decimal.Parse(lvProd.Items[i].SubItems[5].Text);
                }
                txtAmount.Text = ds.FormatCurrencyACStyle(hvTotalAmt.ToString());
                txtVAT.Text = ds.FormatCurrencyACStyle(hvTotalVAT.ToString());
            
            }
            catch (Exception ex)
            {
                WriteLog(" Exception " + ex.Message);
            }
        }

        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// PNG-encodes the image and returns it as Base64, or "" for a null image.
        /// </summary>
        public static string Image2Base64(Image value)
        {
            if (value == null) return "";
            using (var ms = new MemoryStream())
            {
                value.Save(ms, ImageFormat.Png);
                var base64Img = Convert.ToBase64String(ms.ToArray());
                ms.Close();
                return base64Img;
            }
        }

        /// <summary>
        /// Loads the file as an image and passes it to the resizing overload.
        /// </summary>
        public static Image ResizeImage(string file, int width, int height)
        {
            var image = Image.FromFile(file);
            return ResizeImage(image, width, height);
        }

        /// <summary>
        /// Scales by the smaller of the width and height ratios so the result fits the box without
        /// distortion and without padding. For example, 400×200 into 100×100 uses 0.25 and gives
        /// 100×50; the sizes are truncated to whole pixels.
        /// </summary>
        public static Image ResizeImage(Image imgToResize, int width, int height)
        {
            if (imgToResize == null) return null;
            var sourceWidth = imgToResize.Width;
            var sourceHeight = imgToResize.Height;


            float nPercent;
            float nPercentW = ((float)width / (float)sourceWidth);
            float nPercentH = ((float)height / (float)sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            var destWidth = (int)(sourceWidth * nPercent);
            var destHeight = (int)(sourceHeight * nPercent);

            var b = new Bitmap(destWidth, destHeight);
            var g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            return b;
        }


        /// <summary>
        /// Each call appends to a file in the temp folder whose name includes the time down to
        /// milliseconds, so messages usually land in separate files. Any failure is swallowed, so
        /// logging never throws into the caller.
        /// </summary>
        void WriteLog(String Message)
        {
            try
            {
                string sPOSVersion = "1";
                StringBuilder sb = new StringBuilder(200);
                // Each entry is the current time in the culture's default format, followed
                // directly by the message.
                sb.Append(DateTime.Now).Append(Message).Append(Environment.NewLine);
                StringBuilder sbfileName = new StringBuilder(80);
                sbfileName = sbfileName.Append(Path.GetTempPath() + "\\Hazel  POS 18.10 " + sPOSVersion + DateTime.Now.ToString("yyyyMMdd HHmmssfff") + "log.txt");
                File.AppendAllText(sbfileName.ToString(), sb.ToString());
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Runs cmd on a new connection made from ConnectionString and returns the filled table. It
        /// overwrites the command's connection, type and timeout (180 seconds), and the using block
        /// disposes the connection even if Fill throws.
        /// </summary>
        private System.Data.DataTable GetDataTableFromCommand(SqlCommand cmd, String ConnectionString)
        {
            DataTable tmp = new DataTable();
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                SqlDataAdapter dsd = new SqlDataAdapter();
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 180;
                cn.Open();
                cmd.Connection = cn;
                dsd.SelectCommand = cmd;
                dsd.Fill(tmp);
                cn.Close();
            }
            return tmp;
        }

    }
}
