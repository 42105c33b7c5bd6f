/*
 * Tests program start-up, the logon screen and the print options screen against a separate
 * catalog, which it reaches by rewriting the fixture's connection string. The constructor seeds
 * two cashiers, two products and one paid invoice. A static flag keeps that seeding to the first
 * instance in the process. Tests drive the forms by calling their private handlers by name through
 * the Forms helpers, and answer pop-ups with a Dialogs callback. Forms that read the stored
 * connection from the registry run inside OnStartDb, which points LastConnectionUsed at this
 * catalog and always restores the fixture's value. The first-run test calls the program's entry
 * point on its own STA thread and closes the logon from a timer.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Hazel.Tests
{
    /// <summary>
    /// Start, logon and Print Options, on a database of their own (HazelStart) so that the
    /// upgrade and invoice 1 touch no other class's rows.
    /// </summary>
    [Collection("Database")]
    public class StartTests
    {
        /// <summary>
        /// Static because xUnit creates a new instance of the class for each test. The flag lets
        /// only the first instance in the process run the seed inserts, so the same keys are not
        /// inserted again.
        /// </summary>
        static bool Seeded;
        readonly DatabaseFixture Db;
        /// <summary>
        /// Connection to the separate catalog. Run, Value and every form built in this class use it
        /// instead of Db.ConString.
        /// </summary>
        readonly string Con;
        readonly clsData Data = new clsData();

        public StartTests(DatabaseFixture db)
        {
            Db = db;
            // Only the catalog name changes. If the fixture's string lacks this exact text,
            // Replace returns it unchanged and Con equals Db.ConString.
            Con = db.ConString.Replace("Initial Catalog=Hazel;", "Initial Catalog=HazelStart;");
            if (Seeded)
                return;
            Seeded = true;
            // One unlocked cashier with code 5151 and one locked cashier (Locked '1') with code
            // 6161. The logon tests enter these codes alone, with no user name.
            Run("insert into exk ([User Name], [Password], [User Level], [AccessCode], [Locked]) values ('stcash', 'pw1', 'CASHIER', '5151', '0')");
            Run("insert into exk ([User Name], [Password], [User Level], [AccessCode], [Locked]) values ('stlock', 'pw2', 'CASHIER', '6161', '1')");
            Run("insert into Product (ProductID, Name, Description, CategoryID, SellingPrice, UnitPrice, Quantity, KitchenOrder, Hide) values ('SPILS', 'Pilsner', 'Pilsner Lager', 'Beer', 250, 180, 20, 0, '0')");
            Run("insert into Product (ProductID, Name, Description, CategoryID, SellingPrice, UnitPrice, Quantity, KitchenOrder, Hide) values ('SSAMO', 'Samosa', 'Beef Samosa', 'Food', 100, 40, 50, 1, '0')");
            // Invoice 1 is complete and paid, in cash. Amount 700 is 2 × 250 for SPILS plus 2 ×
            // 100 for SSAMO in the SIDetails rows below. Payments are 1000 and Balance is 300, and
            // the test print checks these figures on the receipt.
            Run("insert into Invoice (InvoiceNo, Amount, Payments, Balance, InvoiceDate, UserName, IsComplete, Paid, PaymentMode) values (1, '700', 1000, 300, '2026/Mar/02 10:00:00', 'admin', '1', '1', 'CASH')");
            Run("insert into SIDetails (InvoiceNo, ProductId, QtySold, TAmount, VATAmount, TransactionDate, TimeOfOrder, ShiftDate) values (1, 'SPILS', 2, 500, 0, '2026/Mar/02', '2026/Mar/02 10:00:00', '2026/Mar/02')");
            Run("insert into SIDetails (InvoiceNo, ProductId, QtySold, TAmount, VATAmount, TransactionDate, TimeOfOrder, ShiftDate) values (1, 'SSAMO', 2, 200, 0, '2026/Mar/02', '2026/Mar/02 10:01:00', '2026/Mar/02')");
        }

        /// <summary>
        /// Fails the test unless clsData answers the statement with "Success". It is used both for
        /// seeding and for setting Options rows inside tests.
        /// </summary>
        void Run(string Sql)
        {
            Assert.Equal("Success", Data.ExcecuteQuery(Sql, Con));
        }

        /// <summary>
        /// Where is passed straight through, so callers must include the ' where ' keyword
        /// themselves.
        /// </summary>
        string Value(string Field, string Table, string Where)
        {
            return Data.GetValueFromTable(Field, Table, Where, Con);
        }

        /// <summary>Runs with the stored connection pointing at HazelStart, as forms that read it need.</summary>
        void OnStartDb(Action Test)
        {
            // Forms that look up the stored connection read this value. The finally puts the
            // fixture's connection back even when Test throws.
            Registry.SetValue(DatabaseFixture.SettingsKey, "LastConnectionUsed", Con);
            try { Test(); }
            finally { Registry.SetValue(DatabaseFixture.SettingsKey, "LastConnectionUsed", Db.ConString); }
        }

        frmAdminLogon Logon()
        {
            // Show rather than ShowDialog, so the test keeps control on the same thread and can
            // drive the form.
            frmAdminLogon logon = new frmAdminLogon(Con);
            logon.Show();
            return logon;
        }

        /// <summary>
        /// Fills all three fields and calls the private click handler. DoEvents then processes
        /// pending window messages, so visibility changes have settled before the caller checks
        /// them.
        /// </summary>
        static void Enter(frmAdminLogon Logon, string User, string Password, string Code)
        {
            Forms.Get<TextBox>(Logon, "txtUserName").Text = User;
            Forms.Get<TextBox>(Logon, "txtPassword").Text = Password;
            Forms.Get<TextBox>(Logon, "txtAccessCode").Text = Code;
            Forms.Click(Logon, "btnLogon_Click");
            Application.DoEvents();
        }

        static void Done(frmAdminLogon Logon)
        {
            // SalesScreen is null when no logon succeeded, hence the null-conditional Dispose. The
            // logon is then closed and must end disposed.
            Forms.Get<frmBarPos>(Logon, "SalesScreen")?.Dispose();
            Forms.Click(Logon, "btnClose_Click");
            Assert.True(Logon.IsDisposed);
        }

        [Fact]
        public void LogonRefusesWrongAndLockedUsers()
        {
            // Wrong password and unknown code give the same generic message. The locked user gets
            // a distinct message both by name and by code alone. The logon stays visible and no
            // sales screen is created.
            frmAdminLogon logon = Logon();
            Enter(logon, "admin", "wrong", "");
            Assert.Equal("Wrong user name, password or access code.", Forms.Get<Label>(logon, "lblError").Text);
            Enter(logon, "", "", "9999");
            Assert.Equal("Wrong user name, password or access code.", Forms.Get<Label>(logon, "lblError").Text);
            Enter(logon, "stlock", "pw2", "");
            Assert.Equal("This user is locked.", Forms.Get<Label>(logon, "lblError").Text);
            Enter(logon, "", "", "6161");
            Assert.Equal("This user is locked.", Forms.Get<Label>(logon, "lblError").Text);
            Assert.True(logon.Visible);
            Assert.Null(Forms.Get<frmBarPos>(logon, "SalesScreen"));
            Done(logon);
        }

        [Fact]
        public void LoggingOffBringsTheLogonBackAndTheNextUserGoesInThroughSetNewUser()
        {
            frmAdminLogon logon = Logon();
            // admin/admin logs on by name and password. The logon hides itself and shows the sales
            // screen it keeps in SalesScreen, with the admin panel button.
            Enter(logon, "admin", "admin", "");
            frmBarPos sales = Forms.Get<frmBarPos>(logon, "SalesScreen");
            Assert.True(sales.Visible);
            Assert.False(logon.Visible);
            Assert.Equal("admin", Forms.Get<Label>(sales, "lblUserName").Text);
            Assert.True(Forms.Get<Button>(sales, "btnAdminPanel").Visible);

            // The sales screen's Close hides it, as here (its handler needs Form.ActiveForm, which
            // Mono leaves null when there is no window manager).
            sales.Hide();
            // Lets the hide take effect, after which the logon is visible again.
            Application.DoEvents();
            Assert.True(logon.Visible);

            // Set inside the callback because the sales screen is handed to Dialogs when it is
            // shown for the next user. The state is read at that moment, before the callback hides
            // it again.
            string shownUser = null;
            bool adminButton = true, enabled = false;
            using (new Dialogs(frm =>
            {
                if (frm == sales)
                {
                    shownUser = Forms.Get<Label>(sales, "lblUserName").Text;
                    adminButton = Forms.Get<Button>(sales, "btnAdminPanel").Visible;
                    enabled = sales.Enabled;
                    sales.Hide();
                }
            }))
                Enter(logon, "", "", "5151");
            Assert.Equal("stcash", shownUser);
            Assert.False(adminButton);
            Assert.True(enabled);
            // The logon reuses the same sales screen instance rather than building a new one. Once
            // the screen hides, the logon is back, visible and enabled.
            Assert.Same(sales, Forms.Get<frmBarPos>(logon, "SalesScreen"));
            Assert.True(logon.Visible && logon.Enabled);
            Done(logon);
        }

        [Fact]
        public void TheUpgradeRunsOnceBeforeTheFirstLogon()
        {
            // Setting UpdateTables to "1" asks for the upgrade. The first logon must reset it to
            // "0" and write the SharedSeverFolder value. The second logon must not repeat it.
            Registry.SetValue(DatabaseFixture.SettingsKey, "UpdateTables", "1");
            frmAdminLogon logon = Logon();
            Dialogs dialogs;
            // Every dialog is closed as soon as it appears. Seen keeps their text for the
            // single-match check after the block.
            using (dialogs = new Dialogs(frm => frm.Close()))
            {
                Enter(logon, "admin", "admin", "");
                Assert.Equal("0", Registry.GetValue(DatabaseFixture.SettingsKey, "UpdateTables", null));
                Assert.Equal("C:\\Haze\\SharedFiles\\", Value("KeyValue", "SystemValues", " where KeyName = 'SharedSeverFolder'"));
                Forms.Get<frmBarPos>(logon, "SalesScreen").Hide();
                Application.DoEvents();
                Enter(logon, "admin", "admin", "");
            }
            // Exactly one completion message across two logons shows the upgrade ran only once.
            Assert.Single(dialogs.Seen, s => s.Contains("Hazel update is complete"));
            Done(logon);
        }

        [Fact]
        public void FirstRunStoresTheConnectionWithoutTheProviderPrefix()
        {
            // Without a stored connection, Main treats this as a first run and asks for one, which
            // the Dialogs callback below answers.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\VB and VBA Program Settings\Hazel\Settings", true))
                key.DeleteValue("LastConnectionUsed");
            string logonCon = null;
            Exception error = null;
            try
            {
                // Main runs its own message loop, so it gets a separate thread. Windows Forms
                // needs that thread in STA mode, set before Start.
                Thread main = new Thread(() =>
                {
                    try
                    {
                        // A Forms timer ticks on Main's UI thread. Once a visible logon exists, it
                        // stops, captures the logon's ConString and closes it, which lets Main
                        // return.
                        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                        closer.Tick += (s, e) =>
                        {
                            frmAdminLogon logon = Application.OpenForms.OfType<frmAdminLogon>().FirstOrDefault(f => f.Visible);
                            if (logon != null)
                            {
                                closer.Stop();
                                logonCon = Forms.Get<string>(logon, "ConString");
                                Forms.Click(logon, "btnClose_Click");
                            }
                        };
                        closer.Start();
                        // The keyboard-input form is confirmed as it stands. Any other dialog is
                        // taken to be the connection prompt: its single text box gets Con with a
                        // provider prefix, and it is closed with OK.
                        using (new Dialogs(frm =>
                        {
                            if (frm is frmKeyboardInput)
                                Dialogs.Press(frm, "btnOK");
                            else
                            {
                                frm.Controls.OfType<TextBox>().Single().Text = "Provider=SQLOLEDB.1;" + Con;
                                frm.DialogResult = DialogResult.OK;
                            }
                        }))
                            typeof(frmAdminLogon).Assembly.GetType("Hazel.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are carried back so the test thread can assert that none
                        // occurred.
                        error = ex;
                    }
                });
                main.SetApartmentState(ApartmentState.STA);
                main.Start();
                // Join waits at most 60 seconds, so a Main that never ends fails the test instead
                // of hanging it.
                Assert.True(main.Join(60000), "Program.Main did not end");
                Assert.Null(error);
                // The prefix typed into the prompt must be gone from both the registry value and
                // the logon's connection, leaving exactly Con.
                Assert.Equal(Con, Registry.GetValue(DatabaseFixture.SettingsKey, "LastConnectionUsed", null));
                Assert.Equal(Con, logonCon);
            }
            finally
            {
                // Restores the fixture's connection whether Main succeeded or not.
                Registry.SetValue(DatabaseFixture.SettingsKey, "LastConnectionUsed", Db.ConString);
            }
        }

        [Fact]
        public void TheServiceAddressBesideTheProgramIsTheLastOneWritten()
        {
            // Looks the type up by name in the program assembly, then calls its private static
            // WriteAppPath by reflection.
            Type start = typeof(frmAdminLogon).Assembly.GetType("Hazel.resources.Program");
            string beside = Path.Combine(Path.GetDirectoryName(start.Assembly.Location), "PriberexPath.txt");
            // The copy beside the assembly is deleted first, so its final content can only come
            // from the two writes below.
            File.Delete(beside);
            // Two network-deployed starts; a later start that is not reads this file when the temp copy is gone.
            foreach (string till in new[] { "till1", "till2" })
            {
                // The temp copy is removed before each write and again after both, so the
                // assertion reads only the file beside the program.
                File.Delete(Path.Combine(Path.GetTempPath(), "PriberexPath.txt"));
                start.GetMethod("WriteAppPath", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "http://" + till + "/FileManager.asmx?wsdl" });
            }
            File.Delete(Path.Combine(Path.GetTempPath(), "PriberexPath.txt"));
            try
            {
                // Newlines are stripped, so a trailing line break doesn't matter. The text must be
                // the second address alone, which shows the second write replaced the first.
                Assert.Equal("http://till2/FileManager.asmx?wsdl", File.ReadAllText(beside).Replace(Environment.NewLine, ""));
            }
            finally
            {
                File.Delete(beside);
            }
        }

        static string TempFile(string Name)
        {
            return File.ReadAllText(Path.Combine(Path.GetTempPath(), Name));
        }

        static frmSelectPrinter PrintOptions(string Con)
        {
            // Shown modelessly, so its combo boxes and save and test-print handlers can be driven
            // directly.
            frmSelectPrinter frm = new frmSelectPrinter("admin", "", Con, "Red", "Maroon", "", "Hazel Bar");
            frm.Show();
            return frm;
        }

        static string[] Choices(frmSelectPrinter Frm)
        {
            // The four printer choices in a fixed order: POS, captain order, kitchen order, ETR.
            // Choose writes them in the same order.
            return new[] { "ddlDefaultPOSPrinter", "ddlDefaultCaptainOrderPrinter", "ddlDefaultKitchenOrdersPrinter", "ddlETRPrinter" }.Select(n => Forms.Get<ComboBox>(Frm, n).Text).ToArray();
        }

        static void Choose(frmSelectPrinter Frm, params string[] Printers)
        {
            // Printers must hold at least four names, one per box in this order.
            string[] names = { "ddlDefaultPOSPrinter", "ddlDefaultCaptainOrderPrinter", "ddlDefaultKitchenOrdersPrinter", "ddlETRPrinter" };
            for (int i = 0; i < names.Length; i++)
                Forms.Get<ComboBox>(Frm, names[i]).Text = Printers[i];
        }

        [Fact]
        public void PrintOptionsSaveForThisComputerAndLoadBack()
        {
            OnStartDb(() =>
            {
                // SETPERPC in all three Options columns makes the form use this computer's own
                // saved printers. A later step switches to a literal name to test the other path.
                Run("update Options set DefaultPrinterName = 'SETPERPC', CaptainOrderPrinterName = 'SETPERPC', KitchenOrderPrinterName = 'SETPERPC'");
                frmSelectPrinter frm = PrintOptions(Con);
                // The ETR list must equal the installed printers in the same order. The next line
                // makes sure this comparison isn't of two empty lists.
                Assert.Equal(PrinterSettings.InstalledPrinters.Cast<string>().ToArray(), Forms.Get<ComboBox>(frm, "ddlETRPrinter").Items.Cast<string>().ToArray());
                Assert.NotEmpty(PrinterSettings.InstalledPrinters);
                Choose(frm, "PosQ", "CaptainQ", "KitchenQ", "EtrQ");
                Forms.Click(frm, "btnSave_Click");
                Assert.Equal("Successfully saved the print options.", Forms.Get<Label>(frm, "lblError").Text);
                // A save writes each choice to its own file in the temp folder, read back here in
                // the order POS, captain, kitchen, ETR.
                Assert.Equal(new[] { "PosQ", "CaptainQ", "KitchenQ", "EtrQ" }, new[] { "HazelPrinter.txt", "HazelCaptainOrderPrinter.txt", "HazelKitchenOrderPrinter.txt", "ETRPrinter.txt" }.Select(TempFile).ToArray());
                // PrintOptions rows are keyed by machine name. The first save inserts one
                // ("saved", SyncDirection UP), and the second updates it ("updated", count still
                // 1).
                string thisPc = " where ComputerName = '" + Environment.MachineName + "'";
                Assert.Equal("UP", Value("SyncDirection", "PrintOptions", thisPc));
                frm.Close();

                frm = PrintOptions(Con);
                Assert.Equal(new[] { "PosQ", "CaptainQ", "KitchenQ", "EtrQ" }, Choices(frm));
                Choose(frm, "PosQ", "CaptainQ", "KitchenQ", "EtrQ2");
                Forms.Click(frm, "btnSave_Click");
                Assert.Equal("Successfully updated the print options.", Forms.Get<Label>(frm, "lblError").Text);
                Assert.Equal("1", Value("count(*)", "PrintOptions", thisPc));
                frm.Close();

                // Printer names other than SETPERPC in Options are used as they are; the ETR printer is always this computer's.
                Run("update Options set DefaultPrinterName = 'PDF', CaptainOrderPrinterName = 'PDF', KitchenOrderPrinterName = 'PDF'");
                frm = PrintOptions(Con);
                // With PDF in Options, the first three boxes come from Options, while the ETR box
                // still shows this computer's last saved name.
                Assert.Equal(new[] { "PDF", "PDF", "PDF", "EtrQ2" }, Choices(frm));
                // A computer with no POS printer keeps its one row, and its ETR printer loads back.
                Choose(frm, "", "PDF", "PDF", "EtrQ3");
                Forms.Click(frm, "btnSave_Click");
                // A second save with another ETR name must overwrite the first. Reopening shows
                // EtrQ4, not EtrQ3.
                Choose(frm, "", "PDF", "PDF", "EtrQ4");
                Forms.Click(frm, "btnSave_Click");
                frm.Close();
                frm = PrintOptions(Con);
                Assert.Equal("EtrQ4", Choices(frm)[3]);
                frm.Close();
            });
        }

        [Fact]
        public void TestPrintSendsTheReceiptOfInvoiceOneToThePrinter()
        {
            OnStartDb(() =>
            {
                // A blank 20×20 PNG is written only when no file exists at this path, so an
                // existing logo is left untouched.
                string logo = Path.Combine(Path.GetTempPath(), "HazelLogoPic.Png");
                if (!File.Exists(logo))
                    using (Bitmap bmp = new Bitmap(20, 20))
                        bmp.Save(logo, ImageFormat.Png);
                frmSelectPrinter frm = PrintOptions(Con);
                Choose(frm, "PDF", "PDF", "PDF", "PDF");
                // Forms.Printed returns the text sent to the printer while the test-print handler
                // runs.
                string text = Forms.Printed(() => Forms.Click(frm, "btnTestETR_Click"));
                frm.Close();
                // Figures from seeded invoice 1: 2 Pilsner at 250 = 500.00, total 700, paid 1000,
                // so change 300.00.
                Assert.Contains("Pilsner", text);
                Assert.Contains("500.00", text);
                Assert.Contains("Samosa", text);
                Assert.Contains("Total Bill : 700", text);
                Assert.Contains("Change : 300.00", text);
                // The test print also writes an Audit row. The newest one must carry the corporate
                // name given as the form's last constructor argument.
                Assert.Equal("Hazel Bar", Value("top 1 CorporateName", "Audit", " order by ID desc"));
            });
        }
    }
}
