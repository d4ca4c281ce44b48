namespace Kingdee.K3.BD.BarCode.Core
{
    /// <summary>
    /// 条码解析规则类型
    /// </summary>
    public enum BarCodeExplainTypeEnum
    {
    }

    /// <summary>
    /// 条码类型
    /// </summary>
    public enum BarCodeTypeEnum
    {
    }

    /// <summary>
    /// 辅助属性模型
    /// </summary>
    public class AuxPropertyModel
    {
    }
}
