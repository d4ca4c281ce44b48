/*
 * Declares lookups of base data for barcode scanning: material ids, flex and auxiliary-property
 * values, stock places and locations, and base-data records filtered by organisation, number,
 * filter text and paging. Results come back in several forms: JSONArray, JObject, DynamicObject
 * arrays, dictionaries and strings.
 */
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeBaseInfoServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeBaseInfoService
    {
        string GetMaterialId(Context context, string materialNum);
        /// <summary>
        /// Returns nothing directly; the view service, the value dictionary and the form metadata
        /// are all passed by ref.
        /// </summary>
        void GetFlex(Context context, string sType, ref IViewService iserver, ref Dictionary<string, string> values, ref FormMetadata metadata);
        Dictionary<string, string> GetDFlexValues(Context context, int type);
        long GetFlexId(Context context, string billType, long lStockID, string strNumber);
        /// <summary>
        /// Returns the values string and also returns the flex name through an out parameter. The
        /// ByBaseId variant below also takes a baseId.
        /// </summary>
        string GetFlexValues(Context context, long flexID, string billFieldKey, out string flexName);
        string GetFlexValuesByBaseId(Context context, long baseId, long flexID, string billFieldKey, out string flexName);
        Dictionary<string, string> GetAuxPropKeys(Context context);
        Dictionary<string, string> GetStockPlaceKeys(Context context, long lStockID);
        /// <summary>
        /// lBackStockID is passed by ref, so the stock id can be sent back along with the JObject
        /// result.
        /// </summary>
        JObject GetBaseDataInfoJsonStock(Context context, long mainOrgId, string billType, long lStockID, string strNumber, ref long lBackStockID);
        /// <summary>
        /// isLike is a string, like islike in the methods below, not a bool.
        /// </summary>
        DynamicObjectCollection GetStockLocIDByStockIDNew(Context ctx, long lStockID, string stockLocNumber, string isLike);
        /// <summary>
        /// This name has two overloads: one matches a single strNumber, and the other, three lines
        /// below, matches a list of numbers.
        /// </summary>
        JSONArray GetBaseDataInfoJsonNew(Context context, long mainOrgId, string billType, string baseFilter, string strNumber, string islike);
        /// <summary>
        /// Paged form that adds limt and pagNum; the parameter names are kept as they stand.
        /// </summary>
        JSONArray GetBaseDataInfoJsonNew2(Context context, long mainOrgId, string billType, string baseFilter, string strNumber, string islike, int limt, int pagNum);
        JSONArray GetBaseDataInfoJsonNew(Context context, long mainOrgId, string billType, string baseFilter, List<string> strNumberArr, string islike);
        JSONArray GetBaseDataInfoJsonByBarCodeMainFile(Context context, DynamicObject BarCodeMainFileInfo);
        DynamicObject[] GetBaseDataByNumberOrg(Context context, string basedataFormID, long mainOrgId, string valueNumber, string assistantId);
        /// <summary>
        /// Takes table and id column names and returns a string, while GetBaseDataByNumberOrg above
        /// returns DynamicObject records.
        /// </summary>
        string GetBaseDataByNumberOrg_SQL(Context context, string basedataFormID, long mainOrgId, string valueNumber, string strType, string strTable, string strFID);
        /// <summary>
        /// Takes a HashSet of numbers, so each number appears at most once, and returns a
        /// string-to-string dictionary.
        /// </summary>
        Dictionary<string, string> GetBatchBaseDataByNumberOrg_SQL(Context context, string basedataFormID, long mainOrgId, HashSet<string> numbers, string tableName, string pkName, string assistantId);
        DynamicObject[] GetAllBaseDataByOrgID(Context context, string basedataFormID, long mainOrgId, string filterStr);
        DynamicObject[] GetBaseDataListByFilter(Context context, string basedataFormID, long mainOrgId, string valueNumber, string baseFilter, string isLike, string assistantId);
        /// <summary>
        /// Paged form of GetBaseDataListByFilter, with limt and pageNum added.
        /// </summary>
        DynamicObject[] GetBaseDataListByFilter2(Context context, string basedataFormID, long mainOrgId, string valueNumber, string baseFilter, string isLike, int limt, int pageNum, string assistantId);
        /// <summary>
        /// Takes all of its criteria in one BaseDataImportArgs object instead of separate
        /// parameters.
        /// </summary>
        JSONArray GetBaseData(Kingdee.BOS.Context ctx, BaseDataImportArgs argsObj);
        /// <summary>
        /// Paged list overload of GetBaseDataInfoJsonNew2; here the paging parameters are spelled
        /// limit and pageNum.
        /// </summary>
        JSONArray GetBaseDataInfoJsonNew2(Context context, long mainOrgId, string billType, string baseFilter, List<string> strNumberArr, string islike, int limit, int pageNum);
    }
}
