namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 移库计划明细（查询显示行）
    /// </summary>
    public class DeliveryCommandItemDtlModel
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
        /// 商品ID
        /// </summary>
        public string PRODUCT_ID { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal? QUANTITY { get; set; }

        /// <summary>
        /// 小单位
        /// </summary>
        public string MINOR_UNIT { get; set; }

        /// <summary>
        /// 小单位数量
        /// </summary>
        public decimal? MINOR_QUANTITY { get; set; }

        /// <summary>
        /// 出库仓库ID
        /// </summary>
        public string FACILITY_ID { get; set; }

        /// <summary>
        /// 入库仓库ID
        /// </summary>
        public string FACILITY_ID_TO { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string PRODUCT_NAME { get; set; }

        /// <summary>
        /// 销售价格
        /// </summary>
        public decimal? SALE_PRICE { get; set; }

        /// <summary>
        /// 销售单位
        /// </summary>
        public string SALE_UNIT { get; set; }

        /// <summary>
        /// 小单位描述
        /// </summary>
        public string UNIT_DESC { get; set; }

        /// <summary>
        /// 销售单位描述
        /// </summary>
        public string P_UNIT_DESC { get; set; }
    }
}
