using System;

namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 门店出库单明细（DELIVERY_ITEM）
    /// </summary>
    public class DeliveryItemModel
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
        /// 小单位
        /// </summary>
        public string MINOR_UNIT { get; set; }

        /// <summary>
        /// 小单位数量
        /// </summary>
        public decimal? MINOR_QUANTITY { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public decimal? WEIGHT { get; set; }

        /// <summary>
        /// 出库仓库ID
        /// </summary>
        public string FACILITY_ID { get; set; }

        /// <summary>
        /// 入库仓库ID
        /// </summary>
        public string FACILITY_ID_TO { get; set; }

        /// <summary>
        /// 批次
        /// </summary>
        public string BATCH_ID { get; set; }

        /// <summary>
        /// 箱号
        /// </summary>
        public string BOX_ID { get; set; }

        /// <summary>
        /// 退货数量
        /// </summary>
        public decimal? RETURN_QUANTITY { get; set; }

        /// <summary>
        /// 退货状态ID
        /// </summary>
        public string RETURN_STATUS_ID { get; set; }

        /// <summary>
        /// 报损类型ID
        /// </summary>
        public string FAULT_TYPE_ID { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string MEMO { get; set; }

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
