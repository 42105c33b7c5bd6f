/*
 * Checks clsData's parsing and formatting rules, plus DataServer.Getlast, on in-memory input with
 * no database.
 */
using System;
using System.Data;
using Xunit;

namespace Hazel.Tests
{
    public class ClsDataRulesTests
    {
        readonly clsData Data = new clsData();

        [Fact]
        public void CheckBoolReadsTheStoredFlagForms()
        {
            Assert.True(Data.CheckBool("True"));
            Assert.True(Data.CheckBool("1"));
            Assert.False(Data.CheckBool("FALSE"));
            Assert.False(Data.CheckBool("0"));
            Assert.False(Data.CheckBool(null));
            // Surrounding spaces are ignored, but text outside the accepted forms throws
            // FormatException instead of reading as false.
            Assert.True(Data.CheckBool(" True "));
            Assert.Throws<FormatException>(() => Data.CheckBool("yes"));
        }

        [Fact]
        public void CurrencyFormatsShowNegativesInParenthesesAndFallBackOnBadText()
        {
            Assert.Equal("1,234.50", Data.FormatCurrencyACStyle("1234.5"));
            Assert.Equal("(1,234.50)", Data.FormatCurrencyACStyle("-1234.5"));
            // Zero comes back as plain 0 and unparsable text as 0.00, while 0.5 in the two-place
            // format loses its leading zero.
            Assert.Equal("0", Data.FormatCurrencyACStyle("0"));
            Assert.Equal("0.00", Data.FormatCurrencyACStyle("abc"));
            Assert.Equal("(1,500)", Data.FormatCurrencyUGStyle("-1500"));
            Assert.Equal(".5", Data.FormatToTwoDecimalPlaces(0.5m));
        }

        [Fact]
        public void GetDataTableValueFindsTheRowByItsKey()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ProductID");
            dt.Columns.Add("SellingPrice");
            dt.Rows.Add("P1", "100.00");
            dt.Rows.Add("P2", "250.00");

            Assert.Equal("250.00", Data.GetDataTableValue(dt, "SellingPrice", "P2"));
            // A key with no matching row gives null rather than an empty string.
            Assert.Null(Data.GetDataTableValue(dt, "SellingPrice", "P9"));
            // Asking for more characters than the text has returns it whole; 9876541234 with 4
            // gives its last four.
            Assert.Equal("KE**1234", new Amali.DataServer.DataServer().Getlast("KE**1234", 10));
            Assert.Equal("1234", new Amali.DataServer.DataServer().Getlast("9876541234", 4));
        }
    }
}
