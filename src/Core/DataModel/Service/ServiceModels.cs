namespace Kingdee.K3.BD.BarCode.Core.DataModel.Service
{
    /// <summary>
    /// 扫描配置模型
    /// </summary>
    public class BarCodeScanConfigModel
    {
    }

    /// <summary>
    /// 条码系统参数模型
    /// </summary>
    public class BarCodeSysParamsModel
    {
    }

    /// <summary>
    /// 扫描配置字段模型
    /// </summary>
    public class ScanConfigFieldModel
    {
    }

    /// <summary>
    /// 辅助资料分配模型
    /// </summary>
    public class AssistAllocateModel
    {
    }

    /// <summary>
    /// 条码单据信息
    /// </summary>
    public class BarCodeBillInfos
    {
    }

    /// <summary>
    /// 当前会话的单据信息
    /// </summary>
    public class SessionBillInfos
    {
    }

    /// <summary>
    /// 固定资产变更单信息
    /// </summary>
    public class FAChangeBillInfos
    {
    }

    /// <summary>
    /// 库存查询参数
    /// </summary>
    public class QueryInventoryArgs
    {
    }

    /// <summary>
    /// 序列号检查参数
    /// </summary>
    public class CheckSerivalArgs
    {
    }

    /// <summary>
    /// 条码生成参数
    /// </summary>
    public class BarCodeCreateArgs
    {
    }

    /// <summary>
    /// 条码生成结果
    /// </summary>
    public class BarCodeCreateResult
    {
    }

    /// <summary>
    /// 物料模型
    /// </summary>
    public class MaterialModel
    {
    }

    /// <summary>
    /// 条码规则模型
    /// </summary>
    public class BarCodeRuleModel
    {
    }

    /// <summary>
    /// 生成单据信息
    /// </summary>
    public class CreateBillInfo
    {
    }

    /// <summary>
    /// 扫描重置参数
    /// </summary>
    public class BarScanResetArg
    {
    }

    /// <summary>
    /// 装箱参数
    /// </summary>
    public class BarCodeBoxUpArgs
    {
    }

    /// <summary>
    /// 装箱附加信息
    /// </summary>
    public class BoxupAddInfos
    {
    }
}
