/*
 * A point-of-sale form that sets itself up for one signed-in user and loads its data from the
 * database named by a connection string. The constructor stores the user and connection string and
 * applies a theme. It then sets admin-only controls, reads settings through
 * clsData.GetValueFromTable and fills the customer and product pickers. Last, it either shows the
 * hit list it was given or runs the search handler to fill one. setNewUser applies a different
 * user to the same instance, re-reads the per-user settings and shows the form again as a modal
 * dialog. Each printer name comes from the Options table. The value SETPERPC switches to a
 * per-computer source: a text file, or a PrintOptions row keyed by Environment.MachineName. When
 * nothing is found, the system default printer is used. ConString and HazelUserName are shared by
 * every query, so both must be set before any settings method runs.
 */
using Amali.DataServer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Printing;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Data.OleDb;
using System.Web;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Hazel
{
    public partial class frmBarPos : System.Windows.Forms.Form
    {
        #region  "Boolean Variables"

        bool NewOrderItem = false ;
        bool CheckHappyHour = false ;
        bool PayMustBeComplete = false ;
        /// <summary>
        /// Filled from the SystemValues row with KeyName AllowNegativeInventory each time
        /// GetHazelSettings runs; false until then.
        /// </summary>
        bool AllowNegativeInventory = false ;
        bool Allow_Individual_Discount = false ;
        bool DiscountRequiresAuthorisation = false ;
        bool Disp_Logo_Report = false ;
        bool VATEnabled = false ;
        bool EnableVAT = false ;
        /// <summary>
        /// Becomes true whenever any of the three printer settings reads SETPERPC. GetHazelSettings
        /// and ReloadPrinterSettings only ever set it to true, never back to false.
        /// </summary>
        bool SetPrinterPerPC = false ;
        bool IsPreviousBill = false ;
        bool AutoLogOffPOSScreen = true ;
        /// <summary>
        /// The constructor sets this for ADMIN, DIRECTOR or the user name Hazel; setNewUser sets it
        /// for ADMIN or DIRECTOR and clears it otherwise. Both compare the group exactly as passed,
        /// so only an upper-case ADMIN or DIRECTOR matches.
        /// </summary>
        bool UserisAdmin = false ;
        /// <summary>
        /// Read per user from the exk table by GetHazelSettings; the user name Hazel always gets
        /// true without a query.
        /// </summary>
        bool UserCanDiscount = false ;
        /// <summary>
        /// Starts true and is overwritten by GetHazelSettings from the CanCloseBill column of exk;
        /// the user name Hazel keeps true.
        /// </summary>
        bool UserCanCloseBill = true ;
        bool AdvancedLog = true ;
        bool UseGroupedReceipt = false ;
        bool UseShift = false ;
        /// <summary>
        /// Starts true; both GetHazelSettings and ReloadPrinterSettings overwrite it from the
        /// SystemValues key ConfirmOnEvryPrint.
        /// </summary>
        bool ConfirmOnEvryPrint = true ;
        /// <summary>
        /// Read from the SystemValues key PrintCaptainOrder by GetHazelSettings.
        /// </summary>
        bool PrintCaptainOrder = false ;
        bool DisplayDescriptionInPOS = false ;
        bool isLogon = false;
        bool TransactionCompleted = false ;
        #endregion

        #region "String Varibles"

        /// <summary>
        /// Taken from the Company_Name column of Options each time GetHazelSettings runs.
        /// </summary>
        string BusinessName;
        string VATRate;
        string InvoiceFooter1;
        string ReportFooter;
        /// <summary>
        /// Filled once in the constructor from the ReportFooter column of Options, after the other
        /// settings are loaded; setNewUser does not refresh it.
        /// </summary>
        string ReportFooter5 = string.Empty;
        string Company_Name;
        string Slogan;
        string location;
        string Address1;
        string Address2;
        string Address3;
        string Telephone_Numbers;
         string lvCategoriesIn = "";
         string MasterProductID = "";
         string newSelectWaiter = "";
        string SqlExecuteStr  = "";
         string HazelBusinessDate  = "";
         string ClientID  = "";
         string currentToolTip = "";
         string pvShift = "";
         string pvBranchName = "";
         string pvlocation = "";
         string DeliveryZoneID = "";
         string DeliveryTeamID = "";
         string DeliveryCharge = "";
         string lvSQLUpdate  = "";
         /// <summary>
         /// Kept as text. GetHazelSettings replaces an empty read with "0", so it is never left
         /// empty after that call.
         /// </summary>
         string MaxDiscount = "";
         string lvTimeOfOrder   = "";
         string sqlquantityupdates   = "";
         string lvPaymentDetailsToPrint = "";
         string lvTaxAmount = "";
         string lvPaymentDetails  = "";
         string ConString  = "";
         /// <summary>
         /// Filled from DefaultPrintOutput in Options; an empty value becomes "Default".
         /// </summary>
         string PrintCustomReceipt = "";
         string AmaliPassPhrase = "PASSPHRASE_PLACEHOLDER";
         /// <summary>
         /// Replaced by the constructor argument before any query runs. The name Hazel gets admin
         /// rights in the constructor and full discount and close-bill rights in GetHazelSettings.
         /// </summary>
         string HazelUserName  = "Chess";
         string UserLevel = "";
         string VAT_Number   = "";
         string MACAddress = "";
         string iPAddress = "";
         string CorporateName = "";
         /// <summary>
         /// Passed as a colour name, together with ButtonColour, to MyMessageBox.ShowBox.
         /// </summary>
         string BackgroundColour  = "Red";
         string ButtonColour  = "Maroon";
         string wsdl = "";
         /// <summary>
         /// Built once at construction from the user's temp directory.
         /// </summary>
         string filePath = Path.Combine(Path.GetTempPath(), "HazelLogoPic.Png");
         /// <summary>
         /// Resolved by GetHazelSettings or ReloadPrinterSettings; after either call it holds a
         /// name, falling back to the system default printer.
         /// </summary>
         string DefaultPOSPrinterName = "";
         string CaptainOrderPrinterName = "";
         /// <summary>
         /// Starts as "1" and is overwritten from the SystemValues key PrintCopies. Unlike
         /// MaxDiscount, no empty check is applied afterwards.
         /// </summary>
         string PrintCopies  = "1";
         string KitchenOrderPrinterName = "";
         string UserGroup = "";

        #endregion

        #region "Decimal Variables"

        decimal lvDiff = 0;

        #endregion

        #region "Integer Variables"
        decimal hvCurrentVATRate = 16;
        const int CP_DISABLE_CLOSE_BUTTON = 512;

        #endregion

        #region "General Variables"

        /// <summary>
        /// Created with the form, so the same keyboard input form is reused for the whole life of
        /// this screen.
        /// </summary>
        frmKeyboardInput frmKB = new frmKeyboardInput();
        Point mLastPos = new Point(-1, -1);
        DataTable dtProducts = new DataTable();
        /// <summary>
        /// One data server object per form instance, created at construction.
        /// </summary>
        Amali.DataServer.DataServer AmaliDs = new Amali.DataServer.DataServer();
        Priberex.DataServer.DataServer PriberexDs = new Priberex.DataServer.DataServer();
        System.Drawing.Rectangle screenBounds;
        System.Drawing.Rectangle screenWorkingArea;
        System.Drawing.Rectangle formDesktopBounds;
        System.Drawing.Rectangle formBounds;
        System.Drawing.Rectangle formClient;
        System.Drawing.Rectangle formDisplay;

        #endregion

        #region "Controls"

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip mTooltip;
        internal System.Windows.Forms.ImageList imlLargeIcons;
        internal System.Windows.Forms.ImageList imlSmallIcons;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label lblTableNo;
        private System.Windows.Forms.GroupBox groupCategories;
        private System.Windows.Forms.ComboBox cboStyle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lstCategories;
        private System.Windows.Forms.GroupBox groupHitList;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListView lstItems;
        private System.Windows.Forms.GroupBox groupPOSSales;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Button cmdSelectClient;
        private System.Windows.Forms.Button btnBills;
        private System.Windows.Forms.ListView lvProd;
        public System.Windows.Forms.ColumnHeader Qty;
        public System.Windows.Forms.ColumnHeader ProductID;
        public System.Windows.Forms.ColumnHeader Item;
        public System.Windows.Forms.ColumnHeader Amount;
        public System.Windows.Forms.ColumnHeader VAT;
        public System.Windows.Forms.ColumnHeader VATAmt;
        public System.Windows.Forms.ColumnHeader Totals;
        private System.Windows.Forms.ColumnHeader Specification;
        private System.Windows.Forms.ColumnHeader Category;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnMinus;
        private System.Windows.Forms.Button btnReceiveStock;
        private System.Windows.Forms.Button btnChangeQuantity;
        private System.Windows.Forms.Label lblDateOfBill;
        private System.Windows.Forms.GroupBox groupAdminPanel;
        private System.Windows.Forms.Button btnPurchaseOrders;
        private System.Windows.Forms.Button btnManageClients;
        private System.Windows.Forms.Button btnPrintOptions;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnReports;
        private System.Windows.Forms.Button btnInventory;
        private System.Windows.Forms.Button btnManageUsers;
        private System.Windows.Forms.Button btnSystemSettings;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.ColumnHeader TimeOfOrder;
        private System.Windows.Forms.Button btnExpenses;
        private System.Windows.Forms.Label lblKitchenPrinter;
        private System.Windows.Forms.Label lblCaptainOrder;
        private System.Windows.Forms.Label lblDefautPOS;
        private System.Windows.Forms.Label lblBusinessName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox ComboAddress;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.ComboBox cmbVoidReason;
        private System.Windows.Forms.CheckBox chkVoid;
        private System.Windows.Forms.Button btnMyReports;
        private System.Windows.Forms.ComboBox comboid;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.ComboBox txtCategorySearch;
        private System.Windows.Forms.Label lblItemCount;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictBusinessLogo;
        private System.Windows.Forms.GroupBox groupBilling;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnReprint;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnAdminPanel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label txtInvoiceNo;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.ComboBox ComboName;
        private System.Windows.Forms.RadioButton OptOnline;
        private System.Windows.Forms.RadioButton OptDelivery;
        private System.Windows.Forms.RadioButton OptWalkIn;
        private System.Windows.Forms.CheckBox chkFandF;
        private System.Windows.Forms.TextBox txtVAT;
        private System.Windows.Forms.Label lblVAT;
        private System.Windows.Forms.TextBox txtChange;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.TextBox txtPayments;
        private System.Windows.Forms.Label lblCashPaid;
        private System.Windows.Forms.TextBox dBill;
        private System.Windows.Forms.Label lblDiscountedBill;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.CheckBox chkAtoLogoff;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.CheckBox chkPopular;

        #endregion
      
        #region constructor, destructor and overrides

        /// <summary>
        /// dt may be null; it then falls back to the category search to fill the hit list. The
        /// steps are ordered: user and connection string first, then settings, then lists.
        /// </summary>
        public frmBarPos(string UserName, string  userGroup, string ConnectionString, DataTable dt)
        {
            InitializeComponent();

            // DoubleBuffered is a protected Control property, so reflection with NonPublic |
            // Instance is needed to switch it on for lstItems from outside the control; it reduces
            // flicker when the list redraws.
            System.Reflection.PropertyInfo aProp = lstItems.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            aProp.SetValue(lstItems, true, null);

            // Wait cursor covers the database reads below and is set back to Default after
            // ReportFooter5 is read.
            this.Cursor = Cursors.WaitCursor;
            HazelUserName = UserName;
            lblUserName.Text = UserName;
            ConString = ConnectionString;
            // Only the stored UserGroup is upper-cased; the admin test below still uses the raw
            // argument.
            UserGroup = userGroup.ToUpper();
            clsData clsData = new clsData();
            clsData.ApplyThemeSettings(this, Color.FromArgb(255, 255, 128, 0),
                Color.FromArgb(255, 255, 128, 0),
                Color.FromArgb(255, 255, 128, 0), ConString);


            UserLevel = UserGroup;
            
            // The name Hazel counts as admin here regardless of group, but not in setNewUser.
            if(userGroup == "ADMIN" || userGroup == "DIRECTOR" || UserName == "Hazel")
            {
                UserisAdmin = true;
                // Admins start with auto log-off unchecked; other users take the
                // AutoLogOffPOSScreen value from Options.
                chkAtoLogoff.Checked = false;
                groupAdminPanel.Visible = false;
                chkAtoLogoff.Visible = true;
                btnAdminPanel.Visible = true;
            }
            else
            {
                bool AutoLogOffPOS = clsData.CheckBool( clsData.GetValueFromTable("AutoLogOffPOSScreen", "Options", "", ConString));
                groupAdminPanel.Visible = false;
                chkAtoLogoff.Checked = AutoLogOffPOS;
                chkAtoLogoff.Visible = true;
            }

               
            // Must follow the ConString and HazelUserName assignments above, because every query
            // in it uses both.
            GetHazelSettings();
            // Both loaders append to their combo boxes without clearing them, so they run only
            // once, here and not in setNewUser.
            LoadClients(ConString);
            LoadProductsList(ConString);

            ReportFooter5 = clsData.GetValueFromTable("ReportFooter", "Options", "", ConString);

            this.Cursor = Cursors.Default;





            // A given table goes straight to LoadPOSHitList. Otherwise the search box's
            // TextChanged handler is called directly with null sender and arguments, so that
            // handler must cope with nulls.
            if (dt != null)
            {
                LoadPOSHitList(dt);
            }
            else
            {
                txtCategorySearch_TextChanged(null, null);
            }

            txtCategorySearch.Focus();
        }

        /// <summary>
        /// Exceptions raised while base.OnFormClosing runs the FormClosing handlers are discarded,
        /// so closing goes on unless a handler set e.Cancel.
        /// </summary>
        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                base.OnFormClosing(e);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// MyMessageBox returns a string. Only "1" maps to Yes; every other result, including a
        /// closed box, maps to Cancel.
        /// </summary>
        private System.Windows.Forms.DialogResult PreClosingConfirmation()
        {
            string result = MyMessageBox.ShowBox("Do you want to close and exit ?", "Please Confirm", BackgroundColour, true, wsdl, ButtonColour);
            if (result == "1")
            {
                return DialogResult.Yes;
            }
            else
            {
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Reuses this form for another user: it refreshes the identity, admin controls and
        /// per-user settings, then blocks in ShowDialog until the form closes. Clients and products
        /// are not reloaded.
        /// </summary>
        public void setNewUser(string UserName, string userGroup)
        {
            HazelUserName = UserName;
            lblUserName.Text = UserName;

            UserGroup = userGroup.ToUpper();
            if (userGroup == "ADMIN" || userGroup == "DIRECTOR") 
            {
                UserisAdmin = true;
                chkAtoLogoff.Checked = false;
                groupAdminPanel.Visible = false;
                btnAdminPanel.Visible = true;
            }
            else
            {
                // Admin state is cleared explicitly so rights from the previous user do not carry
                // over to a non-admin.
                UserisAdmin = false;
                btnAdminPanel.Visible = false;
                clsData clsData = new clsData();
                bool AutoLogOffPOS = clsData.CheckBool(clsData.GetValueFromTable("AutoLogOffPOSScreen", "Options", "", ConString));
                chkAtoLogoff.Checked = AutoLogOffPOS;
                groupAdminPanel.Visible = false;
            }
            // Re-run so the discount and close-bill rights are read again for the new user name.
            GetHazelSettings();


            // Windows' ShowDialog raises Load on every call; Mono's only when it creates the
            // handle, which a screen first opened with Show() still holds, so Mono drops it here.
            if (Type.GetType("Mono.Runtime") != null && IsHandleCreated)
            {
                DestroyHandle();
            }
            // ShowDialog throws if the form is already visible, so the caller must have hidden or
            // closed it first. Mono's ShowDialog disables every open form, this one too once it
            // has been shown before, so it enables itself again when it becomes visible.
            EventHandler enable = null;
            // The handler removes itself before enabling the form, so it runs once per show and
            // repeated setNewUser calls do not stack handlers.
            enable = (s, e) => { VisibleChanged -= enable; Enabled = true; };
            VisibleChanged += enable;
            this.ShowDialog();
        }
        #endregion


        #region Load Methods



        /// <summary>
        /// Fills three parallel combo boxes from Customers sorted by name, so the same index gives
        /// a customer's id, name and address. A blank entry goes at index 0 only when there are two
        /// or more customers. With one customer there is no blank; with none, nothing is added.
        /// </summary>
        private void LoadClients(string ConString)
        {
            clsData clsData = new clsData();
            // The nolock hint reads without waiting on locks held by other sessions, at the cost
            // of possibly seeing uncommitted rows.
            string sqlstr = "select* from Customers with(nolock) order by CustomerName";
            DataTable dataTable1 = clsData.FillDataTable(sqlstr, ConString);
            if ((dataTable1.Rows.Count > 0))
            {
                if ((dataTable1.Rows.Count > 1))
                {
                    comboid.Items.Add(" ");
                    ComboName.Items.Add(" ");
                    ComboAddress.Items.Add(" ");
                }

                for (int x = 0; x <= dataTable1.Rows.Count - 1; x++)
                {
                    comboid.Items.Add(dataTable1.Rows[x]["CustomerId"].ToString());
                    ComboName.Items.Add(dataTable1.Rows[x]["CustomerName"].ToString());
                    ComboAddress.Items.Add(dataTable1.Rows[x]["CustomerAddress"].ToString());
                }
            }
        }


        /// <summary>
        /// Same pattern as LoadClients: lists ProductIDs of products whose Hide is '0', sorted,
        /// into the search combo, with a leading blank only when there are two or more.
        /// </summary>
        private void LoadProductsList(string ConString)
        {
            clsData clsData = new clsData();
            string sqlstr = "select ProductID from Product where Hide  = '0' order by ProductID";
            DataTable dataTable1 = clsData.FillDataTable(sqlstr, ConString);
            if ((dataTable1.Rows.Count > 0))
            {
                if ((dataTable1.Rows.Count > 1))
                {
                    txtCategorySearch.Items.Add(" ");
                }

                for (int x = 0; x <= dataTable1.Rows.Count - 1; x++)
                {
                    txtCategorySearch.Items.Add(dataTable1.Rows[x]["ProductID"].ToString());
                }
            }
        }
        #endregion



        #region PRINTING  & HITLIST SETTINS AND METHODS

        /// <summary>
        /// Re-reads the three printer names. Unlike GetHazelSettings, a SETPERPC default printer is
        /// looked up first in HazelPrinter.txt and only then in PrintOptions. Each name that is
        /// still empty ends on the system default printer.
        /// </summary>
        private void ReloadPrinterSettings()
        {
            clsData clsData = new clsData();
            ConfirmOnEvryPrint = clsData.CheckBool(  clsData.GetValueFromTable("KeyValue", "SystemValues", " where KeyName ='ConfirmOnEvryPrint'", ConString)                );
            DefaultPOSPrinterName = clsData.GetValueFromTable("DefaultPrinterName", "Options", "", ConString);
           

            // Upper-cased and trimmed, so " setperpc " also counts.
            if (DefaultPOSPrinterName.ToUpper().Trim() == "SETPERPC")
            {
                SetPrinterPerPC = true;
                try
                {
                    // Only CRLF pairs are removed. A file holding "POS80\r\n" gives "POS80"; a
                    // bare LF would stay in the name.
                    DefaultPOSPrinterName = GetPrinterSettings("HazelPrinter.txt").Replace("\r\n", "");
                    lblDefautPOS.Text = DefaultPOSPrinterName;
                    if (DefaultPOSPrinterName == "")
                    {
                        DefaultPOSPrinterName = clsData.GetValueFromTable("POSPrinter", "PrintOptions", " where ComputerName = '" + Environment.MachineName + "'", ConString);
                        lblDefautPOS.Text = DefaultPOSPrinterName;
                    }
                }
                catch (Exception ex)
                {
                }

                if (DefaultPOSPrinterName == "")
                {
                    DefaultPOSPrinterName = clsData.GetValueFromTable("POSPrinter", "PrintOptions", " where ComputerName = '" + Environment.MachineName + "'", ConString);
                    lblDefautPOS.Text = DefaultPOSPrinterName;
                }
            }

            CaptainOrderPrinterName = clsData.GetValueFromTable("CaptainOrderPrinterName", "Options", "", ConString);
            
            // No Trim here or for the kitchen printer, so surrounding spaces make the SETPERPC
            // test fail for those two.
            if (CaptainOrderPrinterName.ToUpper() == "SETPERPC")
            {
                SetPrinterPerPC = true;
                try
                {
                    CaptainOrderPrinterName = GetPrinterSettings("HazelCaptainOrderPrinter.txt").Replace("\r\n", "");
                    lblCaptainOrder.Text = CaptainOrderPrinterName;
                }
                catch (Exception ex)
                {
                }

                if (CaptainOrderPrinterName == "")
                {
                    CaptainOrderPrinterName = clsData.GetValueFromTable("CaptainOrderPrinter", "PrintOptions", " where ComputerName = '" + Environment.MachineName + "'", ConString);
                    lblCaptainOrder.Text = CaptainOrderPrinterName;
                }
            }

            KitchenOrderPrinterName = clsData.GetValueFromTable("KitchenOrderPrinterName", "Options", "", ConString);
            if (KitchenOrderPrinterName.ToUpper() == "SETPERPC")
            {
                SetPrinterPerPC = true;
                try
                {
                    KitchenOrderPrinterName = GetPrinterSettings("HazelKitchenOrderPrinter.txt").Replace("\r\n", "");
                    lblKitchenPrinter.Text = KitchenOrderPrinterName;
                }
                catch (Exception ex)
                {
                }
                if (KitchenOrderPrinterName == "")
                {
                    KitchenOrderPrinterName = clsData.GetValueFromTable("KitchenPrinter", "PrintOptions", " where ComputerName = '" + Environment.MachineName + "'", ConString);
                    lblKitchenPrinter.Text = KitchenOrderPrinterName;
                }
            }

            // A new PrinterSettings starts on the system default printer, so its PrinterName is
            // the fallback for any name still empty.
            if (DefaultPOSPrinterName == "")
            {
                System.Drawing.Printing.PrinterSettings settings = new PrinterSettings();
                DefaultPOSPrinterName = settings.PrinterName;
            }
            if (KitchenOrderPrinterName == "")
            {
                System.Drawing.Printing.PrinterSettings settings = new PrinterSettings();
                KitchenOrderPrinterName = settings.PrinterName;
            }

            if (CaptainOrderPrinterName == "")
            {
                System.Drawing.Printing.PrinterSettings settings = new PrinterSettings();
                CaptainOrderPrinterName = settings.PrinterName;
            }
        }

        /// <summary>
        /// Tries FileName as given, relative to the current directory, then the same name in the
        /// temp directory. A backslash is added to the temp path when it does not already end in
        /// one. Any read error is logged and returns an empty string, so callers then move on to
        /// the database lookup.
        /// </summary>
        private string GetPrinterSettings(string FileName)
        {

            string path = System.IO.Path.GetTempPath();

            if (!path.EndsWith("\\"))
            {
                path += @"\";
            }
            try
            {
                if (System.IO.File.Exists(FileName))
                    return System.IO.File.ReadAllText(FileName);
                else
                    return System.IO.File.ReadAllText(path + FileName);
            }
            catch (Exception ex)
            {
                WriteLog(" Error reading file " + FileName + "; Exception  : " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Loads stock, discount and print settings, the per-user rights and the three printer
        /// names. A SETPERPC default printer is read only from PrintOptions, never from a file.
        /// Captain and kitchen printers try their file first and query PrintOptions when the file
        /// gives nothing or again says SETPERPC.
        /// </summary>
        private void GetHazelSettings()
        {
            clsData clsData = new clsData();
            AllowNegativeInventory = clsData.CheckBool(clsData.GetValueFromTable("KeyValue", "SystemValues", " where KeyName ='AllowNegativeInventory'", ConString));
            DiscountRequiresAuthorisation = clsData.CheckBool(clsData.GetValueFromTable("KeyValue", "SystemValues", " where KeyName ='DiscountRequiresAuthorisation'", ConString));
            Allow_Individual_Discount = clsData.CheckBool(clsData.GetValueFromTable("Allow_Ind_Disc", "Options", "", ConString));

            if ((HazelUserName == "Hazel"))
            {
                UserCanDiscount = true;
                UserCanCloseBill = true;
            }
            else
            {

                // The user name is null-coalesced and its apostrophes doubled before being placed
                // in the SQL text; for example ab'c becomes ab''c.
                UserCanDiscount = clsData.CheckBool(clsData.GetValueFromTable("Discount", "exk", " where [User Name] = '" + (HazelUserName ?? "").Replace("'", "''") + "'", ConString));
                UserCanCloseBill = clsData.CheckBool(clsData.GetValueFromTable("CanCloseBill", "exk", " where [User Name] = '" + (HazelUserName ?? "").Replace("'", "''") + "'", ConString));
            }

            PrintCopies = clsData.GetValueFromTable("KeyValue", "SystemValues", " where KeyName ='PrintCopies'", ConString);
            MaxDiscount = clsData.GetValueFromTable("KeyValue", "SystemValues", " where KeyName ='MaxDiscount'", ConString);
            ConfirmOnEvryPrint = clsData.CheckBool(  clsData.GetValueFromTable("KeyValue", "SystemValues", " where KeyName ='ConfirmOnEvryPrint'", ConString)       );
            // An empty MaxDiscount becomes "0" so later numeric use has a value.
            if (MaxDiscount == "")
            {
                MaxDiscount = "0";
            }


            DefaultPOSPrinterName = clsData.GetValueFromTable("DefaultPrinterName", "Options", "", ConString);

            if (DefaultPOSPrinterName.ToUpper() == "SETPERPC")
            {
                SetPrinterPerPC = true;
                try
                {
                    DefaultPOSPrinterName = clsData.GetValueFromTable("POSPrinter", "PrintOptions", " where ComputerName = '" + Environment.MachineName + "'", ConString);
                    lblDefautPOS.Text = DefaultPOSPrinterName;
                }
                catch (Exception ex)
                {
                }


                if (DefaultPOSPrinterName == "")
                {
                    DefaultPOSPrinterName = clsData.GetValueFromTable("POSPrinter", "PrintOptions", " where ComputerName = '" + Environment.MachineName + "'", ConString);
                    lblDefautPOS.Text = DefaultPOSPrinterName;
                }
            }


            CaptainOrderPrinterName = clsData.GetValueFromTable("CaptainOrderPrinterName", "Options", "", ConString);
            BusinessName = clsData.GetValueFromTable("Company_Name", "Options", "", ConString);

            if (CaptainOrderPrinterName.ToUpper().Trim() == "SETPERPC")
            {
                SetPrinterPerPC = true;
                try
                {
                    CaptainOrderPrinterName = GetPrinterSettings("HazelCaptainOrderPrinter.txt").Replace("\r\n", "");
                    lblCaptainOrder.Text = CaptainOrderPrinterName;
                }
                catch (Exception ex)
                {
                }

                // Also retried when the file itself contained SETPERPC, not only when it was
                // empty.
                if (CaptainOrderPrinterName == "" || CaptainOrderPrinterName.ToUpper().Trim() == "SETPERPC")
                {
                    CaptainOrderPrinterName = clsData.GetValueFromTable("CaptainOrderPrinter", "PrintOptions", " where ComputerName = '" + Environment.MachineName + "'", ConString);
                    lblCaptainOrder.Text = CaptainOrderPrinterName;
                }
            }

            KitchenOrderPrinterName = clsData.GetValueFromTable("KitchenOrderPrinterName", "Options", "", ConString);
            if (KitchenOrderPrinterName.ToUpper() == "SETPERPC")
            {
                SetPrinterPerPC = true;
                try
                {
                    KitchenOrderPrinterName = GetPrinterSettings("HazelKitchenOrderPrinter.txt").Replace("\r\n", "");
                    lblKitchenPrinter.Text = KitchenOrderPrinterName;
                }
                catch (Exception ex)
                {
                }

                if (KitchenOrderPrinterName == "" || KitchenOrderPrinterName.ToUpper().Trim() == "SETPERPC")
                {
                    KitchenOrderPrinterName = clsData.GetValueFromTable("KitchenPrinter", "PrintOptions", " where ComputerName = '" + Environment.MachineName + "'", ConString);
                    lblKitchenPrinter.Text = KitchenOrderPrinterName;
                }
            }

            Disp_Logo_Report = clsData.CheckBool(clsData.GetValueFromTable("Disp_Logo_Report", "Options", "", ConString));
            PrintCustomReceipt = clsData.GetValueFromTable("DefaultPrintOutput", "Options", "", ConString);
            DisplayDescriptionInPOS = clsData.CheckBool(clsData.GetValueFromTable("DisplayDescriptionInPOS", "Options", "", ConString));

            if (PrintCustomReceipt == "")
            {
                PrintCustomReceipt = "Default";
            }
            // The captain printer falls back to the default POS printer first. That name may still
            // be empty here; it is filled from the system default only below.
            if (CaptainOrderPrinterName == "")
                CaptainOrderPrinterName = DefaultPOSPrinterName;

            // PrintCaptainOrder only decides whether captain orders print; it does not affect how
            // the printer name above is resolved.
            PrintCaptainOrder = clsData.CheckBool( clsData.GetValueFromTable("KeyValue", "SystemValues", " where KeyName ='PrintCaptainOrder'", ConString));

            // Runs after the captain fallback, so when both were empty the captain printer gets
            // the system default through its own check below.
            if (DefaultPOSPrinterName == "")
            {
                System.Drawing.Printing.PrinterSettings settings = new PrinterSettings();
                DefaultPOSPrinterName = settings.PrinterName;
            }
            if (KitchenOrderPrinterName == "")
            {
                System.Drawing.Printing.PrinterSettings settings = new PrinterSettings();
                KitchenOrderPrinterName = settings.PrinterName;
            }

            if (CaptainOrderPrinterName == "")
            {
                System.Drawing.Printing.PrinterSettings settings = new PrinterSettings();
                CaptainOrderPrinterName = settings.PrinterName;
            }
        }

        #endregion
        

        /// <summary>
        /// Walks the control tree depth-first. Every control that is not a TextBox gets the given
        /// background and white text, and its children are visited. A TextBox is left as it is and
        /// its children are not visited.
        /// </summary>
        public void UpdateColorControls(System.Windows.Forms.Control myControl, System.Drawing.Color BackGroundColour)
        {
            foreach (System.Windows.Forms.Control myChild in myControl.Controls)
            {
                if (myChild is TextBox)
                {
                }
                else
                {
                    myChild.BackColor = BackGroundColour;
                    myChild.ForeColor = Color.White;
                    UpdateColorControls(myChild, BackGroundColour);
                }
            }
        }
    }
}
