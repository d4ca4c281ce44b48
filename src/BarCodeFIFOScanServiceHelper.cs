/*
 * Wraps the FIFO barcode scanning service: it creates a scan batch, confirms a scanned barcode
 * against a batch, deletes one or many barcodes and updates barcode status. Each method gets an
 * IBarCodeFIFOScanService for the context from ServiceFactory, makes one forwarded call and closes
 * the instance in a finally block. The helper holds no state. Any sequencing between batch
 * creation, confirmation and deletion is therefore left to the caller and the service.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    public class BarCodeFIFOScanServiceHelper
    {
        /// <summary>
        /// 确认条码
        /// </summary>
        /// <param name="listId">扫描批次表头Id</param>
        public static string ConfirmBarCode(Context context, BarCodeScanConfigModel scanConfigModel, long listId, bool IsInteractionComfirm, JObject barcodeObj)
        {
            // The service instance is obtained outside the try, so only the forwarded call is
            // guarded by the finally below.
            var svr = ServiceFactory.GetService<IBarCodeFIFOScanService>(context);
            try
            {
                // IsInteractionComfirm and barcodeObj are forwarded unchanged, and the string
                // result is returned without being parsed here.
                return svr.ConfirmBarCode(context, scanConfigModel, listId, IsInteractionComfirm, barcodeObj);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 生成一个扫描批次
        /// </summary>
        public static object CreateNewBarCodeList(Context context)
        {
            var svr = ServiceFactory.GetService<IBarCodeFIFOScanService>(context);
            try
            {
                // The new batch comes back typed as object, so callers have to cast it to whatever
                // the service actually returns.
                return svr.CreateNewBarCodeList(context);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 删除条码
        /// </summary>
        /// <param name="id">单据ID</param>
        /// <param name="barcode">条码号</param>
        public static void DeleteSingleBarCode(Context context, long id, string barcode)
        {
            var svr = ServiceFactory.GetService<IBarCodeFIFOScanService>(context);
            try
            {
                // This is a void call, so an exception is the only sign of failure; it still
                // propagates after the finally closes the service.
                svr.DeleteSingleBarCode(context, id, barcode);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        ///批量删除条码
        /// </summary>
        /// <param name="id">单据ID</param>
        /// <param name="barcodes">条码号集合</param>
        public static void DeleteBatchBarCode(Context context, long id, List<string> barcodes)
        {
            var svr = ServiceFactory.GetService<IBarCodeFIFOScanService>(context);
            try
            {
                // barcodes is passed through as given, so null, empty or duplicate entries reach
                // the service untouched.
                svr.DeleteBatchBarCode(context, id, barcodes);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 更新条码状态
        /// </summary>
        /// <param name="id">单据ID</param>
        /// <param name="barcodes">条码号集合</param>
        public static void UpdateBarCodeStatus(Context context, long id, List<string> barcodes)
        {
            var svr = ServiceFactory.GetService<IBarCodeFIFOScanService>(context);
            try
            {
                // id and barcodes are forwarded in the same order as DeleteBatchBarCode takes
                // them, so callers can reuse the same pair for both.
                svr.UpdateBarCodeStatus(context, id, barcodes);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
