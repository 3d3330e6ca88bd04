/*
 * Reads one store's LAST_INVENTORY_STAMP with a parameterised query through DataBase.GetDataSql
 * and reports the outcome in a ReturnBaseModel: flag "S" means postingDate was written, and flag
 * "F" comes with a message in msg.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using PosCommons.Model;
using PosCommons.Model.ProductStore;

namespace PosCommons.Database.BLL
{
    /// <summary>
    /// 公共数据
    /// </summary>
    public class DbBLL
    {
        /// <summary>
        /// 查询门店过账日期(PRODUCT_STORE.LAST_INVENTORY_STAMP)
        /// </summary>
        public static ReturnBaseModel getPostingData(string productStoreId, ref DateTime postingDate)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                SqlParameter[] parameters = { new SqlParameter("@PRODUCT_STORE_ID", productStoreId) };
                List<ProductStoreModel> list = new DataBase().GetDataSql<ProductStoreModel>(" SELECT LAST_INVENTORY_STAMP FROM PRODUCT_STORE WHERE PRODUCT_STORE_ID=@PRODUCT_STORE_ID ", parameters);
                // Both cases give "F": no row for the store id, or a row whose column is NULL. In
                // either case postingDate keeps the caller's value.
                if (list.Count == 0 || !list[0].LAST_INVENTORY_STAMP.HasValue)
                {
                    returnModel.flag = "F";
                    returnModel.msg = "没有获取到门店过账日期.";
                    return returnModel;
                }
                postingDate = list[0].LAST_INVENTORY_STAMP.Value;
                returnModel.flag = "S";
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed connection or a missing connection string,
                // becomes an "F" result carrying the exception text instead of propagating.
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
            }
            return returnModel;
        }
    }
}
