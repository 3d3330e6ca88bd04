namespace PosCommons.Model
{
    /// <summary>
    /// 操作返回结果
    /// </summary>
    public class ReturnBaseModel
    {
        /// <summary>
        /// 结果标志：S 成功，F 失败
        /// </summary>
        public string flag { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string msg { get; set; }
    }
}
