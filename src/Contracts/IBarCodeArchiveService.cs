/*
 * Declares archive and unarchive calls for barcode main files, packaging, scan records and print
 * logs; each call returns an int.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarCodeArchiveServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeArchiveService
    {
        /// <summary>
        /// Unarchiving selects records by id, while the archive calls below select by a start and
        /// end date.
        /// </summary>
        int UnArchiveBarCodeMainFile(Context ctx, List<long> ids);
        int UnArchiveBarCodePackaging(Context ctx, List<long> ids);
        /// <summary>
        /// The only archive call that also takes a list of rule objects along with its date range.
        /// </summary>
        int ArchiveBarCodeMainFile(Context ctx, DateTime startDate, DateTime endDate, List<DynamicObject> rules);
        int ArchiveBarCodeScanRecord(Context ctx, DateTime startDate, DateTime endDate);
        int ArchiveBarCodePrintLog(Context ctx, DateTime startDate, DateTime endDate);
        int ArchiveBarCodePackaging(Context ctx, DateTime startDate, DateTime endDate);
    }
}
