namespace PosCommons.Model.ProductStore
{
    /// <summary>
    /// 模块控制参数（DLL_CONSTANT）
    /// </summary>
    public class DllConstantModel
    {
        /// <summary>
        /// 门店编号（DEFAULT 为默认值）
        /// </summary>
        public string STORE_ID { get; set; }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string CONSTANT_NAME { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string CONSTANT_VALUE { get; set; }
    }
}
