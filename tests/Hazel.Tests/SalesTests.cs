/*
 * Exercises the point-of-sale screen against the shared database. It covers opening, category and
 * search filters, bill lines with VAT and quantity changes, discounts, payments and their records,
 * open bills reloaded and settled, client choice, shortcuts, reprint, change of user and backup.
 * Each test builds the screen through Screen and drives it by calling its handlers and setting its
 * controls. Any dialog a step opens is answered by the Dialogs made in Answer, which takes replies
 * in order from a queue. Pay saves with those answers and reads back the cashier's newest invoice
 * number, so a save that did not happen returns the number before it. Tests that change Options or
 * SystemValues put the old values back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Hazel.Tests
{
    /// <summary>
    /// The sales screen as the logon opens it, driven through its own handlers: products SLAGER
    /// (250, VAT), SSTOUT (300, VAT, cost 200), SFRIES (150, kitchen, no VAT), SWATER (50) and
    /// SSODA (never sold), the cashier scashier and the client "Sales Client".
    /// </summary>
    [Collection("Database")]
    public class SalesTests
    {
        /// <summary>
        /// Set by the first instance, so that the products, users and client are inserted once per
        /// run and not for every test.
        /// </summary>
        static bool Seeded;
        readonly DatabaseFixture Db;
        readonly clsData Data = new clsData();

        public SalesTests(DatabaseFixture db)
        {
            Db = db;
            if (Seeded)
                return;
            Seeded = true;
            // The last three arguments are Quantify, the VAT flag and the kitchen flag. SLAGER and
            // SSTOUT alone carry VAT, and SFRIES alone is a kitchen order, with Quantify '0'.
            Product("SLAGER", "Sales Lager", "SBeer", 250, 180, "1", 1, 0);
            Product("SSTOUT", "Sales Stout", "SBeer", 300, 200, "1", 1, 0);
            Product("SFRIES", "Sales Fries", "SFood", 150, 60, "0", 0, 1);
            Product("SWATER", "Sales Water", "SBeer", 50, 20, "1", 0, 0);
            Product("SSODA", "Sales Soda", "SBeer", 60, 20, "1", 0, 0);
            // scashier has the Discount and CanCloseBill flags set. sbeer's CategoriesAssigned
            // lists only SBeer, which NextUserGetsTheScreenWithoutThePreviousUsersAdminRights
            // relies on.
            Run("insert into exk ([User Name], [Password], [User Level], Discount, CanCloseBill) values ('scashier', 'x', 'CASHIER', '1', '1')");
            Run("insert into exk ([User Name], [Password], [User Level], CategoriesAssigned) values ('sbeer', 'x', 'CASHIER', ',SBeer')");
            Run("insert into Customers (CustomerName, CustomerAddress) values ('Sales Client', 'Box 9')");
        }

        void Product(string Id, string Description, string Category, int Price, int Cost, string Quantify, int VAT, int Kitchen)
        {
            // The Name column is the ID without its first letter, so SLAGER gives LAGER, and every
            // product starts with 40 in stock.
            Run("insert into Product (ProductID, Name, Description, CategoryID, SellingPrice, UnitPrice, Quantity, Quantify, VAT, KitchenOrder, Hide) values ('" + Id + "', '" + Id.Substring(1) + "', '" + Description + "', '" + Category + "', " + Price + ", " + Cost + ", 40, '" + Quantify + "', " + VAT + ", " + Kitchen + ", '0')");
        }

        void Run(string Sql)
        {
            Assert.Equal("Success", Data.ExcecuteQuery(Sql, Db.ConString));
        }

        string Value(string Field, string Table, string Where)
        {
            return Data.GetValueFromTable(Field, Table, " where " + Where, Db.ConString);
        }

        frmBarPos Screen(string User = "scashier", string Level = "CASHIER")
        {
            // The screen is shown here so that its Load has run before a test touches any control.
            frmBarPos pos = new frmBarPos(User, Level, Db.ConString, null);
            pos.Show();
            return pos;
        }

        /// <summary>Finds each product by the search box and clicks it in the hit list.</summary>
        static void Sell(frmBarPos Pos, params string[] Products)
        {
            ListView items = Forms.Get<ListView>(Pos, "lstItems");
            foreach (string id in Products)
            {
                // Typing the ID into the search box filters the hit list. Single then fails the
                // test unless exactly one item carries that ID.
                Forms.Get<ComboBox>(Pos, "txtCategorySearch").Text = id;
                items.Items.Cast<ListViewItem>().Single(i => i.Text == id).Selected = true;
                // The mouse-click handler is called directly with a left single click, after the
                // item has been selected.
                Forms.Call(Pos, "lstItems_MouseClick", items, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        static string[] Items(frmBarPos Pos)
        {
            return Forms.Get<ListView>(Pos, "lstItems").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>Selects the product's bill line: quantity, unit price, VAT and total.</summary>
        static string[] Line(frmBarPos Pos, string ProductID)
        {
            ListViewItem line = null;
            foreach (ListViewItem l in Forms.Get<ListView>(Pos, "lvProd").Items)
            {
                // Every other line is deselected, so later button handlers in these tests act on
                // the line found here alone.
                l.Selected = l.SubItems[1].Text == ProductID;
                if (l.Selected)
                    line = l;
            }
            // Sub-items 0, 3, 5 and 6 are quantity, unit price, VAT and total, the same order the
            // assertions use.
            return new[] { line.SubItems[0].Text, line.SubItems[3].Text, line.SubItems[5].Text, line.SubItems[6].Text };
        }

        static string Text(Form Frm, string Control)
        {
            return Forms.Get<Control>(Frm, Control).Text;
        }

        /// <summary>
        /// Answers the dialogs in turn: Yes or OK to messages; the next reply to a keyboard prompt,
        /// as the payment option's button, or as the row to choose in a list; others are closed.
        /// </summary>
        static Dialogs Answer(params string[] Replies)
        {
            Queue<string> replies = new Queue<string>(Replies);
            return new Dialogs(frm =>
            {
                // Once the queue is empty, every dialog other than a message box is closed
                // unanswered, which the tests use as a cancel. Message boxes are always answered
                // Yes, even then.
                if (replies.Count == 0 && !(frm is MyMessageBox))
                    frm.Close();
                else if (frm is MyMessageBox)
                    Dialogs.Press(frm, "btnYes");
                else if (frm is frmSelectPaymentOption)
                    Dialogs.Press(frm, replies.Dequeue());
                else if (frm is frmKeyboardInput)
                {
                    Forms.Get<TextBox>(frm, "txtInput").Text = replies.Dequeue();
                    Forms.Get<Button>(frm, "btnOK").PerformClick();
                }
                else if (frm is frmBillsTch || frm is frmSelectClients)
                {
                    string row = replies.Dequeue();
                    Forms.Get<ListView>(frm, frm is frmBillsTch ? "lvBills" : "lvClients").Items.Cast<ListViewItem>()
                        .First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == row)).Selected = true;
                    // Pressed once this tick is over: the choice opens dialogs of its own.
                    frm.BeginInvoke((Action)(() => Dialogs.Press(frm, "btnSelect")));
                }
                else
                    frm.Close();
            });
        }

        /// <summary>Types the payment, settles the bill and gives the cashier's newest invoice.</summary>
        string Pay(frmBarPos Pos, string Paid, params string[] Replies)
        {
            Forms.Get<TextBox>(Pos, "txtPayments").Text = Paid;
            // The Dialogs stays in force only while the save runs, so no answer is left over for
            // later steps.
            using (Answer(Replies))
                Forms.Click(Pos, "btnSave_Click");
            // When the save is stopped, this is the previous invoice number.
            // SaleOfTwoProductsWritesItsInvoiceLinesPaymentsAndStock uses that to show nothing was
            // written.
            return Value("max(InvoiceNo)", "Invoice", "UserName = 'scashier'");
        }

        decimal Stock(string ProductID)
        {
            return Convert.ToDecimal(Value("Quantity", "Product", "ProductID = '" + ProductID + "'"));
        }

        decimal Sold(string ProductID)
        {
            // Prefixing "0" lets an empty sum convert to 0, while "2" becomes "02", which is still
            // 2.
            return Convert.ToDecimal("0" + Value("sum(QtySold)", "Inventory", "ProductID = '" + ProductID + "'"));
        }

        string[] Rows(string Sql)
        {
            // Decimals are written with two places and columns are joined by spaces, so a row
            // reads like "800.00 1000.00 200.00 CASH 1 1".
            return Data.FillDataTable(Sql, Db.ConString).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.00") : v.ToString()))).ToArray();
        }

        [Fact]
        public void OpensWithTheBusinessHeaderLogoCategoriesClientsAndProducts()
        {
            string logo = Path.Combine(Path.GetTempPath(), "HazelLogoPic.Png");
            // The logo is deleted first, so the assert below shows that opening the screen writes
            // it again.
            File.Delete(logo);
            using (frmBarPos pos = Screen())
            {
                // The title is expected to begin with the company name of the default Options row.
                Assert.StartsWith(Value("Company_Name", "Options", "IsDefault = '1'"), pos.Text);
                Assert.True(File.Exists(logo));
                Assert.Contains("SBeer", Forms.Get<ListView>(pos, "lstCategories").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Contains("Sales Client", Forms.Get<ComboBox>(pos, "ComboName").Items.Cast<string>());
                Assert.Contains("SLAGER", Items(pos));
                Assert.False(Forms.Get<CheckBox>(pos, "chkAtoLogoff").Checked);
            }
            // A cashier's screen follows the auto-logoff option.
            Run("update Options set AutoLogOffPOSScreen = '1'");
            try
            {
                using (frmBarPos pos = Screen())
                    Assert.True(Forms.Get<CheckBox>(pos, "chkAtoLogoff").Checked);
            }
            finally
            {
                // Restored even when an assert fails, since the other tests expect auto-logoff
                // off.
                Run("update Options set AutoLogOffPOSScreen = '0'");
            }
        }

        [Fact]
        public void CategoryFilterAndChoiceShowTheirProductsInTheChosenView()
        {
            using (frmBarPos pos = Screen())
            {
                ListView categories = Forms.Get<ListView>(pos, "lstCategories");
                // Index 4 of the style box is expected to switch the category list to Details
                // view.
                Forms.Get<ComboBox>(pos, "cboStyle").SelectedIndex = 4;
                Assert.Equal(View.Details, categories.View);
                Forms.Get<ComboBox>(pos, "cmbCategory").Text = "SFo";
                // The "SFo" filter leaves the ALL entry and SFOOD, upper-cased.
                Assert.Equal(new[] { "ALL", "SFOOD" }, categories.Items.Cast<ListViewItem>().Select(i => i.Text));
                categories.Items[1].Selected = true;
                // Clicking SFOOD at index 1 lists its one product.
                Forms.Call(pos, "lstCategories_MouseClick", categories, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(new[] { "SFRIES" }, Items(pos));
            }
        }

        [Fact]
        public void SearchMatchesEveryWordAndPopularListsWhatHasSold()
        {
            // One sold line makes SSTOUT popular, while SSODA has none.
            Run("insert into SIDetails (InvoiceNo, ProductId, QtySold, TAmount) values (9901, 'SSTOUT', 5, 1500)");
            using (frmBarPos pos = Screen())
            {
                // Both words must match, so SSTOUT's "Sales Stout" is left out even though "sales"
                // matches it.
                Forms.Get<ComboBox>(pos, "txtCategorySearch").Text = "sales lag";
                Assert.Equal(new[] { "SLAGER" }, Items(pos));
                Forms.Get<CheckBox>(pos, "chkPopular").Checked = true;
                Assert.Contains("SSTOUT", Items(pos));
                Assert.DoesNotContain("SSODA", Items(pos));
            }
        }

        [Fact]
        public void BillLinesRecountTotalsAndVatAtTheOptionsRate()
        {
            // Set before the screen is built. 16 is put back in finally, since the other tests'
            // VAT figures use it.
            Run("update Options set VATRate = '12.5'");
            try
            {
                using (frmBarPos pos = Screen())
                {
                    Sell(pos, "SLAGER", "SLAGER", "SFRIES");
                    // Two SLAGER at 250 make 500, with VAT 500 × 12.5% = 62.50.
                    Assert.Equal(new[] { "2", "250.00", "62.50", "500.00" }, Line(pos, "SLAGER"));
                    Forms.Click(pos, "btnAdd_Click");
                    // btnAdd_Click adds one to the selected line: 750, with VAT 93.75.
                    Assert.Equal(new[] { "3", "250.00", "93.75", "750.00" }, Line(pos, "SLAGER"));
                    // The minus button's dialog is answered Yes, and the line goes back to 2.
                    using (Answer())
                        Forms.Click(pos, "btnMinus_Click");
                    Assert.Equal(new[] { "2", "250.00", "62.50", "500.00" }, Line(pos, "SLAGER"));
                    // Called only to select the SFRIES line for the quantity change.
                    Line(pos, "SFRIES");
                    using (Answer("4"))
                        Forms.Click(pos, "btnChangeQuantity_Click");
                    // Quantity 4 at 150 is 600, and VAT stays 0 because SFRIES carries none.
                    Assert.Equal(new[] { "4", "150.00", "0", "600.00" }, Line(pos, "SFRIES"));
                    // 500 + 600 = 1,100.00, and the VAT of 62.50 comes from SLAGER alone.
                    Assert.Equal("1,100.00", Text(pos, "txtAmount"));
                    Assert.Equal("62.50", Text(pos, "txtVAT"));
                }
            }
            finally
            {
                Run("update Options set VATRate = '16'");
            }
        }

        [Fact]
        public void LineDiscountNeedsAnAuthoriserAndKeepsToMaxDiscount()
        {
            // A 10 percent ceiling for this test. Finally resets it to 0 and sets the
            // authorisation flag back to 1.
            Run("update SystemValues set KeyValue = '10' where KeyName = 'MaxDiscount'");
            try
            {
                using (frmBarPos pos = Screen())
                {
                    Sell(pos, "SSTOUT");
                    Line(pos, "SSTOUT");
                    Dialogs asked;
                    // 9999 is given as the authoriser and turned away. Seen is expected to hold
                    // the text of the dialogs shown.
                    using (asked = Answer("9999"))
                        Forms.Click(pos, "lvProd_DoubleClick");
                    Assert.Contains(asked.Seen, s => s.Contains("Authorization required"));
                    // With 1234 accepted, the price 210 is refused by a message quoting 220. The
                    // line stays at 300, with VAT 300 × 16% = 48.00.
                    using (asked = Answer("1234", "210"))
                        Forms.Click(pos, "lvProd_DoubleClick");
                    Assert.Contains(asked.Seen, s => s.Contains("exceeds the maximum discount") && s.Contains("(220"));
                    Assert.Equal(new[] { "1", "300.00", "48.00", "300.00" }, Line(pos, "SSTOUT"));
                    // 270 is taken: VAT 270 × 16% = 43.20.
                    using (Answer("1234", "270"))
                        Forms.Click(pos, "lvProd_DoubleClick");
                    Assert.Equal(new[] { "1", "270.00", "43.20", "270.00" }, Line(pos, "SSTOUT"));
                }
                Run("update SystemValues set KeyValue = '0' where KeyName = 'DiscountRequiresAuthorisation'");
                using (frmBarPos pos = Screen())
                {
                    Sell(pos, "SSTOUT");
                    Line(pos, "SSTOUT");
                    // With authorisation turned off the price is asked for straight away, so the
                    // only reply is 250, giving VAT 40.00.
                    using (Answer("250"))
                        Forms.Click(pos, "lvProd_DoubleClick");
                    Assert.Equal(new[] { "1", "250.00", "40.00", "250.00" }, Line(pos, "SSTOUT"));
                }
            }
            finally
            {
                Run("update SystemValues set KeyValue = '0' where KeyName = 'MaxDiscount'");
                Run("update SystemValues set KeyValue = '1' where KeyName = 'DiscountRequiresAuthorisation'");
            }
        }

        [Fact]
        public void SaleOfTwoProductsWritesItsInvoiceLinesPaymentsAndStock()
        {
            // Stock and sold figures are read first, because other tests change them, and the
            // checks below compare the differences.
            decimal lager = Stock("SLAGER"), stout = Stock("SSTOUT"), sold = Sold("SLAGER");
            using (frmBarPos pos = Screen())
            {
                Sell(pos, "SLAGER", "SLAGER", "SSTOUT");
                Forms.Get<TextBox>(pos, "txtPayments").Text = "1000";
                // Two SLAGER at 250 plus one SSTOUT at 300 make 800, so 1000 paid shows change
                // 200.00.
                Assert.Equal("200.00", Text(pos, "txtChange"));
                string cash = Pay(pos, "1000", "btnCash");
                Assert.Equal(new[] { "800.00 1000.00 200.00 CASH 1 1" }, Rows("select Amount, Payments, Balance, PaymentMode, IsComplete, Paid from Invoice where InvoiceNo = " + cash));
                // VAT at 16% per line: 500 gives 80.00 and 300 gives 48.00.
                Assert.Equal(new[] { "SLAGER 2.00 500.00 80.00", "SSTOUT 1.00 300.00 48.00" }, Rows("select ProductId, QtySold, TAmount, VATAmount from SIDetails where InvoiceNo = " + cash + " order by ProductId"));
                Assert.Equal(new[] { "CASH 1000.00" }, Rows("select PaymentMode, cast(Amount as decimal(18,2)) from SIDetailsPaymentBreakdown where InvoiceNo = " + cash));
                // Stock falls by the quantities sold, and SLAGER's QtySold in Inventory rises by
                // 2.
                Assert.Equal(new[] { lager - 2, stout - 1, sold + 2 }, new[] { Stock("SLAGER"), Stock("SSTOUT"), Sold("SLAGER") });

                Sell(pos, "SSTOUT");
                // The split asks for a reference and the M-PESA part. Of the 300, 100 goes to
                // M-PESA and 200 stays as CASH.
                string split = Pay(pos, "300", "btnCashMpesa", "QX12AB", "100");
                Assert.Equal("CASH AND M-PESA QX12AB", Value("PaymentMode + ' ' + PaymentReference", "Invoice", "InvoiceNo = " + split));
                Assert.Equal(new[] { "CASH 200.00", "M-PESA 100.00" }, Rows("select PaymentMode, cast(Amount as decimal(18,2)) from SIDetailsPaymentBreakdown where InvoiceNo = " + split + " order by PaymentMode"));

                // An M-Pesa amount that is no number, or is cancelled, stops the save. With complete
                // payment required, a bill paid in full saves, and a card is kept by its last four digits.
                Sell(pos, "SWATER");
                Assert.Equal(split, Pay(pos, "50", "btnCashMpesa", "QX12AB", "abc"));
                // The three replies are the card number, 20 and the reference. The next prompt
                // finds the queue empty and is closed, so the save is cancelled.
                Assert.Equal(split, Pay(pos, "50", "btnCashMpesaAndCard", "4111111111111111", "20", "QX12AB"));
                // PayMustBeComplete is private, so it is set through reflection. 50 pays SWATER's
                // 50 in full.
                typeof(frmBarPos).GetField("PayMustBeComplete", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pos, true);
                string card = Pay(pos, "50", "btnCard", "4111111111111111");
                // The stored reference keeps only the card's last four digits, 1111.
                Assert.Equal("CARD **1111", Value("PaymentMode + ' ' + PaymentReference", "Invoice", "InvoiceNo = " + card));
            }
        }

        [Fact]
        public void OpenBillReloadsFromTheBillsListAndSettlesOnce()
        {
            decimal lager = Stock("SLAGER"), sold = Sold("SLAGER");
            string bill;
            using (frmBarPos pos = Screen())
            {
                // 250 + 150 + 50 = 450. With 100 paid, the 350 short shows in parentheses.
                Sell(pos, "SLAGER", "SFRIES", "SWATER");
                Forms.Get<TextBox>(pos, "txtPayments").Text = "100";
                Assert.Equal("(350.00)", Text(pos, "txtChange"));
                bill = Pay(pos, "100", "btnCash");
                // The underpaid bill stays open with the 100 recorded, and no profit row is logged
                // yet.
                Assert.Equal("0 100.00", Rows("select IsComplete, Payments from Invoice where InvoiceNo = " + bill).Single());
                Assert.Empty(Rows("select ProductID from ProfitAndLossLog where InvoiceNo = '" + bill + "'"));

                // The bills list row holding this invoice number is chosen, loading the bill back
                // onto the screen.
                using (Answer(bill))
                    Forms.Click(pos, "btnBills_Click");
                Assert.Equal(bill, Text(pos, "txtInvoiceNo"));
                // A reloaded line shows its quantity with two places, and SFRIES has VAT 0.
                Assert.Equal(new[] { "1.00", "150.00", "0", "150.00" }, Line(pos, "SFRIES"));
                // Quantity 0 removes the SFRIES line, and the rows check below shows it already
                // deleted from SIDetails.
                using (Answer("0"))
                    Forms.Click(pos, "btnChangeQuantity_Click");
                Forms.Click(pos, "btnChangeQuantity_Click");
                Assert.Equal(new[] { "SLAGER", "SWATER" }, Rows("select ProductId from SIDetails where InvoiceNo = " + bill + " order by ProductId"));
                Line(pos, "SWATER");
                using (Answer("0"))
                    Forms.Click(pos, "btnChangeQuantity_Click");
                // SLAGER is selected and raised to 2: the first round's 1 plus one added now.
                Line(pos, "SLAGER");
                Forms.Click(pos, "btnAdd_Click");
                // Paying 500, which is 2 × 250, settles the same invoice and starts no new one.
                Assert.Equal(bill, Pay(pos, "500", "btnCash"));
            }
            // The second round's row has the VAT of its own quantity.
            Assert.Equal(new[] { "SLAGER 40.00", "SLAGER 40.00" }, Rows("select ProductId, VATAmount from SIDetails where InvoiceNo = " + bill));
            // Amount and Payments become 500, without the 100 typed on the first round, and the
            // breakdown holds one CASH row.
            Assert.Equal("500.00 500.00 1", Rows("select Amount, Payments, IsComplete from Invoice where InvoiceNo = " + bill).Single());
            Assert.Equal(new[] { "CASH 500.00" }, Rows("select PaymentMode, cast(Amount as decimal(18,2)) from SIDetailsPaymentBreakdown where InvoiceNo = " + bill));
            // Stock and sold quantities move only by the two units on the settled bill.
            Assert.Equal(new[] { lager - 2, sold + 2 }, new[] { Stock("SLAGER"), Sold("SLAGER") });

            // Settled, the bill's line is logged once at its cost, and Profit and Loss reads the log.
            Assert.Equal("SLAGER 180.00 250.00 2.00 70.00 140.00 CASH", Rows("select ProductID, cast(BuyingPrice as decimal(18,2)), cast(SellingPrice as decimal(18,2)), cast(Qty as decimal(18,2)), " +
                "cast(ItemProfit as decimal(18,2)), cast(TotalProfit as decimal(18,2)), PaymentMode from ProfitAndLossLog where InvoiceNo = '" + bill + "'").Single());
            // The logged profit is 250 − 180 = 70 per unit and 140 for two. The report's SLAGER
            // total is compared with the log's sum over all invoices, since other tests also log
            // SLAGER.
            frmReports reports = new frmReports("", Db.ConString, "Hazel Bar", "16", "", "", "Hazel Bar", "", "", "", "", "", "", "", "Black", "Red", "admin", "ADMIN", "PDF");
            reports.Show();
            DataRow shown = Forms.Preview(() => Forms.Click(reports, "btnProfitandLossReport_Click")).Item1.Rows.Cast<DataRow>().Single(r => r["ProductID"].ToString() == "SLAGER");
            Assert.Equal(Convert.ToDecimal(Value("sum(cast(TotalProfit as decimal(18,2)))", "ProfitAndLossLog", "ProductID = 'SLAGER'")), Convert.ToDecimal(shown["TotalProfit"]));
        }

        [Fact]
        public void ReloadedBillCountsAProductSoldAtTwoPricesAndTakesNoVatAsNone()
        {
            // Invoice 9000 holds SLAGER twice at different prices, and SFRIES with a NULL VAT.
            Run("insert into Invoice (InvoiceNo, Amount, Payments, InvoiceDate, UserName, IsComplete) values (9000, '1250.00', 0, '2026/Mar/09 10:00:00', 'scashier', '0')");
            Run("insert into SIDetails (InvoiceNo, ProductId, QtySold, TAmount, VATAmount) values (9000, 'SLAGER', 2, 500, 80), (9000, 'SLAGER', 3, 600, 96), (9000, 'SFRIES', 1, 150, NULL)");
            using (frmBarPos pos = Screen())
            {
                using (Answer("9000"))
                    Forms.Click(pos, "btnBills_Click");
                Assert.Equal("9000", Text(pos, "txtInvoiceNo"));
                string[] lager = Line(pos, "SLAGER");
                // The two SLAGER rows show as one line: quantity 2 + 3 = 5, VAT 80 + 96 = 176 and
                // total 500 + 600 = 1,100. The unit price is not checked.
                Assert.Equal(new[] { "5.00", "176.00", "1,100.00" }, new[] { lager[0], lager[2], lager[3] });
                Assert.Equal(new[] { "1.00", "150.00", "0", "150.00" }, Line(pos, "SFRIES"));
                // The bill total is 1,100 + 150 = 1,250. The NULL VAT counts as 0, so VAT stays
                // 176.
                Assert.Equal(new[] { "1,250.00", "176.00" }, new[] { Text(pos, "txtAmount"), Text(pos, "txtVAT") });

                // A bill that does not load leaves nothing of itself beside the bill shown before.
                using (Answer())
                    pos.setInvoiceNo("9009 # Sales Client");
                Assert.Equal(new[] { "", "", "", "0.00" }, new[] { Text(pos, "txtInvoiceNo"), Text(pos, "lblInvoiceNo"), Text(pos, "ComboName"), Text(pos, "txtAmount") });
                Assert.Empty(Forms.Get<ListView>(pos, "lvProd").Items);

                // Settled as reloaded, the bill keeps its stored lines and is charged their sum.
                using (Answer("9000"))
                    Forms.Click(pos, "btnBills_Click");
                // Paid in full at 1250 without changing a line.
                Pay(pos, "1250", "btnCash");
            }
            // The three stored rows are kept as they were and not merged into the single line
            // shown.
            Assert.Equal(new[] { "SFRIES 1.00 150.00", "SLAGER 2.00 500.00", "SLAGER 3.00 600.00" }, Rows("select ProductId, QtySold, TAmount from SIDetails where InvoiceNo = 9000 order by ProductId, TAmount"));
            Assert.Equal("1250.00", Value("Amount", "Invoice", "InvoiceNo = 9000"));
        }

        [Fact]
        public void ClientChosenFromTheListIsSetOnTheBill()
        {
            using (frmBarPos pos = Screen())
            {
                using (Answer("Sales Client"))
                    Forms.Click(pos, "cmdSelectClient_Click");
                // comboid is expected to hold the chosen client's CustomerID.
                Assert.Equal(Value("CustomerID", "Customers", "CustomerName = 'Sales Client'"), Text(pos, "comboid"));
                Assert.Equal("Sales Client Box 9", Text(pos, "ComboName") + " " + Text(pos, "ComboAddress"));

                // Picked from the name box, the same client can be picked again on the next bill.
                ComboBox names = Forms.Get<ComboBox>(pos, "ComboName");
                int client = names.Items.IndexOf("Sales Client");
                // Setting SelectedIndex fills comboid through the name box.
                names.SelectedIndex = client;
                Sell(pos, "SWATER");
                Pay(pos, "50", "btnCash");
                // The save clears comboid.
                Assert.Equal("", Text(pos, "comboid"));
                // Setting an unchanged SelectedIndex raises no change event, so this passes only
                // if the save also moved the name box off the client.
                names.SelectedIndex = client;
                Assert.Equal(Value("CustomerID", "Customers", "CustomerName = 'Sales Client'"), Text(pos, "comboid"));
            }
        }

        [Fact]
        public void ShortcutsResetTheBillAndCloseTheScreen()
        {
            // Not in a using block, because Escape is expected to dispose the screen itself.
            frmBarPos pos = Screen();
            MethodInfo key = typeof(frmBarPos).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
            Sell(pos, "SWATER");
            // F3 clears the bill once its dialog is answered Yes.
            using (Answer())
                key.Invoke(pos, new object[] { new Message(), Keys.F3 });
            Assert.Empty(Forms.Get<ListView>(pos, "lvProd").Items);
            Assert.Equal("0.00", Text(pos, "txtAmount"));
            using (Answer())
                Forms.Click(pos, "btnClose_Click");
            // btnClose_Click only hides the screen. It is shown again so that Escape can close it.
            Assert.False(pos.Visible);
            pos.Show();
            key.Invoke(pos, new object[] { new Message(), Keys.Escape });
            Assert.True(pos.IsDisposed);
        }

        [Fact]
        public void ReprintPrintsTheChosenBillWithItsOwnTotals()
        {
            Run("insert into Invoice (InvoiceNo, Amount, Payments, Balance, InvoiceDate, UserName, IsComplete, Paid, PaymentMode, CustomerName) values (9902, '300.00', 500, 200, '2026/Mar/09 10:00:00', 'scashier', '1', '1', 'CASH', '')");
            Run("insert into SIDetails (InvoiceNo, ProductId, QtySold, TAmount, VATAmount, TransactionDate, TimeOfOrder, ShiftDate) values (9902, 'SSTOUT', 1, 300, 48, '2026/Mar/09', '2026/Mar/09 10:00:00', '2026/Mar/09')");
            using (frmBarPos pos = Screen())
            {
                // SWATER on the open bill gives the screen totals that differ from 9902's.
                Sell(pos, "SWATER");
                frmReprint frm = new frmReprint(Db.ConString, "scashier", "", "CASHIER", "Maroon", "Red") { Owner = pos };
                frm.Show();
                Forms.Get<ListView>(frm, "lvBills").Items.Cast<ListViewItem>().Single(i => i.Text == "9902").Selected = true;
                string printed = Forms.Printed(() => Forms.Click(frm, "btnReprint_Click"));
                // 9902 stores Amount 300, Payments 500 and Balance 200, and these are the figures
                // expected in print.
                Assert.Contains("InvoiceNumber: 9902", printed);
                Assert.Contains("Total Bill : 300.00", printed);
                Assert.Contains("Paid : 500.00", printed);
                Assert.Contains("Change : 200.00", printed);
            }
        }

        [Fact]
        public void NextUserGetsTheScreenWithoutThePreviousUsersAdminRights()
        {
            using (frmBarPos pos = Screen("admin", "ADMIN"))
            {
                Assert.True(Forms.Get<Button>(pos, "btnAdminPanel").Visible);
                int loads = 0;
                // Counts each Load raised from here on. The admin's first load happened before
                // this line.
                pos.Load += (s, e) => loads++;

                // Each hand-on loads the screen once for its user: the cashier kept to SBeer gets
                // no admin rights, no other category and no filter, and the admin after it gets
                // every category once, with the filter and its label.
                foreach (string user in new[] { "sbeer", "admin" })
                {
                    // Hidden before each hand-on. The callback below records the screen's state
                    // when a dialog appears during setNewUser, then hides that dialog.
                    pos.Hide();
                    object[] seen = null;
                    using (new Dialogs(frm =>
                    {
                        string[] categories = Forms.Get<ListView>(pos, "lstCategories").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                        // Forms.Get<bool> reads the UserisAdmin field. The last two entries check
                        // for repeated categories and give the running load count.
                        seen = new object[] { Forms.Get<bool>(pos, "UserisAdmin"), Forms.Get<Button>(pos, "btnAdminPanel").Visible, pos.Enabled,
                            Forms.Get<Label>(pos, "lblCategory").Visible, categories.Contains("SFood"), categories.Distinct().Count() == categories.Length, loads };
                        frm.Hide();
                    }))
                        pos.setNewUser(user, user == "admin" ? "ADMIN" : "CASHIER");
                    bool admin = user == "admin";
                    // loads is cumulative: 1 after sbeer and 2 after admin.
                    Assert.Equal(new object[] { admin, admin, true, admin, admin, true, admin ? 2 : 1 }, seen);
                }
            }
        }

        [Fact]
        public void BackupSaysCompleteOnlyWhenItWasWritten()
        {
            using (frmBarPos pos = Screen("admin", "ADMIN"))
            {
                // lblInfo is expected to end with the backup file's path. The part after the last
                // backslash is then looked for under the fixture's data folder.
                Forms.Click(pos, "btnBackup_Click");
                string info = Text(pos, "lblInfo");
                Assert.StartsWith("Database backup complete @ ", info);
                Assert.True(File.Exists(Path.Combine(Db.DataFolder, "C", "Hazel", info.Substring(info.LastIndexOf('\\') + 1))));
                // ConString is private. It is pointed at a local port with a two-second connect
                // timeout, so the second backup is expected to fail and say so.
                typeof(frmBarPos).GetField("ConString", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pos, "Data Source=127.0.0.1,1;Initial Catalog=Hazel;User ID=sa;Password=x;Connect Timeout=2");
                Forms.Click(pos, "btnBackup_Click");
                Assert.StartsWith("Backup failed", Text(pos, "lblInfo"));
            }
        }
    }
}
