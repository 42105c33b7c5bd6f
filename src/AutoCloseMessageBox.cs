using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// A message that closes itself: shown after a sale with the receipt number and amount, it
    /// goes away after the seconds it is given, or earlier on OK.
    /// </summary>
    public partial class AutoCloseMessageBox : Form
    {
        public AutoCloseMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows Message followed by the receipt number, and the amount below it, for Seconds
        /// seconds. Option1 and Option2 are taken for the callers' argument list and not used.
        /// </summary>
        public static void ShowBox(string Message, string Caption, string BackgroundColour, bool Confirm, string wsdl, string ButtonColour, int Option1, int Option2, string ReceiptNo, string Amount, int Seconds)
        {
            using (AutoCloseMessageBox box = new AutoCloseMessageBox())
            {
                box.Text = Caption;
                box.lblMessage.Text = Message.Trim() + " " + ReceiptNo + Environment.NewLine + "Amount " + Amount;
                box.BackColor = Color.FromName(BackgroundColour);
                box.btnOK.BackColor = Color.FromName(ButtonColour);
                if (Seconds > 0)
                {
                    box.tmrClose.Interval = Seconds * 1000;
                    box.tmrClose.Start();
                }
                box.ShowDialog();
            }
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            tmrClose.Stop();
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
