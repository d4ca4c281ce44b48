/*
 * Forwards barcode-scanning operations from callers to an IBarCodeScanService obtained through
 * ServiceFactory for the caller's Context. The operations cover scan bills, the bill queue,
 * barcode forbid and inventory status, packaging and scan records. Every static method follows the
 * same path: it gets a new service instance from the context, calls the service method of the same
 * name with its arguments passed through unchanged, and closes that instance in a finally block.
 * No state is kept between calls, so two helper calls use separate service instances. Exceptions
 * from the service are not caught here and reach the caller after the close has run.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// Stateless static facade with no fields. It checks no arguments, so null, empty or duplicate
    /// inputs reach the service exactly as given.
    /// </summary>
    public class BarCodeScanServiceHelper
    {
        public static string GetBillNameByBillTypeNumber(Context ctx, string billTypeNumber)
        {
            // GetService is called before the try. If getting the service throws, there is no
            // instance yet, and CloseService is skipped.
            IBarCodeScanService service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // The return value is evaluated before the finally block runs, so the caller still
                // gets the result even though the service is closed straight afterward.
                return service.GetBillNameByBillTypeNumber(ctx, billTypeNumber);
            }
            finally
            {
                // Closing in finally stops the instance from leaking when the service call throws.
                // Every method below repeats this get, call, close shape, so a new helper should
                // keep the close in a finally block.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Goes the other way from GetBillNameByBillTypeNumber: a bill name in, a list of bill type
        /// strings out. The list is returned as the service produced it, with no filtering here.
        /// </summary>
        public static List<string> GetBillTypesByBillName(Context ctx, string billName)
        {
            IBarCodeScanService service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetBillTypesByBillName(ctx, billName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The IOperationResult from the service is handed back as is. This helper does not look at
        /// its success flag or its errors, so the caller must do that.
        /// </summary>
        public static IOperationResult CreatDraftBill(Context ctx, string billName, DynamicObject[] doData)
        {
            IBarCodeScanService service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.CreatDraftBill(ctx, billName, doData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The service's boolean is returned directly. The status string and createUserId are
        /// forwarded without any check.
        /// </summary>
        public static bool UpdateBarCodeScanBillStatus(Context ctx, long fid, string status, long createUserId)
        {
            IBarCodeScanService service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.UpdateBarCodeScanBillStatus(ctx, fid, status, createUserId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Unlike CreateNewBillBySource, the row mapping here is keyed by string with int values.
        /// transferTypeOut goes through as a plain flag and is not wrapped in a CreateBillModel.
        /// </summary>
        public static IOperationResult CreateNewBill(Context ctx, string targetBillName, string targetBillType, long barcodeRuleId, long scanFid, BusinessInfo barcodeScanBizInfo, DynamicObjectCollection scanSummaryData, Dictionary<string, int> validCodeAndSumRowMapping, bool transferTypeOut)
        {
            IBarCodeScanService service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.CreateNewBill(ctx, targetBillName, targetBillType, barcodeRuleId, scanFid, barcodeScanBizInfo, scanSummaryData, validCodeAndSumRowMapping, transferTypeOut);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards userId and formID along with the rule id and the source and target form and
        /// bill type strings. GetDefaultFromDB below takes the same userId and formID pair.
        /// </summary>
        public static void SaveDefaultToDB(Context ctx, long userId, string formID, long BarCodeRuleID, string sourceBillFormID, string createBillFormID, string createBillType)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                service.SaveDefaultToDB(ctx, userId, formID, BarCodeRuleID, sourceBillFormID, createBillFormID,createBillType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The dictionary is returned exactly as the service produced it. A null or empty result is
        /// not replaced with a default here.
        /// </summary>
        public static Dictionary<string, string> GetDefaultFromDB(Context ctx, long userId, string formID)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetDefaultFromDB(ctx, userId, formID);

            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Convenience overload for callers that only have the transfer-direction flag. It builds a
        /// CreateBillModel and then calls the same service method as the overload that takes a
        /// model.
        /// </summary>
        public static void saveScanInfo(Context ctx, List<Dictionary<string, string>> ScanInfos, string billform, string billtypeid, bool transferTypeOut)
        {

            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // Only TransferTypeOut is set. Every other property keeps the value the
                // parameterless constructor gives it. The model is built inside the try, so the
                // service is still closed if building it throws.
                var billModel = new CreateBillModel()
                {
                    TransferTypeOut = transferTypeOut
                };
                service.saveScanInfo(ctx, ScanInfos, billform, billtypeid, billModel);

            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the scan info list in the same List&lt;Dictionary&lt;string,string&gt;&gt; shape
        /// that saveScanInfo uses, so one list can be passed to both.
        /// </summary>
        public static void UpdateBarCodeMainOrgId(Context ctx, List<Dictionary<string, string>> ScanInfos)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                service.UpdateBarCodeMainOrgId(ctx, ScanInfos);

            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The compiler picks this overload by argument type when a CreateBillModel is passed. That
        /// lets the caller set more on the model than the TransferTypeOut flag the bool overload
        /// fills in.
        /// </summary>
        public static void saveScanInfo(Context ctx, List<Dictionary<string, string>> ScanInfos, string billform, string billtypeid, CreateBillModel billModel)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                service.saveScanInfo(ctx, ScanInfos, billform, billtypeid, billModel);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// invStatus and tableName are forwarded as given. The list of strings comes back from the
        /// service without any change here.
        /// </summary>
        public static List<string> WriteBackBarcodeMain(Context ctx, BarCodeSysParamsModel barcodecreatesysparam, string billFormID, CreateBillModel billModel, string invStatus, string tableName)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.WriteBackBarcodeMain(ctx, barcodecreatesysparam, billFormID, billModel, invStatus, tableName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// This method and the two queue methods after it all take a GUID string and an MD5 string
        /// as key arguments. Each one makes its own service round trip, so reading queue info,
        /// reading status and saving are never joined into one call here.
        /// </summary>
        public static long GetBillQueueInfo(Context ctx, string GuuID, string MD5)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetBillQueueInfo(ctx, GuuID, MD5);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's DynamicObject directly. A missing record is not turned into a
        /// default object here.
        /// </summary>
        public static DynamicObject GetBillQueueStatus(Context ctx, string GuuID, string MD5)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetBillQueueStatus(ctx, GuuID, MD5);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Ids, status and bill number are all passed as strings; no conversion to numbers happens
        /// here.
        /// </summary>
        public static void SaveBillQueue(Context ctx, string Guuid, string billid, string strStatus, string billNo, string MD5)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                service.SaveBillQueue(ctx, Guuid, billid, strStatus, billNo,MD5);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Has no return value, so the helper reports nothing itself. An exception thrown by the
        /// service reaches the caller after the service is closed.
        /// </summary>
        public static void CheckTransferboxMaterial(Context ctx, JArray packingInfoArr)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                service.CheckTransferboxMaterial(ctx, packingInfoArr);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Single-barcode lookup whose DynamicObject is returned unchanged to the caller.
        /// </summary>
        public static DynamicObject GetBarCodeForbidAndInvStatus(Context ctx, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetBarCodeForbidAndInvStatus(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Single-barcode form that takes both a numeric id and the barcode. The list overload
        /// further down takes only barcode strings. The int result is passed back unchanged.
        /// </summary>
        public static int UpdateBarCodeForbidStatus(Context ctx, long id, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.UpdateBarCodeForbidStatus(ctx, id, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        //更新库存状态，true,同步出库时，数量字段
        public static int UpdateBarCodeInvStatus(Context ctx, long id, string barcode, bool clearOutQty)
        {
            // Single-barcode form. Unlike the list form below, it passes no inventory status
            // string, only the id, the barcode and clearOutQty.
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.UpdateBarCodeInvStatus(ctx, id, barcode, clearOutQty);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// sourceBillId is a string, and isInventory is forwarded as a plain flag. The int result
        /// comes straight from the service.
        /// </summary>
        public static int InsertBarcodeInventoryDataEntry(Context ctx, string sourceBillId, List<Dictionary<string, string>> scanBarCodeInvInfos, bool isInventory)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.InsertBarcodeInventoryDataEntry(ctx, sourceBillId, scanBarCodeInvInfos, isInventory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// List overload of UpdateBarCodeForbidStatus. The compiler chooses between the two forms
        /// by the argument types, long plus string versus List&lt;string&gt;.
        /// </summary>
        public static int UpdateBarCodeForbidStatus(Context ctx, List<string> barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.UpdateBarCodeForbidStatus(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        //更新库存状态，true,同步出库时，数量字段
        public static int UpdateBarCodeInvStatus(Context ctx, List<string> barcodeList, string invStatus, bool clearOutQty)
        {
            // The list form carries an explicit invStatus string next to the barcode list, which
            // the single-barcode form does not have. All barcodes go to the service in one call.
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.UpdateBarCodeInvStatus(ctx, barcodeList, invStatus, clearOutQty);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The nested dictionary, keyed by string with inner string-to-long maps, is passed to the
        /// service without being copied or checked here.
        /// </summary>
        public static int UpdateBarCodeStock(Context ctx, Dictionary<string, Dictionary<string, long>> barcodeList)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.UpdateBarCodeStock(ctx, barcodeList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The barcode list goes in whole and the string-to-string dictionary from the service
        /// comes back unchanged.
        /// </summary>
        public static Dictionary<string, string> GetBarcodeLotDic(Context ctx, List<string> barcodes)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetBarcodeLotDic(ctx, barcodes);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// List overload of GetPackingBarcode returns a dictionary, while the single-string
        /// overload below returns one string. Which one is called depends only on the argument
        /// type.
        /// </summary>
        public static Dictionary<string, string> GetPackingBarcode(Context ctx, List<string> barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetPackingBarcode(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static string GetPackingBarcode(Context ctx, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // Single-barcode form; the string from the service is returned without a null or
                // empty check.
                return service.GetPackingBarcode(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>检查PDA编码条码版本
        /// </summary>
        /// <param name="barcode">编码条码</param>
        public static void CheckPDAVersion(Context ctx, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // ctx is only used to get the service. The service's CheckPDAVersion gets just the
                // barcode, and there is no return value, so any result comes back only as an
                // exception.
                service.CheckPDAVersion(barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The production instock id is passed as a string, and the DynamicObjectCollection is
        /// returned as the service built it.
        /// </summary>
        public static DynamicObjectCollection GetPrdPickMtrlBillNo(Context ctx, string prdInstockId)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetPrdPickMtrlBillNo(ctx, prdInstockId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Lookup by material id; the prefix string is returned unchanged, and no prefix is built
        /// here.
        /// </summary>
        public static string GetSNPrefix(Context ctx, long materialId)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetSNPrefix(ctx, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns a string, not a bool, so callers must read the service's string value
        /// themselves.
        /// </summary>
        public static string GetIsBcoutStock(Context ctx, long materialId)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetIsBcoutStock(ctx, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns a long from the service for one barcode. GetBarcodeMainFilesByList below takes
        /// the same single barcode string but returns a list.
        /// </summary>
        public static long GetBarcodeMainFiles(Context ctx, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetBarcodeMainFiles(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        //查询明细子条码List及锁定状态
        public static List<string> GetBarcodeMainFilesByList(Context ctx, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // Even though only one barcode string is passed, the service returns a
                // List<string>, which is handed back unchanged.
                return service.GetBarcodeMainFilesByList(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// GetIsPackaging and GetIsPackagingLst have the same signature and both return int. They
        /// differ only in which service method they call.
        /// </summary>
        public static int GetIsPackaging(Context ctx, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
        {
                return service.GetIsPackaging(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static int GetIsPackagingLst(Context ctx, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetIsPackagingLst(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The string result is returned as given; an empty value is passed through unchanged.
        /// </summary>
        public static string GetPackaging(Context ctx, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetPackaging(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        //清空自动拆分包装规则数据
        public static int DeleteBarcodePackaging(Context ctx, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // The int the service returns is handed back unchanged, and no checking is done
                // here.
                return service.DeleteBarcodePackaging(ctx, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        //部分拆分时
        public static int DeleteBarcodePackagingPartQty(Context ctx, string barcode, decimal qty)
        {
            // qty is forwarded as a decimal with no check for zero, negative values or values
            // larger than the packaging, so any such rule is left to the service.
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.DeleteBarcodePackagingPartQty(ctx, barcode, qty);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObject GetPackingBoxMaterial(Context ctx, string packageBarCode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // Lookup by package barcode; the DynamicObject is returned unchanged.
                return service.GetPackingBoxMaterial(ctx, packageBarCode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// GetBarCodeStatus and GetBarCodeOutQty take the same barCode and formID pair. Getting
        /// both takes two separate service round trips.
        /// </summary>
        public static string GetBarCodeStatus(Context ctx, string barCode,string formID)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                return service.GetBarCodeStatus(ctx, barCode, formID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static decimal GetBarCodeOutQty(Context ctx, string barCode, string formID)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // The decimal quantity comes straight from the service; no rounding is done here.
                return service.GetBarCodeOutQty(ctx, barCode, formID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<DynamicObject> PackageAllBarToMultiEntryViewData(Context ctx, FormMetadata createBillMeta, CreateBillModel args, BusinessInfo barcodeScanBizInfo, DynamicObjectCollection scanSummaryData, Dictionary<int, Dictionary<string, decimal>> validSumRowMapping, Dictionary<int, Dictionary<string, string>> validSumRowSeriMapping, ref List<Dictionary<string, string>> scanBarCodeInfos)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // scanBarCodeInfos is passed by ref, so if the service assigns a new list to it,
                // the caller's variable gets that list. The assignment happens before the finally
                // block closes the service.
                return service.PackageAllBarToMultiEntryViewData(ctx, createBillMeta, args, barcodeScanBizInfo, scanSummaryData, validSumRowMapping, validSumRowSeriMapping, ref scanBarCodeInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// isSave and isAudit default to false, so callers that leave them out get the service's
        /// behaviour for both flags set to false.
        /// </summary>
        public static List<Dictionary<string, string>> CreateNewBillBySource(Context ctx
            , string createBillFormId
            , string createdBillType
            , string sourceBillFormId
            , string sourceBillId
            , long barcodeRuleId
            , long scanFid
            , BusinessInfo barcodeScanBizInfo
            , DynamicObjectCollection scanSummaryData
            , Dictionary<int, Dictionary<string, decimal>> validSumRowMapping
            , Dictionary<int, Dictionary<string, string>> validSumRowSeriMapping
            , bool transferTypeOut
            , bool isSave=false
            ,bool isAudit=false)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // The arguments are passed in the same order as declared; a new parameter must be
                // added in the matching position here and in the service call.
                return service.CreateNewBillBySource(ctx, createBillFormId, createdBillType, sourceBillFormId, sourceBillId, barcodeRuleId, scanFid, barcodeScanBizInfo, scanSummaryData,validSumRowMapping, validSumRowSeriMapping, transferTypeOut,isSave,isAudit);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static JObject GetScanRecordByBillNo(Context context, string billNo, string billType)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(context);
            try
            {
                // Takes the context under the name context, not ctx, but follows the same get,
                // call, close path; the JObject is returned unchanged.
                return service.GetScanRecordByBillNo(context, billNo, billType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static void UpdateScanRecord(Context ctx,string reveDelvCheckType,string billId, string billType, JArray barcodeData)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // reveDelvCheckType, billId and billType are strings and barcodeData is a JArray,
                // all forwarded without any check.
                service.UpdateScanRecord(ctx, reveDelvCheckType, billId, billType, barcodeData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetScanRecordByBarcode(Context context, string barcode)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(context);
            try
            {
                // One barcode string in, the DynamicObjectCollection from the service out,
                // unchanged.
                return service.GetScanRecordByBarcode(context, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static void saveFAChangeScanInfo(Context context, List<Dictionary<string, string>> scanInfos, CreateBillModel billModel)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(context);
            try
            {
                // Unlike saveScanInfo, this call passes no bill form or bill type arguments; only
                // the scan info list and the model go to the service.
                service.saveFAChangeScanInfo(context, scanInfos,  billModel);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static void MarkScanBarcode(Context context, List<string> barcodes,string operation)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(context);
            try
            {
                // The operation string is forwarded as given with the barcode list, and nothing is
                // returned.
                service.MarkScanBarcode(context, barcodes, operation);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObject GetCustmerFunTare(Context ctx, long custmoerId)
        {
            var service = ServiceFactory.GetService<IBarCodeScanService>(ctx);
            try
            {
                // The customer id is forwarded as a long, and the service's DynamicObject is
                // returned unchanged.
                return service.GetCustmerFunTare(ctx, custmoerId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
