/*
 * Serves the reports screen for sales, stock, expenses and bills. Most buttons read the From and
 * To pickers, query SQL Server through DataServer or clsData, and load the rows into an RdlViewer
 * bound to an .rdlc layout beside the executable. The result is shown in a modal frmPrintForm,
 * saved to a temp PDF and opened, or sent straight to a printer. The constructor must run first:
 * it builds the controls, captures the MAC and IPv4 address used in Audit rows, fills the supplier
 * and printer lists and normalises product brands. Most handlers insert an Audit row before their
 * query and show a themed message box when no rows come back or an exception is thrown.
 */
using Microsoft.Win32;
using Amali.DataServer;
using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Reflection;
using fyiReporting.RdlViewer;
using fyiReporting.RDL;
using Hazel.Forms;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Management;
using Amali.Core;

namespace Hazel
{
    public partial class frmReports : Form
    {
        /// <summary>
        /// Kept as text and spliced into the price check query, where SellingPrice is multiplied by
        /// it and divided by 100, so it has to be a plain number such as 16 or the SQL fails and
        /// the handler's catch shows the error.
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
        /// <summary>
        /// Printer name that PrintOpenBills and PrintClosedBills assign to their PrintDocument.
        /// PrintSalesReportNoTax uses the text of ddlPrinters instead, so the two kinds of printing
        /// can go to different printers.
        /// </summary>
        private string DefaultPOSPrinter = "";
        /// <summary>
        /// Ends up holding the same text as Company_Name, because the constructor copies
        /// company_Name into it. It feeds the waiter summary header, the bill headers and the
        /// CorporateName of the bill audit rows.
        /// </summary>
        private string BusinessName = "";
        private string BackgroundColour = "";
        private string ButtonColour = "";
        /// <summary>
        /// Connection string for every query on this form. It starts as the constructor argument;
        /// the constructor may later replace it with the registry value. Work done before that swap
        /// (supplier list, printer settings, brand update) then uses the argument, and everything
        /// after it uses the registry string.
        /// </summary>
        private string ConString = "";
        /// <summary>
        /// Only passed on to frmPrintForm and MyMessageBox, never read here.
        /// </summary>
        private string wsdl = "";
        private string HazelUserName = "";
        /// <summary>
        /// Logo PNG in the temp folder. The constructor shows it in pictBusinessLogo and each
        /// report resizes it for its Logo parameter. If the file is absent, the report's
        /// ResizeImage call throws and that report ends in its catch.
        /// </summary>
        private string filePath = Path.Combine(Path.GetTempPath(), "HazelLogoPic.Png");
        private string VAT_Number = "";
        /// <summary>
        /// The only user of this instance is LoadPrinterSettings. The report handlers declare local
        /// DataServer variables with the same name, which hide this field inside those methods.
        /// </summary>
        private DataServer AmaliDs = new DataServer();
        /// <summary>
        /// Compared case-sensitively with ADMIN, DIRECTOR and CASHIER when bills are printed. Any
        /// other value, including an empty one, limits the bill lists to the current user's bills.
        /// </summary>
        private string UserGroup = "";
        /// <summary>
        /// Holds the first IPv4 address found, or the no-adapter sentence GetLocalIPAddress
        /// returns, and is written as-is into the IPAddress column of every audit row.
        /// </summary>
        private string iPAddress = "";
        public frmReports(string WSDL,
        string ConnectionString,
        string businessName,
        string vATRate,
        string invoiceFooter1,
        string reportFooter,
        string company_Name,
        string slogan,
        string ilocation,
        string address1,
        string address2,
        string address3,
        string telephone_Numbers,
        string vAT_Number,
        string backgroundColour,
        string buttonColour,
        string currentUser,
        string userGroup,
        string defaultPOSPrinterName)
        {
            // Has to come before everything else: LoadSuppliers, GetAllPrinterList,
            // LoadPrinterSettings and the picker assignments all touch designer controls, which
            // are null until this call creates them.
            InitializeComponent();
            // Neither lookup is wrapped in a try, so an exception from the DNS or network
            // interface calls stops the form from being constructed at all.
            iPAddress = GetLocalIPAddress();
            MACAddress = GetMACAddress();
            BackgroundColour = backgroundColour;
            UserGroup = userGroup;
            ButtonColour = buttonColour;
            // Assigned before LoadSuppliers because that call reads the connection string it is
            // given; moving this line below it would query with an empty string.
            ConString = ConnectionString;
            LoadSuppliers(ConString);
            wsdl = WSDL;
            DefaultPOSPrinter = defaultPOSPrinterName;
            HazelUserName = currentUser;
            VATRate = vATRate;
            InvoiceFooter1 = invoiceFooter1;
            ReportFooter = reportFooter;
            Company_Name = company_Name;
            // The businessName argument is overwritten here, so the next line stores company_Name
            // into BusinessName and the value the caller passed for the business name is never
            // used.
            businessName = company_Name;
            BusinessName = businessName;
            Slogan = slogan;
            location = ilocation;
            Address1 = address1;
            Address2 = address2;
            Address3 = address3;
            Telephone_Numbers = telephone_Numbers;
            VAT_Number = vAT_Number;
            // Both pickers start on the current day, so a report run without touching them covers
            // only today; the queries compare whole days, so the time part does not narrow the
            // range.
            dtFrom.Value = DateTime.Now;
            dtTo.Value = DateTime.Now;
            // The installed printers are added as items first; LoadPrinterSettings then sets the
            // combo text from the Options table, which may or may not match one of those items.
            GetAllPrinterList();
            LoadPrinterSettings();
            clsData mydata = new clsData();
            // Normalises Product.Brand in three steps. A product with brand BEERS becomes BAR. A
            // blank-brand product becomes BAR when KitchenOrder is 0 and KITCHEN when it is 1. The
            // sales summary reports group by Brand, so these updates decide which group such
            // products fall into.
            string updateBrand = @"update product set Brand ='BAR' where BRAND = 'BEERS';
				  update product set Brand ='BAR' where BRAND = '' AND KitchenOrder='0';
				  update product set Brand ='KITCHEN' where BRAND = '' AND KitchenOrder='1';";
            // Runs every time the form opens; rows already rewritten no longer match the WHERE
            // clauses, so repeated runs change nothing further.
            mydata.ExcecuteQuery(updateBrand, ConString);
            // A missing or unreadable logo file throws inside Image.FromFile; the empty catch
            // leaves the picture box blank instead of stopping the form.
            try
            {
                pictBusinessLogo.Image = Image.FromFile(filePath);
            }
            catch (Exception)
            {}  
            try
            {
                // Reads a string value from the current user's registry settings and strips the
                // OLE DB provider token, which SqlClient connection strings do not accept. If the
                // value is missing, GetValue returns null, ToString throws, and the catch keeps
                // the connection string from the argument.
                ConString = Registry.GetValue(@"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Hazel\Settings", "LastConnectionUsed", null).ToString().Replace("Provider=SQLOLEDB.1;", "");
            }
            catch (Exception)
            { }
            // An opaque orange, passed as all three colours of clsData.ApplyThemeSettings together
            // with the connection string now in effect.
            Color themeColour = Color.FromArgb(255, 255, 128, 0);
            mydata.ApplyThemeSettings(this, themeColour, themeColour, themeColour, ConString);
        }
        /// <summary>
        /// Filled in the constructor by GetMACAddress before any handler runs; it goes into the
        /// MACAddress column of the audit rows.
        /// </summary>
        private string MACAddress;
        /// <summary>
        /// This recurses through the whole control tree, colouring each child but text boxes.
        /// </summary>
        public void UpdateColorControls(Control myControl, Color BackGroundColour)
        {
            // Each child is recoloured and then recursed into, so panels, group boxes and tab
            // pages pass the colour and white text down to every control they contain.
            foreach (Control c in myControl.Controls)
            {
                // The continue also skips the recursive call, so anything nested inside a TextBox
                // keeps its own colours.
                if (c is TextBox)
                    continue;
                c.BackColor = BackGroundColour;
                c.ForeColor = Color.White;
                UpdateColorControls(c, BackGroundColour);
            }
        }
        private void LoadSuppliers(string ConString)
        {
            clsData mydata = new clsData();
            // DISTINCT removes repeated supplier names and the ORDER BY sorts the list
            // alphabetically before it is loaded.
            string query = "select distinct SName from suppliers order by SName ";
            DataTable supplierNames = mydata.FillDataTable(query, ConString);
            if (supplierNames.Rows.Count > 0)
            {
                // A blank first entry is added only when there are at least two suppliers;
                // choosing it gives the received stock report an empty supplier filter, which
                // matches every supplier.
                if(supplierNames.Rows.Count >1)
                {
                    ddlSupplierName.Items.Add(" ");
                }
                // Appends the names in query order after the optional blank; an empty table adds
                // nothing and leaves the combo empty.
                for (int step = 0; step < supplierNames.Rows.Count; step++)
                {
                    ddlSupplierName.Items.Add(supplierNames.Rows[step]["SName"].ToString());
                }
            }
        }
        #region Image Helpers
        /// <summary>
        /// Encodes an image as base64 PNG text for the Logo report parameter; a null image gives an
        /// empty string.
        /// </summary>
        public static string Image2Base64(Image value)
        {
            // if there is no image at all
            if (value == null)
                return "";

            // convert the image to a string
            MemoryStream stream = new MemoryStream();
            // Always saved as PNG, whatever the source format, so the report receives one known
            // encoding.
            value.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            string base64 = Convert.ToBase64String(stream.ToArray());
            stream.Close();

            // return the base64 encoded image as a string
            return base64;
        }


        /// <summary>
        /// Loads the file, scales it with the overload below, and disposes the loaded copy when the
        /// using block ends; the returned bitmap is a new object drawn from it. A missing file
        /// makes Image.FromFile throw to the caller.
        /// </summary>
        public static Image ResizeImage(string file, int width, int height)
        {
            using (Image imgToResize = Image.FromFile(file))
                return ResizeImage(imgToResize, width, height);
        }


        /// <summary>
        /// Resizes an image
        /// </summary>
        public static Image ResizeImage(Image imgToResize, int width,
        int height)
        {
            // A null source gives null; Image2Base64 then turns that into an empty string.
            if (imgToResize == null)
                return null;

            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;
            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // The smaller ratio is chosen so the image fits the box and keeps its shape. For a 400
            // by 200 source in a 100 by 100 box, nPercentW is 0.25 and nPercentH is 0.5, so 0.25
            // is used and the result is 100 by 50.
            nPercentW = ((float)width / (float)sourceWidth);
            nPercentH = ((float)height / (float)sourceHeight);
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            // The casts truncate. A very thin source can produce zero: a 1 by 1000 image in a 100
            // by 100 box scales by 0.1, giving width 0, and the Bitmap constructor then throws.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The caller owns the returned bitmap. The source image is not disposed here; the
            // file overload disposes the one it loads.
            Bitmap b = new Bitmap(destWidth, destHeight);
            // The Graphics object is disposed right after drawing, before the bitmap is returned.
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode =
        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // Draws the whole source into the smaller rectangle using the high-quality bicubic
            // mode set above.
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }


        #endregion
        /// <summary>
        /// Shows the line-by-line sales report for the picked days in a modal preview. It writes an
        /// audit row, joins Product, SIDetails and Invoice, binds the rows to SalesReport.rdlc with
        /// a header and logo, and saves a PDF copy before the dialog opens.
        /// </summary>
        private void btnSalesReport_Click(object sender, EventArgs e)
        {
            try
            {

                RdlViewer rdlViewer1 = new RdlViewer();
                // Style 111 turns TransactionDate into a zero-padded yyyy/mm/dd string, and the
                // pickers are formatted the same way, so the text comparison in BETWEEN follows
                // day order and includes the whole To day. UnitRate divides TAmount by QtySold, so
                // a line with zero quantity makes SQL raise an error, which the outer catch shows.
                string query = @"SELECT SIDetails.TimeOfOrder, Invoice.CustomerName, Invoice.IsComplete, Invoice.InvoiceDate, Invoice.UserName, Invoice.InvoiceNo, SIDetails.ProductId, Product.Name, Product.Description, SIDetails.QtySold, SIDetails.SChargeAmount, SIDetails.VATAmount, Cast(SIDetails.TAmount/SIDetails.QtySold as decimal(18,2)) AS UnitRate, SIDetails.TAmount, Product.SellingPrice, SIDetails.TrainingLevy, SIDetails.Void, SIDetails.VoidReason FROM (Product INNER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo where (CONVERT(nvarchar(30), CAST(SIDetails.TransactionDate AS datetime), 111) between '" + dtFrom.Value.ToString("yyyy/MM/dd") + "' and '" + dtTo.Value.ToString("yyyy/MM/dd") + "') order by Invoice.UserName, Invoice.Invoiceno";
                DataServer AmaliDs = new DataServer();
                // The audit insert has its own empty catch, so a failed insert never stops the
                // report from being built.
                try {

                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Local Reports  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(Company_Name) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                // The rows are also handed to frmPrintForm below, besides being bound to the
                // viewer.
                DataTable myDataTable = AmaliDs.FillDataTable(query, ConString);
                // Zero rows gives the no-reports message and no preview window.
                if (myDataTable.Rows.Count != 0)
                {
                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);
                    // Removing Hazel.exe from the executable's full path leaves its folder with a
                    // trailing separator, to which the layout file name is added. If the
                    // executable has another file name, the replace finds nothing and the layout
                    // name is glued onto the full executable path.
                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "SalesReport.rdlc");
                    // AbsoluteUri turns the local path into a file URI, which is the form
                    // SourceFile takes here.
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    // Parameters is a string of &name=value pairs. BankName carries a three-line
                    // header: company name, the From and To text as shown in the pickers, and the
                    // current user.
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Text + " To " + dtTo.Text + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    // The layout must define a dataset named Data; the table is bound to it
                    // directly instead of letting the report run its own query.
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    // Searches frmPrintForm's whole control tree for panel1. If none is found, the
                    // as-cast gives null, the next line throws, and the outer catch shows the
                    // error.
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    // Docking is turned off so the fixed left, top and width below take effect;
                    // the viewer is then sized to that 1200-pixel width.
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    // Rebuild renders the report with the parameters and data set above, before
                    // the viewer is placed on the panel.
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);

                    // A new GUID in the name keeps each run's PDF from overwriting an earlier one
                    // in the temp folder.
                    string pdfPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");
                    rdlViewer1.SaveAs(pdfPath, OutputPresentationType.PDFOldStyle);
                    frmdis.Text = "Sales Report";
                    frmdis.Width = rdlViewer1.Width;
                    // ShowDialog blocks until the preview is closed; the viewer is then disposed
                    // together with the rendered report.
                    frmdis.ShowDialog();
                    frmdis.Close();
                    rdlViewer1.Dispose();
                }
                else
                    MyMessageBox.ShowBox("No reports for the selected date...", "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
             
            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        /// <summary>
        /// Prints a receipt-style sales listing straight to a printer without a preview. It reads
        /// grouped lines from SIDetailsReportView, binds them to ReceiptNoTax.rdlc with fixed
        /// header and footer parameters, and calls RdlViewer.Print with a PrintDocument.
        /// </summary>
        private void PrintSalesReportNoTax(string InvoiceNo, string Copies)
        {
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                string query;
                // sellingprice is a bigint division, so it is truncated: a line group with tamount
                // 25 and qtysold 2 gives 12, not 12.5. Tamount1 strips thousands commas before
                // summing, so text such as 1,250.50 adds as 1250.50.
                query = "Select Sum(qtysold) as QtySoldAll,TransactionDate, Specification, name productid, InvoiceNo,UserName, name, name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = sum(convert(bigint,tamount))/sum(convert(bigint,qtysold)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where invoiceno = '381' group by TimeOfOrder,Specification,  name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate, TransactionDate, UserName order by TimeOfOrder Asc, Specification Asc, name , productid";
                DataServer Ds = new DataServer();
                try {

                    Ds.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Local Reports  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(Company_Name) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                DataTable myDataTable = Ds.FillDataTable(query, ConString);
                if (myDataTable.Rows.Count != 0)
                {
                    // frmPrintForm is only used here to host the panel the viewer is placed on;
                    // the form itself is never shown, since the report goes to the printer.
                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);
                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "ReceiptNoTax.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    string Business_Name = "SAMPLE TRADERS";
                    string Telephone_Numbers = "0700 000 000";
                    clsData myData = new clsData();
                    string ReportFooter =myData.GetValueFromTable("ReportFooter", "Options", "", ConString);
                    // ReportFooter4 takes the ReportFooter column from Options, read just above.
                    // Logo receives the file path rather than base64 text, unlike the preview
                    // reports.
                    rdlViewer1.Parameters = string.Format("&BankName={0}", Company_Name) + "&ReportHeader=" + Business_Name + "&ReportHeader1=Address" + "&ReportHeader2=" + Telephone_Numbers + "&ReportHeader3="
                                + DateTime.Now.ToString("yyyy/MMM/dd  HH:mm:ss") + "&ReportHeaderBarcode=Barcode" + "&UserName=" + HazelUserName + "&InvoiceNumber=4" + "3" + "&ReportFooter1=200"
                                + "&ReportFooter2=500" + "&ReportFooter3=Change = 300&ReportFooter4=" + ReportFooter + "&ReportFooter5=Software : pos-vendor.example V 19.8" + "&ReportFooter6=..." + "&ApplicationName=Hazel" + "&Logo=" + filePath;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);

                    frmdis.Text = "Sales Report From " + dtFrom.Value.ToString("dd MMM yyyy") + " To " + dtTo.Value.ToString("dd MMM yyyy");
                    frmdis.Width = rdlViewer1.Width;
                    PrintDocument pd = new PrintDocument();
                    // This prints to whatever printer name is in the hidden ddlPrinters box.
                    // LoadPrinterSettings fills it from Options.DefaultPrinterName.
                    pd.PrinterSettings.PrinterName = ddlPrinters.Text;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowWaitDialog = false;
                    rdlViewer1.ShowRunButton(false);
                    // Prints the rendered report through the PrintDocument; the
                    // ShowParameterPanel, ShowWaitDialog and ShowRunButton settings just above
                    // only change the viewer's own display.
                    rdlViewer1.Print(pd);
                }
                else
                {
                    MyMessageBox.ShowBox("That receipt number is missing, please contact the System Administrator.", "Report Filter", BackgroundColour, false, wsdl, ButtonColour);

                }

            }
            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Builds the expenses report for the picked days and opens it as a PDF instead of a modal
        /// preview. Amounts stored as text with thousands commas are cleaned and cast in SQL before
        /// they are bound to ExpensesReport.rdlc.
        /// </summary>
        private void btnExpensesReport_Click(object sender, EventArgs e)
        {
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                // Each money column has its commas removed and is cast to decimal(18,2), so
                // 1,250.50 becomes 1250.50. A value that still is not numeric makes the query fail
                // into the outer catch. ExDate is reformatted for display and filtered by the same
                // day-string comparison as the other reports.
                string query = @"SELECT FORMAT (Cast(ExDate as date), 'yyyy/MMM/dd') ExDate,	Person,	Description	,Category,	Authorizer,	Recipient,cast(Replace(VATPAID,',','') as decimal(18,2)) VATPAID,cast(Replace(Amount,',','') as decimal(18,2)) Amount,	Cashier,	PaymentType,	CategoryCode,	ChequeNumber,	cast(Replace(VATAmount,',','') as decimal(18,2)) VATAmount,	ShiftDate,	ID,	ClientID FROM Expenses where (CONVERT(nvarchar(30), CAST(ExDate AS datetime), 111) between '" + dtFrom.Value.ToString("yyyy/MM/dd") + "' and '" + dtTo.Value.ToString("yyyy/MM/dd") + "')";
                DataServer AmaliDs = new DataServer();
                try {

                    // This audit text includes the picked From and To text, unlike the generic
                    // text several other handlers insert.
                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Expense Reports from " + dtFrom.Text + " to " + dtTo.Text + "',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(Company_Name) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                DataTable myDataTable = AmaliDs.FillDataTable(query, ConString);
                if (myDataTable.Rows.Count != 0)
                {

                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);
                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "ExpensesReport.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    // Value.ToString() uses the default date-and-time format, so this header shows
                    // the time of day as well, unlike the headers that use the pickers' Text.
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Value.ToString() + " To " + dtTo.Value.ToString() + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);
                    frmdis.Text = "Expenses Report From "  + dtFrom.Value.ToString("dd MMM yyyy") + " To " + dtTo.Value.ToString("dd MMM yyyy");
                    frmdis.Width = rdlViewer1.Width;
                    PrintDocument pd = new PrintDocument();
                    rdlViewer1.ShowParameterPanel = false;
                    rdlViewer1.ShowWaitDialog = false;
                    string pdfPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");
                    // The report is rendered to a GUID-named PDF in the temp folder, and that file
                    // is what the user sees.
                    rdlViewer1.SaveAs(pdfPath, OutputPresentationType.PDFOldStyle);
                    // Process.Start receives the PDF path, so the report opens outside this
                    // application and the method returns right away.
                    Process.Start(pdfPath);
                }
                else
                {
                    MyMessageBox.ShowBox("No reports for the selected date...", "Report Filter", BackgroundColour, false, wsdl, ButtonColour);

                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        /// <summary>
        /// This lists each payment of the bills in the range by mode, from SIDetailsPaymentBreakdown.
        /// </summary>
        private void btnPaymentBreakDownReport_Click(object sender, EventArgs e)
        {
            // Style 111 gives the same yyyy/MM/dd text that ShowRangeReport passes for @DateFrom
            // and @DateTo, so the BETWEEN compares strings of matching shape and includes both end
            // days.
            ShowRangeReport("Select InvoiceNo, PaymentMode, cast(Replace(Amount,',','') as decimal(18,2)) Amount, CONVERT(VARCHAR(11), TransactionDate, 111) TransactionDate, TransactionTime, UserName from SIDetailsPaymentBreakdown where CONVERT(VARCHAR(11), TransactionDate, 111) BETWEEN @DateFrom and @DateTo order by TransactionDate, InvoiceNo, PaymentMode",
                "PaymentBreakDownReport.rdlc", "Payment BreakDown Report");
        }
        /// <summary>
        /// This lists the stock movements of the range from Inventory: quantities sold and received.
        /// </summary>
        private void btnInventoryChanges_Click(object sender, EventArgs e)
        {
            // The left outer join keeps Inventory rows whose product no longer exists in Product;
            // their ProductName comes back null.
            ShowRangeReport("Select Inventory.ProductID, Product.Name ProductName, CONVERT(VARCHAR(11), CAST(Inventory.TransactionDate AS datetime), 111) TransactionDate, Inventory.QtySold, Inventory.QtyReceived, Inventory.UnitPrice, Inventory.Supplier, Inventory.InvoiceNo, Inventory.UserName from Inventory left outer join Product on Product.ProductId = Inventory.ProductId where CONVERT(VARCHAR(11), CAST(Inventory.TransactionDate AS datetime), 111) BETWEEN @DateFrom and @DateTo order by CONVERT(VARCHAR(11), CAST(Inventory.TransactionDate AS datetime), 111), Inventory.ProductID",
                "InventoryChangesReport.rdlc", "Inventory Changes Report");
        }
        /// <summary>
        /// Writes the audit row, runs Query for the picked range (@DateFrom and @DateTo, style 111)
        /// and shows its rows with the layout ReportFile in the preview dialog.
        /// </summary>
        private void ShowRangeReport(string Query, string ReportFile, string Title)
        {
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                DataServer AmaliDs = new DataServer();
                // Parameters replace the string splicing used by the other handlers. Null MAC, IP
                // and company values are sent as empty strings. This insert has no inner catch, so
                // a failure skips the report and goes to the logging catch below.
                AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','',@NewValue,GETDATE(),@UserName,'',@ComputerName,@RemoteHostName,@MACAddress,@IPAddress,@CorporateName)", ConString,
                    new SqlParameter("@NewValue", "View " + Title + " from " + dtFrom.Text + " to " + dtTo.Text), new SqlParameter("@UserName", HazelUserName), new SqlParameter("@ComputerName", Environment.MachineName),
                    new SqlParameter("@RemoteHostName", Environment.UserDomainName), new SqlParameter("@MACAddress", MACAddress ?? ""), new SqlParameter("@IPAddress", iPAddress ?? ""), new SqlParameter("@CorporateName", Company_Name ?? ""));
                // The two dates are passed as parameters, so a query passed in must refer to
                // @DateFrom and @DateTo by exactly those names.
                DataTable myDataTable = AmaliDs.FillDataTable(Query, ConString, new SqlParameter("@DateFrom", dtFrom.Value.ToString("yyyy/MM/dd")), new SqlParameter("@DateTo", dtTo.Value.ToString("yyyy/MM/dd")));
                if (myDataTable.Rows.Count != 0)
                {
                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);
                    // Same folder rule as the other reports: the executable path minus Hazel.exe,
                    // plus the layout name passed in, as a file URI.
                    rdlViewer1.SourceFile = new Uri(new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + ReportFile).AbsoluteUri);
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Text + " To " + dtTo.Text + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + Image2Base64(ResizeImage(filePath, 100, 100));
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    // Fill docking makes the viewer follow the panel's size, instead of the fixed
                    // 1200-pixel placement the other handlers use.
                    rdlViewer1.Dock = DockStyle.Fill;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    frmdis.Text = Title;
                    frmdis.ShowDialog();
                    frmdis.Close();
                    rdlViewer1.Dispose();
                }
                else
                {
                    MyMessageBox.ShowBox("No data for the selected period; From " + dtFrom.Text + " To " + dtTo.Text, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
                }
            }
            catch (Exception ex)
            {
                // Only this method, the profit and loss report and the received stock report write
                // failures to the log file before showing them.
                WriteLog(" Report Exception " + ex.Message);
                MyMessageBox.ShowBox(ex.Message, "Report Exception", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        /// <summary>
        /// Same flow as the sales report, narrowed to kitchen lines, with the result opened as a
        /// PDF named after the picked days.
        /// </summary>
        private void btnKitchenSales_Click(object sender, EventArgs e)
        {
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                // KitchenOrder = '1' keeps only kitchen products; as in the full sales report, a
                // zero QtySold in the UnitRate division makes SQL raise an error.
                string query = "SELECT SIDetails.TimeOfOrder, Invoice.CustomerName, Invoice.IsComplete, Invoice.InvoiceDate, Invoice.UserName, Invoice.InvoiceNo, SIDetails.ProductId, Product.Name, Product.Description, SIDetails.QtySold, SIDetails.SChargeAmount, SIDetails.VATAmount, Cast(SIDetails.TAmount/SIDetails.QtySold as decimal(18,2)) AS UnitRate, SIDetails.TAmount, Product.SellingPrice, SIDetails.TrainingLevy, SIDetails.Void, SIDetails.VoidReason FROM (Product INNER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo where  KitchenOrder = '1'  and (CONVERT(nvarchar(30), CAST(SIDetails.TransactionDate AS datetime), 111) between '" + dtFrom.Value.ToString("yyyy/MM/dd") + "' and '" + dtTo.Value.ToString("yyyy/MM/dd") + "') order by Invoice.UserName, Invoice.Invoiceno";
                DataServer AmaliDs = new DataServer();
                try
                {
                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Local Reports  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(Company_Name) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                DataTable myDataTable = AmaliDs.FillDataTable(query, ConString);
                if (myDataTable.Rows.Count != 0)
                {
                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);
                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "KitchenSalesReport.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Value.ToString() + " To " + dtTo.Value.ToString() + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);
                    frmdis.Text = "Kitchen Sales Report From " + dtFrom.Value.ToString("dd MMM yyyy") + " To " + dtTo.Value.ToString("dd MMM yyyy");
                    frmdis.Width = rdlViewer1.Width;
                    PrintDocument pd = new PrintDocument();
                    rdlViewer1.ShowParameterPanel = false;
                    rdlViewer1.ShowWaitDialog = false;
                    // The file name joins the two days in dd MMM yyyy form with a GUID, so two
                    // runs for the same range still get different files.
                    string pdfPath = Path.Combine(Path.GetTempPath(), "Kitchen Sales " + dtFrom.Value.ToString("dd MMM yyyy") + "_to_" + dtTo.Value.ToString("dd MMM yyyy") + Guid.NewGuid().ToString() + ".pdf");
                    rdlViewer1.SaveAs(pdfPath, OutputPresentationType.PDFOldStyle);
                    Process.Start(pdfPath);
                }
                else
                {
                    MyMessageBox.ShowBox("No reports for the selected date...", "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        /// <summary>
        /// Gathers the data for reprinting a bill from switches fixed at its top. It picks item
        /// queries by the restaurant and subtotal settings, reads the bill's totals, payments,
        /// discount and balance, calls PrintSalesReportNoTax once per copy and sets the closing
        /// caption.
        /// </summary>
        private void btnReprint_Click(object sender, EventArgs e)
        {
            // Every branch below tests one of these locals, so these assignments alone decide
            // which queries are built and how many print calls happen.
            string ReportDate = "2022/01/27";
            bool boolLimitCopies = true;
            bool Print = true;
            bool boolPrintColumnHeader = false;
            string caption1 = "";
            bool boolPrintTotals = true;
            bool boolPrintSubTotals = true;
            bool boolIfIsRestaurant = true;
            string itemsQuery = "";
            string sPrintSubCategory = "";
            string kitchenItemsQuery = "";
            string nonKitchenItemsQuery = "";
            string voidsQuery = "";
            bool boolPrintPageTotals = false;
            bool boolPrintSubWaiter = false;
            string saccdetails = "";
            bool boolPrintSubTotalCashier = false;
            bool boolPrintMenuGroup = true;
            string PrintCaption = "";
            string sPrintCaption = "";
            string sCopies = "2";
            bool boolRepeatPrint = true;
            bool boolPrint = true;
            string sEnablePrint = "True";

            if (Print)
            {
                if (boolPrintColumnHeader)
                {
                    caption1 = "Print the receipt?";
                }
            }

            if (sEnablePrint == "True")
            {
                clsData mydata = new clsData();
                string sTimeOfOrder = "";
                string sInvoiceNo = "374";
                // Reads the user name stored on the bill; an empty result is replaced by the
                // current user further down.
                string PrintCaption1 = mydata.GetValueFromTable("UserName", "Invoice", " where InvoiceNo = '" + sInvoiceNo + "'", ConString);
                // The single | evaluates both bools, which changes nothing here since neither has
                // side effects. With boolPrintTotals true, this first branch is taken.
                if (boolPrintTotals | boolPrintSubTotals)
                {
                    if (boolIfIsRestaurant)
                    {
                        // The restaurant form groups by name and returns name in the productid
                        // column, so items that share a name are merged into one line.
                        itemsQuery = "Select Sum(qtysold) as QtySoldAll, Specification, name productid, invoiceno, name, name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = sum(convert(bigint,tamount))/sum(convert(bigint,qtysold)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where invoiceno = " + sInvoiceNo + " group by TimeOfOrder,Specification,  name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, Specification Asc, name , productid";
                    }
                    else
                    {
                        // The non-restaurant form keeps the real productid in both the select list
                        // and the GROUP BY, so items that share a name stay on separate lines.
                        itemsQuery = "Select Sum(qtysold) as QtySoldAll, Specification, productid, invoiceno, name, name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = sum(convert(bigint,tamount))/sum(convert(bigint,qtysold)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where invoiceno = " + sInvoiceNo + " group by TimeOfOrder,Specification, productid, name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, Specification Asc, name , productid";
                    }
                }
                else
                {
                    if (boolIfIsRestaurant) itemsQuery = "Select Sum(qtysold) as QtySoldAll, name productid, invoiceno, name, name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = sum(convert(bigint,tamount))/sum(convert(bigint,qtysold)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder,shiftdate from SIDetailsReportView WITH(NOLOCK) where invoiceno = " + sInvoiceNo + " group by TimeOfOrder, name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, productid";
                    else
                        itemsQuery = "Select Sum(qtysold) as QtySoldAll, productid, invoiceno, name, name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = sum(convert(bigint,tamount))/sum(convert(bigint,qtysold)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder,shiftdate from SIDetailsReportView WITH(NOLOCK) where invoiceno = " + sInvoiceNo + " group by TimeOfOrder,productid, name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, productid";
                }

                // With sPrintSubCategory empty, this block is skipped and kitchenItemsQuery stays
                // empty.
                if (sPrintSubCategory != "")
                {
                    if (boolIfIsRestaurant)
                        kitchenItemsQuery = "Select Sum(qtysold) as QtySoldAll, Specification, name productid, invoiceno,name,  name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = sum(convert(bigint,tamount))/sum(convert(bigint,qtysold)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where KitchenOrder = '1' and invoiceno = " + sInvoiceNo + "  AND TimeofOrder  = '" + sTimeOfOrder + "' group by TimeOfOrder,Specification, name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, Specification Asc, name , productid";
                    else
                        kitchenItemsQuery = "Select Sum(qtysold) as QtySoldAll, Specification, productid, invoiceno,name,  name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = sum(convert(bigint,tamount))/sum(convert(bigint,qtysold)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where KitchenOrder = '1' and invoiceno = " + sInvoiceNo + "  AND TimeofOrder  = '" + sTimeOfOrder + "' group by TimeOfOrder,Specification, productid, name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, Specification Asc, name , productid";
                }

                // The non-kitchen query keeps lines whose product is not marked KitchenOrder 1;
                // with boolPrintSubWaiter false it is not built.
                if (boolPrintSubWaiter)
                {
                    if (boolIfIsRestaurant)
                        nonKitchenItemsQuery = "Select Sum(qtysold) as QtySoldAll, Specification, name productid, invoiceno, name, name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = sum(convert(bigint,tamount))/sum(convert(bigint,qtysold)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where (ProductID not in(Select Product.ProductID from Product  WITH(NOLOCK) where KitchenOrder = '1')) and   invoiceno = " + sInvoiceNo + "  AND TimeofOrder  = '" + sTimeOfOrder + "' group by TimeOfOrder,Specification, name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, Specification Asc, name , productid";
                    else
                        nonKitchenItemsQuery = "Select Sum(qtysold) as QtySoldAll, Specification, productid, invoiceno, name, name description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice = sum(convert(bigint,tamount))/sum(convert(bigint,qtysold)) , sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where (ProductID not in(Select Product.ProductID from Product  WITH(NOLOCK) where KitchenOrder = '1')) and   invoiceno = " + sInvoiceNo + "  AND TimeofOrder  = '" + sTimeOfOrder + "' group by TimeOfOrder,Specification, productid, name,  invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, Specification Asc, name , productid";
                }

                // The voids query counts SIVoidDetails rows per product and multiplies by the
                // current SellingPrice: three voids of a product priced 200 give Tamount1 600.
                // boolPrintPageTotals is false, so it is not built.
                if (boolPrintPageTotals)
                {
                    if (boolIfIsRestaurant)
                        voidsQuery = "Select VoidedBy, ApprovedBy, Count(ProductID) as QtySoldAll, Specification, productid = (Select top 1 Name from Product with(nolock) where SIVoidDetails.ProductID = ProductId), invoiceno, Name =(Select top 1 Name from Product  with(nolock) where SIVoidDetails.ProductID = ProductId), Tamount1 = Count(ProductID) * (Select SellingPrice from Product  WITH(NOLOCK) where SIVoidDetails.ProductID = ProductId), sellingprice =  '', 0 as VATAmount1, 0 SChargeAmount, 0 TrainingLevy, 1 Void, VoidReason, TransactionTime TimeOfOrder, TransactionTime ShiftDate  from SIvOIDDetails WITH(NOLOCK) where invoiceno = '" + sInvoiceNo + "'  group by TransactionTime, ApprovedBy, Specification, productid, invoiceno, VoidReason, VoidedBy order by VoidedBy, TransactionTime Asc, productid ASC ";
                    else
                        voidsQuery = "Select VoidedBy, ApprovedBy, Count(ProductID) as QtySoldAll, Specification, productid, invoiceno, Name =(Select top 1 Name from Product  with(nolock) where SIVoidDetails.ProductID = ProductId), Tamount1 = Count(ProductID) * (Select SellingPrice from Product  with(nolock) where SIVoidDetails.ProductID = ProductId), sellingprice =  '', 0 as VATAmount1, 0 SChargeAmount, 0 TrainingLevy, 1 Void, VoidReason, TransactionTime TimeOfOrder, TransactionTime ShiftDate  from SIvOIDDetails WITH(NOLOCK) where invoiceno = '" + sInvoiceNo + "'  group by TransactionTime, ApprovedBy, Specification, productid, invoiceno, VoidReason, VoidedBy order by VoidedBy, TransactionTime Asc, productid ASC ";
                }

                string invoiceAmount = "";
                // invoiceAmount is still empty, so the test just below copies this SIDetails total
                // into it. The line after that then replaces both with Invoice.amount.
                string billTotal = mydata.GetValueFromTable("Sum(Cast(TAmount as decimal(18, 2))) BillTotal", "SIDetails", " where InvoiceNo  = '" + sInvoiceNo + "'", ConString);
                if (invoiceAmount == "")
                    invoiceAmount = billTotal;

                invoiceAmount = mydata.GetValueFromTable("amount", "Invoice", " where [InvoiceNo]= " + sInvoiceNo, ConString);
                billTotal = invoiceAmount;

                string sPayments = mydata.GetValueFromTable("Payments", "Invoice", " where [InvoiceNo]= " + sInvoiceNo, ConString);
                string discount = mydata.GetValueFromTable("Discount", "Invoice", " where [InvoiceNo]= " + sInvoiceNo, ConString);
                string balance = mydata.GetValueFromTable("Balance", "Invoice", " where [InvoiceNo]= " + sInvoiceNo, ConString);
                // Both branches remove the minus sign, so the balance is always kept as a positive
                // text value. Decimal.Parse throws on an empty or non-numeric balance, and this
                // method has no catch around it.
                if (Decimal.Parse(balance) < 0)
                {
                    balance = balance.Replace("-", "");
                }
                else
                {
                    balance = balance.Replace("-", "");
                }

                // Falls back to the current user when the bill has no stored user name.
                if (PrintCaption1 == "") PrintCaption1 = HazelUserName;
                if (boolPrintSubTotalCashier)
                {
                    if (sPrintCaption != "")
                    {
                        if (boolPrintMenuGroup)
                        {
                            PrintCaption = "";
                        }
                    }
                }

                saccdetails = "";
                sCopies = "1";
                // sCopies was just set to 1, so this block always runs.
                if (sCopies != "0")
                {
                    bool stopPrinting = false;
                    if (boolPrint)
                    {
                        caption1 = "Would you like to print the bill now?";
                        if (sEnablePrint == "No")
                        {
                            stopPrinting = true;
                        }
                        else
                        {
                            // With sCopies 1, the loop runs for i = 0 only. Print is true, so the
                            // first break test fails; boolRepeatPrint is true, so the second fails
                            // too. The result is exactly one call to PrintSalesReportNoTax.
                            for (int i = 0; i < int.Parse(sCopies); i++)
                            {
                                if (i != 1 && !Print && boolLimitCopies) { stopPrinting = true; break; }
                                PrintSalesReportNoTax("", sCopies);
                                if (!boolRepeatPrint && Print) { stopPrinting = true; break; }
                            }
                        }
                    }
                    else
                    {
                        // This branch runs only when boolPrint is false. There, boolRepeatPrint
                        // and Print being true would stop the loop after its first call.
                        for (int i = 0; i < int.Parse(sCopies); i++)
                        {
                            if (i != 1 && !Print && boolLimitCopies) { stopPrinting = true; break; }
                            PrintSalesReportNoTax("", sCopies);
                            if (boolRepeatPrint && Print) { stopPrinting = true; break; }
                        }
                    }

                    if (!stopPrinting)
                    {
                        // Reached only when printing was not stopped; with sPrintSubCategory
                        // empty, the nested conditions leave PrintCaption unchanged.
                        if (sPrintSubCategory != "") if (kitchenItemsQuery != "") if (boolPrintSubTotalCashier)
                                {
                                    if (sPrintCaption != "")
                                    {
                                        PrintCaption = sPrintCaption;
                                        if (boolPrintMenuGroup) PrintCaption = "??";
                                    }
                                }
                    }
                }
            }

            // Print is true, so the closing-bill wording is chosen; the transaction number ends
            // the text with nothing after it.
            if (Print)
                caption1 = "BILL CLOSED SUCCESSFULLY" + Environment.NewLine + " The transaction has been posted." + Environment.NewLine + "Shift: " + ReportDate + Environment.NewLine + "Transaction Number : ";
            else
                caption1 = "The transaction has been posted." + Environment.NewLine + "Shift: " + ReportDate + Environment.NewLine + "Transaction Number : ";
        }

        /// <summary>
        /// Sums quantity and amount per user, day and bill for the picked range, renders
        /// WaiterSummaryReport.rdlc and opens it as a PDF.
        /// </summary>
        private void btnWaiterSummary_Click(object sender, EventArgs e)
        {
            try
            {

                RdlViewer rdlViewer1 = new RdlViewer();
                // Reparses the pickers' displayed text and writes it back as yyyy/MM/dd, the style
                // 111 shape the SQL compares against.
                string Dt1 = DateTime.Parse(dtFrom.Text).ToString("yyyy/MM/dd");
                string DT2 = DateTime.Parse(dtTo.Text).ToString("yyyy/MM/dd");
                // The LIKE pattern is '%%', which matches every non-null user name.
                // TransactionDate is cut to 25 characters and cast to date before the style 111
                // comparison, so time parts are dropped from both grouping text and filter.
                string query = @"SELECT Invoice.UserName,Invoice.InvoiceNo as InvoiceNo, Sum(SIDetails.QtySold) as QtySold, Sum(SIDetails.TAmount) as TAmount, CONVERT(nvarchar(25), CAST(LEFT(TransactionDate,25) AS date), 111) TransactionDate FROM (Invoice inner JOIN SIDetails ON Invoice.InvoiceNo = SIDetails.InvoiceNo)
where Invoice.UserName like '%" + "%' and" + "(CONVERT(nvarchar(25), CAST(LEFT(TransactionDate, 25) AS date), 111) between '" + Dt1 + "' and '" + DT2 + "') GROUP BY Invoice.UserName, TransactionDate, Invoice.InvoiceNo order by TransactionDate, Invoice.UserName, Invoice.InvoiceNo";
                DataServer AmaliDs = new DataServer();
                try
                {
                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Local Reports  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(Company_Name) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                DataTable myDataTable = AmaliDs.FillDataTable(query, ConString);
                if (myDataTable.Rows.Count != 0)
                {

                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);

                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "WaiterSummaryReport.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    // Uses BusinessName, which the constructor set to the company name, so this
                    // header matches the other reports.
                    rdlViewer1.Parameters += string.Format("&BankName={0}", BusinessName + Environment.NewLine + "From " + dtFrom.Value.ToString() + " To " + dtTo.Value.ToString() + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);
                    frmdis.Text = "Sales Report From " + dtFrom.Value.ToString("dd MMM yyyy") + " To " + dtTo.Value.ToString("dd MMM yyyy");
                    frmdis.Width = rdlViewer1.Width;
                    PrintDocument pd = new PrintDocument();
                    rdlViewer1.ShowParameterPanel = false;
                    rdlViewer1.ShowWaitDialog = false;
                    // As with the expenses report, the GUID-named temp PDF is what the user sees.
                    string pdfPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");
                    rdlViewer1.SaveAs(pdfPath, OutputPresentationType.PDFOldStyle);
                    Process.Start(pdfPath);
                }
                else
                {
                    MyMessageBox.ShowBox("No reports for the selected date...", "Report Filter", BackgroundColour, false, wsdl, ButtonColour);

                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        private void label1_Click(object sender, EventArgs e)
        {}
        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {}
        private void lblFrom_Click(object sender, EventArgs e)
        {}
        /// <summary>
        /// Copies DefaultPrinterName from the first Options row flagged IsDefault 1 into the
        /// printer combo's text; no such row leaves the text empty.
        /// </summary>
        private void LoadPrinterSettings()
        {
            // If several rows are flagged 1, only the first one returned is used, and without an
            // ORDER BY which row that is depends on the server.
            string query = "SELECT * FROM [Options] WITH(NOLOCK) where [IsDefault]= '1'";
            DataTable myDataTable = AmaliDs.FillDataTable(query, ConString);
            if (myDataTable.Rows.Count > 0)
            {
                // Setting Text does not require the name to be in the installed list;
                // PrintSalesReportNoTax later prints to whatever name is here.
                ddlPrinters.Text = myDataTable.Rows[0]["DefaultPrinterName"].ToString();
            }
        }
        private void ddlPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void dtTo_ValueChanged(object sender, EventArgs e)
        {}
        private void btnGenerateEODReports_Click(object sender, EventArgs e)
        {}
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: it's becomes
        /// it''s. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Appends a timestamped line to an hourly text file in the temp folder; any exception is
        /// swallowed so logging never breaks the caller.
        /// </summary>
        private void WriteLog(string Message)
        {
            try
            {
                string SessionID = "1";
                StringBuilder stb = new StringBuilder(200);
                // Timestamp and message are joined with no separator, which is why callers start
                // their messages with a space.
                stb.Append(DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss")).Append(Message).Append(Environment.NewLine);

                StringBuilder sbFileLocation = new StringBuilder(80);
                // The name joins the form caption, a fixed session id, the year, day of month,
                // month abbreviation and hour, so each hour starts a new file. A call at 14:05 on
                // day 5 of March goes to a file ending 5 Mar 14 Log.txt.
                sbFileLocation = sbFileLocation.Append(System.IO.Path.GetTempPath()).Append("Hazel C# Reports ").Append(this.Text).Append(' ').Append(SessionID).Append(' ').Append(DateTime.Now.Year.ToString()).Append(' ').Append(DateTime.Now.Day.ToString()).Append(' ').Append(DateTime.Now.ToString("MMM")).Append(' ').Append(DateTime.Now.ToString("HH")).Append(" Log.txt");
                System.IO.File.AppendAllText(sbFileLocation.ToString(), stb.ToString());
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Sums buying price, quantity, selling price and profit from ProfitAndLossView per
        /// product, day and payment mode, and shows ProfitAndLossReport.rdlc in a modal preview. No
        /// audit row is written for this report.
        /// </summary>
        private void btnProfitandLossReport_Click(object sender, EventArgs e)
        {
            try
            {

                RdlViewer rdlViewer1 = new RdlViewer();
                DataServer AmaliDs = new DataServer();
                DataTable myDataTable;
                // These dates use the yyyy/MM/dd format of style 111, as the SQL side converts.
                string Dt1 = dtFrom.Value.ToString("yyyy/MM/dd");
                string DT2 = dtTo.Value.ToString("yyyy/MM/dd");
                // Every measure is cast to decimal(18,2) before summing, so text values add as
                // numbers; a non-numeric value makes the query fail into the logging catch.
                string query1 = "Select ProductID, Description, TransactionDate, PaymentMode, Sum(cast(buyingPrice as decimal(18,2))) BuyingPrice, Sum(cast(Qty as decimal(18,2))) Qty, Sum(cast(SellPrice as decimal(18,2))) SellingPrice, Sum(cast(ItemProfit as decimal(18,2))) ItemProfit, Sum(cast(TotalProfit as decimal(18,2))) TotalProfit from ProfitAndLossView where CONVERT(nvarchar(30), CAST(TransactionDate AS datetime), 111) BETWEEN '" + Dt1 + "' and '" + DT2 + "' group by productid, description, TransactionDate, PaymentMode order by CONVERT(nvarchar(30), CAST(TransactionDate AS datetime), 111), PaymentMode, Description";
                myDataTable = AmaliDs.FillDataTable(query1, ConString);
                if (myDataTable.Rows.Count != 0)
                {

                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);

                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "ProfitAndLossReport.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Text + " To " + dtTo.Text + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);

                    //Display the report on the screen.
                    frmdis.Text = "Profit and Loss Report";
                    frmdis.Width = rdlViewer1.Width;
                    frmdis.ShowDialog();
                    frmdis.Close();
                    rdlViewer1.Dispose();
                }
                else
                {
                    MyMessageBox.ShowBox("No data for the selected period; From " + dtFrom.Text + " To " + dtTo.Text, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
                }
            }
            catch (Exception ex)
            {
                WriteLog(" Report Exception " + ex.Message);
                MyMessageBox.ShowBox(ex.Message, "Report Exception", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        /// <summary>
        /// Lists stock receipts for the picked days, optionally narrowed by supplier, with a line
        /// total per receipt, in a modal ReceivedStockReport.rdlc preview. No audit row is written.
        /// </summary>
        private void btnReceivedStockReport_Click(object sender, EventArgs e)
        {
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                DataServer AmaliDs = new DataServer();
                DataTable myDataTable;
                string Dt1 = dtFrom.Value.ToString("yyyy/MM/dd");
                string DT2 = dtTo.Value.ToString("yyyy/MM/dd");
                // TotalUnitPrice uses UnitPrice only when DiscountedUnitPrice is exactly 0.0000.
                // For 10 received at 50 with a discount price of 45 it is 450; with 0.0000 it is
                // 500. QtyReceived <> 0 drops sale rows. The supplier filter is a contains match,
                // and blank text matches all non-null suppliers.
                string query1 = "Select *,(Select case Inventory.DiscountedUnitPrice when '0.0000' then QtyReceived * Inventory.UnitPrice else QtyReceived * Inventory.DiscountedUnitPrice end) TotalUnitPrice, Product.Quantity, Product.CategoryId, Product.Name ProductName from Inventory left outer join Product on product.ProductId = Inventory.ProductId  Where QtyReceived <> 0 and  (CONVERT(VARCHAR(11),Inventory.TransactionDate,111)) BETWEEN '" + Dt1 + "' and '" + DT2 + "' and Supplier  like '%" + SqlText(ddlSupplierName.Text.Trim()) + "%' order by CONVERT(VARCHAR(11),Inventory.TransactionDate,111), Supplier, InvoiceNo, ID";
                myDataTable = AmaliDs.FillDataTable(query1, ConString);
                if (myDataTable.Rows.Count != 0)
                {

                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);

                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "ReceivedStockReport.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Text + " To " + dtTo.Text + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);

                    //Display the report on the screen.
                    frmdis.Text = "Received Stock Report";
                    frmdis.Width = rdlViewer1.Width;
                    frmdis.ShowDialog();
                    frmdis.Close();
                    rdlViewer1.Dispose();
                }
                else
                {
                    MyMessageBox.ShowBox("No data for the selected period; From " + dtFrom.Text + " To " + dtTo.Text, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
                }
            }
            catch (Exception ex)
            {
                WriteLog(" Report Exception " + ex.Message);
                MyMessageBox.ShowBox(ex.Message, "Report Exception", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        private void ddlSupplierName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Closes the form on F10 or Escape, and on one specific system-key message. Each key is
        /// still passed to the base class afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Matches one exact message number and LParam pair only; other key messages fall
            // through to the checks below.
            if (msg.Msg == 0x104 && (int)msg.LParam == 540934145)
            {
                this.Close();
            }
            // keyData includes modifier keys, so Shift+F10 or Ctrl+Escape do not match and do not
            // close the form.
            if (keyData == Keys.F10 || keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnReprint_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists every visible product outside the EQUIPMENT and blank categories with its price
        /// and VAT, through PriceCheck.rdlc, in a modal preview. The picked dates appear only in
        /// the header text, not in the query.
        /// </summary>
        private void btnInventoryCheckRpt_Click(object sender, EventArgs e)
        {
            // VATAmount1 is SellingPrice times the VAT rate over 100, so a price of 1000 at 16 gives 160.00. QtySoldAll
            // is fixed at '1', so each product appears once at its own price.
            String Query = "Select '" + SqlText(HazelUserName) + "' as UserName,  '1' QtySoldAll, '' Specification, categoryid, name productid, '0' invoiceno, description, SellingPrice as Tamount1, SellingPrice, SellingPrice * " + SqlText(VATRate) + " / 100 as VATAmount1, '0' SChargeAmount, '0' TrainingLevy, '0' Void, '' VoidReason, GetDate() TimeOfOrder, GetDate() ShiftDate from Product WITH(NOLOCK) where Hide  = '0' and CategoryID not in ('EQUIPMENT','') order by  categoryid,description";
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                DataServer AmaliDs = new DataServer();
                try
                {
                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Local Reports  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(Company_Name) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                DataTable myDataTable = AmaliDs.FillDataTable(Query, ConString);
                if (myDataTable.Rows.Count != 0)
                {

                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);
                    // The wait cursor covers the layout load and render, and is set back to
                    // default just before the dialog opens.
                    Cursor = Cursors.WaitCursor;
                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "PriceCheck.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    // Header carries the picked From and To text even though the product list
                    // itself is not filtered by date.
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Text + " To " + dtTo.Text + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);
                    frmdis.Text = "Price Check Report";
                    frmdis.Width = rdlViewer1.Width;
                    Cursor = Cursors.Default;

                    frmdis.ShowDialog();
                    frmdis.Close();
                    rdlViewer1.Dispose();
                }
                else
                {
                    MyMessageBox.ShowBox("No price check report for dates " + dtFrom.Text + " To " + dtTo.Text, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
        }

        /// <summary>
        /// Returns the text of a file looked up first relative to the working directory and then in
        /// the temp folder; a read failure is logged and gives an empty string.
        /// </summary>
        private string GetPrinterSettings(string FileName)
        {
            try
            {
                // When neither location has the file, the second ReadAllText throws; the catch
                // logs it and returns an empty string.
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
        /// Prints the list of bills still open (IsComplete 0) straight to DefaultPOSPrinter, once
        /// per copy, with their grand total in the footer. No preview is shown.
        /// </summary>
        private void PrintOpenBills(string Copies)
        {
            clsData mydata = new clsData();
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                string Query = "";
                // Admins, directors and cashiers get every open bill; any other group gets only
                // the bills of the current user.
                if (UserGroup == "ADMIN" || UserGroup == "DIRECTOR" || UserGroup == "CASHIER")
                    Query = "Select IsComplete,(CONVERT(nvarchar(30), CAST(InvoiceDate AS datetime), 111)) as InvoiceDate,  Sum(qtysold) as QtySoldAll,UserName, invoiceno,sum(tamount) as Tamount1 from SIDetailsView WITH(NOLOCK) where IsComplete = '0' group by invoiceno, username, InvoiceDate, IsComplete order by UserName, InvoiceDate,  invoiceno";
                else
                    Query = "Select IsComplete,(CONVERT(nvarchar(30), CAST(InvoiceDate AS datetime), 111)) as InvoiceDate,  Sum(qtysold) as QtySoldAll,UserName, invoiceno,sum(tamount) as Tamount1 from SIDetailsView WITH(NOLOCK) where UserName = '" + SqlText(HazelUserName) + "' and IsComplete = '0' group by invoiceno, username, InvoiceDate, IsComplete order by UserName, InvoiceDate,  invoiceno";

                DataServer AmaliDs = new DataServer();
                try
                {
                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Local Reports  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(BusinessName) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                // The total starts at zero and every row's Tamount1 is added, commas removed, so
                // 1,200.00 and 300.00 give 1500.00. An empty or non-numeric amount makes
                // decimal.Parse throw into the catch.
                decimal amt = 0;
                DataTable myDataTable = AmaliDs.FillDataTable(Query, ConString);
                if (myDataTable.Rows.Count != 0)
                {
                    int rowIndex = 0;
                    foreach (DataRow row in myDataTable.Rows)
                    {
                        amt = amt + decimal.Parse(myDataTable.Rows[rowIndex]["Tamount1"].ToString().Replace(",", ""));
                        rowIndex = rowIndex + 1;
                    }
                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);
                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "OpenBills.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    // Slogan, Address1 and Address2 come from Options. A non-empty InvoiceFooter1
                    // file replaces Address1 as the second header line.
                    string ReportHeader = mydata.GetValueFromTable("Slogan", "Options", "", ConString);
                    string ReportHeader1 = mydata.GetValueFromTable("Address1", "Options", "", ConString);
                    string invoiceFooterText = GetPrinterSettings("InvoiceFooter1");
                    if (invoiceFooterText != "")
                    {
                        ReportHeader1 = invoiceFooterText;
                    }
                    string ReportHeader2 = mydata.GetValueFromTable("Address2", "Options", "", ConString);
                    string ReportHeader7 = HazelUserName;
                    string ReportFooter = mydata.GetValueFromTable("ReportFooter", "Options", "", ConString);
                    // ReportFooter1 carries the summed total. ReportFooter3 has the software text
                    // attached with no separator, and Logo is given the file path rather than
                    // base64 text.
                    rdlViewer1.Parameters = string.Format("&BankName={0}", BusinessName) + "&ReportHeader=" + ReportHeader + "&ReportHeader1=" + ReportHeader1 + "&ReportHeader2=" + ReportHeader2 + "&ReportHeader3="
                                + DateTime.Now.ToString("yyyy/MMM/dd  HH:mm:ss") + "&ReportHeaderBarcode=Barcode" + "&UserName=" + HazelUserName + "&ReportFooter1=Totals : " + amt.ToString()
                                + "&ReportFooter3=Date : " + DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss") + "Software : pos-vendor.example V 19.8" + "&ReportFooter6=***" + "&ReportHeader7=" + ReportHeader7 + "&ApplicationName=Hazel" + "&Logo=" + filePath;
                    // Copies must be numeric text, or int.Parse throws into the catch. The caller
                    // passes "1", which gives one print.
                    int CopiesDisplay = int.Parse(Copies);
                    for (int i = 0; i < CopiesDisplay; i++)
                    {
                        rdlViewer1.ShowParameterPanel = true;
                        rdlViewer1.ShowFindPanel = false;
                        rdlViewer1.Name = "rdlViewer1";
                        rdlViewer1.TabIndex = 0;
                        rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                        rdlViewer1.HideRunButton();
                        // Each pass rebuilds the viewer and adds it to the same panel again before
                        // printing, so every copy is a fresh render of the same data.
                        Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                        panel1.Dock = DockStyle.None;
                        panel1.Left = 0;
                        panel1.Top = 70;
                        panel1.Width = 1200;
                        rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                        rdlViewer1.AutoSize = false;
                        rdlViewer1.Width = panel1.Width;
                        rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                        rdlViewer1.Dock = DockStyle.Left;
                        rdlViewer1.Rebuild();
                        panel1.Controls.Add(rdlViewer1);
                        panel1.ResumeLayout(false);
                        frmdis.Text = "Open Bills From " + DateTime.Now.ToString("dd MMM yyyy") + " To " + DateTime.Now.ToString("dd MMM yyyy");
                        frmdis.Width = rdlViewer1.Width;

                        PrintDocument pd = new PrintDocument();
                        // Uses the printer name passed to the constructor, not the printer combo
                        // on this form.
                        pd.PrinterSettings.PrinterName = DefaultPOSPrinter;
                        rdlViewer1.ShowParameterPanel = true;
                        rdlViewer1.ShowWaitDialog = false;
                        rdlViewer1.ShowRunButton(false);
                        rdlViewer1.Print(pd);
                    }
                }
                else
                    MyMessageBox.ShowBox("That receipt number is missing, please contact the System Administrator.", "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Print Report", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        /// <summary>
        /// One copy of the open bills goes directly to the POS printer; nothing is previewed.
        /// </summary>
        private void btnOpenBillsReport_Click(object sender, EventArgs e)
        {
            // PrintOpenBills builds its viewer and shows its message boxes, so it runs on the UI thread.
            PrintOpenBills("1");
        }
        /// <summary>
        /// Prints closed bills (IsComplete 1) from the picked date range straight to
        /// DefaultPOSPrinter. It follows the same role rule, total and headers as PrintOpenBills.
        /// </summary>
        private void PrintClosedBills(string Copies)
        {
            clsData mydata = new clsData();
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                string Query = "";
                // Same role split as the open bills. The InvoiceDate day string must fall between
                // the two picked days, both included.
                if (UserGroup == "ADMIN" || UserGroup == "DIRECTOR" || UserGroup == "CASHIER")
                    Query = "Select IsComplete,(CONVERT(nvarchar(30), CAST(InvoiceDate AS datetime), 111)) as InvoiceDate,  Sum(qtysold) as QtySoldAll,UserName, invoiceno,sum(tamount) as Tamount1 from SIDetailsView WITH(NOLOCK) where IsComplete = '1' and (CONVERT(nvarchar(30), CAST(InvoiceDate AS datetime), 111) between '" + dtFrom.Value.ToString("yyyy/MM/dd") + "' and '" + dtTo.Value.ToString("yyyy/MM/dd") + "') group by invoiceno, username, InvoiceDate, IsComplete order by UserName, InvoiceDate,  invoiceno";
                else
                    Query = "Select IsComplete,(CONVERT(nvarchar(30), CAST(InvoiceDate AS datetime), 111)) as InvoiceDate,  Sum(qtysold) as QtySoldAll,UserName, invoiceno,sum(tamount) as Tamount1 from SIDetailsView WITH(NOLOCK) where UserName = '" + SqlText(HazelUserName) + "' and IsComplete = '1' and (CONVERT(nvarchar(30), CAST(InvoiceDate AS datetime), 111) between '" + dtFrom.Value.ToString("yyyy/MM/dd") + "' and '" + dtTo.Value.ToString("yyyy/MM/dd") + "') group by invoiceno, username, InvoiceDate, IsComplete order by UserName, InvoiceDate,  invoiceno";

                DataServer AmaliDs = new DataServer();
                try
                {
                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','View Local Reports  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(BusinessName) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                decimal amt = 0;
                DataTable myDataTable = AmaliDs.FillDataTable(Query, ConString);
                if (myDataTable.Rows.Count != 0)
                {
                    int rowIndex = 0;
                    foreach (DataRow row in myDataTable.Rows)
                    {
                        // Same running total as the open bills: Tamount1 of each row, commas
                        // stripped, added into amt for the footer.
                        amt = amt + decimal.Parse(myDataTable.Rows[rowIndex]["Tamount1"].ToString().Replace(",", ""));
                        rowIndex = rowIndex + 1;
                    }
                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);
                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "ClosedBills.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    string ReportHeader = mydata.GetValueFromTable("Slogan", "Options", "", ConString);
                    string ReportHeader1 = mydata.GetValueFromTable("Address1", "Options", "", ConString);
                    string invoiceFooterText = GetPrinterSettings("InvoiceFooter1");
                    if (invoiceFooterText != "")
                    {
                        ReportHeader1 = invoiceFooterText;
                    }
                    string ReportHeader2 = mydata.GetValueFromTable("Address2", "Options", "", ConString);
                    string ReportHeader7 = HazelUserName;
                    string ReportFooter = mydata.GetValueFromTable("ReportFooter", "Options", "", ConString);
                    rdlViewer1.Parameters = string.Format("&BankName={0}", BusinessName) + "&ReportHeader=" + ReportHeader + "&ReportHeader1=" + ReportHeader1 + "&ReportHeader2=" + ReportHeader2 + "&ReportHeader3="
                                + DateTime.Now.ToString("yyyy/MMM/dd  HH:mm:ss") + "&ReportHeaderBarcode=Barcode" + "&UserName=" + HazelUserName + "&ReportFooter1=Totals : " + amt.ToString()
                                + "&ReportFooter3=Date : " + DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss") + "Software : pos-vendor.example V 19.8" + "&ReportFooter6=***" + "&ReportHeader7=" + ReportHeader7 + "&ApplicationName=Hazel" + "&Logo=" + filePath;
                    int CopiesDisplay = int.Parse(Copies);
                    for (int i = 0; i < CopiesDisplay; i++)
                    {
                        rdlViewer1.ShowParameterPanel = true;
                        rdlViewer1.ShowFindPanel = false;
                        rdlViewer1.Name = "rdlViewer1";
                        rdlViewer1.TabIndex = 0;
                        rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                        rdlViewer1.HideRunButton();
                        Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                        panel1.Dock = DockStyle.None;
                        panel1.Left = 0;
                        panel1.Top = 70;
                        panel1.Width = 1200;
                        rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                        rdlViewer1.AutoSize = false;
                        rdlViewer1.Width = panel1.Width;
                        rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                        rdlViewer1.Dock = DockStyle.Left;
                        rdlViewer1.Rebuild();
                        panel1.Controls.Add(rdlViewer1);
                        panel1.ResumeLayout(false);
                        frmdis.Text = "Open Bills From " + DateTime.Now.ToString("dd MMM yyyy") + " To " + DateTime.Now.ToString("dd MMM yyyy");
                        frmdis.Width = rdlViewer1.Width;

                        PrintDocument pd = new PrintDocument();
                        pd.PrinterSettings.PrinterName = DefaultPOSPrinter;
                        rdlViewer1.ShowParameterPanel = true;
                        rdlViewer1.ShowWaitDialog = false;
                        rdlViewer1.ShowRunButton(false);
                        rdlViewer1.Print(pd);
                    }
                }
                else
                    MyMessageBox.ShowBox("No reports for the selected date range.", "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Print Report", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        /// <summary>
        /// Passes "1", so the closed bill list prints once.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Closed bills are printed on the UI thread, the same way open bills are.
            PrintClosedBills("1");
        }
        /// <summary>
        /// Shows current stock values from PQuery for quantified, visible products outside a fixed
        /// list of excluded categories, in a modal InventoryReport.rdlc preview.
        /// </summary>
        private void btnInventoryReport_Click(object sender, EventArgs e)
        {
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                // UPPER on category and description makes grouping and sorting in the layout
                // ignore letter case. Stock figures are cast to decimal(18,2); the query has no
                // date filter.
                string query = @"SELECT  ProductId,	UPPER(Description) As Description,	 UPPER(CategoryId) As CategoryId,	 Cast(Quantity as decimal(18,2)) as Quantity,	 Cast(UnitPrice as decimal(18,2)) as UnitPrice,	 Cast(SellingPrice as decimal(18,2)) as SellingPrice,	 Cast(ExpectedSales as decimal(18,2)) as ExpectedSales,	Cast(CostOfGoods as decimal(18,2)) as CostOfGoods,	Quantify,	Hide FROM PQuery with(nolock) where Quantify = '1' and Hide = '0' and CategoryID not in ('PLATES','PLATTERS','SAUCERS','SHAKERS','EMPTY TIN','COOKER','CARWASH','STICKS','SALADS','EQUIPMENT') ORDER BY Upper(CategoryId), Upper(Description)";
                DataServer AmaliDs = new DataServer();
                try
                {
                    // This audit row names the Product table and includes the picked From and To
                    // text, unlike the generic rows.
                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Product','','Amali Capture','','View Inventory Reports " + dtFrom.Text + " to " + dtTo.Text + "',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(Company_Name) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                DataTable myDataTable = AmaliDs.FillDataTable(query, ConString);
                if (myDataTable.Rows.Count != 0)
                {

                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);

                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "InventoryReport.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    // The From and To text appears in the header even though the stock figures are
                    // not limited by date.
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Text + " To " + dtTo.Text + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);

                    //Display the report on the screen.
                    frmdis.Text = "Inventory Summary Report";
                    frmdis.Width = rdlViewer1.Width;
                    frmdis.ShowDialog();
                    frmdis.Close();
                    rdlViewer1.Dispose();
                }
                else
                {
                    MyMessageBox.ShowBox("No inventory data found for the selected period; From " + dtFrom.Text + " To " + dtTo.Text, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
                }
            }

            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
        }

        /// <summary>
        /// Summarises sales per product within each brand for the picked days, and shows
        /// SalesSummaryReportGrouped1.rdlc in a modal preview.
        /// </summary>
        private void btnSalesSummaryReport_Click(object sender, EventArgs e)
        {
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                string Dt1 = DateTime.Parse(dtFrom.Text).ToString("yyyy/MM/dd");
                string DT2 = DateTime.Parse(dtTo.Text).ToString("yyyy/MM/dd");
                string Query = "SELECT Brand,Sum(SIDetails.QtySold) QtySold, CAST(sum(cast(replace(TAmount,',','') as decimal(18,2))) as numeric(18,2)) Total, SIDetails.ShiftDate FROM     Product INNER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId where (CONVERT(nvarchar(30), CAST(SIDetails.TransactionDate AS datetime), 111) between '" + Dt1 + "' and '" + DT2 + "') group by SIDetails.ShiftDate, Product.Brand  order by ShiftDate";
                // The right outer join keeps sale lines whose product is gone; Name and
                // Description then fall back to the ProductId and Brand is null. UnitRate is total
                // amount over total quantity, so a product with a zero quantity total makes SQL
                // raise an error.
                Query = "SELECT Product.Brand, SIDetails.ProductId, Name = (Select Case when Product.Name is null THEN Sidetails.ProductId else Product.Name END), Description = (Select Case when Product.Description is null THEN Sidetails.ProductId else Product.Description END), Sum(SIDetails.QtySold) as QtySold, Sum(SIDetails.VATAmount) as VATAmount , Sum(SIDetails.TAmount)/Sum(SIDetails.QtySold) AS UnitRate, CAST(sum(cast(replace(TAmount,',','') as decimal(18,2))) as numeric(18,2)) TAmount, Sum(Product.SellingPrice) as SellingPrice FROM (Product right outer JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo where (CONVERT(nvarchar(30), CAST(SIDetails.TransactionDate AS datetime), 111) between '" + Dt1 + "' and '" + DT2 + "') GROUP BY Product.Brand, Product.Description, SIDetails.ProductId, Product.Name order by Product.Brand, Product.Description";
                DataServer AmaliDs = new DataServer();
                try
                {
                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','Sales Summary Report  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(Company_Name) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                DataTable myDataTable = AmaliDs.FillDataTable(Query, ConString);
                if (myDataTable.Rows.Count != 0)
                {

                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);

                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "SalesSummaryReportGrouped1.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Text + " To " + dtTo.Text + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);

                    //Display the report on the screen.
                    frmdis.Text = "Sales Summary Report";
                    frmdis.Width = rdlViewer1.Width;
                    frmdis.ShowDialog();
                    frmdis.Close();
                    rdlViewer1.Dispose();
                }
                else
                {
                    // Resets the form caption before the no-data message.
                    this.Text = "Reports";
                    MyMessageBox.ShowBox("No reports for the selected date...", "Report Filter", BackgroundColour, false, wsdl, ButtonColour);

                }

            }
            catch (Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Report Filter", BackgroundColour, false, wsdl, ButtonColour);
            }
        }
        /// <summary>
        /// Totals quantity and amount per shift date and brand for the picked days, and shows
        /// SalesSummaryReport.rdlc in a modal preview.
        /// </summary>
        private void btnSalesSummary_Click(object sender, EventArgs e)
        {
            // The catch at the end of this method is empty, so any failure, including a layout or
            // logo error, ends with no message at all.
            try
            {
                RdlViewer rdlViewer1 = new RdlViewer();
                string Dt1 = DateTime.Parse(dtFrom.Text).ToString("yyyy/MM/dd");
                string DT2 = DateTime.Parse(dtTo.Text).ToString("yyyy/MM/dd");
                // The inner join drops sale lines whose product no longer exists, and amounts have
                // commas stripped before summing.
                string Query = "SELECT Brand,Sum(SIDetails.QtySold) QtySold, CAST(sum(cast(replace(TAmount,',','') as decimal(18,2))) as numeric(18,2)) Total, SIDetails.ShiftDate FROM     Product INNER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId where (CONVERT(nvarchar(30), CAST(SIDetails.TransactionDate AS datetime), 111) between '" + Dt1 + "' and '" + DT2 + "') group by SIDetails.ShiftDate, Product.Brand  order by ShiftDate";
                DataServer AmaliDs = new DataServer();
                try
                {
                    AmaliDs.ExcecuteQuery(@"INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)VALUES ('R','Outclearing','','Amali Capture','','Sales Summary Report  to ',GETDATE(),'" + SqlText(HazelUserName) + "','','" + Environment.MachineName + "','" + Environment.UserDomainName + "','" + MACAddress + "','" + iPAddress + "','" + SqlText(Company_Name) + "')", false, HazelUserName, ConString);
                }
                catch (Exception) { }
                DataTable myDataTable = AmaliDs.FillDataTable(Query, ConString);
                if (myDataTable.Rows.Count != 0)
                {

                    frmPrintForm frmdis = new frmPrintForm(myDataTable, wsdl, BackgroundColour, ButtonColour);

                    Uri uri = new Uri(Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "SalesSummaryReport.rdlc");
                    rdlViewer1.SourceFile = new Uri(uri.AbsoluteUri);
                    Bitmap LogoPic = (Bitmap)ResizeImage(filePath, 100, 100);
                    string logoString = Image2Base64(LogoPic);
                    rdlViewer1.Parameters += string.Format("&BankName={0}", Company_Name + Environment.NewLine + "From " + dtFrom.Text + " To " + dtTo.Text + Environment.NewLine + "UserName : " + HazelUserName);
                    rdlViewer1.Parameters += "&Logo=" + logoString;
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    rdlViewer1.Report.DataSets["Data"].SetData(myDataTable);
                    rdlViewer1.HideRunButton();
                    Panel panel1 = frmdis.Controls.Find("panel1", true).FirstOrDefault() as Panel;
                    panel1.Dock = DockStyle.None;
                    panel1.Left = 0;
                    panel1.Top = 70;
                    panel1.Width = 1200;
                    rdlViewer1.ScrollMode = ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;
                    rdlViewer1.Width = panel1.Width;
                    rdlViewer1.ZoomMode = ZoomEnum.FitWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    panel1.Controls.Add(rdlViewer1);
                    panel1.ResumeLayout(false);

                    //Display the report on the screen.
                    frmdis.Text = "Sales Summary Report";
                    frmdis.Width = rdlViewer1.Width;
                    frmdis.ShowDialog();
                    frmdis.Close();
                    rdlViewer1.Dispose();
                }
                else
                {
                    this.Text = "Reports";
                    MyMessageBox.ShowBox("No reports for the selected date...", "Report Filter", BackgroundColour, false, wsdl, ButtonColour);

                }

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Returns the hardware address of the first interface that is up, or an empty string when
        /// none is.
        /// </summary>
        private string GetMACAddress()
        {
            string macAddresses = "";

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                // The break after the first match means only one address is collected, even though
                // the variable is built by appending.
                if (nic.OperationalStatus == OperationalStatus.Up)
                {
                    // PhysicalAddress.ToString gives the bytes as hex digits with no separators.
                    macAddresses += nic.GetPhysicalAddress().ToString();
                    break;
                }
            }

            return macAddresses;
        }
        /// <summary>
        /// Returns the first IPv4 address of this machine's DNS host entry. When there is none, it
        /// returns an explanatory sentence instead, and that text is what gets stored.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                // Only InterNetwork, meaning IPv4, is accepted, so IPv6 entries listed first are
                // skipped.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            return "No network adapters with an IPv4 address in the system!";
        }
        /// <summary>
        /// This lists every installed printer in the hidden printer box. LoadPrinterSettings then
        /// sets the default name as text, even if that name is not in the list.
        /// </summary>
        private void GetAllPrinterList()
        {
            // InstalledPrinters gives the names registered on this machine, added in the order the
            // system returns them.
            foreach (String printername in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                ddlPrinters.Items.Add(printername);
            }
        }
    }
}
