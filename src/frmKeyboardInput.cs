using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hazel
{
    /// <summary>
    /// Asks for one line of text under a prompt, with OK and Cancel. The same instance can be
    /// asked again; each call starts from the initial text it is given.
    /// </summary>
    public partial class frmKeyboardInput : Form
    {
        string Result = "";
        bool NumbersOnly = false;
        /// <summary>Set by a form that takes numbers only, whichever method is called.</summary>
        protected bool NumbersOnlyForm = false;

        public frmKeyboardInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the text typed, or "" when cancelled. Masked shows '*' for each character.
        /// </summary>
        public string GetKeyboardText(string Initial, bool Masked, string Prompt)
        {
            return Ask(Initial, Masked, Prompt, NumbersOnlyForm);
        }

        /// <summary>
        /// As GetKeyboardText, but only digits and one decimal point can be typed.
        /// </summary>
        public string GetKeyboardNumberText(string Initial, bool Masked, string Prompt)
        {
            return Ask(Initial, Masked, Prompt, true);
        }

        private string Ask(string Initial, bool Masked, string Prompt, bool Numbers)
        {
            Result = "";
            NumbersOnly = Numbers;
            lblPrompt.Text = Prompt;
            txtInput.PasswordChar = Masked ? '*' : '\0';
            txtInput.Text = Initial;
            ShowDialog();
            return Result;
        }

        private void frmKeyboardInput_Load(object sender, EventArgs e)
        {
            new clsData().ApplyThemeSettings(this, Color.Black, Color.White, Color.IndianRed, "");
        }

        private void frmKeyboardInput_Shown(object sender, EventArgs e)
        {
            // Typing replaces the initial text unless the user moves into it first.
            txtInput.Focus();
            txtInput.SelectAll();
        }

        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!NumbersOnly || char.IsControl(e.KeyChar) || (e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                return;
            }
            // A decimal point is taken while none is left outside the selection it replaces.
            string rest = txtInput.Text.Remove(txtInput.SelectionStart, txtInput.SelectionLength);
            e.Handled = !(e.KeyChar == '.' && !rest.Contains("."));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Result = txtInput.Text;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Result = "";
            Close();
        }
    }
}
