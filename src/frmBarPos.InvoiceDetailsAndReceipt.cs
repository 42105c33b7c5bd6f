/*
 * Saves the bill on screen to the database and prints its receipt, and holds the helpers that this
 * work uses. SaveInvoiceDetails reads lvProd row by row, using column 0 as quantity, 1 as product
 * ID, 3 as unit price, 5 as VAT, 6 as line total and 7 as specification, and writes SIDetails
 * rows. While it loops, it collects Product stock decrements in the sqlquantityupdates field and
 * Inventory tallies in lvSQLUpdate. After the loop it sets the Invoice total, logs profit and
 * loss, runs both queued batches, prints through PrintSalesReportNoTax if allowed, and clears the
 * form. GetMasterQuantity also sets the shared MasterProductID field as it returns, and
 * IsPrinterOffline checks a single local print queue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Reflection;


using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Management;
using System.Drawing.Imaging;
using System.Printing;
using System.Drawing.Printing;




namespace Hazel
{
    public partial class frmBarPos : Form
    {
        /// <summary>
        /// Returns the quantity to take off stock for a product. If the Product row has a non-empty
        /// MasterProductID, it returns that row's MasterQtyToReduce as trimmed text, whatever
        /// DefaultValue is, and points MasterProductID at the master. If no such row exists, or any
        /// exception is raised, it returns DefaultValue unchanged.
        /// </summary>
        private string GetMasterQuantity(string ProductID, string DefaultValue)
        {
            string MyGetStockQuery = "SELECT ProductID, MasterProductID, MasterQtyToReduce FROM Product with(nolock) where ProductID = @ProductID and MasterProductID <> ''";
            // Set before the query so that when no master exists, or the lookup fails, the
            // MasterProductID field names the product itself and not a product from an earlier
            // call.
            MasterProductID = ProductID;
            try
            {
                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(MyGetStockQuery, ConString))
                {
                    // A null ID is sent as empty text, so the query runs and finds no row instead
                    // of failing on a null parameter value.
                    da.SelectCommand.Parameters.AddWithValue("@ProductID", ProductID ?? "");
                    da.Fill(dt);
                }
                // Only the first row is read if several match. The returned value is text and is
                // not checked as a number, so the caller must cope with an empty string.
                if (dt.Rows.Count > 0)
                {
                    MasterProductID = dt.Rows[0]["MasterProductID"].ToString().Trim();
                    return dt.Rows[0]["MasterQtyToReduce"].ToString().Trim();
                }
                else
                {
                    return DefaultValue;
                }
            }
            catch (Exception ex)
            {
                return DefaultValue;
            }
        }
        /// <summary>
        /// Gives the business date: the ShiftDate of the first BusinessDate row, cut at its first
        /// hyphen. When the table is empty, the value is blank or the query throws, it falls back
        /// to today's date formatted as year/abbreviated month/day.
        /// </summary>
        private string GetBusinessDate()
        {

            string MyBusinessQtnQuery1 = "select ShiftDate from BusinessDate with(nolock)";
            string OperationalDate = "";
            try
            {
                DataTable bdt = AmaliDs.FillDataTable(MyBusinessQtnQuery1, ConString);
                if (bdt.Rows.Count > 0)
                {
                    if (bdt.Rows[0]["ShiftDate"].ToString().Trim() != "")
                    {
                        // Trim runs before Split, so "A - B" returns "A " with the trailing space
                        // kept. A value with no hyphen comes back whole.
                        OperationalDate = bdt.Rows[0]["ShiftDate"].ToString().Trim().Split('-')[0];
                        return OperationalDate;

                    }
                    else
                    {

                        return System.DateTime.Now.ToString("yyyy/MMM/dd");
                    }


                }
                else
                {

                    return System.DateTime.Now.ToString("yyyy/MMM/dd");
                }
            }
            catch (Exception ex)
            {
                return System.DateTime.Now.ToString("yyyy/MMM/dd");
            }

        }
        /// <summary>
        /// Adds column 6 (line total) of every row and shows the sum in txtAmount with no number
        /// format, so 12.5 and 3 show as "15.5". An empty list gives "0". A cell that decimal.Parse
        /// cannot read throws out of the method, because nothing here catches it.
        /// </summary>
        private void CalculateTotals()
        {
            decimal TotalAmount;
            TotalAmount = 0;

            for (int i = 0; i < lvProd.Items.Count; i++)
            {
                TotalAmount = TotalAmount
                    + decimal.Parse(lvProd.Items[i].SubItems[6].Text);
            }


            txtAmount.Text = TotalAmount.ToString();

        }
        /// <summary>
        /// Writes every list row into SIDetails for the invoice number in txtInvoiceNo. The first
        /// save of a line inserts its full quantity; a later save inserts only the increase over
        /// quantities saved under other times of order. It queues matching stock and Inventory
        /// statements and runs them after the loop. Then, in this order, it updates the Invoice
        /// total, logs profit and loss, runs the queues, prints if allowed and clears the form.
        /// </summary>
        private void SaveInvoiceDetails(string InvoiceNo)
        {


            // Runs first so that txtAmount matches the rows being saved by the time the closing
            // message at the end shows it.
            CalculateTotals();

            string UserN = "";
            if (UserN == "")
                UserN = HazelUserName;
            // Declared outside the loop and overwritten from column 1 on every row, so no row
            // inherits the previous row's ID.
            string productId = "";

            if (AdvancedLog)
                WriteLog(" Preparing SIDetails entries ... ");
            string filterQuery = "";

            // Each row is handled on its own: delete if its quantity is zero, a guarded insert, an
            // Inventory statement, a check against earlier saves, and possibly an insert for the
            // increase.
            for (int i = 0; i < lvProd.Items.Count; i++)
            {
                // A line changed to quantity 0 is off the bill, as Change Quantity takes it off on
                // its next press: its rows from an earlier save go too.
                if (decimal.Parse(lvProd.Items[i].SubItems[0].Text) == 0)
                {
                    // Removes every SIDetails row of this product on the invoice, whatever its
                    // price, specification or time of order. Nothing is queued for stock or
                    // Inventory for this row.
                    AmaliDs.ExcecuteQuery("delete from SIDetails where ProductID = @ProductID and InvoiceNo = @InvoiceNo", ConString, new SqlParameter("@ProductID", lvProd.Items[i].SubItems[1].Text), new SqlParameter("@InvoiceNo", txtInvoiceNo.Text));
                    continue;
                }
                productId = lvProd.Items[i].SubItems[1].Text;

                if (productId == "")
                    productId = lvProd.Items[i].SubItems[1].Text;

                // Unit price taken from the row's price column, which a reloaded line sold at two
                // prices keeps at a stored price while its total is the sum of both.
                string SellingPriceTest = decimal.Parse(lvProd.Items[i].SubItems[3].Text).ToString();

                // With grouped receipts, a row counts as already saved only if its price starts
                // with the list's price text and its specification and time of order also match.
                // Otherwise price, invoice and product alone decide. The LIKE prefix lets a
                // quotient carrying more decimal places than the price text still match.
                if (UseGroupedReceipt)
                {
                    filterQuery = "SELECT TOP 1 * from SIDetails with(nolock) where InvoiceNo  = @InvoiceNo and ProductID  = @ProductId and TAmount/QtySold LIKE @SellingPriceFilter and Specification  = @SpecificationFilter  and TimeOfOrder = @TimeOfOrder";
                }
                else
                {
                    filterQuery = "SELECT  TOP 1 * from SIDetails with(nolock) where InvoiceNo  = @InvoiceNo and ProductID  = @ProductId and TAmount/QtySold = @SellingPriceFilter";
                }

                // The existence check is part of the same command, so a line already saved at this
                // price is not inserted twice. Re-saving a line whose quantity changed finds its
                // old row and inserts nothing here; the increase is handled by the second insert
                // further down.
                string insertSql = "IF NOT EXISTS (" + filterQuery + ") BEGIN " +
                "INSERT INTO [dbo].[SIDetails]" +
                            "([InvoiceNo]" +
                            ",[ProductId]" +
                            ",[QtySold]" +
                            ",[TAmount]" +
                            ",[VATAmount]" +
                            ",[SChargeAmount]" +
                            ",[TrainingLevy]" +
                            ",[TransactionDate]" +
                            ",[TransactionTime]" +
                            ",[Category]" +
                            ",[Void]" +
                            ",[VoidReason]" +
                            ",[BusinessDate]" +
                            ",[TimeOfOrder]" +
                            ",[ShiftDate]" +
                            ",[Specification]" +
                            ",[UnitPrice]" +
                            ",[CurrentUser]" +
                            ",[ClientID])" +
                            "VALUES" +
                            "(@InvoiceNo" +
                            ",@ProductId" +
                            ",@QtySold" +
                            ",@TAmount" +
                            ",@VATAmount" +
                            ",@SChargeAmount" +
                            ",@TrainingLevy" +
                            ",@TransactionDate" +
                            ",@TransactionTime" +
                            ",@Category" +
                            ",@Void" +
                            ",@VoidReason" +
                            ",@BusinessDate" +
                            ",@TimeOfOrder" +
                            ",@ShiftDate" +
                            ",@Specification" +
                            ",@UnitPrice" +
                            ",@CurrentUser" +
                            ",@ClientID); END;";

                // A new connection is opened for each row and closed in the finally below. An
                // exception from Open itself is not caught in this method and ends the whole save.
                SqlConnection MyConnection2 = new SqlConnection(ConString);
                MyConnection2.Open();
                SqlCommand myCommand = new SqlCommand(insertSql, MyConnection2);
                // The filter inside the command uses these same @InvoiceNo and @ProductId values,
                // so the check and the insert always agree on invoice and product.
                myCommand.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text);
                myCommand.Parameters.AddWithValue("@ProductId", productId);
                if (UseGroupedReceipt)
                {
                    // The trailing % makes the price a prefix pattern, and the specification comes
                    // from column 7. The exact-match branch adds no specification parameter
                    // because its filter does not use one.
                    myCommand.Parameters.AddWithValue("@SellingPriceFilter", SellingPriceTest + "%");
                    myCommand.Parameters.AddWithValue("@SpecificationFilter", lvProd.Items[i].SubItems[7].Text);
                }
                else
                {
                    myCommand.Parameters.AddWithValue("@SellingPriceFilter", SellingPriceTest);
                }

                // The quantity goes in as the cell's text, while the total is parsed to decimal
                // first, so a non-numeric total throws before the command runs.
                myCommand.Parameters.AddWithValue("QtySold", lvProd.Items[i].SubItems[0].Text);
                myCommand.Parameters.AddWithValue("TAmount", decimal.Parse(lvProd.Items[i].SubItems[6].Text));
                // Set for every row that reaches this point, whether or not the guarded insert
                // adds a row.
                NewOrderItem = true;
                // Both branches send column 5 as VAT and "0" for service charge and levy, so the
                // Void flag changes only the @Void value below, not the amounts.
                if (chkVoid.Checked)
                {
                    myCommand.Parameters.AddWithValue("@VATAmount", decimal.Parse(lvProd.Items[i].SubItems[5].Text));
                    myCommand.Parameters.AddWithValue("@SChargeAmount", "0");
                    myCommand.Parameters.AddWithValue("@TrainingLevy", "0");

                }
                else
                {
                    myCommand.Parameters.AddWithValue("@VATAmount", decimal.Parse(lvProd.Items[i].SubItems[5].Text));
                    myCommand.Parameters.AddWithValue("@SChargeAmount", "0");
                    myCommand.Parameters.AddWithValue("@TrainingLevy", "0");
                }

                // TransactionDate is today's date as text, and TransactionTime is the same date
                // plus a 24-hour clock time, both taken when this row is saved.
                myCommand.Parameters.AddWithValue("@TransactionDate", System.DateTime.Now.ToString("yyyy/MMM/dd"));
                myCommand.Parameters.AddWithValue("@TransactionTime", System.DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss"));
                myCommand.Parameters.AddWithValue("@Category", GetItemCategory(productId));
                myCommand.Parameters.AddWithValue("@Void", chkVoid.Checked);
                myCommand.Parameters.AddWithValue("@VoidReason", cmbVoidReason.Text);
                myCommand.Parameters.AddWithValue("@BusinessDate", HazelBusinessDate);
                // Every row in this save shares the same lvTimeOfOrder. The quantity check below
                // uses it to leave out this save's own rows.
                myCommand.Parameters.AddWithValue("@TimeOfOrder", lvTimeOfOrder);
                myCommand.Parameters.AddWithValue("@Specification", "");

                // An empty business date is replaced with today and stored back in
                // HazelBusinessDate, so later rows and the Inventory statements use it too.
                // DateTime.Parse then rewrites it as year/abbreviated month/day for ShiftDate.
                // Text it cannot parse throws out of the method.
                if (HazelBusinessDate == "")
                    HazelBusinessDate = System.DateTime.Now.ToString("yyyy/MMM/dd");
                DateTime date = DateTime.Parse(HazelBusinessDate);
                myCommand.Parameters.AddWithValue("@ShiftDate", date.ToString("yyyy/MMM/dd"));
                myCommand.Parameters.AddWithValue("@UnitPrice", lvProd.Items[i].SubItems[3].Text);
                myCommand.Parameters.AddWithValue("@CurrentUser", HazelUserName);
                myCommand.Parameters.AddWithValue("@ClientID", ClientID);
                // The command text with values written in, kept so that the exception log below
                // can show what failed. The next line builds the same text again for the normal
                // log.
                string s2 = ConvertCommandParamatersToLiteralValues(myCommand);
                WriteLog(" SQL Insert " + ConvertCommandParamatersToLiteralValues(myCommand));
                try
                {

                    // A failed insert is only logged. The loop still builds this row's Inventory
                    // statement and checks its quantity.
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception ex7)
                {
                    WriteLog(" Exception adding new invoice record : " + ex7.Message + " SQL = " + s2);
                }
                finally
                {
                    MyConnection2.Close();
                }
                // Quoted once and reused in every Inventory statement for this row, including
                // those rebuilt for an increase.
                string InventoryProductId = QuoteSqlText(productId);
                // Parsed and written back out so that a cell that is not a number throws here,
                // before it is spliced into SQL text.
                string InventoryQty = decimal.Parse(lvProd.Items[i].SubItems[0].Text).ToString();
                // Chooses one of four Inventory statements. A selected waiter records the name in
                // lblUserName, otherwise HazelUserName is used. With shifts the tally is keyed on
                // HazelBusinessDate, otherwise on today as "dd MMM yyyy". Each statement adds a
                // row for the product and date, or adds the quantity to the existing one. It is
                // only stored in SqlExecuteStr here and is queued only for a line not saved
                // before.
                if (newSelectWaiter != "")
                    if (UseShift)
                        SqlExecuteStr = "BEGIN if (NOT EXISTS (SELECT top 1 * from Inventory with(nolock) where ProductID =  '" + InventoryProductId + "' and (TransactionDate = '" + QuoteSqlText(HazelBusinessDate) + "'))) BEGIN INSERT INTO Inventory (productid, QtySold, UserName, TransactionDate) VALUES ('" + InventoryProductId + "', '" + InventoryQty + "','" + QuoteSqlText(lblUserName.Text) + "', '" + QuoteSqlText(HazelBusinessDate) + "') " +
                 "     END    ELSE     BEGIN               Update Inventory Set [QtySold] = [QtySold] + " + InventoryQty + " where ProductID  = '" + InventoryProductId + "' and TransactionDate  = '" + QuoteSqlText(HazelBusinessDate) + "'  END    END";
                    else
                        SqlExecuteStr = "BEGIN if (NOT EXISTS (SELECT top 1 * from Inventory with(nolock) where ProductID =  '" + InventoryProductId + "' and (TransactionDate = '" + System.DateTime.Now.ToString("dd MMM yyyy") + "'))) BEGIN INSERT INTO Inventory (productid, QtySold, UserName, TransactionDate) VALUES ('" + InventoryProductId + "', '" + InventoryQty + "','" + QuoteSqlText(lblUserName.Text) + "', '" + System.DateTime.Now.ToString("dd MMM yyyy") + "') " +
                 "     END    ELSE     BEGIN               Update Inventory Set [QtySold] = [QtySold] + " + InventoryQty + " where ProductID  = '" + InventoryProductId + "' and TransactionDate  = '" + System.DateTime.Now.ToString("dd MMM yyyy") + "'  END    END";

                else
                {
                    if (UseShift)
                        SqlExecuteStr = "BEGIN if (NOT EXISTS (SELECT top 1 * from Inventory with(nolock) where ProductID =  '" + InventoryProductId + "' and (TransactionDate = '" + QuoteSqlText(HazelBusinessDate) + "'))) BEGIN INSERT INTO Inventory (productid, QtySold, UserName, TransactionDate) VALUES ('" + InventoryProductId + "', '" + InventoryQty + "','" + QuoteSqlText(HazelUserName) + "', '" + QuoteSqlText(HazelBusinessDate) + "')      END    ELSE     BEGIN               Update Inventory Set [QtySold] = [QtySold] + " + InventoryQty + " where ProductID  = '" + InventoryProductId + "' and TransactionDate  = '" + QuoteSqlText(HazelBusinessDate) + "' " +
                 "END END";
                    else
                        SqlExecuteStr = "BEGIN if (NOT EXISTS (SELECT top 1 * from Inventory with(nolock) where ProductID =  '" + InventoryProductId + "' and (TransactionDate = '" + System.DateTime.Now.ToString("dd MMM yyyy") + "'))) BEGIN INSERT INTO Inventory (productid, QtySold, UserName, TransactionDate) VALUES ('" + InventoryProductId + "', '" + InventoryQty + "','" + QuoteSqlText(HazelUserName) + "', '" + System.DateTime.Now.ToString("dd MMM yyyy") + "')      END    ELSE     BEGIN               Update Inventory Set [QtySold] = [QtySold] + " + InventoryQty + " where ProductID  = '" + InventoryProductId + "' and TransactionDate  = '" + System.DateTime.Now.ToString("dd MMM yyyy") + "' " +
                 "END END";

                }

                // upload if the new quantity is not same with the already saved record;
                filterQuery = "Select sum(QtySold) as sQtySold from SIDetails with(nolock) where InvoiceNo  = @InvoiceNo and ProductID  = @ProductId and Specification = '' and TimeOfOrder <> @TimeOfOrder";

                WriteLog(" SaveInvoiceDetails SQL \n" + filterQuery);
                // Sum of this product's quantities saved on this invoice under other times of
                // order with an empty specification. For example, 2 saved by an earlier order with
                // 5 now in the list gives existingQTY 2.
                decimal existingQTY = 0;
                bool SameQuantity = false;
                try
                {
                    DataTable dt = new DataTable();
                    using (SqlDataAdapter da = new SqlDataAdapter(filterQuery, ConString))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text);
                        da.SelectCommand.Parameters.AddWithValue("@ProductId", productId);
                        da.SelectCommand.Parameters.AddWithValue("@TimeOfOrder", lvTimeOfOrder);
                        da.Fill(dt);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        // SUM over no rows returns a single NULL, whose text is empty, so a
                        // product never saved before counts as 0.
                        if (dt.Rows[0]["sQtySold"].ToString() == "")
                        {
                            existingQTY = 0;
                        }
                        else
                            existingQTY = decimal.Parse(dt.Rows[0]["sQtySold"].ToString().Replace(",", "").Trim());
                        // When the list quantity equals what is already saved, this row causes no
                        // stock change, no Inventory change and no extra insert.
                        if (existingQTY == decimal.Parse(lvProd.Items[i].SubItems[0].Text))
                        {
                            // the same quantity is already saved, no uploads for this item
                            SameQuantity = true;
                        }
                    }
                }
                catch (Exception ex88)
                {
                    // On failure existingQTY stays 0 and SameQuantity stays false, so the row is
                    // treated as a new line and queued for a full stock decrement.
                    WriteLog(" Exception 5 " + ex88.Message);
                }

                if (!SameQuantity)
                {
                    if (existingQTY == 0)  //if its an edit, no need to update the sqlquantityupdates
                    {
                        // Zero keeps the second insert below from running for a line that the
                        // guarded insert has just saved in full.
                        lvDiff = 0;
                        // Only products with Quantify = '1' lose stock. SyncDirection is set to
                        // 'UP' with the change. The statement is queued in sqlquantityupdates and
                        // runs after the loop, whether or not the receipt is printed.
                        sqlquantityupdates = sqlquantityupdates + "Update Product set SyncDirection  = 'UP', Quantity =  Cast(Quantity as decimal(18,2)) - '" + decimal.Parse(lvProd.Items[i].SubItems[0].Text).ToString() + "' where [Quantify]  = '1' AND [ProductId] ='" + QuoteSqlText(productId) + "';";
                        // The Inventory statement for the row's quantity is queued with it, one per
                        // line, each ended with ';'; both queues run after the loop.
                        lvSQLUpdate = lvSQLUpdate + this.SqlExecuteStr + ";" + Environment.NewLine;
                    }
                    else
                        lvDiff = decimal.Parse(lvProd.Items[i].SubItems[0].Text) - existingQTY;
                }

                string getMasterProductQuantity = "";
                // Runs only for a real increase on a line already saved under another time of
                // order.
                if (!SameQuantity && lvDiff > 0)
                {
                    MyConnection2 = new SqlConnection(ConString);
                    MyConnection2.Open();
                    myCommand = new SqlCommand("INSERT INTO [dbo].[SIDetails]" +
                                  "([InvoiceNo]" +
                                  ",[ProductId]" +
                                  ",[QtySold]" +
                                  ",[TAmount]" +
                                  ",[VATAmount]" +
                                  ",[SChargeAmount]" +
                                  ",[TrainingLevy]" +
                                  ",[TransactionDate]" +
                                  ",[TransactionTime]" +
                                  ",[Category]" +
                                  ",[Void]" +
                                  ",[VoidReason]" +
                                  ",[BusinessDate]" +
                                  ",[TimeOfOrder]" +
                                  ",[ShiftDate]" +
                                  ",[Specification]" +
                                  ",[UnitPrice]" +
                                  ",[CurrentUser]" +
                                  ",[ClientID])" +
                                  "VALUES" +
                                  "(@InvoiceNo" +
                                  ",@ProductId" +
                                  ",@QtySold" +
                                  ",@TAmount" +
                                  ",@VATAmount" +
                                  ",@SChargeAmount" +
                                  ",@TrainingLevy" +
                                  ",@TransactionDate" +
                                  ",@TransactionTime" +
                                  ",@Category" +
                                  ",@Void" +
                                  ",@VoidReason" +
                                  ",@BusinessDate" +
                                  ",@TimeOfOrder" +
                                  ",@ShiftDate" +
                                  ",@Specification" +
                                  ",@UnitPrice" +
                                  ",@CurrentUser" +
                                  ",@ClientID)", MyConnection2);
                    myCommand.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text);
                    myCommand.Parameters.AddWithValue("@ProductId", productId);
                    myCommand.Parameters.AddWithValue("QtySold", lvDiff);
                    // Unit price times the added quantity, e.g. a line of 30.00 for 4 with lvDiff
                    // 3 gives 7.50 × 3 = 22.50, and the line's VAT likewise. Unlike the first insert
                    // this one has no existence check, so every save that raises the quantity adds
                    // another row.
                    myCommand.Parameters.AddWithValue("TAmount", (decimal.Parse(lvProd.Items[i].SubItems[6].Text) / decimal.Parse(lvProd.Items[i].SubItems[0].Text) * lvDiff));
                    NewOrderItem = true;
                    if (chkVoid.Checked)
                    {
                        // Column 0 cannot be zero here because zero-quantity rows leave the loop
                        // at its start, so this division and the one for TAmount never divide by
                        // zero.
                        myCommand.Parameters.AddWithValue("@VATAmount", decimal.Parse(lvProd.Items[i].SubItems[5].Text) / decimal.Parse(lvProd.Items[i].SubItems[0].Text) * lvDiff);
                        myCommand.Parameters.AddWithValue("@SChargeAmount", "0");
                        myCommand.Parameters.AddWithValue("@TrainingLevy", "0");

                    }
                    else
                    {
                        myCommand.Parameters.AddWithValue("@VATAmount", decimal.Parse(lvProd.Items[i].SubItems[5].Text) / decimal.Parse(lvProd.Items[i].SubItems[0].Text) * lvDiff);
                        myCommand.Parameters.AddWithValue("@SChargeAmount", "0");
                        myCommand.Parameters.AddWithValue("@TrainingLevy", "0");
                    }



                    myCommand.Parameters.AddWithValue("@TransactionDate", System.DateTime.Now.ToString("yyyy/MMM/dd"));
                    myCommand.Parameters.AddWithValue("@TransactionTime", System.DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss"));
                    myCommand.Parameters.AddWithValue("@Category", GetItemCategory(productId));
                    myCommand.Parameters.AddWithValue("@Void", chkVoid.Checked);
                    myCommand.Parameters.AddWithValue("@VoidReason", cmbVoidReason.Text);
                    myCommand.Parameters.AddWithValue("@BusinessDate", HazelBusinessDate);
                    myCommand.Parameters.AddWithValue("@TimeOfOrder", lvTimeOfOrder);

                    if (HazelBusinessDate == "")
                        HazelBusinessDate = System.DateTime.Now.ToString("yyyy/MMM/dd");
                    date = DateTime.Parse(HazelBusinessDate);
                    myCommand.Parameters.AddWithValue("@ShiftDate", date.ToString("yyyy/MMM/dd"));
                    myCommand.Parameters.AddWithValue("@UnitPrice", lvProd.Items[i].SubItems[3].Text);
                    myCommand.Parameters.AddWithValue("@CurrentUser", HazelUserName);
                    myCommand.Parameters.AddWithValue("@ClientID", ClientID);
                    myCommand.Parameters.AddWithValue("@Specification", "");
                    try
                    {

                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex7)
                    {
                        // Unlike the first insert's log, this one records only the message and not
                        // the SQL text.
                        WriteLog(" Exception adding new invoice record : " + ex7.Message);
                    }
                    finally
                    {
                        MyConnection2.Close();
                    }
                    NewOrderItem = true;
                    // SqlExecuteStr is rebuilt with lvDiff in place of the full quantity,
                    // replacing the statement built earlier, so Inventory gains only the increase.
                    // The waiter, shift and date rules are the same as before.
                    if (newSelectWaiter != "")
                    {
                        if (UseShift)
                            SqlExecuteStr = "BEGIN if(NOT EXISTS (SELECT top 1 * from Inventory with(nolock) where ProductID =  '" + InventoryProductId + "' and (TransactionDate = '" + QuoteSqlText(HazelBusinessDate) + "'))) BEGIN INSERT INTO Inventory (productid, QtySold, UserName, TransactionDate) VALUES ('" + InventoryProductId + "', '" + lvDiff.ToString() + "','" + QuoteSqlText(lblUserName.Text) + "', '" + QuoteSqlText(HazelBusinessDate) + "') " +
                 "     END    ELSE     BEGIN               Update Inventory Set [QtySold] = [QtySold] + " + lvDiff.ToString() + " where ProductID  = '" + InventoryProductId + "' and TransactionDate  = '" + QuoteSqlText(HazelBusinessDate) + "'  END    END";
                        else
                            SqlExecuteStr = "BEGIN if(NOT EXISTS (SELECT top 1 * from Inventory with(nolock) where ProductID =  '" + InventoryProductId + "' and (TransactionDate = '" + System.DateTime.Now.ToString("dd MMM yyyy") + "'))) BEGIN INSERT INTO Inventory (productid, QtySold, UserName, TransactionDate) VALUES ('" + InventoryProductId + "', '" + lvDiff.ToString() + "','" + QuoteSqlText(lblUserName.Text) + "', '" + System.DateTime.Now.ToString("dd MMM yyyy") + "') " +
                 "     END    ELSE     BEGIN               Update Inventory Set [QtySold] = [QtySold] + " + lvDiff.ToString() + " where ProductID  = '" + InventoryProductId + "' and TransactionDate  = '" + System.DateTime.Now.ToString("dd MMM yyyy") + "'  END    END";
                    }
                    else
                    {
                        if (UseShift)
                            SqlExecuteStr = "BEGIN if(NOT EXISTS (SELECT top 1 * from Inventory with(nolock) where ProductID =  '" + InventoryProductId + "' and (TransactionDate = '" + QuoteSqlText(HazelBusinessDate) + "'))) BEGIN INSERT INTO Inventory (productid, QtySold, UserName, TransactionDate) VALUES ('" + InventoryProductId + "', '" + lvDiff.ToString() + "','" + QuoteSqlText(HazelUserName) + "', '" + QuoteSqlText(HazelBusinessDate) + "')      END    ELSE     BEGIN               Update Inventory Set [QtySold] = [QtySold] + " + lvDiff.ToString() + " where ProductID  = '" + InventoryProductId + "' and TransactionDate  = '" + QuoteSqlText(HazelBusinessDate) + "' " +
                 "END END";
                        else
                            SqlExecuteStr = "BEGIN if(NOT EXISTS (SELECT top 1 * from Inventory with(nolock) where ProductID =  '" + InventoryProductId + "' and (TransactionDate = '" + System.DateTime.Now.ToString("dd MMM yyyy") + "'))) BEGIN INSERT INTO Inventory (productid, QtySold, UserName, TransactionDate) VALUES ('" + InventoryProductId + "', '" + lvDiff.ToString() + "','" + QuoteSqlText(HazelUserName) + "', '" + System.DateTime.Now.ToString("dd MMM yyyy") + "')      END    ELSE     BEGIN               Update Inventory Set [QtySold] = [QtySold] + " + lvDiff.ToString() + " where ProductID  = '" + InventoryProductId + "' and TransactionDate  = '" + System.DateTime.Now.ToString("dd MMM yyyy") + "' " +
                 "END END";


                    }

                    // Queued on its own line ending in ';', like the full-quantity statement, to
                    // run after the loop.
                    lvSQLUpdate = lvSQLUpdate + this.SqlExecuteStr + ";" + Environment.NewLine;

                    // The increase is the default. If the product has a master product,
                    // GetMasterQuantity returns MasterQtyToReduce instead: lvDiff 3 with a stored
                    // value of "1" gives a decrement of 1.
                    getMasterProductQuantity = lvDiff.ToString();
                    getMasterProductQuantity = GetMasterQuantity(productId, getMasterProductQuantity);

                    if (productId == "")
                        productId = lvProd.Items[i].SubItems[1].Text;

                    // An empty stored MasterQtyToReduce falls back to the increase, so the
                    // decrement always has a value.
                    if (getMasterProductQuantity == "")
                        getMasterProductQuantity = lvDiff.ToString();
                    // The quantity is quoted because it may come straight from the database as
                    // text.
                    sqlquantityupdates = sqlquantityupdates + "Update Product set SyncDirection  = 'UP', Quantity =  Cast(Quantity as decimal(18,2)) - '" + QuoteSqlText(getMasterProductQuantity) + "' where [Quantify]  = '1' AND [ProductId] ='" + QuoteSqlText(productId) + "';";


                }



                // Logged once per row when advanced logging is on.
                if (AdvancedLog)
                    WriteLog("  Loop SIDetails entries ...Next i=  ");

            }



            // Printing is on by default and is switched off only by a reply other than "1" when
            // every print must be confirmed.
            bool PrintReceipt = true;
            if (ConfirmOnEvryPrint)
            {
                string confirmResult = MyMessageBox.ShowBox("Do you want to print the receipt " + txtInvoiceNo.Text + " ?", "Please Confirm", BackgroundColour, true, this.wsdl, ButtonColour, 0, 0, 0, false);
                // Only a reply of "1" prints. The invoice total and stock updates below run
                // either way.
                if (confirmResult != "1")
                {
                    // Puts the cursor back to normal when printing is declined, since no printing
                    // follows.
                    Cursor.Current = Cursors.Default;
                    PrintReceipt = false;
                }
            }
            // The Invoice amount is set to the sum of all its SIDetails rows, from this save and
            // earlier ones. It is marked 'UP' and runs before the queued stock statements.
            AmaliDs.ExcecuteQuery("Update Invoice set SyncDirection ='UP', Amount  = (select sum(TAmount) from sidetails with(nolock) where [InvoiceNo]= '" + QuoteSqlText(txtInvoiceNo.Text) + "') where InvoiceNo = '" + QuoteSqlText(txtInvoiceNo.Text) + "'", false, HazelUserName, ConString);
            // Once the bill is settled, each product on it is logged for the profit and loss report at
            // its cost price, once: a bill settled again later is not counted twice.
            AmaliDs.ExcecuteQuery("insert into ProfitAndLossLog (InvoiceNo, ProductID, BuyingPrice, SellingPrice, Qty, ItemProfit, TotalProfit, TransactionDate, ShiftDate, UserName, PaymentMode) " +
                "select s.InvoiceNo, s.ProductId, p.UnitPrice, sum(s.TAmount) / sum(s.QtySold), sum(s.QtySold), sum(s.TAmount) / sum(s.QtySold) - p.UnitPrice, sum(s.TAmount) - p.UnitPrice * sum(s.QtySold), @TransactionDate, max(s.ShiftDate), @UserName, i.PaymentMode " +
                "from SIDetails s inner join Product p on p.ProductID = s.ProductId inner join Invoice i on i.InvoiceNo = s.InvoiceNo " +
                "where s.InvoiceNo = @InvoiceNo and i.IsComplete = '1' and not exists (select * from ProfitAndLossLog where InvoiceNo = @InvoiceNo) group by s.InvoiceNo, s.ProductId, p.UnitPrice, i.PaymentMode",
                ConString, new SqlParameter("@InvoiceNo", txtInvoiceNo.Text), new SqlParameter("@TransactionDate", DateTime.Now.ToString("yyyy/MM/dd")), new SqlParameter("@UserName", HazelUserName));

            // Each queue runs as one batch and is then emptied. If an exception stopped an earlier
            // save before this point, its statements are still in the queue and run with the next
            // save.
            if (sqlquantityupdates != "")
                AmaliDs.ExcecuteQuery(sqlquantityupdates, false, HazelUserName, ConString);
            sqlquantityupdates = "";
            if (lvSQLUpdate != "")
                AmaliDs.ExcecuteQuery(lvSQLUpdate, false, HazelUserName, ConString);
            lvSQLUpdate = "";
            // The receipt, and then the captain order when PrintCaptainOrder is set and the
            // kitchen report when a kitchen printer is named, all use the same PrintCopies value.
            if (PrintReceipt)
            {
                PrintSalesReportNoTax(txtInvoiceNo.Text, PrintCopies);
                if (PrintCaptainOrder)
                {
                    PrintCaptainOrderReport(txtInvoiceNo.Text, PrintCopies);
                }
                if (KitchenOrderPrinterName != "")
                {
                    PrintKitchenReport(txtInvoiceNo.Text, PrintCopies);
                }

                // The closing message shows the invoice number and the txtAmount set by
                // CalculateTotals, before the fields are cleared below.
                AutoCloseMessageBox.ShowBox(" You printed receipt number ",
                                            "Print Report",
                                            BackgroundColour,
                                            false,
                                            this.wsdl,
                                            ButtonColour,

                                        0, 0, txtInvoiceNo.Text, txtAmount.Text, 2);
            }
            // The screen is cleared only after printing, because every print call above reads
            // txtInvoiceNo before it is emptied.
            lvProd.Items.Clear();
            txtAmount.Text = "0.00";
            txtVAT.Text = "0.00";
            lblInvoiceNo.Text = "";
            txtPayments.Text = "0.00";
            txtInvoiceNo.Text = "";
            txtChange.Text = "0.00";
            comboid.Text = "";
            ComboName.Text = "";
            ComboAddress.Text = "";
            // As on Windows, clearing the text clears the choice, so the same client can be picked
            // again.
            ComboName.SelectedIndex = -1;
            // With auto log-off the form closes. Otherwise focus returns to the category search
            // for the next bill.
            if (chkAtoLogoff.Checked)
            {
                this.Close();
            }
            txtCategorySearch.Focus();



        }
        /// <summary>
        /// Makes text ready to place inside a SQL string literal by doubling each single quote, so
        /// it's becomes it''s. Null becomes empty text.
        /// </summary>
        private static string QuoteSqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Builds a readable copy of a command with each parameter name replaced by its value, for
        /// logging only. Bit values become 1 or 0, Int values go in bare, and every other type is
        /// wrapped in single quotes.
        /// </summary>
        public string ConvertCommandParamatersToLiteralValues(SqlCommand cmd)
        {
            string q = cmd.CommandText;
            SqlParameter[] prams = new SqlParameter[cmd.Parameters.Count];
            cmd.Parameters.CopyTo(prams, 0);
            // Longer names are replaced first so that a short name cannot break a longer one that
            // starts with it. For example, @Specification must not replace the front of
            // @SpecificationFilter.
            foreach (SqlParameter p in prams.OrderByDescending(p => p.ParameterName.Length))
            {
                switch (p.SqlDbType)
                {
                    case SqlDbType.Bit:
                        q = q.Replace(p.ParameterName, String.Format("{0}", (bool)(p.Value) ? 1 : 0));
                        break;
                    case SqlDbType.Int:
                        q = q.Replace(p.ParameterName, String.Format("{0}", p.Value));
                        break;
                    case SqlDbType.VarChar:
                        q = q.Replace(p.ParameterName, String.Format("'{0}'", p.Value));
                        break;
                    default:
                        q = q.Replace(p.ParameterName, String.Format("'{0}'", p.Value));
                        break;
                }
            }
            return q;
        }

        /// <summary>
        /// Prints a receipt for the given invoice. It reads grouped lines from SIDetailsReportView,
        /// writes an Audit row, takes the total, payment, change and client from the Invoice row,
        /// loads ReceiptNoTax.rdlc with header and footer parameters, and sends it to the POS
        /// printer. Any exception ends in a message box and is not passed to the caller.
        /// </summary>
        internal void PrintSalesReportNoTax(string InvoiceNo, string Copies)
        {
            clsData MyData = new clsData();
            try
            {
                fyiReporting.RdlViewer.RdlViewer rdl = new fyiReporting.RdlViewer.RdlViewer();
                // Lines are grouped by time of order, specification, name and the other listed
                // columns. Quantities are summed and the price is the group total divided by its
                // quantity: two rows of 2 for 15.00 and 1 for 7.50 give QtySoldAll 3, Tamount1
                // 22.50 and sellingprice 7.50.
                string mySql3 = "Select Sum(qtysold) as QtySoldAll,TransactionDate, Specification, name productid, InvoiceNo,UserName, name, name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = CAST(sum(cast(replace(tamount,',','') as decimal(18,2)))/sum(cast(replace(qtysold,',','') as decimal(18,2))) as numeric(18,2)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where invoiceno = @InvoiceNo group by TimeOfOrder,Specification,  name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate, TransactionDate, UserName order by TimeOfOrder Asc, Specification Asc, name , productid";

                // A new local instance with the same name as the form's AmaliDs field, used for
                // every data call in this method.
                Amali.DataServer.DataServer AmaliDs = new Amali.DataServer.DataServer();
                WriteLog(" sql " + mySql3);
                // An Audit row is written before the receipt is read. Any failure is ignored so
                // that printing goes on.
                try { AmaliDs.ExcecuteQuery("INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Local Reports  to ',GETDATE(),'" + QuoteSqlText(HazelUserName) + "','','" + QuoteSqlText(Environment.MachineName) + "','" + QuoteSqlText(Environment.UserDomainName) + "','" + QuoteSqlText(MACAddress) + "','" + QuoteSqlText(iPAddress) + "','" + QuoteSqlText(BusinessName) + "')", false, HazelUserName, ConString); } catch (Exception exa) { }
                DataTable myreport = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(mySql3, ConString))
                {
                    da.SelectCommand.Parameters.AddWithValue("@InvoiceNo", InvoiceNo ?? "");
                    da.Fill(myreport);
                }
                // Zero rows means nothing is saved under this number, so the user is told and
                // nothing prints.
                if (myreport.Rows.Count != 0)
                {
                    // The total, payment, change and client printed are the bill's own, from its
                    // Invoice row, so a reprint shows them and not the screen's current bill.
                    DataTable bill = new DataTable();
                    // Reads the invoice's own row. If it is missing, Rows[0] throws and the catch
                    // at the end shows the error instead of a receipt.
                    using (SqlDataAdapter da = new SqlDataAdapter("select Amount, Payments, Balance, CustomerName from Invoice with(nolock) where InvoiceNo = @InvoiceNo", ConString))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@InvoiceNo", InvoiceNo ?? "");
                        da.Fill(bill);
                    }
                    string total = AmaliDs.FormatCurrencyACStyle(bill.Rows[0]["Amount"].ToString());
                    string paid = AmaliDs.FormatCurrencyACStyle(bill.Rows[0]["Payments"].ToString());
                    string change = AmaliDs.FormatCurrencyACStyle(bill.Rows[0]["Balance"].ToString());
                    string client = bill.Rows[0]["CustomerName"].ToString();
                    Hazel.Forms.frmPrintForm fs = new Hazel.Forms.frmPrintForm(myreport, wsdl, BackgroundColour, ButtonColour);
                    // The report file is looked for beside the executable: "Hazel.exe" is removed
                    // from the assembly path and ReceiptNoTax.rdlc is added.
                    Uri u = new Uri(System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "ReceiptNoTax.rdlc");
                    WriteLog(" picking report from " + System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "ReceiptNoTax.rdlc");
                    WriteLog(" the URI becomes " + u.ToString());
                    WriteLog(" the URI becomes " + u.AbsoluteUri);
                    rdl.SourceFile = new Uri(u.AbsoluteUri);

                    // The image at filePath is resized to 100 by 100 and passed to the report as
                    // base64 text in the Logo parameter.
                    Bitmap my = (Bitmap)ResizeImage(filePath, 100, 100);
                    string Logo = Image2Base64(my);
                    string strOptionsAddress1;
                    string strOptionsSlogan;
                    string strOptionsAddress2;
                    string strRegistrationNo;
                    string strOptionsVATNo;
                    string strOptionsReportHeader;
                    string strOptionsReportFooter;
                    // Address1 comes from Options unless the printer setting InvoiceFooter1 is
                    // non-empty, which replaces it. In the same way, a non-empty ReportHeader.txt
                    // setting replaces the form's BusinessName.
                    strOptionsSlogan = MyData.GetValueFromTable("Slogan", "Options", "", ConString);
                    strOptionsAddress1 = MyData.GetValueFromTable("Address1", "Options", "", ConString);
                    string strPOSAddress1 = GetPrinterSettings("InvoiceFooter1");
                    if (strPOSAddress1 != "")
                    {

                        strOptionsAddress1 = strPOSAddress1;
                    }
                    string strBusinessName = GetPrinterSettings("ReportHeader.txt");
                    if (strBusinessName == "")
                    {
                        strBusinessName = this.BusinessName;
                    }
                    strOptionsAddress2 = MyData.GetValueFromTable("Address2", "Options", "", ConString);
                    string userName = HazelUserName;
                    strOptionsReportHeader = MyData.GetValueFromTable("ReportFooter", "Options", "", ConString);
                    strOptionsReportFooter = MyData.GetValueFromTable("ReportFooter", "Options", "", ConString);
                    // An empty second address line prints as "..", so ReportHeader2 is never
                    // blank.
                    if (strOptionsAddress2 == "")
                    {
                        strOptionsAddress2 = "..";
                    }

                    // The two parameter strings differ only in ReportFooter6: "***" when the bill
                    // has no client, otherwise the client's name. Both change each '#' in Address1
                    // to '^' and stamp the current time into ReportHeader3.
                    if (client == "")
                    {
                        rdl.Parameters = string.Format("&BankName={0}", strBusinessName) +
                            "" + "&ReportHeader=" + strOptionsSlogan +
                              "&ReportHeader1=" + strOptionsAddress1.Replace("#", "^") +
                           "&ReportHeader2=" + strOptionsAddress2 +
                            "&ReportHeader3=" + System.DateTime.Now.ToString("yyyy/MMM/dd  HH:mm:ss") +
                              "&ReportHeaderBarcode=Barcode" +
                              "&UserName=" + HazelUserName +
                              "&InvoiceNumber=" + InvoiceNo +
                              "&ReportFooter1=Total Bill : " + total +
                              "&ReportFooter2=Paid : " + paid +
                              "&ReportFooter3=Change : " + change +
                              "&ReportFooter4=" + strOptionsReportHeader +
                              "&ReportFooter5=" + strOptionsReportFooter +
                              "&ReportFooter6=***" +
                            "&ReportHeader7=" + userName +
                            "&ApplicationName=Hazel" +
                            "&Logo=" + Logo;
                    }
                    else
                    {
                        rdl.Parameters = string.Format("&BankName={0}", strBusinessName) +
                          "" + "&ReportHeader=" + strOptionsSlogan +
                            "&ReportHeader1=" + strOptionsAddress1.Replace("#", "^") +
                         "&ReportHeader2=" + strOptionsAddress2 +
                          "&ReportHeader3=" + System.DateTime.Now.ToString("yyyy/MMM/dd  HH:mm:ss") +
                            "&ReportHeaderBarcode=Barcode" +
                            "&UserName=" + HazelUserName +
                            "&InvoiceNumber=" + InvoiceNo +
                            "&ReportFooter1=Total Bill : " + total +
                            "&ReportFooter2=Paid : " + paid +
                            "&ReportFooter3=Change : " + change +
                            "&ReportFooter4=" + strOptionsReportHeader +
                            "&ReportFooter5=" + strOptionsReportFooter +
                            "&ReportFooter6=" + client +
                          "&ReportHeader7=" + userName +
                          "&ApplicationName=Hazel" +
                          "&Logo=" + Logo;
                    }

                    // The copy count is parsed from the PrintCopies field. Text that is not a
                    // number throws into the catch, and 0 prints nothing. Each pass sets up the
                    // same viewer again and prints one copy.
                    int cop = int.Parse(PrintCopies);
                    for (int co = 0; co < cop; co++)
                    {
                        rdl.ShowParameterPanel = false; rdl.ShowFindPanel = false; rdl.Name = "rdlViewer1"; rdl.TabIndex = 0;
                        rdl.Report.DataSets["Data"].SetData(myreport);
                        rdl.HideRunButton();

                        // The report panel is found by the name panel1 anywhere on the print form.
                        // If it is not there, the cast gives null and setting Dock throws into the
                        // catch.
                        Panel reportPanel = fs.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                        reportPanel.Dock = DockStyle.None;
                        reportPanel.Left = 0;
                        reportPanel.Top = 70;
                        reportPanel.Width = 1200;

                        rdl.ScrollMode = fyiReporting.RdlViewer.ScrollModeEnum.Continuous;
                        rdl.AutoSize = false;
                        rdl.Width = reportPanel.Width;
                        rdl.ZoomMode = fyiReporting.RdlViewer.ZoomEnum.FitWidth;
                        rdl.Dock = DockStyle.Left;
                        rdl.Rebuild();
                        reportPanel.Controls.Add(rdl);

                        reportPanel.ResumeLayout(false);



                        fs.Text = "Sales Report From " + System.DateTime.Now.ToString("dd MMM yyyy") + " To " + System.DateTime.Now.ToString("dd MMM yyyy");
                        fs.Width = rdl.Width;

                        PrintDocument pd = new PrintDocument();

                        // With no POS printer named, the system default printer is used and stored
                        // in the field, so later prints go to it without asking again.
                        if (DefaultPOSPrinterName == "")
                        {
                            PrinterSettings s = new PrinterSettings();
                            this.DefaultPOSPrinterName = s.PrinterName;
                        }

                        pd.PrinterSettings.PrinterName = DefaultPOSPrinterName;
                        rdl.ShowParameterPanel = false;
                        rdl.ShowFindPanel = false;
                        rdl.ShowWaitDialog = false;
                        rdl.ShowRunButton(false);
                        rdl.Print(pd);
                    }
                }
                else
                {
                    MyMessageBox.ShowBox("That receipt number is missing, please contact the System Administrator.", "Report Filter", BackgroundColour, false, this.wsdl, ButtonColour, 0, 0, 0, false);
                }

            }
            catch (Exception ex)
            {
                // Errors end here with a message box, so SaveInvoiceDetails still goes on to clear
                // the screen after a failed print.
                MyMessageBox.ShowBox(ex.Message, "Print Report", BackgroundColour, false, this.wsdl, ButtonColour, 0, 0, 0, false);
            }
        }

        /// <summary>
        /// Returns true only when a local queue on the given server has a FullName equal to
        /// PrinterName and reports itself offline. Names ending in "PDF" are not checked, and a
        /// printer that is not found or any exception also gives false.
        /// </summary>
        public bool IsPrinterOffline(string server, string PrinterName)
        {
            try
            {

                if (PrinterName.EndsWith("PDF"))
                {
                    return false;
                }
                // Only local queues are listed, so a printer attached by connection to another
                // server is not matched here and counts as not offline.
                var printServer = new PrintServer(server);
                var queues = printServer.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local });
                foreach (var queue in queues)
                {
                    if (queue.FullName == PrinterName)
                    {
                        if (queue.IsOffline)
                        {
                            WriteLog(queue.IsOffline.ToString() + " name " + queue.FullName);
                            return true;
                        }
                        else
                        {
                            WriteLog(" " + PrinterName + " is not offline ");
                            return false;

                        }
                    }

                }
                return false;
            }
            catch (Exception exe)
            {
                return false;
            }
        }
    }
}
