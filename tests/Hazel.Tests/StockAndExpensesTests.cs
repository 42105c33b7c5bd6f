/*
 * Drives the product edit/delete form, the expenses form and the stock-receiving form. It then
 * checks what they wrote, both directly through clsData and, for expenses and received stock,
 * through the reports screen. The constructor seeds six SE products and one supplier, guarded by a
 * static flag. Message boxes are answered through Answered with one chosen button, and its joined
 * text lets a test check which message appeared. The final test checks that each form refuses
 * incomplete input and writes nothing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hazel.Tests
{
    /// <summary>
    /// The three screens the sales screen opens for stock and spending: frmEdit (Edit and Delete
    /// from the hit list's menu), frmExpenses and frmReceiveStock, each built as the sales screen
    /// builds it and driven through its own handlers. Rows use SE names of their own.
    /// </summary>
    [Collection("Database")]
    public class StockAndExpensesTests
    {
        /// <summary>
        /// Static because xUnit builds a fresh instance for each test. The seed inserts run only
        /// for the first one.
        /// </summary>
        static bool Seeded;
        readonly DatabaseFixture Db;
        readonly clsData Data = new clsData();

        public StockAndExpensesTests(DatabaseFixture db)
        {
            Db = db;
            if (Seeded)
                return;
            Seeded = true;
            // SEEDIT, SEDEL and SERULE each belong to one test. SEBEER starts at 5, so receiving
            // 12 gives 17. SECHIPS and SEWINE start at 0 and sit in separate categories for the
            // category-filter checks.
            Product("SEEDIT", "SEBeer", 5);
            Product("SEDEL", "SEBeer", 5);
            Product("SERULE", "SEBeer", 5);
            Product("SEBEER", "SEBeer", 5);
            Product("SECHIPS", "SEFood", 0);
            Product("SEWINE", "SEWine", 0);
            Run("insert into Suppliers (SName) values ('SE Keg Ltd')");
        }

        void Run(string Sql)
        {
            Assert.Equal("Success", Data.ExcecuteQuery(Sql, Db.ConString));
        }

        /// <summary>
        /// Every seeded product gets SellingPrice 250, FandFSellingPrice '240' and UnitPrice 100.
        /// The receive test reads that 100 back as "100.00".
        /// </summary>
        void Product(string Id, string Category, int Quantity)
        {
            Run("insert into Product (ProductID, Name, Description, CategoryID, SellingPrice, FandFSellingPrice, UnitPrice, Quantity, Hide) values ('" + Id + "', '" + Id + "', '" + Id + " Item', '" + Category + "', 250, '240', 100, " + Quantity + ", '0')");
        }

        string Value(string Column, string Table, string Where)
        {
            // This helper adds ' where ' itself, so callers pass only the condition.
            return Data.GetValueFromTable(Column, Table, " where " + Where, Db.ConString);
        }

        static T Get<T>(Form Frm, string Field)
        {
            return Forms.Get<T>(Frm, Field);
        }

        /// <summary>Runs Act, answering each dialog with its OK/No button; returns the dialogs seen.</summary>
        static string Answered(Action Act, string Button = "btnNo")
        {
            Dialogs dialogs;
            // Every dialog shown is answered with the same button, so that button must exist on
            // each of them. The texts seen are joined with " | " so a test can check them with
            // Contains.
            using (dialogs = new Dialogs(frm => Dialogs.Press(frm, Button)))
                Act();
            return string.Join(" | ", dialogs.Seen);
        }

        T Shown<T>(T Frm) where T : Form
        {
            Frm.Show();
            return Frm;
        }

        frmEdit Edit(string Id, string Mode)
        {
            // Mode picks the form's use: "Edit" saves, while "Delete" hides the Save button.
            return Shown(new frmEdit(Id, Db.ConString, false, "Black", "", "Red", "admin", "", Mode));
        }

        frmExpenses Expenses()
        {
            frmExpenses frm = Shown(new frmExpenses(Db.ConString, "admin", "Black", "Red", "", ""));
            // The expense date is fixed, so the saved row can be found again by that date.
            Get<DateTimePicker>(frm, "dtpExDate").Value = new DateTime(2026, 4, 7);
            return frm;
        }

        frmReceiveStock Receive(string CategoriesIn)
        {
            return Shown(new frmReceiveStock(Db.ConString, "admin", "Black", "Red", "", "", CategoriesIn, "ADMIN", "Hazel Bar"));
        }

        frmReports Reports(DateTime Day)
        {
            // From and To are set to the same day, so each report covers only that day.
            frmReports frm = Shown(new frmReports("", Db.ConString, "Hazel Bar", "16", "", "", "Hazel Bar", "", "", "", "", "", "", "", "Black", "Red", "admin", "ADMIN", "PDF"));
            Get<DateTimePicker>(frm, "dtFrom").Value = Day;
            Get<DateTimePicker>(frm, "dtTo").Value = Day;
            return frm;
        }

        [Fact]
        public void EditSavesTheFieldsTheSalesScreenReads()
        {
            frmEdit frm = Edit("SEEDIT", "Edit");
            // Opening in Edit mode shows the stored 250 with two decimals.
            Assert.Equal("250.00", Get<TextBox>(frm, "txtSellingPrice").Text);
            Get<TextBox>(frm, "txtDescription").Text = "SE Malt";
            Get<TextBox>(frm, "txtSellingPrice").Text = "275";
            // A blank family price makes the save store the selling price there, as the "275"
            // check on FandFSellingPrice shows.
            Get<TextBox>(frm, "txtFandFSellingPrice").Text = "";
            Get<CheckBox>(frm, "chkVAT").Checked = true;
            Forms.Click(frm, "btnSave_Click");
            Assert.Equal(DialogResult.OK, frm.DialogResult);

            // The columns the hit list's query selects and shows.
            DataRow row = Data.FillDataTable("select Description, Cast(SellingPrice as nvarchar(30)) SellingPrice, FandFSellingPrice, VAT, Hide, CategoryID from Product where ProductID = 'SEEDIT'", Db.ConString).Rows[0];
            Assert.Equal("SE Malt", row["Description"]);
            Assert.Equal(275m, decimal.Parse(row["SellingPrice"].ToString()));
            Assert.Equal("275", row["FandFSellingPrice"]);
            Assert.Equal(true, row["VAT"]);
            Assert.Equal("0", row["Hide"]);
            Assert.Equal("SEBeer", row["CategoryID"]);
        }

        [Fact]
        public void DeleteOnlyWhenConfirmed()
        {
            // In Delete mode, answering No must keep the row and leave the form open. The
            // confirmation text names the product id.
            frmEdit frm = Edit("SEDEL", "Delete");
            Assert.False(Get<Button>(frm, "btnSave").Visible);
            Assert.Contains("SEDEL", Answered(() => Forms.Click(frm, "btnDelete_Click"), "btnNo"));
            Assert.Equal("SEDEL", Value("ProductID", "Product", "ProductID = 'SEDEL'"));
            Assert.True(frm.Visible);

            // Answering Yes removes the row: GetValueFromTable then returns an empty string. The
            // form ends with DialogResult OK.
            Answered(() => Forms.Click(frm, "btnDelete_Click"), "btnYes");
            Assert.Equal("", Value("ProductID", "Product", "ProductID = 'SEDEL'"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);
        }

        [Fact]
        public void ExpenseSavedIsListedAndInTheExpensesReport()
        {
            frmExpenses frm = Expenses();
            ComboBox category = Get<ComboBox>(frm, "cboCategory");
            // SE Fuel must not be listed yet, so this save exercises adding a new category.
            Assert.DoesNotContain("SE Fuel", category.Items.Cast<string>());
            category.Text = "SE Fuel";
            Get<TextBox>(frm, "txtDescription").Text = "SE Charcoal";
            // The thousands separator is accepted: "1,250.50" is stored as "1250.50".
            Get<TextBox>(frm, "txtAmount").Text = "1,250.50";
            Get<TextBox>(frm, "txtRecipient").Text = "SE Coal Co";
            Forms.Click(frm, "btnSave_Click");

            // The search by date and description must return exactly one row, so the save wrote a
            // single expense.
            DataRow row = Data.GetExpensesFromDT("", "2026/04/07", "", "SE Charcoal", "", "", "", Db.ConString).Rows.Cast<DataRow>().Single();
            Assert.Equal("1250.50", row["Amount"]);
            Assert.Equal("SE Fuel", row["Category"]);
            Assert.Equal("admin", row["Cashier"]);
            Assert.Equal("CASH", row["PaymentType"]);
            // The category typed in was added once, and is offered from then on.
            Assert.Equal(Value("CategoryId", "ExpenseCategory", "CategoryName = 'SE Fuel'"), Value("CategoryCode", "Expenses", "Description = 'SE Charcoal'"));
            // A second expenses form is opened only to check that its combo now offers the new
            // category.
            Assert.Contains("SE Fuel", Get<ComboBox>(Expenses(), "cboCategory").Items.Cast<string>());
            // The open form's list is refreshed after the save. Its first column holds the date
            // with the month as a name.
            Assert.Contains(Get<ListView>(frm, "lvExpenses").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "SE Charcoal" && i.Text == "2026/Apr/07");

            // Forms.SavedPdf returns the text of the PDF the expenses report handler writes.
            string report = Forms.SavedPdf(() => Forms.Click(Reports(new DateTime(2026, 4, 7)), "btnExpensesReport_Click"));
            Assert.Contains("SE Charcoal", report);
            Assert.Contains("1250.50", report);
        }

        [Fact]
        public void StockReceivedIsInTheReportAndAddsToTheQuantity()
        {
            // An empty category filter lists products of every category, so SEWINE is offered.
            frmReceiveStock all = Receive("");
            Assert.Contains("SEWINE Item [SEWINE]", Get<ComboBox>(all, "cboProduct").Items.Cast<string>());

            // The filter is given as an SQL IN-list, the same form the sales screen holds in
            // lvCategoriesIn. Only SEBeer and SEFood products remain, so SEWINE drops out.
            frmReceiveStock frm = Receive("('SEBeer','SEFood')");
            ComboBox product = Get<ComboBox>(frm, "cboProduct");
            Assert.Equal(new[] { "SEBEER Item [SEBEER]", "SECHIPS Item [SECHIPS]" }, product.Items.Cast<string>().Where(p => p.Contains("SEBEER") || p.Contains("SECHIPS") || p.Contains("SEWINE")).ToArray());
            // Products in these two categories exist only in the SE seed, so every item starts
            // with "SE".
            Assert.DoesNotContain(product.Items.Cast<string>(), p => !p.StartsWith("SE"));
            product.SelectedIndex = product.Items.IndexOf("SEBEER Item [SEBEER]");
            // Selecting the product fills the unit price from its UnitPrice of 100.
            Assert.Equal("100.00", Get<TextBox>(frm, "txtUnitPrice").Text);
            Get<TextBox>(frm, "txtQuantity").Text = "12";
            Get<ComboBox>(frm, "cboSupplier").Text = "SE Keg Ltd";
            Get<TextBox>(frm, "txtInvoiceNo").Text = "SE-101";
            Forms.Click(frm, "btnSave_Click");

            // Seeded 5 plus 12 received = 17.
            Assert.Equal(17m, decimal.Parse(Value("Quantity", "Product", "ProductID = 'SEBEER'")));
            frmReports reports = Reports(DateTime.Today);
            Get<ComboBox>(reports, "ddlSupplierName").Text = "SE Keg Ltd";
            // Forms.Preview returns the report's data. Filtering by supplier must leave only this
            // row, with TotalUnitPrice 12 × 100 = 1200.
            DataRow row = Forms.Preview(() => Forms.Click(reports, "btnReceivedStockReport_Click")).Item1.Rows.Cast<DataRow>().Single();
            Assert.Equal("SEBEER", row["ProductID"]);
            Assert.Equal("SE-101", row["InvoiceNo"]);
            Assert.Equal(12m, Convert.ToDecimal(row["QtyReceived"]));
            Assert.Equal(1200m, Convert.ToDecimal(row["TotalUnitPrice"]));
        }

        [Fact]
        public void IncompleteEntriesAreRefusedAndNothingIsWritten()
        {
            // Each refused save is answered Yes on its message box. The checks are that the
            // message text appears and the stored row stays as seeded.
            frmEdit edit = Edit("SERULE", "Edit");
            // A description of only a space counts as missing.
            Get<TextBox>(edit, "txtDescription").Text = " ";
            Assert.Contains("description is required", Answered(() => Forms.Click(edit, "btnSave_Click"), "btnYes"));
            Get<TextBox>(edit, "txtDescription").Text = "SE Changed";
            Get<TextBox>(edit, "txtSellingPrice").Text = "cheap";
            Assert.Contains("must be numbers", Answered(() => Forms.Click(edit, "btnSave_Click"), "btnYes"));
            Assert.Equal("SERULE Item", Value("Description", "Product", "ProductID = 'SERULE'"));

            frmExpenses expenses = Expenses();
            Get<TextBox>(expenses, "txtDescription").Text = "SE Refused";
            Get<TextBox>(expenses, "txtRecipient").Text = "SE Nobody";
            Get<TextBox>(expenses, "txtAmount").Text = "100";
            Assert.Contains("category", Answered(() => Forms.Click(expenses, "btnSave_Click"), "btnYes"));
            Get<ComboBox>(expenses, "cboCategory").Text = "SE Fuel";
            // With a category now given, an amount of 0 is refused with the "above zero" message.
            Get<TextBox>(expenses, "txtAmount").Text = "0";
            Assert.Contains("above zero", Answered(() => Forms.Click(expenses, "btnSave_Click"), "btnYes"));
            Assert.Equal("", Value("ID", "Expenses", "Description = 'SE Refused'"));

            frmReceiveStock stock = Receive("");
            Get<TextBox>(stock, "txtQuantity").Text = "5";
            // With a valid quantity but no product selected, the product message appears.
            Assert.Contains("Select the product", Answered(() => Forms.Click(stock, "btnSave_Click"), "btnYes"));
            ComboBox product = Get<ComboBox>(stock, "cboProduct");
            product.SelectedIndex = product.Items.IndexOf("SERULE Item [SERULE]");
            // With the product chosen, a negative quantity is refused.
            Get<TextBox>(stock, "txtQuantity").Text = "-5";
            Assert.Contains("above zero", Answered(() => Forms.Click(stock, "btnSave_Click"), "btnYes"));
            // No Inventory row is written, and the product's Quantity stays at its seeded 5.
            Assert.Equal("", Value("ID", "Inventory", "ProductID = 'SERULE'"));
            Assert.Equal(5m, decimal.Parse(Value("Quantity", "Product", "ProductID = 'SERULE'")));
        }
    }
}
