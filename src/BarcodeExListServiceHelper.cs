/*
 * Wraps the barcode execution-list scanning service with the same shape as the FIFO scan helper:
 * create a batch, confirm a barcode, delete one or many barcodes and update status. Each call gets
 * an IBarCodeExListScanService from ServiceFactory and closes it in finally. Its ConfirmBarCode
 * differs from the FIFO one by taking a target bill form id in place of the interaction flag, with
 * barcodeObj placed before it.
 */
using Kingdee.BOS;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    public class BarcodeExListServiceHelper
    {
        /// <summary>
        /// 生成一个扫描批次
        /// </summary>
        public static object CreateBarcodeExecutionList(Context context)
        {
            var svr = ServiceFactory.GetService<IBarCodeExListScanService>(context);
            try
            {
                // The batch is returned typed as object, so callers must cast it to the service's
                // actual type.
                return svr.CreateBarcodeExecutionList(context);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 确认条码
        /// </summary>
        /// <param name="listId">批次Id</param>
        public static string ConfirmBarCode(Context context, BarCodeScanConfigModel scanConfigModel, long listId, JObject barcodeObj, string targetBillFormId)
        {
            var svr = ServiceFactory.GetService<IBarCodeExListScanService>(context);
            try
            {
                // targetBillFormId comes last here, after barcodeObj, and all five arguments are
                // forwarded in this order.
                return svr.ConfirmBarCode(context, scanConfigModel, listId, barcodeObj, targetBillFormId);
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
            var svr = ServiceFactory.GetService<IBarCodeExListScanService>(context);
            try
            {
                // This void call reports failure only by throwing; the finally closes the service
                // before the exception leaves.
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
            var svr = ServiceFactory.GetService<IBarCodeExListScanService>(context);
            try
            {
                // barcodes reaches the service untouched, so an empty list or duplicates are the
                // service's to handle.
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
            var svr = ServiceFactory.GetService<IBarCodeExListScanService>(context);
            try
            {
                // The id and barcode list mirror DeleteBatchBarCode, and the finally still closes
                // the service if the update throws.
                svr.UpdateBarCodeStatus(context, id, barcodes);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
