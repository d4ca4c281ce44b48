/*
 * Exposes the barcode packing operations as static calls that need only a Context and their own
 * arguments. Every method follows the same pattern: it asks ServiceFactory for an
 * IBarCodePackingService bound to the given context, forwards its arguments unchanged to the
 * service method of the same name, and closes the service in a finally block. The class holds no
 * fields, so it keeps no state between calls and imposes no order on them. Return values, ref
 * outputs and exceptions all come straight from the service; an exception reaches the caller only
 * after the service has been closed.
 */
using System.Collections.Generic;
using System.Text;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using System.Data;
using Newtonsoft.Json.Linq;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// 条码箱子助手
    /// </summary>
    public class BarCodePackingServiceHelper
    {
        /// <summary>
        /// 外箱装箱验证-服务器端
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        /// <param name="barcode"></param>
        public static void boxUpExexute(Context context, BarcodeImportArgs argsObj, ref string barcode)
        {
            // The service is obtained before the try, so if GetService itself throws there is no
            // instance and CloseService is never reached. Once an instance exists, the finally
            // closes it on both a normal return and an exception.
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // barcode is passed by ref, so whatever the service assigns to it replaces the
                // caller's variable. The helper neither reads nor checks the value.
                service.boxUpExexute(context, argsObj, ref barcode);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 多张不同源单箱码的外箱装箱验证-服务器端
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        /// <param name="files"></param>
        /// <param name="barcodes"></param>
        public static void boxUpExexute(Context context, BarcodeImportArgs argsObj, ref string files, ref string barcodes)
        {
            // This overload takes two ref strings. The compiler picks it when the caller passes
            // both files and barcodes with ref.
            IBarCodePackingService service = ServiceFactory.GetService
                <IBarCodePackingService>(context);
            try
            {
                // ref passes the caller's own storage, so both files and barcodes are written
                // through to the caller's variables. Values assigned before an exception stay in
                // those variables.
                service.boxUpExexute(context, argsObj, ref files, ref barcodes);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 多级装箱
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        public static void MultilevelBoxUp(Context context, BarcodeImportArgs argsObj)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // Nothing is returned. The caller learns of a failure only through an exception,
                // and the service is closed before that exception leaves this method.
                service.MultilevelBoxUp(context, argsObj);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 装箱扫描配置 2022-05-07  
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        public static void BoxUpScanConfig(Context context, BarcodeImportArgs argsObj)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // This is the same void pattern as MultilevelBoxUp. argsObj is the only input, and
                // the helper adds nothing to it.
                service.BoxUpScanConfig(context, argsObj);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns a box barcode string. ruleID defaults to null and billNumber to an empty string,
        /// and both defaults are forwarded as they are, so the service decides what an omitted
        /// value means.
        /// </summary>
        public static string CreateBoxBarCode(Context context, string ruleID = null, string billNumber = "")
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // The return expression is evaluated before the finally runs. The code string is
                // therefore obtained first, and the service is closed afterwards while that string
                // is still returned.
                return service.CreateBoxBarCode(context, ruleID,billNumber);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取包装BOM单的SQL
        /// </summary>
        /// <param name="context"></param>
        /// <param name="boxUpArgs"></param>
        /// <returns></returns>
        public static StringBuilder GetPackInfoSQL(Context context, BarCodeBoxUpArgs boxUpArgs)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // This single-argument form takes one BarCodeBoxUpArgs and returns the SQL text as
                // a StringBuilder. The caller can append to it or turn it into a string.
                return service.GetPackInfoSQL(context, boxUpArgs);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取包装BOM单的SQL  多张单合并以后生成1张包装单
        /// </summary>
        /// <param name="boxUpArgs"></param>
        /// <returns></returns>
        public static StringBuilder GetPackInfoSQL(Context context, List<BarCodeBoxUpArgs> boxUpArgs,ref List<DataTable>  dts)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // dts is a ref list of DataTable. The service can fill it or replace it, and after
                // the call the caller sees the result in its own variable.
                return service.GetPackInfoSQL(context, boxUpArgs, ref dts);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取包装BOM单的SQL  多张单合并以后生成多张张包装单
        /// </summary>
        /// <param name="boxUpArgs"></param>
        /// <returns></returns>
        public static StringBuilder GetPackInfoSQL(Context context, List<BarCodeBoxUpArgs> boxUpArgs)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // With no ref argument in the call, this overload is chosen. It differs from the
                // ref dts overload only in that no DataTables come back.
                return service.GetPackInfoSQL(context, boxUpArgs);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取包装BOM单的SQL  多张单合并以后生成多张张包装单
        /// </summary>
        /// <param name="boxUpArgs"></param>
        /// <returns></returns>
        public static StringBuilder GetPackInfoSQL(Context context, List<BarCodeBoxUpArgs> boxUpArgs, ref List<string> packagingIds)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // packagingIds is a List<string>, while the other single-ref overload takes a
                // List<DataTable>. The compiler tells the two apart by the element type of the ref
                // list.
                return service.GetPackInfoSQL(context, boxUpArgs, ref packagingIds);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This overload combines both outputs. packagingIds and dts are both ref, so one service
        /// call returns the SQL and hands back both lists.
        /// </summary>
        public static StringBuilder GetPackInfoSQL(Context ctx, List<BarCodeBoxUpArgs> boxUpArgsList, ref List<string> packagingIds, ref List<DataTable> dts)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // The parameters here are named ctx and boxUpArgsList, but they are forwarded in
                // the same order as in the other GetPackInfoSQL overloads.
                return service.GetPackInfoSQL(ctx, boxUpArgsList, ref packagingIds, ref dts);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取移箱SQL
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="InPackageBarocde">附单箱</param>
        /// <param name="isWholeBox">是否整箱移动</param>
        /// <param name="outPackagelist">子箱数组</param>
        /// <param name="outPackageDic">子箱码-扫描的条码数据</param>
        /// <returns>返回一个UPDATE语句</returns>
        public static StringBuilder GetTransferBoxSql(Context ctx, string InPackageBarocde, string isWholeBox, List<string> outPackagelist = null, Dictionary<string, List<Dictionary<string, string>>> outPackageDic = null)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // isWholeBox is a string, not a bool, and is passed through unparsed.
                // outPackagelist and outPackageDic default to null, and when the caller omits them
                // they reach the service as null, because the helper does no null check.
                return service.GetTransferBoxSql(ctx, InPackageBarocde, isWholeBox, outPackagelist, outPackageDic);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取移箱SQL  
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="InPackageBarocde"></param>
        /// <param name="isWholeBox"></param>
        /// <param name="dts"></param>
        /// <param name="outPackagelist">子箱数组</param>
        /// <param name="outPackageDic">子箱码-扫描的条码数据</param>
        /// <returns></returns>
        public static StringBuilder GetTransferBoxSql(Context ctx, string InPackageBarocde, string isWholeBox, ref List<DataTable> dts, List<string> outPackagelist = null, Dictionary<string, List<Dictionary<string, string>>> outPackageDic = null)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            // In this overload the required ref dts sits before outPackagelist and outPackageDic,
            // because C# requires optional parameters to come last.
            try
            {
                // The caller gets back in dts whatever DataTables the service sets, together with
                // the UPDATE SQL in the returned StringBuilder.
                return service.GetTransferBoxSql(ctx, InPackageBarocde, isWholeBox, ref dts, outPackagelist, outPackageDic);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 功能说明： 获取解箱SQL
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="PackageDic"></param>
        /// <returns></returns>
        public static StringBuilder GetUnBoxingSql(Context ctx, Dictionary<string, List<Dictionary<string, string>>> PackageDic)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // PackageDic has the same nested type as outPackageDic in GetTransferBoxSql: a
                // string key mapped to a list of string-to-string dictionaries. The whole
                // structure is passed without any check for null or emptiness.
                return service.GetUnBoxingSql(ctx, PackageDic);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生码单ID获取装箱信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billNo"></param>
        /// <returns></returns>
        public static JObject GetPreinstalledBoxInfo(Context ctx, string billNo)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // The JObject for billNo is built by the service. The helper does not inspect it,
                // so a null or empty result reaches the caller unchanged.
                return service.GetPreinstalledBoxInfo(ctx, billNo);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes an array of table names and returns the bool the service reports.
        /// </summary>
        public static bool UpdateUpPackage(Context ctx, string[] tableName)
        { // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // tableName is forwarded as one array reference. The helper does not check it for
                // null or for zero length.
                return service.UpdateUpPackage(ctx, tableName);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成箱码对应条码的对应字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static Dictionary<Field, Field> GetPackagingEntryField(Context ctx, int type)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // The returned dictionary maps Field to Field. That is the same type
                // GetExtentFieldValue expects as packageToBarcodeMainFields, so this result can be
                // handed there directly, normally with the same type value.
                return service.GetPackagingEntryField(ctx, type);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取装箱要显示的信息（拼接成一行文本），打印条码要用的
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dataObj"></param>
        /// <returns></returns>
        public static List<string> GetExtentFieldValue(Context ctx, Dictionary<Field, Field> packageToBarcodeMainFields, DynamicObject dataObj, int type)
        {
            // 引用服务
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // The field map, dataObj and type are forwarded together. The list of strings
                // comes back as the service built it.
                return service.GetExtentFieldValue(ctx, packageToBarcodeMainFields, dataObj, type);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Context is written fully qualified here, but it is the same Kingdee.BOS.Context type
        /// imported at the top of the file.
        /// </summary>
        public static void UpdatePackBarcodeMain(Kingdee.BOS.Context context, List<string> packCodes, ref List<string> allPackCode)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // packCodes is passed without ref, so the service receives the caller's list
                // object but cannot swap the caller's variable. allPackCode is ref, so the service
                // may replace the caller's list outright.
                service.UpdatePackBarcodeMain(context, packCodes, ref allPackCode);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重新包装 PDA接口
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        /// <returns></returns>
        public static ServiceOutArgs InvokeRePackAndPrintOfPda(Context context, BarcodeImportArgs argsObj)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // The PDA entry points return the ServiceOutArgs from the service as is. The
                // helper does not convert exceptions into that object, so errors still surface as
                // exceptions.
                return service.InvokeRePackAndPrintOfPda(context, argsObj);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 解箱 PDA接口
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        /// <returns></returns>
        public static ServiceOutArgs InvokeUnBoxing(Context context, BarcodeImportArgs argsObj)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // This follows the same contract as the repack call: BarcodeImportArgs in,
                // ServiceOutArgs out, service closed afterwards.
                return service.InvokeUnBoxing(context, argsObj);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 移箱 PDA接口
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        /// <returns></returns>
        public static ServiceOutArgs InvokeTransferBox(Context context, BarcodeImportArgs argsObj)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // The box-transfer PDA call has the same shape as the unboxing one. Only the
                // service method invoked differs.
                return service.InvokeTransferBox(context, argsObj);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 装箱 PDA接口
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        /// <returns></returns>
        public static ServiceOutArgs InvokeBoxUp(Context context, BarcodeImportArgs argsObj)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // This is the boxing PDA call. Unlike boxUpExexute, it returns a ServiceOutArgs
                // instead of writing results back through ref strings.
                return service.InvokeBoxUp(context, argsObj);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 菜单调整 PDA接口
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        /// <returns></returns>
        public static ServiceOutArgs InvokeMenuAdjustOfPDA(Context context, ServiceImportArgs argsObj)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // Unlike the other PDA calls in this class, this one takes ServiceImportArgs
                // rather than BarcodeImportArgs.
                return service.InvokeMenuAdjustOfPDA(context, argsObj);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 判断包装单是否存在对应字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool IsExistPackageSomeCloumns(Context ctx)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // Returns the service's bool directly. If the check throws, the exception
                // propagates after the service is closed instead of turning into false.
                return service.IsExistPackageSomeCloumns(ctx);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断包装单是否存在对应字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool IsExistPackageSomeCloumnsOfWeightPrint(Context ctx)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // Same pattern as IsExistPackageSomeCloumns, but it calls the weight-print form of
                // the column check.
                return service.IsExistPackageSomeCloumnsOfWeightPrint(ctx);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据单据ID和源单类型获取单据中满足转换规则中可自动插入的附加表的数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billNo"></param>
        /// <param name="srcFormid"></param>
        /// <returns></returns>
        public static BoxupAddInfos GetAddPackageSomeCloumnsInfos(Context ctx, string billNo, string srcFormid, string packBarcode)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(ctx);
            try
            {
                // packBarcode is forwarded together with billNo and srcFormid as a fourth input.
                // The BoxupAddInfos result is returned unchanged.
                return service.GetAddPackageSomeCloumnsInfos(ctx, billNo, srcFormid, packBarcode);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// PDA--重新包装画面    插件功能
        /// </summary>
        /// <param name="context"></param>
        /// <param name="importArgs"></param>
        /// <returns></returns>
        public static ServiceOutArgs ReassemblingPackingData(Context context, BarcodeImportArgs importArgs)
        {
            IBarCodePackingService service = ServiceFactory.GetService<IBarCodePackingService>(context);
            try
            {
                // importArgs reaches the service untouched, and its ServiceOutArgs is returned
                // after the service has been closed.
                return service.ReassemblingPackingData(context, importArgs);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }
    }
}
