namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 问题（报损）类别
    /// </summary>
    public class FaultTypeModel
    {
        /// <summary>
        /// 类别ID
        /// </summary>
        public string FAULT_TYPE_ID { get; set; }

        /// <summary>
        /// 类别描述
        /// </summary>
        public string MEMO { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string TYPE { get; set; }
    }
}
