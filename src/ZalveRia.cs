namespace ZalveRia
{
    /// <summary>
    /// 请打水
    /// </summary>
    public class GetNoProduct
    {
        /// <summary>
        /// 库存ID
        /// </summary>
        public string PRODUCT_STORE_ID { get; set; }
        /// <summary>
        /// 是否网售
        /// </summary>
        public string STORE_ONLINE { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public string PRODUCT_ID { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string INTERNAL_NAME { get; set; }
        /// <summary>
        /// 产品单位
        /// </summary>
        public string UOM { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string BRAND_NAME { get; set; }
        /// <summary>
        /// 制造商
        /// </summary>
        public string FACTORY_NAME { get; set; }
        /// <summary>
        /// 是否网售
        /// </summary>
        public string FACTORY_ONLINE { get; set; }
        /// <summary>
        /// 书产商数量
        /// </summary>
        public string REP_ORG_NUMS { get; set; }
        /// <summary>
        /// 当前库存合计
        /// </summary>
        public string REP_SUM_QUANTITY { get; set; }
        /// <summary>
        /// 书产商平均库存
        /// </summary>
        public string REP_AVG_ORG_QUANTITY { get; set; }
        /// <summary>
        /// 处理状态
        /// </summary>
        public string PROC_STATUS { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 创建用户
        /// </summary>
        public string CREATE_USER_ID { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CREATE_TIME { get; set; }
        /// <summary>
        /// 更新用户
        /// </summary>
        public string UPDATE_USER_ID { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string UPDATE_TIME { get; set; }

        /// <summary>
        /// 上传使用
        /// </summary>
        public string DESCRIPTION { get; set; }
        /// <summary>
        /// Held apart from INTERNAL_NAME, and nothing in this class keeps the two names in step.
        /// </summary>
        public string PRODUCT_NAME { get; set; }
        /// <summary>
        /// Unlike the string-typed counts above, these quantities are decimal, so an unset value
        /// reads as 0 rather than null and cannot be told apart from a real zero. Nothing here
        /// keeps them non-negative.
        /// </summary>
        public decimal YH_QUANTITY { get; set; }
        public string JY_DES { get; set; }
        public decimal SH_QUANTITY { get; set; }
        public decimal XS_QUANTITY { get; set; }
    }

    /// <summary>
    /// Carries only a product ID. An instance that is never filled in has PRODUCT_ID null.
    /// </summary>
    public class PRODUCT_INFO
    {
        public string PRODUCT_ID { get; set; }
    }
}
