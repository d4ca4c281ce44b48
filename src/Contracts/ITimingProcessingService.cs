using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that TimingProcessingServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface ITimingProcessingService
    {
        void RunScanDatas(Context ctx, List<DynamicObject> scanDatas);
        long SaveScanDataIntoAsyncBill(Context context, string submitCtxStr, string submitJsonStr, string billno, string MD5, string guid, string type);
    }
}
