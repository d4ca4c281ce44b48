using Kingdee.K3.BD.BarCode.ServiceHelper;
using Xunit;

namespace BarCodeServiceHelper.Tests
{
    public class CommonRulesTests
    {
        [Theory]
        [InlineData("STK_InStock", "1")]
        [InlineData("SAL_OUTSTOCK", "2")]
        [InlineData("STK_TransferDirect", "3")]
        [InlineData("BD_MATERIAL", "99")]
        public void ScanConfigBillClassify_gives_the_stock_direction_of_the_target_bill(string formId, string expected)
        {
            Assert.Equal(expected, BarCodeCommonServiceHelper.ScanConfigBillClassify(formId));
        }
    }
}
