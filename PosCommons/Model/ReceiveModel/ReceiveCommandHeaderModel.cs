using System;

namespace PosCommons.Model.ReceiveModel
{
    /// <summary>
    /// 收货单头（RECEIVE_COMMAND_HEADER）
    /// </summary>
    public class ReceiveCommandHeaderModel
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
        /// 门店编号
        /// </summary>
        public string PRODUCT_STORE_ID { get; set; }

        /// <summary>
        /// 发货门店编号
        /// </summary>
        public string PRODUCT_STORE_ID_FROM { get; set; }

        /// <summary>
        /// 移动类型ID
        /// </summary>
        public string MOVEMENT_TYPE_ID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string USER_ID { get; set; }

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
        /// 创建日期
        /// </summary>
        public DateTime? CREATED_STAMP { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime? UPDATED_STAMP { get; set; }
    }
}
