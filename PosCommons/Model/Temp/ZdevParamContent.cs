namespace PosCommons.Model.Temp
{
    /// <summary>
    /// 参数内容（ZDEV_PARAM_CONTENT）
    /// </summary>
    public class ZdevParamContent
    {
        /// <summary>
        /// 参数分类编码
        /// </summary>
        public string FL_CODE { get; set; }

        /// <summary>
        /// 参数编码
        /// </summary>
        public string FX_CODE { get; set; }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string FX_NAME { get; set; }
    }
}
