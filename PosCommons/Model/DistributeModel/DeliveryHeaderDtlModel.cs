using System;

namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 门店出库单头（查询显示行）
    /// </summary>
    public class DeliveryHeaderDtlModel
    {
        /// <summary>
        /// 单据编号
        /// </summary>
        public string DOC_ID { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CREATED_STAMP { get; set; }

        /// <summary>
        /// 是否同步
        /// </summary>
        public string IS_SYNC { get; set; }

        /// <summary>
        /// 商品行数
        /// </summary>
        public int? PRODUCT_COUNT { get; set; }
    }
}
