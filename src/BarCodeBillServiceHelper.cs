/*
 * Gives callers static entry points to the barcode bill service. Most methods resolve an
 * IBarCodeBillService for the given Context through ServiceFactory, pass their arguments on in
 * order to the member of the same name, and return its result. Each method closes the service in a
 * finally block, so it is released even when the call throws. Nothing is kept between calls: every
 * call opens and closes its own service instance. Callers that read and later write related data,
 * such as session bill info for a scan configuration id, must pass matching keys themselves.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// Holds only static methods and no fields, so nothing is cached here between calls; a service
    /// obtained in one method is closed before that method returns and is never reused by another.
    /// </summary>
    [HotUpdate]
    public class BarCodeBillServiceHelper
    {
        #region 批量条码

        /// <summary>
        /// Fetches the SessionBillInfos the service returns for scanConfigId. The
        /// SetThisSessionBarCodeBillInfos overloads below take the same id, so a caller pairing a
        /// read with a later write must pass the same value to both.
        /// </summary>
        public static SessionBillInfos GetThisSessionBarCodeBillInfos(Context context, long scanConfigId)
        {
            // The service is obtained before the try, so if GetService itself throws, the finally
            // block is never entered and CloseService is not handed an instance that was never
            // obtained.
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetThisSessionBarCodeBillInfos(context, scanConfigId);
            }
            finally
            {
                // Runs whether the call returned or threw, so the service handle is released on
                // every path; the return value has already been computed by the time this runs.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards billInfo under scanConfigId without any partial-update flag; the four-argument
        /// overload below is the one that sends that flag.
        /// </summary>
        public static void SetThisSessionBarCodeBillInfos(Context context, long scanConfigId, SessionBillInfos billInfo)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.SetThisSessionBarCodeBillInfos(context, scanConfigId, billInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same as the overload above but also forwards isPartialUpdate, which the three-argument
        /// overload does not supply to the service.
        /// </summary>
        public static void SetThisSessionBarCodeBillInfos(Context context, long scanConfigId, SessionBillInfos billInfo, bool isPartialUpdate)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.SetThisSessionBarCodeBillInfos(context, scanConfigId, billInfo, isPartialUpdate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the MD5 and GUID values exactly as given; this wrapper neither computes nor
        /// normalizes either value, so callers must pass them in the form the service compares.
        /// </summary>
        public static string CheckRepeat(Context context, string MD5, string GUID)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CheckRepeat(context, MD5, GUID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes no key besides the context, so unlike CheckRepeat it cannot target a single MD5 or
        /// GUID pair.
        /// </summary>
        public static void ClearRepeat(Context context)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.ClearRepeat(context);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Builds a CreateBillModel from the default solution id alone; the overload below also
        /// passes a source form id.
        /// </summary>
        public static CreateBillModel InitCreateBillArgs(Context context, long defaultSolutionId)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.InitCreateBillArgs(context, defaultSolutionId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Adds srcFormId to the request, so a caller that already knows the source form passes it
        /// through instead of leaving the service without it.
        /// </summary>
        public static CreateBillModel InitCreateBillArgs(Context context, long defaultSolutionId, string srcFormId)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.InitCreateBillArgs(context, defaultSolutionId, srcFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Both out values are assigned by the service call inside the try. If that call throws,
        /// the exception propagates after CloseService runs, and the caller never reads the out
        /// values.
        /// </summary>
        public static Entity GetBillEntryInfo(Context context, string billType, out FormMetadata formMeataData, out string materialFieldKey)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillEntryInfo(context, billType, out formMeataData, out materialFieldKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// Returns the BarCodeScanConfigModel for a solution id. That is the model type taken by
        /// the GetBillDataByNo, GetBillDataByNos, GetBillInfoByData and GetBarcodeFilter overloads
        /// below, so callers of those can fetch it here first.
        /// </summary>
        public static BarCodeScanConfigModel GetScanConfig(Context context, long defaultSolutionId)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetScanConfig(context, defaultSolutionId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the source form metadata, the barcode-to-source field mapping, one source entry
        /// row and the entry filters, and returns the service's bool verdict without change.
        /// </summary>
        public static bool CheckSourceEntry(Context context, FormMetadata sourceFormMeta, Dictionary<string, string> sourceBarFieldMapping, DynamicObject srcEntry, Dictionary<string, string> entryFilters)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CheckSourceEntry(context, sourceFormMeta, sourceBarFieldMapping, srcEntry, entryFilters);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Looks up bill info by source bill number without a source form id; the overload below
        /// adds srcFormId as a fifth value.
        /// </summary>
        public static BarCodeBillInfos GetBillInfoBySourceBillNo(Context context, long defaultSolutionId, string billNo, Dictionary<string, string> entryFilters)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillInfoBySourceBillNo(context, defaultSolutionId, billNo, entryFilters);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same lookup as above, with srcFormId forwarded after the entry filters.
        /// </summary>
        public static BarCodeBillInfos GetBillInfoBySourceBillNo(Context context, long defaultSolutionId,
            string billNo, Dictionary<string, string> entryFilters, string srcFormId)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillInfoBySourceBillNo(context, defaultSolutionId, billNo, entryFilters, srcFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns a JArray rather than a typed model, so callers read its items as JSON tokens.
        /// </summary>
        public static JArray GetBillInfoBySourceBillType(Context context, string billType)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillInfoBySourceBillType(context, billType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Single-bill form: doBillInfo is one DynamicObject, while the overloads below take a List
        /// of bill objects.
        /// </summary>
        public static BarCodeBillInfos GetBillInfoByData(Context context, BarCodeScanConfigModel configModel, string billType, DynamicObject doBillInfo, Dictionary<string, string> srcEntryIdSeq, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillInfoByData(context, configModel, billType, doBillInfo, srcEntryIdSeq, srcFieldValuesDic);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// List form of the call above, with the same source entry sequence map and field-value map
        /// forwarded alongside the list.
        /// </summary>
        public static BarCodeBillInfos GetBillInfoByData(Context context, BarCodeScanConfigModel configModel, string billType, List<DynamicObject> doBillInfos, Dictionary<string, string> srcEntryIdSeq, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillInfoByData(context, configModel, billType, doBillInfos, srcEntryIdSeq, srcFieldValuesDic);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Generic form. T must be BarCodeBillInfos or a subclass with a parameterless constructor,
        /// which the new() constraint guarantees to the service. The declared return type is still
        /// BarCodeBillInfos, so callers cast to T to reach subclass members.
        /// </summary>
        public static BarCodeBillInfos GetBillInfoByData<T>(Context context, BarCodeScanConfigModel configModel, string billType, List<DynamicObject> doBillInfos, Dictionary<string, string> srcEntryIdSeq, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic) where T : BarCodeBillInfos, new()
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillInfoByData<T>(context, configModel, billType, doBillInfos, srcEntryIdSeq, srcFieldValuesDic);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Adds the optional srcBillIdToBillNo map, which defaults to null. A call with exactly six
        /// arguments and an explicit type argument binds to the overload above, because C# prefers
        /// the candidate that needs no default filled in. This overload is reached only when the
        /// seventh argument is written out.
        /// </summary>
        public static BarCodeBillInfos GetBillInfoByData<T>(Context context, BarCodeScanConfigModel configModel, string billType, List<DynamicObject> doBillInfos, Dictionary<string, string> srcEntryIdSeq, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic, Dictionary<string, string> srcBillIdToBillNo = null) where T : BarCodeBillInfos, new()
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillInfoByData<T>(context, configModel, billType, doBillInfos, srcEntryIdSeq, srcFieldValuesDic, srcBillIdToBillNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Fetches one bill by number and type, using a solution id. The overload below takes a
        /// ready BarCodeScanConfigModel instead, and GetBillDataByNos handles several numbers at
        /// once.
        /// </summary>
        public static DynamicObject GetBillDataByNo(Context context, string billNo, string billType, long defaultSolutionId)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillDataByNo(context, billNo, billType, defaultSolutionId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the config model directly, so a caller that already holds one from GetScanConfig
        /// avoids passing the solution id again.
        /// </summary>
        public static DynamicObject GetBillDataByNo(Context context, string billNo, string billType, BarCodeScanConfigModel configModel)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillDataByNo(context, billNo, billType, configModel);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Batch form: all numbers share one billType and one config model and go to the service in
        /// a single call. That uses one service instance instead of opening and closing one per
        /// number.
        /// </summary>
        public static List<DynamicObject> GetBillDataByNos(Context context, List<string> billNos, string billType, BarCodeScanConfigModel configModel)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillDataByNos(context, billNos, billType, configModel);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the solution id, owning organization id and card number together and returns
        /// the service's FAChangeBillInfos without change.
        /// </summary>
        public static FAChangeBillInfos GetFAChangeData(Context context, long defaultSolutionId, long ownerOrgId, string cardNumber)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetFAChangeData(context,defaultSolutionId, ownerOrgId, cardNumber);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the string-to-string map the service builds for lStockID; the wrapper does not
        /// check the id, so zero or negative values reach the service as given.
        /// </summary>
        public static Dictionary<string, string> GetStockPlaceKeys(Context context, long lStockID)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetStockPlaceKeys(context, lStockID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the flex object and the FlexValues map; the returned string comes straight from
        /// the service.
        /// </summary>
        public static string GetFlexValuesByObj(Context context, DynamicObject flexObj, Dictionary<string, string> FlexValues)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetFlexValuesByObj(context, flexObj, FlexValues);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Gets a field mapping from a barcode rule id and a target bill name;
        /// GetBarFieldMappingByScanConfig below gets one from a scan configuration object instead.
        /// </summary>
        public static Dictionary<string, string> GetBarFieldMappingByField(Context context, long barcodeRuleId, string targetBillName)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBarFieldMappingByField(context, barcodeRuleId, targetBillName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static Dictionary<string, string> GetBarFieldMappingByScanConfig(Context context, DynamicObject scanConfigObj)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBarFieldMappingByScanConfig(context, scanConfigObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's ServiceOutArgs for the auth code without inspecting it, so reading
        /// its outcome is left to the caller.
        /// </summary>
        public static ServiceOutArgs CheckAuthByCode(Context context, long defaultSolutionId, string authCode)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CheckAuthByCode(context, defaultSolutionId, authCode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// ignoreLotPicking defaults to false, so callers that omit it send false; the resulting
        /// array comes from the service as is.
        /// </summary>
        public static DynamicObject[] CreatePushDraftBill(Context context, string targetBillType, Dictionary<string, List<string>> srcList, string sourceBillFormId, string createBillFormId, string srcEntryKey, Dictionary<string, List<Dictionary<string, string>>> srcFieldValuesDic, bool ignoreLotPicking = false)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CreatePushDraftBill(context, targetBillType, srcList, sourceBillFormId, createBillFormId, srcEntryKey, srcFieldValuesDic, ignoreLotPicking);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// scanConfigId is a string here, unlike the long ids elsewhere in this class, and it is
        /// forwarded without conversion.
        /// </summary>
        public static string GetBillTypesByScanConfig(Context context, string scanConfigId, string srcBillType)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillTypesByScanConfig(context, scanConfigId, srcBillType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the bill name as given and returns the service's string result.
        /// </summary>
        public static String GetBillTypesByBillName(Context context, String billName)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetBillTypesByBillName(context, billName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Both billid and billformId are strings and pass through unchanged.
        /// </summary>
        public static String GetSourceBillTypes(Context context, String billid, String billformId)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetSourceBillTypes(context, billid, billformId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 批量提交

        /// <summary>
        /// Forwards all eleven arguments in declared order. The method returns nothing, so whatever
        /// it produces reaches the caller only through the objects passed in, such as billEntry,
        /// argsObj and the two maps, or through effects inside the service.
        /// </summary>
        public static void PackBarCodeInfo(Context context,JObject billEntry, object bv, CreateBillModel argsObj, List<Field> MainFieldInfo, Dictionary<Field, string> BarCodeMainEntryMap, int rowCount, string billid, string billentryid, Dictionary<string, string> mainBaseDataId, Dictionary<string, string> rewirteBarcodeMain)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.PackBarCodeInfo(context, billEntry, bv, argsObj, MainFieldInfo, BarCodeMainEntryMap, rowCount,
                    billid, billentryid,mainBaseDataId, rewirteBarcodeMain);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the source bill id, entry id and sub-entry id together with argsObj. As a void
        /// call, its effect reaches the caller only through argsObj or the service.
        /// </summary>
        public static void PackSrcList(Context context, string sourceBillId, string billentryid,string billsubentryid, CreateBillModel argsObj)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.PackSrcList(context, sourceBillId, billentryid, billsubentryid, argsObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Here bv comes before billEntry, while PackBarCodeInfo takes billEntry first. Each
        /// wrapper forwards in its own declared order, so swapping them at a call site changes
        /// which parameter receives the JObject.
        /// </summary>
        public static void PackDataEntry(Context context, object bv, JObject billEntry, DynamicObject entryObj, int rowCount, CreateBillModel argsObj, bool isTask, List<Field> MainFieldInfo,  Dictionary<string, string> mainBaseDataId, bool isBillHead)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.PackDataEntry(context, bv, billEntry, entryObj, rowCount, argsObj, isTask, MainFieldInfo, mainBaseDataId, isBillHead);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the head properties, the entry property array, argsObj and isTask without
        /// change; nothing is returned.
        /// </summary>
        public static void packData(Context context, JObject parentProperties, JArray entryProperties, CreateBillModel argsObj, bool isTask)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.packData(context, parentProperties, entryProperties,  argsObj, isTask);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Groups a flat list of scanned barcode rows by bill before saving. For each new bill it
        /// selects the rows that belong to it, then hands the resulting map to the service's
        /// dictionary-based SaveAndAuditOperate.
        /// </summary>
        public static List<Dictionary<string, string>> SaveAndAuditOperate(
            Context context,
            CreateBillModel argsObj,
            List<DynamicObject> newBillDatas,
            List<Dictionary<string, string>> scanBarCodeInfos)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                // Filled from newBillDatas in iteration order. Keys are the bill objects
                // themselves, so the same DynamicObject appearing twice makes Add throw
                // ArgumentException. That exception is thrown inside the try, so the finally below
                // still closes the service.
                var billBarCodeInfos = new Dictionary<DynamicObject, List<Dictionary<string, string>>>();
                foreach (var row in newBillDatas)
                {
                    // Reads the bill's Id. Convert.ToInt64 turns a null Id into 0 and throws on a
                    // value it cannot convert, such as DBNull.
                    long newBillId = Convert.ToInt64(row["Id"]);
                    // A scan row belongs to this bill when it has no FID key, its FID is blank, or
                    // its FID text equals the Id. ContainsKey is tested first, so p["FID"] is
                    // never read for rows lacking the key. Example: rows {no FID}, {FID=""},
                    // {FID="1001"}, {FID="1002"} give bill 1001 the first three rows and bill 1002
                    // the first two plus the fourth. Rows without an FID are therefore copied into
                    // every bill's list. Matching is by text, so FID "01001" does not match Id
                    // 1001.
                    var billScanInfo = scanBarCodeInfos.Where(p => !p.ContainsKey("FID") ||
                        ObjectUtils.IsNullOrEmptyOrWhiteSpace(p["FID"]) ||
                        StringUtils.EqualsIgnoreCase(p["FID"], newBillId.ToString())).ToList();

                    billBarCodeInfos.Add(row, billScanInfo);
                }

                // An empty newBillDatas yields an empty map, which is still sent to the service.
                return service.SaveAndAuditOperate(context, argsObj, billBarCodeInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量保存并审核
        /// </summary>
        /// <param name="context"></param>
        /// <param name="argsObj"></param>
        /// <param name="newBillDatas">key：对象，value：需要处理的条码数据</param>
        /// <returns>当前成功的条码集合</returns>
        public static List<Dictionary<string, string>> SaveAndAuditOperate(
            Context context,
            CreateBillModel argsObj,
            Dictionary<DynamicObject, List<Dictionary<string, string>>> newBillDatas)
        {
            // Unlike the list overload above, no grouping happens here: the caller's map is sent
            // as given, so each bill's barcode list must already be filtered to that bill.
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.SaveAndAuditOperate(context, argsObj, newBillDatas);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The context is used only to obtain the service; the service's GetMatchItem receives just
        /// the form metadata and dys, not the context.
        /// </summary>
        public static Dictionary<string,bool> GetMatchItem(Context context,FormMetadata createBillFormMetaData, DynamicObject dys)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetMatchItem(createBillFormMetaData,dys);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's list of string maps for argsObj without change.
        /// </summary>
        public static List<Dictionary<string, string>>CreatePushBill(Context context, CreateBillModel argsObj)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CreatePushBill(context, argsObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Marked Obsolete with the error flag set, so any call that binds to this string-id
        /// overload fails to compile. Passing a DynamicObject as the second argument selects the
        /// overload below instead.
        /// </summary>
        [Obsolete("此方法已被弃用, 请使用 BarCodeBillServiceHelper.UpdateBillInfo(Context, DynamicObject, CreateBillModel, out List<Dictionary<string, string>>)", true)]
        public static DynamicObject UpdateBillInfo(Context context, string billID, CreateBillModel argsObj , out List<Dictionary<string, string>> thisScanBarCodeInfos)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.UpdateBillInfo(context, billID, argsObj, out thisScanBarCodeInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 回写条码单据对象
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dyObject">目标单据对象</param>
        /// <param name="argsObj"></param>
        /// <param name="thisScanBarCodeInfos"></param>
        /// <returns></returns>
        public static DynamicObject UpdateBillInfo(Context context, DynamicObject dyObject, CreateBillModel argsObj, out List<Dictionary<string, string>> thisScanBarCodeInfos)
        {
            // thisScanBarCodeInfos is assigned by the service call; the wrapper adds nothing to it
            // before returning.
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.UpdateBillInfo(context, dyObject, argsObj, out thisScanBarCodeInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the bill id, form id and scan entries. It returns nothing, so a caller cannot
        /// tell from this call whether any write happened.
        /// </summary>
        public static void backWirte(Context context, string billID, string formId, JArray scanEntrys)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.backWirte(context, billID, formId, scanEntrys);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 盘点任务

        /// <summary>
        /// Forwards one object and its field list and returns the JSON object built by the service.
        /// </summary>
        public static JObject GetScanTaskToJson(Context context, DynamicObject obj, List<Field> FieldInfo)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetScanTaskToJson(context, obj, FieldInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// billNos and isCombined pass straight through; the returned string is whatever the
        /// service returns, unchecked here.
        /// </summary>
        public static string createTask(Context context, long scanId, string[] billNos,bool isCombined)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.createTask(context, scanId, billNos, isCombined);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// bv is typed as object and forwarded as is, so its real type is whatever the caller and
        /// the service agree on.
        /// </summary>
        public static void createTaskEntities(Context context, object bv, CreateBillModel createBillModel, string[] billNos)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.createTaskEntities(context, bv, createBillModel, billNos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the two long-keyed source maps, the bill object, the entity and the main
        /// organization id to the service in declared order.
        /// </summary>
        public static void packTaskEntry(Context context, object bv, CreateBillModel createBillModel, List<Field> FieldInfo, Dictionary<long, string> srcBillnos, Dictionary<long, DynamicObject> srcBills,
            DynamicObject doBillInfo, DynamicObject entity, long mainOrgId)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.packTaskEntry(context, bv, createBillModel, FieldInfo, srcBillnos, srcBills, doBillInfo, entity, mainOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Takes only the context and bv, so anything it builds goes into bv or stays in the
        /// service.
        /// </summary>
        public static void packSumEntry(Context context, object bv)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.packSumEntry(context, bv);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Forwards the model, dys and the allitems array; nothing is returned.
        /// </summary>
        public static void MutilTaskEntry(Context context, CreateBillModel billArgObj, DynamicObject dys, JArray allitems)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.MutilTaskEntry(context, billArgObj, dys, allitems);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the JArray the service builds for one bill number.
        /// </summary>
        public static JArray PackTaskMutilSubmitData(Context context, string billNo)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.PackTaskMutilSubmitData(context, billNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 反射工具方法

        /// <summary>
        /// sourceBillIds is sent as a whole array in one call; the result maps strings to string
        /// lists as the service builds them.
        /// </summary>
        public static Dictionary<string, List<string>> GetSrcEntryIds(Context context, string sourceBillFormId, string[] sourceBillIds, string srcEntryKey)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetSrcEntryIds(context, sourceBillFormId, sourceBillIds, srcEntryKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the form id, its metadata and the Form object and returns an untyped object, so
        /// callers cast it to the type they expect.
        /// </summary>
        public static Object CreateListFormObject(Context context, string targetBillFormId, FormMetadata targetBillFormMetaData, Form targetForm)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CreateListFormObject(context,targetBillFormId, targetBillFormMetaData, targetForm);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Like CreateListFormObject, but newBillId is sent as well; the result is again an untyped
        /// object.
        /// </summary>
        public static Object CreateEditFormObject(Context context, long newBillId, string targetBillFormId, FormMetadata targetBillFormMetaData, Form targetForm)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CreateEditFormObject(context, newBillId, targetBillFormId, targetBillFormMetaData,targetForm);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Has no DefaultBillTypeId parameter: it sends null for that and false for isPush, so it
        /// is the same service call as the overload below with those two values fixed.
        /// </summary>
        public static Object CreateNewFormObject(Context context, string targetBillFormId, FormMetadata targetBillFormMetaData, Form targetForm,bool isHavingSource = false)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CreateNewFormObject(context, targetBillFormId, targetBillFormMetaData, targetForm, null, isHavingSource, false);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// A bool as the fifth argument binds to the overload above and a string binds here.
        /// Passing null as the fifth argument also binds here, since null cannot convert to bool.
        /// isHavingSource and isPush default to false.
        /// </summary>
        public static Object CreateNewFormObject(Context context, string targetBillFormId, FormMetadata targetBillFormMetaData, Form targetForm, string DefaultBillTypeId, bool isHavingSource = false ,bool isPush = false)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CreateNewFormObject(context, targetBillFormId, targetBillFormMetaData, targetForm, DefaultBillTypeId, isHavingSource, isPush);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region BarCodeScanInventory

        /// <summary>
        /// Takes the context from barcodeExplainArgs.Context rather than a separate parameter, so a
        /// null barcodeExplainArgs throws NullReferenceException before the try, with no service to
        /// close. invFilter is passed by ref, so a builder the service assigns replaces the
        /// caller's variable.
        /// </summary>
        public static void GetBarcodeFilter(BarcodeExplainArgs barcodeExplainArgs, BarCodeScanConfigModel scanConfigModel, QueryInventoryArgs queryInventoryArgs, ref StringBuilder invFilter)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(barcodeExplainArgs.Context);
            try
            {
                service.GetBarcodeFilter(barcodeExplainArgs, scanConfigModel, queryInventoryArgs, ref invFilter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Keyed by a barcode object and a config model; the overload below replaces the config
        /// model with an explicit list of query fields.
        /// </summary>
        public static void GetBarcodeFilter(Context context, DynamicObject barcodeobj, BarCodeScanConfigModel scanConfigModel, QueryInventoryArgs queryInventoryArgs, ref StringBuilder invFilter)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.GetBarcodeFilter(context, barcodeobj, scanConfigModel, queryInventoryArgs, ref invFilter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Same ref handling of invFilter as the overloads above, with queryFields forwarded in
        /// place of a config model.
        /// </summary>
        public static void GetBarcodeFilter(Context context, DynamicObject barcodeobj,  List<string> queryFields, QueryInventoryArgs queryInventoryArgs, ref StringBuilder invFilter)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.GetBarcodeFilter(context, barcodeobj, queryFields, queryInventoryArgs, ref invFilter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Builds filter input from a JObject rather than a barcode object; invFilter is again
        /// passed by ref.
        /// </summary>
        public static void GetFiledFilter(Context context, JObject infoObj, BarCodeScanConfigModel scanConfigModel, QueryInventoryArgs queryInventoryArgs, ref StringBuilder invFilter)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.GetFiledFilter(context, infoObj, scanConfigModel, queryInventoryArgs, ref invFilter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// fieldjson is passed by ref, so the service can replace the caller's JObject as well as
        /// change it; showname is forwarded as given.
        /// </summary>
        public static void LoopPackInventoryFiled(Context context, DynamicObject InventoryObj, string billFiledstr, QueryInventoryArgs queryInventoryArgs, bool showname, ref JObject fieldjson)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.LoopPackInventoryFiled(context, InventoryObj, billFiledstr, queryInventoryArgs, showname, ref fieldjson);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns string-keyed decimal values for MaterielID; GetReserveNumByMaterielID below
        /// takes the same string and returns a JArray instead.
        /// </summary>
        public static Dictionary<string, decimal> GetReserveNumDicByMaterielID(Context context, string MaterielID)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetReserveNumDicByMaterielID(context, MaterielID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// JSON form of the lookup above, for callers that need an array rather than a dictionary.
        /// </summary>
        public static JArray GetReserveNumByMaterielID(Context context, string MaterielID)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetReserveNumByMaterielID(context, MaterielID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 报表方案
        /// <summary>
        /// srcBillDataDyc is sent as a whole array in one call, together with the source bill
        /// metadata and the scan configuration.
        /// </summary>
        public static JArray GetSrcBillDataToJson(Context context, BarCodeScanConfigModel scanConfig, DynamicObject[] srcBillDataDyc, FormMetadata srcBillMeta)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetSrcBillDataToJson(context, scanConfig, srcBillDataDyc, srcBillMeta);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// InBatchReportData below takes the same ReportBillImportArgs; the two wrappers differ
        /// only in which service member they call.
        /// </summary>
        public static JObject InReportData(Context context, ReportBillImportArgs importArgs)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.InReportData(context, importArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same argument shape as InReportData; the JObject result comes from the service's batch
        /// member.
        /// </summary>
        public static JObject InBatchReportData(Context context, ReportBillImportArgs importArgs)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.InBatchReportData(context, importArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The last three parameters have defaults: isNewRow false, oldRowIndex null, isAddUp
        /// false. All eleven values are forwarded in order, so omitting them sends those defaults
        /// to the service.
        /// </summary>
        public static void UpdateBillEntryInfo(Context context, CreateBillModel argsObj, Dictionary<string, object> viewDict, object bv, DynamicObject rowObj, List<Dictionary<string, string>> thisScanBarCodeInfos, long newBillId, int rowIndex, bool isNewRow = false, string oldRowIndex = null, bool isAddUp = false)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.UpdateBillEntryInfo(context, argsObj, viewDict, bv, rowObj, thisScanBarCodeInfos, newBillId, rowIndex, isNewRow, oldRowIndex, isAddUp);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards bill number and bill type and returns the service's JArray without change.
        /// </summary>
        public static JArray GetAttachmentList(Context context, string billNo, string billType)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetAttachmentList(context, billNo, billType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 扫码盘点  
        /// <summary>
        /// Sends the JObject and scanConfigId and returns the service's string map as is.
        /// </summary>
        public static Dictionary<string, string> GetDataByStockCount(Context context, JObject info, long scanConfigId)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetDataByStockCount(context, info, scanConfigId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 核对

        /// <summary>
        /// All input travels in args; the call returns nothing, so any result reaches the caller
        /// through args or the service.
        /// </summary>
        public static void BillVerifier(Context context, BillVerifierImportArgs args)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.BillVerifier(context, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes only the context, so which records come back is decided by the service from that
        /// context.
        /// </summary>
        public static List<AssistAllocateModel> GetAssistAllocateByUser(Context context)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.GetAssistAllocateByUser(context);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 固定资产变更单

        //打包固定资产变更单数据
        public static void packFAChangeData(Context context,JObject parentProperties, JArray entryProperties,JArray objectEntryProperties, CreateBillModel argsObj)
        {
            // Forwards three JSON containers and argsObj; the head object and both arrays are
            // passed as references the service can fill.
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                service.packFAChangeData(context, parentProperties, entryProperties,objectEntryProperties, argsObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 验证修改状态
        /// <summary>
        /// billId is a string while scanConfigId is a long; both go through unchanged and the
        /// service's string result is returned as is.
        /// </summary>
        public static String CheckAuditBill(Context context, long scanConfigId, string billId)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CheckAuditBill(context, scanConfigId,billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 序列号解析

        /// <summary>
        /// Returns the service's bool for checkArgs; the wrapper adds no check of its own.
        /// </summary>
        public static Boolean CheckSerialStockStatus(Context context, CheckSerivalArgs checkArgs)
        {
            var service = ServiceFactory.GetService<IBarCodeBillService>(context);
            try
            {
                return service.CheckSerialStockStatus(context, checkArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion
    }
}
