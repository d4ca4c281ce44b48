/*
 * Forwards stock-up operations to an IBarCodeStockUpService from ServiceFactory. These operations
 * start an asynchronous push-down run, create downstream bills from scan records and read the
 * field list for a bill. Each call uses its own service instance, which is closed in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    public class BarCodeStockUpServiceHelper
    {
        /// <summary>
        /// 异步生成下推单
        /// </summary>
        public static void RunAsync(Context context, List<DynamicObject> DynamicObjects)
        {
            var svr = ServiceFactory.GetService<IBarCodeStockUpService>(context);
            try
            {
                // The finally closes the service as soon as RunAsync returns; the helper itself
                // does not wait for any work the service started.
                svr.RunAsync(context, DynamicObjects);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 生成下游单据
        /// </summary>
        public static string CreateBillByGeneralStockUp(Context context, DynamicObject[] dyscan, Dictionary<long, List<string>> stockSumIdDic = null)
        {
            var svr = ServiceFactory.GetService<IBarCodeStockUpService>(context);
            try
            {
                // stockSumIdDic defaults to null, so callers that omit it pass null on to the
                // service.
                return svr.CreateBillByGeneralStockUp(context, dyscan, stockSumIdDic);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 获取字段列表
        /// </summary>
        public static List<ScanConfigFieldModel> GetFieldList(Context context, CreateBillModel billArgObj, ref string mainQtyKey)
        {
            var svr = ServiceFactory.GetService<IBarCodeStockUpService>(context);
            try
            {
                // mainQtyKey is passed by ref, so a value the service assigns to it reaches the
                // caller's variable as well as the returned list.
                return svr.GetFieldList(context, billArgObj, ref mainQtyKey);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
