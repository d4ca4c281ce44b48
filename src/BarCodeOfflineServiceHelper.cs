/*
 * Static helpers that get an IBarCodeOfflineService from ServiceFactory for the given context,
 * forward a single call with the same arguments, and close the service in a finally block. Because
 * of the finally block, the service is released even when the forwarded call throws. Each method
 * gets and closes its own service instance, so no state is kept between calls.
 */
using Kingdee.BOS;
using Kingdee.K3.BD.BarCode.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    public class BarCodeOfflineServiceHelper
    {
        public static void InitSQLiteFileByConfig(Context context, bool isAccumulate)
        {
            IBarCodeOfflineService barCodeOfflineService = ServiceFactory.GetService<IBarCodeOfflineService>(context);
            try
            {
                barCodeOfflineService.InitSQLiteFileByConfig(context, isAccumulate);
            }
            finally
            {
                ServiceFactory.CloseService(barCodeOfflineService);
            }
        }
        /// <summary>
        /// The defaults (null offTable, org id 0, isAccumulate false, outBarCodeRange "1") are
        /// passed to the service unchanged, and the service decides what each value means.
        /// </summary>
        public static void InitSQLiteFile(Context context, List<string> offTable = null, long thisMainOrgId = 0, bool isAccumulate = false, string outBarCodeRange = "1")
        {
            IBarCodeOfflineService barCodeOfflineService = ServiceFactory.GetService<IBarCodeOfflineService>(context);
            try
            {
                barCodeOfflineService.InitSQLiteFile(context, offTable, thisMainOrgId, isAccumulate, outBarCodeRange);
            }
            finally
            {
                ServiceFactory.CloseService(barCodeOfflineService);
            }
        }

        public static byte[] GetSQLiteFile(Context context)
        {
            IBarCodeOfflineService barCodeOfflineService = ServiceFactory.GetService<IBarCodeOfflineService>(context);
            try
            {
                // The returned array is taken before the finally block runs, so the caller still
                // gets it after the service has been closed.
                return barCodeOfflineService.GetSQLiteFile(context);
            }
            finally
            {
                ServiceFactory.CloseService(barCodeOfflineService);
            }
        }
    }
}
