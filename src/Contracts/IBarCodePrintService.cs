/*
 * Declares the printing operations, which callers get through
 * ServiceFactory.GetService<IBarCodePrintService>(ctx). Print counts are read and written per
 * barcode string. Printer lookups and saves take userId, orgId and ip. Printed-state checks take
 * bill numbers, item IDs and a form ID. PDF output comes back as a string.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodePrintServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodePrintService
    {
        void UpdatePrintCountToMain(Context ctx, string barcode, long userId, DateTime printDt, long ruleId, int printNumber, int printCount);
        /// <summary>
        /// GetLocalPrinters, GetDefaultPrinter and SavePrintAddress share the userId, orgId and ip
        /// keys. The last two also take a type string.
        /// </summary>
        List<EnumItem> GetLocalPrinters(Context ctx, long userId, long orgId, string ip);
        string GetDefaultPrinter(Context ctx, long userId, long orgId, string ip, string type);
        void SavePrintAddress(Context ctx, string printAddress, long userId, long orgId, string ip, string type);
        int GetPrintCountByBarCode(Context ctx, string barCode);
        /// <summary>
        /// Checks one bill number and one long item ID and returns bool. IsPrintedBarCodes passes
        /// bill numbers and item IDs each as a single string and returns a collection of rows.
        /// </summary>
        bool IsPrintedBarCode(Context ctx, string billNo, long lItemID, string formID);
        DynamicObjectCollection IsPrintedBarCodes(Context ctx, string billNos, string itemIDs, string formID);
        DynamicObjectCollection IsRepetPrinted(Context ctx, string billNos, string itemIDs, string formID);
        DynamicObject GetLastPrintTemplates(Context ctx);
        void SetBarCodePrintQty(Context ctx, string barcode, decimal qty);
        void SetpatchToMain(Context ctx, string barcode, JArray array, FormMetadata barCodeMainMetaData);
        /// <summary>
        /// The overloads differ only in taking one template ID or a list of them. bv is typed as
        /// object.
        /// </summary>
        string GetPrintPDF(Context ctx, object bv, string formId, List<string> billIds, string templateId);
        string GetPrintPDF(Context ctx, object bv, string formId, List<string> billIds, List<string> templateIds);
    }
}
