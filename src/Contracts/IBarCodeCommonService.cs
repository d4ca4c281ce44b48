/*
 * Declares common barcode helper calls. They cover MD5 hashing, inventory quantity and data,
 * barcode rules and field mappings, system parameters and profiles, and print-template lists by
 * bill and scope. They also cover scan-order checks, material, lot and serial lookups, and
 * maximum-number queries.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeCommonServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeCommonService
    {
        /// <summary>
        /// The only member here that takes no Context and has a single string parameter.
        /// </summary>
        string GetMD5(string Sourcein);
        /// <summary>
        /// Fills one inventory object through ref. The array overload further down returns the
        /// objects instead.
        /// </summary>
        void GetInventoryQty(Context context, ref DynamicObject inventoryObj);
        /// <summary>
        /// Inventory data can be requested by a list of string ids or by an array of
        /// DynamicObjects.
        /// </summary>
        DynamicObject[] GetInventoryDatas(Context context, List<string> ids);
        DynamicObject[] GetInventoryDatas(Context context, DynamicObject[] dynamics);
        DynamicObject[] GetInventoryQty(Context context, DynamicObject[] inventoryObj);
        void GetBarCodeBillFilter(Context ctx, BaseDataField field);
        DynamicObject[] GetBarCodeRuleById(Context ctx, long barcodeRuleId);
        BarCodeSysParamsModel GetBarCodeBillSystemParameters(Context ctx, long orgId, string billNo);
        /// <summary>
        /// Looks up a profile value by organisation, category and key, and takes a default as an
        /// object. The return type is object, so callers must cast it.
        /// </summary>
        object GetSystemProfile(Context ctx, long orgId, string category, string key, object defvalue);
        /// <summary>
        /// Each of these template lookups returns an EnumItem list. They differ by scope:
        /// sub-system, bill, organisation, user, assistant, customer id or customer number.
        /// </summary>
        List<EnumItem> GetValidNoteTemplatesBySubSys(Context ctx, string fSubSysID);
        List<EnumItem> GetBarCodeMainTemplatesByPDA(Context ctx, string billId);
        List<EnumItem> GetValidNoteTemplatesByBillId(Context ctx, string billId);
        List<EnumItem> GetValidNoteTemplatesByBillId_Org(Context ctx, string billId);
        List<EnumItem> GetValidNoteTemplatesByBillIdDefine_Org(Context ctx, string billId);
        List<EnumItem> GetValidNoteTemplatesByBillId_User(Context ctx, string billId);
        List<EnumItem> GetValidNoteTemplatesByBillId_Assist(Context ctx, string billId, string assistId);
        List<EnumItem> GetValidNoteTemplatesByBillId_Customer(Context ctx, string billId, long customerId);
        List<EnumItem> GetValidNoteTemplatesByBillId_CustomerNum(Context ctx, string billId, string customerNum);
        int GetDefRuleIdbyFormId(Context ctx, string formId, string type);
        DynamicObjectCollection GetBarCodeItemFieldInfo(Context ctx, string sformid, long sruleid);
        /// <summary>
        /// Takes a map from int to a list of form id strings and returns a bool.
        /// </summary>
        bool UpdateDefFormToRule(Context ctx, Dictionary<int, List<string>> dBilllList);
        Dictionary<string, long> GetFieldRules(Context ctx, long fieldRuleId);
        /// <summary>
        /// Same formid and rule id as GetBarCodeItemFieldInfo above, but returns a string-to-string
        /// dictionary instead of a collection.
        /// </summary>
        Dictionary<string,string> GetBarCodeItemFieldDic(Context ctx, string sformid, long sruleid);
        List<string> GetDefFormForRule(Context ctx, List<string> lFormIds);
        /// <summary>
        /// The id here is an int, while most other ids in these interfaces are long.
        /// </summary>
        DynamicObject[] LoadBillData(Context ctx, string bill, int id);
        DynamicObjectCollection GetBarCodeMainFile(Context ctx);
        /// <summary>
        /// Both scan checks take a barcode and the target form id and return a bool.
        /// </summary>
        bool IsCanOutScan(Context ctx, string barCode, string tarBillFormID);
        bool IsFirstInThenOut(Context ctx, string barCode, string tarBillFormID);
        /// <summary>
        /// The AndBath variant below also takes a lot number. Both take FFIFOStatus as a string.
        /// </summary>
        string GetBillDateByMaterial(Context ctx, string materialnumber, string stocknumber, string barcode, string FFIFOStatus);
        string GetBillDateByMaterialaAndBath(Context ctx, string materialnumber, string stocknumber, string lotnumber, string barcode, string FFIFOStatus);
        void RepairBarCodeSeq(Context ctx);
        Dictionary<string, string> GetFlexValues(Context ctx, int type);
        DynamicObject GetMaterialParams(Context ctx, long materialId);
        /// <summary>
        /// Serial and lot ids are resolved within one material. GetLotTextById maps a lot id back
        /// to its text.
        /// </summary>
        long GetSerialId(Context ctx, string serialNo, long materialId);
        long GetLotId(Context ctx, string strLot, long materialId);
        string GetLotTextById(Context ctx, long lotId);
        long GetDefaultPackageRule(Context ctx);
        /// <summary>
        /// Returns an int for the given form, id key and filter string.
        /// </summary>
        int GetMaxNumber(Context context, string formId, string idKey, string filter);
        string CheckIsNoteLot(Context context, BarcodeIsExistOrUseArgs importArgs);
    }
}
