using Kingdee.BOS;

namespace Kingdee.K3.BD.BarCode.Core.DataModel.Service
{
    /// <summary>
    /// 条码解析参数
    /// </summary>
    public class BarcodeExplainArgs
    {
        /// <summary>
        /// 上下文，解析服务由它取得
        /// </summary>
        public Context Context { get; set; }
    }
}
