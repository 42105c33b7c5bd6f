/*
 * Maintains the staff accounts stored in the exk table: it lists and filters them, loads one into
 * the edit fields, and inserts, updates or deletes it along with its permission flags. The
 * constructor reads the logged-on user's level, which limits the groups that can be assigned, and
 * the email-notification switch. It then fills the list through txtSearch_TextChanged, which every
 * filter control and each successful write re-runs. Selecting a list row loads that account and
 * enables Update and Delete, while New clears the fields and enables Save. Save, Update and Delete
 * turn each permission check box into a "0"/"1" value and, when the switch is on, hand an HTML
 * summary of the granted rights to clsData.WriteEmailsToDatabase. A picture file chosen with
 * Browse is written to the account's Pic column in a separate statement after the main write.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Priberex.DataServer;
using System.Text;
using System.IO;
using System.Linq;
using System.Drawing.Drawing2D;

namespace Hazel
{
    public partial class frmUsers : Form
    {
        /// <summary>
        /// Business, VAT, footer and address settings that are only handed on to frmReports in
        /// btnmyReports_Click; this form neither shows nor edits them.
        /// </summary>
        private string BusinessName;
        private string VATRate;
        private string InvoiceFooter1;
        private string ReportFooter;
        private string Company_Name;
        private string Slogan;
        private string location;
        private string Address1;
        private string Address2;
        private string Address3;
        private string Telephone_Numbers;

        /// <summary>
        /// Connection string for every query and command in the form, including the separate
        /// connections opened for the picture upload.
        /// </summary>
        string ConString = "";
        string BackgroundColour = "";
        string ButtonColour = "";
        /// <summary>
        /// Passed to MyMessageBox and to the child forms together with the theme colours.
        /// </summary>
        string wsdl = "";
        string HazelUserName = "";
        string VAT_Number = "";
        string clientID = "";
        /// <summary>
        /// Level of the logged-on user, read from exk in the constructor; AddUserGroups uses it to
        /// decide which groups can be assigned.
        /// </summary>
        string UserLevel = "";
        /// <summary>
        /// When true, each successful add, update or delete also writes a notification email
        /// through clsData.WriteEmailsToDatabase.
        /// </summary>
        bool EmailUserRoles = false;
        string DefaultPOSPrinterName = "";
        /// <summary>
        /// Shared DataServer used by the email-recipient queries; txtSearch_TextChanged creates its
        /// own local instance instead.
        /// </summary>
        DataServer PriberexDs = new DataServer();
        /// <summary>
        /// Group of the logged-on user as given by the caller, passed on only to frmReports.
        /// </summary>
        string UserGroupB = "";

        /// <summary>
        /// Order matters here: UserLevel has to be loaded before AddUserGroups reads it, and the
        /// list fill at the end runs with whatever the filter controls hold at construction.
        /// </summary>
        public frmUsers(string hazelUserName, string ClientID, string BusinessName, string connectionString, string backgroundColour, string buttonColour, string userGroup)
        {

            // Has to run first so the controls touched by the following steps exist.
            InitializeComponent();
            UserGroupB = userGroup;
            BackgroundColour = backgroundColour; ButtonColour = buttonColour;
            ConString = connectionString;
            HazelUserName = hazelUserName;
            clientID = ClientID;
            clsData cls = new clsData();
            // Opaque orange, passed to ApplyThemeSettings as all three of its colour arguments.
            Color textColor = Color.FromArgb(255, 255, 128, 0);
            cls.ApplyThemeSettings(this, textColor, textColor, textColor, ConString);
            // The user name is spliced into a string literal, so each single quote is doubled; a
            // name a'b becomes 'a''b' in the where clause.
            UserLevel = cls.GetValueFromTable("[User Level]", "exk", " where [User Name] = '" + HazelUserName.Replace("'", "''") + "'", ConString);
            // The setting comes back as text, and clsData's CheckBool turns it into the flag that
            // gates the notification emails.
            EmailUserRoles = cls.CheckBool(cls.GetValueFromTable("KeyValue", "SystemValues", " where KeyName = 'EmailUserRoles'", ConString));
            AddUserGroups();
            // Calling the handler directly with null arguments loads the list; the handler ignores
            // both arguments.
            txtSearch_TextChanged(null, null);
        }

        /// <summary>
        /// Fills the group drop-down according to the logged-on user. The account named Hazel or a
        /// DIRECTOR gets all 13 groups. An ADMIN gets 9, which leave out ADMIN, AUDIT, DIRECTOR and
        /// MANAGEMENT. Every other level gets 9 that leave out ADMIN, AUDIT, CASHIER and DIRECTOR
        /// but keep MANAGEMENT. Items are appended, so a second call would list each group twice.
        /// </summary>
        private void AddUserGroups()
        {
            if ((HazelUserName == "Hazel") || (UserLevel == "DIRECTOR"))
            {
                ddlUserGroup.Items.Add("ADMIN");

                ddlUserGroup.Items.Add("AUDIT");

                ddlUserGroup.Items.Add("CASHIER");

                ddlUserGroup.Items.Add("CHEF");

                ddlUserGroup.Items.Add("DIRECTOR");
                ddlUserGroup.Items.Add("IT");

                ddlUserGroup.Items.Add("IT MANAGER");

                ddlUserGroup.Items.Add("MANAGEMENT");

                ddlUserGroup.Items.Add("POS ASSISTANT");
                ddlUserGroup.Items.Add("RECEPTION");

                ddlUserGroup.Items.Add("SUPERVISOR");

                ddlUserGroup.Items.Add("WAITER");
                ddlUserGroup.Items.Add("CUSTOMER");
            }
            else if (UserLevel == "ADMIN")
            {
                ddlUserGroup.Items.Add("CASHIER");

                ddlUserGroup.Items.Add("CHEF");

                ddlUserGroup.Items.Add("IT");

                ddlUserGroup.Items.Add("IT MANAGER");

                ddlUserGroup.Items.Add("POS ASSISTANT");
                ddlUserGroup.Items.Add("RECEPTION");

                ddlUserGroup.Items.Add("SUPERVISOR");

                ddlUserGroup.Items.Add("WAITER");
                ddlUserGroup.Items.Add("CUSTOMER");
            }
            else
            {
                ddlUserGroup.Items.Add("CHEF");
                ddlUserGroup.Items.Add("IT");

                ddlUserGroup.Items.Add("IT MANAGER");

                ddlUserGroup.Items.Add("MANAGEMENT");

                ddlUserGroup.Items.Add("POS ASSISTANT");
                ddlUserGroup.Items.Add("RECEPTION");

                ddlUserGroup.Items.Add("SUPERVISOR");

                ddlUserGroup.Items.Add("WAITER");
                ddlUserGroup.Items.Add("CUSTOMER");
            }
        }
        /// <summary>
        /// Maps stored flag text to a bool. Null gives false, "true" and "false" in any case and
        /// "1" and "0" map directly, and anything else goes to Boolean.Parse, which throws
        /// FormatException for text such as "" or "yes". A database null read through ToString
        /// arrives as "" and so throws; lvProd_SelectedIndexChanged catches that.
        /// </summary>
        public bool CheckBool(string res)
        {
            if (res == null) { return false; }
            else if(res.ToLower()=="true") { return true; }
            else if (res.ToLower() == "false") { return false; }
            else if (res == "0") { return false; }
            else if (res == "1") { return true; }
            return Boolean.Parse(res);
        }
        private void label26_Click(object sender, EventArgs e)
        {

        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtUserName_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds a new account. The checks run in a fixed order (names, address, group, mobile
        /// number), and only the first missing field is reported and focused. After that, an
        /// existing user name stops the save before any prompt appears.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtNames.Text == "")
            {
                lblError.Text = "User's Name(s) is required.";
                txtNames.Focus();
            }
            else if (txtAddress.Text == "")
            {
                lblError.Text = "User's address is required.";
                txtAddress.Focus();
            }
            else if (ddlUserGroup.Text == "")
            {
                lblError.Text = "Select the user's group / level of access.";
                ddlUserGroup.Focus();
            }
            else if (txtMobileNumber.Text == "")
            {
                lblError.Text = "User's mobile number is required required.";
                txtMobileNumber.Focus();
            }
            else
            {
                clsData cls = new clsData();
                // A non-empty result means a row with this user name already exists; single quotes
                // are doubled because the name is spliced into the literal.
                string Check = cls.GetValueFromTable("[User Name]", "exk", " where [User Name] = '" + txtUserName.Text.Replace("'", "''") + "'", ConString);

                if (Check != "")
                {
                    // The message repeats the user name as typed, and focus returns to the user
                    // name box so another name can be chosen.
                    lblError.Text = "The user " + txtUserName.Text + " already exists in the system.";
                    txtUserName.Focus();
                }
                else
                {
                    // MyMessageBox returns "1" for yes; any other answer leaves accessCode empty,
                    // and the new row then gets an empty access code.
                    string changeCodeAnswer = MyMessageBox.ShowBox("Do you want to change the user's access code??", "Access Code", BackgroundColour, true, wsdl, ButtonColour, 0, 0, 0, false);
                    string insertSql = "";
                    string accessCode = "";
                    if (changeCodeAnswer == "1")
                    {
                        // The keyboard prompt is shown again for as long as it returns the one
                        // fixed value compared below; any other entry, including an empty one,
                        // ends the loop.
                        do
                        {
                            frmKeyboardInput frmKeyboardInput1 = new frmKeyboardInput();
                            accessCode = frmKeyboardInput1.GetKeyboardNumberText("", true, txtUserName.Text + " , Please choose a new access code (password)");
                        }
                        while (accessCode == "578446578446");
                    }


                    if (accessCode != "")
                    {
                        // The column list and the VALUES list pair up by position, 39 entries
                        // each; adding a column means adding it to both lists and binding a
                        // matching parameter below.
                        insertSql = "INSERT INTO [dbo].[Exk]([User Name],[Password],[User Level],[IDNumber],[Address],[Email],[MobileNo],[DateTime],[DateCreated],[UpdatedBy],[LoggedIn],[Add],[Delete],[Edit],[Inventory],[Reports],[Locked],[Logs],[Users],[CanChangePwd],[MustChangePwd],[Accounts],[Void],[Backup],[Restore],[Customers],[POS],[SystemAdmin],[Orders],[CreatedBy],[WebAccess],[FullNames],[RolNotify],[AccessCode],[CanCloseBill],[Discount],[ClientID],[Rooms],SyncDirection)" +
                            "VALUES(@UserName,@Password,@UserLevel,@IDNumber,@Address,@Email,@MobileNo,@DateTime,@DateCreated,@UpdatedBy,@LoggedIn,@Add,@Delete,@Edit,@Inventory,@Reports,@Locked,@Logs,@Users,@CanChangePwd,@MustChangePwd,@Accounts,@Void,@Backup,@Restore,@Customers,@POS,@SystemAdmin,@Orders,@CreatedBy,@WebAccess,@FullNames,@RolNotify,@AccessCode, @CanCloseBill,@Discount,@ClientID,@Rooms,@SyncDirection)";
                    }
                    else
                    {
                        insertSql = "INSERT INTO [dbo].[Exk]([User Name],[Password],[User Level],[IDNumber],[Address],[Email],[MobileNo],[DateTime],[DateCreated],[UpdatedBy],[LoggedIn],[Add],[Delete],[Edit],[Inventory],[Reports],[Locked],[Logs],[Users],[CanChangePwd],[MustChangePwd],[Accounts],[Void],[Backup],[Restore],[Customers],[POS],[SystemAdmin],[Orders],[CreatedBy],[WebAccess],[FullNames],[RolNotify],[AccessCode],[CanCloseBill],[Discount],[ClientID],[Rooms],SyncDirection)" +
                            "VALUES(@UserName,@Password,@UserLevel,@IDNumber,@Address,@Email,@MobileNo,@DateTime,@DateCreated,@UpdatedBy,@LoggedIn,@Add,@Delete,@Edit,@Inventory,@Reports,@Locked,@Logs,@Users,@CanChangePwd,@MustChangePwd,@Accounts,@Void,@Backup,@Restore,@Customers,@POS,@SystemAdmin,@Orders,@CreatedBy,@WebAccess,@FullNames,@RolNotify,@AccessCode,@CanCloseBill,@Discount,@ClientID,@Rooms,@SyncDirection)";
                    }
                    SqlConnection cnn;
                    // Opened here and closed by hand after the insert, on both the success path
                    // and the exception path.
                    cnn = new SqlConnection(ConString);
                    cnn.Open();
                    SqlCommand cmdInsert = new SqlCommand(insertSql, cnn);
                    // Every permission starts as the text "0" and becomes "1" only when its check
                    // box is ticked; locked, logs, void1, customers and rolNotify have no check
                    // box in this method, so they are always stored as "0".
                    string add = "0";
                    string delete = "0";
                    string edit = "0";
                    string inventory = "0";
                    string reports = "0";
                    string locked = "0";
                    string logs = "0";
                    string users = "0";
                    string canchange = "0";
                    string mustchange = "0";
                    string accounts = "0";
                    string void1 = "0";
                    string backup = "0";
                    string restore = "0";
                    string customers = "0";
                    string pos = "0";
                    string systemadmin = "0";
                    string orders = "0";
                    string webAccess = "0";
                    string rolNotify = "0";
                    string canClose = "0";
                    string ManageRooms = "0";
                    string canDiscount = "0";
                    // Collects one HTML line ending in <br> for each granted right; it feeds only
                    // the notification email body.
                    string ChangesMade = "";
                    // Plain assignment is enough for the first flag because ChangesMade is still
                    // empty at this point; every later flag appends.
                    if (chkAdd.Checked)
                    {
                        add = "1";
                        ChangesMade = "Add : True<br>";
                    }
                    if (chkEdit.Checked)
                    {
                        edit = "1";
                        ChangesMade = ChangesMade + "Edit : True<br>";
                    }

                    if (chkDelete.Checked)
                    {
                        delete = "1";
                        ChangesMade = ChangesMade + "Delete : True<br>";
                    }
                    if (chkManageInventory.Checked)
                    {
                        inventory = "1";
                        ChangesMade = ChangesMade + "Inventory : True<br>";
                    }
                    if (chkReports.Checked)
                    {
                        reports = "1";
                        ChangesMade = ChangesMade + "Reports : True<br>";
                    }
                    if (chkCanChangePassword.Checked)
                    {
                        canchange = "1";
                        ChangesMade = ChangesMade + "Can Change Password : True<br>";
                    }
                    // Must Change Password is saved like the other flags but left out of the email
                    // summary.
                    if (chkMustChangePassword.Checked)
                    {
                        mustchange = "1";
                    }

                    if (chkAccounts.Checked)
                    {
                        accounts = "1";
                        ChangesMade = ChangesMade + "Accounts : True<br>";
                    }
                    if (chkWebAccess.Checked)
                    {
                        webAccess = "1";
                        ChangesMade = ChangesMade + "Web Access : True<br>";
                    }
                    if (chkManageUsers.Checked)
                    {
                        users = "1";
                        ChangesMade = ChangesMade + "Manage Users : True<br>";
                    }
                    if (chkManageRooms.Checked)
                    {
                        ManageRooms = "1";
                        ChangesMade = ChangesMade + "Rooms : True<br>";
                    }

                    if (chkPOrders.Checked)
                    {
                        orders = "1";
                        ChangesMade = ChangesMade + "Purchase Orders : True<br>";
                    }
                    if (chkSystemAdmin.Checked)
                    {
                        systemadmin = "1";
                        ChangesMade = ChangesMade + "System Admin : True<br>";
                    }
                    if (chkBackup.Checked)
                    {
                        backup = "1";
                        ChangesMade = ChangesMade + "Backup : True<br>";
                    }
                    if (chkRestore.Checked)
                    {
                        restore = "1";
                        ChangesMade = ChangesMade + "Restore : True<br>";
                    }
                    if (chkCanCloseBill.Checked)
                    {
                        canClose = "1";
                        ChangesMade = ChangesMade + "Close Bill : True<br>";
                    }
                    if (chkAuthorise.Checked)
                    {

                    }
                    if (chkPOS.Checked)
                    {
                        pos = "1";
                        ChangesMade = ChangesMade + "Point Of Sale : True<br>";
                    }
                    if (chkDiscount.Checked)
                    {
                        canDiscount = "1";
                        ChangesMade = ChangesMade + "Can Give Discount : True<br>";
                    }
                    cmdInsert.Parameters.AddWithValue("CreatedBy", HazelUserName);
                    // The add form offers no password: a new user logs on with the access code chosen here.
                    cmdInsert.Parameters.AddWithValue("@Password", DBNull.Value);
                    cmdInsert.Parameters.AddWithValue("@LoggedIn", "0");
                    cmdInsert.Parameters.AddWithValue("@IDNumber", txtIDNumber.Text);
                    cmdInsert.Parameters.AddWithValue("@Address", txtAddress.Text);
                    cmdInsert.Parameters.AddWithValue("@Email", txtEmail.Text);
                    cmdInsert.Parameters.AddWithValue("@MobileNo", txtMobileNumber.Text);
                    // Both timestamps are stored as text in the yyyy/MMM/dd HH:mm:ss pattern, with
                    // a three-letter month name, taken from the local clock at save time.
                    cmdInsert.Parameters.AddWithValue("@DateCreated", System.DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss"));
                    cmdInsert.Parameters.AddWithValue("@DateTime", System.DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss"));
                    cmdInsert.Parameters.AddWithValue("@FullNames", txtNames.Text);
                    cmdInsert.Parameters.AddWithValue("@UpdatedBy", HazelUserName);
                    cmdInsert.Parameters.AddWithValue("@Add", add);
                    cmdInsert.Parameters.AddWithValue("@Edit", edit);
                    cmdInsert.Parameters.AddWithValue("@Delete", delete);
                    cmdInsert.Parameters.AddWithValue("@Inventory", inventory);
                    cmdInsert.Parameters.AddWithValue("@Reports", reports);
                    cmdInsert.Parameters.AddWithValue("@Locked", locked);
                    cmdInsert.Parameters.AddWithValue("@Logs", logs);
                    cmdInsert.Parameters.AddWithValue("@Users", users);
                    cmdInsert.Parameters.AddWithValue("@CanChangePwd", canchange);
                    cmdInsert.Parameters.AddWithValue("@MustChangePwd", mustchange);
                    cmdInsert.Parameters.AddWithValue("@Accounts", accounts);
                    cmdInsert.Parameters.AddWithValue("@Void", void1);
                    cmdInsert.Parameters.AddWithValue("@Backup", backup);
                    cmdInsert.Parameters.AddWithValue("@Restore", restore);
                    cmdInsert.Parameters.AddWithValue("@Customers", customers);
                    cmdInsert.Parameters.AddWithValue("@POS", pos);
                    cmdInsert.Parameters.AddWithValue("@SystemAdmin", systemadmin);
                    cmdInsert.Parameters.AddWithValue("@Orders", orders);
                    cmdInsert.Parameters.AddWithValue("@WebAccess", webAccess);
                    cmdInsert.Parameters.AddWithValue("@RolNotify", rolNotify);
                    // Holds the code from the keyboard prompt, or an empty string when the user
                    // answered no.
                    cmdInsert.Parameters.AddWithValue("@AccessCode", accessCode);
                    cmdInsert.Parameters.AddWithValue("@CanCloseBill", canClose);
                    cmdInsert.Parameters.AddWithValue("@CategoriesAssigned", "");
                    cmdInsert.Parameters.AddWithValue("@ClientID", clientID);
                    cmdInsert.Parameters.AddWithValue("@Discount", canDiscount);
                    cmdInsert.Parameters.AddWithValue("@Rooms", ManageRooms);
                    // Every insert and update from this form marks the row with SyncDirection
                    // "UP".
                    cmdInsert.Parameters.AddWithValue("@SyncDirection", "UP");
                    cmdInsert.Parameters.AddWithValue("@UserName", txtUserName.Text);
                    // The group stored is whatever text the drop-down currently shows.
                    cmdInsert.Parameters.AddWithValue("@UserLevel", ddlUserGroup.Text);
                    // Only the statement text with its placeholders is logged; parameter values
                    // are not written.
                    WriteLog(" SQL " + cmdInsert.CommandText);
                    try
                    {
                        cmdInsert.ExecuteNonQuery();
                        cnn.Close();

                        lblError.Text = "Successfully added the new user " + txtNames.Text;
                        // The notification is built only after the insert has succeeded; if
                        // anything in this block throws, the catch below reports an add error even
                        // though the row is already written.
                        if (EmailUserRoles == true)
                        {
                            #region Email
                            // Recipients start with every DIRECTOR whose Email is not empty, each
                            // followed by a semicolon.
                            string emailSql = "Select Email FROM [exk] with(nolock) where [User Level] = 'DIRECTOR' and Email <> ''";
                            DataTable dtbl = PriberexDs.FillDataTable(emailSql, ConString);
                            string emails = "";
                            if (dtbl.Rows.Count > 0)
                            {
                                for (int r = 0; r < dtbl.Rows.Count; r++)
                                {
                                    emails = emails + dtbl.Rows[r]["Email"].ToString() + ";";

                                }
                            }

                            // Then, for each Options row, the default recipient and the
                            // SMTPOptions value are appended, each with a semicolon even when
                            // empty. With directors A and B and one Options row holding C and an
                            // empty SMTPOptions, emails becomes "A;B;C;;".
                            emailSql = "select SMTPDefaultRecipientEmail, SMTPOptions, SMTPDefaultRecipientName, SMTPServer, SMTPPort, SMTPSignature from Options";
                            dtbl = PriberexDs.FillDataTable(emailSql, ConString);
                            if (dtbl.Rows.Count > 0)
                            {
                                for (int r = 0; r < dtbl.Rows.Count; r++)
                                {
                                    emails = emails + dtbl.Rows[r]["SMTPDefaultRecipientEmail"].ToString() + ";";
                                    emails = emails + dtbl.Rows[r]["SMTPOptions"].ToString() + ";";
                                }
                            }

                            string sub = "New User Added : " + txtNames.Text;
                            // The body is HTML: ChangesMade adds one line per granted right, and
                            // the acting user, the time and the machine name close the message.
                            string body = "UserName : <b>" + txtNames.Text + "</b> was added." + "<br>ID : " + txtIDNumber.Text + "<br>Group : " + ddlUserGroup.Text + "<br>" + ChangesMade + "<br><br>Created By : " + HazelUserName + " @ " + System.DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss") + "<br>Computer Name : " + Environment.MachineName + "<br>";

                            // The message is handed over with a null fourth argument and the
                            // form's connection string; this method does not send it itself.
                            cls.WriteEmailsToDatabase(emails, sub, body, null, ConString);
                            #endregion Email

                        }
                    }
                    catch (Exception ex)
                    {

                        // On failure the method returns early, so the picture upload and the field
                        // reset below run only after a successful insert, and the entries stay on
                        // screen for correction.
                        lblError.Text = "An error occurred while adding the user. Please check your entry. \n" + ex.Message;
                        WriteLog(" Exception adding user to the system : " + txtUserName.Text + " Exception " + ex.Message);
                        cnn.Close();
                        return;
                    }
                    // lblpicName holds the file path chosen in btnBrowse_Click; an empty label
                    // means no picture was picked.
                    if (lblpicName.Text != "")
                    {
                        try
                        {
                            // The picture is written in a second statement on its own connection,
                            // matched by user name. If reading the file or the update fails, the
                            // account still exists and the error is only logged.
                            byte[] byteArray = System.IO.File.ReadAllBytes(lblpicName.Text);
                            using (SqlConnection picConnection = new SqlConnection(ConString))
                            {
                                SqlCommand queryCommand = new SqlCommand("Update exk set [Pic] = @Pic where [User Name] = @UserName", picConnection);
                                queryCommand.Parameters.AddWithValue("@Pic", byteArray);
                                queryCommand.Parameters.AddWithValue("@UserName", txtUserName.Text);
                                picConnection.Open();
                                queryCommand.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            WriteLog(" An exception occurred while uploading the image. \n" + ex.Message);
                        }

                    }
                    // After a successful add, Save stays disabled until New is pressed again;
                    // clearing the search text and reloading shows the full list, including the
                    // new account.
                    btnSave.Enabled = false;
                    clearAllFields();
                    txtSearch.Text = "";
                    txtSearch_TextChanged(null, null);
                    btnNew.Focus();
                }
            }
        }

        /// <summary>
        /// Writes the edited fields and flags back to the row whose user name is in txtUserName.
        /// Validation follows btnSave_Click, except that a missing address is reported without
        /// moving focus. There is no duplicate-name check, because the row is meant to exist
        /// already.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            clsData cls = new clsData();
            if (txtNames.Text == "")
            {
                lblError.Text = "User's Name(s) is required.";
                txtNames.Focus();
            }
            else
            {
                if (txtAddress.Text == "")
                {
                    lblError.Text = "User's address is required.";
                }
                else if (ddlUserGroup.Text == "")
                {
                    lblError.Text = "Select the user's group / level of access.";
                    ddlUserGroup.Focus();
                }
                else if (txtMobileNumber.Text == "")
                {
                    lblError.Text = "User's mobile number is required required.";
                    txtMobileNumber.Focus();
                }
                else
                {
                    // A yes opens the numeric keypad once; an empty entry there is treated the
                    // same as answering no.
                    string changeCodeAnswer = MyMessageBox.ShowBox("Do you want to change the user's access code??", "Access Code", BackgroundColour, true, wsdl, ButtonColour, 0, 0, 0, false);
                    string accessCode = "";
                    if (changeCodeAnswer == "1")
                    {
                        frmKeyboardNumberInput frmKeyboardNumberInput1 = new frmKeyboardNumberInput();
                        accessCode = frmKeyboardNumberInput1.GetKeyboardNumberText("", true, txtUserName.Text + " , Please choose a new pass code)");
                    }

                    // The flag strings are built exactly as in btnSave_Click, so locked, logs,
                    // void1, customers and rolNotify, which have no check box here, are written as
                    // "0" on every update.
                    string add = "0";
                    string delete = "0";
                    string edit = "0";
                    string inventory = "0";
                    string reports = "0";
                    string locked = "0";
                    string logs = "0";
                    string users = "0";
                    string canchange = "0";
                    string mustchange = "0";
                    string accounts = "0";
                    string void1 = "0";
                    string backup = "0";
                    string restore = "0";
                    string customers = "0";
                    string pos = "0";
                    string systemadmin = "0";
                    string orders = "0";
                    string webAccess = "0";
                    string rolNotify = "0";
                    string canClose = "0";
                    string ManageRooms = "0";
                    string canDiscount = "0";
                    string ChangesMade = "";
                    if (chkAdd.Checked)
                    {
                        add = "1";
                        ChangesMade = "Add : True<br>";
                    }
                    if (chkEdit.Checked)
                    {
                        edit = "1";
                        ChangesMade = ChangesMade + "Edit : True<br>";
                    }

                    if (chkDelete.Checked)
                    {
                        delete = "1";
                        ChangesMade = ChangesMade + "Delete : True<br>";
                    }
                    if (chkManageInventory.Checked)
                    {
                        inventory = "1";
                        ChangesMade = ChangesMade + "Inventory : True<br>";
                    }
                    if (chkReports.Checked)
                    {
                        reports = "1";
                        ChangesMade = ChangesMade + "Reports : True<br>";
                    }

                    if (chkCanChangePassword.Checked)
                    {
                        canchange = "1";
                        ChangesMade = ChangesMade + "Can Change Password : True<br>";
                    }
                    if (chkMustChangePassword.Checked)
                    {
                        mustchange = "1";
                    }

                    if (chkAccounts.Checked)
                    {
                        accounts = "1";
                        ChangesMade = ChangesMade + "Accounts : True<br>";
                    }

                    if (chkWebAccess.Checked)
                    {
                        webAccess = "1";
                        ChangesMade = ChangesMade + "Web Access : True<br>";
                    }

                    if (chkManageUsers.Checked)
                    {
                        users = "1";
                        ChangesMade = ChangesMade + "Manage Users : True<br>";
                    }

                    if (chkManageRooms.Checked)
                    {
                        ManageRooms = "1";
                        ChangesMade = ChangesMade + "Rooms : True<br>";
                    }

                    if (chkPOrders.Checked)
                    {
                        orders = "1";
                        ChangesMade = ChangesMade + "Purchase Orders : True<br>";
                    }
                    if (chkSystemAdmin.Checked)
                    {
                        systemadmin = "1";
                        ChangesMade = ChangesMade + "System Admin : True<br>";
                    }
                    if (chkBackup.Checked)
                    {
                        backup = "1";
                        ChangesMade = ChangesMade + "Backup : True<br>";
                    }
                    if (chkRestore.Checked)
                    {
                        restore = "1";
                        ChangesMade = ChangesMade + "Restore : True<br>";
                    }
                    if (chkCanCloseBill.Checked)
                    {
                        canClose = "1";
                        ChangesMade = ChangesMade + "Close Bill : True<br>";
                    }
                    if (chkAuthorise.Checked)
                    {

                    }
                    if (chkPOS.Checked)
                    {
                        pos = "1";
                        ChangesMade = ChangesMade + "Point Of Sale : True<br>";
                    }
                    if (chkDiscount.Checked)
                    {
                        canDiscount = "1";
                        ChangesMade = ChangesMade + "Can Give Discount : True<br>";
                    }

                    SqlConnection cnn;
                    // Opened here and closed by hand on both outcomes of the update below.
                    cnn = new SqlConnection(ConString);
                    cnn.Open();
                    string updateSql = "";
                    // With a new code the statement also sets AccessCode; without one that column
                    // is left out, so the stored code is kept.
                    if (accessCode != "")
                    {
                        updateSql = "Update [Exk] set [User Level] = @UserLevel,[IDNumber]=@IDNumber,[Address]=@Address,[Email]=@Email, MobileNo = @MobileNo,UpdatedBy = @UpdatedBy," +
                            "[Add] = @Add,[Delete] = @Delete,[Edit] = @Edit,Inventory = @Inventory,[Reports] = @Reports,Locked = @Locked,Logs = @Logs,[Users] =@Users,CanChangePwd = @CanChangePwd,MustChangePwd =@MustChangePwd," +
                            "[Accounts] = @Accounts,[Void] = @Void,[Backup] = @Backup,[Restore] = @Restore,Customers = @Customers,POS = @POS,SystemAdmin = @SystemAdmin,Orders = @Orders,WebAccess = @WebAccess," +
                            "FullNames = @FullNames,RolNotify = @RolNotify,AccessCode = @AccessCode,CanCloseBill = @CanCloseBill,Discount = @Discount,ClientID = @ClientID, [Rooms] = @Rooms, SyncDirection=@SyncDirection where [User Name] = @UserName";
                    }
                    else
                    {
                        updateSql = "Update [Exk] set [User Level] = @UserLevel,[IDNumber]=@IDNumber,[Address]=@Address,[Email]=@Email, MobileNo = @MobileNo,UpdatedBy = @UpdatedBy," +
                            "[Add] = @Add,[Delete] = @Delete,[Edit] = @Edit,Inventory = @Inventory,[Reports] = @Reports,Locked = @Locked,Logs = @Logs,[Users] =@Users,CanChangePwd = @CanChangePwd,MustChangePwd =@MustChangePwd," +
                            "[Accounts] = @Accounts,[Void] = @Void,[Backup] = @Backup,[Restore] = @Restore,Customers = @Customers,POS = @POS,SystemAdmin = @SystemAdmin,Orders = @Orders,WebAccess = @WebAccess," +
                            "FullNames = @FullNames,RolNotify = @RolNotify,CanCloseBill = @CanCloseBill,Discount = @Discount,ClientID = @ClientID, [Rooms] = @Rooms, SyncDirection=@SyncDirection where [User Name] = @UserName";
                    }
                    SqlCommand CMD = new SqlCommand(updateSql, cnn);
                    CMD.Parameters.AddWithValue("@IDNumber", txtIDNumber.Text);
                    CMD.Parameters.AddWithValue("@Address", txtAddress.Text);
                    CMD.Parameters.AddWithValue("@Email", txtEmail.Text);
                    CMD.Parameters.AddWithValue("@MobileNo", txtMobileNumber.Text);
                    CMD.Parameters.AddWithValue("@FullNames", txtNames.Text);
                    // UpdatedBy stores the user name with the timestamp appended directly, with no
                    // separator: user admin becomes "admin" followed by the yyyy/MMM/dd HH:mm:ss
                    // text.
                    CMD.Parameters.AddWithValue("@UpdatedBy", HazelUserName + System.DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss"));
                    CMD.Parameters.AddWithValue("@Add", add);
                    CMD.Parameters.AddWithValue("@Edit", edit);
                    CMD.Parameters.AddWithValue("@Delete", delete);
                    CMD.Parameters.AddWithValue("@Inventory", inventory);
                    CMD.Parameters.AddWithValue("@Reports", reports);
                    CMD.Parameters.AddWithValue("@Locked", locked);
                    CMD.Parameters.AddWithValue("@Logs", logs);
                    CMD.Parameters.AddWithValue("@Users", users);
                    CMD.Parameters.AddWithValue("@CanChangePwd", canchange);
                    CMD.Parameters.AddWithValue("@MustChangePwd", mustchange);
                    CMD.Parameters.AddWithValue("@Accounts", accounts);
                    CMD.Parameters.AddWithValue("@Void", void1);
                    CMD.Parameters.AddWithValue("@Backup", backup);
                    CMD.Parameters.AddWithValue("@Restore", restore);
                    CMD.Parameters.AddWithValue("@Customers", customers);
                    CMD.Parameters.AddWithValue("@POS", pos);
                    CMD.Parameters.AddWithValue("@SystemAdmin", systemadmin);
                    CMD.Parameters.AddWithValue("@Orders", orders);
                    CMD.Parameters.AddWithValue("@WebAccess", webAccess);
                    CMD.Parameters.AddWithValue("@RolNotify", rolNotify);
                    // Bound only when the statement above includes AccessCode, so the parameters
                    // and placeholders stay in step.
                    if (accessCode != "")
                        CMD.Parameters.AddWithValue("@AccessCode", accessCode);
                    CMD.Parameters.AddWithValue("@CanCloseBill", canClose);
                    CMD.Parameters.AddWithValue("@ClientID", clientID);
                    CMD.Parameters.AddWithValue("@Discount", canDiscount);
                    CMD.Parameters.AddWithValue("@Rooms", ManageRooms);
                    CMD.Parameters.AddWithValue("@SyncDirection", "UP");
                    CMD.Parameters.AddWithValue("@UserLevel", ddlUserGroup.Text);
                    // The where clause matches this value, so the row updated is the one named in
                    // the user name box, whether it was loaded from the list or typed in.
                    CMD.Parameters.AddWithValue("@UserName", txtUserName.Text);
                    try
                    {
                        CMD.ExecuteNonQuery();
                        cnn.Close();

                        lblError.Text = "Successfully updated the user " + txtNames.Text;
                        // Recipients and body are built the same way as in btnSave_Click, with an
                        // "updated" subject and wording.
                        if(EmailUserRoles == true)
                        {
                            #region Email
                            string emailSql = "Select Email FROM [exk] with(nolock) where [User Level] = 'DIRECTOR' and Email <> ''";
                            DataTable dtbl = PriberexDs.FillDataTable(emailSql, ConString);
                            string emails = "";
                            if (dtbl.Rows.Count > 0)
                            {
                                for (int r = 0; r < dtbl.Rows.Count; r++)
                                {
                                    emails = emails + dtbl.Rows[r]["Email"].ToString() + ";";

                                }
                            }

                            emailSql = "select SMTPDefaultRecipientEmail, SMTPOptions, SMTPDefaultRecipientName, SMTPServer, SMTPPort, SMTPSignature from Options";
                            dtbl = PriberexDs.FillDataTable(emailSql, ConString);
                            if (dtbl.Rows.Count > 0)
                            {
                                for (int r = 0; r < dtbl.Rows.Count; r++)
                                {
                                    emails = emails + dtbl.Rows[r]["SMTPDefaultRecipientEmail"].ToString() + ";";
                                    emails = emails + dtbl.Rows[r]["SMTPOptions"].ToString() + ";";
                                }
                            }

                            string sub = "User Roles Updated : " + txtNames.Text;
                            string body = "UserName : <b>" + txtNames.Text + "</b> was updated." + "<br>ID : " + txtIDNumber.Text + "<br>Group : " + ddlUserGroup.Text + "<br>" + ChangesMade + "<br><br>Created By : " + HazelUserName + " @ " + System.DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss") + "<br>Computer Name : " + Environment.MachineName + "<br>";

                            cls.WriteEmailsToDatabase(emails, sub, body, null, ConString);
                            #endregion Email
                        }
                    }
                    catch (Exception ex)
                    {

                        // On failure the method returns before the picture step and leaves the
                        // fields filled.
                        lblError.Text = "An error occurred while editing the user. Please check your entry. \n" + ex.Message;
                        WriteLog(" Exception editing user : " + txtUserName.Text + " Exception " + ex.Message);
                        cnn.Close();
                        return;
                    }
                    // A picture picked with Browse replaces the stored one; when none was picked,
                    // Pic is left as it is.
                    if (lblpicName.Text != "")
                    {
                        try
                        {
                            byte[] byteArray = System.IO.File.ReadAllBytes(lblpicName.Text);
                            using (SqlConnection picConnection = new SqlConnection(ConString))
                            {
                                SqlCommand queryCommand = new SqlCommand("Update exk set [Pic] = @Pic where [User Name] = @UserName", picConnection);
                                queryCommand.Parameters.AddWithValue("@Pic", byteArray);
                                queryCommand.Parameters.AddWithValue("@UserName", txtUserName.Text);
                                picConnection.Open();
                                queryCommand.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            WriteLog(" An exception occurred while uploading the user's profile picture. \n" + ex.Message);
                        }

                    }

                    // Both Save and Update are disabled afterwards; selecting another row in the
                    // list enables Update again.
                    btnSave.Enabled = false;

                    btnUpdate.Enabled = false;
                    clearAllFields();
                    txtSearch_TextChanged(null, null);
                    lvProd.Focus();
                }
            }
        }

        /// <summary>
        /// Deletes the account named in the user name box after a yes ("1") from the confirmation
        /// box. The rights listed in the email are the check boxes still showing, which are the
        /// ones loaded for the account when it was picked from the list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string confirmDelete = MyMessageBox.ShowBox("Are you sure you want to delete the user \n" + txtUserName.Text + " - " + txtNames.Text + "\n from the system?", "Please Confirm Delete", BackgroundColour, true, wsdl, ButtonColour, 0, 0, 0, false);

            if (confirmDelete == "1")
            {
                clsData cls = new clsData();
                // The user name is spliced into the literal with its quotes doubled; the text
                // ExcecuteQuery returns goes straight into lblError and is tested below.
                lblError.Text = cls.ExcecuteQuery("Delete from exk where [User Name] = '" + txtUserName.Text.Replace("'", "''") + "'", ConString);
                // Only ChangesMade from this block feeds the email; the flags are read from the
                // form before clearAllFields empties it.
                string add = "0";
                string delete = "0";
                string edit = "0";
                string inventory = "0";
                string reports = "0";
                string locked = "0";
                string logs = "0";
                string users = "0";
                string canchange = "0";
                string mustchange = "0";
                string accounts = "0";
                string void1 = "0";
                string backup = "0";
                string restore = "0";
                string customers = "0";
                string pos = "0";
                string systemadmin = "0";
                string orders = "0";
                string webAccess = "0";
                string rolNotify = "0";
                string canClose = "0";
                string ManageRooms = "0";
                string canDiscount = "0";
                string ChangesMade = "";

                if (chkAdd.Checked)
                {
                    add = "1";
                    ChangesMade = "Add : True<br>";
                }
                if (chkEdit.Checked)
                {
                    edit = "1";
                    ChangesMade = ChangesMade + "Edit : True<br>";
                }

                if (chkDelete.Checked)
                {
                    delete = "1";
                    ChangesMade = ChangesMade + "Delete : True<br>";
                }
                if (chkManageInventory.Checked)
                {
                    inventory = "1";
                    ChangesMade = ChangesMade + "Inventory : True<br>";
                }
                if (chkReports.Checked)
                {
                    reports = "1";
                    ChangesMade = ChangesMade + "Reports : True<br>";
                }

                if (chkCanChangePassword.Checked)
                {
                    canchange = "1";
                    ChangesMade = ChangesMade + "Can Change Password : True<br>";
                }
                if (chkMustChangePassword.Checked)
                {
                    mustchange = "1";
                }

                if (chkAccounts.Checked)
                {
                    accounts = "1";
                    ChangesMade = ChangesMade + "Accounts : True<br>";
                }

                if (chkWebAccess.Checked)
                {
                    webAccess = "1";
                    ChangesMade = ChangesMade + "Web Access : True<br>";
                }

                if (chkManageUsers.Checked)
                {
                    users = "1";
                    ChangesMade = ChangesMade + "Manage Users : True<br>";
                }
                if (chkManageRooms.Checked)
                {
                    ManageRooms = "1";
                    ChangesMade = ChangesMade + "Rooms : True<br>";
                }

                if (chkPOrders.Checked)
                {
                    orders = "1";
                    ChangesMade = ChangesMade + "Purchase Orders : True<br>";
                }
                if (chkSystemAdmin.Checked)
                {
                    systemadmin = "1";
                    ChangesMade = ChangesMade + "System Admin : True<br>";
                }
                if (chkBackup.Checked)
                {
                    backup = "1";
                    ChangesMade = ChangesMade + "Backup : True<br>";
                }
                if (chkRestore.Checked)
                {
                    restore = "1";
                    ChangesMade = ChangesMade + "Restore : True<br>";
                }
                if (chkCanCloseBill.Checked)
                {
                    canClose = "1";
                    ChangesMade = ChangesMade + "Close Bill : True<br>";
                }
                if (chkAuthorise.Checked)
                {

                }
                if (chkPOS.Checked)
                {
                    pos = "1";
                    ChangesMade = ChangesMade + "Point Of Sale : True<br>";
                }
                if (chkDiscount.Checked)
                {
                    canDiscount = "1";
                    ChangesMade = ChangesMade + "Can Give Discount : True<br>";
                }
                // Success is recognised by the returned text containing "success" in any case;
                // otherwise that text stays in lblError and the form is left unchanged.
                if(lblError.Text.ToLower().Contains("success"))
                {
                    lblError.Text = " Successfully deleted the user " + txtUserName.Text + " - " + txtNames.Text;
                    if (EmailUserRoles == true)
                    {
                        #region Email

                        string emailSql = "Select Email FROM [exk] with(nolock) where [User Level] = 'DIRECTOR' and Email <> ''";
                        DataTable dtbl = PriberexDs.FillDataTable(emailSql, ConString);
                        string emails = "";
                        if (dtbl.Rows.Count > 0)
                        {
                            for (int r = 0; r < dtbl.Rows.Count; r++)
                            {
                                emails = emails + dtbl.Rows[r]["Email"].ToString() + ";";

                            }
                        }

                        emailSql = "select SMTPDefaultRecipientEmail, SMTPOptions, SMTPDefaultRecipientName, SMTPServer, SMTPPort, SMTPSignature from Options";
                        dtbl = PriberexDs.FillDataTable(emailSql, ConString);
                        if (dtbl.Rows.Count > 0)
                        {
                            for (int r = 0; r < dtbl.Rows.Count; r++)
                            {
                                emails = emails + dtbl.Rows[r]["SMTPDefaultRecipientEmail"].ToString() + ";";
                                emails = emails + dtbl.Rows[r]["SMTPOptions"].ToString() + ";";
                            }
                        }

                        // Same recipient list and body layout as the add and update paths, with a
                        // "deleted" subject.
                        string sub = "User Deleted : " + txtNames.Text;
                        string body = "UserName : <b>" + txtNames.Text + "</b> was deleted." + "<br>ID : " + txtIDNumber.Text + "<br>Group : " + ddlUserGroup.Text + "<br>" + ChangesMade + "<br><br>Created By : " + HazelUserName + " @ " + System.DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss") + "<br>Computer Name : " + Environment.MachineName + "<br>";

                        cls.WriteEmailsToDatabase(emails, sub, body, null, ConString);
                        #endregion Email
                    }
                    // Fields are cleared and the list is reloaded only on success; Update and
                    // Delete keep their enabled state.
                    clearAllFields();
                    txtSearch_TextChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Clears the entry fields and disables Save; Update and Delete keep their current state.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            clearAllFields();
            btnSave.Enabled = false;
            txtUserName.Focus();
        }

        public string ConvertCommandParamatersToLiteralValues(SqlCommand cmd)
        {
            string query = cmd.CommandText;
            SqlParameter[] pList = new SqlParameter[cmd.Parameters.Count];
            cmd.Parameters.CopyTo(pList, 0);
            foreach (var p in pList.OrderByDescending(p => p.ParameterName.Length))
            {
                switch (p.SqlDbType)
                {
                    case SqlDbType.Bit:
                        // The cast expects a bool; a Bit parameter holding any other type throws
                        // InvalidCastException.
                        query = query.Replace(p.ParameterName, string.Format("{0}", ((bool)p.Value) ? 1 : 0));
                        break;
                    case SqlDbType.Int:
                        query = query.Replace(p.ParameterName, string.Format("{0}", p.Value));
                        break;

                    case SqlDbType.VarChar:
                        query = query.Replace(p.ParameterName, string.Format("'{0}'", p.Value));
                        break;
                    default:
                        query = query.Replace(p.ParameterName, string.Format("'{0}'", p.Value));
                        break;

                }
            }
            return query;
        }

        /// <summary>
        /// Loads the selected account into the edit fields. The fields are cleared first, so a
        /// lookup that throws leaves them blank rather than mixed with the previous account.
        /// </summary>
        private void lvProd_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearAllFields();
            try
            {
                // The handler also fires when the selection becomes empty; in that case it only
                // clears the fields.
                if (lvProd.SelectedItems.Count == 0) { return; }
                txtUserName.Text = lvProd.SelectedItems[0].SubItems[0].Text;
                clsData cls = new clsData();
                // Reads row 0 of the returned table; if there are no rows the index throws, and
                // the catch logs it.
                DataTable dt = cls.GetHazelUserDetailsDT(txtUserName.Text, ConString);
                txtNames.Text = dt.Rows[0]["FullNames"].ToString().Trim();
                // The group is set before the check boxes. A change of selected group can run the
                // presets in ddlUserGroup_SelectedIndexChanged, and the stored flags set below
                // then overwrite them. chkManageCustomers and chkAuthorise are not loaded here and
                // keep whatever the presets gave them.
                ddlUserGroup.Text = dt.Rows[0]["User Level"].ToString().Trim();
                txtIDNumber.Text = dt.Rows[0]["IDNumber"].ToString().Trim();
                txtMobileNumber.Text = dt.Rows[0]["MobileNo"].ToString().Trim();
                txtEmail.Text = dt.Rows[0]["Email"].ToString().Trim();
                txtAddress.Text = dt.Rows[0]["Address"].ToString().Trim();
                // Most flags go through CheckBool, so stored text it cannot parse throws and stops
                // loading at that flag, leaving the later check boxes cleared.
                chkReports.Checked = CheckBool(dt.Rows[0]["Reports"].ToString().Trim());
                chkPOS.Checked = CheckBool(dt.Rows[0]["POS"].ToString().Trim());
                // CanCloseBill and Backup are compared with "0" instead: only that exact text
                // clears the box, and any other text, such as "False" or an empty value, ticks it.
                if (dt.Rows[0]["CanCloseBill"].ToString() == "0")
                {
                    chkCanCloseBill.Checked = false;
                }
                else
                {
                    chkCanCloseBill.Checked = true;
                }
                if (dt.Rows[0]["Backup"].ToString() == "0")
                {
                    chkBackup.Checked = false;
                }
                else
                {
                    chkBackup.Checked = true;
                }
                chkManageUsers.Checked = CheckBool(dt.Rows[0]["Users"].ToString().Trim());
                chkAccounts.Checked = CheckBool(dt.Rows[0]["Accounts"].ToString().Trim());
                chkSystemAdmin.Checked = CheckBool(dt.Rows[0]["SystemAdmin"].ToString().Trim());
                chkRestore.Checked = CheckBool(dt.Rows[0]["Restore"].ToString().Trim());
                chkAdd.Checked = CheckBool(dt.Rows[0]["Add"].ToString().Trim());
                chkEdit.Checked = CheckBool(dt.Rows[0]["Edit"].ToString().Trim());
                chkDelete.Checked = CheckBool(dt.Rows[0]["Delete"].ToString().Trim());
                chkManageInventory.Checked = CheckBool(dt.Rows[0]["Inventory"].ToString().Trim());
                chkCanChangePassword.Checked = CheckBool(dt.Rows[0]["CanChangePwd"].ToString().Trim());
                chkMustChangePassword.Checked = CheckBool(dt.Rows[0]["MustChangePwd"].ToString().Trim());
                chkWebAccess.Checked = CheckBool(dt.Rows[0]["WebAccess"].ToString().Trim());
                chkManageRooms.Checked = CheckBool(dt.Rows[0]["Rooms"].ToString().Trim());
                chkPOrders.Checked = CheckBool(dt.Rows[0]["Orders"].ToString().Trim());
                chkDiscount.Checked = CheckBool(dt.Rows[0]["Discount"].ToString().Trim());
                // A loaded account can be updated or deleted but not saved as a new one.
                btnUpdate.Enabled = true;
                btnSave.Enabled = false;
                btnDelete.Enabled = true;
            }
            catch (Exception ex)
            {

                // Errors are only logged; the buttons keep their previous state.
                WriteLog(ex.Message);
            }

        }

        /// <summary>
        /// Resets the entry fields, the picture path and every check box placed directly in
        /// groupBox2; boxes inside a nested container are not reached.
        /// </summary>
        private void clearAllFields()
        {
            txtUserName.Text = "";
            txtNames.Text = "";
            txtAddress.Text = "";
            txtEmail.Text = "";
            // Text = "" leaves a drop-down list's item chosen: the index clears it.
            ddlUserGroup.SelectedIndex = -1;
            txtIDNumber.Text = "";
            txtMobileNumber.Text = "";
            // With the path cleared, the next save or update writes no picture.
            lblpicName.Text = "";

            foreach (Control ctrl in groupBox2.Controls)
            {
                if (ctrl is CheckBox)
                {
                    CheckBox cbx = (CheckBox)ctrl;
                    cbx.Checked = false;
                }
            }
        }

        /// <summary>
        /// The only place that enables Save; selecting a list row, finishing a save or Cancel
        /// disables it again.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            clearAllFields();
            btnSave.Enabled = true;
            txtUserName.Focus();
        }

        /// <summary>
        /// Shows the chosen image in the preview box and keeps its full path in lblpicName; the
        /// save and update paths later read the file again from that path.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                pictProductLogo.Image = new Bitmap(dialog.FileName);
                lblpicName.Text = dialog.FileName;
            }
        }

        private void lblError_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unticks each check box placed directly in groupBox2, as clearAllFields also does.
        /// </summary>
        private void ResetCheckboxes()
        {
            foreach (Control ctrl in groupBox2.Controls)
            {
                if (ctrl is CheckBox)
                {
                    ((CheckBox)ctrl).Checked = false;

                }
            }
        }

        /// <summary>
        /// Applies a preset of rights for the chosen group, starting from all boxes cleared. The
        /// group texts exclude each other, so at most one block below runs. AUDIT, CHEF, IT, IT
        /// MANAGER, RECEPTION and CUSTOMER have no block and end with every box clear, as does the
        /// empty text left by clearAllFields. CASHIER ends with Add, Edit, Reports, POS, purchase
        /// orders, Discount, Close Bill and Authorise ticked and the rest clear.
        /// </summary>
        private void ddlUserGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetCheckboxes();

            // ADMIN gets every right in this block; Restore, System Admin, Accounts, Manage Rooms
            // and both password boxes stay clear from the reset.
            if (ddlUserGroup.Text == "ADMIN")
            {
                chkAdd.Checked = true;
                chkEdit.Checked = true;
                chkDelete.Checked = true;
                chkBackup.Checked = true;
                chkReports.Checked = true;
                chkPOS.Checked = true;
                chkWebAccess.Checked = true;
                chkPOrders.Checked = true;
                chkManageInventory.Checked = true;
                chkManageUsers.Checked = true;
                chkDiscount.Checked = true;
                chkCanCloseBill.Checked = true;
                // chkManageCustomers and chkAuthorise are set by these presets, but the save and
                // update paths do not write either of them to exk.
                chkManageCustomers.Checked = true;
                chkAuthorise.Checked = true;

            }
            // chkPOrders is set twice in this block; the later assignment wins, so purchase orders
            // end up ticked for these two groups.
            if ((ddlUserGroup.Text == "POS ASSISTANT") || (ddlUserGroup.Text == "WAITER"))
            {
                chkAdd.Checked = true;
                chkEdit.Checked = true;
                chkDelete.Checked = false;
                chkRestore.Checked = false;
                chkBackup.Checked = false;
                chkReports.Checked = true;
                chkPOS.Checked = true;
                chkPOrders.Checked = false;
                chkWebAccess.Checked = false;
                chkPOrders.Checked = true;
                chkManageInventory.Checked = false;
                chkManageUsers.Checked = false;
                chkDiscount.Checked = true;
                chkCanCloseBill.Checked = false;
                chkManageCustomers.Checked = false;
                chkAuthorise.Checked = false;
            }
            // DIRECTOR and MANAGEMENT get the ADMIN set plus Restore; System Admin, Accounts,
            // Manage Rooms and the password boxes still stay clear.
            if ((ddlUserGroup.Text == "DIRECTOR") || (ddlUserGroup.Text == "MANAGEMENT"))
            {
                chkAdd.Checked = true;
                chkEdit.Checked = true;
                chkDelete.Checked = true;
                chkRestore.Checked = true;
                chkBackup.Checked = true;
                chkReports.Checked = true;
                chkPOS.Checked = true;
                chkWebAccess.Checked = true;
                chkPOrders.Checked = true;
                chkManageInventory.Checked = true;
                chkManageUsers.Checked = true;
                chkDiscount.Checked = true;
                chkCanCloseBill.Checked = true;
                chkManageCustomers.Checked = true;
                chkAuthorise.Checked = true;
                chkPOrders.Checked = true;
            }

            if ((ddlUserGroup.Text == "CASHIER") || (ddlUserGroup.Text == "SUPERVISOR"))
            {
                chkAdd.Checked = true;
                chkEdit.Checked = true;
                chkDelete.Checked = false;
                chkRestore.Checked = false;
                chkBackup.Checked = false;
                chkReports.Checked = true;
                chkPOS.Checked = true;
                chkWebAccess.Checked = false;
                chkPOrders.Checked = true;
                chkManageInventory.Checked = false;
                chkManageUsers.Checked = false;
                chkDiscount.Checked = true;
                chkCanCloseBill.Checked = true;
                chkManageCustomers.Checked = false;
                chkAuthorise.Checked = true;
            }
        }

        /// <summary>
        /// Any change of the group filter runs the search again with the current text.
        /// </summary>
        private void ddlCategorySearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSearch_TextChanged(null, null);
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens frmUserCategories as a modal dialog with the connection, the current user, the
        /// theme and the client ID; this form waits until it closes.
        /// </summary>
        private void btnSpecificCategories_Click(object sender, EventArgs e)
        {
            var frmSpec = new frmUserCategories(ConString, HazelUserName, BackgroundColour, ButtonColour, wsdl, clientID);
            frmSpec.ShowDialog();
        }

        /// <summary>
        /// Runs the list query again so the list matches the current filter controls.
        /// </summary>
        private void chkSearchOutOfStock_CheckedChanged(object sender, EventArgs e)
        {

            txtSearch_TextChanged(null, null);
        }

        private void chkOnline_CheckedChanged(object sender, EventArgs e)
        {
            txtSearch_TextChanged(null, null);
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void label27_Click(object sender, EventArgs e)
        {

        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Appends a timestamped line to a text file in the user's temp folder. The file name is
        /// built from the form caption, a fixed level of 1, then the year, the day of the month,
        /// the month abbreviation and the hour, so a new file starts each hour and each form keeps
        /// its own. The timestamp is followed directly by the message with no separator. Any
        /// failure while writing is swallowed, so logging never stops the calling code.
        /// </summary>
        private void WriteLog(string Message)
        {
            try
            {
                String Level = "1";
                StringBuilder logdata = new StringBuilder(200);
                logdata.Append(System.DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss")).Append(Message).Append(Environment.NewLine);
                StringBuilder FileName = new StringBuilder(80);
                FileName = FileName.Append(Path.GetTempPath()).Append("Hazel  Inventory 18.9 " + this.Text + " ").Append(Level).Append(" ").Append(DateTime.Now.Year.ToString()).Append(" ").Append(DateTime.Now.Day.ToString()).Append(" ").Append(DateTime.Now.ToString("MMM")).Append(" ").Append(DateTime.Now.ToString("HH")).Append(" Log.txt");
                File.AppendAllText(FileName.ToString(), logdata.ToString());

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Draws the bitmap scaled to fit the image list's fixed image size with its aspect ratio
        /// kept, centres it on a transparent canvas, and adds the result under the given key.
        /// </summary>
        private void AddImageToImageList(ImageList iml, Bitmap bm, string key, float wid, float hgt)
        {
            Bitmap b = new Bitmap(
                iml.ImageSize.Width,
                iml.ImageSize.Height);
            using (Graphics gr = Graphics.FromImage(b))
            {
                gr.Clear(Color.Transparent);
                // High-quality interpolation smooths the resizing from the source size to the
                // list's image size.
                gr.InterpolationMode = InterpolationMode.High;
                RectangleF source_rect = new RectangleF(0, 0,
                    bm.Width, bm.Height);
                RectangleF dest_rect = new RectangleF(0, 0,
                    b.Width, b.Height);
                dest_rect = ScaleRect(source_rect, dest_rect);
                gr.DrawImage(bm, dest_rect, source_rect,
                    GraphicsUnit.Pixel);
            }
            iml.Images.Add(key, b);
        }
        /// <summary>
        /// Turns stored picture bytes into a Bitmap, returning null instead of throwing when the
        /// bytes cannot be read as an image.
        /// </summary>
        private Bitmap BytesToImage(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
                try
                {
                    Bitmap img = new Bitmap(ms);
                    return img;
                }
                catch (Exception)
                {
                    return null;
                }
        }
        /// <summary>
        /// Returns the largest rectangle with the source's aspect ratio that fits inside dest_rect,
        /// centred in it. For a 200 by 100 source in a 64 by 64 target, the source ratio of 2
        /// exceeds the target ratio of 1, so the height becomes 64 / 2 = 32 and the width stays 64.
        /// Left is then 0 and top is (64 - 32) / 2 = 16, giving (0, 16, 64, 32).
        /// </summary>
        private RectangleF ScaleRect(RectangleF source_rect,
    RectangleF dest_rect)
        {
            // See how the aspect ratios compare.
            float source_ratio = source_rect.Width / source_rect.Height;
            float dest_width = dest_rect.Width;
            float dest_height = dest_rect.Height;
            float dest_ratio = dest_width / dest_height;
            if (source_ratio > dest_ratio)
            {
                // The source is wider. Pad above and below.
                dest_height = dest_width / source_ratio;
            }
            else
            {
                // The source is taller. Pad left and right.
                dest_width = dest_height * source_ratio;
            }
            // Half of the unused width and height is added to the target's origin, so the padding
            // is split evenly on both sides.
            float left = dest_rect.Left +
                (dest_rect.Width - dest_width) / 2;
            float top = dest_rect.Top +
                (dest_rect.Height - dest_height) / 2;
            return new RectangleF(left, top, dest_width, dest_height);
        }
        /// <summary>
        /// Rebuilds the user list from exk. Single quotes and semicolons are stripped from the
        /// search text and the group filter before they are spliced into LIKE patterns, so a search
        /// for a;b looks for ab. A row matches when its user name or full names contain the search
        /// text and its User Level contains the filter text. When both are empty the patterns are
        /// '%%', which any non-null value matches.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The list is cleared first, so an exception later on leaves it empty or partly
                // filled; the catch below swallows such errors silently.
                lvProd.Items.Clear();
                string sql;
                if (chkLoggedOn.Checked)
                {
                    sql = "Select * FROM [exk] with(nolock) where ([User Name] LIKE '%" + txtSearch.Text.Replace("'", "").Replace(";", "") + "%' or FullNames like '%" + txtSearch.Text.Replace("'", "").Replace(";", "") + "%'  ) and [User Level] LIKE '%" + ddlCategorySearch.Text.Replace("'", "").Replace(";", "") + "%'  order by [User Level], [User Name]";

                }
                else
                    sql = "Select * FROM [exk] with(nolock) where ([User Name] LIKE '%" + txtSearch.Text.Replace("'", "").Replace(";", "") + "%' or FullNames like '%" + txtSearch.Text.Replace("'", "").Replace(";", "") + "%'  ) and [User Level] LIKE '%" + ddlCategorySearch.Text.Replace("'", "").Replace(";", "") + "%'  order by [User Level], [User Name]";
                // A fresh DataServer is created for each search, hiding the PriberexDs field
                // inside this method.
                DataServer PriberexDs = new DataServer();
                DataTable dt = PriberexDs.FillDataTable(sql, ConString);
                lvProd.View = View.Details;
                // The count label shows the number of rows returned and is set before any row is
                // added.
                lblRecordCount.Text = dt.Rows.Count.ToString();

                if (dt.Rows.Count > 0)
                {

                    for (int r = 0; r < dt.Rows.Count; r++)
                    {
                        // Each row is added with its user name as the first two arguments,
                        // followed by 35 column values; lvProd_SelectedIndexChanged reads the user
                        // name back from the first subitem. Every named column must exist in the
                        // result; a missing one throws ArgumentException, which ends the fill at
                        // the first row.
                        Hazel.ListViewExtensions.AddRow(lvProd, dt.Rows[r]["User Name"].ToString(), dt.Rows[r]["User Name"].ToString(),
                            new[] { dt.Rows[r]["User Level"].ToString(), dt.Rows[r]["IDNumber"].ToString(), dt.Rows[r]["Address"].ToString(), dt.Rows[r]["FullNames"].ToString(), dt.Rows[r]["Email"].ToString(), dt.Rows[r]["MobileNo"].ToString(), dt.Rows[r]["DateCreated"].ToString(), dt.Rows[r]["TimeIn"].ToString(), dt.Rows[r]["UpdatedBy"].ToString(), dt.Rows[r]["LoggedIn"].ToString(), dt.Rows[r]["Locked"].ToString(), dt.Rows[r]["Add"].ToString(), dt.Rows[r]["Edit"].ToString(), dt.Rows[r]["Delete"].ToString(), dt.Rows[r]["Inventory"].ToString(), dt.Rows[r]["Reports"].ToString(), dt.Rows[r]["Logs"].ToString(), dt.Rows[r]["Users"].ToString(), dt.Rows[r]["CanChangePwd"].ToString(), dt.Rows[r]["MustChangePwd"].ToString(), dt.Rows[r]["Accounts"].ToString(), dt.Rows[r]["Void"].ToString(), dt.Rows[r]["Backup"].ToString(), dt.Rows[r]["Restore"].ToString(), dt.Rows[r]["Customers"].ToString(), dt.Rows[r]["POS"].ToString(), dt.Rows[r]["SystemAdmin"].ToString(), dt.Rows[r]["Orders"].ToString(), dt.Rows[r]["CreatedBy"].ToString(), dt.Rows[r]["WebAccess"].ToString(), dt.Rows[r]["ClientID"].ToString(), dt.Rows[r]["RolNotify"].ToString(), dt.Rows[r]["CanCloseBill"].ToString(), dt.Rows[r]["Rooms"].ToString(), dt.Rows[r]["Discount"].ToString() });
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Opens frmReports modally with the connection, the report settings fields, the theme, and
        /// the logged-on user and group.
        /// </summary>
        private void btnmyReports_Click(object sender, EventArgs e)
        {
            frmReports report = new frmReports(wsdl, ConString, BusinessName, VATRate, InvoiceFooter1, ReportFooter, Company_Name, Slogan, location, Address1, Address2, Address3, Telephone_Numbers, VAT_Number, BackgroundColour, ButtonColour, HazelUserName, UserGroupB, DefaultPOSPrinterName);
            report.ShowDialog();
        }
    }
}
