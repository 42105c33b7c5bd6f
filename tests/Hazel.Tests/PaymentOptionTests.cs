/*
 * Drives the payment option dialog to check that each button and each shortcut key makes
 * GetPaymentOption return its option text. Choose hooks the dialog's Shown event, so the click or
 * key press happens only once the dialog is up, and then returns what GetPaymentOption gives back.
 * Click and Press reach the dialog's non-public button fields and its ProcessCmdKey override
 * through reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Hazel.Tests
{
    public class PaymentOptionTests
    {
        /// <summary>
        /// The handler is attached before GetPaymentOption is called, so the action runs inside
        /// that call once the dialog shows. The lambda captures frm, so the action works on this
        /// very instance.
        /// </summary>
        static string Choose(Action<frmSelectPaymentOption> OnShown)
        {
            frmSelectPaymentOption frm = new frmSelectPaymentOption();
            frm.Shown += (s, e) => OnShown(frm);
            return frm.GetPaymentOption();
        }

        /// <summary>
        /// Buttons are private fields, so each is found by its field name with the NonPublic and
        /// Instance flags and then clicked with PerformClick.
        /// </summary>
        static void Click(Form frm, string ButtonName)
        {
            ((Button)frm.GetType().GetField(ButtonName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
        }

        static void Press(Form frm, Keys Key)
        {
            // ProcessCmdKey is protected, so it is found by name and invoked with an object array:
            // an empty Message beside the key under test.
            object[] args = { new Message(), Key };
            frm.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, args);
        }

        /// <summary>
        /// Closing without a choice is expected to give the empty string, as the btnClose row
        /// shows.
        /// </summary>
        [Theory]
        [InlineData("btnCash", "CASH")]
        [InlineData("btnMpesa", "M-PESA")]
        [InlineData("btnCheque", "CHEQUE")]
        [InlineData("btnCard", "CARD")]
        [InlineData("btnYucash", "YU CASH")]
        [InlineData("btnCashMpesa", "CASH AND M-PESA")]
        [InlineData("btnCashMpesaAndCard", "CASH M-PESA AND CARD")]
        [InlineData("btnMpesaAndCard", "M-PESA AND CARD")]
        [InlineData("btnCashAndCard", "CASH AND CARD")]
        [InlineData("btnChequeMpesaAndCard", "CHEQUE M-PESA AND CARD")]
        [InlineData("btnCashMpesaAndCheque", "CASH M-PESA AND CHEQUE")]
        [InlineData("btnComplimentary", "COMPLIMENTARY")]
        [InlineData("btnPrepaidAdvance", "ADVANCE CREDIT")]
        [InlineData("btnClose", "")]
        public void EachButtonReturnsItsOption(string ButtonName, string Option)
        {
            Assert.Equal(Option, Choose(frm => Click(frm, ButtonName)));
        }

        [Theory]
        [InlineData(Keys.F1, "CASH")]
        [InlineData(Keys.F2, "M-PESA")]
        [InlineData(Keys.F3, "CHEQUE")]
        [InlineData(Keys.F4, "CASH AND M-PESA")]
        [InlineData(Keys.F5, "YU CASH")]
        [InlineData(Keys.F6, "CARD")]
        [InlineData(Keys.F7, "CASH AND CARD")]
        [InlineData(Keys.F8, "M-PESA AND CARD")]
        [InlineData(Keys.F9, "CASH M-PESA AND CARD")]
        [InlineData(Keys.F10, "CASH M-PESA AND CHEQUE")]
        [InlineData(Keys.F11, "CHEQUE M-PESA AND CARD")]
        [InlineData(Keys.F12, "ADVANCE CREDIT")]
        [InlineData(Keys.C, "COMPLIMENTARY")]
        public void EachShortcutKeyReturnsItsOption(Keys Key, string Option)
        {
            Assert.Equal(Option, Choose(frm => Press(frm, Key)));
        }
    }
}
