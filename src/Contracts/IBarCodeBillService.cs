/*
 * Declares the main bill-handling calls for barcode scanning. They cover session bill caches and
 * repeat checks, loading scan configuration and source-bill data, push and draft bill creation,
 * save-and-audit and bill updates, and scan tasks with their entries. They also cover inventory
 * and reserve filters, report import and attachments. Many methods take a CreateBillModel argsObj
 * and an untyped bv object, so one model can pass through the packing and update steps.
 * SaveAndAuditOperate takes a dictionary of bills mapped to their rows, which is the argument
 * example/Program.cs reads back.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeBillServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeBillService
    {
        /// <summary>
        /// Session bill information is stored per scanConfigId and read back by that same id.
        /// </summary>
        SessionBillInfos GetThisSessionBarCodeBillInfos(Context context, long scanConfigId);
        void SetThisSessionBarCodeBillInfos(Context context, long scanConfigId, SessionBillInfos billInfo);
        /// <summary>
        /// Adds an isPartialUpdate flag to the setter above.
        /// </summary>
        void SetThisSessionBarCodeBillInfos(Context context, long scanConfigId, SessionBillInfos billInfo, bool isPartialUpdate);
        /// <summary>
        /// Takes an MD5 and a GUID and returns a string; ClearRepeat below takes only the context.
        /// </summary>
        string CheckRepeat(Context context, string MD5, string GUID);
        void ClearRepeat(Context context);
        CreateBillModel InitCreateBillArgs(Context context, long defaultSolutionId);
        /// <summary>
        /// Adds srcFormId to the overload above.
        /// </summary>
        CreateBillModel InitCreateBillArgs(Context context, long defaultSolutionId, string srcFormId);
        /// <summary>
        /// Returns the entry and also returns the form metadata and the material field key through
        /// out parameters.
        /// </summary>
        Entity GetBillEntryInfo(Context context, string billType, out FormMetadata formMeataData, out string materialFieldKey);
        BarCodeScanConfigModel GetScanConfig(Context context, long defaultSolutionId);
        bool CheckSourceEntry(Context context, FormMetadata sourceFormMeta, Dictionary<string, string> sourceBarFieldMapping, DynamicObject srcEntry, Dictionary<string, string> entryFilters);
        /// <summary>
        /// Entry filters are a string-to-string dictionary. The next overload adds srcFormId.
        /// </summary>
        BarCodeBillInfos GetBillInfoBySourceBillNo(Context context, long defaultSolutionId, string billNo, Dictionary<string, string> entryFilters);
        BarCodeBillInfos GetBillInfoBySourceBillNo(Context context, long defaultSolutionId, string billNo, Dictionary<string, string> entryFilters, string srcFormId);
        JArray GetBillInfoBySourceBillType(Context context, string billType);
        /// <summary>
        /// This group of overloads takes one bill or a list of bills. The generic forms let the
        /// caller pick the result type T. T must derive from BarCodeBillInfos and have a
        /// parameterless constructor, so the implementation can create it.
        /// </summary>
        BarCodeBillInfos GetBillInfoByData(Context context, BarCodeScanConfigModel configModel, string billType, DynamicObject doBillInfo, Dictionary<string, string> srcEntryIdSeq, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic);
        BarCodeBillInfos GetBillInfoByData(Context context, BarCodeScanConfigModel configModel, string billType, List<DynamicObject> doBillInfos, Dictionary<string, string> srcEntryIdSeq, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic);
        BarCodeBillInfos GetBillInfoByData<T>(Context context, BarCodeScanConfigModel configModel, string billType, List<DynamicObject> doBillInfos, Dictionary<string, string> srcEntryIdSeq, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic) where T : BarCodeBillInfos, new();
        /// <summary>
        /// Adds srcBillIdToBillNo, a map from source bill id to bill number.
        /// </summary>
        BarCodeBillInfos GetBillInfoByData<T>(Context context, BarCodeScanConfigModel configModel, string billType, List<DynamicObject> doBillInfos, Dictionary<string, string> srcEntryIdSeq, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic, Dictionary<string, string> srcBillIdToBillNo) where T : BarCodeBillInfos, new();
        DynamicObject GetBillDataByNo(Context context, string billNo, string billType, long defaultSolutionId);
        /// <summary>
        /// Takes a ready BarCodeScanConfigModel, while the overload above takes a solution id. The
        /// plural version below takes a list of bill numbers.
        /// </summary>
        DynamicObject GetBillDataByNo(Context context, string billNo, string billType, BarCodeScanConfigModel configModel);
        List<DynamicObject> GetBillDataByNos(Context context, List<string> billNos, string billType, BarCodeScanConfigModel configModel);
        FAChangeBillInfos GetFAChangeData(Context context, long defaultSolutionId, long ownerOrgId, string cardNumber);
        Dictionary<string, string> GetStockPlaceKeys(Context context, long lStockID);
        string GetFlexValuesByObj(Context context, DynamicObject flexObj, Dictionary<string, string> FlexValues);
        Dictionary<string, string> GetBarFieldMappingByField(Context context, long barcodeRuleId, string targetBillName);
        Dictionary<string, string> GetBarFieldMappingByScanConfig(Context context, DynamicObject scanConfigObj);
        ServiceOutArgs CheckAuthByCode(Context context, long defaultSolutionId, string authCode);
        /// <summary>
        /// srcList maps a string to a list of strings. srcFieldValuesDic has the same shape used by
        /// GetBillInfoByData. ignoreLotPicking is a bool flag.
        /// </summary>
        DynamicObject[] CreatePushDraftBill(Context context, string targetBillType, Dictionary<string, List<string>> srcList, string sourceBillFormId, string createBillFormId, string srcEntryKey, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic, bool ignoreLotPicking);
        string GetBillTypesByScanConfig(Context context, string scanConfigId, string srcBillType);
        String GetBillTypesByBillName(Context context, String billName);
        String GetSourceBillTypes(Context context, String billid, String billformId);
        /// <summary>
        /// Returns nothing and works on billEntry, bv and argsObj. The rowCount and the bill and
        /// entry ids identify the row being packed.
        /// </summary>
        void PackBarCodeInfo(Context context, JObject billEntry, object bv, CreateBillModel argsObj, List<Field> MainFieldInfo, Dictionary<Field, string> BarCodeMainEntryMap, int rowCount, string billid, string billentryid, Dictionary<string, string> mainBaseDataId, Dictionary<string, string> rewirteBarcodeMain);
        void PackSrcList(Context context, string sourceBillId, string billentryid, string billsubentryid, CreateBillModel argsObj);
        void PackDataEntry(Context context, object bv, JObject billEntry, DynamicObject entryObj, int rowCount, CreateBillModel argsObj, bool isTask, List<Field> MainFieldInfo, Dictionary<string, string> mainBaseDataId, bool isBillHead);
        void packData(Context context, JObject parentProperties, JArray entryProperties, CreateBillModel argsObj, bool isTask);
        /// <summary>
        /// Each key is a bill DynamicObject and its value is the list of rows for that bill. The
        /// result is a list of string dictionaries.
        /// </summary>
        List<Dictionary<string, string>> SaveAndAuditOperate(Context context, CreateBillModel argsObj, Dictionary<DynamicObject, List<Dictionary<string, string>>> newBillDatas);
        Dictionary<string, bool> GetMatchItem(FormMetadata createBillFormMetaData, DynamicObject dys);
        List<Dictionary<string, string>> CreatePushBill(Context context, CreateBillModel argsObj);
        /// <summary>
        /// One overload takes a bill id string and the other a loaded DynamicObject. Both return
        /// the updated bill and the scanned barcode info through out.
        /// </summary>
        DynamicObject UpdateBillInfo(Context context, string billID, CreateBillModel argsObj, out List<Dictionary<string, string>> thisScanBarCodeInfos);
        DynamicObject UpdateBillInfo(Context context, DynamicObject dyObject, CreateBillModel argsObj, out List<Dictionary<string, string>> thisScanBarCodeInfos);
        void backWirte(Context context, string billID, string formId, JArray scanEntrys);
        JObject GetScanTaskToJson(Context context, DynamicObject obj, List<Field> FieldInfo);
        /// <summary>
        /// Takes bill numbers and an isCombined flag and returns the task as a string.
        /// </summary>
        string createTask(Context context, long scanId, string[] billNos, bool isCombined);
        void createTaskEntities(Context context, object bv, CreateBillModel createBillModel, string[] billNos);
        void packTaskEntry(Context context, object bv, CreateBillModel createBillModel, List<Field> FieldInfo, Dictionary<long, string> srcBillnos, Dictionary<long, DynamicObject> srcBills, DynamicObject doBillInfo, DynamicObject entity, long mainOrgId);
        void packSumEntry(Context context, object bv);
        void MutilTaskEntry(Context context, CreateBillModel billArgObj, DynamicObject dys, JArray allitems);
        JArray PackTaskMutilSubmitData(Context context, string billNo);
        Dictionary<string, List<string>> GetSrcEntryIds(Context context, string sourceBillFormId, string[] sourceBillIds, string srcEntryKey);
        /// <summary>
        /// These three create form objects and return them as Object. The edit form needs
        /// newBillId, and the new form takes DefaultBillTypeId, isHavingSource and isPush.
        /// </summary>
        Object CreateListFormObject(Context context, string targetBillFormId, FormMetadata targetBillFormMetaData, Form targetForm);
        Object CreateEditFormObject(Context context, long newBillId, string targetBillFormId, FormMetadata targetBillFormMetaData, Form targetForm);
        Object CreateNewFormObject(Context context, string targetBillFormId, FormMetadata targetBillFormMetaData, Form targetForm, string DefaultBillTypeId, bool isHavingSource, bool isPush);
        /// <summary>
        /// The GetBarcodeFilter overloads and GetFiledFilter append to invFilter, a StringBuilder
        /// passed by ref.
        /// </summary>
        void GetBarcodeFilter(BarcodeExplainArgs barcodeExplainArgs, BarCodeScanConfigModel scanConfigModel, QueryInventoryArgs queryInventoryArgs, ref StringBuilder invFilter);
        void GetBarcodeFilter(Context context, DynamicObject barcodeobj, BarCodeScanConfigModel scanConfigModel, QueryInventoryArgs queryInventoryArgs, ref StringBuilder invFilter);
        void GetBarcodeFilter(Context context, DynamicObject barcodeobj, List<string> queryFields, QueryInventoryArgs queryInventoryArgs, ref StringBuilder invFilter);
        void GetFiledFilter(Context context, JObject infoObj, BarCodeScanConfigModel scanConfigModel, QueryInventoryArgs queryInventoryArgs, ref StringBuilder invFilter);
        /// <summary>
        /// fieldjson is passed by ref. showname is a bool flag.
        /// </summary>
        void LoopPackInventoryFiled(Context context, DynamicObject InventoryObj, string billFiledstr, QueryInventoryArgs queryInventoryArgs, bool showname, ref JObject fieldjson);
        /// <summary>
        /// The same MaterielID query returns a dictionary of decimals here and a JArray in the next
        /// method.
        /// </summary>
        Dictionary<string, decimal> GetReserveNumDicByMaterielID(Context context, string MaterielID);
        JArray GetReserveNumByMaterielID(Context context, string MaterielID);
        JArray GetSrcBillDataToJson(Context context, BarCodeScanConfigModel scanConfig, DynamicObject[] srcBillDataDyc, FormMetadata srcBillMeta);
        /// <summary>
        /// Single and batch report import both take ReportBillImportArgs and return a JObject.
        /// </summary>
        JObject InReportData(Context context, ReportBillImportArgs importArgs);
        JObject InBatchReportData(Context context, ReportBillImportArgs importArgs);
        /// <summary>
        /// The row is identified by rowIndex and oldRowIndex. isNewRow and isAddUp are bool flags.
        /// </summary>
        void UpdateBillEntryInfo(Context context, CreateBillModel argsObj, Dictionary<string, object> viewDict, object bv, DynamicObject rowObj, List<Dictionary<string, string>> thisScanBarCodeInfos, long newBillId, int rowIndex, bool isNewRow, string oldRowIndex, bool isAddUp);
        JArray GetAttachmentList(Context context, string billNo, string billType);
        Dictionary<string, string> GetDataByStockCount(Context context, JObject info, long scanConfigId);
        void BillVerifier(Context context, BillVerifierImportArgs args);
        List<AssistAllocateModel> GetAssistAllocateByUser(Context context);
        void packFAChangeData(Context context, JObject parentProperties, JArray entryProperties, JArray objectEntryProperties, CreateBillModel argsObj);
        /// <summary>
        /// Returns a String for a scanConfigId and billId. CheckSerialStockStatus below returns a
        /// Boolean.
        /// </summary>
        String CheckAuditBill(Context context, long scanConfigId, string billId);
        Boolean CheckSerialStockStatus(Context context, CheckSerivalArgs checkArgs);
    }
}
