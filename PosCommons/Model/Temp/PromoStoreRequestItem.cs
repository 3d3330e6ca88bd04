using System;

namespace PosCommons.Model.Temp
{
    /// <summary>
    /// 门店促销申请明细（PROMO_STORE_REQUEST_ITEM，兼作界面显示行）
    /// </summary>
    public class PromoStoreRequestItem
    {
        /// <summary>
        /// 单据编号
        /// </summary>
        public string DOC_ID { get; set; }

        /// <summary>
        /// 关联单号
        /// </summary>
        public string BASE_ENTRY { get; set; }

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
        /// 备注（促销原因）
        /// </summary>
        public string REMARK { get; set; }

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
        public DateTime? LAST_UPDATED_STAMP { get; set; }

        /// <summary>
        /// 商品名称（仅显示）
        /// </summary>
        public string PRODUCT_NAME { get; set; }

        /// <summary>
        /// 单位描述（仅显示）
        /// </summary>
        public string UNIT_DESC { get; set; }

        /// <summary>
        /// 促销原因（仅显示）
        /// </summary>
        public string PROMO_REASON { get; set; }

        /// <summary>
        /// 促销原因描述（仅显示）
        /// </summary>
        public string FAULT_TYPE_MEMO { get; set; }

        /// <summary>
        /// 促销时长（仅显示）
        /// </summary>
        public string PROMO_HOURS { get; set; }

        /// <summary>
        /// 促销折扣（仅显示）
        /// </summary>
        public string PROMO_REBATE { get; set; }
    }
}
