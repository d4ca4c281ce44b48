namespace Kingdee.K3.BD.BarCode.Core.DataModel.WebApi
{
    /// <summary>
    /// 服务返回结果的基类
    /// </summary>
    public abstract class ServiceOutArgAbstract
    {
    }

    /// <summary>
    /// 服务返回结果
    /// </summary>
    public class ServiceOutArgs : ServiceOutArgAbstract
    {
    }

    /// <summary>
    /// 库存查询导入参数
    /// </summary>
    public class InventoryImportArgs
    {
    }

    /// <summary>
    /// 基础资料查询导入参数
    /// </summary>
    public class BaseDataImportArgs
    {
    }

    /// <summary>
    /// 生成单据导入参数
    /// </summary>
    public class CreateBillImportArgs
    {
    }

    /// <summary>
    /// 防伪码验证导入参数
    /// </summary>
    public class SecurityCodeImportArgs
    {
    }

    /// <summary>
    /// 条码导入参数
    /// </summary>
    public class BarcodeImportArgs
    {
    }

    /// <summary>
    /// 服务导入参数
    /// </summary>
    public class ServiceImportArgs
    {
    }

    /// <summary>
    /// 条码转换导入参数
    /// </summary>
    public class TransferBarCodeImportArgs
    {
        /// <summary>
        /// 条码转换信息
        /// </summary>
        public class TransferInfo
        {
        }
    }

    /// <summary>
    /// 包装自动生成条码导入参数
    /// </summary>
    public class PackAutoBuildImportArgs
    {
        /// <summary>
        /// 条码生成信息
        /// </summary>
        public class BarCodeBuildInfo
        {
        }
    }

    /// <summary>
    /// 辅助属性导入参数
    /// </summary>
    public class AuxPropertyImportArgs
    {
        /// <summary>
        /// 辅助属性
        /// </summary>
        public class AuxPropertyModel
        {
        }
    }

    /// <summary>
    /// 汇报单导入参数
    /// </summary>
    public class ReportBillImportArgs
    {
    }

    /// <summary>
    /// 单据核对导入参数
    /// </summary>
    public class BillVerifierImportArgs
    {
    }

    /// <summary>
    /// 条码存在或使用检查参数
    /// </summary>
    public class BarcodeIsExistOrUseArgs
    {
    }
}
