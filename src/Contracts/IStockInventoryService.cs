using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that StockInventoryServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IStockInventoryService
    {
        ServiceOutArgAbstract QueryInventoryQty(Context context, InventoryImportArgs argsObj);
        Dictionary<string, DynamicObject> GetInventroyFrBarcode(Context context, long defaultSolutionId, List<DynamicObject> barcodeObjs, Dictionary<string, object> options);
    }
}
