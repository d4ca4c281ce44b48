/*
 * Checks three rules of BarCodeCommonServiceHelper by plain input and output. No service answer is
 * registered, so the class does not derive from StandInTest.
 */
using Kingdee.K3.BD.BarCode.ServiceHelper;
using System.Collections.Generic;
using Xunit;

namespace BarCodeServiceHelper.Tests
{
    /// <summary>
    /// The rules that BarCodeCommonServiceHelper holds itself.
    /// </summary>
    public class CommonRulesTests
    {
        [Theory]
        [InlineData("STK_InStock", "1")]
        [InlineData("SAL_OUTSTOCK", "2")]
        [InlineData("STK_TransferDirect", "3")]
        [InlineData("BD_MATERIAL", "99")]
        public void ScanConfigBillClassify_gives_the_stock_direction_of_the_target_bill(string formId, string expected)
        {
            // The four cases map to 1, 2, 3 and 99; BD_MATERIAL yields 99.
            Assert.Equal(expected, BarCodeCommonServiceHelper.ScanConfigBillClassify(formId));
        }

        [Fact]
        public void Angle_brackets_are_escaped_and_restored()
        {
            string escaped = BarCodeCommonServiceHelper.toReplaceLt("A<B>C");

            Assert.Equal("A&lt;B&gt;C", escaped);
            // Round trip: toReplace undoes toReplaceLt, turning &lt; and &gt; back into < and >.
            Assert.Equal("A<B>C", BarCodeCommonServiceHelper.toReplace(escaped));
        }

        [Fact]
        public void Barcodes_become_a_quoted_comma_separated_list()
        {
            // Each barcode is wrapped in single quotes, with any embedded quote doubled (O'K
            // becomes 'O''K'). Items are joined by commas, and an empty list gives an empty
            // string.
            Assert.Equal("'A1','O''K'", BarCodeCommonServiceHelper.BarcodesConvertListTOString(new List<string> { "A1", "O'K" }));
            Assert.Equal("", BarCodeCommonServiceHelper.BarcodesConvertListTOString(new List<string>()));
        }
    }
}
