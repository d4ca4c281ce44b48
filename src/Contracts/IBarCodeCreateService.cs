/*
 * Declares barcode creation calls: creating barcodes by rule for extended data entities,
 * print-ready creation, and moving barcodes to other barcodes. It also covers flow numbers under a
 * main barcode, splitting, main-file updates, packaging auto-build and barcode reuse.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeCreateServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeCreateService
    {
        /// <summary>
        /// BarCodeCreateByRule has four overloads. They take either business info with a rule id, a
        /// rule id alone, the full weighted form with formId, barcodeDic and isWeight, or a
        /// BarCodeCreateArgs object.
        /// </summary>
        BarCodeCreateResult BarCodeCreateByRule(Context ctx, BusinessInfo billInfo, long sRuleId, ExtendedDataEntity[] barCodeDataEntity);
        BarCodeCreateResult BarCodeCreateByRule(Context ctx, long sRuleId, ExtendedDataEntity[] barCodeDataEntity);
        /// <summary>
        /// These two return the created entities, not a BarCodeCreateResult. One takes a formId and
        /// rule id, the other a BarCodeCreateArgs.
        /// </summary>
        ExtendedDataEntity[] BarCodeCreatePrintByRule(Context ctx, string formId, long sRuleId, List<DynamicObject> dynamicObjects);
        ExtendedDataEntity[] BarCodeCreatePrintByRule(Context context, BarCodeCreateArgs barCodeCreateArgs, List<DynamicObject> dynamicObjects);
        /// <summary>
        /// transferPack is a bool flag. The list version below takes TransferInfo items instead.
        /// </summary>
        void TransferBarCode(Context context, string sourceBarCode, string transferBarCode, bool transferPack);
        void TransferBarCodeList(Context context, List<TransferBarCodeImportArgs.TransferInfo> transferBarcodes);
        BarCodeCreateResult BarCodeCreateByRule(Context ctx, BusinessInfo billInfo, long sRuleId, ExtendedDataEntity[] barCodeDataEntity, string formId, Dictionary<string, decimal> barcodeDic, bool isWeight);
        BarCodeCreateResult BarCodeCreateByRule(Context ctx, BarCodeCreateArgs barCodeCreateArgs, ExtendedDataEntity[] barCodeDataEntity);
        /// <summary>
        /// Get, Acc and Update take the same main barcode and an int flow number. Get reads the
        /// value, and the other two take lowNo.
        /// </summary>
        int GetMainBarCodeMaxFlow(Context ctx, string mainBarCode);
        string GetBarcodeTypeByCode(Context context, string barcode);
        void AccMainBarCodeMaxFlow(Context ctx, string mainBarCode, int lowNo);
        void UpdateMainBarCodeMaxFlow(Context ctx, string mainBarCode, int lowNo);
        /// <summary>
        /// Returns the split barcodes as strings. BarCodeSplitCreate below takes quantities per
        /// barcode and returns long ids.
        /// </summary>
        List<string> BarCodeSplit(Context ctx, string barcode, int splitCount);
        /// <summary>
        /// The two bool? flags are nullable, so a caller can pass null as well as true or false.
        /// </summary>
        List<long> BarCodeSplitCreate(Context ctx, string mainBarCode, Dictionary<string, decimal> splitBarCodeDic, bool? bControlNum, bool? bSplitNumberConver);
        void UpdateBarcodeMain(Context ctx, BusinessInfo billInfo, ExtendedDataEntity entity, long ruleId, List<string> codeNumbers, Dictionary<string, decimal> qtyDic);
        void BatchPackAutoBuildBarCode(Context context, List<PackAutoBuildImportArgs.BarCodeBuildInfo> barCodeBuildInfos, List<long> ruleids, PackAutoBuildImportArgs importArgs);
        void BatchBarCodeReUse(Context context, BarcodeImportArgs importArgs);
    }
}
