using System;

namespace PosCommons.Model.ReceiveModel
{
    /// <summary>
    /// 收货单明细（RECEIVE_COMMAND_ITEM）
    /// </summary>
    public class ReceiveCommandItemModel
    {
        /// <summary>
        /// 单据编号
        /// </summary>
        public string DOC_ID { get; set; }

        /// <summary>
        /// 行号
        /// </summary>
        public int? LINE_NO { get; set; }

        /// <summary>
        /// 关联单号
        /// </summary>
        public string BASE_ENTRY { get; set; }

        /// <summary>
        /// 关联单号行号
        /// </summary>
        public int? BASE_LINE_NO { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string PRODUCT_ID { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal? QUANTITY { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal? PRICE { get; set; }

        /// <summary>
        /// 基本单位
        /// </summary>
        public string PRIMARY_UNIT { get; set; }

        /// <summary>
        /// 入库仓库ID
        /// </summary>
        public string FACILITY_ID { get; set; }

        /// <summary>
        /// 箱号
        /// </summary>
        public string BOX_ID { get; set; }

        /// <summary>
        /// 是否同步
        /// </summary>
        public string IS_SYNC { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CREATED_STAMP { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime? UPDATED_STAMP { get; set; }
    }
}
