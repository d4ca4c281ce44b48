/*
 * Exposes archive and un-archive operations for barcode records by forwarding to an
 * IBarCodeArchiveService from ServiceFactory, using a new instance for each call and closing it in
 * finally. The un-archive methods take a list of ids, and the archive methods take a start date
 * and an end date. Archiving main files also takes a list of rule objects. Each method returns the
 * service's int result unchanged. The helpers validate nothing, so empty or null lists, reversed
 * dates and null rules all go straight to the service.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    public class BarCodeArchiveServiceHelper
    {
        /// <summary>
        /// 解档
        /// </summary>
        public static int UnArchiveBarCodeMainFile(Context ctx, List<long> ids)
        {
            // Only the forwarded call sits inside the try; a failure in GetService is not followed
            // by CloseService.
            var svr = ServiceFactory.GetService<IBarCodeArchiveService>(ctx);
            try
            {
                // ids is passed through as given, so duplicate ids reach the service untouched.
                return svr.UnArchiveBarCodeMainFile(ctx, ids);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 条码包装解档
        /// </summary>
        public static int UnArchiveBarCodePackaging(Context ctx, List<long> ids)
        {
            var svr = ServiceFactory.GetService<IBarCodeArchiveService>(ctx);
            try
            {
                return svr.UnArchiveBarCodePackaging(ctx, ids);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 条码档案归档(已导入)
        /// </summary>
        public static int ArchiveBarCodeMainFile(Context ctx, DateTime startDate, DateTime endDate, List<DynamicObject> rules)
        {
            var svr = ServiceFactory.GetService<IBarCodeArchiveService>(ctx);
            try
            {
                // Both dates are DateTime, so the compiler would not catch them if they were
                // swapped here; they are forwarded in the order the service declares.
                return svr.ArchiveBarCodeMainFile(ctx, startDate, endDate, rules);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 条码扫描归档
        /// </summary>
        public static int ArchiveBarCodeScanRecord(Context ctx, DateTime startDate, DateTime endDate)
        {
            var svr = ServiceFactory.GetService<IBarCodeArchiveService>(ctx);
            try
            {
                // Unlike ArchiveBarCodeMainFile, scan records, print logs and packaging are
                // archived by date range alone, with no rule list.
                return svr.ArchiveBarCodeScanRecord(ctx, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 条码打印归档
        /// </summary>
        public static int ArchiveBarCodePrintLog(Context ctx, DateTime startDate, DateTime endDate)
        {
            var svr = ServiceFactory.GetService<IBarCodeArchiveService>(ctx);
            try
            {
                return svr.ArchiveBarCodePrintLog(ctx, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 条码包装归档
        /// </summary>
        public static int ArchiveBarCodePackaging(Context ctx, DateTime startDate, DateTime endDate)
        {
            var svr = ServiceFactory.GetService<IBarCodeArchiveService>(ctx);
            try
            {
                return svr.ArchiveBarCodePackaging(ctx, startDate, endDate);
            }
            finally
            {
                // Closing happens after the int has been read, so the returned value does not
                // depend on the service staying open.
                ServiceFactory.CloseService(svr);
            }
        }


    }
}
