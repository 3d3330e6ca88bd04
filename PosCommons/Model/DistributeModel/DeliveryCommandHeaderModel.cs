using System;

namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 移库计划单头（DELIVERY_COMMAND_HEADER）
    /// </summary>
    public class DeliveryCommandHeaderModel
    {
        /// <summary>
        /// 单据编号
        /// </summary>
        public string DOC_ID { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string PRODUCT_STORE_ID { get; set; }

        /// <summary>
        /// 收货门店编号
        /// </summary>
        public string PRODUCT_STORE_ID_TO { get; set; }

        /// <summary>
        /// 移动类型ID
        /// </summary>
        public string MOVEMENT_TYPE_ID { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public string DOC_STATUS { get; set; }

        /// <summary>
        /// 业务状态
        /// </summary>
        public string STATUS { get; set; }

        /// <summary>
        /// 是否同步
        /// </summary>
        public string IS_SYNC { get; set; }

        /// <summary>
        /// 修改用户
        /// </summary>
        public string UPDATE_USER_ID { get; set; }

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
