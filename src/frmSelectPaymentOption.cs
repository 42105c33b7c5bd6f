/*
 * Shows a modal grid of payment-method buttons and returns the chosen method as a fixed text
 * label. GetPaymentOption applies theme settings, then blocks in ShowDialog. Each button handler,
 * or its function-key shortcut in ProcessCmdKey, stores a label in PaymentOption and sets
 * DialogResult to OK, which ends the modal loop so the stored label comes back to the caller.
 * Closing or cancelling leaves PaymentOption unchanged, so on a fresh form that returns the empty
 * string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Hazel
{
    public partial class frmSelectPaymentOption : Form
    {
        /// <summary>
        /// Holds the label that GetPaymentOption returns; it keeps its last value if the same
        /// instance is shown again.
        /// </summary>
        string PaymentOption = "";
        string ConString = "";
        public frmSelectPaymentOption()
        {
            InitializeComponent();
        }
        public string GetPaymentOption()
        {
            //try setting the theme
            try
            {
                // If the registry value is missing, GetValue returns null and ToString throws; the
                // empty catch then leaves ConString as "", and that empty string is still passed
                // to ApplyThemeSettings.
                ConString = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\Hazel\\Settings", "LastConnectionUsed", null).ToString().Replace("Provider=SQLOLEDB.1;", "");
            }
            catch (Exception)
            {
            }
            clsData td = new clsData();
            Color color = Color.FromArgb(255, 255, 128, 0);
            // Theming runs before ShowDialog, so the form is already styled when it first appears.
            td.ApplyThemeSettings(this, color,color,color,ConString);           
            // Blocks until the form closes; any handler that sets DialogResult to OK ends this
            // call.
            ShowDialog();
            return PaymentOption;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel leaves PaymentOption untouched, so the caller gets the previous value, or ""
            // on a fresh form.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Maps F1 to F12 and C onto the same handlers the buttons use, passing null sender and
        /// args, which the handlers never read. Each check is a separate if, and for every key
        /// base.ProcessCmdKey still runs and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                btnCash_Click(null, null);
            }
            if (keyData == Keys.F2)
            {
                btnMpesa_Click(null, null);
            }
            if (keyData == Keys.F3)
            {
                btnCheque_Click(null, null);
            }
            if (keyData == Keys.F4)
            {
                btnCashMpesa_Click(null, null);
            }
            if (keyData == Keys.F5)
            {
                btnYucash_Click(null, null);
            }
            if (keyData == Keys.F6)
            {
                btnCard_Click(null, null);
            }
            if (keyData == Keys.F7)
            {
                btnCashAndCard_Click(null, null);
            }
            if (keyData == Keys.F8)
            {
                btnMpesaAndCard_Click(null, null);
            }
            if (keyData == Keys.F9)
            {
                btnCashMpesaAndCard_Click(null, null);
            }
            if (keyData == Keys.F10)
            {
                btnCashMpesaAndCheque_Click(null, null);
            }
            if ((msg.Msg == 260) && ((int)msg.LParam == 540934145))
            {
                this.Close();
            }
            if (keyData == Keys.F11)
            {
                btnChequeMpesaAndCard_Click(null, null);
            }
            // F10 also reaches this branch after the earlier F10 check has stored "CASH M-PESA AND
            // CHEQUE" and set OK, so Close runs with that result already in place.
            if (keyData == Keys.F10)
            {
                this.Close();
            }
            if (keyData == Keys.F12)
            {
                btnPrepaidAdvance_Click(null, null);
            }
            // keyData carries modifier flags, so only an unmodified C matches; Shift+C does not.
            if (keyData == Keys.C)
            {
                btnComplimentary_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnCash_Click(object sender, EventArgs e)
        {
            PaymentOption = "CASH";
            // Setting DialogResult on a modal form hides it and returns from ShowDialog, so no
            // Close call is needed here or in the other handlers.
            this.DialogResult = DialogResult.OK;
        }
        private void btnMpesa_Click(object sender, EventArgs e)
        {
            PaymentOption = "M-PESA";
            this.DialogResult = DialogResult.OK;
        }
        private void btnCheque_Click(object sender, EventArgs e)
        {
            PaymentOption = "CHEQUE";
            this.DialogResult = DialogResult.OK;
        }
        private void btnCashMpesa_Click(object sender, EventArgs e)
        {
            PaymentOption = "CASH AND M-PESA";
            this.DialogResult = DialogResult.OK;
        }
        private void btnYucash_Click(object sender, EventArgs e)
        {
            PaymentOption = "YU CASH";
            this.DialogResult = DialogResult.OK;
        }
        private void btnCard_Click(object sender, EventArgs e)
        {
            PaymentOption = "CARD";
            this.DialogResult = DialogResult.OK;
        }
        private void btnCashAndCard_Click(object sender, EventArgs e)
        {
            PaymentOption = "CASH AND CARD";
            this.DialogResult = DialogResult.OK;
        }
        private void btnMpesaAndCard_Click(object sender, EventArgs e)
        {
            PaymentOption = "M-PESA AND CARD";
            this.DialogResult = DialogResult.OK;
        }
        private void btnCashMpesaAndCard_Click(object sender, EventArgs e)
        {
            PaymentOption = "CASH M-PESA AND CARD";
            this.DialogResult = DialogResult.OK;
        }
        private void btnCashMpesaAndCheque_Click(object sender, EventArgs e)
        {
            PaymentOption = "CASH M-PESA AND CHEQUE";
            this.DialogResult = DialogResult.OK;
        }
        private void btnChequeMpesaAndCard_Click(object sender, EventArgs e)
        {
            PaymentOption = "CHEQUE M-PESA AND CARD";
            this.DialogResult = DialogResult.OK;
        }
        private void btnPrepaidAdvance_Click(object sender, EventArgs e)
        {
            // The stored label is "ADVANCE CREDIT" rather than the button text "PREPAID CASH";
            // callers receive this string.
            PaymentOption = "ADVANCE CREDIT";
            this.DialogResult = DialogResult.OK;
        }
        private void btnComplimentary_Click(object sender, EventArgs e)
        {
            PaymentOption = "COMPLIMENTARY";
            this.DialogResult = DialogResult.OK;
        }
    }
}
