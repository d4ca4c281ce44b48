/*
 * Gives static entry points for auxiliary-property lookups by forwarding each call to an
 * IAuxPropertyService that ServiceFactory supplies for the given context. Every method follows the
 * same pattern: it gets a service instance, makes one call with the same arguments and returns
 * that result unchanged. It closes the instance in a finally block, so the instance is closed
 * whether the call returns or throws. The helper keeps no state between calls, and each method
 * gets and closes its own instance, so the methods can be called in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    public class AuxPropertyServiceHelper
    {
        /// <summary>
        /// 获取辅助属性分录信息
        /// </summary>
        public static IEnumerable<DynamicObject> GetFlexsItemDetail(Context context)
        {
            // GetService runs before the try, so if getting the service fails there is nothing to
            // close and the exception reaches the caller directly.
            var svr = ServiceFactory.GetService<IAuxPropertyService>(context);
            try
            {
                return svr.GetFlexsItemDetail(context);
            }
            finally
            {
                // The finally runs after the return value has been evaluated, so the result is
                // already in hand when the service is closed; an exception from the call still
                // propagates after closing.
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 辅助属性-获取启用的辅助属性详情列表
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="materialId">物料内码</param>
        public static IEnumerable<DynamicObject> GetEnableFlexsItemDetailV(Context context, long materialId)
        {
            var svr = ServiceFactory.GetService<IAuxPropertyService>(context);
            try
            {
                // materialId is forwarded as given; the helper does not check it for zero or
                // negative values.
                return svr.GetEnableFlexsItemDetailV(context, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 辅助属性-获取可用的辅助属性模型
        /// </summary>
        public static IEnumerable<AuxPropertyModel> AuxPtyData(Context context, long materialId, string auxPropId)
        {
            // This overload and the next one differ only in the type of the third parameter. A
            // literal null there matches both string and DynamicObject, so the compiler rejects
            // the call as ambiguous unless the caller casts it.
            var svr = ServiceFactory.GetService<IAuxPropertyService>(context);
            try
            {
                return svr.AuxPtyData(context, materialId, auxPropId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 辅助属性-获取可用的辅助属性模型
        /// </summary>
        public static IEnumerable<AuxPropertyModel> AuxPtyData(Context context, long materialId, DynamicObject auxpropertyObj)
        {
            var svr = ServiceFactory.GetService<IAuxPropertyService>(context);
            try
            {
                return svr.AuxPtyData(context, materialId, auxpropertyObj);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 辅助属性-查询辅助属性值
        /// </summary>
        public static long GetAuxPropId(Context context, List<Kingdee.K3.BD.BarCode.Core.DataModel.WebApi.AuxPropertyImportArgs.AuxPropertyModel> auxPropertyModels)
        {
            // The list's type is written out in full because it is the WebApi import-args model,
            // which keeps it apart from the unqualified AuxPropertyModel that AuxPtyData returns.
            var svr = ServiceFactory.GetService<IAuxPropertyService>(context);
            try
            {
                // The service's long result is passed back as is; this helper adds no handling for
                // a lookup that finds no match.
                return svr.GetAuxPropId(context, auxPropertyModels);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
