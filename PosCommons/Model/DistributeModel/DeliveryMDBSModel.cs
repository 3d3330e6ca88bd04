using System.Collections.Generic;

namespace PosCommons.Model.DistributeModel
{
    /// <summary>
    /// 门店报损暂存文件
    /// </summary>
    public class DeliveryMDBSModel
    {
        /// <summary>
        /// 明细行
        /// </summary>
        public List<DeliveryItemDtlModel> items { get; set; }
    }
}
