using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// The program's message dialog: a message and caption with OK, or Yes and No when a
    /// confirmation is asked for.
    /// </summary>
    public partial class MyMessageBox : Form
    {
        string Result = "0";

        public MyMessageBox()
        {
            InitializeComponent();
        }

        public static string ShowBox(string Message, string Caption, string BackgroundColour, bool Confirm, string wsdl, string ButtonColour)
        {
            return ShowBox(Message, Caption, BackgroundColour, Confirm, wsdl, ButtonColour, 0, 0, 0, false);
        }

        /// <summary>
        /// Returns "1" when the user confirms (Yes) or acknowledges (OK), "0" otherwise. The last
        /// four arguments are taken for the callers' ten-argument form; zero and false keep the
        /// dialog's own layout.
        /// </summary>
        public static string ShowBox(string Message, string Caption, string BackgroundColour, bool Confirm, string wsdl, string ButtonColour, int Option1, int Option2, int Option3, bool Option4)
        {
            using (MyMessageBox box = new MyMessageBox())
            {
                box.Text = Caption;
                box.lblMessage.Text = Message;
                box.BackColor = Color.FromName(BackgroundColour);
                box.btnYes.BackColor = box.btnNo.BackColor = Color.FromName(ButtonColour);
                box.btnYes.Text = Confirm ? "Yes" : "OK";
                box.btnNo.Visible = Confirm;
                // A long message makes the box taller rather than being cut off.
                int grow = box.lblMessage.GetPreferredSize(new Size(box.lblMessage.Width, 0)).Height + 20 - box.lblMessage.Height;
                if (grow > 0)
                    box.Height += grow;
                box.ShowDialog();
                return box.Result;
            }
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            Result = "1";
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            Result = "0";
            Close();
        }
    }
}
