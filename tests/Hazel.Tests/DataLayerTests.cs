/*
 * Exercises clsData against the shared test database: plain and parameterised statements, the
 * types that come back, how each call reports errors, and the lookups and schema upgrade built on
 * them. ExcecuteQuery reports failure in its returned string, FillDataTable throws the
 * SqlException, and GetValueFromTable turns an error into an empty string. Each test therefore
 * asserts the form its call uses. Rows inserted here stay in the shared database for later tests
 * in the collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hazel.Tests
{
    [Collection("Database")]
    public class DataLayerTests
    {
        readonly DatabaseFixture Db;
        readonly clsData Data = new clsData();

        public DataLayerTests(DatabaseFixture db)
        {
            Db = db;
        }

        [Fact]
        public void QueriesRunPlainAndWithParametersAndReturnSqlServerTypes()
        {
            Assert.Equal("Success", Data.ExcecuteQuery("insert into Suppliers (SName) values ('Keg Ltd')", Db.ConString));
            // The apostrophe travels in a parameter, so it needs no escaping and reads back
            // unchanged.
            Assert.Equal("Success", Data.ExcecuteQuery("insert into Suppliers (SName) values (@Name)", Db.ConString, new SqlParameter("@Name", "O'Brien Wines")));
            DataTable dt = Data.FillDataTable("select ID, SName from Suppliers where SName like '%Brien%'", Db.ConString);
            Assert.Equal("O'Brien Wines", dt.Rows[0]["SName"]);
            // An int column arrives as System.Int32, not as text.
            Assert.Equal(typeof(int), dt.Columns["ID"].DataType);

            DataTable options = Data.FillDataTable("select VATRate, Pic from Options where IsDefault = '1'", Db.ConString);
            // 16 is the rate the database script loads; Pic, a binary column, comes back as
            // byte[].
            Assert.Equal("16", options.Rows[0]["VATRate"].ToString());
            Assert.Equal(typeof(byte[]), options.Columns["Pic"].DataType);

            SqlException missing = Assert.Throws<SqlException>(() => Data.FillDataTable("select * from NoSuchTable", Db.ConString));
            Assert.Contains("NoSuchTable", missing.Message);
            Assert.NotEqual("Success", Data.ExcecuteQuery("update NoSuchTable set x = 1", Db.ConString));

            // A failed statement gives its connection back: with a pool of one, the next still runs.
            string poolOfOne = Db.ConString + ";Max Pool Size=1;Connect Timeout=3";
            // If the failed statement kept the single pooled connection, the next call would wait
            // for it until the three-second timeout and then fail.
            Assert.NotEqual("Success", Data.ExcecuteQuery("update NoSuchTable set x = 1", poolOfOne));
            Assert.Equal("Success", Data.ExcecuteQuery("update Options set VATRate = VATRate", poolOfOne));
        }

        [Fact]
        public void GetValueFromTableReadsTheFirstRowAndGivesEmptyOnError()
        {
            Assert.Equal("16", Data.GetValueFromTable("KeyValue", "SystemValues", " where KeyName = 'VATRate'", Db.ConString));
            // Column names containing spaces must come bracketed, as [User Level] does here.
            Assert.Equal("ADMIN", Data.GetValueFromTable("[User Level]", "exk", " where [User Name] = 'admin'", Db.ConString));
            Assert.Equal("", Data.GetValueFromTable("KeyValue", "SystemValues", " where KeyName = 'NoSuchKey'", Db.ConString));
            // Unbracketed User Level makes the statement invalid, and the error comes back as an
            // empty string, just as a missing row does.
            Assert.Equal("", Data.GetValueFromTable("User Level", "exk", " ", Db.ConString));
        }

        [Fact]
        public void GetSystemOptionStoresTheDefaultOfAMissingKey()
        {
            // An existing key returns its stored 16 and ignores the default 99; a missing key
            // stores the default 7, and later calls return 7 even when given 8.
            Assert.Equal("16", Data.GetSystemOption("VATRate", Db.ConString, "99", "admin"));
            Assert.Equal("7", Data.GetSystemOption("TestOption", Db.ConString, "7", "admin"));
            Assert.Equal("7", Data.GetValueFromTable("KeyValue", "SystemValues", " where KeyName = 'TestOption'", Db.ConString));
            Assert.Equal("7", Data.GetSystemOption("TestOption", Db.ConString, "8", "admin"));
        }

        [Fact]
        public void EmailsAreQueuedForTheMailService()
        {
            Data.WriteEmailsToDatabase("boss@example.com", "Stock", "Low on stock", null, Db.ConString);
            DataTable dt = Data.FillDataTable("select ToMail, Subject, Status from Email where Subject = 'Stock'", Db.ConString);
            Assert.Equal("boss@example.com", dt.Rows[0]["ToMail"]);
            // Queued rows carry the status Wait4Service.
            Assert.Equal("Wait4Service", dt.Rows[0]["Status"]);
        }

        [Fact]
        public void UserAndExpenseLookupsFilterTheirRows()
        {
            Assert.Equal("ADMIN", Data.GetHazelUserDetailsDT("admin", Db.ConString).Rows[0]["User Level"]);
            // An unknown user yields an empty table, not null or an exception.
            Assert.Empty(Data.GetHazelUserDetailsDT("nobody", Db.ConString).Rows);

            Data.ExcecuteQuery("insert into Expenses (ExDate, Description, Amount, Recipient, PaymentType) values ('2026-03-01', 'Ice', '1,200', 'Ice Co', 'CASH')", Db.ConString);
            Data.ExcecuteQuery("insert into Expenses (ExDate, Description, Amount, Recipient, PaymentType) values ('2026-04-01', 'Gas', '300', 'Gas Co', 'CARD')", Db.ConString);
            // The test expects the fifth argument to filter by amount: 1200 matches the row stored
            // as 1,200, and Assert.Single fails if any other row also matches.
            Assert.Single(Data.GetExpensesFromDT("", "", "", "", "1200", "", "", Db.ConString).Rows);
            // The second and third arguments bound the date, and only the Ice row falls inside
            // that range.
            DataTable march = Data.GetExpensesFromDT("", "2026/03/01", "2026/03/31", "", "", "", "", Db.ConString);
            Assert.Equal("Ice", Assert.Single(march.Rows.Cast<DataRow>())["Description"]);
        }

        [Fact]
        public void SchemaUpgradeRunsTwiceAndTheReportViewsStillAnswer()
        {
            // The upgrade runs against the Upgrade catalog on the same server, which leaves the
            // catalog the other tests read as it was.
            string upgrade = Db.ConString.Replace("Initial Catalog=Hazel", "Initial Catalog=Upgrade");
            Assert.Equal("Success", Data.ExcecuteQuery("insert into Invoice (InvoiceNo, Amount, InvoiceDate, UserName, IsComplete) values (9, '0', '2026/Mar/02 10:00:00', 'admin', '1')", upgrade));
            // Invoice 9 with a zero-quantity line is seeded before the upgrade, so the rebuilt
            // views have to handle it.
            Assert.Equal("Success", Data.ExcecuteQuery("insert into SIDetails (InvoiceNo, ProductId, QtySold, TAmount, TransactionDate, TimeOfOrder) values (9, 'ZEROQTY', 0, 0, '2026/Mar/02', '2026/Mar/02 10:00:00')", upgrade));
            // Any modal form the upgrade opens is closed at once, so neither call waits on a user.
            using (new Dialogs(frm => frm.Close()))
            {
                Data.UpdateHazelSQLTables(upgrade, "admin", "Black", "", "Red");
                // The second call runs over the schema the first has already upgraded; the views
                // are checked only after both calls.
                Data.UpdateHazelSQLTables(upgrade, "admin", "Black", "", "Red");
            }
            foreach (string view in new[] { "SIDetailsReportView", "SIDetailsView", "PQuery", "ProfitAndLossView" })
                Assert.NotNull(Data.FillDataTable("select * from " + view, upgrade));
            // A zero-quantity line's price and rate are 0, not a division by zero.
            Assert.Equal("0", Data.FillDataTable("select SellingPrice from SIDetailsReportView where ProductId = 'ZEROQTY'", upgrade).Rows[0][0].ToString());
            Assert.Equal("0", Data.FillDataTable("select UnitRate from SalesRep where ProductId = 'ZEROQTY'", upgrade).Rows[0][0].ToString());
            // The registry's UpdateTables reads 0 after the upgrades, the same value the fixture
            // set before them.
            Assert.Equal("0", Microsoft.Win32.Registry.GetValue(DatabaseFixture.SettingsKey, "UpdateTables", null));
            // The change of invoiceno leaves it indexed.
            Assert.Equal("Success", Data.ExcecuteQuery("DROP INDEX idxInvoiceNo ON invoice", upgrade));
        }
    }
}
