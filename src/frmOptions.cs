/*
 * The form loads the one Options row marked IsDefault '1' into its controls and writes them back
 * with a single parameterized UPDATE on Save. On load it first fills the three printer lists from
 * the installed printers, adds the SETPERPC marker, and only then reads the row. Choosing a logo
 * shows it at once and keeps its bytes in LogoBytes, and Save includes the Pic column only when
 * LogoBytes is set. Load and save errors are logged through Program.WriteLog and shown in lblInfo
 * instead of being thrown.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace Hazel
{
    /// <summary>
    /// Edits the default Options row (IsDefault '1'): the business details printed on receipts
    /// and reports, VAT, the printers, the sales screen's flags and the logo.
    /// </summary>
    public partial class frmOptions : Form
    {
        /// <summary>
        /// The connection string given by the caller; LoadOptions and btnSave_Click each open their
        /// own short-lived connection with it.
        /// </summary>
        private string ConString = "";
        // The chosen logo's bytes; null keeps the stored picture.
        private byte[] LogoBytes = null;

        /// <summary>
        /// Of the arguments, only the connection string is kept.
        /// </summary>
        public frmOptions(string user, string clientID, string conString)
        {
            InitializeComponent();

            ConString = conString;
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            // The same colour goes to all three colour arguments of ApplyThemeSettings.
            Color formColour = Color.FromArgb(255, 255, 128, 0);
            new clsData().ApplyThemeSettings(this, formColour, formColour, formColour, ConString);
            // If listing the printers throws, the error is logged and each list keeps only the
            // SETPERPC marker added below.
            try
            {
                foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    cmbDefaultPrinter.Items.Add(printer);
                    cmbCaptainPrinter.Items.Add(printer);
                    cmbKitchenPrinter.Items.Add(printer);
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Printer list exception " + ex.Message);
            }
            // The sales screen reads this marker as "take the printer from this PC's settings".
            cmbDefaultPrinter.Items.Add("SETPERPC");
            cmbCaptainPrinter.Items.Add("SETPERPC");
            cmbKitchenPrinter.Items.Add("SETPERPC");
            // This runs after the lists are filled, so the stored printer names are set on combo
            // boxes that already hold their items.
            try
            {
                LoadOptions();
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Options load exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        /// <summary>
        /// Only the first row the reader returns is shown, but Save's UPDATE matches every row with
        /// IsDefault '1'.
        /// </summary>
        private void LoadOptions()
        {
            using (SqlConnection cn = new SqlConnection(ConString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT * FROM Options WHERE IsDefault = '1'", cn);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // With no default row, the controls keep their designer values, and a later
                    // Save reports that there was no row to save to.
                    if (!dr.Read())
                    {
                        lblInfo.Text = "No default Options row";
                        return;
                    }
                    clsData cls = new clsData();
                    // DBNull.ToString() gives an empty string, so a NULL column shows as a blank
                    // field.
                    txtCompanyName.Text = dr["Company_Name"].ToString();
                    txtSlogan.Text = dr["Slogan"].ToString();
                    txtLocation.Text = dr["Location"].ToString();
                    txtAddress1.Text = dr["Address1"].ToString();
                    txtAddress2.Text = dr["Address2"].ToString();
                    txtAddress3.Text = dr["Address3"].ToString();
                    txtTelephone.Text = dr["Telephone_Numbers"].ToString();
                    txtVATNumber.Text = dr["VAT_Number"].ToString();
                    // As the sales screen reads it: only "0" turns VAT off.
                    chkVAT.Checked = dr["VAT"].ToString() != "0";
                    txtVATRate.Text = dr["VATRate"].ToString();
                    txtInvoiceFooter.Text = dr["InvoiceFooter1"].ToString();
                    txtReportFooter.Text = dr["ReportFooter"].ToString();
                    cmbDefaultPrinter.Text = dr["DefaultPrinterName"].ToString();
                    cmbCaptainPrinter.Text = dr["CaptainOrderPrinterName"].ToString();
                    cmbKitchenPrinter.Text = dr["KitchenOrderPrinterName"].ToString();
                    // The four flags are read through clsData.CheckBool, and Save writes each one
                    // back as "1" or "0".
                    chkAutoLogOff.Checked = cls.CheckBool(dr["AutoLogOffPOSScreen"].ToString());
                    chkAllowIndDisc.Checked = cls.CheckBool(dr["Allow_Ind_Disc"].ToString());
                    chkDispLogo.Checked = cls.CheckBool(dr["Disp_Logo_Report"].ToString());
                    chkDisplayDescription.Checked = cls.CheckBool(dr["DisplayDescriptionInPOS"].ToString());
                    // The as cast yields null for a DBNull column, so a missing or empty picture
                    // leaves picLogo as it is.
                    byte[] pic = dr["Pic"] as byte[];
                    if (pic != null && pic.Length > 0)
                    {
                        // The stream stays open because a Bitmap built from a stream needs that
                        // stream for as long as the image lives.
                        picLogo.Image = new Bitmap(new MemoryStream(pic));
                    }
                }
            }
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Pictures|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    LoadLogo(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Shows the picture and keeps its bytes for the next Save; a file that is not a picture
        /// is refused.
        /// </summary>
        private void LoadLogo(string fileName)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(fileName);
                // The Bitmap constructor throws on bytes that are not an image, so LogoBytes is
                // set only after a successful decode, and a failed pick keeps any earlier choice.
                picLogo.Image = new Bitmap(new MemoryStream(bytes));
                LogoBytes = bytes;
                lblInfo.Text = "Logo chosen; Save to keep it";
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Logo exception " + ex.Message);
                lblInfo.Text = "Not a picture: " + ex.Message;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal rate;
            // The rate is checked with the current culture before any connection is opened, for
            // example "15" passes, while "15%" stops the save with nothing written.
            if (!decimal.TryParse(txtVATRate.Text.Trim(), out rate))
            {
                lblInfo.Text = "The VAT rate must be a number";
                return;
            }
            try
            {
                using (SqlConnection cn = new SqlConnection(ConString))
                {
                    cn.Open();
                    // The Pic assignment is added only when a logo was chosen in this session, so
                    // without one the stored picture is left untouched.
                    SqlCommand cmd = new SqlCommand("UPDATE Options SET Company_Name = @Company_Name, Slogan = @Slogan, Location = @Location, Address1 = @Address1, Address2 = @Address2, Address3 = @Address3, " +
                        "Telephone_Numbers = @Telephone_Numbers, VAT_Number = @VAT_Number, VAT = @VAT, VATRate = @VATRate, InvoiceFooter1 = @InvoiceFooter1, ReportFooter = @ReportFooter, " +
                        "DefaultPrinterName = @DefaultPrinterName, CaptainOrderPrinterName = @CaptainOrderPrinterName, KitchenOrderPrinterName = @KitchenOrderPrinterName, " +
                        "AutoLogOffPOSScreen = @AutoLogOffPOSScreen, Allow_Ind_Disc = @Allow_Ind_Disc, Disp_Logo_Report = @Disp_Logo_Report, DisplayDescriptionInPOS = @DisplayDescriptionInPOS" +
                        (LogoBytes != null ? ", Pic = @Pic" : "") + " WHERE IsDefault = '1'", cn);
                    cmd.Parameters.AddWithValue("@Company_Name", txtCompanyName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Slogan", txtSlogan.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", txtLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Address1", txtAddress1.Text.Trim());
                    cmd.Parameters.AddWithValue("@Address2", txtAddress2.Text.Trim());
                    cmd.Parameters.AddWithValue("@Address3", txtAddress3.Text.Trim());
                    cmd.Parameters.AddWithValue("@Telephone_Numbers", txtTelephone.Text.Trim());
                    cmd.Parameters.AddWithValue("@VAT_Number", txtVATNumber.Text.Trim());
                    // The VAT flag is stored as "0" or "1", which keeps the load rule that only
                    // "0" turns VAT off.
                    cmd.Parameters.AddWithValue("@VAT", chkVAT.Checked ? "1" : "0");
                    // The trimmed text is stored, not the parsed decimal, so "15.0" is saved as
                    // "15.0".
                    cmd.Parameters.AddWithValue("@VATRate", txtVATRate.Text.Trim());
                    cmd.Parameters.AddWithValue("@InvoiceFooter1", txtInvoiceFooter.Text.Trim());
                    cmd.Parameters.AddWithValue("@ReportFooter", txtReportFooter.Text.Trim());
                    cmd.Parameters.AddWithValue("@DefaultPrinterName", cmbDefaultPrinter.Text.Trim());
                    cmd.Parameters.AddWithValue("@CaptainOrderPrinterName", cmbCaptainPrinter.Text.Trim());
                    cmd.Parameters.AddWithValue("@KitchenOrderPrinterName", cmbKitchenPrinter.Text.Trim());
                    cmd.Parameters.AddWithValue("@AutoLogOffPOSScreen", chkAutoLogOff.Checked ? "1" : "0");
                    cmd.Parameters.AddWithValue("@Allow_Ind_Disc", chkAllowIndDisc.Checked ? "1" : "0");
                    cmd.Parameters.AddWithValue("@Disp_Logo_Report", chkDispLogo.Checked ? "1" : "0");
                    cmd.Parameters.AddWithValue("@DisplayDescriptionInPOS", chkDisplayDescription.Checked ? "1" : "0");
                    // This parameter must be added exactly when the Pic clause is in the SQL;
                    // otherwise @Pic would be missing from the command or left unused.
                    if (LogoBytes != null)
                    {
                        cmd.Parameters.AddWithValue("@Pic", LogoBytes);
                    }
                    // ExecuteNonQuery returns the number of rows changed, so 0 means no default
                    // row exists. LogoBytes is not cleared afterwards, so a later Save writes the
                    // same picture again.
                    lblInfo.Text = cmd.ExecuteNonQuery() > 0 ? "Options saved" : "No default Options row to save to";
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(" Options save exception " + ex.Message);
                lblInfo.Text = ex.Message;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
