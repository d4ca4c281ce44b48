using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.Core.DataModel.WebApi;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.ServiceHelper
{
    /// <summary>
    /// 条码拓展插件
    /// </summary>
    public class BarCodeExtendPlugInHelper
    {
        /// <summary>
        /// 生成WebApi的参数包【解决WebApi参数生成单据时，部分功能插件没有BeforeField或者AfterField的情况】
        /// </summary>
        /// <param name="context"></param>
        /// <param name="view"></param>
        /// <param name="rowJson"></param>
        /// <param name="billModel"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <param name="row"></param>
        public static void PackDataField(Context context, IBillView view, JObject rowJson, CreateBillModel billModel, Field field, object value, int row)
        {
        }

        /// <summary>
        /// 过账时更新单据时检查条码，【功能插件暂不做扩展要求，可以为空方法体处理】
        /// </summary>
        /// <param name="context"></param>
        /// <param name="view"></param>
        /// <param name="rowData"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <param name="billModel"></param>
        public static void UpdateBillInfoField(Context context, IBillView view, Dictionary<string, object> rowData,CreateBillModel billModel, Field field, object value, int row)
        {
        }
    }
}
