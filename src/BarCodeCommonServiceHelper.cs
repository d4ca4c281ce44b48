/*
 * Static facade over IBarCodeCommonService, plus a few local string helpers. Every service wrapper
 * follows the same sequence: get an instance from ServiceFactory for the caller's context, pass
 * the arguments through unchanged, return the service's result, and close the instance in a
 * finally block. No state is shared between calls, because each call gets and releases its own
 * instance. ScanConfigBillClassify, toReplaceLt, toReplace and BarcodesConvertListTOString run
 * locally and never touch the service.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// 条码公共的业务函数
    /// </summary>
    public class BarCodeCommonServiceHelper
    {
        /// <summary>
        /// The digest, including its format, casing and handling of null or empty input, is
        /// produced entirely by the service. This wrapper only gets and releases the service.
        /// </summary>
        public static string GetMD5(Context ctx, string Sourcein)
        {
            // The instance is obtained before the try block. If GetService itself throws, the
            // finally block is never entered and CloseService is not called on an unassigned
            // variable.
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                // The call is returned from inside try, so the finally block runs after the return
                // value is computed and before control reaches the caller.
                return service.GetMD5(Sourcein);
            }
            finally
            {
                // This runs whether the call returned or threw, so the instance is released on
                // every path. An exception from the service still reaches the caller after the
                // close.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// inventoryObj is passed by ref down to the service. The service can therefore replace the
        /// caller's object, not just change its fields, and after the call the caller's variable
        /// holds whatever reference the service left in it.
        /// </summary>
        public static void GetInventoryQty(Context context, ref DynamicObject inventoryObj)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(context);
            try
            {

                // The same ref variable is handed on, so a replacement made by the service is
                // visible in the caller's variable once this returns.
                service.GetInventoryQty(context, ref inventoryObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This overload takes id strings, and the next one takes already-loaded objects. Both pass
        /// their input unchanged to the service overload with the matching signature.
        /// </summary>
        public static DynamicObject[] GetInventoryDatas(Context context, List<string> ids)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(context);
            try
            {

                return service.GetInventoryDatas(context, ids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The DynamicObject[] overload. How the array is read and what the result contains are
        /// decided by the service.
        /// </summary>
        public static DynamicObject[] GetInventoryDatas(Context context, DynamicObject[] dynamics)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(context);
            try
            {

                return service.GetInventoryDatas(context, dynamics);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The array counterpart of the ref overload above. It returns the service's array instead
        /// of writing back through a ref parameter.
        /// </summary>
        public static DynamicObject[] GetInventoryQty(Context context, DynamicObject[] inventoryObj)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(context);
            try
            {

                return service.GetInventoryQty(context, inventoryObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// There is no return value. Any outcome the caller can observe comes through the field
        /// object passed in, which is a reference, or through state held by the service.
        /// </summary>
        public static void GetBarCodeBillFilter(Context ctx, BaseDataField field)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {
                service.GetBarCodeBillFilter(ctx, field);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 条码规则
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="barcodeRuleId"></param>
        /// <returns></returns>
        public static DynamicObject[] GetBarCodeRuleById(Context ctx, long barcodeRuleId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetBarCodeRuleById(ctx, barcodeRuleId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Both the organisation id and the bill number are forwarded, so the returned parameter
        /// model can vary with either.
        /// </summary>
        public static BarCodeSysParamsModel GetBarCodeBillSystemParameters(Context ctx, long orgId,string billNo)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetBarCodeBillSystemParameters(ctx, orgId,billNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The result is typed as object, so callers must cast it. The service decides when
        /// defvalue is returned in place of a stored value.
        /// </summary>
        public static object GetSystemProfile(Context ctx, long orgId, string category, string key, object defvalue)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetSystemProfile(ctx, orgId, category, key, defvalue);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// fSubSysID is forwarded as text, and the service applies the filtering.
        /// </summary>
        public static List<EnumItem> GetValidNoteTemplatesBySubSys(Context ctx, string fSubSysID)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetValidNoteTemplatesBySubSys(ctx, fSubSysID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// billId defaults to null. When it is omitted, null is forwarded to the service as is.
        /// </summary>
        public static List<EnumItem> GetBarCodeMainTemplatesByPDA(Context ctx, string billId = null)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetBarCodeMainTemplatesByPDA(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This and the _Org, Define_Org, _User, _Assist, _Customer and _CustomerNum variants below
        /// differ only in the service method they call and the extra filter argument they pass.
        /// None of them changes or checks its arguments.
        /// </summary>
        public static List<EnumItem> GetValidNoteTemplatesByBillId(Context ctx,string billId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetValidNoteTemplatesByBillId(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<EnumItem> GetValidNoteTemplatesByBillId_Org(Context ctx, string billId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetValidNoteTemplatesByBillId_Org(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<EnumItem> GetValidNoteTemplatesByBillIdDefine_Org(Context ctx, string billId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetValidNoteTemplatesByBillIdDefine_Org(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<EnumItem> GetValidNoteTemplatesByBillId_User(Context ctx, string billId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetValidNoteTemplatesByBillId_User(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// assistId is passed as a string alongside billId.
        /// </summary>
        public static List<EnumItem> GetValidNoteTemplatesByBillId_Assist(Context ctx, string billId,string assistId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetValidNoteTemplatesByBillId_Assist(ctx, billId, assistId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The customer is given by a numeric id here, while the next variant takes a customer
        /// number string.
        /// </summary>
        public static List<EnumItem> GetValidNoteTemplatesByBillId_Customer(Context ctx, string billId, long customerId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetValidNoteTemplatesByBillId_Customer(ctx, billId, customerId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<EnumItem> GetValidNoteTemplatesByBillId_CustomerNum(Context ctx, string billId, string customerNum)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetValidNoteTemplatesByBillId_CustomerNum(ctx, billId, customerNum);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// type defaults to null and is forwarded as null when omitted. The int result is whatever
        /// the service returns, including any value it uses for "no rule".
        /// </summary>
        public static int GetDefRuleIdbyFormId(Context ctx, string formId, string type = null)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetDefRuleIdbyFormId(ctx, formId,type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// sformid and sruleid are forwarded together, and the service shapes the returned
        /// collection.
        /// </summary>
        public static DynamicObjectCollection GetBarCodeItemFieldInfo(Context ctx, string sformid, long sruleid)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetBarCodeItemFieldInfo(ctx, sformid, sruleid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The dictionary maps int keys to lists of strings and is handed over as the same object.
        /// The bool is the service's own success flag.
        /// </summary>
        public static bool UpdateDefFormToRule(Context ctx,Dictionary<int, List<string>> dBilllList)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.UpdateDefFormToRule(ctx, dBilllList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The service returns a string-to-long map for the given rule id.
        /// </summary>
        public static Dictionary<string, long> GetFieldRules(Context ctx, long fieldRuleId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetFieldRules(ctx, fieldRuleId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The service builds this string-to-string dictionary from the same form id and rule id
        /// pair used by GetBarCodeItemFieldInfo.
        /// </summary>
        public static Dictionary<string,string> GetBarCodeItemFieldDic(Context ctx, string sformid, long sruleid)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {
                return service.GetBarCodeItemFieldDic(ctx, sformid,sruleid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The list of form ids is forwarded as is, and the filtered list comes back from the
        /// service.
        /// </summary>
        public static List<string> GetDefFormForRule(Context ctx, List<string> lFormIds)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {
                return service.GetDefFormForRule(ctx, lFormIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// id is an int here, while most other ids in this class are long. Callers holding a long
        /// must narrow it before calling.
        /// </summary>
        public static DynamicObject[] LoadBillData(Context ctx, string bill, int id)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.LoadBillData(ctx, bill, id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Only the context is passed, so the result depends on the context alone.
        /// </summary>
        public static DynamicObjectCollection GetBarCodeMainFile(Context ctx)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetBarCodeMainFile(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The yes-or-no answer for this barcode and target form is computed entirely by the
        /// service.
        /// </summary>
        public static bool IsCanOutScan(Context ctx, string barCode, string tarBillFormID)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.IsCanOutScan(ctx, barCode, tarBillFormID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same argument shape as IsCanOutScan, but a separate service check. A caller wanting both
        /// answers makes two calls, and each call opens its own instance.
        /// </summary>
        public static bool IsFirstInThenOut(Context ctx, string barCode, string tarBillFormID)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.IsFirstInThenOut(ctx, barCode, tarBillFormID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// FFIFOStatus defaults to "1", so callers that omit it send "1". The date comes back as a
        /// string, and its format is set by the service.
        /// </summary>
        public static string GetBillDateByMaterial(Context ctx, string  materialnumber, string stocknumber, string barcode ,string FFIFOStatus= "1")
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {
                return service.GetBillDateByMaterial(ctx, materialnumber, stocknumber, barcode,FFIFOStatus);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The same as GetBillDateByMaterial, with a lot number added between stocknumber and
        /// barcode. The argument order must match the service signature.
        /// </summary>
        public static string GetBillDateByMaterialaAndBath(Context ctx, string materialnumber, string stocknumber,string lotnumber, string barcode, string FFIFOStatus = "1")
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {
                return service.GetBillDateByMaterialaAndBath(ctx, materialnumber, stocknumber, lotnumber, barcode, FFIFOStatus);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// There are no inputs beyond the context and no return value. Success can only be seen
        /// through an exception or its absence.
        /// </summary>
        public static void RepairBarCodeSeq(Context ctx)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {
                service.RepairBarCodeSeq(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The int type selects what the service returns, and the dictionary is passed back
        /// unchanged.
        /// </summary>
        public static Dictionary<string, string> GetFlexValues(Context ctx, int type)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetFlexValues(ctx, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns a single DynamicObject for one material. Any null result is the service's
        /// answer.
        /// </summary>
        public static DynamicObject GetMaterialParams(Context ctx,long materialId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {
                              

                return service.GetMaterialParams(ctx, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The serial text and material id are resolved by the service to a long id.
        /// </summary>
        public static long GetSerialId(Context ctx,string serialNo,long materialId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {                

                return service.GetSerialId(ctx, serialNo, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The lot text and material id are resolved by the service to a long id. GetLotTextById
        /// below takes an id and returns text.
        /// </summary>
        public static long GetLotId(Context ctx, string strLot, long materialId)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetLotId(ctx, strLot, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据批号id获取批次号
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lotId"></param>
        /// <returns></returns>
        public static string GetLotTextById(Context ctx, long lotId)
        {
            // The lot id is forwarded, and the text is produced by the service.
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {

                return service.GetLotTextById(ctx, lotId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取默认包装规则
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static long GetDefaultPackageRule(Context ctx)
        {
            // Only the context is sent. The long rule id is whatever the service picks as the
            // default.
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(ctx);
            try
            {
                return service.GetDefaultPackageRule(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据单据内码获取最大流水号
        /// </summary>
        /// <param name="context"></param>
        /// <param name="formId"></param>
        /// <param name="idKey"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static int GetMaxNumber(Context context, string formId, string idKey, string filter)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(context);
            try
            {
                return service.GetMaxNumber(context, formId, idKey, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 扫描框归类
        /// </summary>
        /// <param name="targetBillFormId"></param>
        /// <returns></returns>
        public static string ScanConfigBillClassify(string targetBillFormId)
        {
            string barcodeHead = string.Empty; // 条码头
            string invType = string.Empty;

            if (BarCodeConst.KEY2INVTYPE.ContainsKey(targetBillFormId))
            {
                invType = BarCodeConst.KEY2INVTYPE[targetBillFormId];
            }

            // Only "1", "2" and "3" pass through unchanged. Every other value, including the empty
            // string from an unmapped form, becomes "99". Example: a form mapped to "2" returns
            // "2", and a form mapped to "5" or missing from the map returns "99".
            switch (invType)
            {
                case "1":
                    barcodeHead = "1"; // 入库单
                    break;
                case "2":
                    barcodeHead = "2"; // 出库单
                    break;
                case "3":
                    barcodeHead = "3"; // 移库单
                    break;
                default:
                    barcodeHead = "99"; // 通用单据
                    break;
            }
            return barcodeHead;
        }


        /// <summary>
        /// 替换"小于"大于"
        /// </summary>
        /// <param name="barCode">条码号</param>
        /// <returns></returns>
        public static string toReplaceLt(string barCode)
        {
            // Replaces '<' first, then '>'. The entities it adds contain neither character, so the
            // order does not matter and nothing is replaced twice. A null barCode throws
            // NullReferenceException, and an empty string comes back empty. Example: "A<B>C"
            // becomes "A&lt;B&gt;C".
            barCode = barCode.Replace("<", "&lt;");
            return barCode.Replace(">", "&gt;");
        }

        /// <summary>
        ///  替换"&lt;" "&gt;"
        /// </summary>
        /// <param name="barCode">条码号</param>
        /// <returns></returns>
        public static string toReplace(string barCode)
        {
            // This reverses toReplaceLt only for text that had no "&lt;" or "&gt;" of its own
            // before escaping. A barcode that already contained the literal text "&lt;" comes back
            // as "<", so the round trip changes it. The method does not decode "&amp;" or any
            // other entity.
            barCode = barCode.Replace("&lt;", "<");
            return barCode.Replace("&gt;", ">");
        }

        /// <summary>
        /// 将条码列表转换成字符串
        /// </summary>
        /// <param name="barcodes"></param>
        /// <returns></returns>
        public static string BarcodesConvertListTOString(List<string> barcodes)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (string str in barcodes)
            {
                // Every item gets a trailing comma, including the last one, and the last comma is
                // removed below.
                stringBuilder.Append("'" + str.Replace("'", "''") + "',");
            }
            // TrimEnd strips only trailing commas. Each item ends with a quote, so only the final
            // separator is removed.
            return stringBuilder.ToString().TrimEnd(new char[] { ',' });
        }
                

        /// <summary>
        ///根据条码检查是否有凑批
        /// </summary>
        /// <param name="context"></param>
        /// <param name="importArgs"></param>
        /// <returns></returns>
        public static string CheckIsNoteLot(Context context, BarcodeIsExistOrUseArgs importArgs)
        {
            IBarCodeCommonService service = ServiceFactory.GetService<IBarCodeCommonService>(context);
            try
            {

                return service.CheckIsNoteLot(context, importArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
