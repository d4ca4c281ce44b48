using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that SecurityCodeCommonServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface ISecurityCodeCommonService
    {
        DynamicObject GetAnticounterfeitConfig(Context context);
        string CheckAntiCounterfeit(Context context, SecurityCodeImportArgs argsObj);
    }
}
