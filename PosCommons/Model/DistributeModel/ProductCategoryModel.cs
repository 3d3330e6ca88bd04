namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 商品小类
    /// </summary>
    public class ProductCategoryModel
    {
        /// <summary>
        /// 参数分类编码
        /// </summary>
        public string FL_CODE { get; set; }

        /// <summary>
        /// 商品小类ID
        /// </summary>
        public string SML_PRODUCT_TYPE_ID { get; set; }

        /// <summary>
        /// 类别ID
        /// </summary>
        public string PRODUCT_CATEGORY_ID { get; set; }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string CATEGORY_NAME { get; set; }
    }
}
