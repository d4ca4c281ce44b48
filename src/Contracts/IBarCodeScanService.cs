/*
 * Declares the operations of the scanning service, reached through
 * ServiceFactory.GetService<IBarCodeScanService>(ctx). Every member except CheckPDAVersion takes a
 * Context first. Several members come in pairs, where one form works on a single barcode and the
 * other on a list or on a batch of string dictionaries.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeScanServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeScanService
    {
        string GetBillNameByBillTypeNumber(Context ctx, string billTypeNumber);
        List<string> GetBillTypesByBillName(Context ctx, string billName);
        IOperationResult CreatDraftBill(Context ctx, string billName, DynamicObject[] doData);
        bool UpdateBarCodeScanBillStatus(Context ctx, long fid, string status, long createUserId);
        /// <summary>
        /// Takes transferTypeOut as a separate bool rather than a CreateBillModel, whose
        /// TransferTypeOut property holds a flag of the same name. CreateNewBillBySource takes
        /// int-keyed mappings instead of this Dictionary&lt;string, int&gt;. It returns string
        /// dictionaries rather than an IOperationResult.
        /// </summary>
        IOperationResult CreateNewBill(Context ctx, string targetBillName, string targetBillType, long barcodeRuleId, long scanFid, BusinessInfo barcodeScanBizInfo, DynamicObjectCollection scanSummaryData, Dictionary<string, int> validCodeAndSumRowMapping, bool transferTypeOut);
        void SaveDefaultToDB(Context ctx, long userId, string formID, long BarCodeRuleID, string sourceBillFormID, string createBillFormID, string createBillType);
        Dictionary<string, string> GetDefaultFromDB(Context ctx, long userId, string formID);
        /// <summary>
        /// saveScanInfo, UpdateBarCodeMainOrgId and InsertBarcodeInventoryDataEntry all take their
        /// scan information as List&lt;Dictionary&lt;string, string&gt;&gt;.
        /// </summary>
        void saveScanInfo(Context ctx, List<Dictionary<string, string>> ScanInfos, string billform, string billtypeid, CreateBillModel billModel);
        void UpdateBarCodeMainOrgId(Context ctx, List<Dictionary<string, string>> ScanInfos);
        List<string> WriteBackBarcodeMain(Context ctx, BarCodeSysParamsModel barcodecreatesysparam, string billFormID, CreateBillModel billModel, string invStatus, string tableName);
        /// <summary>
        /// GetBillQueueInfo, GetBillQueueStatus and SaveBillQueue share the same pair of GuuID and
        /// MD5 strings. The first returns a long and the second a DynamicObject.
        /// </summary>
        long GetBillQueueInfo(Context ctx, string GuuID, string MD5);
        DynamicObject GetBillQueueStatus(Context ctx, string GuuID, string MD5);
        void SaveBillQueue(Context ctx, string Guuid, string billid, string strStatus, string billNo, string MD5);
        void CheckTransferboxMaterial(Context ctx, JArray packingInfoArr);
        DynamicObject GetBarCodeForbidAndInvStatus(Context ctx, string barcode);
        /// <summary>
        /// Overloaded. This form takes an id and one barcode, and the form below takes a list of
        /// barcodes and no id. UpdateBarCodeInvStatus pairs the same way, and its list form adds an
        /// invStatus string.
        /// </summary>
        int UpdateBarCodeForbidStatus(Context ctx, long id, string barcode);
        int UpdateBarCodeInvStatus(Context ctx, long id, string barcode, bool clearOutQty);
        int InsertBarcodeInventoryDataEntry(Context ctx, string sourceBillId, List<Dictionary<string, string>> scanBarCodeInvInfos, bool isInventory);
        int UpdateBarCodeForbidStatus(Context ctx, List<string> barcode);
        int UpdateBarCodeInvStatus(Context ctx, List<string> barcodeList, string invStatus, bool clearOutQty);
        /// <summary>
        /// The argument nests two string-keyed dictionaries, ending in long values.
        /// </summary>
        int UpdateBarCodeStock(Context ctx, Dictionary<string, Dictionary<string, long>> barcodeList);
        Dictionary<string, string> GetBarcodeLotDic(Context ctx, List<string> barcodes);
        /// <summary>
        /// The list form returns a Dictionary&lt;string, string&gt;, while the single-barcode form
        /// below returns one string.
        /// </summary>
        Dictionary<string, string> GetPackingBarcode(Context ctx, List<string> barcode);
        string GetPackingBarcode(Context ctx, string barcode);
        /// <summary>
        /// The only member here without a Context parameter.
        /// </summary>
        void CheckPDAVersion(string barcode);
        DynamicObjectCollection GetPrdPickMtrlBillNo(Context ctx, string prdInstockId);
        string GetSNPrefix(Context ctx, long materialId);
        string GetIsBcoutStock(Context ctx, long materialId);
        /// <summary>
        /// GetBarcodeMainFiles returns one long. GetBarcodeMainFilesByList returns a list of
        /// strings, although it also takes one barcode string. GetIsPackaging and GetIsPackagingLst
        /// pair the same way, each returning an int.
        /// </summary>
        long GetBarcodeMainFiles(Context ctx, string barcode);
        List<string> GetBarcodeMainFilesByList(Context ctx, string barcode);
        int GetIsPackaging(Context ctx, string barcode);
        int GetIsPackagingLst(Context ctx, string barcode);
        string GetPackaging(Context ctx, string barcode);
        int DeleteBarcodePackaging(Context ctx, string barcode);
        int DeleteBarcodePackagingPartQty(Context ctx, string barcode, decimal qty);
        DynamicObject GetPackingBoxMaterial(Context ctx, string packageBarCode);
        string GetBarCodeStatus(Context ctx, string barCode, string formID);
        decimal GetBarCodeOutQty(Context ctx, string barCode, string formID);
        /// <summary>
        /// scanBarCodeInfos is ref, so the caller's list may be replaced. The two int-keyed mapping
        /// dictionaries have the same types as those CreateNewBillBySource takes.
        /// </summary>
        List<DynamicObject> PackageAllBarToMultiEntryViewData(Context ctx, FormMetadata createBillMeta, CreateBillModel args, BusinessInfo barcodeScanBizInfo, DynamicObjectCollection scanSummaryData, Dictionary<int, Dictionary<string, decimal>> validSumRowMapping, Dictionary<int, Dictionary<string, string>> validSumRowSeriMapping, ref List<Dictionary<string, string>> scanBarCodeInfos);
        /// <summary>
        /// Takes isSave and isAudit as bool flags next to transferTypeOut.
        /// </summary>
        List<Dictionary<string, string>> CreateNewBillBySource(Context ctx, string createBillFormId, string createdBillType, string sourceBillFormId, string sourceBillId, long barcodeRuleId, long scanFid, BusinessInfo barcodeScanBizInfo, DynamicObjectCollection scanSummaryData, Dictionary<int, Dictionary<string, decimal>> validSumRowMapping, Dictionary<int, Dictionary<string, string>> validSumRowSeriMapping, bool transferTypeOut, bool isSave, bool isAudit);
        JObject GetScanRecordByBillNo(Context context, string billNo, string billType);
        /// <summary>
        /// barcodeData goes in as a JArray, while GetScanRecordByBillNo returns a JObject.
        /// </summary>
        void UpdateScanRecord(Context ctx, string reveDelvCheckType, string billId, string billType, JArray barcodeData);
        DynamicObjectCollection GetScanRecordByBarcode(Context context, string barcode);
        void saveFAChangeScanInfo(Context context, List<Dictionary<string, string>> scanInfos, CreateBillModel billModel);
        void MarkScanBarcode(Context context, List<string> barcodes, string operation);
        DynamicObject GetCustmerFunTare(Context ctx, long custmoerId);
    }
}
