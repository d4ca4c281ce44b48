namespace Kingdee.K3.BD.BarCode.Core.DataModel.Service
{
    /// <summary>
    /// 生成单据参数
    /// </summary>
    public class CreateBillModel
    {
        /// <summary>
        /// 调拨类型为调出
        /// </summary>
        public bool TransferTypeOut { get; set; }
    }
}
