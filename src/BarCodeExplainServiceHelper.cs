/*
 * Static facade that passes each barcode request to an IBarCodeExplainService obtained from
 * ServiceFactory for the caller's Context. The requests cover explaining barcodes into JSON or
 * entities, scan checks, FIFO/FILO control, barcode records, returns and splitting, and workflow
 * checks. Each method follows the same sequence: get a service for the context
 * (explainArgs.Context or an explicit context argument), call the same-named service member, and
 * close the service in a finally block. No state is kept between calls, so the methods can be
 * called in any order. ref parameters are passed straight through, so values the service assigns
 * to warnmsg, barCodeRuleID, materialModel and the like reach the caller.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// Has only static methods and no fields, so callers never create an instance and calls share
    /// nothing here beyond what ServiceFactory manages.
    /// </summary>
    public class BarCodeExplainServiceHelper
    {
        /// <summary>
        /// 解析箱码
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <returns></returns>
        public static JArray PackingBarcodeExplain(BarcodeExplainArgs explainArgs)
        {
            // explainArgs is dereferenced here, before the try, so a null explainArgs throws
            // NullReferenceException and no service is obtained or closed. The same applies if
            // GetService itself fails, because the finally block is not yet in force.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                // The finally block runs after this return value is computed, so the JArray
                // reaches the caller only after the service has been closed.
                return service.PackingBarcodeExplain(explainArgs);
            }
            catch (BarCodeExplainException ex)
            {
                // Only BarCodeExplainException is caught, and it is thrown again, so the set of
                // exceptions reaching the caller is the same as without the catch. Every other
                // exception type passes through uncaught. The same catch appears in each method
                // below.
                throw ex;
            }
            finally
            {
                // Because the close is in finally, the service is released on a normal return, on
                // a rethrown BarCodeExplainException and on any other exception. Moving it after
                // the try would leave the service open on every failure path.
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 解析箱码扫描时特殊字段
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <returns></returns>
        public static JArray PackingBarcodeExplainScanConfig(BarcodeExplainArgs explainArgs)
        {
            // Uses the same get/call/close sequence as PackingBarcodeExplain and also takes only
            // explainArgs, so one args object can be handed to both methods in turn. Each call
            // gets and closes its own service.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                return service.PackingBarcodeExplainScanConfig(explainArgs);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 解析条码集取json数据
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <param name="barcodes">条码</param>
        /// <param name="warnmsg">需要提示的信息</param>
        /// <returns>返回JArray的值</returns>
        public static JArray BarCodeBatchExplain(BarcodeExplainArgs explainArgs, List<string> barcodes, ref string warnmsg, Dictionary<string, Dictionary<string, string>> replaceFields = null)
        {
            // The whole barcodes list goes to the service in one call, so a batch uses one service
            // lifetime instead of one GetService/CloseService pair per barcode.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {                
                // Here replaceFields is a dictionary of string-keyed dictionaries, unlike the flat
                // Dictionary<string, string> that the single-barcode BarCodeExplain overloads
                // take. It defaults to null when omitted and is forwarded as null, leaving the
                // service to treat null versus empty.
                return service.BarCodeBatchExplain(explainArgs, barcodes, ref warnmsg, replaceFields);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 解析条码
        /// </summary>
        /// <param name="explainArgs">基础解析参数</param>
        /// <param name="result">条码规则返回的动态实体</param>
        /// <param name="warnmsg">需要提示的信息</param>
        /// <returns>返回JArray的值</returns>
        public static JArray BarCodeExplain(BarcodeExplainArgs explainArgs, DynamicObject result, ref string warnmsg, Dictionary<string, string> replaceFields = null)
        {
            // This overload also receives a DynamicObject result that the caller already holds.
            // Apart from that, it matches the overload below.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                // warnmsg is ref, so any warning text the service assigns becomes visible to the
                // caller alongside the returned JArray. result is passed as an object reference,
                // so any changes the service makes to it are seen by the caller too.
                return service.BarCodeExplain(explainArgs, result, ref warnmsg, replaceFields);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 解析条码
        /// </summary>
        /// <param name="explainArgs">基础解析参数</param>
        /// <param name="warnmsg">需要提示的信息</param>
        /// <returns>返回JArray的值</returns>
        public static JArray BarCodeExplain(BarcodeExplainArgs explainArgs, ref string warnmsg, Dictionary<string, string> replaceFields = null)
        {
            // No result entity is supplied, so explainArgs and replaceFields are all the service
            // receives. Overload resolution picks this version when the second argument is ref
            // warnmsg rather than a DynamicObject.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                return service.BarCodeExplain(explainArgs, ref warnmsg, replaceFields);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 扫描检验重复
        /// </summary>
        /// <param name="scanConfigModel"></param>
        /// <param name="barcode"></param>
        public static void CheckScanRepeat(Context context, BarCodeScanConfigModel scanConfigModel, string barcode)
        {
            // Unlike the explainArgs-based methods, the context is passed in explicitly. It is
            // used twice: once to obtain the service and again as an argument of the call.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                // The method returns void and has no ref parameter, so whatever the repeat check
                // finds can reach the caller only as an exception.
                service.CheckScanRepeat(context, scanConfigModel, barcode);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 解码返回动态实体
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <param name="barCodeRuleID">条码规则ID</param>
        /// <returns></returns>
        [Obsolete("使用 BarCodeExplainServiceHelper.ExplainBatchBarCode(explainArgs)")]
        public static DynamicObject ExplainBarCode_New(BarcodeExplainArgs explainArgs, ref long barCodeRuleID)
        {
            // The Obsolete attribute points new callers to ExplainBatchBarCode, which returns a
            // list of entities. This method instead returns one entity and writes a rule id back
            // through barCodeRuleID.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                // barCodeRuleID is ref, so the service both sees the caller's initial value and
                // can replace it with the id it settles on.
                return service.ExplainBarCode_New(explainArgs, ref barCodeRuleID);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 解码返回动态实体集合
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <returns></returns>
        public static List<DynamicObject> ExplainBatchBarCode(BarcodeExplainArgs explainArgs)
        {
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                // The service's list is returned as is. This helper does not filter out empty,
                // null or duplicate entries.
                return service.ExplainBatchBarCode(explainArgs);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 解码返回动态实体 条码规则状态不是启用的情况下 调用这个方法
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <param name="barCodeRuleID"></param>
        /// <returns></returns>
        public static DynamicObject ExplainAnalysisBarCode(BarcodeExplainArgs explainArgs, ref long barCodeRuleID)
        {
            // Nothing here checks a rule's status. The caller chooses between this method and
            // ExplainBarCode_New, which share the same parameter list, including ref
            // barCodeRuleID.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                return service.ExplainAnalysisBarCode(explainArgs, ref barCodeRuleID);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 动态解析条码
        /// </summary>
        /// <param name="bkBarcode">条码</param>
        /// <param name="doResult">返回实体</param>
        /// <param name="mainFileFormMeataData">主实体</param>
        /// <param name="explainArgs">ref 解析参数</param>
        /// <param name="ruleEnum">条码规则枚举</param>
        public static void DyExplain(string bkBarcode, DynamicObject doResult, FormMetadata mainFileFormMeataData, ref BarcodeExplainArgs explainArgs, ref BarCodeExplainTypeEnum ruleEnum, ref string msg)
        {
            // Context is read from the explainArgs passed in before the call. The service instance
            // therefore stays tied to that context even if the service assigns a different object
            // to the ref explainArgs.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                // doResult is an object reference, so changes the service makes to it are seen by
                // the caller. explainArgs, ruleEnum and msg are ref and can each be reassigned.
                // The method has no return value, so these parameters are its only outputs besides
                // an exception.
                service.DyExplain(bkBarcode, doResult, mainFileFormMeataData, ref explainArgs, ref ruleEnum, ref msg);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据已解析的条码信息填充json
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <param name="result"></param>
        /// <param name="scanConfigModel"></param>
        /// <param name="materialModel"></param>
        /// <param name="warnmsg"></param>
        /// <param name="ispackage">false 单位填条码单位,true 按单据填充单位</param>
        /// <returns>返回已解析并填充json</returns>
        public static JArray PackExplainField(BarcodeExplainArgs explainArgs, DynamicObject result, BarCodeScanConfigModel scanConfigModel, BarCodeSysParamsModel barcodeSysParam, ref MaterialModel materialModel, ref string warnmsg, bool ispackage, Dictionary<string, string> replaceFields = null)
        {
            // materialModel and warnmsg are both ref, so the material data and warning text the
            // service settles on come back together with the returned JArray.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                // All eight arguments are forwarded in their declared order. replaceFields is the
                // flat single-barcode form here, and it defaults to null.
                return service.PackExplainField(explainArgs, result, scanConfigModel, barcodeSysParam, ref materialModel, ref warnmsg, ispackage, replaceFields);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取下级条码
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <param name="warnmsg"></param>
        public static JArray GetChildBarCode(BarcodeExplainArgs explainArgs, ref string warnmsg)
        {
            // Child barcodes come back as a JArray and any warning text through ref warnmsg. This
            // helper adds no filtering or paging of its own.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                return service.GetChildBarCode(explainArgs, ref warnmsg);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取箱内所有产品条码
        /// </summary>
        /// <param name="context"></param>
        /// <param name="BoxBarcode"></param>
        /// <returns></returns>
        public static List<long> GetChildBarCodeByBoxBarcode(Context context, string BoxBarcode)
        {
            // Unlike GetChildBarCode, which returns JSON, this returns a List<long> for the given
            // box barcode. BoxBarcode is forwarded without any null or empty check.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                return service.GetChildBarCodeByBoxBarcode(context, BoxBarcode);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// key_value格式获取物料具体信息
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Barcode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static JObject GetMaterialMsgByBarcode(Context context, string Barcode, string type)
        {
            // type is a free-form string that this helper does not restrict, so the values
            // accepted are whatever the service handles. The result is a single JObject, not a
            // JArray.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                return service.GetMaterialMsgByBarcode(context, Barcode, type);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取物料具体信息
        /// </summary>
        /// <param name="context"></param>
        /// <param name="Barcode"></param>
        /// <param name="type">"BoxBox"装箱 "BoxCode"内装  unBoxBox拆箱 unBoxcode"具体产品"</param>
        /// <returns></returns>
        public static JObject GetBoxProductMsgDetails(Context context, string Barcode, string type)
        {
            // The type strings listed in the summary are forwarded word for word, with no
            // validation or case change. A mistyped value therefore reaches the service unchanged.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                return service.GetBoxProductMsgDetails(context, Barcode, type);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 检查是否为箱码(是返回true 不是返回false)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static bool BarCodeIsPacking(Context context, string barcode)
        {
            // The service's yes/no answer is returned directly and nothing is cached, so each call
            // gets and closes a fresh service.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                return service.BarCodeIsPacking(context, barcode);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 返回条码类型
        /// </summary>
        /// <param name="context"></param>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static BarCodeTypeEnum GetBarcodeType(Context context, string barcode)
        {
            // Returns a BarCodeTypeEnum instead of the bool from BarCodeIsPacking. Calling both
            // methods for the same barcode gets and closes two separate services.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                return service.GetBarcodeType(context, barcode);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 返回条码包装Id
        /// </summary>
        /// <param name="context"></param>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static int GetPackagingId(Context context, string barcode)
        {
            // Whatever int the service returns is passed on. Any value meaning there is no
            // packaging is defined by the service, not here.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                return service.GetPackagingId(context, barcode);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料属性
        /// </summary>
        /// <param name="context"></param>
        /// <param name="materialId"></param>
        /// <param name="ScanConfigModel"></param>
        /// <param name="materialModel"></param>
        public static void GetMaterialProtery(Context context, string materialId, BarCodeScanConfigModel ScanConfigModel, ref MaterialModel materialModel)
        {
            // The method returns void, so ref materialModel is the only way the looked-up material
            // properties reach the caller. materialId is a string here, while
            // GetChildBarCodeByBoxBarcode yields long values.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                service.GetMaterialProtery(context, materialId, ScanConfigModel, ref materialModel);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Has no summary of its own. It takes only explainArgs and returns the service's JArray,
        /// following the same get/call/close sequence.
        /// </summary>
        public static JArray GetBarCode2Json(BarcodeExplainArgs explainArgs)
        {
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                return service.GetBarCode2Json(explainArgs);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取条码头尾配置
        /// </summary>
        /// <param name="context"></param>
        /// <param name="obj"></param>
        /// <param name="FieldInfo"></param>
        /// <param name="billids"></param>
        /// <returns></returns>
        public static BarCodeRuleModel GetBarCodeRuleData(Context context, DynamicObject obj, List<Field> FieldInfo, List<string> billids)
        {
            // obj, FieldInfo and billids are passed through as given, and the BarCodeRuleModel
            // comes straight from the service. Lists are forwarded by reference, so any change the
            // service makes to them is visible to the caller.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                return service.GetBarCodeRuleData(context, obj, FieldInfo, billids);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 计算FILO出入库
        /// </summary>
        /// <param name="scanConfigModel"></param>
        /// <param name="explainArgs"></param>
        /// <param name="mainObj"></param>
        /// <param name="ispackage"></param>
        public static void CtrlFILO(BarCodeScanConfigModel scanConfigModel, BarcodeExplainArgs explainArgs, DynamicObject mainObj, bool ispackage)
        {
            // The method returns void with no ref parameter, so the FILO result can only show up
            // as changes to objects the caller passed (such as mainObj or scanConfigModel) or as
            // an exception.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                service.CtrlFILO(scanConfigModel, explainArgs, mainObj, ispackage);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// FIFO先进先出库控制处理扫描数据
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <param name="result"></param>
        /// <param name="barcodeSysParam"></param>
        public static void FillByFIFOCtrl(BarCodeSysParamsModel barcodeSysParam, BarcodeExplainArgs explainArgs, DynamicObject result)
        {
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                // The service's FIFO message is written into this local and then discarded when
                // the method returns. Callers who need that text must use the overload with ref
                // FIFOCtrlMsg. Starting from string.Empty means the service never receives null
                // through this overload.
                string FIFOCtrlMsg = string.Empty;
                service.FillByFIFOCtrl(barcodeSysParam, explainArgs, result, ref FIFOCtrlMsg);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// FIFO先进先出库控制处理扫描数据
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <param name="result"></param>
        /// <param name="barcodeSysParam"></param>
        /// <param name="FIFOCtrlMsg"></param>
        public static void FillByFIFOCtrl(BarCodeSysParamsModel barcodeSysParam, BarcodeExplainArgs explainArgs, DynamicObject result, ref string FIFOCtrlMsg)
        {
            // Here the caller's own FIFOCtrlMsg is passed by ref, so its current value (possibly
            // null) goes in and whatever the service assigns comes back.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                service.FillByFIFOCtrl(barcodeSysParam, explainArgs, result, ref FIFOCtrlMsg);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 相同条码是否支持多次出入库
        /// </summary>
        /// <param name="barcodeSysParam"></param>
        /// <param name="explainArgs"></param>
        /// <param name="scanConfigModel"></param>
        /// <param name="mainObj"></param>
        public static void SameCodeRepeatIO(BarCodeSysParamsModel barcodeSysParam, BarcodeExplainArgs explainArgs, BarCodeScanConfigModel scanConfigModel, DynamicObject mainObj)
        {
            // Takes both barcodeSysParam and scanConfigModel along with mainObj and returns void.
            // Any outcome reaches the caller only through those objects or an exception.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                service.SameCodeRepeatIO(barcodeSysParam, explainArgs, scanConfigModel, mainObj);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 扫码自动拆箱(已扫拣配出库通知为拆箱时,下张单据为未扫找到箱的下级条码进行拆箱操作)
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <param name="barcodecreatesysparam"></param>
        /// <param name="isAutoDevanning"></param>
        /// <param name="warnmsg"></param>
        /// <param name="ChildFieldArray"></param>
        /// <returns></returns>
        public static void BarCodeScanCtrl(BarcodeExplainArgs explainArgs, BarCodeSysParamsModel barcodecreatesysparam, ref bool isAutoDevanning, ref string warnmsg, ref JArray ChildFieldArray)
        {
            // The method returns void despite its returns tag. Its outputs are the three ref
            // parameters isAutoDevanning, warnmsg and ChildFieldArray, each of which the service
            // may reassign.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                service.BarCodeScanCtrl(explainArgs, barcodecreatesysparam, ref isAutoDevanning, ref warnmsg, ref ChildFieldArray);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        //条码记录表

        /// <summary>
        /// 更新条码记录
        /// </summary>
        /// <param name="context"></param>
        /// <param name="info"></param>
        /// <param name="type"></param>
        public static void UpdateBarcodeRecord(Context context, CreateBillInfo info, string type)
        {
            // type is a free-form string forwarded as is; the actions it selects are decided by
            // the service. info is passed by reference.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                service.UpdateBarcodeRecord(context, info, type);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除条码记录
        /// </summary>
        /// <param name="context"></param>
        /// <param name="barcodes"></param>
        public static void DeleteBarcodeRecord(Context context, string barcodes)
        {
            // barcodes is a single string, not a list. How several barcodes are encoded in it is
            // left to the service.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                service.DeleteBarcodeRecord(context, barcodes);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重置条码状态
        /// </summary>
        /// <param name="context"></param>
        /// <param name="args"></param>
        public static void BarScanReset(Context context, BarScanResetArg args)
        {
            // args is forwarded unchanged and the method returns void, so the reset can report
            // failure only by throwing.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                service.BarScanReset(context, args);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取辅助属性编码
        /// </summary>
        /// <param name="ctx"></param>
        public static Dictionary<string, string> GetAuxPrefixs(Context ctx)
        {
            // The dictionary is returned exactly as the service builds it. This helper adds no
            // caching, so each call gets and closes a new service.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(ctx);
            try
            {
                return service.GetAuxPrefixs(ctx);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #region 归还拆垛

        /// <summary>
        /// 解析条码集取json数据
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <returns></returns>
        public static JArray ReturnBarCodeExplain(BarcodeExplainArgs explainArgs)
        {
            // Takes only explainArgs and returns a JArray, like the packing methods above. Each
            // call gets and closes its own service.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                return service.ReturnBarCodeExplain(explainArgs);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取拆垛界面字段数据
        /// </summary>
        /// <param name="explainArgs"></param>
        /// <returns></returns>
        public static JArray SplitBarCodeExplain(BarcodeExplainArgs explainArgs)
        {
            // Returns the split screen's field data as a JArray. explainArgs is the only input,
            // and its Context selects the service.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                return service.SplitBarCodeExplain(explainArgs);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新归还条码
        /// </summary>
        /// <param name="context"></param>
        /// <param name="info"></param>
        public static void UpdateReturnBarcode(Context context, JArray info)
        {
            // info is a JArray passed by reference, so any changes the service makes to it are
            // visible to the caller afterward.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(context);
            try
            {
                service.UpdateReturnBarcode(context, info);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 扫码校验工作流

        /// <summary>
        /// 扫描前操作人员校验工作流
        /// </summary>
        /// <param name="explainArgs"></param>
        public static void PreScanVerificationWorkflow(BarcodeExplainArgs explainArgs,BarCodeScanConfigModel model)
        {
            // The method returns void, so the workflow check can block a scan only by throwing.
            // The caller should therefore call it before starting the scan that depends on it.
            IBarCodeExplainService service = ServiceFactory.GetService<IBarCodeExplainService>(explainArgs.Context);
            try
            {
                service.PreScanVerificationWorkflow(explainArgs, model);
            }
            catch (BarCodeExplainException ex)
            {
                throw ex;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
