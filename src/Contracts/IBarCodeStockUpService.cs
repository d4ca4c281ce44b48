using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeStockUpServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeStockUpService
    {
        void RunAsync(Context context, List<DynamicObject> DynamicObjects);
        string CreateBillByGeneralStockUp(Context context, DynamicObject[] dyscan, Dictionary<long, List<string>> stockSumIdDic);
        List<ScanConfigFieldModel> GetFieldList(Context context, CreateBillModel billArgObj, ref string mainQtyKey);
    }
}
