/*
 * Exposes anti-counterfeit operations, which read the configuration object and check a security
 * code, by forwarding to an ISecurityCodeCommonService that is obtained for each call and closed
 * in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    public class SecurityCodeCommonServiceHelper
    {
        public static DynamicObject GetAnticounterfeitConfig(Context context)
        {
            var svr = ServiceFactory.GetService<ISecurityCodeCommonService>(context);
            try
            {
                // Nothing is cached here, so each call gets a new service instance and returns the
                // DynamicObject it yields.
                return svr.GetAnticounterfeitConfig(context);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 防伪验证
        /// </summary>
        public static string CheckAntiCounterfeit(Context context, SecurityCodeImportArgs argsObj)
        {
            var svr = ServiceFactory.GetService<ISecurityCodeCommonService>(context);
            try
            {
                // The string result of the check is returned as produced; the helper does not
                // interpret it.
                return svr.CheckAntiCounterfeit(context, argsObj);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
