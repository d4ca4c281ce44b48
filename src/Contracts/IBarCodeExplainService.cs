/*
 * Declares barcode explanation calls. Most take a BarcodeExplainArgs instead of a Context, and
 * return JArray results or DynamicObjects, single or batch. They also cover packaging and
 * child-barcode lookups, barcode type checks, scan and FIFO controls, barcode record updates and
 * return-barcode handling. Warning text comes back through ref strings, not through the return
 * value.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeExplainServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeExplainService
    {
        JArray PackingBarcodeExplain(BarcodeExplainArgs explainArgs);
        JArray PackingBarcodeExplainScanConfig(BarcodeExplainArgs explainArgs);
        /// <summary>
        /// Batch form that takes a list of barcodes. Its replaceFields is keyed one level deeper
        /// than in the single-barcode overloads below.
        /// </summary>
        JArray BarCodeBatchExplain(BarcodeExplainArgs explainArgs, List<string> barcodes, ref string warnmsg, Dictionary<string, Dictionary<string, string>> replaceFields);
        /// <summary>
        /// The two single-barcode overloads differ only in whether an already-loaded result object
        /// is passed.
        /// </summary>
        JArray BarCodeExplain(BarcodeExplainArgs explainArgs, DynamicObject result, ref string warnmsg, Dictionary<string, string> replaceFields);
        JArray BarCodeExplain(BarcodeExplainArgs explainArgs, ref string warnmsg, Dictionary<string, string> replaceFields);
        void CheckScanRepeat(Context context, BarCodeScanConfigModel scanConfigModel, string barcode);
        /// <summary>
        /// Returns the explained object and also sends back the matched rule id through ref
        /// barCodeRuleID. ExplainAnalysisBarCode has the same shape.
        /// </summary>
        DynamicObject ExplainBarCode_New(BarcodeExplainArgs explainArgs, ref long barCodeRuleID);
        List<DynamicObject> ExplainBatchBarCode(BarcodeExplainArgs explainArgs);
        DynamicObject ExplainAnalysisBarCode(BarcodeExplainArgs explainArgs, ref long barCodeRuleID);
        /// <summary>
        /// Returns nothing and reports back through ref parameters: explainArgs, ruleEnum and msg.
        /// </summary>
        void DyExplain(string bkBarcode, DynamicObject doResult, FormMetadata mainFileFormMeataData, ref BarcodeExplainArgs explainArgs, ref BarCodeExplainTypeEnum ruleEnum, ref string msg);
        /// <summary>
        /// materialModel and warnmsg are passed by ref. ispackage switches to package handling.
        /// </summary>
        JArray PackExplainField(BarcodeExplainArgs explainArgs, DynamicObject result, BarCodeScanConfigModel scanConfigModel, BarCodeSysParamsModel barcodeSysParam, ref MaterialModel materialModel, ref string warnmsg, bool ispackage, Dictionary<string, string> replaceFields);
        JArray GetChildBarCode(BarcodeExplainArgs explainArgs, ref string warnmsg);
        /// <summary>
        /// Returns the child ids as longs for a box barcode. GetChildBarCode above returns a
        /// JArray.
        /// </summary>
        List<long> GetChildBarCodeByBoxBarcode(Context context, string BoxBarcode);
        JObject GetMaterialMsgByBarcode(Context context, string Barcode, string type);
        JObject GetBoxProductMsgDetails(Context context, string Barcode, string type);
        /// <summary>
        /// Related lookups return a bool for packaging, a BarCodeTypeEnum for the barcode type and
        /// an int packaging id.
        /// </summary>
        bool BarCodeIsPacking(Context context, string barcode);
        BarCodeTypeEnum GetBarcodeType(Context context, string barcode);
        int GetPackagingId(Context context, string barcode);
        void GetMaterialProtery(Context context, string materialId, BarCodeScanConfigModel ScanConfigModel, ref MaterialModel materialModel);
        JArray GetBarCode2Json(BarcodeExplainArgs explainArgs);
        BarCodeRuleModel GetBarCodeRuleData(Context context, DynamicObject obj, List<Field> FieldInfo, List<string> billids);
        void CtrlFILO(BarCodeScanConfigModel scanConfigModel, BarcodeExplainArgs explainArgs, DynamicObject mainObj, bool ispackage);
        /// <summary>
        /// FIFOCtrlMsg is passed by ref to carry the FIFO control message back.
        /// </summary>
        void FillByFIFOCtrl(BarCodeSysParamsModel barcodeSysParam, BarcodeExplainArgs explainArgs, DynamicObject result, ref string FIFOCtrlMsg);
        void SameCodeRepeatIO(BarCodeSysParamsModel barcodeSysParam, BarcodeExplainArgs explainArgs, BarCodeScanConfigModel scanConfigModel, DynamicObject mainObj);
        /// <summary>
        /// isAutoDevanning, warnmsg and ChildFieldArray are all passed by ref, so this control step
        /// can change each of them for the caller.
        /// </summary>
        void BarCodeScanCtrl(BarcodeExplainArgs explainArgs, BarCodeSysParamsModel barcodecreatesysparam, ref bool isAutoDevanning, ref string warnmsg, ref JArray ChildFieldArray);
        void UpdateBarcodeRecord(Context context, CreateBillInfo info, string type);
        /// <summary>
        /// Takes barcodes as one string, not as a list.
        /// </summary>
        void DeleteBarcodeRecord(Context context, string barcodes);
        void BarScanReset(Context context, BarScanResetArg args);
        Dictionary<string, string> GetAuxPrefixs(Context ctx);
        JArray ReturnBarCodeExplain(BarcodeExplainArgs explainArgs);
        JArray SplitBarCodeExplain(BarcodeExplainArgs explainArgs);
        /// <summary>
        /// Takes the return barcode information as a JArray.
        /// </summary>
        void UpdateReturnBarcode(Context context, JArray info);
        void PreScanVerificationWorkflow(BarcodeExplainArgs explainArgs, BarCodeScanConfigModel model);
    }
}
