/*
 * Builds the admin panel: a hub whose buttons open the user, client, inventory, printer, report,
 * settings, option and licensing screens, and run a database backup. The constructor stores the
 * session values the caller passes and hands a fixed orange colour to a theme helper. On Load,
 * LoadBusinessOption reads the first row of the Options table into fields, sets the window title,
 * and may replace the invoice footer with text read from a file. Each button handler passes some
 * of these fields to a child form shown modally, so values read on Load reach only screens opened
 * after it. WriteLog and GetPrinterSettings give file-based logging and setting lookup, and each
 * swallows its own errors.
 */
using System;
using System.Windows.Forms;
namespace Hazel
{
    public partial class frmAdmin : Form
    {
        /// <summary>
        /// Connection string used by the Options query and the backup, and handed on to every child
        /// form.
        /// </summary>
        private string ConString = "";

        private string BusinessName = "";
        private string BackgroundColour = "";
        private string ButtonColour = "";
        private Priberex.DataServer.DataServer PriberexDs = new Priberex.DataServer.DataServer();

        private string HazelUserName = "";
        private bool UserISAdmin = false;
        /// <summary>
        /// Holds the same constructor argument as DefaultPOSPrinterName; only DefaultPOSPrinterName
        /// is passed to the inventory and report screens.
        /// </summary>
        private string DefaultPOSPrinter = "";

        private string UserGroup = "";
        private string wsdl = "";

        /// <summary>
        /// These business fields stay null until LoadBusinessOption fills them on Load, and
        /// btnReports_Click passes them to the reports screen as they are.
        /// </summary>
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

        private bool VATEnabled = false;

        /// <summary>
        /// Starts as the constructor's value and is replaced by the Options row's ClientID when the
        /// form loads.
        /// </summary>
        private string ClientID = "";

        private string DefaultPOSPrinterName = "";

        private string VAT_Number = "";

        /// <summary>
        /// Stores the session values without checking them; DefaultPOSPrinter and
        /// DefaultPOSPrinterName both receive defaultPOSPrinter.
        /// </summary>
        public frmAdmin(string conString, string username, bool userisAdmin, string businessName, string backgroundColour, string buttonColour, string defaultPOSPrinter, string userGroup, string WSDL, string clientID)
        {
            InitializeComponent();

            wsdl = WSDL;
            UserGroup = userGroup;
            BusinessName = businessName;
            BackgroundColour = backgroundColour;
            ButtonColour = buttonColour;
            HazelUserName = username;
            UserISAdmin = userisAdmin;
            ConString = conString;
            DefaultPOSPrinter = defaultPOSPrinter;
            ClientID = clientID;
            DefaultPOSPrinterName = defaultPOSPrinter;

            try
            {
                clsData clsData = new clsData();
                // Opaque orange (alpha 255, red 255, green 128, blue 0), passed for all three
                // colour arguments.
                System.Drawing.Color formColour = System.Drawing.Color.FromArgb(255, 255, 128, 0);

                // Any error from applying the theme is ignored, so the form still opens with its
                // designer colours.
                clsData.ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Recurses through the whole control tree under myControl and sets the foreground to white
        /// wherever it sets the background, whatever background colour is passed.
        /// </summary>
        public void UpdateColorControls(Control myControl, System.Drawing.Color BackGroundColour)
        {
            // Each child is recoloured and walked in turn; text boxes and what they hold keep
            // their colours.
            foreach (Control thisControl in myControl.Controls)
            {
                if (thisControl is TextBox)
                {
                    //Dont set the textboxes colour
                    continue;
                }
                thisControl.BackColor = BackGroundColour;
                thisControl.ForeColor = System.Drawing.Color.White;
                UpdateColorControls(thisControl, BackGroundColour);
            }
        }

        /// <summary>
        /// Appends one line to a text file in the temp folder; any failure is ignored so that
        /// logging never stops the caller.
        /// </summary>
        private void WriteLog(string Message)
        {
            try
            {
                string counter = "1";

                //Construct the log message 
                System.Text.StringBuilder sb = new System.Text.StringBuilder(200);
                // The timestamp and message are joined with no separator, so callers start Message
                // with a space.
                sb.Append(DateTime.Now).Append(Message).Append(Environment.NewLine);

                System.Text.StringBuilder filename = new System.Text.StringBuilder(80);
                // The name combines the form's current title, the fixed counter, the year, day of
                // month, abbreviated month and 24-hour hour, so each title gets a new file every
                // clock hour. The title changes once LoadBusinessOption sets it, so lines logged
                // before and after Load go to different files.
                filename = filename.Append(System.IO.Path.GetTempPath()).Append("Hazel C# POS 18.9 ").Append(this.Text).Append(' ').Append(counter).Append(' ').Append(DateTime.Now.Year.ToString()).Append(' ').Append(DateTime.Now.Day.ToString()).Append(' ').Append(DateTime.Now.ToString("MMM")).Append(' ').Append(DateTime.Now.ToString("HH")).Append(" Log.txt");

                //Add log to log file 
                System.IO.File.AppendAllText(filename.ToString(), sb.ToString());
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the file's text, trying FileName as given (relative to the working directory)
        /// and then the same name in the temp folder; a file found in neither place is logged and
        /// gives "", as does an empty file.
        /// </summary>
        private string GetPrinterSettings(string FileName)
        {
            string TempPath = System.IO.Path.GetTempPath();
            // Adds a backslash when the temp path lacks one, so the name below is joined as a file
            // inside the folder.
            if (!TempPath.EndsWith("\\"))
            {
                TempPath += "\\";
            }

            try
            {
                if (System.IO.File.Exists(FileName))
                    return System.IO.File.ReadAllText(FileName);
                else
                    return System.IO.File.ReadAllText(TempPath + FileName);
            }
            catch (Exception ex)
            {
                WriteLog(" Error reading file " + FileName + "; Exception  : " + ex.Message);
                return "";
            }
        }
        /// <summary>
        /// Only the first row of Options is read, and errors opening the connection or running the
        /// query aren't caught here, so they rise out of the Load handler.
        /// </summary>
        private void LoadBusinessOption()
        {
            using System.Data.SqlClient.SqlConnection retailConnection = new System.Data.SqlClient.SqlConnection(ConString);
            retailConnection.Open();
            using System.Data.SqlClient.SqlCommand retailCommand = new System.Data.SqlClient.SqlCommand("select AutoLogOffPOSScreen, VAT as VATEnabled, Pic, VATRate, InvoiceFooter1, ReportFooter, Company_Name, Slogan, Location, Address1, Address2, Address3, Telephone_Numbers, VAT_Number, ClientID from Options with(nolock)", retailConnection);
            using (System.Data.SqlClient.SqlDataReader dr = retailCommand.ExecuteReader())
            {
                if (dr.Read())
                {
                    BusinessName = dr["Company_Name"] as string;

                    // A NULL, or any value that isn't a string, comes back as null from "as
                    // string" and so counts as "1". Only the text "0" disables VAT; for example
                    // "0" gives false and "1" or NULL gives true.
                    string EnableVAT = dr["VATEnabled"] as string ?? "1";//null coalescing operator helps to check for Nulls before casting
                    if (EnableVAT == "0")
                        EnableVAT = "false"; //convert to storable format
                    else
                        EnableVAT = "true";
                    VATEnabled = bool.Parse(EnableVAT);

                    VATRate = dr["VATRate"] as string;
                    InvoiceFooter1 = dr["InvoiceFooter1"] as string;
                    // A non-empty file named InvoiceFooter1 overrides the footer from the
                    // database; an empty or missing file keeps the database value.
                    string footerFromFile = GetPrinterSettings("InvoiceFooter1");

                    if (footerFromFile != "")
                    {
                        InvoiceFooter1 = footerFromFile;
                    }
                    ReportFooter = dr["ReportFooter"] as string;
                    Company_Name = dr["Company_Name"] as string;
                    Slogan = dr["Slogan"] as string;
                    location = dr["location"] as string;
                    Address1 = dr["Address1"] as string;
                    Address2 = dr["Address2"] as string;
                    Address3 = dr["Address3"] as string;
                    Telephone_Numbers = dr["Telephone_Numbers"] as string;
                    VAT_Number = dr["VAT_Number"] as string;
                    try
                    {
                        // If reading the column fails, ClientID keeps its constructor value.
                        ClientID = dr["ClientID"] as string;

                    }
                    catch (Exception)
                    {
                    }

                    // Only an empty ClientID gives a bare title; "42", for example, gives
                    // "<business name> Client ID : 42". A NULL column leaves ClientID null, which
                    // fails this test, so the title ends in " Client ID : ".
                    if (ClientID == "")
                    {
                        Text = BusinessName;
                    }
                    else
                    {
                        Text = BusinessName + " Client ID : " + ClientID;
                    }

                    byte[] imageBytes = dr["Pic"] as byte[];

                    // A NULL Pic column leaves this step out.
                    if (imageBytes != null)
                    {
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBytes))
                        {
                            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(ms);
                            bm.Dispose();
                        }
                    }
                }
            }

            retailConnection.Close();
        }
        /// <summary>
        /// Must finish before any button is used, because the report, user and other screens
        /// receive the fields it fills.
        /// </summary>
        private void frmAdmin_Load(object sender, EventArgs e)
        {
            LoadBusinessOption();
        }
        private void btnManageUsers_Click(object sender, EventArgs e)
        {
            // Shown with no owner, so this form blocks until the users screen closes.
            frmUsers frmUser = new frmUsers(HazelUserName, ClientID, BusinessName, ConString, BackgroundColour, ButtonColour, UserGroup);
            frmUser.ShowDialog();
        }
        /// <summary>
        /// Runs later through BeginInvoke from btnInventory_Click, after the click handler has
        /// returned. The wait cursor set there is put back only once the inventory dialog closes.
        /// </summary>
        private void OpenInventory()
        {
            try
            {
                frmInventoryMgr frm = new frmInventoryMgr(ConString, HazelUserName, ClientID, DefaultPOSPrinterName, UserGroup);
                frm.ShowDialog(this);
                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }
        private void btnManageClients_Click(object sender, EventArgs e)
        {
            frmClients frmclient = new frmClients(ConString, HazelUserName, BackgroundColour, ButtonColour, ClientID);
            frmclient.ShowDialog(this);
        }

        private void btnInventory_Click(object sender, EventArgs e)
        {
            // On the machine with this name the inventory screen opens modally on the UI thread;
            // elsewhere it is posted to the UI thread with a wait cursor.
            if (Environment.MachineName == "PRIBEREX")
            {
                frmInventoryMgr frm = new frmInventoryMgr(ConString, HazelUserName, ClientID, DefaultPOSPrinterName, UserGroup);
                frm.ShowDialog(this);
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                BeginInvoke((MethodInvoker)OpenInventory);
            }
        }


        private void btnPrintOptions_Click(object sender, EventArgs e)
        {
            // This screen also gets the service address (wsdl) and the business name.
            frmSelectPrinter frm = new frmSelectPrinter(HazelUserName, ClientID, ConString, BackgroundColour, ButtonColour, wsdl, BusinessName);
            frm.ShowDialog();
        }

        private void btnReports_Click(object sender, EventArgs e)
        {
            // The business fields passed here come from LoadBusinessOption; the footer may be the
            // file override rather than the database value.
            frmReports reps = new frmReports(wsdl, ConString, BusinessName, VATRate, InvoiceFooter1, ReportFooter, Company_Name, Slogan, location, Address1, Address2, Address3, Telephone_Numbers, VAT_Number, BackgroundColour, ButtonColour,HazelUserName,UserGroup,DefaultPOSPrinterName);
            reps.ShowDialog();
        }

        private void btnSystemSettings_Click(object sender, EventArgs e)
        {
            frmSystemSettings frm = new frmSystemSettings(HazelUserName, ClientID, BusinessName, ConString, BackgroundColour, ButtonColour);
            frm.ShowDialog();
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            frmOptions frm = new frmOptions(HazelUserName, ClientID, ConString);
            frm.ShowDialog();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                using frmSystemSettings frm = new frmSystemSettings(HazelUserName, ClientID, BusinessName, ConString, BackgroundColour, ButtonColour);
                lblInfo.Text = "Backing up database...";

                System.Data.SqlClient.SqlConnectionStringBuilder sqlConStr = new System.Data.SqlClient.SqlConnectionStringBuilder();
                sqlConStr.ConnectionString = ConString;
                // The database name comes from the Initial Catalog part of the connection string;
                // for example, "Initial Catalog=HazelDB" gives "HazelDB".
                string DBName = sqlConStr.InitialCatalog;
                lblInfo.Text = "Backup " + DBName + " ...";
                // The backup folder is fixed at C:\Hazel\. BackupDatabase throws on failure, so
                // its "complete" text, naming the file written, is shown only after a backup.
                lblInfo.Text = frm.BackupDatabase(DBName, @"C:\Hazel\");
                frm.Dispose();
            }
            catch (Exception ex)
            {
                // On failure the label keeps its "Backup <name> ..." text, and the error goes to a
                // message box styled with the session colours.
                MyMessageBox.ShowBox(ex.Message, "Exception Creating Backup", BackgroundColour, false, wsdl, ButtonColour, 0, 0, 0, false);
            }
        }

        private void btnLicensing_Click(object sender, EventArgs e)
        {
            frmLicensing frm = new frmLicensing(HazelUserName, ClientID, ConString);
            frm.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, so a caller using ShowDialog
            // sees Cancel when the panel closes this way.
            Close();
        }

    }
}
