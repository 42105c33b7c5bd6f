/*
 * Fills the product grid on the point-of-sale form from the search box and keeps the running total
 * of the current sale. A change to txtCategorySearch picks one SQL statement from the search text,
 * AllowNegativeInventory, lvCategoriesIn and the chkPopular checkbox, and runs it through
 * AmaliDs.FillDataTable. It then keeps the resulting table in dtProducts, loads any matching
 * product pictures from the install folder into both image lists, and adds a row per product to
 * lstItems. LoadPOSHitList draws the same grid from a table it is given. btnAdd_Click raises the
 * quantity of the selected sale line in lvProd and recomputes the totals, btnClose_Click clears
 * the sale and hides the form, and OpenBills shows the bills screen modally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Management;
using Amali.DataServer;
using System.Security.Cryptography.X509Certificates;

namespace Hazel
{
    public partial class frmBarPos : Form
    {
        /// <summary>
        /// Runs on every edit of the search text, so each keystroke issues a new query. Whatever
        /// statement is chosen last is run. A non-null result replaces dtProducts and refills
        /// lstItems. Every exception is caught and logged, and the cursor is reset after the try
        /// block in both the success and the failure path.
        /// </summary>
        private void txtCategorySearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // While isLogon is true the method returns before clearing anything, so lstItems
                // keeps whatever it showed before.
                if (isLogon == true)
                { return; }
                // The list is emptied before the query runs. A failed or null query therefore
                // leaves an empty grid rather than stale rows.
                lstItems.Clear();
                string selectSql = "";
                string searchCondition = "";
                bool PopularSearch = false;

                // Any space switches to multi-term mode. Each space-separated term becomes one
                // bracketed group, and the groups are joined with AND, so a row must match every
                // term. Within a group, a term matches by substring on AKA, description or
                // productid, or by exact match on Barcode or HazelBarcode. For "pan 500" the WHERE
                // text becomes "(…'%pan%'…) and (…'%500%'…)". Two spaces in a row, or a trailing
                // space, yield an empty term whose LIKE '%%' matches every non-null value, so that
                // term adds no restriction. This branch has no TOP limit, unlike the single-term
                // branch below.
                if (txtCategorySearch.Text.Contains(" "))
                {
                    string[] Commands;
                    Commands = txtCategorySearch.Text.Split(' ');
                    foreach (string item in Commands)
                    {
                        // The first term starts the condition without a leading " and ", so the
                        // string never begins with a dangling operator.
                        if (searchCondition == "")
                            searchCondition = searchCondition + "(Product.AKA like '%" + QuoteSqlText(item) + "%'  or Product.description like '%" + QuoteSqlText(item) + "%'  or Product.productid like '%" + QuoteSqlText(item) + "%' or (Product.Barcode = '" + QuoteSqlText(item.Replace(Environment.NewLine, "")) + "\' AND Product.Barcode != '') or (Product.HazelBarcode = '" + QuoteSqlText(item.Replace(Environment.NewLine, "")) + "\' AND Product.HazelBarcode != ''))";
                        else
                            searchCondition = searchCondition + " and (Product.AKA like '%" + QuoteSqlText(item) + "%'  or Product.description like '%" + QuoteSqlText(item) + "%'  or Product.productid like '%" + QuoteSqlText(item) + "%' or (Product.Barcode = '" + QuoteSqlText(item.Replace(Environment.NewLine, "")) + "\' AND Product.Barcode != '') or (Product.HazelBarcode = '" + QuoteSqlText(item.Replace(Environment.NewLine, "")) + "\' AND Product.HazelBarcode != ''))";
                    }
                    // With AllowNegativeInventory true there is no stock filter at all. In the
                    // else branch only rows passing the Quantity/Quantify test are returned.
                    if (AllowNegativeInventory == true)
                    {
                        // lvCategoriesIn is placed after "In" exactly as stored, apart from
                        // collapsing ",," to ",". It has to hold a complete SQL value list,
                        // parentheses included. An empty string drops the In filter and keeps only
                        // the cmbCategory LIKE test.
                        if (lvCategoriesIn != "")
                        {
                            // The GROUP BY lists every selected column, so rows that are identical
                            // in all of them collapse into one. SellingPrice is cast to
                            // nvarchar(30) and comes back as text. Results are ordered by
                            // Description from Z to A. An empty cmbCategory.Text gives LIKE '%%',
                            // which keeps every row with a non-null CategoryId.
                            selectSql = "SELECT  Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)) SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,   Product.PicSize FROM Product WHERE Product.Hide ='0' and " + searchCondition + " and CategoryId In " + lvCategoriesIn.Replace(",,", ",") + " and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)),Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,   Product.PicSize ORDER BY Description DESC";
                        }
                        else
                        {
                            selectSql = "SELECT  Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)) SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize FROM Product WHERE Product.Hide = '0' and " + searchCondition + " and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)),Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize ORDER BY Description DESC";
                        }
                    }
                    else
                    {
                        if (lvCategoriesIn != "")
                        {
                            // The added stock test keeps rows with Quantify '1' only when Quantity
                            // is above 0, and rows with Quantify '0' while Quantity is above
                            // -9990. Any other Quantify value is excluded.
                            selectSql = "SELECT Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)) SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize FROM Product WHERE Product.Hide ='0' and ((Quantity > 0 and Quantify = '1') or (Quantity > -9990 and Quantify = '0')) and " + searchCondition + " and CategoryId In " + lvCategoriesIn.Replace(",,", ",") + " and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)),Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize ORDER BY Description DESC";
                        }
                        else
                        {
                            selectSql = "SELECT Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)) SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize FROM Product WHERE Product.Hide = '0' and ((Quantity > 0 and Quantify = '1') or (Quantity > -9990 and Quantify = '0')) and " + searchCondition + " and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)),Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize ORDER BY Description DESC";
                        }


                    }
                }
                else
                {
                    // A single term with no space searches only Description, ProductID and the two
                    // barcode columns, not AKA. Results are capped at 200 rows. The LIKE parts use
                    // the trimmed text. The barcode equality parts use the text with newlines
                    // removed but not trimmed, so a scanned code followed by a newline still
                    // matches exactly.
                    if (AllowNegativeInventory == true)
                    {
                        if (lvCategoriesIn != "")
                        {
                            // Barcode and HazelBarcode are compared only when the stored value is
                            // not empty. Otherwise an empty search string would match every
                            // product that has no barcode.
                            selectSql = "SELECT    top 200    Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)) SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize FROM Product WHERE Product.Hide ='0' and (Product.Description LIKE '%" + QuoteSqlText(txtCategorySearch.Text.Trim()) + "%' or Product.ProductID LIKE '%" + QuoteSqlText(txtCategorySearch.Text.Trim()) + "%' or (Product.Barcode = '" + QuoteSqlText(txtCategorySearch.Text.Replace(Environment.NewLine, "")) + "' AND Product.Barcode != '')  or (Product.HazelBarcode = '" + QuoteSqlText(txtCategorySearch.Text.Replace(Environment.NewLine, "")) + "' AND Product.HazelBarcode != '')) and CategoryId In " + lvCategoriesIn.Replace(",,", ",") + " and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)),Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize ORDER BY Description DESC";
                        }
                        else
                        {
                            selectSql = "SELECT    top 200    Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)) SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize FROM Product WHERE Product.Hide = '0' and (Product.Description LIKE '%" + QuoteSqlText(txtCategorySearch.Text.Trim()) + "%' or Product.ProductID LIKE '%" + QuoteSqlText(txtCategorySearch.Text.Trim()) + "%' or (Product.Barcode = '" + QuoteSqlText(txtCategorySearch.Text.Replace(Environment.NewLine, "")) + "' AND Product.Barcode != '')  or (Product.HazelBarcode = '" + QuoteSqlText(txtCategorySearch.Text.Replace(Environment.NewLine, "")) + "' AND Product.HazelBarcode != '')) and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)),Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize ORDER BY Description DESC";
                        }
                    }
                    else
                    {
                        // Same single-term search, with the stock filter added.
                        if (lvCategoriesIn != "")
                        {
                            // The embedded \r\n and tab characters only change the layout of the
                            // SQL text. The statement is logically the same as the next one, plus
                            // the In filter.
                            selectSql = "SELECT   top 200      Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)) SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize \r\n                             \r\n                            FROM            Product \r\n\t\t\t\t\t\t WHERE Product.Hide ='0' and ((Quantity > 0 and Quantify = '1') or (Quantity > -9990 and Quantify = '0')) and ([Description] LIKE '%" + QuoteSqlText(txtCategorySearch.Text.Trim()) + "%' or Product.ProductID LIKE '%" + QuoteSqlText(txtCategorySearch.Text.Trim()) + "%' or (Barcode = '" + QuoteSqlText(txtCategorySearch.Text.Replace(Environment.NewLine, "")) + "' AND Barcode != '')  or (HazelBarcode = '" + QuoteSqlText(txtCategorySearch.Text.Replace(Environment.NewLine, "")) + "' AND HazelBarcode != '')) and CategoryId In " + lvCategoriesIn.Replace(",,", ",") + " and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)),Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize ORDER BY Description DESC";
                        }
                        else
                        {
                            selectSql = "SELECT   top 200      Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)) SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize FROM Product WHERE Product.Hide = '0' and ((Quantity > 0 and Quantify = '1') or (Quantity > -9990 and Quantify = '0')) and ([Description] LIKE '%" + QuoteSqlText(txtCategorySearch.Text.Trim()) + "%' or Product.ProductID LIKE '%" + QuoteSqlText(txtCategorySearch.Text.Trim()) + "%' or (Barcode = '" + QuoteSqlText(txtCategorySearch.Text.Replace(Environment.NewLine, "")) + "' AND Barcode != '')  or (HazelBarcode = '" + QuoteSqlText(txtCategorySearch.Text.Replace(Environment.NewLine, "")) + "' AND HazelBarcode != '')) and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Cast(Product.SellingPrice as nvarchar(30)),Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize ORDER BY Description DESC";
                        }
                    }
                }
                // The popular view replaces whatever statement was chosen above. It ignores the
                // search text and the stock filter, and returns the top 50 products by total
                // QtySold. The INNER JOIN to SIDetails leaves out products with no SIDetails row.
                // The GROUP BY folds the joined duplicates back to one row per product.
                // SellingPrice is not cast here, so its column type differs from the other
                // statements.
                if (chkPopular.Checked == true)
                {
                    if (lvCategoriesIn != "")
                    {
                        selectSql = "SELECT    top 50    Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Product.SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize, \r\n                             (SELECT        SUM(QtySold) AS Expr1\r\n                               FROM            SIDetails where ProductID  = Product.ProductId) AS popularity\r\n                            FROM            Product INNER JOIN\r\n                         SIDetails AS SIDetails_1 ON Product.ProductId = SIDetails_1.ProductId\r\n\t\t\t\t\t\t WHERE Product.Hide ='0'  and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' and CategoryId In " + lvCategoriesIn.Replace(",,", ",") + " GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Product.SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize ORDER BY popularity DESC";
                    }
                    else
                    {
                        selectSql = "SELECT    top 50    Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Product.SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize, \r\n                             (SELECT        SUM(QtySold) AS Expr1\r\n                               FROM            SIDetails where ProductID  = Product.ProductId) AS popularity\r\n                            FROM            Product INNER JOIN\r\n                         SIDetails AS SIDetails_1 ON Product.ProductId = SIDetails_1.ProductId\r\n\t\t\t\t\t\t WHERE Product.Hide ='0'  and CategoryId like '%" + QuoteSqlText(cmbCategory.Text) + "%' GROUP BY Product.ProductID,Product.Name,Product.Description,Product.Dosage,Product.Treatment,Product.CategoryID,Product.Brand,Product.SupplierID,Product.Quantify,Product.Quantity,Product.UnitPrice,Product.SellingPrice,Product.ReorderPt,Product.Expires,Product.ManfDate,Product.ExpiryDate,Product.EntryDate,Product.VAT,Product.ServiceCharge,Product.TrainingLevy,Product.UserName,Product.WholeSalePrice,Product.QuantityBought,Product.Hide,Product.Barcode,Product.MasterProductID,Product.MasterQtyToReduce,Product.KitchenOrder,Product.Commission,Product.FandFSellingPrice,Product.HazelBarcode,Product.ClientID,Product.StoreQuantity,Product.Specify,Product.DiscountedUnitPrice,  Product.PicSize ORDER BY popularity DESC";
                    }
                }
                // The full SQL is logged before it runs, so the log shows which branch was taken
                // even when the query fails.
                WriteLog(" POS Load SQL " + "\n" + selectSql);
                this.Cursor = Cursors.WaitCursor;
                // A null table is handled below. In that case lstItems stays empty and dtProducts
                // keeps the previous result.
                DataTable dt = AmaliDs.FillDataTable(selectSql, ConString);//Pick current Category products
                if (dt != null)
                {
                    // The count label shows the number of rows returned before any pictures are
                    // loaded.
                    lblItemCount.Text = dt.Rows.Count.ToString();
                    dtProducts = dt;
                }
                else
                    lblItemCount.Text = "0";

                // Pictures are looked up under this fixed install path, not the running program's
                // folder.
                string installFolder = @"C:\Program Files (x86)\Hazel";
                if (dt == null)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                // An empty result skips the loop and leaves the grid cleared.
                if (dt.Rows.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The picture file name is the ProductID with "/" replaced by "`" and
                        // newlines by spaces, plus ".Jpg". For example, ProductID "AB/12" maps to
                        // "C:\Program Files (x86)\Hazel\Images\ProductID\AB`12.Jpg". A product
                        // with no such file still gets its row, just without a picture.
                        if (File.Exists(installFolder + "\\Images\\ProductID\\" + dt.Rows[i]["ProductID"].ToString().Replace(@"/", "`").Replace(Environment.NewLine, " ") + ".Jpg"))
                        {
                            string fullPath = installFolder + "\\Images\\ProductID\\" + dt.Rows[i]["ProductID"].ToString().Replace(@"/", "`").Replace(Environment.NewLine, " ") + ".Jpg";
                            byte[] imageData = File.ReadAllBytes(fullPath);
                            // A null bitmap skips both image lists, and the row is still added.
                            Bitmap bmpi = BytesToImage(imageData);

                            if (bmpi != null)
                            {
                                // Both image lists get the same bitmap under the ProductID key,
                                // and both calls are sized from imlLargeIcons. The bitmap is
                                // disposed once both calls have returned.
                                AddImageToImageList(imlLargeIcons, bmpi, dt.Rows[i]["ProductID"].ToString(), imlLargeIcons.ImageSize.Width, imlLargeIcons.ImageSize.Height);
                                AddImageToImageList(imlSmallIcons, bmpi, dt.Rows[i]["ProductID"].ToString(), imlLargeIcons.ImageSize.Width, imlLargeIcons.ImageSize.Height);
                                bmpi.Dispose();
                            }
                        }

                        // The ProductID is passed both as the row key and as the second column.
                        // Price, family-and-friends price and VAT come from the row, and the last
                        // two columns are left empty.
                        ListViewExtensions.AddRow(lstItems, dt.Rows[i]["ProductID"].ToString(), dt.Rows[i]["ProductID"].ToString(), dt.Rows[i]["SellingPrice"].ToString(), dt.Rows[i]["FandFSellingPrice"].ToString(), dt.Rows[i]["VAT"].ToString(), "", "");

                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the message is logged. The cursor is still reset by the line after the
                // catch.
                WriteLog(" txCategorySearch exception " + ex.Message);
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Redraws lstItems from a table the caller has already loaded. Unlike the search handler,
        /// it does not touch dtProducts, the item-count label or the cursor. Any exception,
        /// including a null table after the list has been cleared, is swallowed without logging.
        /// </summary>
        private void LoadPOSHitList(DataTable dt)
        {
            try
            {
                lstItems.Clear();
                string selectSql = "";

                string installFolder = @"C:\Program Files (x86)\Hazel";
                // Pictures are resolved with the same file-name rule as in the search handler.
                if (dt.Rows.Count > 0)
                {
                    for (int icd = 0; icd < dt.Rows.Count; icd++)
                    {


                        // The "/" to "`" substitution must match the rule used when the picture
                        // files are named, or no picture is found.
                        if (File.Exists(installFolder + "\\Images\\ProductID\\" + dt.Rows[icd]["ProductID"].ToString().Replace(@"/", "`").Replace(Environment.NewLine, " ") + ".Jpg"))
                        {
                            string fullPath = installFolder + "\\Images\\ProductID\\" + dt.Rows[icd]["ProductID"].ToString().Replace(@"/", "`").Replace(Environment.NewLine, " ") + ".Jpg";
                            byte[] imageData = File.ReadAllBytes(fullPath);
                            Bitmap bmpi = BytesToImage(imageData);

                            if (bmpi != null)
                            {
                                AddImageToImageList(imlLargeIcons, bmpi, dt.Rows[icd]["ProductID"].ToString(), imlLargeIcons.ImageSize.Width, imlLargeIcons.ImageSize.Height);
                                AddImageToImageList(imlSmallIcons, bmpi, dt.Rows[icd]["ProductID"].ToString(), imlLargeIcons.ImageSize.Width, imlLargeIcons.ImageSize.Height);
                                bmpi.Dispose();
                            }
                        }


                        // This grid shows Description in its second column, where the search
                        // handler shows ProductID again.
                        ListViewExtensions.AddRow(lstItems, dt.Rows[icd]["ProductID"].ToString(), dt.Rows[icd]["Description"].ToString(), dt.Rows[icd]["SellingPrice"].ToString(), dt.Rows[icd]["FandFSellingPrice"].ToString(), dt.Rows[icd]["VAT"].ToString(), "", "");
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Columns of lvProd as used here: 0 quantity, 1 ProductID, 3 unit price, 4 "True" when VAT
        /// applies, 5 line VAT, 6 line total. When nothing is selected and the list has exactly one
        /// line, that line is selected first. If nothing is selected after that, SelectedItems[0]
        /// throws, and the catch logs it and restores KeyPreview.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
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
                    catch (System.Exception) { }
                }
                string ProdID = lvProd.SelectedItems[0].SubItems[1].Text;
                // A quantity shown as "0" or "0.00" removes the selected lines from lvProd. It
                // also deletes their SIDetails rows for the current invoice number in
                // txtInvoiceNo.
                if (lvProd.SelectedItems[0].SubItems[0].Text == "0" || lvProd.SelectedItems[0].SubItems[0].Text == "0.00")
                {
                    foreach (ListViewItem itemRemove in lvProd.SelectedItems)
                    {
                        lvProd.Items.Remove(itemRemove);
                        clsData ds1 = new clsData();
                        ds1.ExcecuteQuery("Delete from SIDetails where ProductID = '" + QuoteSqlText(ProdID) + "' and InvoiceNo  = '" + QuoteSqlText(txtInvoiceNo.Text) + "'", ConString);
                    }
                }
                // KeyPreview is off while the line is updated and is turned back on both at the
                // end and in the catch, so a failure never leaves it off.
                this.KeyPreview = false;


                // The quantity goes up by one and the line total is recomputed from it. For
                // quantity "2" and unit price "150", the quantity becomes 3 and the line total
                // 450. decimal.Parse uses the current culture, and text it cannot parse throws and
                // is logged.
                lvProd.SelectedItems[0].SubItems[0].Text = (decimal.Parse(lvProd.SelectedItems[0].SubItems[0].Text) + 1).ToString();
                
                lvProd.SelectedItems[0].SubItems[6].Text = (decimal.Parse(lvProd.SelectedItems[0].SubItems[3].Text) * decimal.Parse(lvProd.SelectedItems[0].SubItems[0].Text)).ToString();
                // Line VAT is only recomputed when column 4 reads exactly "True"; otherwise the
                // existing column 5 value is kept. With a line total of 450 and hvCurrentVATRate
                // 16, lineVAT is 450 × 16 / 100 = 72.
                if (lvProd.SelectedItems[0].SubItems[4].Text == "True")
                {
                    decimal lineVAT = (decimal.Parse(lvProd.SelectedItems[0].SubItems[6].Text) * hvCurrentVATRate / 100);
                    lvProd.SelectedItems[0].SubItems[5].Text = AmaliDs.FormatCurrencyACStyle(lineVAT.ToString());
                }

                // Totals are rebuilt from every line, not just the selected one, so they stay
                // consistent after removals. If any line's column 5 or 6 fails to parse, an
                // exception is thrown before txtAmount and txtVAT are written.
                decimal TotAmount = 0, TotVAT = 0;
                for (int a = 0; a < lvProd.Items.Count; a++)
                {
                    TotAmount = TotAmount + decimal.Parse(lvProd.Items[a].SubItems[6].Text);

                    TotVAT = TotVAT + decimal.Parse(lvProd.Items[a].SubItems[5].Text);
                }
                txtAmount.Text = AmaliDs.FormatCurrencyACStyle(TotAmount.ToString());
                txtVAT.Text = AmaliDs.FormatCurrencyACStyle(TotVAT.ToString());
                // Setting DialogResult to None keeps a modally shown form open after this button's
                // click.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                this.KeyPreview = true;
                lvProd.Focus();
            }
            catch (System.Exception Ex)
            {
                this.KeyPreview = true;
                WriteLog(" An exception occurred while adding ++ a selected item " + Ex.Message);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The confirmation box returns a string, and only "1" is taken as a yes. Any other
            // answer leaves the sale untouched.
            string confirmResult = MyMessageBox.ShowBox("Close?", "Please Confirm", BackgroundColour, true, wsdl, ButtonColour, 0, 0, 0, false);
            if (confirmResult == "1")
            {
                // The sale lines, totals and invoice number are cleared before hiding. The next
                // use of this form instance then starts from an empty sale.
                lvProd.Items.Clear();
                txtAmount.Text = "0.00";
                txtVAT.Text = "0.00";
                lblInvoiceNo.Text = "";
                txtInvoiceNo.Text = "";
                // If the active form is minimised, it is maximised again before this screen hides.
                // There is no active form while another program has the focus.
                if (Form.ActiveForm != null && Form.ActiveForm.WindowState == FormWindowState.Minimized)
                {
                    Form.ActiveForm.WindowState = FormWindowState.Maximized;
                }
                // Hide keeps the form instance and its fields alive, so it can be shown again
                // without being rebuilt.
                this.Hide();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shows the bills screen over this form and waits until it closes. Afterwards it clears
        /// the owner, keeps this form open, and re-enables the grid and the form with a normal
        /// cursor.
        /// </summary>
        private async void OpenBills()
        {
            // Pending window messages are processed before the bills dialog opens, so earlier
            // clicks and repaints are handled first.
            Application.DoEvents();
            frmBillsTch bill = new frmBillsTch(ConString, HazelUserName, UserisAdmin, BusinessName, BackgroundColour, ButtonColour, DefaultPOSPrinterName, UserGroup, wsdl);
            // ShowDialog blocks here until the bills screen is closed. The lines after it run only
            // once the user is done there.
            bill.ShowDialog(this);
            // Clearing Owner after the dialog closes detaches the finished bills form from this
            // one.
            bill.Owner = null;
            this.DialogResult = System.Windows.Forms.DialogResult.None;

            // The grid and the form are re-enabled after the dialog, whatever state they were left
            // in beforehand.
            lstItems.Enabled = true;
            this.Enabled = true;
            this.Cursor = Cursors.Default;


        }
        private void Async_LongRunningTask(object state)
        {
            // Invoke runs the delegate on the thread that created the form's handle and blocks the
            // calling thread until it returns.
            this.Invoke(new MethodInvoker(delegate
            {
            }));
        }
    }
}
