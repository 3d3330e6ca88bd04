namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 门店出库单明细（界面显示行）：明细列加上显示用的名称与描述
    /// </summary>
    public class DeliveryItemDtlModel : DeliveryItemModel
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        public string PRODUCT_NAME { get; set; }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string CATEGORY_NAME { get; set; }

        /// <summary>
        /// 单位描述
        /// </summary>
        public string UNIT_DESC { get; set; }

        /// <summary>
        /// 报损类型描述
        /// </summary>
        public string FAULT_TYPE_MEMO { get; set; }
    }
}
