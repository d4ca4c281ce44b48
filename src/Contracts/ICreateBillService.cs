/*
 * Declares bill creation, which turns CreateBillImportArgs into ServiceOutArgs. Callers reach it
 * through ServiceFactory.GetService<ICreateBillService>(ctx).
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.Metadata;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that CreateBillServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface ICreateBillService
    {
        ServiceOutArgs CreateBill(Context context, CreateBillImportArgs argsObj);
        /// <summary>
        /// Returns a CreateBillImportArgs, so callers should go on with the returned object rather
        /// than assume that the one passed in was changed.
        /// </summary>
        CreateBillImportArgs ReconfigurationArgsObj(Context context, CreateBillImportArgs argsObj);
        void UpdateExeTimeToBarcodeMain(Context context, CreateBillImportArgs argsObj);
        BillOpenParameter CreateOpenParameter(Context context, FormMetadata metadata, string billTypeId);
    }
}
