/*
 * Forwards bill-creation operations to an ICreateBillService. These create a bill from import
 * arguments, rebuild those arguments, write execution time back to barcode main records and build
 * a bill open parameter from form metadata. Each method gets and closes its own service instance.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.Metadata;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    public class CreateBillServiceHelper
    {
        public static ServiceOutArgs CreateBill(Context context, CreateBillImportArgs argsObj)
        {
            var svr = ServiceFactory.GetService<ICreateBillService>(context);
            try
            {
                // The ServiceOutArgs result is returned exactly as the service produced it.
                return svr.CreateBill(context, argsObj);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        public static CreateBillImportArgs ReconfigurationArgsObj(Context context, CreateBillImportArgs argsObj)
        {
            var svr = ServiceFactory.GetService<ICreateBillService>(context);
            try
            {
                // Callers get back whatever object the service returns, which may or may not be
                // argsObj itself.
                return svr.ReconfigurationArgsObj(context, argsObj);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        public static void UpdateExeTimeToBarcodeMain(Context context, CreateBillImportArgs argsObj)
        {
            var svr = ServiceFactory.GetService<ICreateBillService>(context);
            try
            {
                // This is a void call, so any failure surfaces only as an exception, raised after
                // the service is closed.
                svr.UpdateExeTimeToBarcodeMain(context, argsObj);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        public static BillOpenParameter CreateOpenParameter(Context context, FormMetadata metadata, string billTypeId = "")
        {
            var svr = ServiceFactory.GetService<ICreateBillService>(context);
            try
            {
                // When billTypeId is omitted, its declared default is forwarded as given, with no
                // substitution here.
                return svr.CreateOpenParameter(context, metadata, billTypeId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
