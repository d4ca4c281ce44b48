/*
 * Gives callers static wrappers so they can use an IBarCodeBaseInfoService implementation without
 * managing its lifetime. Every method follows one pattern: get a service instance from
 * ServiceFactory for the given context, pass all arguments unchanged to the service method of the
 * same name, and close the instance in a finally block. No state is kept between calls, so each
 * call opens and closes its own instance and the methods can be called in any order. Return values
 * and ref and out values reach the caller exactly as the service produces them.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Newtonsoft.Json.Linq;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// Holds only static methods and no fields, so an instance of this class carries nothing.
    /// </summary>
    public class BarCodeBaseInfoServiceHelper
    {
        /// <summary>
        /// Returns whatever string id the service resolves for the material number; this helper
        /// adds no null or empty check, so such input reaches the service unchanged.
        /// </summary>
        public static string GetMaterialId(Context context, string materialNum)
        {
            // The instance is fetched anew on each call and bound to the context passed in, so
            // nothing is reused between calls.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetMaterialId(context, materialNum);
            }
            finally
            {
                // Closing in finally releases the instance even when the service call throws; the
                // exception still reaches the caller after the close.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns nothing directly; its results come back through the three ref arguments, which
        /// the service may fill or replace, so callers must pass assigned variables and read them
        /// again after the call.
        /// </summary>
        public static void GetFlex(Context context, string sType, ref IViewService iserver, ref Dictionary<string, string> values, ref FormMetadata metadata)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                // ref hands over the caller's own variables, so any reassignment inside the
                // service is visible to the caller after return.
                service.GetFlex(context, sType, ref iserver, ref values, ref metadata);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The optional type defaults to 0 and is passed on unchanged, so omitting it is the same
        /// as passing 0.
        /// </summary>
        public static Dictionary<string, string> GetDFlexValues(Context context, int type = 0)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetDFlexValues(context, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Bill type, stock id and number go to the service as given, with no validation in this
        /// helper.
        /// </summary>
        public static long GetFlexId(Context context, string billType, long lStockID, string strNumber)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetFlexId(context, billType, lStockID, strNumber);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取仓位维度信息
        /// </summary>
        [Obsolete("此方法已被弃用,没有绑定维度关联字段 请尽量使用GetFlexValuesByBaseId(Context context, long baseId, long flexID, string billFieldKey, out string flexName)")]
        public static string GetFlexValues(Context context, long flexID, string billFieldKey, out string flexName)
        {
            // The Obsolete attribute has no error flag, so callers still compile, with a warning,
            // and the call still reaches the service; flexName is assigned only through the
            // service's out parameter.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetFlexValues(context, flexID, billFieldKey, out flexName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }



        /// <summary>
        ///  获取仓位维度信息
        /// </summary>
        /// <param name="flexID">维度ID</param>
        /// <param name="flexName">维度名称</param>
        public static string GetFlexValuesByBaseId(Context context, long baseId, long flexID, string billFieldKey, out string flexName)
        {
            // Differs from GetFlexValues only by the extra baseId passed to the service, and
            // flexName again comes back through out.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetFlexValuesByBaseId(context, baseId, flexID, billFieldKey, out flexName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Needs only the context and returns the service's dictionary as is.
        /// </summary>
        public static Dictionary<string, string> GetAuxPropKeys(Context context)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetAuxPropKeys(context);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The stock id is passed on unchanged, and the dictionary's contents depend entirely on
        /// the service.
        /// </summary>
        public static Dictionary<string, string> GetStockPlaceKeys(Context context, long lStockID)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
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
        /// Besides the returned JObject, the service may write a stock id back through
        /// lBackStockID, so callers should read that variable after the call instead of assuming it
        /// keeps its input value.
        /// </summary>
        public static JObject GetBaseDataInfoJsonStock(Context context, long mainOrgId, string billType, long lStockID, string strNumber, ref long lBackStockID)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBaseDataInfoJsonStock(context, mainOrgId, billType, lStockID, strNumber, ref lBackStockID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The context parameter is named ctx here, but the method follows the same open, call,
        /// close pattern, and isLike is a string passed straight through.
        /// </summary>
        public static DynamicObjectCollection GetStockLocIDByStockIDNew(Context ctx, long lStockID, string stockLocNumber, string isLike)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(ctx);
            try
            {
                return service.GetStockLocIDByStockIDNew(ctx, lStockID, stockLocNumber, isLike);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        [Obsolete("此方法因性能问题废弃，请使用新的带有分页参数的方法 GetBaseDataListByFilter2")]
        public static JSONArray GetBaseDataInfoJsonNew(Context context, long mainOrgId, string billType,
                                                      string baseFilter, string strNumber, string islike)
        {
            // Obsolete like its List overload; the two differ only in taking one number or a list
            // of numbers, and both raise a compiler warning where they are used.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBaseDataInfoJsonNew(context, mainOrgId, billType, baseFilter, strNumber, islike);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Paged variant: limt and pagNum reach the service unchanged, and this helper does no
        /// check on zero or negative values.
        /// </summary>
        public static JSONArray GetBaseDataInfoJsonNew2(Context context, long mainOrgId, string billType,
                                                      string baseFilter, string strNumber, string islike, int limt, int pagNum)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBaseDataInfoJsonNew2(context, mainOrgId, billType, baseFilter, strNumber, islike, limt, pagNum);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        [Obsolete("此方法因性能问题废弃，请使用新的带有分页参数的方法 GetBaseDataListByFilter2")]
        public static JSONArray GetBaseDataInfoJsonNew(Context context, long mainOrgId, string billType, string baseFilter,
       List<string> strNumberArr, string islike)
        {
            // Overload resolution picks this version when a List<string> is passed in the fifth
            // position and the single-string version when a string is passed; a bare null literal
            // there would be ambiguous and fail to compile.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBaseDataInfoJsonNew(context, mainOrgId, billType, baseFilter, strNumberArr, islike);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes a whole DynamicObject instead of numbers and hands that same reference to the
        /// service.
        /// </summary>
        public static JSONArray GetBaseDataInfoJsonByBarCodeMainFile(Context context, DynamicObject BarCodeMainFileInfo)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBaseDataInfoJsonByBarCodeMainFile(context, BarCodeMainFileInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObject[] GetBaseDataByNumberOrg(Context context, string basedataFormID, long mainOrgId,
            string valueNumber, string assistantId = null)
        {

            // assistantId defaults to null, and that null is passed on unchanged when the caller
            // omits it.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBaseDataByNumberOrg(context, basedataFormID, mainOrgId, valueNumber, assistantId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }

        public static string GetBaseDataByNumberOrg_SQL(Context context, string basedataFormID, long mainOrgId,
                                               string valueNumber, string strType, string strTable, string strFID)
        {
            // The table, type and key name strings are passed along beside the lookup arguments;
            // this helper does not inspect them.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBaseDataByNumberOrg_SQL(context, basedataFormID, mainOrgId, valueNumber, strType, strTable, strFID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static Dictionary<string, string> GetBatchBaseDataByNumberOrg_SQL(Context context, string basedataFormID, long mainOrgId,
                                               HashSet<string> numbers, string tableName, string pkName, string assistantId)
        {
            // Because numbers is a HashSet, the batch reaching the service holds no duplicate
            // numbers; an empty set is passed on as is.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBatchBaseDataByNumberOrg_SQL(context, basedataFormID, mainOrgId, numbers, tableName, pkName, assistantId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObject[] GetAllBaseDataByOrgID(Context context, string basedataFormID,
       long mainOrgId, string filterStr = "")
        {
            // filterStr is optional and is passed on unchanged whether or not the caller supplies
            // it.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetAllBaseDataByOrgID(context, basedataFormID, mainOrgId, filterStr);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        [Obsolete("此方法因性能问题废弃，请使用新的带有分页参数的方法 GetBaseDataListByFilter2")]
        public static DynamicObject[] GetBaseDataListByFilter(Context context, string basedataFormID, long mainOrgId,
            string valueNumber, string baseFilter, string isLike, string assistantId = null)
        {
            // The paged GetBaseDataListByFilter2 takes these same arguments plus limt and pageNum,
            // placed before assistantId.
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBaseDataListByFilter(context, basedataFormID, mainOrgId, valueNumber, baseFilter, isLike, assistantId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObject[] GetBaseDataListByFilter2(Context context, string basedataFormID, long mainOrgId,
           string valueNumber, string baseFilter, string isLike, int limt, int pageNum, string assistantId = null)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                // The paging values are passed in the same position the service signature expects,
                // just before assistantId.
                return service.GetBaseDataListByFilter2(context, basedataFormID, mainOrgId, valueNumber, baseFilter, isLike, limt, pageNum, assistantId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #region 通过WebApi获取基础资料信息
        /// <summary>
        /// All inputs arrive in one BaseDataImportArgs object; the fully qualified
        /// Kingdee.BOS.Context is the same type named Context elsewhere in this class.
        /// </summary>
        public static JSONArray GetBaseData(Kingdee.BOS.Context ctx, BaseDataImportArgs argsObj)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(ctx);
            try
            {
                return service.GetBaseData(ctx, argsObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion


        /// <summary>
        /// Second overload of GetBaseDataInfoJsonNew2, chosen when a List&lt;string&gt; of numbers
        /// is passed; its paging arguments are named limit and pageNum and are passed on in the
        /// same order as in the single-number version.
        /// </summary>
        public static JSONArray GetBaseDataInfoJsonNew2(Context context, long mainOrgId, string billType, string baseFilter,
      List<string> strNumberArr, string islike, int limit, int pageNum)
        {
            var service = ServiceFactory.GetService<IBarCodeBaseInfoService>(context);
            try
            {
                return service.GetBaseDataInfoJsonNew2(context, mainOrgId, billType, baseFilter, strNumberArr, islike, limit, pageNum);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
