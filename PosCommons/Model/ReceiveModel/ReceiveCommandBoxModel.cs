using System;

namespace PosCommons.Model.ReceiveModel
{
    /// <summary>
    /// 收货箱（RECEIVE_COMMAND_BOX）
    /// </summary>
    public class ReceiveCommandBoxModel
    {
        /// <summary>
        /// 单据编号
        /// </summary>
        public string DOC_ID { get; set; }

        /// <summary>
        /// 箱号
        /// </summary>
        public string BOX_ID { get; set; }

        /// <summary>
        /// 箱数
        /// </summary>
        public decimal? QUANTITY { get; set; }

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
