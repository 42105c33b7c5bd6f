/*
 * Lets the user pick the POS, captain-order, kitchen and ETR printers from the printers installed
 * on this computer, save the choices, and print a test receipt on each one. The constructor fills
 * all four combo boxes, then loads the saved choices from the database. Saving writes this
 * computer's row in PrintOptions and then copies each printer name into a text file in the temp
 * folder. Each test button renders invoice "1" through the ReceiptNoTax report and sends it to
 * that button's printer. The connection string, user name, business name and colours given to the
 * constructor are kept in fields that the load, save and print paths all read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Deployment.Application;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.Configuration;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;
using Amali.DataServer;
using System.Reflection;
using Hazel.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using fyiReporting.RdlViewer;
using System.Security.Cryptography.X509Certificates;
using System.Drawing.Printing;

namespace Hazel
{
    public partial class frmSelectPrinter : Form
    {

     

        #region "Variables"

        /// <summary>
        /// Starts as the connection string passed to the constructor; the constructor then replaces
        /// it with the registry value when that value can be read.
        /// </summary>
        string ConString = "";

        string ClientID = "";

        string HazelUserName = "";

        /// <summary>
        /// Shared data helper used for the Options query in LoadPrinterSettings.
        /// </summary>
        DataServer AmaliDs = new DataServer();

        /// <summary>
        /// Shared helper for theme setup and single-value lookups in LoadPrinterSettings.
        /// </summary>
        clsData data = new clsData();


        string BackgroundColour = "";

        string ButtonColour = "";



        /// <summary>
        /// Passed through to the print form and the message box, and not read anywhere else here.
        /// </summary>
        string wsdl = "";

        /// <summary>
        /// Logo image in the temp folder that the test receipt loads, resizes and names in its Logo
        /// parameter; when the file is absent, loading it throws and the test print stops with an
        /// error box.
        /// </summary>
        private string filePath = Path.Combine(System.IO.Path.GetTempPath(), "HazelLogoPic.Png");

        /// <summary>
        /// These three values are written into the Audit row on each test print; the MAC and IP
        /// addresses stay empty because nothing here sets them.
        /// </summary>
        string MACAddress = "";
        string iPAddress = "";
        string BusinessName = "";

        /// <summary>
        /// Windows message number for a key pressed while Alt is held (system key down), compared
        /// in ProcessCmdKey.
        /// </summary>
        const int WM_SYSKEYDOWN = 0x104;

        #endregion

        #region "Declarations"

        /// <summary>
        /// Encodes the image as PNG bytes and returns them as Base64 text; a null image gives an
        /// empty string.
        /// </summary>
        public static string Image2Base64(Image value)
        {
            if (value == null)
            {
                return "";
            }
            MemoryStream stream = new MemoryStream();
            value.Save(stream, ImageFormat.Png);

            String result = Convert.ToBase64String(stream.ToArray());

            stream.Close();
            return result;
        }

        /// <summary>
        /// Adds every installed printer name to all four combo boxes in the same order, so all four
        /// offer the same choices; with no printers installed the lists stay empty.
        /// </summary>
        void GetAllPrinterList()
        {

            foreach (string printer in PrinterSettings.InstalledPrinters)
            {

                ddlDefaultPOSPrinter.Items.Add(printer);
                ddlDefaultCaptainOrderPrinter.Items.Add(printer);
                ddlDefaultKitchenOrdersPrinter.Items.Add(printer);
                ddlETRPrinter.Items.Add(printer);
            }

        }

        /// <summary>
        /// Opens the file, builds a scaled copy, and disposes the loaded original; the copy it
        /// returns is a new bitmap that does not depend on the file.
        /// </summary>
        public static Image ResizeImage(string file, int width, int height)
        {

            using (Image imgToResize = Image.FromFile(file))
                return ResizeImage(imgToResize, width, height);
        }
        /// <summary>
        /// Scales by the smaller of the two ratios so the whole image fits inside width by height
        /// with its proportions kept. Example: 400x200 into 100x100 gives 0.25 across and 0.5 down,
        /// so 0.25 is used and the result is 100x50.
        /// </summary>
        public static Image ResizeImage(Image imgToResize, int width, int height)
        {
            if (imgToResize == null) { return null; }
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent;
            float nPercentW = (width / (float)sourceWidth);
            float nPercentH = (height / (float)sourceHeight);

            // Choosing the smaller ratio keeps both sides inside the box; the larger one would
            // push one side past its limit.
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            // The cast to int truncates, so a side can come out one pixel short; a size that
            // rounds down to zero makes the Bitmap constructor throw.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            System.Drawing.Bitmap b = new Bitmap(destWidth, destHeight);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }

        /// <summary>
        /// InitializeComponent must run first because the later steps fill and set the combo boxes
        /// it creates.
        /// </summary>
        public frmSelectPrinter(string hazelUserName, string clientID, string connectionString,
            string backgroundColour, string buttonColour, string WSDL, string businessName)
        {
            InitializeComponent();
            ConString = connectionString;
            HazelUserName = hazelUserName;
            BusinessName = businessName;
            ClientID = clientID;
            BackgroundColour = backgroundColour;
            ButtonColour = buttonColour;
            wsdl = WSDL;
            GetAllPrinterList();

            // Runs while ConString still holds the connection string from the caller, before the
            // registry value below replaces it.
            LoadPrinterSettings();
            try
            {
                // When the key or value is missing, GetValue returns null and ToString throws; the
                // catch then leaves the caller's connection string in place. The OLE DB provider
                // prefix is removed so the string can be used with SqlClient.
                ConString = Registry.GetValue(
                    @"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Hazel\Settings", "LastConnectionUsed", null).ToString()
                    .Replace("Provider=SQLOLEDB.1;", "");
            }
            catch (Exception)
            {
            }

            // One fixed colour is passed for all three theme colours, so the colours given to the
            // constructor play no part in the theme.
            Color themeColour;
            themeColour = Color.FromArgb(255, 255, 128, 0);
            data.ApplyThemeSettings(this, themeColour, themeColour, themeColour, ConString);
        }

        /// <summary>
        /// Reads the Options row marked as default. For the POS, captain and kitchen printers, the
        /// value "setperpc" in any letter case means each computer stores its own choice, so this
        /// computer's PrintOptions row is read in its place. The ETR printer is always read from
        /// PrintOptions. When no default row exists, all four boxes keep whatever they held.
        /// </summary>
        void LoadPrinterSettings()
        {
            string query = "SELECT * FROM [Options] WITH(NOLOCK) where [IsDefault]= '1'";
            DataTable results = AmaliDs.FillDataTable(query, ConString);
            if (results.Rows.Count > 0)
            {
                // Setting Text shows the stored name even if that printer is not installed here,
                // because these combo boxes allow free text.
                ddlDefaultPOSPrinter.Text = results.Rows[0]["DefaultPrinterName"].ToString();

                if (!String.IsNullOrEmpty(ddlDefaultPOSPrinter.Text))
                {
                    if (ddlDefaultPOSPrinter.Text.ToLower() == "setperpc")
                    {
                        ddlDefaultPOSPrinter.Text = data.GetValueFromTable("POSPrinter", "PrintOptions",
                            " WHERE ComputerName = '" + Environment.MachineName + "'", ConString);

                    }
                }

                ddlDefaultCaptainOrderPrinter.Text = results.Rows[0]["CaptainOrderPrinterName"].ToString();

                if (!String.IsNullOrEmpty(ddlDefaultCaptainOrderPrinter.Text))
                {
                    if (ddlDefaultCaptainOrderPrinter.Text.ToLower() == "setperpc")
                    {
                        ddlDefaultCaptainOrderPrinter.Text = data.GetValueFromTable("CaptainOrderPrinter",
                            "PrintOptions", " WHERE ComputerName = '" + Environment.MachineName + "'", ConString);

                    }

                }

                ddlDefaultKitchenOrdersPrinter.Text = results.Rows[0]["KitchenOrderPrinterName"].ToString();

                if (!String.IsNullOrEmpty(ddlDefaultKitchenOrdersPrinter.Text))
                {
                    if (ddlDefaultKitchenOrdersPrinter.Text.ToLower() == "setperpc")
                    {
                        ddlDefaultKitchenOrdersPrinter.Text = data.GetValueFromTable("KitchenPrinter",
                            "PrintOptions", " WHERE ComputerName = '" + Environment.MachineName + "'", ConString);

                    }

                }

                // Read only when a default Options row exists, even though it does not use that
                // row.
                ddlETRPrinter.Text = data.GetValueFromTable("ETRPrinter", "PrintOptions",
                    " WHERE ComputerName = '" + Environment.MachineName + "'", ConString);
            }




        }
        /// <summary>
        /// Reads the file by name relative to the working folder when it is there, and otherwise
        /// from the temp folder. When neither file can be read, the error is logged and an empty
        /// string is returned, which callers treat as "not set".
        /// </summary>
        string GetPrinterSettings(string FileName)
        {

            try
            {
                if (File.Exists(FileName))
                    return File.ReadAllText(FileName);
                else
                    return File.ReadAllText(Path.GetTempPath() + FileName);

            }
            catch (Exception ex)
            {
                WriteLog(" Error reading file " + FileName + "; Exception  : " + ex.Message);
                return "";
            }
        }
        /// <summary>
        /// Builds a receipt for one invoice and prints it straight to the named printer. The lines
        /// are grouped by order time, specification and name from SIDetailsReportView. Invoice
        /// totals and the header and footer text come from the Options and Invoice tables or from
        /// local files. Any failure along the way, including a missing logo or report file, ends in
        /// a message box instead of a thrown exception.
        /// </summary>
        void PrintSalesReportNoTax(string InvoiceNo, string Copies, string selectedPrinter)
        {
            clsData CL = new clsData();
            try
            {

                RdlViewer MyRDLViewer = new RdlViewer();
                // The amount columns may contain thousands separators, so commas are removed
                // before each cast to decimal; the selling price is the summed amount divided by
                // the summed quantity.
                string Query = @"Select Sum(qtysold) as QtySoldAll,TransactionDate, Specification, name productid, InvoiceNo,UserName, name, name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = CAST(sum(cast(replace(tamount,',','') as decimal(18,2)))/sum(cast(replace(qtysold,',','') as decimal(18,2))) as numeric(18,2)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where invoiceno = '" + SqlText(InvoiceNo) + "' group by TimeOfOrder,Specification,  name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate, TransactionDate, UserName order by TimeOfOrder Asc, Specification Asc, name , productid";
                DataServer mData = new DataServer();

                // An audit insert that fails is ignored, so the test print still goes ahead.
                try
                {
                    mData.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Local Reports  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + SqlText(Environment.MachineName) + "','" + SqlText(Environment.UserDomainName) + "','" + SqlText(MACAddress) + "','" + SqlText(iPAddress) + "','" + SqlText(BusinessName) + "')",
                      false, HazelUserName, ConString);

                }
                catch (Exception)
                {
                }
                DataTable mDataTable = mData.FillDataTable(Query, ConString);
                frmPrintForm mForm = new frmPrintForm(mDataTable, wsdl, BackgroundColour, ButtonColour);


                // The report file is looked for beside the running executable, by removing the
                // executable's name from its path.
                Uri u = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "ReceiptNoTax.rdlc");

                string result = u.AbsoluteUri;
                WriteLog(" converted " + result);

                MyRDLViewer.SourceFile = new Uri(result);

                Bitmap bmpLogo;
                bmpLogo = (Bitmap)ResizeImage(filePath, 100, 100);

                string LogoBase64 = Image2Base64(bmpLogo);
                string Slogan = CL.GetValueFromTable("Slogan", "Options", "", ConString);
                string Address1 = CL.GetValueFromTable("Address1", "Options", "", ConString);

                // A local InvoiceFooter1 file, when present and not empty, takes the place of
                // Address1 from the Options table.
                string invoiceFooterText = GetPrinterSettings("InvoiceFooter1");
                if (invoiceFooterText != "")
                {
                    Address1 = invoiceFooterText;
                }


                string Address2 = CL.GetValueFromTable("Address2", "Options", "", ConString);
                string UserName = HazelUserName;
                string runningtotalfooter = CL.GetValueFromTable("ReportFooter", "Options", "", ConString);
                string total = CL.GetValueFromTable("Amount", "Invoice", " where InvoiceNo = '" + SqlText(InvoiceNo) + "'", ConString);
                string paid = CL.GetValueFromTable("Payments", "Invoice", " where InvoiceNo = '" + SqlText(InvoiceNo) + "'", ConString);
                string balance = CL.GetValueFromTable("Balance", "Invoice", " where InvoiceNo = '" + SqlText(InvoiceNo) + "'", ConString);
                string invoicenofooter = CL.GetValueFromTable("ReportFooter", "Options", "", ConString);

                // The business name from the constructor is used only when no ReportHeader.txt can
                // be read or the file is empty.
                string CorporateName = GetPrinterSettings("ReportHeader.txt");
                if (CorporateName == "")
                {
                    CorporateName = BusinessName;
                }
                // Parameters go to the report as one string of name=value pairs, each starting
                // with an ampersand; the values are added as they are, with no escaping.
                MyRDLViewer.Parameters = string.Format("&BankName={0}", CorporateName)
                                         + "&ReportHeader=" + Slogan
                                         + "&ReportHeader1=" + Address1
                                         + "&ReportHeader2=" + Address2
                                         + "&ReportHeader3=" + DateTime.Now.ToString("yyyy/MMM/dd  HH:mm:ss")
                                         + "&ReportHeaderBarcode=Barcode"
                                         + "&UserName=" + UserName
                                         + "&InvoiceNumber=" + InvoiceNo
                                         + "&ReportFooter1=Total Bill : " + total
                                         + "&ReportFooter2=Paid : " + paid
                                         + "&ReportFooter3=Change : " + balance
                                         + "&ReportFooter4=" + runningtotalfooter
                                         + "&ReportFooter5=" + invoicenofooter
                                         + "&ReportFooter6=Test"
                                         + "&ReportHeader7=" + UserName
                                         + "&ApplicationName=Hazel"
                                         + "&Logo=" + filePath;

                MyRDLViewer.ShowParameterPanel = true;




                MyRDLViewer.ShowFindPanel = false;


                MyRDLViewer.Name = "rdlViewer1";
                MyRDLViewer.TabIndex = 0;
                // The report's dataset must be named "Data" to receive the invoice lines queried
                // above.
                MyRDLViewer.Report.DataSets["Data"].SetData(mDataTable);


                MyRDLViewer.HideRunButton();
                //SELECT THE PANEL ON THE FORM




                Panel _panel = mForm.Controls.Find("panel1", true).FirstOrDefault() as Panel;

                _panel.Dock = DockStyle.None;
                _panel.Left = 0;
                _panel.Top = 70;
                _panel.Width = 1200;

                //SET THE RDLVIEWER MODE AND AUTOSIZE
                MyRDLViewer.ScrollMode = ScrollModeEnum.Continuous;
                MyRDLViewer.AutoSize = false;
                MyRDLViewer.Width = _panel.Width;
             
                MyRDLViewer.ZoomMode=ZoomEnum.FitWidth;

                MyRDLViewer.Dock = DockStyle.Left;
                // Rebuild applies the source, parameters and data set above before the viewer is
                // placed and printed.
                MyRDLViewer.Rebuild();

                //ADD THE RDLVIEWER TO THE PANEL
                _panel.Controls.Add(MyRDLViewer);
                _panel.ResumeLayout(false);

                mForm.Text = "Sales Report From " + DateTime.Now.ToString("dd MMM yyyy") + " To " + DateTime.Now.ToString("dd MMM yyyy");
                mForm.Width = MyRDLViewer.Width;
                // The printer is chosen only by name; a name that is blank or not installed makes
                // printing fail into the catch below.
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = selectedPrinter;
                MyRDLViewer.ShowParameterPanel = true;
                MyRDLViewer.ShowWaitDialog = false;
              MyRDLViewer.ShowRunButton(false);


                MyRDLViewer.Print(pd);


            }
            catch (Exception ex)
            {

                MyMessageBox.ShowBox(ex.Message, "Print Report", BackgroundColour,
        false, wsdl, ButtonColour, 0, 0, 0, false);

            }
        }

        /// <summary>
        /// F4 saves and F10 closes, matching the button captions. An Alt key message with one
        /// specific LParam value also closes the form. The base method still runs after these
        /// checks, so the key is also passed on to normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == Keys.F4)
            {
                btnSave_Click(null, null);

            }
            if (keyData == Keys.F10)
            {

                btnClose_Click(null, null);

            }

            if (msg.Msg == WM_SYSKEYDOWN && (int)msg.LParam == 0x203E0001)
            {
                Close();

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region "Functions"

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string literal; null
        /// becomes an empty string.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends a time-stamped line to a log file in the temp folder whose name is made from the
        /// current year, month abbreviation, day and hour, so a new file starts each hour. The
        /// message follows the timestamp with nothing between them, which is why callers begin
        /// their text with a space. Any write error is ignored.
        /// </summary>
        void WriteLog(string Message)
        {
            try
            {
                int year = DateTime.Now.Year;
                int day = DateTime.Now.Day;
                int hour = DateTime.Now.Hour;
                StringBuilder textToWrite = new StringBuilder(120);
                textToWrite.Append(DateTime.Now)
                    .Append(Message).Append(Environment.NewLine);

                StringBuilder FileToWriteTo = new StringBuilder(120);
                FileToWriteTo = FileToWriteTo.Append(System.IO.Path.GetTempPath()).Append("Amali Capture Logon ").Append(year.ToString())
                    .Append(' ').Append(DateTime.Now.ToString("MMM")).Append(' ').Append(day.ToString()).Append(' ').Append(hour.ToString())
                    .Append(" Hrs Log.txt");


                File.AppendAllText(FileToWriteTo.ToString(), textToWrite.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

        }

        /// <summary>
        /// Only these four file names are written; any other section name is silently ignored.
        /// </summary>
        void WritePrinterSettings(string Section, string TextToWrite)
        {
            switch (Section)
            {
                case "HazelPrinter.txt":
                    // Overwrites the file in the temp folder on each save, so it only ever holds
                    // the latest printer name.
                    File.WriteAllText(Path.GetTempPath() + Section, TextToWrite);

                    break;
                case "HazelCaptainOrderPrinter.txt":
                    File.WriteAllText(Path.GetTempPath() + Section, TextToWrite);
                    break;
                case "HazelKitchenOrderPrinter.txt":
                    File.WriteAllText(Path.GetTempPath() + Section, TextToWrite);
                    break;
                case "ETRPrinter.txt":
                    File.WriteAllText(Path.GetTempPath() + Section, TextToWrite);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Disables the form while saving and enables it again on both the success and the error
        /// path. The database row is written before the local files, so a database failure leaves
        /// the files as they were. Every error is shown in lblError and logged, not thrown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            try
            {
                clsData CL = new clsData();
                try
                {
                    // Adds the ETRPrinter column when the table lacks it; on later saves the
                    // column exists, the statement fails, and the error is ignored.
                    CL.ExcecuteQuery(@"Alter table PrintOptions add ETRPrinter nvarchar(70) default('')", ConString);

                }
                catch (Exception) { }

                // With no row for this computer the options are inserted; otherwise this computer's
                // row is updated, even when its POS printer is blank.
                string savedComputerName = CL.GetValueFromTable("ComputerName", "PrintOptions", " where ComputerName ='" + Environment.MachineName + "'", ConString);
                // An empty result means this computer has no row yet.
                if (savedComputerName == "")
                {
                    string strInsert =
                       "INSERT INTO [PrintOptions]([POSPrinter],[CaptainOrderPrinter],[KitchenPrinter],ETRPrinter,[UserName],[ComputerName],DateOfEntry, SyncDirection)VALUES(@POSPrinter,@CaptainOrderPrinter,@KitchenPrinter,@ETRPrinter,@UserName,@ComputerName,@DateOfEntry,@SyncDirection)";

                    using SqlConnection cnn = new SqlConnection(ConString);
                    // The using declaration closes the connection when this block ends, whether or
                    // not the insert succeeds.
                    cnn.Open();

                    SqlCommand cmdInsert = new SqlCommand(strInsert, cnn);
                    cmdInsert.Parameters.AddWithValue("@POSPrinter", ddlDefaultPOSPrinter.Text);
                    cmdInsert.Parameters.AddWithValue("@CaptainOrderPrinter", ddlDefaultCaptainOrderPrinter.Text);
                    cmdInsert.Parameters.AddWithValue("@KitchenPrinter", ddlDefaultKitchenOrdersPrinter.Text);
                    cmdInsert.Parameters.AddWithValue("@ETRPrinter", ddlETRPrinter.Text);
                    cmdInsert.Parameters.AddWithValue("@UserName", HazelUserName);
                    cmdInsert.Parameters.AddWithValue("@ComputerName", Environment.MachineName);
                    // The date is stored as formatted text, not as a date parameter.
                    cmdInsert.Parameters.AddWithValue("@DateOfEntry", DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss"));
                    cmdInsert.Parameters.AddWithValue("@SyncDirection", "UP");

                    // An insert failure is logged and passed on to the outer catch, which shows it,
                    // so the local files below are not written.
                    try
                    {

                        cmdInsert.ExecuteNonQuery();
                        cnn.Close();

                        lblError.Text = "Successfully saved the print options.";

                    }
                    catch (Exception ex)
                    {
                        WriteLog(" Save Printer exception " + ex.Message);
                        throw;
                    }

                }
                else
                {
                    // The update matches on computer name alone, so every row for this computer is
                    // changed. UserName is added as a parameter but is not used in this statement.
                    string strUpdate =
                       "Update PrintOptions set ETRPrinter=@ETRPrinter,SyncDirection=@SyncDirection,POSPrinter=@POSPrinter,CaptainOrderPrinter=@CaptainOrderPrinter,KitchenPrinter=@KitchenPrinter, DateOfEntry=@DateOfEntry" +
                       "  where ComputerName=@ComputerName";

                    using SqlConnection cnn = new SqlConnection(ConString);
                    cnn.Open();

                    SqlCommand cmdUpdate = new SqlCommand(strUpdate, cnn);
                    cmdUpdate.Parameters.AddWithValue("@POSPrinter", ddlDefaultPOSPrinter.Text);
                    cmdUpdate.Parameters.AddWithValue("@CaptainOrderPrinter", ddlDefaultCaptainOrderPrinter.Text);
                    cmdUpdate.Parameters.AddWithValue("@KitchenPrinter", ddlDefaultKitchenOrdersPrinter.Text);
                    cmdUpdate.Parameters.AddWithValue("@ETRPrinter", ddlETRPrinter.Text);
                    cmdUpdate.Parameters.AddWithValue("@UserName", HazelUserName);
                    cmdUpdate.Parameters.AddWithValue("@ComputerName", Environment.MachineName);
                    cmdUpdate.Parameters.AddWithValue("@DateOfEntry", DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss"));
                    cmdUpdate.Parameters.AddWithValue("@SyncDirection", "UP");
                    cmdUpdate.ExecuteNonQuery();
                    cnn.Close();
                    lblError.Text = "Successfully updated the print options.";
                }
                // These files are written only after the database write has succeeded.
                WritePrinterSettings("HazelPrinter.txt", ddlDefaultPOSPrinter.Text);
                WritePrinterSettings("HazelCaptainOrderPrinter.txt", ddlDefaultCaptainOrderPrinter.Text);
                WritePrinterSettings("HazelKitchenOrderPrinter.txt", ddlDefaultKitchenOrdersPrinter.Text);
                WritePrinterSettings("ETRPrinter.txt", ddlETRPrinter.Text);
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                // The outer catch also receives insert failures passed on from the inner catch, so
                // those are logged twice.
                lblError.Text = "Error saving prin options : " + ex.Message;
                this.Enabled = true;
                WriteLog(" Save Printer exception " + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPOSPrintTest_Click(object sender, EventArgs e)
        {
            // Each test button prints invoice "1" to the printer chosen in its own box, so that
            // invoice must exist for the test receipt to show lines.
            PrintSalesReportNoTax("1","1",ddlDefaultPOSPrinter.Text);
        }

        private void btnTestCaptainOrder_Click(object sender, EventArgs e)
        {
            PrintSalesReportNoTax("1", "1", ddlDefaultCaptainOrderPrinter.Text);
        }

        private void frmSelectPrinter_Load(object sender, EventArgs e)
        {
            
        }

        private void btnTestKitchenPrint_Click(object sender, EventArgs e)
        {
            PrintSalesReportNoTax("1", "1", ddlDefaultKitchenOrdersPrinter.Text);
        }

        private void btnTestETR_Click(object sender, EventArgs e)
        {
            PrintSalesReportNoTax("1", "1", ddlETRPrinter.Text);


        }
    }
}
