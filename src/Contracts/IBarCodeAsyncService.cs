/*
 * Declares the calls behind asynchronous scanning. They store and update queued scan data, which
 * is looked up by id or by an MD5 and guid pair. They also update inventory-check records, turn
 * scan data into bills, and keep per-barcode scan results. Many methods pass a StringBuilder msg
 * and lists such as ScanDataBarcodeList and scanBarCodeInvInfos by ref. A caller can therefore
 * thread the same accumulators through PackData, the GetScanData methods and UpdateDataByBarCode,
 * and with ref the callee may also replace the caller's object.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeAsyncServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeAsyncService
    {
        void CheckCreateBill(Context ctx, CreateBillModel billModel, Newtonsoft.Json.Linq.JObject parentProperties, Newtonsoft.Json.Linq.JArray entryProperties);
        /// <summary>
        /// Stores one queued scan record and returns a long, which the id-based methods below take
        /// as their id.
        /// </summary>
        long SetAsyncScanData(Context ctx, string type, string ctxStr, string xml, string billno, string MD5, string guid, string sourceType);
        /// <summary>
        /// There are two ways to change status: by record id here, or by the MD5 and guid pair in
        /// the next method, which also takes the new bill id, bill number and scan id.
        /// </summary>
        int UpdateAsyncScanDataStatusById(Context ctx, long id, int status);
        int UpdateAsyncScanDataStatus(Context ctx, string MD5, string guid, int status, long newBillId, string billno, string scanId);
        int UpdateInventoryDataConfig(Context ctx, string inventoryId, long configId);
        int UpdateInventoryDataStatus(Context ctx, string inventoryId, string status);
        int UpdateInventoryDataStatusByID(Context ctx, string inventoryId, string status);
        /// <summary>
        /// The parameter is named massage; the same name appears in UpdateAsyncScanDataMsg.
        /// </summary>
        int UpdateInventoryDataMsgByID(Context ctx, string inventoryId, string massage);
        int UpdateAsyncScanDataMsg(Context ctx, string MD5, string guid, string massage);
        int UpdateAsyncScanDatas(Context ctx, long id, string data);
        DynamicObjectCollection GetAsyncScanDatas(Context ctx);
        /// <summary>
        /// Takes ids as object[], unlike the single long id that the other by-id methods take.
        /// </summary>
        DynamicObjectCollection GetAsyncScanDatasById(Context ctx, object[] ids);
        string GetAsyncScanDataStatusById(Context ctx, long id);
        string GetAsyncScanDataById(Context ctx, long id);
        int DeleteAsyncScanDataById(Context ctx, long id);
        DynamicObjectCollection GetAsyncScanBarcode(Context ctx, long id);
        void RunAsync(Context context, List<DynamicObject> DynamicObjects);
        void ReAssemblyData(Context ctx, long id);
        void CheckInventoryData(Context ctx, string billno);
        void CreateBill(Context ctx, DynamicObject scanData);
        /// <summary>
        /// The isExcel and isInventory flags and the ref scanBarCodeInvInfos and msg are passed on,
        /// so inventory information and messages gathered here go back to the caller.
        /// </summary>
        List<DynamicObject> PackData(Context context, JObject parentProperties, JArray entryRows, CreateBillModel billModel, FormMetadata barCodePropItemMeataData, List<Dictionary<string, string>> barFiledMappings, long scanId, long mainOrgId, bool isExcel, bool isInventory, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref System.Text.StringBuilder msg);
        /// <summary>
        /// Takes a plain barcode and a packBarcode together. ht is a ConcurrentDictionary from
        /// string to long passed by ref, so it can be shared with other work running at the same
        /// time.
        /// </summary>
        void GetScanDataByPacking(Context context, CreateBillModel billModel, BarCodeSysParamsModel barcodecreatesysparam, string barcode, string packBarcode, string entryId, JObject billEntry, long scanId, ref List<Dictionary<string, string>> barcodeDics, ref System.Text.StringBuilder msg, ref List<DynamicObject> ScanDataBarcodeList, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref ConcurrentDictionary<string, long> ht);
        bool checkRepeatBarcode(Context context, string barcode, string billNo, bool UpdateInventoryInstantly);
        /// <summary>
        /// This method and GetScanDataEntryNoAnalysis below have the same parameters and differ
        /// only in name. Each fills mergeBarCodeDatas, which GetQtyMergeBarCode and
        /// UpdateDataByBarCode also take.
        /// </summary>
        void GetScanDataEntry(Context context, CreateBillModel billModel, BarCodeSysParamsModel barcodecreatesysparam, FormMetadata barCodePropItemMeataData, List<Dictionary<string, string>> barcodeDics, List<Dictionary<string, string>> barFiledMappings, JObject billEntry, string billNo, long scanId, bool isInventory, ref System.Text.StringBuilder msg, ref List<DynamicObject> ScanDataBarcodeList, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref ConcurrentDictionary<string, Dictionary<string, object>> mergeBarCodeDatas);
        void GetScanDataEntryNoAnalysis(Context context, CreateBillModel billModel, BarCodeSysParamsModel barcodecreatesysparam, FormMetadata barCodePropItemMeataData, List<Dictionary<string, string>> barcodeDics, List<Dictionary<string, string>> barFiledMappings, JObject billEntry, string billNo, long scanId, bool isInventory, ref System.Text.StringBuilder msg, ref List<DynamicObject> ScanDataBarcodeList, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref ConcurrentDictionary<string, Dictionary<string, object>> mergeBarCodeDatas);
        /// <summary>
        /// errorType is passed by ref, so the callee can report an error kind back to the caller
        /// without throwing.
        /// </summary>
        void GetQtyMergeBarCode(Context context, FormMetadata barCodePropItemMeataData, string barcode, DynamicObject barCodeObj, List<Dictionary<string, string>> barFiledMappings, string srcQtyKey, string targetBillName, bool transferTypeOut, bool allowOutQty, Dictionary<string, object> barcodeValueDic, ref ConcurrentDictionary<string, Dictionary<string, object>> MergeBarCodeDatas, ref string errorType, Dictionary<string, string> replaceFields);
        void UpdateDataByBarCode(Context context, CreateBillModel billModel, BarCodeSysParamsModel barcodecreatesysparam, FormMetadata barCodePropItemMeataData, Dictionary<string, object> mergeBarCodeData, DynamicObject doBillInfo, object bv, JObject billEntry, DynamicObject targetEntryCopy, List<Dictionary<string, string>> barFiledMappings, bool isExcel, string billNo, long lCustID, long lSupplyID, long scanId, ref Dictionary<string, List<Dictionary<string, string>>> lstComKey, ref DynamicObjectCollection docTarget, ref Dictionary<string, DynamicObject> scanEntryComKeys, ref System.Text.StringBuilder msg, ref List<DynamicObject> ScanDataBarcodeList, ref List<Dictionary<string, string>> scanBarCodeInvInfos);
        /// <summary>
        /// Returns the packed entry and also returns the quantity field names and the item and
        /// stock ids through out parameters. barqty and errorType are passed by ref and may be
        /// changed.
        /// </summary>
        DynamicObject packDataEntry(Context context, CreateBillModel billModel, FormMetadata barCodePropItemMeataData, JObject billEntry, Dictionary<string, object> mergeBarCodeData, DynamicObjectCollection docTarget, object bv, DynamicObject targetEntryCopy, List<Dictionary<string, string>> barFiledMappings, bool isExcel, BarCodeSysParamsModel barcodecreatesysparam, ref string barqty, out List<string> qtyFieldstrs, out long lItemID, out long lStockID, ref string errorType);
        /// <summary>
        /// Returns a dictionary keyed by a string. GetComKeyBylstKey below takes one scan entry and
        /// the same kind of key list and returns a single string.
        /// </summary>
        Dictionary<string, List<Dictionary<string, string>>> GetComKeyBylstKeys(Context context, DynamicObjectCollection scanEntrys, List<string> lstKey, DynamicObject scanHead, CreateBillModel billModel);
        string GetComKeyBylstKey(DynamicObject scanEntry, List<string> lstKey, List<Field> FieldInfo, DynamicObject scanHead);
        /// <summary>
        /// Batch form of GetScanDataBarcode. It returns nothing and adds its results to the ref
        /// ScanDataBarcodeList instead.
        /// </summary>
        void GetScanDataBarcodeBatch(Context ctx, long scanId, bool isInventory, int analyticStatus, string errorType, JObject scanResult, Dictionary<string, object> mergeBarCodeData, ref System.Text.StringBuilder msg, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref List<DynamicObject> ScanDataBarcodeList, string errorMessage);
        DynamicObject GetScanDataBarcode(Context ctx, long scanId, bool isInventory, int analyticStatus, string errorType, string errorMsg, string forbidStatus, string barcodeInvStatus, DynamicObject barCodeResult, JObject scanResult, string Barcode, string PackageBarCode, string entryId, string barqty, ref List<Dictionary<string, string>> scanBarCodeInvInfos, FormMetadata meta);
        /// <summary>
        /// Takes the scan id and the list of barcode rows, such as those gathered in
        /// ScanDataBarcodeList.
        /// </summary>
        void SetAsyncScanBarcode(Context ctx, long scanId, List<DynamicObject> scanBarCodeList);
    }
}
