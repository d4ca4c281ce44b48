/*
 * Wraps IBarCodePrintService so callers with a Context can update barcode print counts, read and
 * save printer settings, check whether bill rows already have barcodes or have been printed, and
 * fetch print templates or PDF output. Each method obtains the service from ServiceFactory for
 * that context, forwards its arguments unchanged, and closes the service in a finally block, so it
 * is released whether the call returns or throws. The class keeps no state, and results come back
 * exactly as the service returns them.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.BOS.Core.Metadata;
using Newtonsoft.Json.Linq;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// 打印助手
    /// </summary>
    public class BarCodePrintServiceHelper
    {
        /// <summary>
        /// 更新条码表的打印次数  POS机条码打印
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="barcode"></param>
        /// <param name="userId"></param>
        /// <param name="printDt"></param>
        /// <param name="ruleId"></param>
        /// <param name="printNumber"></param>
        /// <param name="printCount"></param>
        public static void UpdatePrintCountToMain(Context ctx, string barcode, long userId, DateTime printDt, long ruleId, int printNumber, int printCount)
        {
            // var is inferred as IBarCodePrintService from the generic argument. Because the
            // service is obtained outside the try, a failure here skips CloseService, since no
            // instance exists to close.
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // All seven values go through in their declared order. printNumber and printCount
                // are separate ints, and the helper does not relate or check them.
                service.UpdatePrintCountToMain(ctx, barcode, userId, printDt, ruleId, printNumber, printCount);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取客户端的打印机
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static List<EnumItem> GetLocalPrinters(Context ctx, long userId, long orgId, string ip)
        {
            // 引用服务
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // Returns the list of EnumItem printers for this user, organisation and ip exactly
                // as the service builds it.
                return service.GetLocalPrinters(ctx, userId, orgId, ip);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the same userId, orgId and ip as GetLocalPrinters, plus an optional type that
        /// defaults to null, matching the type parameter of SavePrintAddress.
        /// </summary>
        public static string GetDefaultPrinter(Context ctx, long userId, long orgId, string ip, string type=null)
        {
            // 引用服务
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // The printer string is returned as is. When type is omitted, null is forwarded.
                return service.GetDefaultPrinter(ctx, userId, orgId, ip, type);
            }
            finally
            {
                // 释放服务
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存默认打印地址到后台  type:C-箱码 P-物料条码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="printAddress"></param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <param name="ip"></param>
        public static void SavePrintAddress(Context ctx, string printAddress, long userId, long orgId, string ip, string type = null)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // type is forwarded as given, so omitting it sends null rather than either of the
                // codes listed in the summary above.
                service.SavePrintAddress(ctx, printAddress, userId, orgId, ip, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取条码打印次数
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static int GetPrintCountByBarCode(Context ctx, string barCode)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // Returns the int count for barCode. The helper supplies no default, so the
                // service alone decides how an unknown barcode is handled.
                return service.GetPrintCountByBarCode(ctx, barCode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断选中的单据单据体是否已经生成过条码 
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billNo"></param>
        /// <param name="lItemID"></param>
        /// <param name="formID"></param>
        /// <returns></returns>
        public static bool IsPrintedBarCode(Context ctx, string billNo, long lItemID, string formID)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // lItemID is a single long here, while IsPrintedBarCodes takes its item IDs as one
                // string.
                return service.IsPrintedBarCode(ctx, billNo, lItemID, formID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断选中的单据单据体是否已经生成过条码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billNos"></param>
        /// <param name="itemIDs"></param>
        /// <param name="formID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection IsPrintedBarCodes(Context ctx, string billNos, string itemIDs, string formID)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // Returns a DynamicObjectCollection instead of a bool, so the caller receives the
                // service's rows rather than a single yes or no.
                return service.IsPrintedBarCodes(ctx, billNos, itemIDs, formID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 判断是否重复打印
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billNos"></param>
        /// <param name="itemIDs"></param>
        /// <param name="formID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection IsRepetPrinted(Context ctx, string billNos, string itemIDs, string formID)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // Takes the same argument shape as IsPrintedBarCodes; only the service method
                // called differs.
                return service.IsRepetPrinted(ctx, billNos, itemIDs, formID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询打印模板
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObject GetLastPrintTemplates(Context ctx)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // Only the context is passed, so the service has no other input from this helper
                // to choose the template by.
                return service.GetLastPrintTemplates(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新条码单的打印次数和数量-小程序POS打印通过sqldblabel提供的函数接口调用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="barcode"></param>
        /// <param name="qty"></param>
        public static void SetBarCodePrintQty(Context ctx, string barcode, decimal qty)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // qty is a decimal, so a fractional quantity reaches the service without rounding.
                service.SetBarCodePrintQty(ctx, barcode, qty);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        //标签自定义调整打印内容，对应回写生码单
        public static void SetpatchToMain(Context ctx, string barcode, JArray array, FormMetadata barCodeMainMetaData)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // array and barCodeMainMetaData are reference types passed through directly. Any
                // change the service makes to the JArray is visible to the caller afterwards.
                service.SetpatchToMain(ctx, barcode, array, barCodeMainMetaData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
      
        /// <summary>
        /// 获取pdf打印base64
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns>string</returns>
        public static string GetPrintPDF(Context ctx, object bv, string formId, List<string> billIds, string templateId)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // bv is typed as object and passed through without a cast. A single templateId
                // string selects this overload.
                return service.GetPrintPDF(ctx, bv, formId, billIds, templateId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }



        /// <summary>
        /// 获取pdf打印base64
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns>string</returns>
        public static string GetPrintPDF(Context ctx, object bv, string formId, List<string> billIds, List<string> templateIds)
        {
            var service = ServiceFactory.GetService<IBarCodePrintService>(ctx);
            try
            {
                // The compiler chooses this GetPrintPDF overload over the other by the type of the
                // last argument, List<string> instead of string, and the whole templateIds list
                // goes to the service in one call.
                return service.GetPrintPDF(ctx, bv, formId, billIds, templateIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
