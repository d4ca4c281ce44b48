/*
 * Declares calls for a barcode execution list: creating the list, confirming a barcode against a
 * scan configuration, and deleting barcodes or updating their status by list id.
 */
using Kingdee.BOS;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that BarcodeExListServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IBarCodeExListScanService
    {
        object CreateBarcodeExecutionList(Context context);
        string ConfirmBarCode(Context context, BarCodeScanConfigModel scanConfigModel, long listId, JObject barcodeObj, string targetBillFormId);
        void DeleteSingleBarCode(Context context, long id, string barcode);
        /// <summary>
        /// Batch form of DeleteSingleBarCode. It takes a list of barcodes for one id, the same
        /// shape UpdateBarCodeStatus uses.
        /// </summary>
        void DeleteBatchBarCode(Context context, long id, List<string> barcodes);
        void UpdateBarCodeStatus(Context context, long id, List<string> barcodes);
    }
}
