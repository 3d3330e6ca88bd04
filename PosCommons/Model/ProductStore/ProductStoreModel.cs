using System;
namespace PosCommons.Model.ProductStore
{
    /// <summary>
    /// 门店
    /// </summary>
    public class ProductStoreModel
    {
        /// <summary>
        /// 门店编号
        /// </summary>
        public string PRODUCT_STORE_ID { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string STORE_NAME { get; set; }

        /// <summary>
        /// 所属组织ID
        /// </summary>
        public string OWNER_PARTY_ID { get; set; }

        /// <summary>
        /// 过账日期
        /// </summary>
        public DateTime? LAST_INVENTORY_STAMP { get; set; }
    }
}
