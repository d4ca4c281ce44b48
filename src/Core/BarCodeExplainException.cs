using System;

namespace Kingdee.K3.BD.BarCode.Core
{
    /// <summary>
    /// 条码解析异常
    /// </summary>
    public class BarCodeExplainException : Exception
    {
    }
}
