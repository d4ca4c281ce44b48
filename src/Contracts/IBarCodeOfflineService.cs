using Kingdee.BOS;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeOfflineServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeOfflineService
    {
        void InitSQLiteFileByConfig(Context context, bool isAccumulate);
        void InitSQLiteFile(Context context, List<string> offTable, long thisMainOrgId, bool isAccumulate, string outBarCodeRange);
        byte[] GetSQLiteFile(Context context);
    }
}
