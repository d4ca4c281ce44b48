/*
 * Covers one representative helper of each service-helper class. Each test registers the value the
 * same-named interface method should return, calls the helper, and checks that this value comes
 * back, by reference where it is an object. AssertForwarded then confirms that exactly one call
 * reached that method with those arguments in order, and that the service was closed. Tests of ref
 * parameters also check that a value the service writes into its argument array is copied back to
 * the caller's variable.
 */
using AppServer;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Kingdee.K3.BD.BarCode.ServiceHelper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using Xunit;

namespace BarCodeServiceHelper.Tests
{
    /// <summary>
    /// One test a job: a typical helper of the class forwards its arguments to the service method
    /// of the same name, returns what the service answered, and closes the service.
    /// </summary>
    public class JobTests : StandInTest
    {
        [Fact]
        public void Archive_forwards_the_date_range()
        {
            // The answer returns 12 whatever the arguments, so getting 12 shows the helper passes
            // the service's value back unchanged.
            ServiceStandIn.Answer<IBarCodeArchiveService>("ArchiveBarCodeScanRecord", args => 12);
            DateTime start = new DateTime(2026, 1, 1), end = new DateTime(2026, 6, 30);

            int archived = BarCodeArchiveServiceHelper.ArchiveBarCodeScanRecord(Ctx, start, end);

            Assert.Equal(12, archived);
            AssertForwarded<IBarCodeArchiveService>("ArchiveBarCodeScanRecord", Ctx, start, end);
        }

        [Fact]
        public void Async_submission_is_saved()
        {
            ServiceStandIn.Answer<IBarCodeAsyncService>("SetAsyncScanData", args => 501L);

            // Eight arguments, the context first and then seven strings, must arrive in this
            // order; swapping any two strings would fail AssertForwarded.
            long id = BarCodeAsyncServiceHelper.SetAsyncScanData(Ctx, "IN", "ctx", "<xml/>", "BN01", "md5", "guid", "PDA");

            Assert.Equal(501L, id);
            AssertForwarded<IBarCodeAsyncService>("SetAsyncScanData", Ctx, "IN", "ctx", "<xml/>", "BN01", "md5", "guid", "PDA");
        }

        [Fact]
        public void BaseInfo_looks_up_a_stock_and_returns_the_stock_id_it_wrote()
        {
            var json = new JObject();
            ServiceStandIn.Answer<IBarCodeBaseInfoService>("GetBaseDataInfoJsonStock", args =>
            {
                // The answer writes 88 into the sixth argument slot, the ref backStockId, and the
                // helper must copy it back after the call.
                args[5] = 88L;
                return json;
            });
            long backStockId = 0;

            // The helper's id parameters are long, so the int literals 1 and 7 arrive as 1L and
            // 7L, which is what AssertForwarded expects below.
            JObject result = BarCodeBaseInfoServiceHelper.GetBaseDataInfoJsonStock(Ctx, 1, "STK_InStock", 7, "CK01", ref backStockId);

            Assert.Same(json, result);
            Assert.Equal(88L, backStockId);
            // The expected last argument is 0L, the value backStockId held on the way in; the
            // write-back of 88 is checked separately above.
            AssertForwarded<IBarCodeBaseInfoService>("GetBaseDataInfoJsonStock", Ctx, 1L, "STK_InStock", 7L, "CK01", 0L);
        }

        [Fact]
        public void Bill_scan_config_is_fetched()
        {
            var config = new BarCodeScanConfigModel();
            ServiceStandIn.Answer<IBarCodeBillService>("GetScanConfig", args => config);

            // 30 is passed as an int literal and expected as 30L, the long the service receives.
            Assert.Same(config, BarCodeBillServiceHelper.GetScanConfig(Ctx, 30));
            AssertForwarded<IBarCodeBillService>("GetScanConfig", Ctx, 30L);
        }

        [Fact]
        public void Common_system_profile_is_read()
        {
            ServiceStandIn.Answer<IBarCodeCommonService>("GetSystemProfile", args => "on");

            object value = BarCodeCommonServiceHelper.GetSystemProfile(Ctx, 1, "BD", "ScanMode", "off");

            Assert.Equal("on", value);
            // The default "off" is forwarded as given, while "on", the service's answer, is what
            // the helper returned.
            AssertForwarded<IBarCodeCommonService>("GetSystemProfile", Ctx, 1L, "BD", "ScanMode", "off");
        }

        [Fact]
        public void Create_splits_a_barcode()
        {
            var parts = new List<string> { "B1-1", "B1-2" };
            ServiceStandIn.Answer<IBarCodeCreateService>("BarCodeSplit", args => parts);

            // The count 2 stays an int in the recorded arguments, unlike the widened ids in the
            // other tests.
            Assert.Same(parts, BarCodeCreateServiceHelper.BarCodeSplit(Ctx, "B1", 2));
            AssertForwarded<IBarCodeCreateService>("BarCodeSplit", Ctx, "B1", 2);
        }

        [Fact]
        public void Explain_parses_a_barcode_through_the_context_of_its_arguments()
        {
            var explained = new JArray();
            // BarCodeExplain takes no separate context; the context travels inside explainArgs.
            // The service writes its warning into the second argument, which is the ref warnmsg.
            ServiceStandIn.Answer<IBarCodeExplainService>("BarCodeExplain", args =>
            {
                args[1] = "lot missing";
                return explained;
            });
            var explainArgs = new BarcodeExplainArgs { Context = Ctx };
            var replaceFields = new Dictionary<string, string>();
            string warnmsg = "";

            Assert.Same(explained, BarCodeExplainServiceHelper.BarCodeExplain(explainArgs, ref warnmsg, replaceFields));
            Assert.Equal("lot missing", warnmsg);
            // The second recorded argument is the empty warnmsg the caller passed in, not the text
            // written back.
            AssertForwarded<IBarCodeExplainService>("BarCodeExplain", explainArgs, "", replaceFields);
        }

        [Fact]
        public void ExList_confirms_a_barcode_in_a_batch()
        {
            ServiceStandIn.Answer<IBarCodeExListScanService>("ConfirmBarCode", args => "ok");
            var config = new BarCodeScanConfigModel();
            var barcode = new JObject();

            // For ExList, 9 arrives as 9L and the form id comes last.
            Assert.Equal("ok", BarcodeExListServiceHelper.ConfirmBarCode(Ctx, config, 9, barcode, "STK_InStock"));
            AssertForwarded<IBarCodeExListScanService>("ConfirmBarCode", Ctx, config, 9L, barcode, "STK_InStock");
        }

        [Fact]
        public void FIFO_confirms_a_barcode_in_a_list()
        {
            ServiceStandIn.Answer<IBarCodeFIFOScanService>("ConfirmBarCode", args => "ok");
            var config = new BarCodeScanConfigModel();
            var barcode = new JObject();

            // The FIFO helper instead takes a bool before the barcode and no form id, and the
            // recorded arguments must match that order.
            Assert.Equal("ok", BarCodeFIFOScanServiceHelper.ConfirmBarCode(Ctx, config, 9, true, barcode));
            AssertForwarded<IBarCodeFIFOScanService>("ConfirmBarCode", Ctx, config, 9L, true, barcode);
        }

        [Fact]
        public void Offline_file_is_fetched()
        {
            var file = new byte[] { 1, 2, 3 };
            ServiceStandIn.Answer<IBarCodeOfflineService>("GetSQLiteFile", args => file);

            // The byte array is compared by reference, so the helper must return the service's
            // array itself rather than a copy.
            Assert.Same(file, BarCodeOfflineServiceHelper.GetSQLiteFile(Ctx));
            AssertForwarded<IBarCodeOfflineService>("GetSQLiteFile", Ctx);
        }

        [Fact]
        public void Packing_boxes_up()
        {
            // Packing, CreateBill and StockInventory each take the context plus one
            // import-arguments object and return a ServiceOutArgs that is checked by reference.
            var result = new ServiceOutArgs();
            ServiceStandIn.Answer<IBarCodePackingService>("InvokeBoxUp", args => result);
            var importArgs = new BarcodeImportArgs();

            Assert.Same(result, BarCodePackingServiceHelper.InvokeBoxUp(Ctx, importArgs));
            AssertForwarded<IBarCodePackingService>("InvokeBoxUp", Ctx, importArgs);
        }

        [Fact]
        public void Print_count_is_read()
        {
            ServiceStandIn.Answer<IBarCodePrintService>("GetPrintCountByBarCode", args => 3);

            // The int 3 from the service comes back as the print count, and the barcode string is
            // forwarded unchanged.
            Assert.Equal(3, BarCodePrintServiceHelper.GetPrintCountByBarCode(Ctx, "B1"));
            AssertForwarded<IBarCodePrintService>("GetPrintCountByBarCode", Ctx, "B1");
        }

        [Fact]
        public void Scan_status_of_a_barcode_is_read()
        {
            ServiceStandIn.Answer<IBarCodeScanService>("GetBarCodeStatus", args => "IN");

            Assert.Equal("IN", BarCodeScanServiceHelper.GetBarCodeStatus(Ctx, "B1", "STK_InStock"));
            AssertForwarded<IBarCodeScanService>("GetBarCodeStatus", Ctx, "B1", "STK_InStock");
        }

        [Fact]
        public void StockUp_field_list_returns_the_main_quantity_key_it_wrote()
        {
            var fields = new List<ScanConfigFieldModel>();
            ServiceStandIn.Answer<IBarCodeStockUpService>("GetFieldList", args =>
            {
                // The answer writes the main quantity key into the third slot, the ref mainQtyKey,
                // which started as null.
                args[2] = "FQty";
                return fields;
            });
            var model = new CreateBillModel();
            string mainQtyKey = null;

            Assert.Same(fields, BarCodeStockUpServiceHelper.GetFieldList(Ctx, model, ref mainQtyKey));
            Assert.Equal("FQty", mainQtyKey);
            // The service is recorded as receiving null for mainQtyKey, the value the caller
            // passed in.
            AssertForwarded<IBarCodeStockUpService>("GetFieldList", Ctx, model, null);
        }

        [Fact]
        public void Task_quantity_fields_are_counted()
        {
            ServiceStandIn.Answer<IBarCodeTaskService>("GetQtyFieldCount", args => 4);
            // One entry is enough, because what must arrive is this same list object.
            var entries = new List<DynamicObject> { new DynamicObject() };

            Assert.Equal(4, BarCodeTaskServiceHelper.GetQtyFieldCount(Ctx, entries, "STK_InStock"));
            AssertForwarded<IBarCodeTaskService>("GetQtyFieldCount", Ctx, entries, "STK_InStock");
        }

        [Fact]
        public void CreateBill_creates_from_import_arguments()
        {
            var result = new ServiceOutArgs();
            ServiceStandIn.Answer<ICreateBillService>("CreateBill", args => result);
            var importArgs = new CreateBillImportArgs();

            Assert.Same(result, CreateBillServiceHelper.CreateBill(Ctx, importArgs));
            AssertForwarded<ICreateBillService>("CreateBill", Ctx, importArgs);
        }

        [Fact]
        public void SecurityCode_is_checked()
        {
            ServiceStandIn.Answer<ISecurityCodeCommonService>("CheckAntiCounterfeit", args => "genuine");
            var importArgs = new SecurityCodeImportArgs();

            Assert.Equal("genuine", SecurityCodeCommonServiceHelper.CheckAntiCounterfeit(Ctx, importArgs));
            AssertForwarded<ISecurityCodeCommonService>("CheckAntiCounterfeit", Ctx, importArgs);
        }

        [Fact]
        public void StockInventory_is_queried()
        {
            var result = new ServiceOutArgs();
            ServiceStandIn.Answer<IStockInventoryService>("QueryInventoryQty", args => result);
            var importArgs = new InventoryImportArgs();

            Assert.Same(result, StockInventoryServiceHelper.QueryInventoryQty(Ctx, importArgs));
            AssertForwarded<IStockInventoryService>("QueryInventoryQty", Ctx, importArgs);
        }

        [Fact]
        public void TimingProcessing_queues_scan_data()
        {
            ServiceStandIn.Answer<ITimingProcessingService>("SaveScanDataIntoAsyncBill", args => 77L);

            // The same seven values must arrive in this order, with "IN" last. In
            // SetAsyncScanData, by contrast, "IN" comes right after the context.
            Assert.Equal(77L, TimingProcessingServiceHelper.SaveScanDataIntoAsyncBill(Ctx, "ctx", "{}", "BN01", "md5", "guid", "IN"));
            AssertForwarded<ITimingProcessingService>("SaveScanDataIntoAsyncBill", Ctx, "ctx", "{}", "BN01", "md5", "guid", "IN");
        }

        [Fact]
        public void AuxProperty_models_are_read()
        {
            var models = new List<AuxPropertyModel>();
            ServiceStandIn.Answer<IAuxPropertyService>("AuxPtyData", args => models);

            // The id 5 arrives as 5L and "A1" unchanged, and the model list comes back by
            // reference.
            Assert.Same(models, AuxPropertyServiceHelper.AuxPtyData(Ctx, 5, "A1"));
            AssertForwarded<IAuxPropertyService>("AuxPtyData", Ctx, 5L, "A1");
        }
    }
}
