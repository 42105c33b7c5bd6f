/*
 * Drives each admin screen through its own click handlers by reflection, then checks the result
 * through clsData queries or through a newly built sales screen that reads the same tables. All
 * classes in the Database collection share one server, so rows written here stay for later tests.
 * The Options test and the background-colour test put the Options row and the registry colour back
 * in finally blocks. Modal dialogs are answered by a Dialogs timer.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Hazel.Tests
{
    /// <summary>
    /// The screens of the Admin panel, each driven through its own handlers, and what the sales
    /// screen (built as the logon builds it) then reads from the tables they wrote.
    /// </summary>
    [Collection("Database")]
    public class AdminTests
    {
        /// <summary>
        /// One server shared by every class in the Database collection: ConString reaches it, and
        /// DataFolder is where it keeps its files.
        /// </summary>
        readonly DatabaseFixture Db;
        /// <summary>
        /// Reads back what the screens wrote; the screens themselves receive the connection string,
        /// not this object.
        /// </summary>
        readonly clsData Data = new clsData();

        public AdminTests(DatabaseFixture db)
        {
            Db = db;
        }

        /// <summary>
        /// Writes through the Control base type, so the same call fills a TextBox or types into a
        /// ComboBox such as cmbCategory.
        /// </summary>
        static void Set(Form Frm, string Box, string Text)
        {
            Forms.Get<Control>(Frm, Box).Text = Text;
        }

        /// <summary>
        /// The screens whose status is checked report a save, a rejection or a backup result in
        /// this label.
        /// </summary>
        static string Info(Form Frm)
        {
            return Forms.Get<Label>(Frm, "lblInfo").Text;
        }

        /// <summary>
        /// Each test builds a new sales screen, so it reads the tables as they stand after the
        /// admin screen has saved.
        /// </summary>
        frmBarPos SalesScreen()
        {
            return new frmBarPos("admin", "ADMIN", Db.ConString, null);
        }

        [Fact]
        public void InventoryAddsAndChangesAProductTheSalesScreenFinds()
        {
            frmInventoryMgr frm = new frmInventoryMgr(Db.ConString, "admin", "", "PDF", "ADMIN");
            frm.Show();
            // After New, only the ID and a price are filled, so the save is refused and the lookup
            // below finds no row, which comes back as an empty string.
            Forms.Click(frm, "btnNew_Click");
            Set(frm, "txtProductID", "ADMSTOUT");
            Set(frm, "txtSellingPrice", "300");
            Forms.Click(frm, "btnSave_Click");
            Assert.Equal("Product ID, description and category are required", Info(frm));
            Assert.Equal("", Data.GetValueFromTable("ProductID", "Product", " where ProductID = 'ADMSTOUT'", Db.ConString));

            Set(frm, "txtDescription", "Admin Stout");
            Set(frm, "cmbCategory", "AdminBeer");
            Set(frm, "txtQuantity", "12");
            // Both flags are ticked before the valid save, so the stored row carries them.
            Forms.Get<CheckBox>(frm, "chkQuantify").Checked = true;
            Forms.Get<CheckBox>(frm, "chkVAT").Checked = true;
            Set(frm, "txtSellingPrice", "abc");
            Forms.Click(frm, "btnSave_Click");
            Assert.Equal("Prices and quantity must be numbers", Info(frm));
            Set(frm, "txtSellingPrice", "300");
            // The same ID is saved twice: the first save reports Added, and the second, with 320,
            // reports Saved, so the second changes the row instead of adding one.
            Forms.Click(frm, "btnSave_Click");
            Assert.Equal("Added ADMSTOUT", Info(frm));
            Set(frm, "txtSellingPrice", "320");
            Forms.Click(frm, "btnSave_Click");
            Assert.Equal("Saved ADMSTOUT", Info(frm));
            frm.Close();
            // An empty family-and-friends price took the first selling price.
            Assert.Equal("300", Data.GetValueFromTable("FandFSellingPrice", "Product", " where ProductID = 'ADMSTOUT'", Db.ConString));
            // The new category was added where the product edit screen lists categories.
            using (frmEdit edit = new frmEdit("ADMSTOUT", Db.ConString, false, "Black", "", "Red", "admin", "", "Edit"))
                Assert.Contains("AdminBeer", Forms.Get<ComboBox>(edit, "cboCategory").Items.Cast<string>());

            using (frmBarPos pos = SalesScreen())
            {
                // Typing the ID into the search combo has to narrow lstItems to that one product;
                // Assert.Single fails if the search finds none or several.
                Forms.Get<ComboBox>(pos, "txtCategorySearch").Text = "ADMSTOUT";
                ListViewItem found = Assert.Single(Forms.Get<ListView>(pos, "lstItems").Items.Cast<ListViewItem>());
                Assert.Equal("ADMSTOUT", found.Text);
                // The price shown is the second save's 320, formatted with two decimals.
                Assert.Equal("320.00", found.SubItems[1].Text);
                Assert.Equal("True", found.SubItems[3].Text);
            }
        }

        [Fact]
        public void ClientsAddedChangedAndDeletedAreWhatTheSalesScreenLists()
        {
            frmClients frm = new frmClients(Db.ConString, "admin", "Black", "Red", "");
            frm.Show();
            // Each pass starts a new client, so the two names become two rows, and each save
            // reports Added with its name.
            foreach (string name in new[] { "Admin Client Keep", "Admin Client Gone" })
            {
                Forms.Click(frm, "btnNew_Click");
                Set(frm, "txtCustomerName", name);
                Set(frm, "txtCustomerAddress", "Old Road");
                Forms.Click(frm, "btnSave_Click");
                Assert.Equal("Added " + name, Info(frm));
            }
            ListView list = Forms.Get<ListView>(frm, "lvClients");
            // Selecting the Keep row is what makes the following Save change that client's
            // address; the row is found by the name in its second column.
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Admin Client Keep").Selected = true;
            Set(frm, "txtCustomerAddress", "New Road 7");
            Forms.Click(frm, "btnSave_Click");
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Admin Client Gone").Selected = true;
            Forms.Click(frm, "btnDelete_Click");
            Assert.Equal("Deleted Admin Client Gone", Info(frm));
            frm.Close();

            using (frmBarPos pos = SalesScreen())
            {
                // The two combos are read as parallel lists: a name's index in ComboName is its
                // address's index in ComboAddress, which the next lines rely on.
                string[] names = Forms.Get<ComboBox>(pos, "ComboName").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                string[] addresses = Forms.Get<ComboBox>(pos, "ComboAddress").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                int keep = Array.IndexOf(names, "Admin Client Keep");
                Assert.Equal("New Road 7", addresses[keep]);
                Assert.DoesNotContain("Admin Client Gone", names);
            }
        }

        [Fact]
        public void SettingsAndBackgroundColourSavedAreReadBackByTheDataLayer()
        {
            frmSystemSettings frm = new frmSystemSettings("admin", "", "Hazel Bar", Db.ConString, "Black", "Red");
            frm.Show();
            // The same key is saved twice with different values, so the second save must replace
            // the first rather than add a row.
            foreach (string value in new[] { "first", "second" })
            {
                Set(frm, "txtKeyName", "AdminTestKey");
                Set(frm, "txtKeyValue", value);
                Forms.Click(frm, "btnSave_Click");
            }
            Assert.Equal("second", Data.GetSystemOption("AdminTestKey", Db.ConString, "default", "admin"));
            Assert.Equal("1", Data.GetValueFromTable("count(*)", "SystemValues", " where KeyName = 'AdminTestKey'", Db.ConString));
            // With a duplicate key the inner select returns two IDs and the statement fails;
            // GetValueFromTable then gives an empty string instead of 1.
            Assert.Equal("1", Data.GetValueFromTable("count(*)", "SystemValues", " where ID = (select ID from SystemValues where KeyName = 'AdminTestKey')", Db.ConString));

            try
            {
                // The colour goes to the current user's registry, which the finally block clears.
                Forms.Call(frm, "SaveBackColour", Color.Teal);
                using (Form other = new Form())
                {
                    // Orange is passed for every colour, yet the form ends up Teal, so the stored
                    // background wins over the argument.
                    Data.ApplyThemeSettings(other, Color.Orange, Color.Orange, Color.Orange, Db.ConString);
                    Assert.Equal(Color.Teal.ToArgb(), other.BackColor.ToArgb());
                }
            }
            finally
            {
                // The value is removed even when an assert failed; passing false means no error if
                // it was never written.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\VB and VBA Program Settings\Hazel\Settings", true))
                    key.DeleteValue("BackColour", false);
                frm.Close();
            }
        }

        /// <summary>
        /// The panel's Backup button: a backup that cannot be written is reported and never called
        /// complete; one that is written names its file, which appears under the stand-in's folder.
        /// </summary>
        [Fact]
        public void BackupIsReportedCompleteOnlyWhenItsFileIsWritten()
        {
            frmAdmin frm = new frmAdmin(Db.ConString, "admin", true, "Hazel Bar", "Black", "Red", "PDF", "ADMIN", "", "");
            frm.Show();
            // The backup message names C:\Hazel, and the test finds the written file under this
            // path inside the server's data folder.
            string folder = Path.Combine(Db.DataFolder, "C", "Hazel");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(Path.GetDirectoryName(folder));
            // A plain file placed where the backup folder belongs makes the first backup unable to
            // create its folder.
            File.WriteAllText(folder, "a file where the backup folder should be");
            Dialogs dialogs;
            try
            {
                // Every dialog raised during the failing backup is answered Yes, and its caption
                // and text are recorded in Seen.
                using (dialogs = new Dialogs(box => Dialogs.Press(box, "btnYes")))
                    Forms.Click(frm, "btnBackup_Click");
            }
            finally
            {
                // The blocking file is removed even if the click threw, so the second backup can
                // create its folder.
                File.Delete(folder);
            }
            Assert.Contains("Exception Creating Backup", Assert.Single(dialogs.Seen));
            Assert.DoesNotContain("complete", Info(frm));

            Forms.Click(frm, "btnBackup_Click");
            // The file name is cut from the message after its last backslash.
            string file = Info(frm).Substring(Info(frm).LastIndexOf('\\') + 1);
            Assert.StartsWith("Database backup complete @ C:\\Hazel\\Hazel_", Info(frm));
            // In Calibri, as on Windows, the whole text fits the panel.
            Assert.True(Forms.Get<Label>(frm, "lblInfo").Right <= Forms.Get<GroupBox>(frm, "groupAdminPanel").Width);
            Assert.True(new FileInfo(Path.Combine(folder, file)).Length > 0);
            frm.Close();
        }

        [Fact]
        public void OptionsSavedAreReadByTheSalesScreen()
        {
            string[] columns = { "Company_Name", "VATRate", "VAT" };
            // The default row's name, rate, VAT flag and logo are kept so the finally block can
            // restore them for other tests.
            string[] before = columns.Select(c => Data.GetValueFromTable(c, "Options", " where IsDefault = '1'", Db.ConString)).ToArray();
            byte[] pic = (byte[])Data.FillDataTable("select Pic from Options where IsDefault = '1'", Db.ConString).Rows[0]["Pic"];
            string logo = Path.Combine(Path.GetTempPath(), "AdminTestsLogo.png");
            // Its 37 by 23 size is what identifies this logo on the sales screen at the end.
            using (Bitmap bmp = new Bitmap(37, 23))
                bmp.Save(logo, ImageFormat.Png);
            frmOptions frm = new frmOptions("admin", "", Db.ConString);
            frm.Show();
            try
            {
                // A rate that is not a number is refused, and the stored VATRate stays as it was.
                Set(frm, "txtVATRate", "fourteen");
                Forms.Click(frm, "btnSave_Click");
                Assert.Equal("The VAT rate must be a number", Info(frm));
                Assert.Equal(before[1], Data.GetValueFromTable("VATRate", "Options", " where IsDefault = '1'", Db.ConString));

                Set(frm, "txtCompanyName", "Admin Tavern");
                Set(frm, "txtVATRate", "14");
                Forms.Get<CheckBox>(frm, "chkVAT").Checked = true;
                Forms.Call(frm, "LoadLogo", logo);
                Forms.Click(frm, "btnSave_Click");
                Assert.Equal("Options saved", Info(frm));

                using (frmBarPos pos = SalesScreen())
                {
                    // The sales screen is never shown, so its Load handler, which the test expects
                    // to read the saved options, is called by hand.
                    Forms.Call(pos, "frmBarPos_Load", null, EventArgs.Empty);
                    Assert.Equal("Admin Tavern", Forms.Get<Label>(pos, "lblBusinessName").Text);
                    Assert.Equal(14m, Forms.Get<decimal>(pos, "hvCurrentVATRate"));
                    Assert.True(Forms.Get<bool>(pos, "VATEnabled"));
                    Assert.Equal(new Size(37, 23), Forms.Get<PictureBox>(pos, "pictBusinessLogo").Image.Size);
                }
            }
            finally
            {
                frm.Close();
                // Restores the kept values through parameters, so a name with a quote and the raw
                // picture bytes go back unchanged.
                using (SqlConnection cn = new SqlConnection(Db.ConString))
                {
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("update Options set Company_Name = @a, VATRate = @b, VAT = @c, Pic = @d where IsDefault = '1'", cn);
                    cmd.Parameters.AddWithValue("@a", before[0]);
                    cmd.Parameters.AddWithValue("@b", before[1]);
                    cmd.Parameters.AddWithValue("@c", before[2]);
                    cmd.Parameters.AddWithValue("@d", pic);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void AdminPanelHandsTheStoredBusinessDetailsToReports()
        {
            // The name passed in differs from the stored Company_Name, so the checks below show
            // that the panel uses the stored one.
            frmAdmin frm = new frmAdmin(Db.ConString, "admin", true, "Name From Caller", "Black", "Red", "PDF", "ADMIN", "", "");
            frm.Show();
            string[] stored = new[] { "Company_Name", "VATRate", "Address1" }.Select(c => Data.GetValueFromTable(c, "Options", " where IsDefault = '1'", Db.ConString)).ToArray();
            string company = stored[0];
            Assert.Equal(company, frm.Text);
            string[] handed = null;
            // When the reports form opens modally, its four fields are read and the form is
            // closed, which lets btnReports_Click return.
            using (new Dialogs(reports =>
            {
                handed = new[] { "BusinessName", "Company_Name", "VATRate", "Address1" }.Select(f => Forms.Get<string>(reports, f)).ToArray();
                reports.Close();
            }))
                Forms.Click(frm, "btnReports_Click");
            // Both name fields carry the stored company, and the rate and address come straight
            // from the default Options row.
            Assert.Equal(new[] { company, company, stored[1], stored[2] }, handed);
            frm.Close();
        }
    }
}
