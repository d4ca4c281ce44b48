/*
 * Exposes the barcode asynchronous-processing service as static calls. Each public method asks
 * ServiceFactory for an IBarCodeAsyncService bound to the given Context and hands its arguments to
 * the service method of the same name. It returns whatever that call returns and closes the
 * instance in a finally block, so the instance is released whether the call completes or throws.
 * No instance is cached or shared between calls, so callers need no setup or teardown. ref and out
 * arguments pass straight through, so changes the service makes to them reach the caller. Four
 * public static concurrent collections sit at the end; no method here reads or writes them.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// All members are static and no instance state exists apart from the static collections at the
    /// end. Each call builds its own service instance as a local, so concurrent callers on
    /// different threads never share one through this class.
    /// </summary>
    public class BarCodeAsyncServiceHelper
    {

        #region 业务通用方法


        /// <summary>
        /// 校验单据字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billModel"></param>
        /// <param name="parentProperties"></param>
        /// <param name="entryProperties"></param>
        public static void CheckCreateBill(Context ctx, CreateBillModel billModel, Newtonsoft.Json.Linq.JObject parentProperties, Newtonsoft.Json.Linq.JArray entryProperties)
        {
            // The service is fetched before the try rather than inside it. If GetService throws,
            // the finally block is never entered, and CloseService is not called on an unassigned
            // variable.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                // This method returns nothing, so the outcome of the field check reaches the
                // caller only through the service's side effects or an exception thrown from here.
                service.CheckCreateBill(ctx, billModel, parentProperties, entryProperties);
            }
            finally
            {
                // This runs after the forwarded call whether it returned or threw. An exception
                // from the service still propagates to the caller, but only after the instance has
                // been closed.
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        #endregion



        #region AsyncScanData  (t_BD_AsyncScanData)接收数据数据相关方法

        /// <summary>
        /// 接收数据相关
        /// </summary>
        public static long SetAsyncScanData(Context ctx, string type, string ctxStr, string xml, string billno, string MD5, string guid, string sourceType)
        {
            // Every argument, including the MD5 and guid strings, is forwarded untouched; this
            // layer does no validation, trimming or null check of its own.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                // Returning from inside try still runs the finally first. The service's long
                // result reaches the caller only after CloseService has completed.
                return service.SetAsyncScanData(ctx, type, ctxStr, xml, billno, MD5, guid, sourceType);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The int result comes straight from the service; no check of id or status range is made
        /// here.
        /// </summary>
        public static int UpdateAsyncScanDataStatusById(Context ctx, long id, int status)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.UpdateAsyncScanDataStatusById(ctx, id, status);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// scanId defaults to null and is forwarded exactly as received. Callers that omit it
        /// therefore pass null to the service rather than an empty or generated value.
        /// </summary>
        public static int UpdateAsyncScanDataStatus(Context ctx, string MD5, string guid, int status, long newBillId, string billno,string scanId = null)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.UpdateAsyncScanDataStatus(ctx, MD5, guid, status, newBillId, billno, scanId);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// configId is a long while inventoryId is a string; both are forwarded as given, with no
        /// conversion between them here.
        /// </summary>
        public static int UpdateInventoryDataConfig(Context ctx, string inventoryId, long configId)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.UpdateInventoryDataConfig(ctx, inventoryId, configId);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This has the same parameter list as UpdateInventoryDataStatusByID below. The two
        /// wrappers differ only in which service method they reach, so any difference in how
        /// inventoryId is matched lives in the service.
        /// </summary>
        public static int UpdateInventoryDataStatus(Context ctx, string inventoryId, string status)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.UpdateInventoryDataStatus(ctx, inventoryId, status);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This is identical in shape to UpdateInventoryDataStatus. Choosing this wrapper is the
        /// only way a caller selects the ById variant of the service call.
        /// </summary>
        public static int UpdateInventoryDataStatusByID(Context ctx, string inventoryId, string status)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.UpdateInventoryDataStatusByID(ctx, inventoryId, status);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The massage parameter is passed on under the same name; this method changes no text and
        /// imposes no length limit.
        /// </summary>
        public static int UpdateInventoryDataMsgByID(Context ctx, string inventoryId, string massage)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.UpdateInventoryDataMsgByID(ctx, inventoryId, massage);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// This identifies the record by the MD5 and guid pair rather than by a numeric id,
        /// matching the keys used by UpdateAsyncScanDataStatus above.
        /// </summary>
        public static int UpdateAsyncScanDataMsg(Context ctx, string MD5, string guid, string massage)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.UpdateAsyncScanDataMsg(ctx, MD5, guid, massage);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// The data string is forwarded whole, and the int from the service is returned unchanged.
        /// </summary>
        public static int UpdateAsyncScanDatas(Context ctx, long id, string data)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.UpdateAsyncScanDatas(ctx, id, data);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// This takes no filter beyond the Context, so which rows come back is decided entirely
        /// inside the service.
        /// </summary>
        public static DynamicObjectCollection GetAsyncScanDatas(Context ctx)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.GetAsyncScanDatas(ctx);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The ids array is forwarded as the same reference. Handling of a null or empty array is
        /// left to the service, because nothing here inspects it.
        /// </summary>
        public static DynamicObjectCollection GetAsyncScanDatasById(Context ctx, object[] ids)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.GetAsyncScanDatasById(ctx, ids);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// The status is returned as a string, while the update methods above take an int status.
        /// Callers comparing the two must convert; this wrapper does not.
        /// </summary>
        public static string GetAsyncScanDataStatusById(Context ctx, long id)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.GetAsyncScanDataStatusById(ctx, id);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The service's string result is returned as is, with no parsing or null substitution.
        /// </summary>
        public static string GetAsyncScanDataById(Context ctx, long id)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.GetAsyncScanDataById(ctx, id);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
     

            /// <summary>
            /// The int from the service is returned unchanged to the caller.
            /// </summary>
            public static int DeleteAsyncScanDataById(Context ctx, long id)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.DeleteAsyncScanDataById(ctx, id);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
       
        #endregion


        #region AsyncScanBarcode  (t_BD_AsyncScanDataBarcode)接收单据表身数据相关方法

        /// <summary>
        /// The id is a long and the result is a DynamicObjectCollection, passed through without
        /// copying or filtering.
        /// </summary>
        public static DynamicObjectCollection GetAsyncScanBarcode(Context ctx, long id)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.GetAsyncScanBarcode(ctx, id);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }


        #endregion  

        /// <summary>
        /// 异步解析数据方法
        /// </summary>
        /// <param name="context"></param>
        /// <param name="DynamicObjects"></param>
        public static void RunAsync(Context context, List<DynamicObject> DynamicObjects)
        {
            // The Context parameter is named context here rather than ctx, but it is used the same
            // way: to obtain the instance and as the first forwarded argument.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);

            try
            {
                // This is void, and nothing is awaited or returned. The call blocks until the
                // service method returns, and then the instance is closed.
                service.RunAsync(context, DynamicObjects);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }



        /// <summary>
        /// 当条码存储时，由第三方重新提交时操作方法
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="id"></param>
        public static void ReAssemblyData(Context ctx, long id)
        {
            // Only the long id is forwarded along with the Context; the method exposes no result,
            // so success shows only as the absence of an exception.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                service.ReAssemblyData(ctx, id);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        public static void CheckInventoryData(Context ctx, string billno)
        {
            // The bill number is forwarded as a string, with no empty or null check before the
            // call.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                service.CheckInventoryData(ctx, billno);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The scanData object is handed to the service as the same reference the caller holds.
        /// </summary>
        public static void CreateBill(Context ctx, DynamicObject scanData)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                service.CreateBill(ctx, scanData);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  封装ScanData、ScanDataBarcode数据
        /// </summary>
        /// <returns></returns>
        public static List<DynamicObject> PackData(Context context, JObject parentProperties, JArray entryRows, CreateBillModel billModel, FormMetadata barCodePropItemMeataData, List<Dictionary<string, string>> barFiledMappings, long scanId, long mainOrgId, bool isExcel, bool isInventory, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref System.Text.StringBuilder msg)
        {
            // scanBarCodeInvInfos and msg are ref parameters, so the service may replace them or
            // append to them. After return, the caller's variables hold whatever the service left,
            // separately from the returned list.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);


            try
            {
               // Every one of the twelve arguments, including isExcel and isInventory, is
               // forwarded in its original order. The service's list is returned without copying.
               return service.PackData(context, parentProperties, entryRows, billModel, barCodePropItemMeataData, barFiledMappings, scanId, mainOrgId, isExcel, isInventory, ref scanBarCodeInvInfos, ref msg);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 解析、匹配单据体数据
        /// </summary>
        /// <param name="context"></param>
        /// <param name="billModel"></param>
        /// <param name="barcode"></param>
        /// <param name="entryId"></param>
        /// <param name="billEntry"></param>
        /// <param name="scanId"></param>
        /// <param name="barcodeDics"></param>
        /// <param name="msg"></param>
        /// <param name="ScanDataBarcodeList"></param>
        /// <param name="scanBarCodeInvInfos"></param>
        public static void GetScanDataByPacking(Context context, CreateBillModel billModel, BarCodeSysParamsModel barcodecreatesysparam, string barcode, string packBarcode, string entryId, JObject billEntry, long scanId, ref List<Dictionary<string, string>> barcodeDics, ref System.Text.StringBuilder msg, ref List<DynamicObject> ScanDataBarcodeList, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref ConcurrentDictionary<string, long> ht)
        {
            // This method has no blank line before try, unlike the others, but follows the same
            // fetch, forward and close order.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);
            try
            {
                // Five ref arguments, ending with the ht dictionary of string to long, are passed
                // through. Any entries or reassignments the service makes are visible to the
                // caller after this returns.
                service.GetScanDataByPacking(context, billModel, barcodecreatesysparam, barcode, packBarcode, entryId, billEntry, scanId, ref barcodeDics, ref msg, ref ScanDataBarcodeList, ref scanBarCodeInvInfos, ref ht);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 检验重复条码
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="billNo"></param>
        /// <returns></returns>
        public static bool checkRepeatBarcode(Context context, string barcode, string billNo, bool UpdateInventoryInstantly)
        {
            // UpdateInventoryInstantly is forwarded with the barcode and bill number, and the
            // service's bool is returned directly.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);

            try
            {
                return service.checkRepeatBarcode(context, barcode, billNo, UpdateInventoryInstantly);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 解析合并条码数据-单据体
        /// </summary>
        /// <param name="barCodePropItemMeataData"></param>
        /// <param name="barcodeDics"></param>
        /// <param name="billEntry"></param>
        /// <param name="msg"></param>
        public static void GetScanDataEntry(Context context, CreateBillModel billModel, BarCodeSysParamsModel barcodecreatesysparam, FormMetadata barCodePropItemMeataData, List<Dictionary<string, string>> barcodeDics, List<Dictionary<string, string>> barFiledMappings, JObject billEntry, string billNo, long scanId, bool isInventory, ref System.Text.StringBuilder msg, ref List<DynamicObject> ScanDataBarcodeList, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref ConcurrentDictionary<string, Dictionary<string, object>> mergeBarCodeDatas)
        {
            // This has the same signature as GetScanDataEntryNoAnalysis below. The caller picks
            // between the two service paths only by which wrapper it calls.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);

            try
            {
                 // Four ref arguments, including the mergeBarCodeDatas dictionary, let the service
                 // hand back its accumulated messages, barcode rows and merge data through the
                 // caller's own variables.
                 service.GetScanDataEntry(context, billModel, barcodecreatesysparam, barCodePropItemMeataData, barcodeDics, barFiledMappings, billEntry, billNo, scanId, isInventory, ref msg, ref ScanDataBarcodeList, ref scanBarCodeInvInfos, ref mergeBarCodeDatas);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        ///  仅按映射关系解析数据（有一定固化，供客户使用）
        /// </summary>
        /// <param name="context"></param>
        /// <param name="billModel"></param>
        /// <param name="barcodecreatesysparam"></param>
        /// <param name="barCodePropItemMeataData"></param>
        /// <param name="barcodeDics"></param>
        /// <param name="barFiledMappings"></param>
        /// <param name="billEntry"></param>
        /// <param name="billNo"></param>
        /// <param name="scanId"></param>
        /// <param name="isInventory"></param>
        /// <param name="msg"></param>
        /// <param name="ScanDataBarcodeList"></param>
        /// <param name="scanBarCodeInvInfos"></param>
        /// <param name="mergeBarCodeDatas"></param>
        public static void GetScanDataEntryNoAnalysis(Context context, CreateBillModel billModel, BarCodeSysParamsModel barcodecreatesysparam, FormMetadata barCodePropItemMeataData, List<Dictionary<string, string>> barcodeDics, List<Dictionary<string, string>> barFiledMappings, JObject billEntry, string billNo, long scanId, bool isInventory, ref System.Text.StringBuilder msg, ref List<DynamicObject> ScanDataBarcodeList, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref ConcurrentDictionary<string, Dictionary<string, object>> mergeBarCodeDatas)
        {
            // The parameters and their order match GetScanDataEntry exactly, so a caller can
            // switch between the two by changing only the method name.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);

            try
            {
                service.GetScanDataEntryNoAnalysis(context, billModel, barcodecreatesysparam, barCodePropItemMeataData, barcodeDics, barFiledMappings, billEntry, billNo, scanId, isInventory, ref msg, ref ScanDataBarcodeList, ref scanBarCodeInvInfos, ref mergeBarCodeDatas);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 对合并条码数据进行解析数据
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="barCodeObj"></param>
        /// <param name="srcQtyKey"></param>
        /// <param name="targetBillName"></param>
        /// <param name="transferTypeOut"></param>
        /// <param name="allowOutQty"></param>
        public static void GetQtyMergeBarCode(Context context, FormMetadata barCodePropItemMeataData, string barcode, DynamicObject barCodeObj, List<Dictionary<string, string>> barFiledMappings, string srcQtyKey, string targetBillName, bool transferTypeOut, bool allowOutQty, Dictionary<string, object> barcodeValueDic, ref ConcurrentDictionary<string, Dictionary<string, object>> MergeBarCodeDatas, ref string errorType, Dictionary<string, string> replaceFields = null)
        {
            // errorType is a ref string. Strings are immutable, so reassignment through ref is the
            // only way a changed error type set by the service gets back to the caller.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);


            try
            {
                // replaceFields defaults to null and is forwarded as received, so omitting it
                // passes null to the service.
                service.GetQtyMergeBarCode(context, barCodePropItemMeataData, barcode, barCodeObj, barFiledMappings, srcQtyKey, targetBillName, transferTypeOut, allowOutQty, barcodeValueDic, ref MergeBarCodeDatas, ref errorType, replaceFields);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 对组合条码数据两个地方数据替换，单据体对应行row和相应匹配过的组合条码值
        /// </summary>
        /// <param name="context"></param>
        /// <param name="billModel"></param>
        /// <param name="barCodePropItemMeataData"></param>
        /// <param name="mergeBarCodeData"></param>
        /// <param name="doBillInfo"></param>
        /// <param name="bv"></param>
        /// <param name="billEntry"></param>
        /// <param name="targetEntryCopy"></param>
        /// <param name="barFiledMappings"></param>
        /// <param name="msg"></param>
        public static void UpdateDataByBarCode(Context context, CreateBillModel billModel, BarCodeSysParamsModel barcodecreatesysparam, FormMetadata barCodePropItemMeataData, Dictionary<string, object> mergeBarCodeData, DynamicObject doBillInfo, object bv, JObject billEntry, DynamicObject targetEntryCopy, List<Dictionary<string, string>> barFiledMappings, bool isExcel, string billNo, long lCustID, long lSupplyID, long scanId, ref Dictionary<string, List<Dictionary<string, string>>> lstComKey, ref DynamicObjectCollection docTarget, ref Dictionary<string, DynamicObject> scanEntryComKeys, ref System.Text.StringBuilder msg, ref List<DynamicObject> ScanDataBarcodeList, ref List<Dictionary<string, string>> scanBarCodeInvInfos)
        {
            // This is the widest wrapper, with fifteen inputs and six ref arguments. lstComKey,
            // docTarget and scanEntryComKeys can all be reassigned by the service and are seen by
            // the caller afterwards.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);


            try
            {
                // Argument order must match the service signature exactly. For example, lCustID
                // precedes lSupplyID, and swapping two longs of the same type here would still
                // compile.
                service.UpdateDataByBarCode(context, billModel, barcodecreatesysparam, barCodePropItemMeataData, mergeBarCodeData, doBillInfo, bv, billEntry, targetEntryCopy, barFiledMappings, isExcel, billNo, lCustID, lSupplyID, scanId, ref lstComKey, ref docTarget, ref scanEntryComKeys, ref msg, ref ScanDataBarcodeList, ref scanBarCodeInvInfos);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>  
        /// 组装分录  
        /// </summary>  
        /// <param name="context">上下文信息，包含当前的应用环境和用户信息。</param>  
        /// <param name="billModel">单据模型，用于描述单据的结构和字段。</param>  
        /// <param name="barCodePropItemMeataData">条码属性项元数据，定义了条码相关的属性。</param>  
        /// <param name="billEntry">单据体对象，包含单据的各个分录信息。</param>  
        /// <param name="mergeBarCodeData">合并条码数据，包含用于合并的条码信息。</param>  
        /// <param name="docTarget">目标单据集合，用于存储目标单据的信息。</param>  
        /// <param name="bv">基础验证对象，用于进行数据验证。</param>  
        /// <param name="targetEntryCopy">目标分录副本，用于在修改数据时保留原始数据。</param>  
        /// <param name="barFiledMappings">条码字段映射，定义条码字段与单据字段之间的映射关系。</param>  
        /// <param name="isExcel">指示是否是modifyKeys的规则 单据体对应键值相同映射逻辑。</param>  
        /// <param name="barcodecreatesysparam">条码创建系统参数，包含条码创建时的系统设置。</param>  
        /// <param name="barqty">条码数量，用于指定条码的数量。</param>  
        /// <param name="qtyFieldstrs">数量字段字符串列表，用于指定数量相关的字段。</param>  
        /// <param name="lItemID">物料ID，指定与条码相关的物料唯一标识符。</param>  
        /// <param name="lStockID">库存ID，指定与条码相关的库存唯一标识符。</param>  
        /// <param name="errorType">错误类型，用于标识在数据验证过程中发生的任何错误。</param>  
        /// <returns>返回一个动态对象，通常用于后续的数据处理或展示。</returns>  
        public static DynamicObject packDataEntry(Context context, CreateBillModel billModel, FormMetadata barCodePropItemMeataData, JObject billEntry, Dictionary<string, object> mergeBarCodeData, DynamicObjectCollection docTarget, object bv, DynamicObject targetEntryCopy, List<Dictionary<string, string>> barFiledMappings, bool isExcel, BarCodeSysParamsModel barcodecreatesysparam, ref string barqty, out List<string> qtyFieldstrs, out long lItemID, out long lStockID, ref string errorType)
        {
            // A method must assign its out parameters before returning, and this one does so by
            // passing them straight to the service's out parameters. If the service throws, the
            // caller never receives qtyFieldstrs, lItemID or lStockID.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);


            try
            {
                // barqty and errorType are ref, while the three trailing values are out. Values
                // the caller puts into barqty and errorType reach the service; those in the out
                // variables are not read.
                return service.packDataEntry(context, billModel, barCodePropItemMeataData, billEntry, mergeBarCodeData, docTarget, bv, targetEntryCopy, barFiledMappings, isExcel, barcodecreatesysparam, ref barqty, out qtyFieldstrs, out  lItemID, out lStockID, ref errorType);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The returned dictionary, keyed by string with lists of string dictionaries as values,
        /// comes from the service unchanged.
        /// </summary>
        public static Dictionary<string, List<Dictionary<string, string>>> GetComKeyBylstKeys(Context context, DynamicObjectCollection scanEntrys, List<string> lstKey, DynamicObject scanHead, CreateBillModel billModel)
        {
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);


            try
            {
                return service.GetComKeyBylstKeys(context, scanEntrys, lstKey, scanHead, billModel);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        public static string GetComKeyBylstKey(Context context, DynamicObject scanEntry, List<string> lstKey, List<Field> FieldInfo, DynamicObject scanHead)
        {
            // The Context here only obtains the service instance.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(context);


            try
            {
                // Unlike the other wrappers, this call does not pass the Context on; only
                // scanEntry, lstKey, FieldInfo and scanHead reach the service.
                return service.GetComKeyBylstKey(scanEntry, lstKey, FieldInfo, scanHead);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 批量获取ScanDataBarcode数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="scanId"></param>
        /// <param name="isInventory"></param>
        /// <param name="analyticStatus"></param>
        /// <param name="errorType"></param>
        /// <param name="scanResult"></param>
        /// <param name="mergeBarCodeData"></param>
        /// <param name="msg"></param>
        /// <param name="scanBarCodeInvInfos"></param>
        /// <param name="ScanDataBarcodeList"></param>
        /// <param name="errorMessage"></param>
        public static void GetScanDataBarcodeBatch(Context ctx, long scanId, bool isInventory, int analyticStatus, string errorType, JObject scanResult, Dictionary<string, object> mergeBarCodeData, ref System.Text.StringBuilder msg, ref List<Dictionary<string, string>> scanBarCodeInvInfos, ref List<DynamicObject> ScanDataBarcodeList, string errorMessage = "")
        {
            // errorMessage is optional and is forwarded as received, after the three ref
            // arguments.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);


            try
            {
                 // msg, scanBarCodeInvInfos and ScanDataBarcodeList are ref, so rows or messages
                 // the service adds or replaces are visible to the caller afterwards.
                 service.GetScanDataBarcodeBatch(ctx, scanId, isInventory, analyticStatus, errorType, scanResult, mergeBarCodeData, ref  msg, ref scanBarCodeInvInfos, ref ScanDataBarcodeList, errorMessage);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObject GetScanDataBarcode(Context ctx, long scanId, bool isInventory, int analyticStatus, string errorType, string errorMsg, string forbidStatus, string barcodeInvStatus, DynamicObject barCodeResult, JObject scanResult, string Barcode, string PackageBarCode, string entryId, string barqty, ref List<Dictionary<string, string>> scanBarCodeInvInfos, FormMetadata meta = null)
        {
            // meta defaults to null and is passed through, so callers that omit it leave the
            // service to work without form metadata from this layer.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                return service.GetScanDataBarcode(ctx , scanId, isInventory, analyticStatus, errorType, errorMsg, forbidStatus, barcodeInvStatus, barCodeResult, scanResult, Barcode, PackageBarCode, entryId, barqty, ref scanBarCodeInvInfos, meta);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }

        }

        public static void SetAsyncScanBarcode(Context ctx, long scanId, List<DynamicObject> scanBarCodeList)
        {
            // The list of barcode objects is forwarded by reference together with scanId; nothing
            // is returned.
            IBarCodeAsyncService service = Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.GetService<IBarCodeAsyncService>(ctx);

            try
            {
                service.SetAsyncScanBarcode(ctx, scanId, scanBarCodeList);
            }
            finally
            {
                Kingdee.K3.BD.BarCode.Contracts.ServiceFactory.CloseService(service);
            }
        }

        #region 异步排队管理对象
        /// <summary>
        /// This field is static and public, so it is created once when the class is first used and
        /// shared by every thread. ConcurrentQueue lets several threads enqueue and dequeue without
        /// an external lock.
        /// </summary>
        public static ConcurrentQueue<string> _srcBillNos = new ConcurrentQueue<string>();//源单队列
        /// <summary>
        /// The outer dictionary and each inner queue are thread-safe one operation at a time. A
        /// look-up followed by a separate add is not atomic unless done through GetOrAdd or a
        /// similar single call.
        /// </summary>
        public static ConcurrentDictionary<string, ConcurrentQueue<DynamicObject>> _dicDatas = new ConcurrentDictionary<string, ConcurrentQueue<DynamicObject>>();  //主队列，key为源单编号，value为源单数据
        /// <summary>
        /// Each inner dictionary has the same type as the ht argument of GetScanDataByPacking, so
        /// an entry taken from here can be passed to that method by ref.
        /// </summary>
        public static ConcurrentDictionary<string, ConcurrentDictionary<string, long>> _dicBarCodes = new ConcurrentDictionary<string, ConcurrentDictionary<string, long>>();  //缓存队列，key为源单编号，value为条码、单据内码
        /// <summary>
        /// ArrayList.Synchronized locks each single call such as Add, Remove or Contains. A
        /// Contains-then-Add sequence, or enumeration, is not atomic unless the caller locks
        /// SyncRoot around it.
        /// </summary>
        public static ArrayList _runningBillNos = ArrayList.Synchronized(new ArrayList());  //保存正在在处理线程的源单列表
        #endregion


        
    }
}
