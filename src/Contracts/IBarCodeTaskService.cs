/*
 * Declares the task and stock-up operations, reached through
 * ServiceFactory.GetService<IBarCodeTaskService>(ctx). That lookup throws KeyNotFoundException if
 * no creator was registered for the interface.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeTaskServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeTaskService
    {
        /// <summary>
        /// bv is typed as object, so the call compiles with any argument.
        /// </summary>
        void PackTaskEntryByLotFIFO(Context context, object bv, DynamicObjectCollection taskEntityDyc);
        void SetBarcodeStockUpList(Context context, CreateBillModel billArgObj, DynamicObject taskDy, JArray allitems);
        void StockUpListCreateBill(Context context);
        void BackWriteTaskExeStatus(Context context, string taskNo);
        int GetQtyFieldCount(Context context, List<DynamicObject> dyScanEntrys, string targetBillFormId);
    }
}
