/*
 * Declares the boxing operations, reached through
 * ServiceFactory.GetService<IBarCodePackingService>(ctx), which runs the registered creator on
 * each call. Several members are overload sets that differ mainly in extra ref parameters. An
 * implementation may assign a ref argument, so the caller must pass a variable that is already
 * assigned, even if only to null, and read it back after the call.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodePackingServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodePackingService
    {
        /// <summary>
        /// The caller's barcode variable may hold a different string after the call, because it is
        /// passed by ref.
        /// </summary>
        void boxUpExexute(Context context, BarcodeImportArgs argsObj, ref string barcode);
        /// <summary>
        /// Differs from the overload above by taking two ref strings instead of one. Both must be
        /// assigned before the call.
        /// </summary>
        void boxUpExexute(Context context, BarcodeImportArgs argsObj, ref string files, ref string barcodes);
        void MultilevelBoxUp(Context context, BarcodeImportArgs argsObj);
        void BoxUpScanConfig(Context context, BarcodeImportArgs argsObj);
        string CreateBoxBarCode(Context context, string ruleID, string billNumber);
        /// <summary>
        /// Five overloads. One takes a single BarCodeBoxUpArgs and the rest take a list. The list
        /// forms add a ref List&lt;DataTable&gt;, a ref List&lt;string&gt;, or both, and all are
        /// told apart by parameter types alone.
        /// </summary>
        StringBuilder GetPackInfoSQL(Context context, BarCodeBoxUpArgs boxUpArgs);
        StringBuilder GetPackInfoSQL(Context context, List<BarCodeBoxUpArgs> boxUpArgs, ref List<DataTable> dts);
        StringBuilder GetPackInfoSQL(Context context, List<BarCodeBoxUpArgs> boxUpArgs);
        StringBuilder GetPackInfoSQL(Context context, List<BarCodeBoxUpArgs> boxUpArgs, ref List<string> packagingIds);
        StringBuilder GetPackInfoSQL(Context ctx, List<BarCodeBoxUpArgs> boxUpArgsList, ref List<string> packagingIds, ref List<DataTable> dts);
        /// <summary>
        /// The second overload adds only ref List&lt;DataTable&gt; dts, placed before the outgoing
        /// package list. Otherwise its parameters match this one.
        /// </summary>
        StringBuilder GetTransferBoxSql(Context ctx, string InPackageBarocde, string isWholeBox, List<string> outPackagelist, Dictionary<string, List<Dictionary<string, string>>> outPackageDic);
        StringBuilder GetTransferBoxSql(Context ctx, string InPackageBarocde, string isWholeBox, ref List<DataTable> dts, List<string> outPackagelist, Dictionary<string, List<Dictionary<string, string>>> outPackageDic);
        StringBuilder GetUnBoxingSql(Context ctx, Dictionary<string, List<Dictionary<string, string>>> PackageDic);
        JObject GetPreinstalledBoxInfo(Context ctx, string billNo);
        bool UpdateUpPackage(Context ctx, string[] tableName);
        /// <summary>
        /// Returns a Dictionary&lt;Field, Field&gt; of the shape that GetExtentFieldValue takes as
        /// packageToBarcodeMainFields. Both members take an int type.
        /// </summary>
        Dictionary<Field, Field> GetPackagingEntryField(Context ctx, int type);
        List<string> GetExtentFieldValue(Context ctx, Dictionary<Field, Field> packageToBarcodeMainFields, DynamicObject dataObj, int type);
        /// <summary>
        /// allPackCode is a ref list, so the caller may get a different list instance back, not
        /// only changed contents.
        /// </summary>
        void UpdatePackBarcodeMain(Kingdee.BOS.Context context, List<string> packCodes, ref List<string> allPackCode);
        /// <summary>
        /// The Invoke members and ReassemblingPackingData all return ServiceOutArgs and take
        /// BarcodeImportArgs. The exception is InvokeMenuAdjustOfPDA, which takes
        /// ServiceImportArgs.
        /// </summary>
        ServiceOutArgs InvokeRePackAndPrintOfPda(Context context, BarcodeImportArgs argsObj);
        ServiceOutArgs InvokeUnBoxing(Context context, BarcodeImportArgs argsObj);
        ServiceOutArgs InvokeTransferBox(Context context, BarcodeImportArgs argsObj);
        ServiceOutArgs InvokeBoxUp(Context context, BarcodeImportArgs argsObj);
        ServiceOutArgs InvokeMenuAdjustOfPDA(Context context, ServiceImportArgs argsObj);
        bool IsExistPackageSomeCloumns(Context ctx);
        bool IsExistPackageSomeCloumnsOfWeightPrint(Context ctx);
        BoxupAddInfos GetAddPackageSomeCloumnsInfos(Context ctx, string billNo, string srcFormid, string packBarcode);
        ServiceOutArgs ReassemblingPackingData(Context context, BarcodeImportArgs importArgs);
    }
}
