namespace PosCommons.Model.UserModel
{
    /// <summary>
    /// 当前登录信息（由宿主程序设置）
    /// </summary>
    public static class UserLoginModel
    {
        /// <summary>
        /// 门店编号
        /// </summary>
        public static string PRODUCT_STORE_ID { get; set; }

        /// <summary>
        /// 登录用户ID
        /// </summary>
        public static string PARTY_ID { get; set; }

        /// <summary>
        /// 设备（秤）ID
        /// </summary>
        public static string SCALE_ID { get; set; }
    }
}
