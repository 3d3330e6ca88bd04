using System;

namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 门店出库单头（DELIVERY_HEADER）
    /// </summary>
    public class DeliveryHeaderModel
    {
        /// <summary>
        /// 单据编号
        /// </summary>
        public string DOC_ID { get; set; }

        /// <summary>
        /// 关联单号（移库计划）
        /// </summary>
        public string BASE_ENTRY { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string PRODUCT_STORE_ID { get; set; }

        /// <summary>
        /// 收货门店编号
        /// </summary>
        public string PRODUCT_STORE_ID_TO { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        public string SCALE_ID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string USER_ID { get; set; }

        /// <summary>
        /// 移动类型ID
        /// </summary>
        public string MOVEMENT_TYPE_ID { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string ORDER_TYPE { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public string DOC_STATUS { get; set; }

        /// <summary>
        /// 业务状态
        /// </summary>
        public string STATUS { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        public decimal? AMOUNT { get; set; }

        /// <summary>
        /// 过账日期
        /// </summary>
        public DateTime? POSTING_DATE { get; set; }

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
