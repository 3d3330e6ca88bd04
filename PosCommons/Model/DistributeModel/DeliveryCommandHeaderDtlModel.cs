using System;

namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 移库计划单头（查询显示行）
    /// </summary>
    public class DeliveryCommandHeaderDtlModel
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
        /// 出库仓库名称
        /// </summary>
        public string FACILITY_NAME_FROM { get; set; }

        /// <summary>
        /// 入库仓库名称
        /// </summary>
        public string FACILITY_NAME_TO { get; set; }
    }
}
