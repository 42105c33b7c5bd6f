/*
 * Loads a saved bill back into the point-of-sale form, maps function keys to the form's buttons,
 * keeps the change box in step with the amount and payment, and opens the inventory manager.
 * setInvoiceNo reads the bill's lines from SIDetailsReportView and merges rows of the same product
 * into one list row. It then totals the list into txtAmount and txtVAT and reads the Invoice row
 * for table, user, date and any earlier payment. Setting txtAmount copies the value into dBill,
 * while change is recomputed only when txtPayments changes, against whatever dBill holds at that
 * moment. btnInventory_Click either shows the inventory dialog at once or posts OpenInventory to
 * run after the current message.
 */
namespace Hazel
{
    using Priberex.DataServer;
    using System;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class frmBarPos : Form
    {
        /// <summary>
        /// Runs when btnInventory_Click posts it through BeginInvoke. It contains no await, so the
        /// whole dialog runs modally on the UI thread, and the wait cursor set before posting is
        /// put back only after the dialog closes.
        /// </summary>
        private async void OpenInventory()
        {
            try
            {
                frmInventoryMgr inventoryMgr = new frmInventoryMgr(this.ConString, this.HazelUserName, this.ClientID, this.DefaultPOSPrinterName, this.UserGroup);
                inventoryMgr.ShowDialog(this);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// SelectedItem is read as an invoice number and a client name separated by '#', so "A123 #
        /// Walk-in" gives invoice "A123" and name "Walk-in". Text without '#' makes Split('#')[1]
        /// throw, and the catch below then clears the form.
        /// </summary>
        public void setInvoiceNo(string SelectedItem)
        {
            try
            {
                this.ComboName.Text = SelectedItem.Split('#')[1].Trim();
                // The client id and address are looked up from the name written on the line above,
                // so the name has to be set first.
                this.comboid.Text = this.GetCustomerID(this.ComboName.Text);
                this.ComboAddress.Text = this.GetCustomerAddress(this.ComboName.Text);
                this.lblInvoiceNo.Text = SelectedItem.Split('#')[0].Trim();
                this.Enabled = false;
                this.lvProd.Items.Clear();
                this.IsPreviousBill = true;
                this.Cursor = Cursors.WaitCursor;
                // The grouping also covers price, void state and other columns, so one product can
                // come back in several rows, which the loop below merges. Quotes in the invoice
                // number are doubled before it is placed inside the string literal.
                string sSQLString = "select sum(qtysold) as QtySoldAll, UserName, Specification, Category = (select top 1 CategoryId from product where Product.ProductId = SIDetailsReportView.ProductId),productid, invoiceno, ltrim(description) as description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice, sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason from SIDetailsReportView with(nolock) where invoiceno = '" + this.lblInvoiceNo.Text.Replace("'", "''") + "' group by productid, Specification, description, UserName, invoiceno, unitrate, sellingprice, SChargeAmount, TrainingLevy, Void, VoidReason order by description, productid";
                this.WriteLog(" setinvoiceno sql " + sSQLString);
                DataTable billLines = new Priberex.DataServer.DataServer().FillDataTable(sSQLString, this.ConString);
                this.lvProd.View = View.Details;
                if (billLines.Rows.Count > 0)
                {
                    for (int i = 0; i < billLines.Rows.Count; i++)
                    {
                        decimal lineVAT = 0M;
                        decimal lineTotal = 0M;
                        decimal quantity = 1M;
                        string vatFlag = "False";
                        // A product already in the list is found by its id in either the item text
                        // or the first subitem, and the first match wins.
                        ListViewItem item = this.lvProd.Items.Cast<ListViewItem>().Where<ListViewItem>(x => x.Text == billLines.Rows[i]["ProductID"].ToString() || x.SubItems[1].Text == billLines.Rows[i]["ProductID"].ToString()).FirstOrDefault();
                        if (item != null)
                        {
                            // The columns read back here are 0 quantity, 3 unit price, 5 VAT and 6
                            // line total. A repeat row adds its QtySoldAll to the quantity and its
                            // stored amount to the total, so 2 at 250 and 3 at 200 give 5 for 1,100.
                            item.SubItems[0].Text = (decimal.Parse(item.SubItems[0].Text) + decimal.Parse(billLines.Rows[i]["QtySoldAll"].ToString())).ToString();
                            item.SubItems[6].Text = this.PriberexDs.FormatCurrencyACStyle((decimal.Parse(item.SubItems[6].Text) + decimal.Parse(billLines.Rows[i]["Tamount1"].ToString())).ToString());
                            lineTotal = decimal.Parse(item.SubItems[3].Text);
                            // A null VAT sum reads as "", so only a non-null sum reaches this
                            // branch. The row's stored VAT is added to the line's.
                            if (billLines.Rows[i]["VATAmount1"].ToString().ToLower() != "")
                            {
                                lineVAT = decimal.Parse(item.SubItems[5].Text) + decimal.Parse(billLines.Rows[i]["VATAmount1"].ToString());
                                item.SubItems[5].Text = this.PriberexDs.FormatCurrencyACStyle(lineVAT.ToString());
                                vatFlag = "True";
                            }
                            continue;
                        }
                        // The first row for a product builds its total as quantity times selling
                        // price, so 3 at 150 gives 450. This differs from repeat rows, which add
                        // their stored Tamount1.
                        quantity = decimal.Parse(billLines.Rows[i]["QtySoldAll"].ToString());
                        lineTotal = quantity * decimal.Parse(billLines.Rows[i]["SellingPrice"].ToString());
                        // The VAT flag is "True" only when the summed VAT is above zero; a null
                        // sum counts as no VAT.
                        if (billLines.Rows[i]["VATAmount1"].ToString() != "" && decimal.Parse(billLines.Rows[i]["VATAmount1"].ToString().ToLower()) > 0M)
                        {
                            lineVAT = decimal.Parse(billLines.Rows[i]["VATAmount1"].ToString());
                            vatFlag = "True";
                        }
                        else
                        {
                            vatFlag = "False";
                        }
                        // When the flag is "False", lineVAT stays 0, so the VAT column shows zero
                        // for that row; the empty entry and the category follow the formatted
                        // totals.
                        this.lvProd.AddRow(quantity.ToString(), quantity.ToString(), new string[] { billLines.Rows[i]["ProductID"].ToString(), billLines.Rows[i]["Description"].ToString(), this.PriberexDs.FormatCurrencyACStyle(decimal.Parse(billLines.Rows[i]["SellingPrice"].ToString()).ToString()), vatFlag, this.PriberexDs.FormatCurrencyACStyle(lineVAT.ToString()), this.PriberexDs.FormatCurrencyACStyle(lineTotal.ToString()), "", billLines.Rows[i]["Category"].ToString() });
                    }
                }
                // The grand totals are read back from the list's own text after merging, so they
                // match what the cashier sees on screen.
                decimal totalAmount = 0M;
                decimal totalVAT = 0M;
                for (int j = 0; j < this.lvProd.Items.Count; j++)
                {
                    totalAmount += decimal.Parse(this.lvProd.Items[j].SubItems[6].Text);
                    totalVAT += decimal.Parse(this.lvProd.Items[j].SubItems[5].Text);
                }
                // Amount is summed from the detail view, apart from the list total. Rows[0] throws
                // when no Invoice row matches, and the catch ends the load with a message.
                DataTable invoiceTable = this.PriberexDs.FillDataTable("select CustomerID, CustomerName,Discount, Amount = (select sum(tamount) from SIDetailsReportView with(nolock) where  invoiceno = '" + this.lblInvoiceNo.Text.Replace("'", "''") + "'), Payments, CustomerAddress, UserName, TableNumber, TotalBillBeforeDiscount, InvoiceDate from Invoice with(nolock) where InvoiceNo = '" + this.lblInvoiceNo.Text.Replace("'", "''") + "'", this.ConString);
                this.txtAmount.Text = this.PriberexDs.FormatCurrencyACStyle(totalAmount.ToString());
                this.txtVAT.Text = this.PriberexDs.FormatCurrencyACStyle(totalVAT.ToString());
                string paymentsText = "";
                string amountText = "";
                string message = "";
                // An empty TableNumber marks a bill with no table. Both branches show the user
                // and, when a payment is recorded, switch the change box to a balance due.
                if (invoiceTable.Rows[0]["TableNumber"].ToString() == "")
                {
                    this.lblTableNo.Text = "";
                    this.lblUserName.Text = invoiceTable.Rows[0]["UserName"].ToString();
                    if (this.PriberexDs.FormatCurrencyACStyle(invoiceTable.Rows[0]["Payments"].ToString()) != "0")
                    {
                        paymentsText = invoiceTable.Rows[0]["Payments"].ToString().Replace(",", "");
                        amountText = invoiceTable.Rows[0]["Amount"].ToString().Replace(",", "");
                        this.lblChange.Text = "Balance Due:";
                        message = "You had previously received a payment of " + this.PriberexDs.FormatCurrencyACStyle(invoiceTable.Rows[0]["Payments"].ToString()) + Environment.NewLine + " for this transaction";
                        MyMessageBox.ShowBox(message, "Previous Payment", this.BackgroundColour, false, this.wsdl, this.ButtonColour, 0, 0, 0, false);
                        // The balance due is Amount minus Payments with commas stripped, so 1,200
                        // and 500 give 700. A payment typed later replaces this value with change.
                        this.txtChange.Text = this.PriberexDs.FormatCurrencyACStyle((decimal.Parse(amountText) - decimal.Parse(paymentsText)).ToString());
                    }
                    else
                    {
                        amountText = invoiceTable.Rows[0]["Amount"].ToString();
                    }
                }
                else
                {
                    this.lblTableNo.Text = invoiceTable.Rows[0]["TableNumber"].ToString();
                    this.lblUserName.Text = invoiceTable.Rows[0]["UserName"].ToString();
                    if (this.PriberexDs.FormatCurrencyACStyle(invoiceTable.Rows[0]["Payments"].ToString()) != "0")
                    {
                        paymentsText = invoiceTable.Rows[0]["Payments"].ToString().Replace(",", "");
                        amountText = invoiceTable.Rows[0]["Amount"].ToString().Replace(",", "");
                        this.lblChange.Text = "Balance Due:";
                        message = "You had previously received a payment of " + invoiceTable.Rows[0]["Payments"].ToString() + Environment.NewLine + " for this transaction";
                        this.txtChange.Text = this.PriberexDs.FormatCurrencyACStyle((decimal.Parse(amountText) - decimal.Parse(paymentsText)).ToString());
                        MyMessageBox.ShowBox(message, "Previous Payment", this.BackgroundColour, false, this.wsdl, this.ButtonColour, 0, 0, 0, false);
                    }
                }
                this.lblDateOfBill.Text = invoiceTable.Rows[0]["InvoiceDate"].ToString();
                this.txtInvoiceNo.Text = this.lblInvoiceNo.Text;
                // The product picker and the list are enabled only after every step above has
                // succeeded.
                this.lstItems.Enabled = true;
                this.lvProd.Enabled = true;
            }
            catch (Exception exception)
            {
                // Nothing of a bill that did not load stays on the screen, so a save made next
                // cannot write its number, client or lines under the bill shown before.
                this.lvProd.Items.Clear();
                this.txtAmount.Text = "0.00";
                this.txtVAT.Text = "0.00";
                this.lblInvoiceNo.Text = "";
                this.txtInvoiceNo.Text = "";
                this.comboid.Text = "";
                this.ComboName.Text = "";
                this.ComboAddress.Text = "";
                this.ComboName.SelectedIndex = -1;
                MyMessageBox.ShowBox(exception.Message, "Open Bill", this.BackgroundColour, false, this.wsdl, this.ButtonColour, 0, 0, 0, false);
            }
        }

        private void lblInvoiceNo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each key runs one button handler: F1 and F6 both open reports, and F10 and Escape close
        /// the form. The method never returns true itself, so every key is still passed to the base
        /// class after its action, and Close does not stop that call.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                this.btnReports_Click(null, null);
            }
            if (keyData == Keys.Prior)
            {
                this.btnExpenses_Click(null, null);
            }
            if (keyData == Keys.F2)
            {
                this.txtPayments.Focus();
            }
            if (keyData == Keys.F3)
            {
                this.btnReset_Click(null, null);
            }
            if (keyData == Keys.F4)
            {
                this.btnBills_Click(null, null);
            }
            if (keyData == Keys.F5)
            {
                this.btnSave_Click(null, null);
            }
            if (keyData == Keys.F6)
            {
                this.btnReports_Click(null, null);
            }
            // Apart from keyData, a window message with exactly this code and parameter value also
            // closes the form.
            if ((msg.Msg == 260) && (((int)msg.LParam) == 540934145))
            {
                base.Close();
            }
            if (keyData == Keys.F9)
            {
                this.btnInventory_Click(null, null);
            }
            if ((keyData == Keys.F10) || (keyData == Keys.Escape))
            {
                base.Close();
            }
            if (keyData == Keys.F12)
            {
                this.btnCancel_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Only a dialog result of "1" clears the bill; any other answer leaves it as it is.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                string confirmResult = MyMessageBox.ShowBox("Remove all items?", "Please Confirm", this.BackgroundColour, true, this.wsdl, this.ButtonColour, 0, 0, 0, false);
                if (confirmResult == "1")
                {
                    this.lvProd.Items.Clear();
                    // txtAmount is set first so that "0.00" is copied into dBill. When txtPayments
                    // is reset afterwards, its handler computes the change as 0 − 0.
                    this.txtAmount.Text = "0.00";
                    this.txtVAT.Text = "0.00";
                    this.lblInvoiceNo.Text = "";
                    this.txtInvoiceNo.Text = "";
                    this.txtPayments.Text = "0.00";
                    this.comboid.Text = "";
                    this.ComboName.Text = "";
                    this.ComboAddress.Text = "";
                    // As on Windows, clearing the text clears the choice, so the same client can be
                    // picked again.
                    this.ComboName.SelectedIndex = -1;
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Writing "0" into an empty payment box raises this handler once more. The second pass
        /// sees "0" and goes straight on to compute the change.
        /// </summary>
        private void txtPayments_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dBill.Text.Trim() == "")
                {
                    this.dBill.Text = "0";
                }
                if (this.txtPayments.Text.Trim() == "")
                {
                    this.txtPayments.Text = "0";
                }
                // Change = tendered − bill, so 1000 − 850 = 150. Input that does not parse throws,
                // the catch swallows it and the previous change stays shown. Once a payment is
                // typed the box holds change again, not a reloaded bill's balance due.
                this.lblChange.Text = "Change";
                this.txtChange.Text = this.PriberexDs.FormatCurrencyACStyle((decimal.Parse(this.txtPayments.Text) - decimal.Parse(this.dBill.Text)).ToString());
            }
            catch (Exception exception1)
            {
            }
        }

        private void dBill_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// dBill mirrors txtAmount on every change, and it is the bill value that
        /// txtPayments_TextChanged subtracts.
        /// </summary>
        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            this.dBill.Text = this.txtAmount.Text;
        }

        private void txtChange_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnInventory_Click(object sender, EventArgs e)
        {
            // Only on the machine with this name does the dialog open directly on this thread.
            // Elsewhere OpenInventory is posted to the UI thread, which puts the cursor back after
            // the dialog closes.
            if (Environment.MachineName == "PRIBEREX")
            {
                frmInventoryMgr inventoryMgr = new frmInventoryMgr(this.ConString, this.HazelUserName, this.ClientID, this.DefaultPOSPrinterName, this.UserGroup);
                inventoryMgr.ShowDialog(this);
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                BeginInvoke((MethodInvoker)this.OpenInventory);
            }

        }

        private void lvProd_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// components holds the designer-created components and is checked for null before use;
        /// base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
