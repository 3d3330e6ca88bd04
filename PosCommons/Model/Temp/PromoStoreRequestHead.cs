using System;

namespace PosCommons.Model.Temp
{
    /// <summary>
    /// 门店促销申请单头（PROMO_STORE_REQUEST_HEAD）
    /// </summary>
    public class PromoStoreRequestHead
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
        /// 数据来源
        /// </summary>
        public string DATA_SOURCE { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public string DOC_DATE { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string USER_ID { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string PRODUCT_STORE_ID { get; set; }

        /// <summary>
        /// 过账日期
        /// </summary>
        public DateTime? POSTING_DATE { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public string DOC_STATUS { get; set; }

        /// <summary>
        /// 业务状态
        /// </summary>
        public string STATUS { get; set; }

        /// <summary>
        /// 促销原因
        /// </summary>
        public string PROMO_REASON { get; set; }

        /// <summary>
        /// 促销时长（小时）
        /// </summary>
        public int? PROMO_HOURS { get; set; }

        /// <summary>
        /// 促销折扣
        /// </summary>
        public decimal? PROMO_REBATE { get; set; }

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
    }
}
