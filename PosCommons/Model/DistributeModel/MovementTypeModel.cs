namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 移动类型及其出入库仓库
    /// </summary>
    public class MovementTypeModel
    {
        /// <summary>
        /// 移动类型ID
        /// </summary>
        public string MOVEMENT_TYPE_ID { get; set; }

        /// <summary>
        /// 对应移动类型ID
        /// </summary>
        public string MOVEMENT_TYPE_ID_TO { get; set; }

        /// <summary>
        /// 移动类型名称
        /// </summary>
        public string MOVEMENT_TYPE_NAME { get; set; }

        /// <summary>
        /// 出库仓库ID
        /// </summary>
        public string FACILITY_ID { get; set; }

        /// <summary>
        /// 出库仓库名称
        /// </summary>
        public string FACILITY_NAME { get; set; }

        /// <summary>
        /// 出库仓库类型
        /// </summary>
        public string FACILITY_TYPE_ID { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string PRODUCT_STORE_ID { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string STORE_NAME { get; set; }

        /// <summary>
        /// 入库仓库ID
        /// </summary>
        public string FACILITY_ID_TO { get; set; }

        /// <summary>
        /// 入库仓库名称
        /// </summary>
        public string FACILITY_NAME_TO { get; set; }

        /// <summary>
        /// 入库仓库类型
        /// </summary>
        public string FACILITY_TYPE_ID_TO { get; set; }
    }
}
