/*
 * Gives static access to barcode task operations. These assemble task entries by lot FIFO, queue
 * barcodes for push-down, create bills from the current queue, write back task execution counts
 * and count quantity fields. Each method gets an IBarCodeTaskService from ServiceFactory for the
 * context, forwards its arguments in the same order and closes the service in finally.
 * StockUpListCreateBill takes only the context. Nothing passed to SetBarcodeStockUpList flows to
 * it through this helper, which keeps no state.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    public class BarCodeTaskServiceHelper
    {
        /// <summary>
        /// 按批次先进先出装配任务分录
        /// </summary>
        public static void PackTaskEntryByLotFIFO(Context context, object bv, DynamicObjectCollection taskEntityDyc)
        {
            var svr = ServiceFactory.GetService<IBarCodeTaskService>(context);
            try
            {
                // bv is typed object and is handed on without a cast; taskEntityDyc is forwarded
                // as the same collection instance.
                svr.PackTaskEntryByLotFIFO(context, bv, taskEntityDyc);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }

        }
        /// <summary>
        /// 设置条码下推组装队列
        /// </summary>
        public static void SetBarcodeStockUpList(Context context, CreateBillModel billArgObj, DynamicObject taskDy, JArray allitems)
        {
            var svr = ServiceFactory.GetService<IBarCodeTaskService>(context);
            try
            {
               // allitems is a Newtonsoft JArray forwarded as given, alongside the bill arguments
               // and the task object.
               svr.SetBarcodeStockUpList(context, billArgObj, taskDy, allitems);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 当前批次数据创建下推单
        /// </summary>
        public static void StockUpListCreateBill(Context context)
        {
            var svr = ServiceFactory.GetService<IBarCodeTaskService>(context);
            try
            {
                // Only the context is forwarded, so this call relies entirely on state kept by the
                // service or its data source.
                svr.StockUpListCreateBill(context);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        ///装配任务执行次数回写
        /// </summary>
        public static void BackWriteTaskExeStatus(Context context, string taskNo)
        {
            var svr = ServiceFactory.GetService<IBarCodeTaskService>(context);
            try
            {
                // taskNo is forwarded without a null or empty check.
                svr.BackWriteTaskExeStatus(context, taskNo);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 计算数量字段总计数
        /// </summary>
        public static int GetQtyFieldCount(Context context, List<DynamicObject> dyScanEntrys, string targetBillFormId)
        {
            var svr = ServiceFactory.GetService<IBarCodeTaskService>(context);
            try
            {
                // The int count comes straight from the service; targetBillFormId selects the form
                // it is computed against.
                return svr.GetQtyFieldCount(context, dyScanEntrys, targetBillFormId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
