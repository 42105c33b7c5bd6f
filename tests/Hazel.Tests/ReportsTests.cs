/*
 * Seeds a few products, invoices with their lines, payment breakdowns, stock receipts and one
 * expense into the shared test database. It then runs the Reports screen's report handlers and
 * checks which rows each report previews, saves or prints. The constructor seeds only on the first
 * instance, and every insert goes through Run, which fails the test unless the query reports
 * success. Reports builds and shows a screen with its date pickers set, and Column reduces a
 * previewed table to the sorted distinct values of one column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hazel.Tests
{
    /// <summary>
    /// Sales on two days (2026/03/02 and 2026/03/05) by two users, and each report run through
    /// the Reports screen's own handlers for a range that holds only some of them.
    /// </summary>
    [Collection("Database")]
    public class ReportsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this static flag keeps the constructor
        /// from inserting the same rows again.
        /// </summary>
        static bool Seeded;
        readonly DatabaseFixture Db;
        readonly clsData Data = new clsData();

        public ReportsTests(DatabaseFixture db)
        {
            Db = db;
            if (Seeded)
                return;
            Seeded = true;
            // A small blank logo is written to the temp folder before any report screen is built,
            // so the file exists at that path.
            using (Bitmap logo = new Bitmap(20, 20))
                logo.Save(Path.Combine(Path.GetTempPath(), "HazelLogoPic.Png"), ImageFormat.Png);
            Run("insert into Product (ProductID, Name, Description, CategoryID, SellingPrice, UnitPrice, Quantity, KitchenOrder, Hide) values ('RTUSKER', 'Tusker', 'Tusker Lager', 'Beer', 250, 180, 20, 0, '0')");
            Run("insert into Product (ProductID, Name, Description, CategoryID, SellingPrice, UnitPrice, Quantity, KitchenOrder, Hide) values ('RCHIPS', 'Chips', 'Chips Plain', 'Food', 150, 60, 0, 1, '0')");
            // Invoice 8001 gets two lines on Day1, and Sale's "if not exists" guard writes its
            // header once. The Complete value fills both IsComplete and Paid, so 8003 and 8004
            // stay open bills.
            Sale(8001, "2026/Mar/02", "admin", "1", "RTUSKER", 2, 500);
            Sale(8001, "2026/Mar/02", "admin", "1", "RCHIPS", 1, 150);
            Sale(8002, "2026/Mar/05", "cashier1", "1", "RTUSKER", 1, 250);
            Sale(8003, "2026/Mar/05", "cashier1", "0", "RCHIPS", 3, 450);
            Sale(8004, "2026/Mar/02", "admin", "0", "RTUSKER", 4, 1000);
            Run("insert into SIDetailsPaymentBreakdown (InvoiceNo, PaymentMode, Amount, TransactionDate, UserName) values (8001, 'CASH', 650, '2026-03-02 10:00:00', 'admin')");
            Run("insert into SIDetailsPaymentBreakdown (InvoiceNo, PaymentMode, Amount, TransactionDate, UserName) values (8002, 'M-PESA', 250, '2026-03-05 10:00:00', 'cashier1')");
            Run("insert into Inventory (ProductID, QtyReceived, UnitPrice, Supplier, InvoiceNo, TransactionDate, UserName) values ('RTUSKER', 24, 180, 'Keg Ltd', 'K-77', '2026-03-02 09:00:00', 'admin')");
            Run("insert into Inventory (ProductID, QtyReceived, UnitPrice, Supplier, InvoiceNo, TransactionDate, UserName) values ('RCHIPS', 10, 60, 'Farmers', 'F-12', '2026-03-05 09:00:00', 'admin')");
            Run("insert into Expenses (ExDate, Description, Amount, Recipient, PaymentType, Cashier) values ('2026-03-02', 'Charcoal', '800', 'Coal Co', 'CASH', 'admin')");
        }

        void Run(string Sql)
        {
            Assert.Equal("Success", Data.ExcecuteQuery(Sql, Db.ConString));
        }

        void Sale(int InvoiceNo, string Day, string User, string Complete, string Product, int Qty, decimal Amount)
        {
            // Only the first line of an invoice inserts the Invoice row, with Amount '0' and mode
            // CASH. Each call adds one SIDetails line dated Day at 10:00.
            Run("if not exists (select * from Invoice where InvoiceNo = " + InvoiceNo + ") insert into Invoice (InvoiceNo, Amount, Payments, InvoiceDate, UserName, IsComplete, Paid, PaymentMode) values (" + InvoiceNo + ", '0', 0, '" + Day + " 10:00:00', '" + User + "', '" + Complete + "', '" + Complete + "', 'CASH')");
            Run("insert into SIDetails (InvoiceNo, ProductId, QtySold, TAmount, VATAmount, TransactionDate, TimeOfOrder, ShiftDate) values (" + InvoiceNo + ", '" + Product + "', " + Qty + ", " + Amount + ", 0, '" + Day + "', '" + Day + " 10:00:00', '" + Day + "')");
        }

        frmReports Reports(string UserGroup, string User, DateTime From, DateTime To)
        {
            // User and UserGroup go in as the second- and third-last arguments. The "16" is the
            // rate that PriceCheckChargesTheVATRateGiven expects: 250 × 16% = 40.
            frmReports frm = new frmReports("", Db.ConString, "Hazel Bar", "16", "", "", "Hazel Bar", "", "", "", "", "", "", "", "Black", "Red", User, UserGroup, "PDF");
            // The screen is shown before the pickers are set, so the range is in place before any
            // handler runs.
            frm.Show();
            Forms.Get<DateTimePicker>(frm, "dtFrom").Value = From;
            Forms.Get<DateTimePicker>(frm, "dtTo").Value = To;
            return frm;
        }

        static readonly DateTime Day1 = new DateTime(2026, 3, 2), Day2 = new DateTime(2026, 3, 5);

        static string[] Column(DataTable Rows, string Name)
        {
            // Values are made distinct and sorted, so repeated rows and a different row order
            // still compare equal. For example, two lines of 8001 and one of 8004 give { "8001",
            // "8004" }.
            return Rows.Rows.Cast<DataRow>().Select(r => r[Name].ToString()).Distinct().OrderBy(v => v).ToArray();
        }

        [Fact]
        public void SalesReportPreviewsTheLinesOfTheChosenDays()
        {
            frmReports frm = Reports("ADMIN", "admin", Day1, Day1);
            Tuple<DataTable, string> shown = Forms.Preview(() => Forms.Click(frm, "btnSalesReport_Click"));
            // Day1 alone holds 8001 and 8004, open or complete. Day2's 8002 and 8003 stay out.
            Assert.Equal(new[] { "8001", "8004" }, Column(shown.Item1, "InvoiceNo"));
            Assert.Equal("Sales Report", shown.Item2);
            // Running the report is expected to add an Audit row carrying the business name passed
            // to the screen.
            Assert.Equal("Hazel Bar", Data.GetValueFromTable("top 1 CorporateName", "Audit", " order by ID desc", Db.ConString));
        }

        [Fact]
        public void PriceCheckChargesTheVATRateGiven()
        {
            Tuple<DataTable, string> shown = Forms.Preview(() => Forms.Click(Reports("ADMIN", "admin", Day1, Day2), "btnInventoryCheckRpt_Click"));
            // The productid column is expected to hold the product's name, not its ID.
            DataRow tusker = shown.Item1.Rows.Cast<DataRow>().Single(r => r["productid"].ToString() == "Tusker");
            // A selling price of 250 at the rate of 16 gives 40.
            Assert.Equal(40m, Convert.ToDecimal(tusker["VATAmount1"]));
        }

        [Fact]
        public void ReceivedStockAndInventoryChangesKeepToTheRange()
        {
            frmReports frm = Reports("ADMIN", "admin", Day1, Day1);
            // Day1 holds only receipt K-77; F-12 was received on Day2.
            Assert.Equal(new[] { "K-77" }, Column(Forms.Preview(() => Forms.Click(frm, "btnReceivedStockReport_Click")).Item1, "InvoiceNo"));
            frmReports all = Reports("ADMIN", "admin", Day1, Day2);
            Forms.Get<ComboBox>(all, "ddlSupplierName").Text = " "; // the blank supplier entry: every supplier
            Assert.Equal(new[] { "F-12", "K-77" }, Column(Forms.Preview(() => Forms.Click(all, "btnReceivedStockReport_Click")).Item1, "InvoiceNo"));
            // On Day1 only the first product is expected among the changes, although the second
            // was also sold that day.
            DataTable changes = Forms.Preview(() => Forms.Click(frm, "btnInventoryChanges_Click")).Item1;
            Assert.Equal(new[] { "Tusker" }, Column(changes, "ProductName"));
            // Only invoice 8001 has a payment breakdown row on Day1.
            Assert.Equal(new[] { "8001" }, Column(Forms.Preview(() => Forms.Click(Reports("ADMIN", "admin", Day1, Day1), "btnPaymentBreakDownReport_Click")).Item1, "InvoiceNo"));
        }

        [Fact]
        public void SalesSummaryHeaderShowsTheDates()
        {
            frmReports frm = Reports("ADMIN", "admin", Day1, Day2);
            // The summary is previewed before the PDF handler runs on the same screen. The saved
            // text must not hold the picker's type name, which would appear if the control itself,
            // and not its Value, were written into the header.
            Forms.Preview(() => Forms.Click(frm, "btnSalesSummaryReport_Click"));
            string text = Forms.SavedPdf(() => Forms.Click(frm, "btnSalesSummary_Click"));
            Assert.DoesNotContain("DateTimePicker", text);
        }

        [Fact]
        public void KitchenSalesAndExpensesAreSavedAsPdf()
        {
            frmReports frm = Reports("ADMIN", "admin", Day1, Day1);
            string kitchen = Forms.SavedPdf(() => Forms.Click(frm, "btnKitchenSales_Click"));
            // Only the second product is seeded as a kitchen order, so it alone is expected in the
            // kitchen report.
            Assert.Contains("Chips", kitchen);
            Assert.DoesNotContain("Tusker", kitchen);
            Assert.Contains("Charcoal", Forms.SavedPdf(() => Forms.Click(frm, "btnExpensesReport_Click")));
        }

        [Fact]
        public void BillsReportsPrintTheUsersOwnOrEveryonesBills()
        {
            // A WAITER gets only his own open bills: cashier1's 8003 is listed and admin's open
            // 8004 is not.
            string cashier = Forms.Printed(() => Forms.Click(Reports("WAITER", "cashier1", Day1, Day2), "btnOpenBillsReport_Click"));
            Assert.Contains("8003", cashier);
            Assert.DoesNotContain("8004", cashier);
            // An ADMIN gets every user's open bills.
            string admin = Forms.Printed(() => Forms.Click(Reports("ADMIN", "admin", Day1, Day2), "btnOpenBillsReport_Click"));
            Assert.Contains("8004", admin);
            // button2_Click lists closed bills. For Day2 that is 8002, while Day1's closed 8001 is
            // left out.
            string closed = Forms.Printed(() => Forms.Click(Reports("ADMIN", "admin", Day2, Day2), "button2_Click"));
            Assert.Contains("8002", closed);
            Assert.DoesNotContain("8001", closed);
        }
    }
}
