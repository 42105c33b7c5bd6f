/*
 * Drives Manage Users as admin through frmUsers' private handlers. Each test reads back the exk
 * row of a user to check what the screen stored. Each permission check box in Permissions pairs by
 * position with an exk column in Columns, so Checked and Stored turn both into strings of "1"/"0"
 * in the same order for direct comparison. Questions about the access code are answered by Answer:
 * Yes with a code, or No when the code is null. The categories test first adds products through
 * the inventory screen, assigns categories in the dialog frmUsers opens, and then checks the sales
 * screen's category filter.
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
    /// Manage Users (frmUsers) and the categories screen it opens, driven through their own
    /// handlers as admin, the way the Admin panel opens them. Users here are named "ut...".
    /// </summary>
    [Collection("Database")]
    public class UsersTests
    {
        readonly DatabaseFixture Db;
        readonly clsData Data = new clsData();

        /// <summary>
        /// Both arrays have 18 entries and must stay aligned: the nth check box is stored in the
        /// nth column.
        /// </summary>
        static readonly string[] Permissions = { "chkAdd", "chkEdit", "chkDelete", "chkManageInventory", "chkReports", "chkCanChangePassword", "chkMustChangePassword", "chkAccounts", "chkWebAccess", "chkManageUsers", "chkManageRooms", "chkPOrders", "chkSystemAdmin", "chkBackup", "chkRestore", "chkCanCloseBill", "chkPOS", "chkDiscount" };
        static readonly string[] Columns = { "Add", "Edit", "Delete", "Inventory", "Reports", "CanChangePwd", "MustChangePwd", "Accounts", "WebAccess", "Users", "Rooms", "Orders", "SystemAdmin", "Backup", "Restore", "CanCloseBill", "POS", "Discount" };

        public UsersTests(DatabaseFixture db)
        {
            // Nothing is seeded here. Each test inserts, saves or deletes the "ut" users it needs.
            Db = db;
        }

        void Run(string Sql)
        {
            Assert.Equal("Success", Data.ExcecuteQuery(Sql, Db.ConString));
        }

        DataRow User(string Name)
        {
            DataTable dt = Data.FillDataTable("select * from exk where [User Name] = '" + Name + "'", Db.ConString);
            // Null when no exk row has that user name, which the delete and refusal checks rely
            // on.
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        frmUsers Open()
        {
            frmUsers frm = new frmUsers("admin", "", "Hazel Bar", Db.ConString, "Black", "Red", "ADMIN");
            frm.Show();
            return frm;
        }

        static void Text(frmUsers Frm, string Field, string Value)
        {
            Forms.Get<Control>(Frm, Field).Text = Value;
        }

        static void Fill(frmUsers Frm, string Name, string Group)
        {
            // New runs first, so the check boxes and group are cleared before the fields are
            // filled. Group is set through SelectedItem, so it must be one of the combo's items.
            Forms.Click(Frm, "btnNew_Click");
            Text(Frm, "txtUserName", Name);
            Text(Frm, "txtNames", Name + " Full");
            Forms.Get<ComboBox>(Frm, "ddlUserGroup").SelectedItem = Group;
            Text(Frm, "txtAddress", "Box 1");
            Text(Frm, "txtMobileNumber", "0711000000");
        }

        static void Show(frmUsers Frm, string Name)
        {
            Forms.Get<TextBox>(Frm, "txtSearch").Text = Name;
            ListView list = Forms.Get<ListView>(Frm, "lvProd");
            // Typing in the search box filters the list. Single throws unless exactly one item has
            // this name, and selecting it loads that user into the form.
            list.Items.Cast<ListViewItem>().Single(i => i.Text == Name).Selected = true;
        }

        /// <summary>Runs a handler, answering the access code question (Yes with Code, or No).</summary>
        static void Answer(Action Handler, string Code)
        {
            // Message boxes get Yes when a code is given and No when Code is null. The keyboard
            // input form receives the code. An empty string is not null, so it still answers Yes.
            using (new Dialogs(frm =>
            {
                if (frm is MyMessageBox)
                    Dialogs.Press(frm, Code == null ? "btnNo" : "btnYes");
                else if (frm is frmKeyboardInput)
                {
                    Forms.Get<TextBox>(frm, "txtInput").Text = Code;
                    Dialogs.Press(frm, "btnOK");
                }
            }))
                Handler();
        }

        static string Checked(frmUsers Frm)
        {
            // For example, a user with only Add and Discount ticked gives "1", then sixteen "0",
            // then "1".
            return string.Concat(Permissions.Select(p => Forms.Get<CheckBox>(Frm, p).Checked ? "1" : "0"));
        }

        static string Stored(DataRow Row)
        {
            return string.Concat(Columns.Select(c => Row[c].ToString()));
        }

        [Fact]
        public void AddUpdateAndDeleteAUser()
        {
            // EmailUserRoles at '1' makes save and update write Email rows, counted below by
            // subject. The finally sets it back to '0' whatever happens.
            Run("update SystemValues set KeyValue = '1' where KeyName = 'EmailUserRoles'");
            try
            {
                frmUsers frm = Open();
                Fill(frm, "utcashier", "CASHIER");
                Forms.Get<CheckBox>(frm, "chkBackup").Checked = true;
                // Yes with code 4321 gives the new user that access code.
                Answer(() => Forms.Click(frm, "btnSave_Click"), "4321");
                DataRow row = User("utcashier");
                Assert.Equal("CASHIER", row["User Level"]);
                Assert.Equal("4321", row["AccessCode"]);
                // The user name is not stored as a password: the new user logs on with the access code.
                Assert.Equal(DBNull.Value, row["Password"]);
                Assert.Equal("1", row["Backup"]);
                // CanCloseBill is 1 although only Backup was ticked, because choosing the CASHIER
                // group ticks it, as the photo test checks.
                Assert.Equal("1", row["CanCloseBill"]);
                Assert.Equal("0", row["Users"]);
                Assert.Contains(Forms.Get<ListView>(frm, "lvProd").Items.Cast<ListViewItem>(), i => i.Text == "utcashier");
                Assert.Equal("1", Data.GetValueFromTable("count(*)", "Email", " where Subject = 'New User Added : utcashier Full'", Db.ConString));

                Show(frm, "utcashier");
                Text(frm, "txtMobileNumber", "0733999999");
                Forms.Get<CheckBox>(frm, "chkBackup").Checked = false;
                Forms.Get<CheckBox>(frm, "chkManageInventory").Checked = true;
                // Answering No to the access-code question keeps the stored code 4321.
                Answer(() => Forms.Click(frm, "btnUpdate_Click"), null);
                row = User("utcashier");
                Assert.Equal("0733999999", row["MobileNo"]);
                Assert.Equal("0", row["Backup"]);
                Assert.Equal("1", row["Inventory"]);
                Assert.Equal("4321", row["AccessCode"]);
                Assert.Equal("1", Data.GetValueFromTable("count(*)", "Email", " where Subject = 'User Roles Updated : utcashier Full'", Db.ConString));

                Show(frm, "utcashier");
                // The delete is answered Yes. The row must go, and the list must drop the user.
                Answer(() => Forms.Click(frm, "btnDelete_Click"), "");
                Assert.Null(User("utcashier"));
                Assert.DoesNotContain(Forms.Get<ListView>(frm, "lvProd").Items.Cast<ListViewItem>(), i => i.Text == "utcashier");
                frm.Close();
            }
            finally
            {
                Run("update SystemValues set KeyValue = '0' where KeyName = 'EmailUserRoles'");
            }
        }

        [Fact]
        public void SaveAndUpdateRefuseMissingFieldsAndDuplicates()
        {
            frmUsers frm = Open();
            Label error = Forms.Get<Label>(frm, "lblError");
            // Each pass refills every field and then clears just one. Every variant must write no
            // row and show no success text.
            foreach (string field in new[] { "txtNames", "txtAddress", "ddlUserGroup", "txtMobileNumber" })
            {
                Fill(frm, "utrules", "WAITER");
                if (field == "ddlUserGroup")
                    Forms.Get<ComboBox>(frm, field).SelectedIndex = -1;
                else
                    Text(frm, field, "");
                Answer(() => Forms.Click(frm, "btnSave_Click"), null);
                Assert.Null(User("utrules"));
                Assert.DoesNotContain("Success", error.Text);
            }

            // An existing name is refused, and the existing admin row keeps its ADMIN level.
            Fill(frm, "admin", "WAITER");
            Answer(() => Forms.Click(frm, "btnSave_Click"), null);
            Assert.Equal("The user admin already exists in the system.", error.Text);
            Assert.Equal("ADMIN", User("admin")["User Level"]);

            // utrules is saved with all fields this time, so the update path can be tested on a
            // real row.
            Fill(frm, "utrules", "WAITER");
            Answer(() => Forms.Click(frm, "btnSave_Click"), null);
            Show(frm, "utrules");
            Text(frm, "txtAddress", "");
            Text(frm, "txtMobileNumber", "0799");
            // The blank address is refused, and the new mobile number is not stored either.
            Answer(() => Forms.Click(frm, "btnUpdate_Click"), null);
            Assert.Equal("User's address is required.", error.Text);
            Assert.Equal("0711000000", User("utrules")["MobileNo"]);
            frm.Close();
            Run("delete from exk where [User Name] = 'utrules'");
        }

        [Fact]
        public void PermissionBoxesAndPhotoFollowTheUserShown()
        {
            // Removes these names first, so rows left by an earlier run don't make the inserts or
            // Single lookups fail.
            Run("delete from exk where [User Name] in ('utall', 'utnone', 'utpic', 'utnopic')");
            // The column list comes from Columns, so utall gets '1' in every permission column and
            // utnone '0', aligned with the check boxes.
            Run("insert into exk ([User Name], [User Level], FullNames, Address, MobileNo, " + string.Join(", ", Columns.Select(c => "[" + c + "]")) + ") values ('utall', 'DIRECTOR', 'All', 'Box', '07', " + string.Join(", ", Columns.Select(c => "'1'")) + ")");
            Run("insert into exk ([User Name], [User Level], FullNames, Address, MobileNo, " + string.Join(", ", Columns.Select(c => "[" + c + "]")) + ") values ('utnone', 'SUPERVISOR', 'None', 'Box', '07', " + string.Join(", ", Columns.Select(c => "'0'")) + ")");
            frmUsers frm = Open();

            Show(frm, "utall");
            Assert.Equal(new string('1', Columns.Length), Checked(frm));
            Show(frm, "utnone");
            Assert.Equal(new string('0', Columns.Length), Checked(frm));
            // Updating the all-clear user unchanged must write all zeros back.
            Answer(() => Forms.Click(frm, "btnUpdate_Click"), null);
            Assert.Equal(new string('0', Columns.Length), Stored(User("utnone")));

            Show(frm, "utall");
            // New, run after utall was shown, must clear every box and leave no group selected.
            Forms.Click(frm, "btnNew_Click");
            Assert.Equal(new string('0', Columns.Length), Checked(frm));
            Assert.Equal(-1, Forms.Get<ComboBox>(frm, "ddlUserGroup").SelectedIndex);

            string photo = Path.Combine(Path.GetTempPath(), "ut-user-photo.png");
            using (Bitmap bmp = new Bitmap(8, 8))
                bmp.Save(photo, ImageFormat.Png);
            Fill(frm, "utpic", "CASHIER");
            // The photo path is set on the label directly. The save then stores that image's bytes
            // in Pic.
            Forms.Get<Label>(frm, "lblpicName").Text = photo;
            Answer(() => Forms.Click(frm, "btnSave_Click"), null);
            // Waiters and POS assistants, like cashiers, are not given the right to manage users.
            foreach (string group in new[] { "WAITER", "POS ASSISTANT" })
            {
                // Choosing WAITER or POS ASSISTANT leaves chkManageUsers clear.
                Fill(frm, "utnopic", group);
                Assert.False(Forms.Get<CheckBox>(frm, "chkManageUsers").Checked);
            }
            Fill(frm, "utnopic", "CASHIER");
            // Choosing CASHIER ticks chkCanCloseBill.
            Assert.True(Forms.Get<CheckBox>(frm, "chkCanCloseBill").Checked);
            Answer(() => Forms.Click(frm, "btnSave_Click"), null);
            // utpic's photo is stored as bytes. utnopic, filled after New with no photo, has a
            // null Pic.
            Assert.IsType<byte[]>(User("utpic")["Pic"]);
            Assert.Equal(DBNull.Value, User("utnopic")["Pic"]);
            frm.Close();
        }

        [Fact]
        public void CategoriesAreStoredAsTheSalesScreenReadsThem()
        {
            Run("delete from exk where [User Name] = 'utseller'");
            Run("insert into exk ([User Name], [User Level], FullNames) values ('utseller', 'CASHIER', 'Seller')");
            // The categories come from products saved in the inventory screen.
            frmInventoryMgr inventory = new frmInventoryMgr(Db.ConString, "admin", "", "PDF", "ADMIN");
            inventory.Show();
            foreach (string name in new[] { "UtBeer", "UtFood", "UtWine" })
            {
                Forms.Click(inventory, "btnNew_Click");
                // Product id and description are both the name plus "Item". Each category typed
                // into cmbCategory is new, which adds it.
                Forms.Get<TextBox>(inventory, "txtProductID").Text = Forms.Get<TextBox>(inventory, "txtDescription").Text = name + "Item";
                Forms.Get<ComboBox>(inventory, "cmbCategory").Text = name;
                Forms.Click(inventory, "btnSave_Click");
            }
            inventory.Close();
            frmUsers users = Open();
            string[] ticked = null;
            // The categories dialog opens twice. On the first pass it ticks UtBeer and UtWine,
            // saves, and sets ticked to an empty array as a marker. On the second pass it records
            // what is ticked when utseller is reopened.
            using (new Dialogs(frm =>
            {
                ComboBox user = Forms.Get<ComboBox>(frm, "cboUsers");
                CheckedListBox list = Forms.Get<CheckedListBox>(frm, "chkCategories");
                user.SelectedItem = "utseller";
                if (ticked == null)
                {
                    list.SetItemChecked(list.Items.IndexOf("UtBeer"), true);
                    list.SetItemChecked(list.Items.IndexOf("UtWine"), true);
                    Dialogs.Press(frm, "btnSave");
                    ticked = new string[0];
                }
                else
                    ticked = list.CheckedItems.Cast<string>().ToArray();
                Dialogs.Press(frm, "btnClose");
            }))
            {
                Forms.Click(users, "btnSpecificCategories_Click");
                Forms.Click(users, "btnSpecificCategories_Click");
            }
            // Categories are stored as one string with a comma before each name.
            Assert.Equal(",UtBeer,UtWine", User("utseller")["CategoriesAssigned"]);
            Assert.Equal(new[] { "UtBeer", "UtWine" }, ticked);
            users.Close();

            frmBarPos sales = new frmBarPos("utseller", "CASHIER", Db.ConString, null);
            // Dialogs shown while the sales screen loads are closed.
            using (new Dialogs(frm => frm.Close()))
                sales.Show();
            // The stored list turns into an SQL IN-list, and only UtBeer and UtWine of the Ut
            // categories appear in the category combo.
            Assert.Equal("('UtBeer','UtWine')", Forms.Get<string>(sales, "lvCategoriesIn"));
            Assert.Equal(new[] { "UtBeer", "UtWine" }, Forms.Get<ComboBox>(sales, "cmbCategory").Items.Cast<object>().Select(i => i.ToString()).Where(i => i.StartsWith("Ut")).ToArray());
            sales.Dispose();
        }
    }
}
