/*
 * Wraps two ITimingProcessingService operations. One runs a batch of scan records. The other
 * stores a submission's context string, JSON, bill number, hash, guid and type, and returns the
 * service's long result. Each call opens a service for the context, forwards its arguments and
 * closes the service in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// 基于数据库的定时轮询消息队列帮住类
    /// </summary>
    public class TimingProcessingServiceHelper
    {
        /// <summary>
        /// 执行异步队列
        /// </summary>
        public static void RunScanDatas(Context ctx, List<DynamicObject> scanDatas)
        {
            ITimingProcessingService svr = ServiceFactory.GetService<ITimingProcessingService>(ctx);
            try
            {
                svr.RunScanDatas(ctx, scanDatas);
            }
            finally
            {
                // Closing in finally releases the service even when running the scan data throws,
                // and the exception still reaches the caller.
                ServiceFactory.CloseService(svr);
            }

        }

        /// <summary>
        /// 保存到异步提交表
        /// </summary>
        public static long SaveScanDataIntoAsyncBill(Context context, string submitCtxStr, string submitJsonStr, string billno, string MD5, string guid, string type)
        {
            ITimingProcessingService svr = ServiceFactory.GetService<ITimingProcessingService>(context);
            try
            {
                return svr.SaveScanDataIntoAsyncBill(context, submitCtxStr, submitJsonStr, billno, MD5, guid, type);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
