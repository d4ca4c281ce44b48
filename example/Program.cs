// Calls the library as code on the platform would, with the application-server stand-in started.
using AppServer;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.ServiceHelper;
using System;
using System.Collections.Generic;
using System.Linq;

ServiceStandIn.Start();
var ctx = new Context();

// Prints the classification the helper returns for each of two form ids.
Console.WriteLine("STK_InStock -> " + BarCodeCommonServiceHelper.ScanConfigBillClassify("STK_InStock"));
Console.WriteLine("SAL_OUTSTOCK -> " + BarCodeCommonServiceHelper.ScanConfigBillClassify("SAL_OUTSTOCK"));
// The second barcode holds a single quote, so the printed result shows how the helper handles
// quoting.
Console.WriteLine("IN list: " + BarCodeCommonServiceHelper.BarcodesConvertListTOString(new List<string> { "A1", "O'K" }));

// Two bills with Ids 100 and 200; only Id 100 has a row whose FID matches it.
var bill100 = new DynamicObject();
bill100["Id"] = 100L;
var bill200 = new DynamicObject();
bill200["Id"] = 200L;
// The rows cover a matching FID, an empty FID, a missing FID key and FID 300 with no bill, so the
// grouping below shows each of these cases.
var rows = new List<Dictionary<string, string>>
{
    new Dictionary<string, string> { { "FID", "100" }, { "BARCODE", "B1" } },
    new Dictionary<string, string> { { "FID", "" }, { "BARCODE", "B2" } },
    new Dictionary<string, string> { { "BARCODE", "B3" } },
    new Dictionary<string, string> { { "FID", "300" }, { "BARCODE", "B4" } }
};
BarCodeBillServiceHelper.SaveAndAuditOperate(ctx, new CreateBillModel(), new List<DynamicObject> { bill100, bill200 }, rows);
// Args[2] is newBillDatas in IBarCodeBillService.SaveAndAuditOperate (context, argsObj,
// newBillDatas), so this cast reads the per-bill grouping the helper built from the flat lists.
var perBill = (Dictionary<DynamicObject, List<Dictionary<string, string>>>)ServiceStandIn.Calls.Last().Args[2];
foreach (var pair in perBill)
{
    Console.WriteLine("bill " + pair.Key["Id"] + " gets rows " + string.Join(", ", pair.Value.Select(r => r["BARCODE"])));
}

ServiceStandIn.Answer<IBarCodeArchiveService>("ArchiveBarCodeScanRecord", args => 7);
int archived = BarCodeArchiveServiceHelper.ArchiveBarCodeScanRecord(ctx, new DateTime(2026, 1, 1), new DateTime(2026, 6, 30));
ServiceCall call = ServiceStandIn.Calls.Last();
// Skip(1) drops the Context and leaves startDate and endDate in signature order; the DateTime cast
// holds only because both remaining arguments are dates.
Console.WriteLine("service received " + call.Interface.Name + "." + call.Method + "(" + string.Join(", ", call.Args.Skip(1).Select(a => ((DateTime)a).ToString("yyyy-MM-dd"))) + ")");
// Closed shows whether the service object that the helper used was closed after the call.
Console.WriteLine("it answered " + archived + "; closed: " + call.Service.Closed);
