/*
 * Exposes two static stock lookups, by query arguments and by barcode objects. Each one gets an
 * IStockInventoryService for the given context, passes its arguments through unchanged, and closes
 * the service in a finally block, whether the call returns or throws. The helper holds no state,
 * so the methods can be called in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// 库存查询服务帮助类
    /// </summary>
    public class StockInventoryServiceHelper
    {
        /// <summary>
        /// 查询库存信息
        /// </summary>
        public static ServiceOutArgAbstract QueryInventoryQty(Context context, InventoryImportArgs argsObj)
        {
            // The service is resolved anew on every call, and the try begins only after it is
            // obtained, so CloseService runs only for an instance that exists.
            IStockInventoryService business = ServiceFactory.GetService<IStockInventoryService>(context);
            try
            {
                return business.QueryInventoryQty(context, argsObj);
            }
            finally
            {
                ServiceFactory.CloseService(business);
            }
        }

        /// <summary>
        /// 取库存详情根据条码
        /// </summary>
        public static Dictionary<string, DynamicObject> GetInventroyFrBarcode(Context context, long defaultSolutionId, List<DynamicObject> barcodeObjs, Dictionary<string, object> options)
        {
            IStockInventoryService business = ServiceFactory.GetService<IStockInventoryService>(context);
            try
            {
                // Whatever the service returns, including null or an empty dictionary, goes
                // straight back to the caller.
                return business.GetInventroyFrBarcode(context, defaultSolutionId, barcodeObjs, options);
            }
            finally
            {
                ServiceFactory.CloseService(business);
            }
        }

    }
}
