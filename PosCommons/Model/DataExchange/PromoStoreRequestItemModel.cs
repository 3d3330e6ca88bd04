using System.Collections.Generic;
using PosCommons.Model.Temp;

namespace PosCommons.Model.DataExchange
{
    /// <summary>
    /// 促销申请暂存文件
    /// </summary>
    public class PromoStoreRequestItemModel
    {
        /// <summary>
        /// 明细行
        /// </summary>
        public List<PromoStoreRequestItem> items { get; set; }
    }
}
