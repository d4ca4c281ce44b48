/*
 * Static helpers that give callers barcode creation, printing, transfer, splitting, flow-number
 * and reuse operations by forwarding each call to an IBarCodeCreateService obtained from
 * ServiceFactory for the given context. Every method takes its own service instance, passes its
 * arguments through unchanged, and closes the instance in a finally block, so nothing is held
 * between calls. Any state shared between operations lives behind the service, not in this class.
 * Callers that chain operations, such as reading a main barcode's max flow and then updating it,
 * get a separate service instance for each step.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
	/// <summary>
	/// Stateless wrapper with only static members. The service is acquired before each try block,
	/// so if GetService throws, CloseService is not reached and no instance needs closing. Once
	/// acquired, the instance is closed whether the forwarded call returns or throws, and any
	/// exception still reaches the caller.
	/// </summary>
	public class BarCodeCreateServiceHelper
	{
		public static BarCodeCreateResult BarCodeCreateByRule(Context ctx, BusinessInfo billInfo, long sRuleId, ExtendedDataEntity[] barCodeDataEntity)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				// The service result is evaluated first, then the finally block closes the
				// service, and only then is the value returned to the caller.
				return service.BarCodeCreateByRule(ctx, billInfo, sRuleId, barCodeDataEntity);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Same as the overload above but without BusinessInfo, so the service must work from the
		/// rule id and entities alone.
		/// </summary>
		public static BarCodeCreateResult BarCodeCreateByRule(Context ctx, long sRuleId, ExtendedDataEntity[] barCodeDataEntity)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				return service.BarCodeCreateByRule(ctx, sRuleId, barCodeDataEntity);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static ExtendedDataEntity[] BarCodeCreatePrintByRule(Context ctx, string formId, long sRuleId, List<DynamicObject> dynamicObjects)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				return service.BarCodeCreatePrintByRule(ctx, formId, sRuleId, dynamicObjects);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Variant that takes its rule and form settings in one BarCodeCreateArgs object instead of
		/// separate formId and rule id parameters.
		/// </summary>
		public static ExtendedDataEntity[] BarCodeCreatePrintByRule(Context context, BarCodeCreateArgs barCodeCreateArgs, List<DynamicObject> dynamicObjects)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(context);
			try
			{
				return service.BarCodeCreatePrintByRule(context, barCodeCreateArgs, dynamicObjects);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static void TransferBarCode(Context context, string sourceBarCode, string transferBarCode, bool transferPack)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(context);
			try
			{
				service.TransferBarCode(context, sourceBarCode, transferBarCode, transferPack);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Batch form of TransferBarCode: the whole list goes to the service in one call under one
		/// service instance.
		/// </summary>
		public static void TransferBarCodeList(Context context, List<TransferBarCodeImportArgs.TransferInfo> transferBarcodes)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(context);
			try
			{
				service.TransferBarCodeList(context, transferBarcodes);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The optional parameters are forwarded as given. A call such as (ctx, info, 5, rows, "X")
		/// sends barcodeDic as null and isWeight as false to the service, and this class does no
		/// defaulting of its own.
		/// </summary>
		public static BarCodeCreateResult BarCodeCreateByRule(Context ctx, BusinessInfo billInfo, long sRuleId, ExtendedDataEntity[] barCodeDataEntity, string formId, Dictionary<string, decimal> barcodeDic = null, bool isWeight = false)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				return service.BarCodeCreateByRule(ctx, billInfo, sRuleId, barCodeDataEntity, formId, barcodeDic, isWeight);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static BarCodeCreateResult BarCodeCreateByRule(Context ctx, BarCodeCreateArgs barCodeCreateArgs, ExtendedDataEntity[] barCodeDataEntity)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				return service.BarCodeCreateByRule(ctx, barCodeCreateArgs, barCodeDataEntity);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Returns whatever integer the service reports. Reading this value and later calling
		/// UpdateMainBarCodeMaxFlow or AccMainBarCodeMaxFlow uses two separate service instances,
		/// not one.
		/// </summary>
		public static int GetMainBarCodeMaxFlow(Context ctx, string mainBarCode)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				return service.GetMainBarCodeMaxFlow(ctx, mainBarCode);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static string GetBarcodeTypeByCode(Context context, string barcode)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(context);
			try
			{
				return service.GetBarcodeTypeByCode(context, barcode);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Passes lowNo to the service as given. This class does no range or sign check on it.
		/// </summary>
		public static void AccMainBarCodeMaxFlow(Context ctx, string mainBarCode, int lowNo)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				service.AccMainBarCodeMaxFlow(ctx, mainBarCode, lowNo);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static void UpdateMainBarCodeMaxFlow(Context ctx, string mainBarCode, int lowNo)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				service.UpdateMainBarCodeMaxFlow(ctx, mainBarCode, lowNo);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// splitCount and barcode go to the service unvalidated, so the service decides how zero,
		/// negative or empty input is handled.
		/// </summary>
		public static List<string> BarCodeSplit(Context ctx, string barcode, int splitCount)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				return service.BarCodeSplit(ctx, barcode, splitCount);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The nullable flags go through as they are, so null reaches the service unchanged rather
		/// than being turned into false here.
		/// </summary>
		public static List<long> BarCodeSplitCreate(Context ctx, string mainBarCode, Dictionary<string, decimal> splitBarCodeDic, bool? bControlNum = null, bool? bSplitNumberConver = null)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				return service.BarCodeSplitCreate(ctx, mainBarCode, splitBarCodeDic, bControlNum, bSplitNumberConver);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Returns nothing. Changes, if any, happen inside the service, and callers learn of
		/// failure only through an exception.
		/// </summary>
		public static void UpdateBarcodeMain(Context ctx, BusinessInfo billInfo, ExtendedDataEntity entity, long ruleId, List<string> codeNumbers, Dictionary<string, decimal> qtyDic)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(ctx);
			try
			{
				service.UpdateBarcodeMain(ctx, billInfo, entity, ruleId, codeNumbers, qtyDic);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The build infos, rule ids and import arguments are sent together in one service call.
		/// </summary>
		public static void BatchPackAutoBuildBarCode(Context context, List<PackAutoBuildImportArgs.BarCodeBuildInfo> barCodeBuildInfos, List<long> ruleids, PackAutoBuildImportArgs importArgs)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(context);
			try
			{
				service.BatchPackAutoBuildBarCode(context, barCodeBuildInfos, ruleids, importArgs);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Forwards the whole import argument object in a single call, and the service's response
		/// is not returned to the caller.
		/// </summary>
		public static void BatchBarCodeReUse(Context context, BarcodeImportArgs importArgs)
		{
			IBarCodeCreateService service = ServiceFactory.GetService<IBarCodeCreateService>(context);
			try
			{
				service.BatchBarCodeReUse(context, importArgs);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
