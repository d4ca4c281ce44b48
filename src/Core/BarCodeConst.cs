using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Core
{
    /// <summary>
    /// 条码常量
    /// </summary>
    public static class BarCodeConst
    {
        /// <summary>
        /// 目标单据标识 → 库存方向："1" 入库单，"2" 出库单，"3" 移库单
        /// </summary>
        public static readonly Dictionary<string, string> KEY2INVTYPE = new Dictionary<string, string>
        {
            { "STK_InStock", "1" },
            { "PRD_INSTOCK", "1" },
            { "STK_MISCELLANEOUS", "1" },
            { "SAL_RETURNSTOCK", "1" },
            { "SAL_OUTSTOCK", "2" },
            { "PRD_PickMtrl", "2" },
            { "STK_MisDelivery", "2" },
            { "PUR_MRB", "2" },
            { "STK_TransferDirect", "3" }
        };
    }
}
