/*
 * Checks the helpers that reshape their input before calling the service. Each test calls the
 * helper and reads the argument array of the single recorded call to see what the service actually
 * received. It also confirms that the service was closed afterwards.
 */
using AppServer;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.ServiceHelper;
using System.Collections.Generic;
using Xunit;

namespace BarCodeServiceHelper.Tests
{
    /// <summary>
    /// The helpers that shape what they hand the service instead of passing it on as given.
    /// </summary>
    public class ForwardingRulesTests : StandInTest
    {
        [Fact]
        public void SaveAndAuditOperate_gives_each_bill_its_own_rows_and_the_rows_without_a_bill()
        {
            var saved = new List<Dictionary<string, string>>();
            ServiceStandIn.Answer<IBarCodeBillService>("SaveAndAuditOperate", args => saved);
            var bill100 = new DynamicObject();
            bill100["Id"] = 100L;
            var bill200 = new DynamicObject();
            bill200["Id"] = 200L;
            var ofBill100 = new Dictionary<string, string> { { "FID", "100" } };
            var blankFid = new Dictionary<string, string> { { "FID", "" } };
            var noFid = new Dictionary<string, string>();
            var ofBill300 = new Dictionary<string, string> { { "FID", "300" } };
            // Args[0] of the recorded call is the context, so the model is expected at position 1,
            // passed through as the same object.
            var model = new CreateBillModel();

            var result = BarCodeBillServiceHelper.SaveAndAuditOperate(Ctx, model, new List<DynamicObject> { bill100, bill200 },
                new List<Dictionary<string, string>> { ofBill100, blankFid, noFid, ofBill300 });

            Assert.Same(saved, result);
            ServiceCall call = Assert.Single(ServiceStandIn.Calls);
            Assert.Same(model, call.Args[1]);
            // Rows are grouped per bill by FID. A row whose FID equals the bill's Id (100) goes to
            // that bill only. Rows with a blank or missing FID go to every bill. A row whose FID
            // matches no bill (300) is dropped. So bill100 gets three rows and bill200 gets two,
            // each in input order.
            var perBill = (Dictionary<DynamicObject, List<Dictionary<string, string>>>)call.Args[2];
            Assert.Equal(2, perBill.Count);
            Assert.Equal(new[] { ofBill100, blankFid, noFid }, perBill[bill100]);
            Assert.Equal(new[] { blankFid, noFid }, perBill[bill200]);
            Assert.True(call.Service.Closed);
        }

        [Fact]
        public void SaveScanInfo_wraps_the_transfer_flag_in_a_new_model()
        {
            var scanInfos = new List<Dictionary<string, string>>();

            // No answer is registered; only the forwarded call is checked. The first four
            // arguments pass through unchanged, and the boolean becomes TransferTypeOut on a new
            // CreateBillModel sent as the fifth argument.
            BarCodeScanServiceHelper.saveScanInfo(Ctx, scanInfos, "STK_TransferDirect", "BT01", true);

            ServiceCall call = Assert.Single(ServiceStandIn.Calls);
            Assert.Equal("saveScanInfo", call.Method);
            Assert.Equal(new object[] { Ctx, scanInfos, "STK_TransferDirect", "BT01" }, call.Args[..4]);
            Assert.True(Assert.IsType<CreateBillModel>(call.Args[4]).TransferTypeOut);
            Assert.True(call.Service.Closed);
        }

        [Fact]
        public void FillByFIFOCtrl_without_a_message_hands_the_service_an_empty_one()
        {
            var sysParams = new BarCodeSysParamsModel();
            var explainArgs = new BarcodeExplainArgs { Context = Ctx };
            var result = new DynamicObject();

            BarCodeExplainServiceHelper.FillByFIFOCtrl(sysParams, explainArgs, result);

            // The omitted message argument reaches the service as an empty string, not null, after
            // the three objects passed by reference.
            AssertForwarded<IBarCodeExplainService>("FillByFIFOCtrl", sysParams, explainArgs, result, "");
        }
    }
}
