/*
 * Saves the current point-of-sale bill when the save button is clicked. It totals the item list,
 * checks the payment and change boxes, asks for a payment mode and its references through
 * on-screen keyboard prompts, confirms with the user, then writes the invoice. The database work
 * runs in a fixed order: choose an invoice number if none is shown, insert or update the Invoice
 * row under that number, reset its Amount from sidetails, replace its SIDetailsPaymentBreakdown
 * rows, and hand the number to SaveInvoiceDetails. Much of its state is kept in frmBarPos fields
 * such as lvPaymentDetails, UserCanCloseBill, HazelBusinessDate and TransactionCompleted, which it
 * clears at the start and sets as it goes. Failed checks before the confirmation leave the
 * database untouched. Most of them show a message in lblError, and some, such as an unreadable
 * split amount, simply return.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Amali.DataServer;

namespace Hazel
{
    public partial class frmBarPos : Form
    {
        /// <summary>
        /// Runs the whole save inside a WinForms click handler, so each keyboard prompt, dialog and
        /// query blocks the form until it returns. Many exits are plain returns or fall-throughs of
        /// the nested if/else chain. Which exit is taken decides whether anything reaches the
        /// database. An invoice is written only when lvProd has rows, a payment mode is chosen and
        /// the confirmation returns "1".
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Holds the cash part of a split payment as text. Single-mode payments leave it empty,
            // and their breakdown row reads txtPayments instead.
            string cashAmount = "";
            // The business date is read again on each click. It later feeds @BusinessDate and,
            // when UseShift is set, the date part of @InvoiceDate.
            HazelBusinessDate = GetBusinessDate();
            // Shared form fields are cleared so that a value left by an earlier click cannot carry
            // into this save.
            newSelectWaiter = "";
            SqlExecuteStr = "";
            lvDiff = 0;
            IsPreviousBill = false;
            // These sums are only shown in txtAmount and txtVAT. The bill amount saved as @Amount
            // comes from dBill instead.
            decimal totalAmount = 0;
            decimal totalVAT = 0;
            // Totals come from the list rows themselves: column 6 holds the line amount and column
            // 5 the line VAT. Two rows with 100.00 and 250.50 in column 6 give totalAmount 350.50.
            // A cell that decimal.Parse cannot read throws here, before any of the checks below.
            for (int i = 0; i < lvProd.Items.Count; i++)
            {
                totalAmount = totalAmount +decimal.Parse(lvProd.Items[i].SubItems[6].Text);
                totalVAT = totalVAT + decimal.Parse(lvProd.Items[i].SubItems[5].Text);
            }
            // txtAmount keeps this formatted text and is later passed as @TotalBillBeforeDiscount
            // as it stands, so the stored value is whatever FormatCurrencyACStyle produced.
            txtAmount.Text = AmaliDs.FormatCurrencyACStyle(totalAmount.ToString());
            txtVAT.Text = AmaliDs.FormatCurrencyACStyle(totalVAT.ToString());
            // Holds the cheque part as text. Plain CHEQUE sets it to the whole payment, and the
            // three-part modes set it to the typed cheque amount.
            string chequeAmount = "";
            string s = "";
            // AdvancedLog is switched on here, so the guarded WriteLog calls in this method write
            // on each save.
            AdvancedLog = true;
            if (AdvancedLog) WriteLog("Save_Click start");
            // Collects the SIDetailsPaymentBreakdown INSERT statements so they can run as one
            // batch. It stays empty for any mode that has no case in the switch further down.
            string breakdownSql = "";
            // Ends up as the text stored in Invoice.PaymentReference. The split modes build it
            // step by step from several prompts.
            string paymentReference = "";
            // A delivery bill needs a client in lblClient before anything else is checked.
            if (OptDelivery.Checked && lblClient.Text == "")
            {
                if (OptDelivery.Checked && lblClient.Text == "") lblError.Text = "Please select client to proceed.";
            }
            else
            {
                bool hasItems = false;
                // A delivery bill with a client chosen only moves focus to the payment box and
                // then ends. The checks and saving below run only for bills not marked as
                // delivery.
                if (OptDelivery.Checked && lblClient.Text != "")
                {
                    hasItems = false;
                    txtPayments.Focus();
                }
                else
                {
                    // Holds the part of the payment left over after the amounts typed in for the
                    // other modes of a split.
                    decimal remainingAmount = 0;
                   CheckHappyHour = false;
                    NewOrderItem = false;
                    lvTaxAmount = "";
                    // A session under the user name compared here is given close rights. Other
                    // users keep whatever UserCanCloseBill already holds.
                    if (HazelUserName == "Hazel") UserCanCloseBill = true;
                    lvPaymentDetailsToPrint = "";
                    lvPaymentDetails = "";
                    // An empty payment box counts as zero, so a bill can go forward with nothing
                    // paid. Such a bill is stored as not complete further down.
                    if (txtPayments.Text == "") txtPayments.Text = "0.00";
                    if (AdvancedLog) WriteLog(" Validating Save In POS");
                    lblError.Text = "";
                    // The checks run in order, and the first one that fails sets lblError and ends
                    // the click. Only a bill that passes all five reaches the item and payment
                    // handling.
                    if (!IsNumeric(txtPayments.Text))
                    {
                        Cursor.Current = Cursors.Default;
                        lblError.Text = "Please enter a valid amount in the cash paid field";
                        txtPayments.Focus();
                    }
                    // A balance due shows in brackets, e.g. (330.00) when 200.00 is paid on 530.00.
                    else if (!IsNumeric(txtChange.Text.Replace("(", "-").Replace(")", "")))
                    {
                        Cursor.Current = Cursors.Default;
                        lblError.Text = "Please enter a valid amount in the change field";
                        txtChange.Focus();
                    }
                    else if (HazelUserName == "")
                    {

                        Cursor.Current = Cursors.Default;
                        lblError.Text = "Session expired. Please logon afresh.";
                    }
                    else if (txtPayments.Text.Contains("-"))
                    {
                        Cursor.Current = Cursors.Default;
                        lblError.Text = "Negative is not allowed in the amount field.";
                        txtPayments.Focus();
                    }
                    else if (chkVoid.Checked && cmbVoidReason.Text == "")
                    {
                        Cursor.Current = Cursors.Default;
                        lblError.Text = "Please select or type a reason for voiding this bill.";
                        cmbVoidReason.Focus();
                    }
                    else
                    {

                        if (AdvancedLog) WriteLog(" Validating Save In POS CheckClientCreditLimit ");
                        decimal currentBalance = 0;
                        currentBalance = decimal.Parse(txtChange.Text.Replace("(", "-").Replace(")", "")) + currentBalance;
                        hasItems = false;
                        // An empty item list ends the save silently: no message is set and nothing
                        // is written.
                        if (lvProd.Items.Count == 0)
                        {
                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            // Every later step, including the database writes, sits inside this
                            // branch, so hasItems is true whenever an invoice is saved.
                            hasItems = true;
                            // Paying the full bill or more would close it, which needs
                            // UserCanCloseBill. On a 530.00 bill, paying 530.00 is refused for a
                            // user without close rights, while 200.00 passes this check as a part
                            // payment.
                            if (decimal.Parse(txtPayments.Text) >= decimal.Parse(dBill.Text))
                            {
                                if(!UserCanCloseBill)
                                {
                                    lblError.Text = "You are not allowed to close a bill." + Environment.NewLine + "Please contact the supervisor.";
                                    Cursor.Current = Cursors.Default;
                                    return;
                                }
                            }
                            

                            // When PayMustBeComplete is set, a part payment is refused for every
                            // level except DIRECTOR. A zero payment is still allowed, so a bill
                            // can be left open with nothing paid. On a 530.00 bill, paying 200.00
                            // is refused and paying 0.00 passes.
                            if (PayMustBeComplete && UserLevel!= "DIRECTOR" && decimal.Parse(txtPayments.Text) > 0 && decimal.Parse(txtPayments.Text) < decimal.Parse(dBill.Text))
                            {
                                if (decimal.Parse(txtPayments.Text) < decimal.Parse(dBill.Text)) lblError.Text = "Payment received must be complete." + Environment.NewLine + "Please contact the Admin or Director.";
                                Cursor.Current = Cursors.Default;
                            }
                            else
                            {

                                // With nothing paid there is no prompt and the mode stays CASH.
                                // Otherwise frmSelectPaymentOption supplies the mode string that
                                // each branch below compares against.
                                string paymentMode = "CASH";
                                if (decimal.Parse(txtPayments.Text) > 0)
                                {
                                    frmSelectPaymentOption spm = new frmSelectPaymentOption();
                                    paymentMode = spm.GetPaymentOption();
                                }
                                
                                string sRstCA = "";
                                // cb is a ComboBox created only to hold the chosen mode. All later
                                // tests read cb.Text, and an empty mode ends the save before any
                                // reference prompt.
                                ComboBox cb = new ComboBox();
                                cb.Text = paymentMode;
                                if (cb.Text == "")
                                {
                                    Cursor.Current = Cursors.Default;
                                    btnSave.Focus();
                                    return;
                                }
                                lvSQLUpdate = "";
                                // Taken from the local clock in the yyyy/MMM/dd HH:mm:ss pattern,
                                // whose month part is an abbreviated month name from the current
                                // culture.
                                lvTimeOfOrder = DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss");
                                if (txtPayments.Text == "") txtPayments.Text = "0.00";
                                decimal mpesaAmount = 0;
                                if (txtPayments.Text == "")
                                {

                                    lblError.Text = "Please enter the amount.";
                                    Cursor.Current = Cursors.Default;
                                    txtPayments.Focus();
                                }
                                else
                                {
                                    // Each mode branch below prompts through frmKB, sets
                                    // paymentReference and, for split modes, the amount of each
                                    // part. An empty or invalid entry ends the save. At most one
                                    // branch matches, since each tests a different mode string for
                                    // equality.
                                    if (cb.Text == "M-PESA")
                                    {
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter M-PESA transaction ID");
                                        // Only this branch trims before checking, so an entry of
                                        // spaces is refused here but would pass the plain empty
                                        // checks in the other branches.
                                        if (paymentReference.Trim() == "")
                                        {
                                            lblError.Text = "M-PESA Transaction ID Required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                    }
                                    
                                    // The M-PESA ID is asked for first and the amount second. An
                                    // empty ID is refused with a message, but the amount prompt
                                    // has no message of its own.
                                    if (cb.Text == "CASH AND M-PESA")
                                    {
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter M-PESA TRANSACTION ID");
                                        if (paymentReference == "")
                                        {
                                            lblError.Text = "M-PESA transaction ID Number Required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        // An entry that decimal.TryParse cannot read leaves
                                        // mpesaAmount at 0. Like a typed 0, that ends the save
                                        // with no message.
                                        decimal.TryParse(frmKB.GetKeyboardText("", false, "Please enter amount received via M-Pesa"), out mpesaAmount);
                                        if (mpesaAmount == 0) return;
                                        // The cash part is whatever the M-PESA amount leaves of
                                        // the payment. For example, 1000 paid with 400 via M-PESA
                                        // gives cashAmount 600 and lvPaymentDetails "M-pesa 400
                                        // Cash 600". The result is not compared with zero, so 700
                                        // via M-PESA on 500 paid gives -200.
                                        remainingAmount = decimal.Parse(txtPayments.Text) - mpesaAmount;
                                        cashAmount = remainingAmount.ToString();
                                        // lvPaymentDetails is the one-line text shown in the
                                        // confirmation, and lvPaymentDetailsToPrint is the
                                        // multi-line form of the same parts. Every split branch
                                        // sets both.
                                        lvPaymentDetails = "M-pesa " + mpesaAmount.ToString() + " Cash " + cashAmount;
                                        lvPaymentDetailsToPrint = "M-pesa  " + mpesaAmount.ToString() + Environment.NewLine + "Cash   " + cashAmount;
                                    }

                                    // Used by the M-PESA branches to keep one reference while
                                    // paymentReference is reused for the next prompt.
                                    string ref2 = "";
                                    if (cb.Text == "M-PESA AND CARD")
                                    {
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter M-PESA TRANSACTION ID");
                                        if (paymentReference == "")
                                        {
                                            lblError.Text = "M PESA Transaction ID Number Required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        // Keeps the M-PESA ID, because paymentReference is reused
                                        // for the card prompt and then rebuilt to hold both
                                        // references.
                                        ref2 = paymentReference;
                                        decimal.TryParse(frmKB.GetKeyboardText("", false, "Please enter amount received via M-pesa"), out mpesaAmount);
                                        if (mpesaAmount == 0) return;
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter Card Details");
                                        if (paymentReference == "")
                                        {
                                            lblError.Text = "Card details required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        // Of the card entry, only what AmaliDs.Getlast returns for
                                        // a length of 4 is kept after the two asterisks.
                                        paymentReference = "M-Pesa Ref: " + ref2 + " Card **" + AmaliDs.Getlast(paymentReference, 4);
                                        // Here the remainder is the card part. It is kept in
                                        // sRstCA rather than cashAmount because the breakdown
                                        // switch writes sRstCA as the CARD row. For example, 1000
                                        // paid with 300 via M-PESA gives a card part of 700.
                                        remainingAmount = decimal.Parse(txtPayments.Text) - mpesaAmount;
                                        sRstCA = remainingAmount.ToString();
                                        lvPaymentDetails = "M-Pesa " + mpesaAmount.ToString() + " Card " + sRstCA;
                                        lvPaymentDetailsToPrint = "M-Pesa  " + mpesaAmount.ToString() + Environment.NewLine + "Card   " + sRstCA + Environment.NewLine + "M-Pesa Ref. " + ref2 + Environment.NewLine + "Card Ref. **" + AmaliDs.Getlast(paymentReference, 4);
                                    }

                                    
                                    if (cb.Text == "CASH AND CARD")
                                    {
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter Card Details");
                                        if (paymentReference == "")
                                        {
                                            lblError.Text = "Card details required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        // The card entry is cut down to two asterisks and the
                                        // Getlast result before the amount prompt, so the raw
                                        // entry is not kept past this point.
                                        paymentReference = "**" + AmaliDs.Getlast(paymentReference, 4);

                                        sRstCA = frmKB.GetKeyboardText("", false, "Please enter amount received from Card");
                                        // sRstCA here holds the typed card amount, and an
                                        // unreadable or zero entry ends the save with no message.
                                        // The cash part is the payment less that amount: 800 paid
                                        // with 500 by card gives cashAmount 300.
                                        if (!decimal.TryParse(sRstCA, out decimal cardAmount) || cardAmount == 0) return;
                                        remainingAmount = decimal.Parse(txtPayments.Text) - decimal.Parse(sRstCA);

                                        cashAmount = remainingAmount.ToString();
                                        lvPaymentDetails = "Card " + sRstCA + " Cash " + cashAmount;
                                        lvPaymentDetailsToPrint = "Card : " + sRstCA + Environment.NewLine + "Cash   " + cashAmount + Environment.NewLine + "Card Ref. **" + AmaliDs.Getlast(paymentReference, 4);
                                    }
                                    if (cb.Text == "CHEQUE")
                                    {
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter six digit cheque number...");
                                        // Only the length is tested, so any six characters pass,
                                        // whether they are digits or not.
                                        if (paymentReference.Length !=6)
                                        {
                                            lblError.Text = "Please enter six digit cheque number.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        // The whole payment counts as the cheque amount. The
                                        // single CHEQUE breakdown row below reads txtPayments
                                        // directly.
                                        chequeAmount = txtPayments.Text;
                                        lvPaymentDetails = "Cheque " + chequeAmount;
                                        lvPaymentDetailsToPrint = "Cheque No. " + paymentReference;
                                    }

                                    if (cb.Text == "CARD")
                                    {
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter Card Details");
                                        if (paymentReference.Length == 0)
                                        {
                                            lblError.Text = "The card details are required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        paymentReference = "**" + AmaliDs.Getlast(paymentReference, 4);

                                        // A single card payment covers the whole amount. sRstCA is
                                        // set only for the text shown, and the CARD breakdown row
                                        // below reads txtPayments.
                                        sRstCA = txtPayments.Text;
                                        lvPaymentDetails = "Card " + sRstCA;
                                        lvPaymentDetailsToPrint = "Card Ref. **" + AmaliDs.Getlast(paymentReference, 4);
                                    }
                                    // Holds the reference built so far in the three-part modes, so
                                    // each check can tell whether the next prompt added anything.
                                    string chqRef1 = "";
                                    // YU CASH takes only a reference. It has no case in the
                                    // breakdown switch, so no breakdown rows are written for it.
                                    if (cb.Text == "YU CASH")
                                    {
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter Yu Cash Details");
                                        if (paymentReference.Length == 0)
                                        {
                                            lblError.Text = "The YU cash details are required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }

                                        sRstCA = txtPayments.Text;
                                        lvPaymentDetails = "Yu Cash : " + sRstCA;
                                        lvPaymentDetailsToPrint = "You Cash Ref. " + paymentReference;
                                    }


                                    // This mode reads three parts in turn: a six-character cheque
                                    // number and its amount, an M-PESA ID and its amount, then
                                    // card details. The card part is whatever remains of the
                                    // payment.
                                    if (cb.Text == "CHEQUE M-PESA AND CARD")
                                    {
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter six digit cheque number");
                                        if (paymentReference.Length !=6)
                                        {
                                            lblError.Text = "The six digit cheque number is required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        chequeAmount = frmKB.GetKeyboardText("", false, "Please enter amount received via Cheque");
                                        // The cheque amount only has to parse, so 0 is accepted
                                        // here, unlike the M-PESA amount in the two-part modes.
                                        if (!decimal.TryParse(chequeAmount, out _)) return;
                                        // chqRef1 is the prefix placed before the M-PESA ID. If
                                        // the built reference equals it, nothing was typed for the
                                        // ID.
                                        chqRef1 = "CHEQUE NO. " + paymentReference + " M-Pesa ID ";
                                        paymentReference = chqRef1 + frmKB.GetKeyboardText("", false, "Please enter M-PESA transaction ID");
                                        if (paymentReference == "" || paymentReference == chqRef1)
                                        {
                                            lblError.Text = "M-PESA Transaction ID Number Required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        // ref2 here holds the cheque number and the M-PESA ID
                                        // together, and ends up after "M-Pesa Ref." in the
                                        // multi-line text.
                                        ref2 = paymentReference;
                                        if (!decimal.TryParse(frmKB.GetKeyboardNumberText("", false, "Please enter amount received via M-Pesa"), out mpesaAmount)) return;
                                        chqRef1 = paymentReference + " Card : ";
                                        // The card entry comes from the number keyboard, and only
                                        // its Getlast result is appended after the two asterisks.
                                        paymentReference = chqRef1 + "**" + AmaliDs.Getlast(frmKB.GetKeyboardNumberText("", false, "Please enter Card Details"), 4);
                                        if (paymentReference == "" || paymentReference == chqRef1)
                                        {
                                            lblError.Text = "Card details required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        // The card part is the payment less the cheque and M-PESA
                                        // amounts. For example, 3000 paid with 1000 by cheque and
                                        // 500 via M-PESA gives sRstCA 1500, which is written as
                                        // the CARD breakdown row.
                                        remainingAmount = decimal.Parse(txtPayments.Text) - (decimal.Parse(chequeAmount) + mpesaAmount);
                                        sRstCA = remainingAmount.ToString();
                                        lvPaymentDetails = "Cheque " + chequeAmount + " Card " + sRstCA;
                                        lvPaymentDetailsToPrint = "Cheque " + chequeAmount + Environment.NewLine;
                                        lvPaymentDetailsToPrint = lvPaymentDetailsToPrint + "M-Pesa  " + mpesaAmount.ToString() + Environment.NewLine;
                                        lvPaymentDetailsToPrint = lvPaymentDetailsToPrint + "Card   " + sRstCA + Environment.NewLine;
                                        lvPaymentDetailsToPrint = lvPaymentDetailsToPrint + "Card Ref. **" + AmaliDs.Getlast(paymentReference, 4) + " M-Pesa Ref. " + ref2;

                                    }


                                    // Prompts in the same three steps as the mode above, but the
                                    // remaining part is cash. On the two reference errors, focus
                                    // moves to cmdSelectClient rather than the save button.
                                    if (cb.Text == "CASH M-PESA AND CHEQUE")
                                    {
                                        paymentReference = frmKB.GetKeyboardText("", false, "Please enter six digit cheque number");
                                        if (paymentReference.Length !=6)
                                        {
                                            lblError.Text = "Please enter six digit cheque number.";
                                            cmdSelectClient.Focus();
                                            Cursor.Current = Cursors.Default;
                                            return;
                                        }
                                        chequeAmount = frmKB.GetKeyboardNumberText("", false, "Please enter amount received via Cheque"); 
                                        if (!decimal.TryParse(chequeAmount, out _)) return;
                                        chqRef1 = "CHEQUE NO. " + paymentReference + " M-Pesa ID ";
                                        paymentReference = chqRef1 + frmKB.GetKeyboardText("", false, "Please enter M-PESA transaction ID");
                                        if (paymentReference == "" || paymentReference == chqRef1)
                                        {
                                            lblError.Text = "M-PESA Transaction ID Number Required.";
                                            cmdSelectClient.Focus();
                                            Cursor.Current = Cursors.Default;
                                            return;
                                        }
                                        if (!decimal.TryParse(frmKB.GetKeyboardNumberText("", false, "Please enter amount received via M-Pesa"), out mpesaAmount)) return;
                                        // Cash is what the M-PESA and cheque amounts leave of the
                                        // payment. For example, 2000 paid with 600 via M-PESA and
                                        // 900 by cheque gives cashAmount 500.
                                        remainingAmount = decimal.Parse(txtPayments.Text) - mpesaAmount - decimal.Parse(chequeAmount);
                                        cashAmount = remainingAmount.ToString();
                                        lvPaymentDetails = "Cheque " + chequeAmount + " Cash " + cashAmount + " Mpesa " + mpesaAmount.ToString();
                                        lvPaymentDetailsToPrint = "M-Pesa  " + mpesaAmount.ToString() + Environment.NewLine + "Cash   " + cashAmount + Environment.NewLine + "Cheque " + chequeAmount;
                                    }

                                    if (cb.Text == "CASH M-PESA AND CARD")
                                    {
                                        // The card number comes first from the number keyboard,
                                        // then the card amount, then the M-PESA ID and amount. The
                                        // card amount only has to parse, so 0 passes.
                                        paymentReference = frmKB.GetKeyboardNumberText("", false, "Please enter card number");
                                        if (paymentReference == "")
                                        {
                                            lblError.Text = "The card number or details is required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }
                                        sRstCA = frmKB.GetKeyboardNumberText("", false, "Please enter amount received from the card payment");
                                        if (!decimal.TryParse(sRstCA, out _)) return;

                                        chqRef1 = "Card No. **" + AmaliDs.Getlast(paymentReference, 4) + " M-Pesa ID ";
                                        paymentReference = chqRef1 + frmKB.GetKeyboardNumberText("", false, "Please enter M-PESA transaction ID");

                                        if (paymentReference == "" || paymentReference == chqRef1)
                                        {
                                            lblError.Text = "M-PESA Transaction ID Number Required.";
                                            Cursor.Current = Cursors.Default;
                                            btnSave.Focus();
                                            return;
                                        }

                                        // An M-PESA amount that decimal.Parse cannot read ends the
                                        // save silently through this catch. That is the same
                                        // outcome as the TryParse checks in the other branches.
                                        try
                                        {
                                            mpesaAmount = decimal.Parse(frmKB.GetKeyboardNumberText("", false, "Please enter amount received via M-Pesa"));
                                        }
                                        catch (Exception er)
                                        {
                                            return;
                                        }
                                        // Cash is the payment less the M-PESA and card parts. For
                                        // example, 1500 paid with 500 by card and 400 via M-PESA
                                        // gives cashAmount 600.
                                        remainingAmount = decimal.Parse(txtPayments.Text) - mpesaAmount - decimal.Parse(sRstCA);
                                        cashAmount = remainingAmount.ToString();
                                        lvPaymentDetails = "Card " + sRstCA + " Cash " + cashAmount + " Mpesa " + mpesaAmount.ToString();
                                        lvPaymentDetailsToPrint = "M-Pesa  " + mpesaAmount.ToString() + Environment.NewLine + "Cash   " + cashAmount + Environment.NewLine + "Card " + sRstCA;
                                    }
                                    // ADVANCE CREDIT needs a client id in comboid. Without one,
                                    // the message is shown, and since the rest of the save sits in
                                    // the else, nothing is confirmed or written.
                                    if (cb.Text == "ADVANCE CREDIT" && comboid.Text == "")
                                    {
                                        lblError.Text = "Please select the client to proceed.";
                                        cmdSelectClient.Focus();
                                        Cursor.Current = Cursors.Default;
                                    }
                                    else
                                    {
                                        // Modes whose branch left lvPaymentDetails empty,
                                        // including plain CASH and the zero-payment default, show
                                        // the whole payment as cash in the confirmation text.
                                        if (lvPaymentDetails == "") lvPaymentDetails = "CASH " + txtPayments.Text;
                                        if (AdvancedLog) WriteLog(" Validating Save In POS Asking if(Okay ");

                                        // Only a return of "1" from MyMessageBox.ShowBox goes on
                                        // to save; any other answer just restores the cursor. The
                                        // dialog lists the user, the payment details and the dBill
                                        // amount.
                                        string okay = MyMessageBox.ShowBox("Are you sure you want to save this transaction:" + Environment.NewLine + "Owner : " + HazelUserName + Environment.NewLine + lvPaymentDetails + Environment.NewLine + "Bill Amount : " + dBill.Text + "?", "Please Confirm",
                                            this.BackgroundColour, true, this.wsdl, this.ButtonColour, 0, 0, 0, false);

                                        if (okay != "1")
                                        {
                                            Cursor.Current = Cursors.Default;
                                        }
                                        else
                                        {
                                            if (AdvancedLog) WriteLog(" Validating Save In POS..");
                                            Label lblCreditLimit = new Label();

                                            // lblCreditLimit is a Label created here only to carry
                                            // the limit text used by the ADVANCE CREDIT check
                                            // below.
                                            lblCreditLimit.Text = "10000";
                                            if (cb.Text == "ADVANCE CREDIT")
                                            {
                                                // A bill above the limit is refused before an
                                                // invoice number is chosen. With the text set above,
                                                // a 12000 bill is refused and a 9000 bill passes,
                                                // and the multi-line payment text then becomes
                                                // "Advance Credit".
                                                if (decimal.Parse(dBill.Text) > decimal.Parse(lblCreditLimit.Text))
                                                {
                                                    lblError.Text = "The client advance credit available " + lblCreditLimit.Text + " is less than the current bill.";
                                                    cmdSelectClient.Focus();
                                                    Cursor.Current = Cursors.Default;
                                                    return;
                                                }
                                                lvPaymentDetailsToPrint = "Advance Credit";
                                            }
                                            // The wait cursor covers the database work, and the
                                            // error paths below set it back to the default.
                                            Cursor.Current = Cursors.WaitCursor;
                                            if (AdvancedLog) WriteLog("Getting MaxInvoiceNo from Invoice");
                                            // A number already in txtInvoiceNo is kept, so saving
                                            // an earlier bill again reuses its number and reaches
                                            // the UPDATE path below. Only an empty box gets a new
                                            // number.
                                            if (txtInvoiceNo.Text.Trim() == "")
                                            {
                                                // The next number is one above the largest
                                                // invoiceNo, so 1042 gives 1043. An aggregate
                                                // without GROUP BY returns one row even on an empty
                                                // table, with a NULL that reads as empty text.
                                                // decimal.Parse then throws, and the catch starts
                                                // numbering at 1.
                                                SqlCommand cmd = new SqlCommand() { CommandType = CommandType.Text, CommandText = "SELECT Max(invoiceNo) Max from Invoice with(nolock)" };
                                                DataTable dt = GetDataTableFromCommand(cmd, ConString);
                                                if (dt.Rows.Count == 0)
                                                {
                                                    txtInvoiceNo.Text = "1";
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        txtInvoiceNo.Text = (decimal.Parse(dt.Rows[0]["Max"].ToString()) + 1).ToString();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        txtInvoiceNo.Text = "1";
                                                    }
                                                }
                                            }
                                            // lblInvoiceNo shows the number in use, whether it was
                                            // kept or newly chosen.
                                            lblInvoiceNo.Text = txtInvoiceNo.Text;
                                            if (AdvancedLog) WriteLog("Done getting MaxInvoiceNo from Invoice " + txtInvoiceNo.Text);


                                            if (AdvancedLog) WriteLog("Starting SIDetailsPaymentBreakdown ..." + txtInvoiceNo.Text);
                                            // One INSERT is added per payment part. Each carries
                                            // the invoice number, the mode, the amount, the server
                                            // date from GetDate() and the local clock time.
                                            // Single-mode rows take txtPayments, and split rows
                                            // take cashAmount, sRstCA, chequeAmount or mpesaAmount
                                            // as set by the branches above.
                                            switch (cb.Text)
                                            {
                                                // In each split case the rows add up to the payment,
                                                // because one part is always computed as the
                                                // remainder of the others. Here, card 500 and M-PESA
                                                // 400 on 1500 paid leave a CASH row of 600.
                                                case "CASH M-PESA AND CARD":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CASH','" + cashAmount + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CARD','" + sRstCA + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','M-PESA','" + mpesaAmount.ToString() + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;

                                                case "CHEQUE":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CHEQUE','" + txtPayments.Text + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;

                                                // cashAmount was computed as the payment less the
                                                // M-PESA and cheque amounts, so the three rows
                                                // together equal txtPayments.
                                                case "CASH M-PESA AND CHEQUE":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CASH','" + cashAmount + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CHEQUE','" + chequeAmount + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','M-PESA','" + mpesaAmount.ToString() + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;

                                                // The CARD row takes sRstCA, which is the remainder
                                                // after the cheque and M-PESA amounts, so the three
                                                // rows equal the payment.
                                                case "CHEQUE M-PESA AND CARD":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CARD','" + sRstCA + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CHEQUE','" + chequeAmount + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','M-PESA','" + mpesaAmount.ToString() + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;

                                                case "M-PESA":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','M-PESA','" + txtPayments.Text + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;

                                                case "CARD":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CARD','" + txtPayments.Text + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;

                                                case "CASH":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CASH','" + txtPayments.Text + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;

                                                // sRstCA is the card remainder after the M-PESA
                                                // amount, so the two rows equal the payment.
                                                case "M-PESA AND CARD":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CARD','" + sRstCA + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','M-PESA','" + mpesaAmount.ToString() + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;
                                                case "CASH AND M-PESA":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CASH','" + cashAmount + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','M-PESA','" + mpesaAmount.ToString() + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;
                                                // Here sRstCA is the typed card amount and
                                                // cashAmount the remainder, which is the reverse of
                                                // the M-PESA AND CARD case.
                                                case "CASH AND CARD":
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CASH','" + cashAmount + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    breakdownSql = breakdownSql + "INSERT INTO [SIDetailsPaymentBreakdown]([InvoiceNo],[PaymentMode],[Amount],[TransactionDate],[TransactionTime],[UserName]) VALUES ('" + txtInvoiceNo.Text + "','CARD','" + sRstCA + "',GetDate(),'" + DateTime.Now.ToString("HH:mm:ss") + "','" + HazelUserName + "');";
                                                    break;
                                                // Modes without a case, such as YU CASH, ADVANCE
                                                // CREDIT or COMPLIMENTARY, add nothing, so
                                                // breakdownSql stays empty and the breakdown table
                                                // is left as it is below.
                                                default:
                                                    break;
                                            }
                                            if (AdvancedLog) WriteLog("Done inserting SIDetailsPaymentBreakdown");
                                            if (s != "") breakdownSql = breakdownSql + "INSERT INTO [DeliveryLog](InvoiceNo,TimeCollected,[From],TimeDelivered,[To],DeliveryTeamID,Amount,UserName) VALUES ('" + txtInvoiceNo.Text + "',GetDate(),'" + pvlocation + "','','" + DeliveryZoneID + "', '" + DeliveryTeamID + "',  '" + DeliveryCharge + "','" + HazelUserName + "');";
                                            if (AdvancedLog) WriteLog(" Opening invoice table as adoOrders ... ");
                                            string posDate = "";

                                            if (AdvancedLog) WriteLog(" Done Opening invoice table as adoOrders ... ");
                                            string sql = "";
                                                // Whether the invoice row exists decides which
                                                // statement runs: an existing row is updated in
                                                // place, and otherwise an insert runs that checks
                                                // for the number again inside the same batch. If the
                                                // lookup throws, the error is only logged and sql
                                                // stays empty, so the ExecuteNonQuery below fails
                                                // and the save ends with the bill-not-saved message.
                                                try
                                                {
                                                    string sqlSaveInvoice = "select * from Invoice WITH(NOLOCK) where InvoiceNo = @InvoiceNo";
                                                    SqlCommand cmdSaveInvoice = new SqlCommand() { CommandType = CommandType.Text, CommandText = sqlSaveInvoice };
                                                    // The lookup reads by invoice number with NOLOCK,
                                                    // and every statement that follows uses the same
                                                    // number.
                                                    cmdSaveInvoice.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text);
                                                    DataTable dtSaveInvoice = GetDataTableFromCommand(cmdSaveInvoice, ConString);

                                                    if (dtSaveInvoice.Rows.Count > 0)
                                                {
                                                    // The UPDATE sets only some columns. The values
                                                    // added below for TotalBillBeforeDiscount, Section,
                                                    // PriceMode, ComputerName, BranchName, CurrentUser,
                                                    // Comments and ClientID reach the table only when
                                                    // the row is first inserted.
                                                    sql = "Update Invoice set InvoiceNo=@InvoiceNo,Amount=@Amount,Discount=@Discount,Payments=@Payments,Balance=@Balance,InvoiceDate=@InvoiceDate,CustomerID=@CustomerID,CustomerName=@CustomerName,CustomerAddress=@CustomerAddress,Paid=@Paid,UserName=@UserName,Delivered=@Delivered,PaymentMode=@PaymentMode,WholeSale=@WholeSale,IsComplete=@IsComplete,PaymentReference=@PaymentReference,TableNumber=@TableNumber,BusinessDate=@BusinessDate,SyncDirection=@SyncDirection where InvoiceNo=@InvoiceNo";
                                                }
                                                    else
                                                {
                                                    // The IF NOT EXISTS guard turns the insert into a
                                                    // no-op if a row with this number appears between
                                                    // the lookup above and this batch.
                                                    sql = "BEGIN IF NOT EXISTS (select * from Invoice WITH(NOLOCK) where InvoiceNo = @InvoiceNo) BEGIN Insert into Invoice (InvoiceNo,Amount,Discount,Payments,Balance,InvoiceDate,CustomerID,CustomerName,CustomerAddress,Paid,UserName,Delivered,PaymentMode,WholeSale,IsComplete,PaymentReference,TableNumber,BusinessDate,TotalBillBeforeDiscount,Section,PriceMode,ComputerName,BranchName,CurrentUser,Comments,ClientID, SyncDirection)Values(@InvoiceNo,@Amount,@Discount,@Payments,@Balance,@InvoiceDate,@CustomerID,@CustomerName,@CustomerAddress,@Paid,@UserName,@Delivered,@PaymentMode,@WholeSale,@IsComplete,@PaymentReference,@TableNumber,@BusinessDate,@TotalBillBeforeDiscount,@Section,@PriceMode,@ComputerName,@BranchName,@CurrentUser,@Comments,@ClientID,@SyncDirection) END END;";
                                                }
                                                }
                                                catch(Exception ex)
                                                {
                                                    WriteLog(ex.ToString());
                                                }

                                            // This connection is opened before the parameters are
                                            // built. It is closed on the permission return, on the
                                            // success path and in the catch below.
                                            SqlConnection myConn = new SqlConnection(ConString);
                                        myConn.Open();
                                        SqlCommand adCmd = new SqlCommand(sql, myConn);
                                        adCmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text);
                                        // @Amount is first written from dBill and is replaced
                                        // below by the sum of the invoice's sidetails TAmount.
                                        adCmd.Parameters.AddWithValue("@Amount", dBill.Text);
                                        adCmd.Parameters.AddWithValue("@Discount", txtDiscount.Text);
                                        // @Payments is passed as a decimal, while @Amount and
                                        // @Discount are passed as text, so the server converts
                                        // those two.
                                        adCmd.Parameters.AddWithValue("@Payments", decimal.Parse(txtPayments.Text));
                                            posDate = txtPayments.Text;
                                            if (txtChange.Text == "") txtChange.Text = "0.00";
                                            if (cb.Text == "COMPLIMENTARY")
                                            {
                                                adCmd.Parameters.AddWithValue("@Balance", "0.00");
                                            }
                                            else
                                            {
                                                // Balance is the payment less the bill, so money
                                                // still owed is negative: 200.00 paid on 530.00
                                                // stores -330.00. COMPLIMENTARY bills store 0.00
                                                // whatever was paid.
                                                adCmd.Parameters.AddWithValue("@Balance", decimal.Parse(txtPayments.Text) - decimal.Parse(dBill.Text));

                                            }
                                            string lvHoldBalanceAmount = (decimal.Parse(txtPayments.Text) - decimal.Parse(dBill.Text)).ToString();

                                            if (UseShift)
                                            {
                                            // With UseShift, the date part comes from
                                            // HazelBusinessDate rather than the clock, and the
                                            // time from the local clock. Without it, the local
                                            // date and time are used in the same pattern as
                                            // lvTimeOfOrder.
                                            adCmd.Parameters.AddWithValue("@InvoiceDate", HazelBusinessDate + DateTime.Now.ToString(" HH:mm:ss"));
                                            }
                                            else
                                            {
                                            adCmd.Parameters.AddWithValue("@InvoiceDate", DateTime.Now.ToString("yyyy/MMM/dd HH:mm:ss"));
                                            }

                                            adCmd.Parameters.AddWithValue("@CustomerID", comboid.Text);
                                            adCmd.Parameters.AddWithValue("@CustomerName", ComboName.Text);
                                            adCmd.Parameters.AddWithValue("@CustomerAddress", ComboAddress.Text);
                                            adCmd.Parameters.AddWithValue("@TotalBillBeforeDiscount",txtAmount.Text);
                                            // hasItems is true on every path that reaches here, so
                                            // @Delivered is always supplied, and both statements
                                            // name it.
                                            if (hasItems == true)
                                            {
                                            adCmd.Parameters.AddWithValue("@Delivered", "1");
                                            }
                                            adCmd.Parameters.AddWithValue("@PaymentMode", cb.Text);
                                            adCmd.Parameters.AddWithValue("@WholeSale", "1");

                                            // A payment below the bill stores the invoice as open,
                                            // with IsComplete and Paid at 0, and clears
                                            // TransactionCompleted. A full or larger payment marks
                                            // it closed, after the close-rights check is repeated.
                                            if (decimal.Parse(txtPayments.Text) < decimal.Parse(dBill.Text))
                                            {
                                                adCmd.Parameters.AddWithValue("@IsComplete", "0");
                                                adCmd.Parameters.AddWithValue("@Paid", "0");

                                                TransactionCompleted = false;

                                            }
                                            else
                                            {
                                                // Repeats the check made before the mode prompt. The
                                                // open connection is closed before returning, so
                                                // nothing is written.
                                                if (!UserCanCloseBill)
                                                {
                                                    lblError.Text = "You are not allowed to close a bill." + Environment.NewLine + "Please contact your supervisor";
                                                    Cursor.Current = Cursors.Default;
                                                    myConn.Close();
                                                    return;
                                                }
                                                // TransactionCompleted is set before the write, so
                                                // it reads true even if the ExecuteNonQuery below
                                                // fails.
                                                TransactionCompleted = true;
                                                adCmd.Parameters.AddWithValue("@IsComplete", "1");
                                                adCmd.Parameters.AddWithValue("@Paid", "1");
                                            }

                                            // Plain cash keeps no reference. Every other mode
                                            // stores the text its branch built, or the empty
                                            // starting value if its branch set none.
                                            if (cb.Text == "CASH") paymentReference = "";
                                            adCmd.Parameters.AddWithValue("@PaymentReference", paymentReference);
                                            adCmd.Parameters.AddWithValue("@TableNumber", lblTableNo.Text);
                                            adCmd.Parameters.AddWithValue("@BusinessDate", HazelBusinessDate);
                                            // @Section is added for whichever of the three options
                                            // is checked, and only the insert names it. With none
                                            // checked, the insert refers to a variable that was
                                            // never supplied and fails into the catch below, while
                                            // an update is unaffected.
                                            if (OptDelivery.Checked) adCmd.Parameters.AddWithValue("@Section", "Delivery");
                                            if (OptWalkIn.Checked) adCmd.Parameters.AddWithValue("@Section", "Walk In");
                                            if (OptOnline.Checked) adCmd.Parameters.AddWithValue("@Section", "Online");
                                            adCmd.Parameters.AddWithValue("@ComputerName", Environment.MachineName);
                                            adCmd.Parameters.AddWithValue("@BranchName", pvBranchName);
                                            // chkFandF decides which price mode label is stored
                                            // with the bill.
                                            if (chkFandF.Checked)
                                            {
                                                adCmd.Parameters.AddWithValue("@PriceMode", "FandF");
                                            }
                                            else
                                            {
                                                adCmd.Parameters.AddWithValue("@PriceMode", "Normal");
                                            }
                                            // UserName comes from lblUserName, while CurrentUser
                                            // is the logged-in HazelUserName, so the two columns
                                            // can hold different users.
                                            adCmd.Parameters.AddWithValue("@UserName", lblUserName.Text);
                                            adCmd.Parameters.AddWithValue("@CurrentUser", HazelUserName);
                                            adCmd.Parameters.AddWithValue("@Comments", "Ok");
                                            // @ClientID comes from the ClientID field, which is
                                            // separate from @CustomerID, the text in comboid.
                                            adCmd.Parameters.AddWithValue("@ClientID", ClientID);
                                            // Both the insert and the update mark the row with
                                            // SyncDirection UP.
                                            adCmd.Parameters.AddWithValue("@SyncDirection", "UP");
                                            // The command is written to the log, as
                                            // ConvertCommandParamatersToLiteralValues renders it,
                                            // before it runs, whether or not AdvancedLog is on.
                                            WriteLog(" Save SQL = " + ConvertCommandParamatersToLiteralValues(adCmd));
                                            try
                                            {
                                                // If this fails, the connection is closed, the
                                                // message goes to lblError and the save stops, so
                                                // neither the breakdown nor the item details are
                                                // written.
                                                adCmd.ExecuteNonQuery();
                                                myConn.Close();
                                            }
                                            catch (Exception ea)
                                            {
                                                WriteLog(" Exception adding new invoice record : " + ea.Message);
                                                myConn.Close();
                                                lblError.Text = "The bill was not saved: " + ea.Message;
                                                Cursor.Current = Cursors.Default;
                                                return;
                                            }


                                            // Amount is then reset to the sum of TAmount over this
                                            // invoice's sidetails rows. A failure here is only
                                            // logged and the save carries on.
                                            try
                                            {
                                                // The using block closes this second connection even
                                                // when the update throws.
                                                using (SqlConnection amountConn = new SqlConnection(ConString))
                                                {
                                                    amountConn.Open();
                                                    SqlCommand amountCmd = new SqlCommand("Update Invoice set Amount  = (select sum(TAmount) from sidetails with(nolock) where [InvoiceNo]= @InvoiceNo) where InvoiceNo = @InvoiceNo", amountConn);
                                                    amountCmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text);
                                                    amountCmd.ExecuteNonQuery();
                                                }
                                            }
                                            catch (Exception amountEx)
                                            {
                                                WriteLog(" Exception updating invoice amount : " + amountEx.Message);
                                            }
                                            // Payments is what the whole bill has received, so the rows of an earlier
                                            // save of this bill give way to this save's breakdown of it.
                                            if (breakdownSql != "") AmaliDs.ExcecuteQuery("delete from SIDetailsPaymentBreakdown where InvoiceNo = @InvoiceNo", ConString, new SqlParameter("@InvoiceNo", txtInvoiceNo.Text));
                                            // The batch runs in one ExcecuteQuery call, after the
                                            // delete above. Running them the other way round would
                                            // remove the rows just added, since the delete matches
                                            // every row for the invoice.
                                            if (breakdownSql != "") AmaliDs.ExcecuteQuery(breakdownSql, ConString);
                                            // SaveInvoiceDetails receives the same invoice number
                                            // once the Invoice row and its breakdown are in place.
                                            SaveInvoiceDetails(txtInvoiceNo.Text);
                                                    
                                            // The customer fields are cleared so the next bill
                                            // starts without a client.
                                            comboid.Text = "";
                                            ComboName.Text = "";
                                            ComboAddress.Text = "";

                                            // For users in these three groups the form closes
                                            // after a save, while other groups stay on it.
                                            if ((UserGroup == "POS ASSISTANT" || UserGroup == "WAITER") || UserGroup== "CHEF")
                                            {
                                                this.Close();
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }
                }
            }
        }
    }
}
