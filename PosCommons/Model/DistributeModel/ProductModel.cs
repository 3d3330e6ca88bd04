namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 商品
    /// </summary>
    public class ProductModel
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string PRODUCT_ID { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string PRODUCT_NAME { get; set; }

        /// <summary>
        /// 基本单位（销售单位）
        /// </summary>
        public string PRIMARY_UNIT { get; set; }

        /// <summary>
        /// 销售价格
        /// </summary>
        public decimal? SALE_PRICE { get; set; }

        /// <summary>
        /// 商品条码
        /// </summary>
        public string PRODUCT_BARCODE { get; set; }

        /// <summary>
        /// 单位描述
        /// </summary>
        public string UNIT_MEMO { get; set; }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string CATEGORY_NAME { get; set; }
    }
}
