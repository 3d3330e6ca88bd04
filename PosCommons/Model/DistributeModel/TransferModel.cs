using System;

namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 库存流水（INVENTORY_TRANSFER）
    /// </summary>
    public class TransferModel
    {
        /// <summary>
        /// 流水ID
        /// </summary>
        public string INVENTORY_TRANSFER_ID { get; set; }

        /// <summary>
        /// 关联单号
        /// </summary>
        public string BASE_ENTRY { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string PRODUCT_STORE_ID { get; set; }

        /// <summary>
        /// 移动类型ID
        /// </summary>
        public string MOVEMENT_TYPE_ID { get; set; }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string FACILITY_ID { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string PRODUCT_ID { get; set; }

        /// <summary>
        /// 批次
        /// </summary>
        public string BATCH_ID { get; set; }

        /// <summary>
        /// 在库数量变化
        /// </summary>
        public decimal? ONHAND { get; set; }

        /// <summary>
        /// 预留数量变化
        /// </summary>
        public decimal? PROMISE { get; set; }

        /// <summary>
        /// 操作用户
        /// </summary>
        public string UPDATE_USER_ID { get; set; }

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
