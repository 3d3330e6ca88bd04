/*
 * Serves the store terminal's database reads and writes through PosCommons.Database.DataBase. It
 * looks up stores, facilities, movement types, products, fault types, constants, transfer plans
 * and documents, and it has two transactional writers. Public methods report the outcome in a
 * ReturnBaseModel whose flag is "S" or "F", with the exception text in msg, and they hand rows
 * back through ref parameters. InsertDelivery and InsertPromoModel first validate an optional
 * parent document, then open one SqlTransaction and pass it, with its connection, to private
 * helpers, so all inserts and status updates commit or roll back together. Those helpers build
 * INSERT statements by reflection in DataConvert, and several queries take the current store from
 * the static UserModel.UserLoginModel, which must be filled before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PosCommons.Database;
using System.Data.SqlClient;
using PosCommons.Model.DistributeModel;
using PosCommons.Model;
using System.Reflection;

using PosCommons.Model.ProductStore;
using PosCommons;
using PosCommons.Model.ReceiveModel;
using PosCommons.UUID;
using CommonMethod = PosCommons.CommonMethod;
using UserModel = PosCommons.Model.UserModel;
using PosCommons.Model.Temp;

namespace ZalveRia.DAL
{
    /// <summary>
    /// Holds no fields. Each method creates its own DataBase, so calls share nothing but the
    /// database and the static login model. Inside InsertDelivery or InsertPromoModel, they also
    /// share the connection and transaction handed to the private helpers.
    /// </summary>
    public class DbDAL
    {
        /// <summary>
        /// 门店数据
        /// </summary>
        /// <returns></returns>
        public ReturnBaseModel ProductStoreData(ref List<ProductStoreModel> list)
        {
            // Public readers follow one pattern: build the SQL, run it through GetDataSql, set
            // flag to "S" and leave the rows in the ref list. Any exception, including a
            // connection failure, becomes flag "F" with the exception message, so callers check
            // flag rather than catch.
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                StringBuilder sql = new StringBuilder();
                // Lists every store except the logged-in one, ordered by id. The excluded id is
                // read from UserModel.UserLoginModel, so this call depends on login having
                // populated it.
                sql.Append(" SELECT * FROM PRODUCT_STORE WHERE PRODUCT_STORE_ID<>@PRODUCT_STORE_ID ");
                sql.Append(" ORDER BY PRODUCT_STORE_ID ASC ");
                DataBase db = new DataBase();
                SqlParameter[] parameters ={
                                              new SqlParameter("@PRODUCT_STORE_ID",UserModel.UserLoginModel.PRODUCT_STORE_ID)
                                          };
                // The caller's list is replaced by whatever GetDataSql returns. When an exception
                // occurs, the catch below leaves the caller's list as it was.
                list = db.GetDataSql<ProductStoreModel>(sql.ToString(), parameters);
                returnModel.flag = "S";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }
        /// <summary>
        /// 查询门店出库单据类型
        /// </summary>
        /// <param name="productStoreId"></param>
        /// <param name="list"></param>
        public ReturnBaseModel MovementTypeDeliveryData(string productStoreId, ref List<MovementTypeModel> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                StringBuilder sql = new StringBuilder();
                // Each row pairs a movement type with one of the store's non T-WAREHOUSE
                // facilities whose type equals the movement's FROMFACILITY_TYPE_ID. Through the
                // LEFT JOIN it adds any T-WAREHOUSE facility matching TOFACILITY_TYPE_ID, with
                // null columns when there is none. Example: two matching source facilities and one
                // matching T-WAREHOUSE facility give two rows per movement type, one per source,
                // both carrying the same destination.
                sql.Append(" SELECT MT.MOVEMENT_TYPE_ID,MT.MOVEMENT_TYPE_NAME,F.*,FT.* ");
                sql.Append(" FROM MOVEMENT_TYPE MT ");
                sql.Append(" INNER JOIN ( ");
                sql.Append(" 	SELECT F.FACILITY_ID,F.FACILITY_NAME,F.FACILITY_TYPE_ID,PS.PRODUCT_STORE_ID,PS.STORE_NAME ");
                sql.Append(" 	FROM FACILITY F ");
                // A facility counts as the store's only when both joins hold. Its OWNER_STORE_ID
                // must equal the store's OWNER_PARTY_ID, and PRODUCT_STORE_FACILITY must link the
                // pair. The same two-join test recurs throughout this class wherever a facility is
                // checked or proposed for a store.
                sql.Append(" 	INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID=PS.OWNER_PARTY_ID ");
                sql.Append(" 	INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID=F.FACILITY_ID AND PS.PRODUCT_STORE_ID=PSF.PRODUCT_STORE_ID ");
                sql.Append(" 	WHERE F.FACILITY_TYPE_ID<>'T-WAREHOUSE' ");
                sql.Append("    AND PS.PRODUCT_STORE_ID=@PRODUCT_STORE_ID ");
                sql.Append(" ) F ON MT.FROMFACILITY_TYPE_ID=F.FACILITY_TYPE_ID ");
                sql.Append(" LEFT JOIN ( ");
                sql.Append(" 	SELECT F.FACILITY_ID AS FACILITY_ID_TO,F.FACILITY_NAME AS FACILITY_NAME_TO,F.FACILITY_TYPE_ID AS FACILITY_TYPE_ID_TO ");
                sql.Append(" 	FROM FACILITY F ");
                sql.Append(" 	INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID=PS.OWNER_PARTY_ID ");
                sql.Append(" 	INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID=F.FACILITY_ID AND PS.PRODUCT_STORE_ID=PSF.PRODUCT_STORE_ID ");
                sql.Append(" 	WHERE F.FACILITY_TYPE_ID='T-WAREHOUSE' ");
                sql.Append("    AND PS.PRODUCT_STORE_ID=@PRODUCT_STORE_ID ");
                sql.Append(" ) FT ON MT.TOFACILITY_TYPE_ID=FT.FACILITY_TYPE_ID_TO ");
                // Only movement types 'ZZ' and 'ZF' are returned. The INNER JOIN above drops
                // either one when the store has no facility of its source type.
                sql.Append(" WHERE MT.MOVEMENT_TYPE_ID IN ('ZZ','ZF') ");
                sql.Append(" ORDER BY F.FACILITY_ID ASC ");
                DataBase db = new DataBase();
                SqlParameter[] parameters ={
                                              new SqlParameter("@PRODUCT_STORE_ID",UserModel.UserLoginModel.PRODUCT_STORE_ID)
                                          };
                list = db.GetDataSql<MovementTypeModel>(sql.ToString(), parameters);
                returnModel.flag = "S";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }
        /// <summary>
        /// 查询商品小类
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public ReturnBaseModel ProductCategoryData(ref List<ProductCategoryModel> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                StringBuilder sql = new StringBuilder();
                // Lists distinct categories having at least one product flagged IS_PS 'Y', named
                // from ZDEV_PARAM_CONTENT rows with FL_CODE '1002'. The WHERE on C.FL_CODE
                // discards rows where the LEFT JOIN found no match, so products without a named
                // category never appear. GROUP BY collapses a category's products into one row,
                // and no store filter is applied.
                sql.Append(@"SELECT C.FL_CODE,B.SML_PRODUCT_TYPE_ID,C.FX_NAME AS CATEGORY_NAME,C.FX_CODE AS PRODUCT_CATEGORY_ID  FROM PRODUCT_STORE_IS_ENABLE A 
                             LEFT JOIN PRODUCT B ON A.PRODUCT_ID=B.PRODUCT_ID
                             LEFT JOIN ZDEV_PARAM_CONTENT C ON B.SML_PRODUCT_TYPE_ID=C.FX_CODE
                             WHERE  A.IS_PS='Y' and C.FL_CODE='1002' GROUP BY B.SML_PRODUCT_TYPE_ID,C.FX_NAME,C.FX_CODE,C.FL_CODE
                               ORDER BY C.FX_CODE ASC ");

                DataBase db = new DataBase();
                // The query has no placeholders, so null is passed for the parameter array.
                list = db.GetDataSql<ProductCategoryModel>(sql.ToString(), null);
                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }

        /// <summary>
        /// 查询商品数据
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public ReturnBaseModel ProductData(string categoryId, ref List<ProductModel> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                StringBuilder sql = new StringBuilder();
                // Returns sale products of one category for the logged-in store. SALE_UNIT is
                // exposed as PRIMARY_UNIT and the unit's DESCRIPTION as UNIT_MEMO, matching
                // ProductModel's columns.
                sql.Append(" SELECT P.PRODUCT_ID,P.PRODUCT_NAME,P.SALE_UNIT AS PRIMARY_UNIT,P.SALE_PRICE,P.PRODUCT_BARCODE,U.DESCRIPTION AS UNIT_MEMO  ");
                sql.Append(" FROM PRODUCT P INNER JOIN PRODUCT_STORE_IS_ENABLE PSIE ON P.PRODUCT_ID=PSIE.PRODUCT_ID ");
                sql.Append(" LEFT JOIN UOM U ON U.UOM_ID=P.SALE_UNIT  WHERE PSIE.IS_SALE = 'Y'  ");


                // All three filters must hold: IS_SALE is 'Y', SML_PRODUCT_TYPE_ID equals
                // categoryId, and the enable row belongs to the current store. A
                // PRODUCT_CATEGORY_ID from ProductCategoryData fits here because that alias is
                // FX_CODE, which was joined on SML_PRODUCT_TYPE_ID.
                sql.Append("  AND P.SML_PRODUCT_TYPE_ID=@PRODUCT_CATEGORY_ID AND PSIE.PRODUCT_STORE_ID=@PRODUCT_STORE_ID ");
                sql.Append("  ORDER BY P.PRODUCT_ID ASC ");
                SqlParameter[] parameters ={
                                              new SqlParameter("@PRODUCT_CATEGORY_ID",categoryId),
                                              new SqlParameter("@PRODUCT_STORE_ID",UserModel.UserLoginModel.PRODUCT_STORE_ID)
                                          };
                DataBase db = new DataBase();
                list = db.GetDataSql<ProductModel>(sql.ToString(), parameters);

                returnModel.flag = "S";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }

        /// <summary>
        /// 根据商品ID查询商品信息，扫描功能调用
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public ReturnBaseModel ProductDataByProductId(string productId, ref List<ProductModel> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                StringBuilder sql = new StringBuilder();
                // Looks up one scanned product with ProductData's aliases plus its category name.
                // The FL_CODE '1002' condition sits in the ON clause, so a product without a
                // category still returns, with CATEGORY_NAME null.
                sql.Append(" SELECT P.PRODUCT_ID,P.PRODUCT_NAME,P.SALE_UNIT AS PRIMARY_UNIT,P.SALE_PRICE,P.PRODUCT_BARCODE,U.DESCRIPTION AS UNIT_MEMO,C.FX_NAME AS CATEGORY_NAME ");
                sql.Append(" FROM PRODUCT P ");
                sql.Append(" INNER JOIN PRODUCT_STORE_IS_ENABLE PSIE ON P.PRODUCT_ID=PSIE.PRODUCT_ID ");
                sql.Append(" LEFT JOIN UOM U ON U.UOM_ID=P.SALE_UNIT ");
                sql.Append(" LEFT JOIN ZDEV_PARAM_CONTENT C ON C.FX_CODE=P.SML_PRODUCT_TYPE_ID AND C.FL_CODE='1002' ");
                // Filters on IS_ENABLE rather than IS_SALE. A product enabled but not flagged for
                // sale is therefore found by scanning even though ProductData would not list it.
                sql.Append(" WHERE PSIE.IS_ENABLE = 'Y' AND P.PRODUCT_ID=@PRODUCT_ID AND PSIE.PRODUCT_STORE_ID=@PRODUCT_STORE_ID ");

                SqlParameter[] parameters ={
                                              new SqlParameter("@PRODUCT_ID",productId),
                                              new SqlParameter("@PRODUCT_STORE_ID",UserModel.UserLoginModel.PRODUCT_STORE_ID)
                                          };
                DataBase db = new DataBase();
                // An unknown id, or one not enabled for this store, still gives flag "S". Callers
                // tell "not found" from the list, and code elsewhere in this class guards such
                // results for both null and empty.
                list = db.GetDataSql<ProductModel>(sql.ToString(), parameters);

                returnModel.flag = "S";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }
        /// <summary>
        /// 插入门店移库单
        /// </summary>
        public ReturnBaseModel InsertDelivery(DeliveryHeaderModel header, List<DeliveryItemModel> items)
        {
            // Saves a transfer document and its stock movements. Input and parent-plan validation
            // runs outside any try, so a database error or a DOC_STATUS that Convert.ToInt32
            // cannot parse reaches the caller instead of becoming "F". After BeginTransaction, one
            // transaction covers header and items, negative INVENTORY_TRANSFER rows at source
            // facilities, positive rows at destination facilities, then the plan's status.
            ReturnBaseModel returnModel = new ReturnBaseModel();
            DataBase baseDb = new DataBase();
            // A null header, or a null or empty item list, ends the call with "F" before any
            // database work.
            if (header == null)
            {
                returnModel.flag = "F";
                returnModel.msg = "移库单头数据为空.";
                return returnModel;
            }
            else if (items == null || items.Count <= 0)
            {
                returnModel.flag = "F";
                returnModel.msg = "移库单明细数据为空.";
                return returnModel;
            }

            //判断父单号存在并为移库计划
            if (!string.IsNullOrEmpty(header.BASE_ENTRY))
            {
                // When BASE_ENTRY names a parent plan, the plan must exist in
                // DELIVERY_COMMAND_HEADER and have a DOC_STATUS. DOC_STATUS must equal
                // CommonMethod.DocStatus.确认, and the business status must equal
                // CommonMethod.BusinessStatus.新建. Only the first returned row is inspected.
                StringBuilder cm = new StringBuilder();
                cm.Append(" SELECT * FROM DELIVERY_COMMAND_HEADER WHERE DOC_ID=@DOC_ID ");
                SqlParameter[] cmParameters ={
                                                 new SqlParameter("@DOC_ID",header.BASE_ENTRY)
                                             };
                // This read goes through GetDataSql without the later connection or transaction.
                // updateDeliveryCommand repeats the same checks just before changing the plan.
                List<DeliveryCommandHeaderModel> cms = baseDb.GetDataSql<DeliveryCommandHeaderModel>(cm.ToString(), cmParameters);
                if (cms == null || cms.Count <= 0)
                {
                    returnModel.flag = "F";
                    returnModel.msg = "根据父单号没有查询到对应的移库计划.";
                    return returnModel;
                }

                if (string.IsNullOrEmpty(cms[0].DOC_STATUS))
                {
                    returnModel.flag = "F";
                    returnModel.msg = header.BASE_ENTRY + ":单据状态为空.";
                    return returnModel;
                }
                // An empty STATUS is read as "0". Statuses are compared as text against the enum's
                // integer value: "1" matches a member whose value is 1, but "01" does not.
                string businessStatus = string.IsNullOrEmpty(cms[0].STATUS) ? "0" : cms[0].STATUS;
                // A DOC_STATUS other than 确认 is named in the message: 0 gives 草稿, 4 gives 作废, and
                // anything else gives 非确认. Convert.ToInt32 throws on non-numeric text, and no try
                // surrounds it.
                if (!(cms[0].DOC_STATUS.Equals(Convert.ToInt32(CommonMethod.DocStatus.确认).ToString())))
                {
                    string desc = "";
                    int status = Convert.ToInt32(cms[0].DOC_STATUS);
                    switch (status)
                    {
                        case 0: desc = "草稿"; break;
                        case 4: desc = "作废"; break;
                        default: desc = "非确认"; break;
                    }
                    returnModel.flag = "F";
                    returnModel.msg = "移库计划单： " + header.BASE_ENTRY + ":单据是：" + desc + "状态,不能移库!";
                    return returnModel;
                }
                // Only values 1 and 2 get a name here. Any other non-新建 status, such as "3",
                // leaves desc empty, so nothing appears between 操作是： and 状态.
                if (!(businessStatus.Equals(Convert.ToInt32(CommonMethod.BusinessStatus.新建).ToString())))
                {
                    string desc = "";
                    int status = Convert.ToInt32(businessStatus);
                    switch (status)
                    {
                        case 1: desc = "部分已请"; break;
                        case 2: desc = "已请"; break;
                    }
                    returnModel.flag = "F";
                    returnModel.msg = "移库计划单: " + header.BASE_ENTRY + "操作是：" + desc + "状态,不能移库!";
                    return returnModel;
                }

            }

            // BeginTransaction needs an open connection, so GetSqlConnection has to return one
            // already opened. The using block disposes the transaction on every return path, and
            // the rollback before each early return undoes what this method already wrote.
            SqlConnection conn = baseDb.GetSqlConnection();
            using (SqlTransaction tran = conn.BeginTransaction())
            {
                try
                {
                    // insertDeliveryData writes the header and each item through conn and tran. It
                    // runs before the loops below fill in missing facility ids. Those filled-in
                    // values reach the INVENTORY_TRANSFER rows and the caller's item objects, but
                    // not the DELIVERY_ITEM rows already written.
                    string message = null;
                    //插入移库单
                    bool data = insertDeliveryData(header, items, tran, conn, ref message);
                    if (!data)
                    {
                        tran.Rollback();
                        returnModel.flag = "F";
                        returnModel.msg = message;

                        return returnModel;
                    }

                    #region 出库
                    // Outgoing pass. For each item, a ledger row that reduces stock at the item's
                    // source facility is built here, and all of them are inserted together after
                    // the loop.
                    List<TransferModel> transferToList = new List<TransferModel>();
                    // Caches the first source facility resolved from the plan or the movement
                    // type, and later items without a FACILITY_ID reuse it. Example: with item A
                    // having FACILITY_ID "W1" and items B and C having none, A is only checked, B
                    // triggers the lookup and fills the cache, and C copies it without a query.
                    string inventoryId = null;//出库跟库存流水表增加的仓库ID，这里改成出库明细，不符合体检的，默认取这个仓库Id
                    foreach (var item in items)
                    {
                        //判断门店编号本门仓库：items.FACILITY_ID
                        if (!string.IsNullOrEmpty(item.FACILITY_ID))
                        {
                            #region 判断门店编号本门仓库
                            #region SQL拼接
                            // An item that already names a source facility must pass the
                            // store-ownership test for header.PRODUCT_STORE_ID. The count runs
                            // inside the transaction through conn and tran.
                            StringBuilder sb = new StringBuilder();
                            sb.Append(" SELECT COUNT(1) ");
                            sb.Append(" FROM FACILITY F ");
                            sb.Append(" INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID = PS.OWNER_PARTY_ID ");
                            sb.Append(" INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID = F.FACILITY_ID ");
                            sb.Append(" AND PS.PRODUCT_STORE_ID = PSF.PRODUCT_STORE_ID ");
                            sb.Append(" WHERE PS.PRODUCT_STORE_ID =@PRODUCT_STORE_ID ");
                            sb.Append(" AND F.FACILITY_ID=@FACILITY_ID ");
                            SqlParameter[] parameters ={
                                                           new SqlParameter("@PRODUCT_STORE_ID", header.PRODUCT_STORE_ID),
                                                           new SqlParameter("@FACILITY_ID",item.FACILITY_ID)
                                                       };

                            #endregion
                            // A null result or a count of 0 both roll back and fail. Any count of
                            // 1 or more passes.
                            object countObj = baseDb.ExecuteScalar(sb.ToString(), parameters, conn, tran);
                            if (countObj != null)
                            {
                                if (Convert.ToInt32(countObj) == 0)
                                {
                                    tran.Rollback();
                                    returnModel.flag = "F";
                                    returnModel.msg = "移库计划出库仓库不是本门仓库,不能移库.";
                                    return returnModel;
                                }
                            }
                            else
                            {
                                tran.Rollback();
                                returnModel.flag = "F";
                                returnModel.msg = "出库仓库不是本门仓库,不能移库.";
                                return returnModel;
                            }
                            #endregion
                        }
                        //判断出库仓库
                        if (string.IsNullOrEmpty(inventoryId))
                        {

                            // Only items without a source facility reach the lookups, tried in
                            // order: the parent plan's lines, then the facility proposed by the
                            // movement type. When an item has its own FACILITY_ID and nothing is
                            // cached, this block does nothing and the cache stays empty.
                            if (string.IsNullOrEmpty(item.FACILITY_ID))
                            {
                                if (!string.IsNullOrEmpty(item.BASE_ENTRY))
                                {
                                    // Takes the FACILITY_ID of one plan line whose FACILITY_ID_TO
                                    // is set. The plan queried is header.BASE_ENTRY;
                                    // item.BASE_ENTRY only decides whether to query. Without ORDER
                                    // BY, the server decides which matching line is returned.
                                    StringBuilder sbEntry = new StringBuilder();
                                    sbEntry.Append(" SELECT TOP 1 FACILITY_ID FROM DELIVERY_COMMAND_ITEM WHERE FACILITY_ID_TO IS NOT NULL AND DOC_ID=@DOC_ID ");
                                    SqlParameter[] paraEntry ={
                                                                  new SqlParameter("@DOC_ID",header.BASE_ENTRY)
                                                              };
                                    object oj = baseDb.ExecuteScalar(sbEntry.ToString(), paraEntry, conn, tran);
                                    // If the scalar is DBNull, ToString gives an empty string, so
                                    // inventoryId stays empty and the movement-type lookup below
                                    // runs.
                                    if (oj != null)
                                    {
                                        inventoryId = oj.ToString();
                                        item.FACILITY_ID = inventoryId;
                                    }
                                }
                                if (string.IsNullOrEmpty(inventoryId))
                                {
                                    #region SQL拼接
                                    // Proposes the store facility whose type equals the movement
                                    // type's FROMFACILITY_TYPE_ID. ExecuteScalar keeps the first
                                    // column of the first row, so among several matching
                                    // facilities one is taken in no defined order. No row ends the
                                    // save with "F".
                                    StringBuilder sbRecommend = new StringBuilder();
                                    sbRecommend.Append(" SELECT F.FACILITY_ID ");
                                    sbRecommend.Append(" FROM MOVEMENT_TYPE MT ");
                                    sbRecommend.Append(" INNER JOIN ");
                                    sbRecommend.Append(" ( ");
                                    sbRecommend.Append(" 	SELECT F.FACILITY_ID,F.FACILITY_NAME,F.FACILITY_TYPE_ID ");
                                    sbRecommend.Append(" 	FROM FACILITY F ");
                                    sbRecommend.Append(" 	INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID = PS.OWNER_PARTY_ID ");
                                    sbRecommend.Append(" 	INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID = F.FACILITY_ID ");
                                    sbRecommend.Append(" 	AND PS.PRODUCT_STORE_ID = PSF.PRODUCT_STORE_ID ");
                                    sbRecommend.Append(" 	WHERE PS.PRODUCT_STORE_ID =@PRODUCT_STORE_ID ");
                                    sbRecommend.Append(" ) F ON MT.FROMFACILITY_TYPE_ID=F.FACILITY_TYPE_ID ");
                                    sbRecommend.Append(" WHERE MT.MOVEMENT_TYPE_ID=@MOVEMENT_TYPE_ID ");

                                    SqlParameter[] paraRec ={
                                                                new SqlParameter("@PRODUCT_STORE_ID",header.PRODUCT_STORE_ID),
                                                              new SqlParameter("@MOVEMENT_TYPE_ID",header.MOVEMENT_TYPE_ID) 
                                                            };
                                    #endregion
                                    object parRec = baseDb.ExecuteScalar(sbRecommend.ToString(), paraRec, conn, tran);
                                    if (parRec != null)
                                    {
                                        inventoryId = parRec.ToString();
                                        item.FACILITY_ID = inventoryId;
                                    }
                                    else
                                    {
                                        tran.Rollback();
                                        returnModel.flag = "F";
                                        returnModel.msg = "出库仓库为空,不能移库.";
                                        return returnModel;
                                    }
                                }
                            }
                        }
                        else if (string.IsNullOrEmpty(item.FACILITY_ID))
                        {
                            // Cache hit: an item without its own source facility takes the one
                            // resolved for an earlier item, and the ownership test is not run
                            // again.
                            item.FACILITY_ID = inventoryId;
                        }

                        // Last guard of the outgoing pass. It is reached, for example, when a
                        // DBNull from the recommendation query turned into an empty FACILITY_ID.
                        if (string.IsNullOrEmpty(item.FACILITY_ID))
                        {
                            tran.Rollback();
                            returnModel.flag = "F";
                            returnModel.msg = "出库仓库为空,不能移库.";
                            return returnModel;
                        }

                        // Each ledger row gets its own key from SetUpUUID.getTransferUUID. An
                        // empty key fails the whole save before any ledger row is inserted.
                        string transferToKey = SetUpUUID.getTransferUUID();
                        if (string.IsNullOrEmpty(transferToKey))
                        {
                            tran.Rollback();
                            returnModel.flag = "F";
                            returnModel.msg = "获取移库单号失败.";
                            return returnModel;
                        }
                        // ONHAND is the item quantity negated, so a quantity of 5 records -5 at
                        // the source facility; PROMISE is 0 and IS_SYNC is "0". Timestamps are
                        // formatted to whole seconds and parsed back, so 10:15:30.789 is stored as
                        // 10:15:30.
                        TransferModel transferToModel = new TransferModel
                        {
                            INVENTORY_TRANSFER_ID = transferToKey,
                            BASE_ENTRY = header.DOC_ID,
                            UPDATE_USER_ID = header.USER_ID,
                            ONHAND = -item.QUANTITY,
                            PROMISE = 0,
                            PRODUCT_STORE_ID = header.PRODUCT_STORE_ID,
                            MOVEMENT_TYPE_ID = header.MOVEMENT_TYPE_ID,
                            FACILITY_ID = item.FACILITY_ID,
                            PRODUCT_ID = item.PRODUCT_ID,
                            BATCH_ID = item.BATCH_ID,
                            CREATED_STAMP=Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            UPDATED_STAMP = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            IS_SYNC = "0"
                        };
                        transferToList.Add(transferToModel);

                    }
                    #region 更新库存

                    message = null;
                    // Outgoing rows are inserted only after all items are resolved, so an early
                    // return from the loop leaves no ledger rows. insertTransfer's message is
                    // passed back unchanged.
                    bool transferTo = insertTransfer(transferToList, tran, conn, ref message);
                    if (!transferTo)
                    {
                        tran.Rollback();
                        returnModel.flag = "F";
                        returnModel.msg = message;
                        return returnModel;
                    }

                    #endregion
                    #endregion
                    #region 在途
                    // In-transit pass. It mirrors the outgoing pass for FACILITY_ID_TO, with its
                    // own cache inventoryIdTo, and produces positive ledger rows at the
                    // destination facilities.
                    string inventoryIdTo = null;
                    List<TransferModel> transferFromList = new List<TransferModel>();
                    foreach (var item in items)
                    {
                        //判断入库仓库为本门仓库
                        if (!string.IsNullOrEmpty(item.FACILITY_ID_TO))
                        {
                            #region 判断门店编号本门仓库
                            #region SQL拼接
                            // Applies the same store-ownership test as the outgoing pass, now to a
                            // destination facility the item already names.
                            StringBuilder sb = new StringBuilder();
                            sb.Append(" SELECT COUNT(1) ");
                            sb.Append(" FROM FACILITY F ");
                            sb.Append(" INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID = PS.OWNER_PARTY_ID ");
                            sb.Append(" INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID = F.FACILITY_ID ");
                            sb.Append(" AND PS.PRODUCT_STORE_ID = PSF.PRODUCT_STORE_ID ");
                            sb.Append(" WHERE PS.PRODUCT_STORE_ID =@PRODUCT_STORE_ID ");
                            sb.Append(" AND F.FACILITY_ID=@FACILITY_ID ");
                            SqlParameter[] parameters ={
                                                           new SqlParameter("@PRODUCT_STORE_ID", header.PRODUCT_STORE_ID),
                                                           new SqlParameter("@FACILITY_ID",item.FACILITY_ID_TO)
                                                       };

                            #endregion
                            object countObj = baseDb.ExecuteScalar(sb.ToString(), parameters, conn, tran);
                            if (countObj != null)
                            {
                                if (Convert.ToInt32(countObj) == 0)
                                {
                                    tran.Rollback();
                                    returnModel.flag = "F";
                                    returnModel.msg = "出库仓库不是本门仓库,不能移库.";
                                    return returnModel;
                                }
                            }
                            else
                            {
                                tran.Rollback();
                                returnModel.flag = "F";
                                returnModel.msg = "出库仓库不是本门仓库,不能移库.";
                                return returnModel;
                            }
                            #endregion
                        }
                        // For a missing destination, the lookup tries the plan's FACILITY_ID_TO
                        // first, then the facility proposed from the movement type's
                        // TOFACILITY_TYPE_ID. Later items without a destination reuse the first
                        // value found.
                        if (string.IsNullOrEmpty(inventoryIdTo))
                        {
                            //判断入库仓库
                            if (string.IsNullOrEmpty(item.FACILITY_ID_TO))
                            {
                                if (!string.IsNullOrEmpty(item.BASE_ENTRY))
                                {
                                    StringBuilder sbEntry = new StringBuilder();
                                    // Queries header.BASE_ENTRY, like the outgoing lookup. Because
                                    // the filter requires FACILITY_ID_TO to be non-null, a found
                                    // row never carries DBNull here; no row gives null and the
                                    // recommendation runs.
                                    sbEntry.Append(" SELECT TOP 1 FACILITY_ID_TO FROM DELIVERY_COMMAND_ITEM WHERE FACILITY_ID_TO IS NOT NULL AND DOC_ID=@DOC_ID ");
                                    SqlParameter[] paraEntry ={
                                                                  new SqlParameter("@DOC_ID",header.BASE_ENTRY)
                                                              };
                                    object oj = baseDb.ExecuteScalar(sbEntry.ToString(), paraEntry, conn, tran);
                                    if (oj != null)
                                    {
                                        inventoryIdTo = oj.ToString();
                                        item.FACILITY_ID_TO = inventoryIdTo;
                                    }
                                }
                                if (string.IsNullOrEmpty(inventoryIdTo))
                                {
                                    #region SQL拼接
                                    // Parameters are listed in a different order from the outgoing
                                    // query, but SqlClient binds them by name, so the order has no
                                    // effect.
                                    StringBuilder sbRecommend = new StringBuilder();
                                    sbRecommend.Append(" SELECT F.FACILITY_ID ");
                                    sbRecommend.Append(" FROM MOVEMENT_TYPE MT ");
                                    sbRecommend.Append(" INNER JOIN ");
                                    sbRecommend.Append(" ( ");
                                    sbRecommend.Append(" 	SELECT F.FACILITY_ID,F.FACILITY_NAME,F.FACILITY_TYPE_ID ");
                                    sbRecommend.Append(" 	FROM FACILITY F ");
                                    sbRecommend.Append(" 	INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID = PS.OWNER_PARTY_ID ");
                                    sbRecommend.Append(" 	INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID = F.FACILITY_ID ");
                                    sbRecommend.Append(" 	AND PS.PRODUCT_STORE_ID = PSF.PRODUCT_STORE_ID ");
                                    sbRecommend.Append(" 	WHERE PS.PRODUCT_STORE_ID =@PRODUCT_STORE_ID ");
                                    sbRecommend.Append(" ) F ON MT.TOFACILITY_TYPE_ID=F.FACILITY_TYPE_ID ");
                                    sbRecommend.Append(" WHERE MT.MOVEMENT_TYPE_ID=@MOVEMENT_TYPE_ID ");

                                    SqlParameter[] paraRec ={
                                                                new SqlParameter("@MOVEMENT_TYPE_ID",header.MOVEMENT_TYPE_ID) ,
                                                              new SqlParameter("@PRODUCT_STORE_ID",header.PRODUCT_STORE_ID)
                                                            };
                                    #endregion
                                    object parRec = baseDb.ExecuteScalar(sbRecommend.ToString(), paraRec, conn, tran);
                                    if (parRec != null)
                                    {
                                        inventoryIdTo = parRec.ToString();
                                        item.FACILITY_ID_TO = inventoryIdTo;
                                    }
                                    else
                                    {
                                        tran.Rollback();
                                        returnModel.flag = "F";
                                        returnModel.msg = "出库仓库为空,不能移库.";
                                        return returnModel;
                                    }
                                }
                            }
                        }
                        else if (string.IsNullOrEmpty(item.FACILITY_ID_TO))
                        {
                            // Cache hit for the destination. As in the outgoing pass, the reused
                            // value is not run through the ownership test again.
                            item.FACILITY_ID_TO = inventoryIdTo;
                        }


                        if (string.IsNullOrEmpty(item.FACILITY_ID_TO))
                        {
                            tran.Rollback();
                            returnModel.flag = "F";
                            returnModel.msg = "入库仓库为空,不能移库.";
                            return returnModel;
                        }
                        string transferFromKey = SetUpUUID.getTransferUUID();
                        if (string.IsNullOrEmpty(transferFromKey))
                        {
                            tran.Rollback();
                            returnModel.flag = "F";
                            returnModel.msg = "获取Transfer单号失败.";
                            return returnModel;
                        }
                        // ONHAND is the plain quantity. The quantity-5 example thus records -5 at
                        // the source and +5 at the destination, both linked to header.DOC_ID
                        // through BASE_ENTRY.
                        TransferModel transferFromModel = new TransferModel
                        {
                            INVENTORY_TRANSFER_ID = transferFromKey,
                            BASE_ENTRY = header.DOC_ID,
                            UPDATE_USER_ID = header.USER_ID,
                            ONHAND = item.QUANTITY,
                            PROMISE = 0,
                            PRODUCT_STORE_ID = header.PRODUCT_STORE_ID,
                            MOVEMENT_TYPE_ID = header.MOVEMENT_TYPE_ID,
                            FACILITY_ID = item.FACILITY_ID_TO,
                            PRODUCT_ID = item.PRODUCT_ID,
                            BATCH_ID=item.BATCH_ID,
                            CREATED_STAMP=Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            UPDATED_STAMP=Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            IS_SYNC="0"
                        };
                        transferFromList.Add(transferFromModel);

                    }
                    #region 更新库存

                    message = null;
                    // On failure, the fixed text 在途仓库存增加失败. is returned instead of
                    // insertTransfer's message.
                    bool transferFrom = insertTransfer(transferFromList, tran, conn, ref message);
                    if (!transferFrom)
                    {
                        tran.Rollback();
                        returnModel.flag = "F";
                        returnModel.msg = "在途仓库存增加失败.";
                        return returnModel;
                    }

                    #endregion
                    #endregion
                    //判断是否否新添加文件。
                    if (!string.IsNullOrEmpty(header.BASE_ENTRY))
                    {
                        message = null;
                        // Only documents with a parent plan update it. This is the last write
                        // before Commit, so the plan is marked only when every ledger row was
                        // inserted.
                        bool command = updateDeliveryCommand(header.BASE_ENTRY, tran, conn, ref message);
                        if (!command)
                        {
                            tran.Rollback();
                            returnModel.flag = "F";
                            returnModel.msg = message;
                            return returnModel;
                        }
                    }

                    // Commit runs only after every step returned true. Close is also called in
                    // finally, which runs on every path out of the try.
                    tran.Commit();
                    baseDb.Close();
                    returnModel.flag = "S";
                    returnModel.msg = "保存成功.";
                }
                catch (Exception ex)
                {
                    // Any exception from the helpers or lookups inside the try rolls back the
                    // transaction and returns "F" with its message.
                    tran.Rollback();
                    baseDb.Close();
                    returnModel.msg = ex.Message;
                    returnModel.flag = "F";
                    return returnModel;
                }
                finally
                {
                    baseDb.Close();
                }
            }
            // Reached only on success, since every failure path returns from inside the using
            // block.
            return returnModel;
        }

        #region 移库
        /// <summary>
        /// 插入移库单
        /// </summary>
        /// <param name="header"></param> 
        /// <param name="items"></param> 
        /// <param name="tran"></param>
        /// <param name="conn"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool insertDeliveryData(DeliveryHeaderModel header, List<DeliveryItemModel> items, SqlTransaction tran, SqlConnection conn, ref string message)
        {
            // Inserts the header into DELIVERY_HEADER, then each item into DELIVERY_ITEM, and each
            // statement must affect exactly one row. A false return without an exception leaves
            // message null, so InsertDelivery reports "F" with no text.
            try
            {
                DataBase dataBase = new DataBase();
                string sql = null;
                SqlParameter[] paras ={
                                      };
                // DataConvert fills sql and paras. The empty array above is only a starting value,
                // replaced by the call.
                DataConvert<DeliveryHeaderModel>(header, ref sql, ref paras, "DELIVERY_HEADER");
                int updateData = dataBase.updateData(sql, paras, conn, tran);
                if (updateData != 1)
                {
                    return false;
                }
                sql = null;
                paras = null;
                foreach (var item in items)
                {
                    sql = null;
                    // sql and paras are reset before each item, although DataConvert assigns both
                    // on every call.
                    paras = new SqlParameter[] { };
                    DataConvert<DeliveryItemModel>(item, ref sql, ref paras, "DELIVERY_ITEM");
                    updateData = dataBase.updateData(sql, paras, conn, tran);
                    if (updateData != 1)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        ///  插入库存流水
        /// </summary>
        /// <param name="items"></param>
        /// <param name="tran"></param>
        /// <param name="conn"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool insertTransfer(List<TransferModel> items, SqlTransaction tran, SqlConnection conn, ref string message)
        {
            // Inserts each ledger row through the shared connection and transaction. Unlike the
            // document helpers, it accepts any positive affected-row count. An empty list returns
            // true without touching the database.
            try
            {
                DataBase dataBase = new DataBase();
                foreach (var item in items)
                {
                    string sql = null;
                    SqlParameter[] paras = { };
                    DataConvert<TransferModel>(item, ref sql, ref paras, "INVENTORY_TRANSFER");
                    int updateData = dataBase.updateData(sql, paras, conn, tran);
                    if (updateData <= 0)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 插入收货单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="items"></param>
        /// <param name="boxs"></param>
        /// <param name="tran"></param>
        /// <param name="conn"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool insertReceiveCommandData(ReceiveCommandHeaderModel header, List<ReceiveCommandItemModel> items, List<ReceiveCommandBoxModel> boxs, SqlTransaction tran, SqlConnection conn, ref string message)
        {
            // Writes a receive header, its items and, when boxs is not null, its boxes inside the
            // caller's transaction. It stops at the first statement that does not affect exactly
            // one row.
            try
            {
                DataBase dataBase = new DataBase();
                string sql = null;
                SqlParameter[] paras = {
                                      };
                DataConvert<ReceiveCommandHeaderModel>(header, ref sql, ref paras, "RECEIVE_COMMAND_HEADER");
                int updateData = dataBase.updateData(sql, paras, conn, tran);
                if (updateData != 1)
                {
                    return false;
                }
                sql = null;
                paras = null;
                foreach (var item in items)
                {
                    // sql and paras are not reset here, but DataConvert assigns both, so each item
                    // still gets its own statement and parameters.
                    DataConvert<ReceiveCommandItemModel>(item, ref sql, ref paras, "RECEIVE_COMMAND_ITEM");
                    updateData = dataBase.updateData(sql, paras, conn, tran);
                    if (updateData != 1)
                    {
                        return false;
                    }
                }
                // A null box list is skipped. A null items list would instead throw in the foreach
                // above and be reported through message.
                if (boxs != null)
                {
                    foreach (var box in boxs)
                    {
                        DataConvert<ReceiveCommandBoxModel>(box, ref sql, ref paras, "RECEIVE_COMMAND_BOX");
                        updateData = dataBase.updateData(sql, paras, conn, tran);
                        if (updateData != 1)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
            return true;
        }


        /// <summary>
        /// 根据调拨计划订单号更新文件为已接收
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="tran"></param>
        /// <param name="conn"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool updateDeliveryCommand(string docId, SqlTransaction tran, SqlConnection conn, ref string message)
        {
            // Marks a plan as handled within the caller's transaction. It re-reads the header and
            // returns false unless DOC_STATUS equals CommonMethod.DocStatus.确认 and the business
            // status (empty read as "0") equals CommonMethod.BusinessStatus.新建. Those false
            // returns leave message null.
            DataBase dataBase = new DataBase();
            try
            {
                StringBuilder sbHeader = new StringBuilder();
                sbHeader.Append(" SELECT * FROM DELIVERY_COMMAND_HEADER WHERE DOC_ID=@DOC_ID ");
                SqlParameter[] parHeader ={
                                              new SqlParameter("@DOC_ID",docId)
                                          };
                // The read goes through GetDataSql without conn or tran, so it is not part of the
                // transaction; only the UPDATE below is.
                List<DeliveryCommandHeaderModel> dchs = dataBase.GetDataSql<DeliveryCommandHeaderModel>(sbHeader.ToString(), parHeader);
                if (dchs == null || dchs.Count <= 0)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(dchs[0].DOC_STATUS))
                {
                    return false;
                }
                string businessStatus = string.IsNullOrEmpty(dchs[0].STATUS) ? "0" : dchs[0].STATUS;
                if (!(dchs[0].DOC_STATUS.Equals(Convert.ToInt32(CommonMethod.DocStatus.确认).ToString()) && businessStatus.Equals(Convert.ToInt32(CommonMethod.BusinessStatus.新建).ToString())))
                {
                    return false;
                }

                //接受成功判断
                StringBuilder sbCommand = new StringBuilder();
                // STATUS receives the integer value of CommonMethod.DocStatus.接受 as text, and
                // IS_SYNC is reset to "0". Exactly one row must change, so two headers sharing the
                // DOC_ID make the save fail.
                sbCommand.Append(" UPDATE DELIVERY_COMMAND_HEADER SET STATUS=@STATUS , IS_SYNC=@IS_SYNC WHERE DOC_ID=@DOC_ID ");
                SqlParameter[] parCommand ={
                                             new SqlParameter("@DOC_ID",docId),
                                             new SqlParameter("@STATUS",Convert.ToInt32(CommonMethod.DocStatus.接受).ToString()),
                                             new SqlParameter("@IS_SYNC","0")
                                         };
                int updateData = dataBase.updateData(sbCommand.ToString(), parCommand, conn, tran);
                if (updateData != 1)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }





        /// <summary>
        /// 数据模型转SQL语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="sql"></param>
        /// <param name="paras"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private bool DataConvert<T>(T t, ref string sql, ref SqlParameter[] paras, string tableName)
        {
            try
            {
                // Builds a parameterised INSERT from a model by reflection. Each public property
                // with a non-null value becomes a column named after it and a parameter @Name, in
                // the order GetProperties returns. Non-nullable value types such as int, decimal
                // and DateTime are never null, so they are always included. Only null references
                // and empty nullables are left out, so the table's default applies to those
                // columns.
                Type type = typeof(T);
                PropertyInfo[] properties = type.GetProperties();
                StringBuilder innerSql = new StringBuilder();
                // tableName is concatenated into the statement text, so it has to be a fixed table
                // name like the literals this class passes. Only the values travel as parameters.
                innerSql.Append(" INSERT INTO " + tableName + " (@column) VALUES(@value) ");

                StringBuilder column_sql = new StringBuilder();
                StringBuilder value_sql = new StringBuilder();
                List<SqlParameter> parameters = new List<SqlParameter>();
                foreach (var property in properties)
                {
                    if (property.GetValue(t, null) != null)
                    {
                        if (column_sql.Length > 0)
                        {
                            // The separator is added only after the first column, which gives a
                            // comma-separated list without a leading comma.
                            column_sql.Append(" ," + property.Name + " ");
                        }
                        else
                        {
                            column_sql.Append(" " + property.Name + " ");
                        }
                        if (value_sql.Length > 0)
                        {
                            value_sql.Append(" ,@" + property.Name + " ");
                        }
                        else
                        {
                            value_sql.Append(" @" + property.Name + " ");

                        }
                        SqlParameter parameter = new SqlParameter();
                        parameter.ParameterName = "@" + property.Name;
                        parameter.Value = property.GetValue(t, null);
                        parameters.Add(parameter);
                    }
                }
                // Example: a model whose only properties are DOC_ID = "D1", QUANTITY = 5 and MEMO
                // = null becomes INSERT INTO DELIVERY_ITEM ( DOC_ID  ,QUANTITY ) VALUES( @DOC_ID
                // ,@QUANTITY ) with two parameters. Replace does not rescan inserted text, so
                // column names cannot clash with the placeholders. If every property is null, both
                // lists are empty and the database rejects the statement.
                innerSql.Replace("@column", column_sql.ToString());
                innerSql.Replace("@value", value_sql.ToString());

                sql = innerSql.ToString();
                paras = parameters.ToArray();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过移库类型查询入库仓库
        /// </summary>
        /// <param name="movementTypeId"></param>
        /// <param name="productStoreId"></param>
        /// <returns></returns>
        private MovementTypeModel facilityDataTByMoveType(string movementTypeId, string productStoreId)
        {
            // Returns the first row pairing the movement type with a store facility whose type
            // equals TOFACILITY_TYPE_ID, or null when there is none. Query errors are rethrown
            // rather than wrapped in a ReturnBaseModel.
            MovementTypeModel model = new MovementTypeModel();
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT MT.MOVEMENT_TYPE_ID,MT.MOVEMENT_TYPE_ID_TO,MT.MOVEMENT_TYPE_NAME,F.*  ");
                sql.Append(" FROM MOVEMENT_TYPE MT ");
                sql.Append(" INNER JOIN ");
                sql.Append(" ( ");
                sql.Append(" 	SELECT F.FACILITY_ID,F.FACILITY_NAME,F.FACILITY_TYPE_ID ");
                sql.Append(" 	FROM FACILITY F ");
                sql.Append(" 	INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID = PS.OWNER_PARTY_ID ");
                sql.Append(" 	INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID = F.FACILITY_ID ");
                sql.Append(" 	AND PS.PRODUCT_STORE_ID = PSF.PRODUCT_STORE_ID ");
                sql.Append(" 	WHERE PS.PRODUCT_STORE_ID =@PRODUCT_STORE_ID ");
                sql.Append(" ) F ON MT.TOFACILITY_TYPE_ID=F.FACILITY_TYPE_ID ");
                sql.Append(" WHERE MT.MOVEMENT_TYPE_ID=@MOVEMENT_TYPE_ID ");
                DataBase db = new DataBase();
                SqlParameter[] parameters ={
                                              new SqlParameter("@PRODUCT_STORE_ID",productStoreId),
                                              new SqlParameter("@MOVEMENT_TYPE_ID",movementTypeId)
                                          };
                List<MovementTypeModel> list = db.GetDataSql<MovementTypeModel>(sql.ToString(), parameters);
                if (list == null || list.Count <= 0)
                {
                    return null;
                }
                model = list[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return model;
        }

        /// <summary>
        /// 根据移库计划查询出库仓库
        /// </summary>
        /// <param name="docId"></param>
        /// <returns></returns>
        public ReturnBaseModel DeliveryFacilityFByCommandDocId(string docId, string productStoreId, ref FacilityModel facility)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                StringBuilder sb = new StringBuilder();
                // First choice for the source facility: the FACILITY_ID of any plan line that has
                // one, aliased to facilityId and facilityName to fill FacilityModel. The LEFT JOIN
                // keeps the id even when FACILITY has no matching row, leaving the name null.
                sb.Append(" SELECT TOP 1 DCI.FACILITY_ID AS facilityId,F.FACILITY_NAME AS facilityName FROM DELIVERY_COMMAND_ITEM DCI ");
                sb.Append(" LEFT JOIN FACILITY F ON F.FACILITY_ID=DCI.FACILITY_ID ");
                sb.Append(" WHERE DCI.DOC_ID=@DOC_ID AND DCI.FACILITY_ID IS NOT NULL ");
                DataBase db = new DataBase();
                SqlParameter[] parameters ={
                                              new SqlParameter("@DOC_ID",docId)
                                          };
                List<FacilityModel> list = db.GetDataSql<FacilityModel>(sb.ToString(), parameters);
                if (list != null && list.Count > 0)
                {
                    facility = list[0];
                }
                else
                {
                    // Fallback when no plan line names a source: the store facility whose type
                    // matches the FROMFACILITY_TYPE_ID of the plan's movement type, with the name
                    // re-read through FT by id. facility becomes null when neither query finds a
                    // row. It keeps the caller's value only when an exception occurs.
                    sb.Clear();
                    sb.Append(" SELECT F.FACILITY_ID AS facilityId,FT.FACILITY_NAME AS facilityName ");
                    sb.Append(" FROM MOVEMENT_TYPE MT ");
                    sb.Append(" INNER JOIN ");
                    sb.Append(" ( ");
                    sb.Append(" 	SELECT F.FACILITY_ID,F.FACILITY_NAME,F.FACILITY_TYPE_ID ");
                    sb.Append(" 	FROM FACILITY F ");
                    sb.Append(" 	INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID = PS.OWNER_PARTY_ID ");
                    sb.Append(" 	INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID = F.FACILITY_ID ");
                    sb.Append(" 	AND PS.PRODUCT_STORE_ID = PSF.PRODUCT_STORE_ID ");
                    sb.Append(" 	WHERE PS.PRODUCT_STORE_ID =@PRODUCT_STORE_ID ");
                    sb.Append(" ) F ON MT.FROMFACILITY_TYPE_ID=F.FACILITY_TYPE_ID ");
                    sb.Append(" LEFT JOIN FACILITY FT ON F.FACILITY_ID=FT.FACILITY_ID ");
                    // The scalar subquery must yield at most one MOVEMENT_TYPE_ID. SQL Server
                    // raises an error if several headers share the DOC_ID, and the catch returns
                    // that as "F". An unknown docId yields NULL, which matches nothing.
                    sb.Append(" WHERE MT.MOVEMENT_TYPE_ID=( ");
                    sb.Append(" SELECT MOVEMENT_TYPE_ID FROM DELIVERY_COMMAND_HEADER ");
                    sb.Append(" WHERE DOC_ID=@DOC_ID ");
                    sb.Append(" ) ");
                    parameters = new SqlParameter[] {
                                                       new SqlParameter("@DOC_ID",docId),
                                                       new SqlParameter("@PRODUCT_STORE_ID",productStoreId)
                                                    };
                    list = db.GetDataSql<FacilityModel>(sb.ToString(), parameters);
                    if (list != null && list.Count > 0)
                    {
                        facility = list[0];
                    }
                    else
                    {
                        facility = null;
                    }
                }
                returnModel.flag = "S";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }


        /// <summary>
        /// 根据移库计划查询入库仓库
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="productStoreId"></param>
        /// <param name="facility"></param>
        /// <returns></returns>
        public ReturnBaseModel DeliveryFacilityTByCommandDocId(string docId, string productStoreId, ref FacilityModel facility)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                StringBuilder sb = new StringBuilder();
                // Destination counterpart of DeliveryFacilityFByCommandDocId. It uses the same
                // two-step lookup with FACILITY_ID_TO on plan lines and TOFACILITY_TYPE_ID on the
                // movement type, and handles null and exceptions for facility the same way.
                sb.Append(" SELECT TOP 1 DCI.FACILITY_ID_TO AS facilityId,F.FACILITY_NAME AS facilityName FROM DELIVERY_COMMAND_ITEM DCI ");
                sb.Append(" LEFT JOIN FACILITY F ON F.FACILITY_ID=DCI.FACILITY_ID_TO ");
                sb.Append(" WHERE DCI.DOC_ID=@DOC_ID AND DCI.FACILITY_ID_TO IS NOT NULL ");
                DataBase db = new DataBase();
                SqlParameter[] parameters ={
                                              new SqlParameter("@DOC_ID",docId)
                                          };
                List<FacilityModel> list = db.GetDataSql<FacilityModel>(sb.ToString(), parameters);
                if (list != null && list.Count > 0)
                {
                    facility = list[0];
                }
                else
                {
                    sb.Clear();
                    sb.Append(" SELECT F.FACILITY_ID AS facilityId,FT.FACILITY_NAME AS facilityName ");
                    sb.Append(" FROM MOVEMENT_TYPE MT ");
                    sb.Append(" INNER JOIN ");
                    sb.Append(" ( ");
                    sb.Append(" 	SELECT F.FACILITY_ID,F.FACILITY_NAME,F.FACILITY_TYPE_ID ");
                    sb.Append(" 	FROM FACILITY F ");
                    sb.Append(" 	INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID = PS.OWNER_PARTY_ID ");
                    sb.Append(" 	INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID = F.FACILITY_ID ");
                    sb.Append(" 	AND PS.PRODUCT_STORE_ID = PSF.PRODUCT_STORE_ID ");
                    sb.Append(" 	WHERE PS.PRODUCT_STORE_ID =@PRODUCT_STORE_ID ");
                    sb.Append(" ) F ON MT.TOFACILITY_TYPE_ID=F.FACILITY_TYPE_ID ");
                    sb.Append(" LEFT JOIN FACILITY FT ON F.FACILITY_ID=FT.FACILITY_ID ");
                    sb.Append(" WHERE MT.MOVEMENT_TYPE_ID=( ");
                    sb.Append(" SELECT MOVEMENT_TYPE_ID FROM DELIVERY_COMMAND_HEADER ");
                    sb.Append(" WHERE DOC_ID=@DOC_ID ");
                    sb.Append(" ) ");
                    parameters = new SqlParameter[] { 
                                                        new SqlParameter("@DOC_ID",docId),
                                                        new SqlParameter("@PRODUCT_STORE_ID",productStoreId)
                                                    };
                    list = db.GetDataSql<FacilityModel>(sb.ToString(), parameters);
                    if (list != null && list.Count > 0)
                    {
                        facility = list[0];
                    }
                    else
                    {
                        facility = null;
                    }
                }
                returnModel.flag = "S";
                return returnModel;
            }
            catch (Exception ex)
            {

                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }

        }

        /// <summary>
        /// 查询在途门店的移库计划单头
        /// </summary>
        /// <param name="productStoreId"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public ReturnBaseModel DeliveryCommandData(string productStoreId, ref List<DeliveryCommandHeaderDtlModel> headers)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                StringBuilder sql = new StringBuilder();
                // Lists open transfer plans whose source store is productStoreId, with source and
                // destination facility names taken from the plan lines.
                sql.Append(" SELECT DCH.DOC_ID,DCH.CREATED_STAMP,DCH.PRODUCT_STORE_ID,DCH.PRODUCT_STORE_ID_TO,DCH.MOVEMENT_TYPE_ID,FF.FACILITY_NAME AS FACILITY_NAME_FROM,FT.FACILITY_NAME AS FACILITY_NAME_TO ");
                sql.Append(" FROM DELIVERY_COMMAND_HEADER DCH  ");
                sql.Append(" LEFT JOIN MOVEMENT_TYPE MT ON MT.MOVEMENT_TYPE_ID=DCH.MOVEMENT_TYPE_ID ");
                // Joining the lines multiplies the header rows, and GROUP BY collapses them again.
                // A plan therefore yields one row per distinct pair of facility names across its
                // lines.
                sql.Append(" LEFT JOIN DELIVERY_COMMAND_ITEM DCI ON DCI.DOC_ID=DCH.DOC_ID ");
                sql.Append(" LEFT JOIN FACILITY FF ON FF.FACILITY_ID=DCI.FACILITY_ID ");
                sql.Append(" LEFT JOIN FACILITY FT ON FT.FACILITY_ID=DCI.FACILITY_ID_TO ");
                // The WHERE on MT.INVENTORY_TRANSFER_TYPE_ID drops plans whose movement type has
                // no row, despite the LEFT JOIN.
                sql.Append(" WHERE DCH.PRODUCT_STORE_ID=@PRODUCT_STORE_ID AND MT.INVENTORY_TRANSFER_TYPE_ID='WarehouseTransfer' ");
                // DOC_STATUS and STATUS are compared as literal text '1' and '0'. A NULL STATUS is
                // therefore not listed here, whereas the C# checks in this class read an empty
                // STATUS as "0".
                sql.Append(" AND DCH.DOC_STATUS='1' AND DCH.STATUS='0' ");
                sql.Append(" GROUP BY  DCH.DOC_ID,DCH.CREATED_STAMP,DCH.PRODUCT_STORE_ID,DCH.PRODUCT_STORE_ID_TO,DCH.MOVEMENT_TYPE_ID,FF.FACILITY_NAME,FT.FACILITY_NAME ");
                sql.Append(" ORDER BY DCH.CREATED_STAMP DESC ");
                DataBase db = new DataBase();
                SqlParameter[] parameters ={
                                              new SqlParameter("@PRODUCT_STORE_ID",productStoreId)
                                          };
                headers = db.GetDataSql<DeliveryCommandHeaderDtlModel>(sql.ToString(), parameters);

                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }

        /// <summary>
        /// 查询移库计划明细
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public ReturnBaseModel DeliveryCommandItemDataById(string docId, ref List<DeliveryCommandItemDtlModel> items)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                DataBase db = new DataBase();
                StringBuilder sql = new StringBuilder();
                // Returns every line of one plan with product name, price and sale unit. The
                // line's MINOR_UNIT description comes back as UNIT_DESC and the product's
                // sale-unit description as P_UNIT_DESC. The INNER JOIN drops lines whose plan
                // header is missing.
                sql.Append(" SELECT DCI.*,P.PRODUCT_NAME,P.SALE_PRICE,P.SALE_UNIT,U.DESCRIPTION AS UNIT_DESC,UP.DESCRIPTION AS P_UNIT_DESC ");
                sql.Append(" FROM DELIVERY_COMMAND_ITEM DCI  ");
                sql.Append(" LEFT JOIN PRODUCT P ON DCI.PRODUCT_ID=P.PRODUCT_ID  ");
                sql.Append(" INNER JOIN DELIVERY_COMMAND_HEADER DCH ON DCI.DOC_ID=DCH.DOC_ID  ");
                sql.Append(" LEFT JOIN UOM U ON U.UOM_ID=DCI.MINOR_UNIT  ");
                sql.Append(" LEFT JOIN UOM UP ON UP.UOM_ID=P.SALE_UNIT  ");
                sql.Append(" WHERE DCI.DOC_ID=@DOC_ID ");
                // Lines whose product is missing have a NULL SEQUENCE_NUM, which SQL Server sorts
                // before all values in ascending order.
                sql.Append(" ORDER BY P.SEQUENCE_NUM ");
                SqlParameter[] parameters ={
                                              new SqlParameter("@DOC_ID", docId)
                                          };
                items = db.GetDataSql<DeliveryCommandItemDtlModel>(sql.ToString(), parameters);
                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {

                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }

        /// <summary>
        ///  查询dll控制
        /// </summary>
        /// <param name="productStoreId"></param>
        /// <param name="type"></param>
        /// <param name="model"></param>
        public ReturnBaseModel DllControl(string productStoreId, string type, ref DllConstantModel model)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                // Reads one constant for a store, falling back to the row stored under STORE_ID
                // "DEFAULT". The store's row wins only when it exists and its CONSTANT_VALUE is
                // non-empty; otherwise the default row is used, and model becomes null if that is
                // missing too. Example: a store row with an empty value and a DEFAULT row holding
                // "1" yields the DEFAULT row.
                StringBuilder sb = new StringBuilder();
                sb.Append(" SELECT CONSTANT_VALUE ");
                sb.Append(" FROM DLL_CONSTANT ");
                sb.Append(" WHERE STORE_ID=@STORE_ID ");
                sb.Append(" AND CONSTANT_NAME=@CONSTANT_NAME ");
                SqlParameter[] parameters ={
                                              new SqlParameter("@STORE_ID",productStoreId),
                                              new SqlParameter("@CONSTANT_NAME",type)
                                          };
                DataBase db = new DataBase();
                List<DllConstantModel> list = db.GetDataSql<DllConstantModel>(sb.ToString(), parameters);
                if (list != null && list.Count > 0)
                {
                    // When several rows share the store and name, only the first returned row is
                    // considered.
                    if (!string.IsNullOrEmpty(list[0].CONSTANT_VALUE))
                    {
                        model = list[0];
                    }
                    else
                    {
                        sb.Clear();
                        sb.Append(" SELECT CONSTANT_VALUE ");
                        sb.Append(" FROM DLL_CONSTANT ");
                        sb.Append(" WHERE STORE_ID=@STORE_ID ");
                        sb.Append(" AND CONSTANT_NAME=@CONSTANT_NAME ");
                        parameters = new SqlParameter[] { 
                                                            new SqlParameter("@STORE_ID","DEFAULT"),
                                                            new SqlParameter("@CONSTANT_NAME",type)
                                                        };
                        list = db.GetDataSql<DllConstantModel>(sb.ToString(), parameters);
                        if (list != null && list.Count > 0)
                        {
                            model = list[0];
                        }
                        else
                        {
                            model = null;
                        }
                    }
                }
                else
                {
                    // This branch and the one above build the same DEFAULT query; they differ only
                    // in why the store's row was rejected.
                    sb.Clear();
                    sb.Append(" SELECT CONSTANT_VALUE ");
                    sb.Append(" FROM DLL_CONSTANT ");
                    sb.Append(" WHERE STORE_ID=@STORE_ID ");
                    sb.Append(" AND CONSTANT_NAME=@CONSTANT_NAME ");
                    parameters = new SqlParameter[] { 
                                                        new SqlParameter("@STORE_ID","DEFAULT"),
                                                        new SqlParameter("@CONSTANT_NAME",type)
                                                    };
                    list = db.GetDataSql<DllConstantModel>(sb.ToString(), parameters);
                    if (list != null && list.Count > 0)
                    {
                        model = list[0];
                    }
                    else
                    {
                        model = null;
                    }
                }
                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }

        }


        /// <summary>
        /// 更新调拨计划单
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public ReturnBaseModel UpdateDeliveryCommandPlan(string docId, string userId)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {

                // Cancels a plan without a transaction. The plan must exist, its DOC_STATUS must
                // equal CommonMethod.DocStatus.确认, and its business status (empty read as "0")
                // must equal CommonMethod.BusinessStatus.新建. DOC_STATUS then becomes the value of
                // CommonMethod.DocStatus.作废.
                DataBase db = new DataBase();
                StringBuilder sbHeader = new StringBuilder();
                sbHeader.Append(" SELECT * FROM DELIVERY_COMMAND_HEADER WHERE DOC_ID=@DOC_ID ");
                SqlParameter[] parHeader ={
                                              new SqlParameter("@DOC_ID",docId)
                                          };
                List<DeliveryCommandHeaderModel> dchs = db.GetDataSql<DeliveryCommandHeaderModel>(sbHeader.ToString(), parHeader);
                if (dchs == null || dchs.Count <= 0)
                {
                    returnModel.flag = "F";
                    returnModel.msg = "没有查询到对应的移库计划.";
                    return returnModel;
                }

                if (string.IsNullOrEmpty(dchs[0].DOC_STATUS))
                {
                    returnModel.flag = "F";
                    returnModel.msg = docId + ":单据状态为空.";
                    return returnModel;
                }
                string businessStatus = string.IsNullOrEmpty(dchs[0].STATUS) ? "0" : dchs[0].STATUS;
                if (!(dchs[0].DOC_STATUS.Equals(Convert.ToInt32(CommonMethod.DocStatus.确认).ToString()) && businessStatus.Equals(Convert.ToInt32(CommonMethod.BusinessStatus.新建).ToString())))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "移库计划单 " + docId + ":单据不是确定状态或操作不是未清状态.";
                    return returnModel;
                }

                StringBuilder sb = new StringBuilder();
                // IS_SYNC is reset to "0" together with the new status, user and timestamp.
                // UPDATED_STAMP is sent as a formatted string, so SQL Server performs the
                // conversion.
                sb.Append(" UPDATE DELIVERY_COMMAND_HEADER SET DOC_STATUS=@DOC_STATUS , IS_SYNC=@IS_SYNC , UPDATE_USER_ID=@UPDATE_USER_ID,UPDATED_STAMP=@UPDATED_STAMP WHERE DOC_ID=@DOC_ID ");
                SqlParameter[] parameters ={
                                               new SqlParameter("@DOC_ID",docId),
                                               new SqlParameter("@DOC_STATUS",Convert.ToInt32(CommonMethod.DocStatus.作废).ToString()),
                                               new SqlParameter("@IS_SYNC","0"),
                                               new SqlParameter("@UPDATE_USER_ID", userId),
                                               new SqlParameter("@UPDATED_STAMP", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                           };
                // This overload takes no connection or transaction. Exactly one row must change;
                // otherwise the result is "F" with 操作失败.
                int updateData = db.updateData(sb.ToString(), parameters);
                if (updateData != 1)
                {
                    returnModel.flag = "F";
                    returnModel.msg = "操作失败.";
                    return returnModel;
                }

                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }

        /// <summary>
        /// 查询问题类别
        /// </summary>
        /// <returns></returns>
        public ReturnBaseModel FaultTypeData(string type, ref List<FaultTypeModel> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                DataBase db = new DataBase();
                StringBuilder sql = new StringBuilder();
                // WHERE 1=1 lets the optional TYPE filter be appended with AND. A null or empty
                // type returns every fault type.
                sql.Append(" SELECT FAULT_TYPE_ID,MEMO FROM FAULT_TYPE WHERE 1=1 ");
                if (!string.IsNullOrEmpty(type))
                {
                    sql.Append(" AND TYPE=@TYPE ");
                    SqlParameter[] parameters ={
                                                  new SqlParameter("@TYPE",type)
                                              };
                    list = db.GetDataSql<FaultTypeModel>(sql.ToString(), parameters);
                }
                else
                {
                    list = db.GetDataSql<FaultTypeModel>(sql.ToString(), null);
                }

                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }

        /// <summary>
        /// 查询门店出库单据头数据
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="type"></param>
        /// <param name="productStoreId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public ReturnBaseModel DeliveryHeaderData(string startTime, string endTime, string type, string productStoreId, ref List<DeliveryHeaderDtlModel> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                // Checks run in a fixed order: start time present, type present, end time present,
                // then both times parsed with DateTime.TryParse under the current culture. The
                // first failure decides the message.
                if (string.IsNullOrEmpty(startTime))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "请输入开始时间.";
                    return returnModel;
                }
                if (string.IsNullOrEmpty(type))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "请输入出库类型.";
                    return returnModel;
                }
                if (string.IsNullOrEmpty(endTime))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "请输入结束时间.";
                    return returnModel;
                }

                DateTime st;
                if (!DateTime.TryParse(startTime, out st))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "开始时间输入不正确.";
                    return returnModel;
                }
                DateTime et;
                if (!DateTime.TryParse(endTime, out et))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "结束时间输入不正确.";
                    return returnModel;
                }
                DataBase db = new DataBase();
                StringBuilder sql = new StringBuilder();
                // Counts, per document, the item rows with a non-null PRODUCT_ID. Because of the
                // INNER JOIN, documents without items are not listed.
                sql.Append(" SELECT DH.DOC_ID,DH.CREATED_STAMP,DH.IS_SYNC,COUNT(DI.PRODUCT_ID) AS PRODUCT_COUNT ");
                sql.Append(" FROM DELIVERY_HEADER_VIEW DH ");
                sql.Append(" INNER JOIN DELIVERY_ITEM_VIEW DI ON DH.DOC_ID=DI.DOC_ID ");
                sql.Append(" WHERE 1=1 ");
                sql.Append(" AND DH.ORDER_TYPE=@TYPE ");
                sql.Append(" AND DH.PRODUCT_STORE_ID=@PRODUCT_STORE_ID ");
                // The range includes the start and excludes the end. With 08:00 to 18:00 on one
                // day, a document stamped 08:00 is listed and one stamped exactly 18:00 is not.
                sql.Append(" AND DH.CREATED_STAMP>=@STARTDATE ");
                sql.Append(" AND DH.CREATED_STAMP<@ENDDATE ");
                sql.Append(" GROUP BY DH.DOC_ID,DH.CREATED_STAMP,DH.IS_SYNC ");
                sql.Append(" ORDER BY DH.CREATED_STAMP DESC ");
                SqlParameter[] parameters ={
                                              new SqlParameter("@STARTDATE",st),
                                              new SqlParameter("@ENDDATE",et),
                                              new SqlParameter("@TYPE",type),
                                              new SqlParameter("@PRODUCT_STORE_ID",productStoreId),      
                                          };
                list = db.GetDataSql<DeliveryHeaderDtlModel>(sql.ToString(), parameters);
                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }
        //查询未盘点商品
        public ReturnBaseModel getProductsSaleStatus(string status, ref List<GetNoProduct> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {

                DataBase baseDb = new DataBase();
                var sql = new StringBuilder();
                // The branch is chosen by substring, with "0" tested first, so "0" and "30" take
                // the first query and "3" the second. A null status throws NullReferenceException,
                // which the catch turns into "F".
                if (status.Contains("0"))
                {
                    // Lists every product whose enable row has IS_SALE or IS_PS 'Y', with no store
                    // filter, aliasing the name to INTERNAL_NAME and the unit to UOM. A product
                    // enabled in several rows appears once per row.
                    sql.Append(" SELECT A.PRODUCT_ID AS PRODUCT_ID,A.PRODUCT_NAME  AS INTERNAL_NAME, U.DESCRIPTION  AS UOM  FROM PRODUCT_STORE_IS_ENABLE A LEFT JOIN PRODUCT P ON P.PRODUCT_ID=A.PRODUCT_ID LEFT JOIN UOM U ON U.UOM_ID=P.SALE_UNIT  WHERE A.IS_SALE ='Y' OR  A.IS_PS='Y'  ");
                }
                else if (status.Contains("3"))
                {
                    sql.Append(" SELECT A.PRODUCT_ID,P.PRODUCT_NAME,U.DESCRIPTION,  ");
                    sql.Append(" SUM(A.YH_QUANTITY) AS YH_QUANTITY, G.JY_DES,  ");
                    sql.Append(" SUM(A.SH_QUANTITY) AS SH_QUANTITY,  ");
                    sql.Append(" SUM(A.XS_QUANTITY) AS XS_QUANTITY  ");
                    // Builds per-product totals from three sources combined by UNION ALL:
                    // replenishment as YH_QUANTITY, receipts as SH_QUANTITY and orders as
                    // XS_QUANTITY, each branch leaving the other two NULL. The outer SUM ignores
                    // those NULLs, so replenishment 3 and orders 2 give YH 3, SH NULL, XS 2. None
                    // of the sources is filtered by store.
                    sql.Append(" FROM(SELECT R.PRODUCT_ID,  ");
                    sql.Append(" sum(convert(decimal(20, 2), R.QUANTITY))  AS  YH_QUANTITY,  ");
                    sql.Append(" NULL AS SH_QUANTITY, NULL AS XS_QUANTITY  ");
                    // DATEDIFF(DAY, ...) counts midnight boundaries. "< 7" therefore keeps rows
                    // from today and the six previous calendar days, whatever their time of day.
                    sql.Append(" FROM REPLENISHMENT_ITEM R  WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) < 7  ");
                    sql.Append(" GROUP BY  R.PRODUCT_ID  ");
                    sql.Append(" UNION ALL  ");
                    sql.Append(" SELECT S.PRODUCT_ID, NULL AS YH_QUANTITY,  ");
                    sql.Append(" sum(convert(decimal(20, 2), S.QUANTITY)) AS SH_QUANTITY, NULL AS XS_QUANTITY  ");
                    sql.Append(" FROM RECEIVE_COMMAND_ITEM S WHERE DATEDIFF(DAY, S.CREATED_STAMP, GETDATE()) < 7  GROUP BY S.PRODUCT_ID  ");
                    sql.Append(" UNION ALL  ");
                    sql.Append(" SELECT O.PRODUCT_ID, NULL AS YH_QUANTITY, NULL AS SH_QUANTITY,  ");
                    sql.Append(" sum(convert(decimal(20, 2), O.QUANTITY)) as XS_QUANTITY  ");
                    sql.Append(" FROM ORDER_ITEM  O  WHERE DATEDIFF(DAY, O.CREATED_STAMP, GETDATE()) < 7  ");
                    sql.Append(" GROUP BY O.PRODUCT_ID) A  ");
                    sql.Append(" LEFT JOIN PRODUCT P ON P.PRODUCT_ID = A.PRODUCT_ID  ");
                    sql.Append(" LEFT JOIN UOM U ON U.UOM_ID = P.SALE_UNIT  ");
                    // JY_DES is the largest CALL_UOM_ID description among FACTORY_PRODUCT_ENABLE
                    // rows whose store is linked to the logged-in store through
                    // PARTY_RELATIONSHIP. MAX reduces several to one, and products without such
                    // rows keep JY_DES NULL.
                    sql.Append(" LEFT JOIN(SELECT R.PRODUCT_ID, MAX(U.DESCRIPTION) AS JY_DES  ");
                    sql.Append(" FROM FACTORY_PRODUCT_ENABLE R  ");
                    sql.Append(" INNER JOIN PARTY_RELATIONSHIP PR ON PR.PARTY_ID_FROM= R.PRODUCT_STORE_ID  ");
                    sql.Append(" LEFT JOIN UOM U ON U.UOM_ID= R.CALL_UOM_ID  ");
                    sql.Append(" WHERE PR.PARTY_ID_TO= @PRODUCT_STORE_ID GROUP BY R.PRODUCT_ID  ");
                    sql.Append(" ) G ON G.PRODUCT_ID = A.PRODUCT_ID GROUP BY  ");
                    sql.Append(" A.PRODUCT_ID,P.PRODUCT_NAME,U.DESCRIPTION,G.JY_DES  ");
                }

                // A null login store id is sent as DBNull. The first branch has no placeholder,
                // and SqlClient accepts the extra parameter.
                SqlParameter[] parameters = {
                                                new SqlParameter("@PRODUCT_STORE_ID", (object)UserModel.UserLoginModel.PRODUCT_STORE_ID ?? DBNull.Value)
                                            };
                list = baseDb.GetDataSql<GetNoProduct>(sql.ToString(), parameters);
                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }
        /// <summary>
        ///查询调拨单行明细数据
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="list"></param>
        public ReturnBaseModel DeliveryItemDataByDocId(string docId, ref List<DeliveryItemDtlModel> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                // An empty docId is rejected before any query runs.
                if (string.IsNullOrEmpty(docId))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "请输入单号.";
                    return returnModel;
                }
                DataBase db = new DataBase();
                StringBuilder sql = new StringBuilder();
                // Lines come from DELIVERY_ITEM_VIEW with the product name, the PRIMARY_UNIT
                // description and the fault type memo. All joins are LEFT, so a line keeps its own
                // data when a lookup row is missing.
                sql.Append(" SELECT DI.DOC_ID,DI.LINE_NO,DI.QUANTITY,DI.PRICE,P.PRODUCT_NAME,U.DESCRIPTION AS UNIT_DESC,DI.PRODUCT_ID,FT.MEMO AS FAULT_TYPE_MEMO ");
                sql.Append(" FROM DELIVERY_ITEM_VIEW DI ");
                sql.Append(" LEFT JOIN PRODUCT P ON DI.PRODUCT_ID=P.PRODUCT_ID ");
                sql.Append(" LEFT JOIN UOM U ON U.UOM_ID=DI.PRIMARY_UNIT ");
                sql.Append(" LEFT JOIN FAULT_TYPE FT ON FT.FAULT_TYPE_ID=DI.FAULT_TYPE_ID ");
                sql.Append(" WHERE 1=1 ");
                sql.Append(" AND DI.DOC_ID=@DOC_ID ");
                SqlParameter[] parameters ={
                                              new SqlParameter("@DOC_ID",docId)
                                          };
                list = db.GetDataSql<DeliveryItemDtlModel>(sql.ToString(), parameters);

                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;

                return returnModel;
            }
        }

        /// <summary>
        /// 查询门店仓库
        /// </summary>
        /// <param name="productStoreId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public ReturnBaseModel FacilityData(string productStoreId, ref List<FacilityModel> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                // productStoreId is required; a null or empty value returns "F" without querying.
                if (string.IsNullOrEmpty(productStoreId))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "请添加门店编号.";
                    return returnModel;
                }
                DataBase db = new DataBase();
                StringBuilder sql = new StringBuilder();
                // The camel-case aliases are what FacilityModel binds. Membership uses the same
                // ownership-plus-link test as the other facility queries.
                sql.Append(" SELECT F.FACILITY_ID AS facilityId,F.FACILITY_NAME AS facilityName,F.FACILITY_TYPE_ID AS facilityTypeId ");
                sql.Append(" FROM FACILITY F ");
                sql.Append(" INNER JOIN PRODUCT_STORE PS ON F.OWNER_STORE_ID = PS.OWNER_PARTY_ID ");
                sql.Append(" INNER JOIN PRODUCT_STORE_FACILITY PSF ON PSF.FACILITY_ID = F.FACILITY_ID ");
                sql.Append(" AND PS.PRODUCT_STORE_ID = PSF.PRODUCT_STORE_ID ");
                sql.Append(" WHERE PS.PRODUCT_STORE_ID =@PRODUCT_STORE_ID ");
                SqlParameter[] parameters ={
                                              new SqlParameter("@PRODUCT_STORE_ID",productStoreId)
                                          };
                list = db.GetDataSql<FacilityModel>(sql.ToString(), parameters);
                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }
        /// <summary>
        /// 促销类型
        /// </summary>
        /// <returns></returns>
        public ReturnBaseModel PromotinType(string flCode, ref List<ZdevParamContent> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            #region
            try
            {
                DataBase baseDb = new DataBase();
                // Returns the ZDEV_PARAM_CONTENT rows of one FL_CODE, ordered by FX_CODE.
                string sql = "SELECT  FL_CODE,FX_CODE,FX_NAME   FROM ZDEV_PARAM_CONTENT WHERE FL_CODE= @FL_CODE   ORDER BY FX_CODE ASC ";
                // A null flCode is sent as DBNull. Under SQL Server's default ANSI_NULLS, FL_CODE
                // = NULL matches nothing, so the call returns "S" with no rows.
                SqlParameter[] parameters ={
                                              new SqlParameter("@FL_CODE", (object)flCode ?? DBNull.Value)
                                          };

                list = baseDb.GetDataSql<ZdevParamContent>(sql, parameters);
                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
            #endregion
        }
        /// <summary>
        /// 促销申请
        /// </summary>
        /// <param name="header"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public ReturnBaseModel InsertPromoModel(PromoStoreRequestHead header, List<PromoStoreRequestItem> items)
        {
            // Saves a promotion request the same way InsertDelivery saves a transfer, but without
            // stock movements. Inputs and the optional parent PROMO_STORE_REQUEST_HEAD are
            // validated outside any try; header, items and parent update then share one
            // transaction. Its validation messages reuse InsertDelivery's texts.
            ReturnBaseModel returnModel = new ReturnBaseModel();
            DataBase baseDb = new DataBase();
            if (header == null)
            {
                returnModel.flag = "F";
                returnModel.msg = "移库单头数据为空.";
                return returnModel;
            }
            else if (items == null || items.Count <= 0)
            {
                returnModel.flag = "F";
                returnModel.msg = "移库单明细数据为空.";
                return returnModel;
            }

            //判断父单号存在并为促销申请
            if (!string.IsNullOrEmpty(header.BASE_ENTRY))
            {
                // The parent must exist and carry a DOC_STATUS equal to CommonMethod.DocStatus.确认
                // and a business status (empty read as "0") equal to
                // CommonMethod.BusinessStatus.新建. The message uses the same numeric mapping to 草稿,
                // 作废, 部分已请 and 已请.
                StringBuilder cm = new StringBuilder();
                cm.Append(" SELECT * FROM PROMO_STORE_REQUEST_HEAD WHERE DOC_ID=@DOC_ID ");
                SqlParameter[] cmParameters ={
                                                 new SqlParameter("@DOC_ID",header.BASE_ENTRY)
                                             };
                List<PromoStoreRequestHead> cms = baseDb.GetDataSql<PromoStoreRequestHead>(cm.ToString(), cmParameters);
                if (cms == null || cms.Count <= 0)
                {
                    returnModel.flag = "F";
                    returnModel.msg = "根据父单号没有查询到对应的移库计划.";
                    return returnModel;
                }

                if (string.IsNullOrEmpty(cms[0].DOC_STATUS))
                {
                    returnModel.flag = "F";
                    returnModel.msg = header.BASE_ENTRY + ":单据状态为空.";
                    return returnModel;
                }
                string businessStatus = string.IsNullOrEmpty(cms[0].STATUS) ? "0" : cms[0].STATUS;
                if (!(cms[0].DOC_STATUS.Equals(Convert.ToInt32(CommonMethod.DocStatus.确认).ToString())))
                {
                    string desc = "";
                    int status = Convert.ToInt32(cms[0].DOC_STATUS);
                    switch (status)
                    {
                        case 0: desc = "草稿"; break;
                        case 4: desc = "作废"; break;
                        default: desc = "非确认"; break;
                    }
                    returnModel.flag = "F";
                    returnModel.msg = "移库计划单： " + header.BASE_ENTRY + ":单据是：" + desc + "状态,不能移库!";
                    return returnModel;
                }
                if (!(businessStatus.Equals(Convert.ToInt32(CommonMethod.BusinessStatus.新建).ToString())))
                {
                    string desc = "";
                    int status = Convert.ToInt32(businessStatus);
                    switch (status)
                    {
                        case 1: desc = "部分已请"; break;
                        case 2: desc = "已请"; break;
                    }
                    returnModel.flag = "F";
                    returnModel.msg = "移库计划单: " + header.BASE_ENTRY + "操作是：" + desc + "状态,不能移库!";
                    return returnModel;
                }

            }

            // BeginTransaction again needs an open connection, and each failure rolls back the
            // header and items already written.
            SqlConnection conn = baseDb.GetSqlConnection();
            using (SqlTransaction tran = conn.BeginTransaction())
            {
                try
                {
                    string message = null;
                    //插入移库单
                    bool data = insertPromoData(header, items, tran, conn, ref message);
                    if (!data)
                    {
                        tran.Rollback();
                        returnModel.flag = "F";
                        returnModel.msg = message;
                        return returnModel;
                    }
                    //判断是否否新添加文件。
                    if (!string.IsNullOrEmpty(header.BASE_ENTRY))
                    {
                        message = null;
                        // The parent is updated last, after the request rows are in, so both
                        // commit or neither does.
                        bool command = updatePromoCommand(header.BASE_ENTRY, tran, conn, ref message);
                        if (!command)
                        {
                            tran.Rollback();
                            returnModel.flag = "F";
                            returnModel.msg = message;
                            return returnModel;
                        }
                    }
                    tran.Commit();
                    baseDb.Close();
                    returnModel.flag = "S";
                    returnModel.msg = "保存成功.";
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    baseDb.Close();
                    returnModel.msg = ex.Message;
                    returnModel.flag = "F";
                    return returnModel;
                }
                finally
                {
                    baseDb.Close();
                }
            }
            return returnModel;
        }

        #region 移库
        /// <summary>
        /// 插入促销单
        /// </summary>
        /// <param name="header"></param> 
        /// <param name="items"></param> 
        /// <param name="tran"></param>
        /// <param name="conn"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool insertPromoData(PromoStoreRequestHead header, List<PromoStoreRequestItem> items, SqlTransaction tran, SqlConnection conn, ref string message)
        {
            try
            {
                // Inserts into PROMO_STORE_REQUEST_HEAD, then PROMO_STORE_REQUEST_ITEM, requiring
                // exactly one affected row per statement. A false return without an exception
                // leaves message null.
                DataBase dataBase = new DataBase();
                string sql = null;
                SqlParameter[] paras ={
                                      };
                DataConvert<PromoStoreRequestHead>(header, ref sql, ref paras, "PROMO_STORE_REQUEST_HEAD");
                int updateData = dataBase.updateData(sql, paras, conn, tran);
                if (updateData != 1)
                {
                    return false;
                }
                sql = null;
                paras = null;
                foreach (var item in items)
                {
                    sql = null;
                    paras = new SqlParameter[] { };
                    DataConvert<PromoStoreRequestItem>(item, ref sql, ref paras, "PROMO_STORE_REQUEST_ITEM");
                    updateData = dataBase.updateData(sql, paras, conn, tran);
                    if (updateData != 1)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 更新促销申请单状态
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="tran"></param>
        /// <param name="conn"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool updatePromoCommand(string docId, SqlTransaction tran, SqlConnection conn, ref string message)
        {
            DataBase dataBase = new DataBase();
            try
            {
                StringBuilder sbHeader = new StringBuilder();
                sbHeader.Append(" SELECT * FROM PROMO_STORE_REQUEST_HEAD WHERE DOC_ID=@DOC_ID ");
                SqlParameter[] parHeader ={
                                              new SqlParameter("@DOC_ID",docId)
                                          };
                // Re-checks the parent with InsertPromoModel's rules, reading without the
                // transaction. It then sets STATUS to the value of CommonMethod.BusinessStatus.已请
                // and IS_SYNC to "0" through conn and tran, and exactly one row must change.
                List<PromoStoreRequestHead> dchs = dataBase.GetDataSql<PromoStoreRequestHead>(sbHeader.ToString(), parHeader);
                if (dchs == null || dchs.Count <= 0)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(dchs[0].DOC_STATUS))
                {
                    return false;
                }
                string businessStatus = string.IsNullOrEmpty(dchs[0].STATUS) ? "0" : dchs[0].STATUS;
                if (!(dchs[0].DOC_STATUS.Equals(Convert.ToInt32(CommonMethod.DocStatus.确认).ToString()) && businessStatus.Equals(Convert.ToInt32(CommonMethod.BusinessStatus.新建).ToString())))
                {
                    return false;
                }

                //接受成功判断
                StringBuilder sbCommand = new StringBuilder();
                sbCommand.Append(" UPDATE PROMO_STORE_REQUEST_HEAD SET  STATUS=@STATUS ,  IS_SYNC=@IS_SYNC WHERE DOC_ID=@DOC_ID ");
                SqlParameter[] parCommand ={
                                             new SqlParameter("@DOC_ID",docId),
                                             new SqlParameter("@STATUS",Convert.ToInt32(CommonMethod.BusinessStatus.已请).ToString()),
                                             new SqlParameter("@IS_SYNC","0")
                                         };
                int updateData = dataBase.updateData(sbCommand.ToString(), parCommand, conn, tran);
                if (updateData != 1)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }


        #endregion

        public ReturnBaseModel PromoStoreRequestDataByDocId(string docId, ref List<PromoStoreRequestItem> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                if (string.IsNullOrEmpty(docId))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "请输入单号.";
                    return returnModel;
                }
                DataBase db = new DataBase();
                StringBuilder sql = new StringBuilder();
                // Returns each item of one request joined with header fields, so every line
                // repeats the header's reason, hours and rebate. Hours and rebate are cast to
                // varchar, which in a CAST without a length allows up to 30 characters.
                sql.Append(" SELECT DDI.DOC_ID,DDI.QUANTITY,DDH.PROMO_REASON,DDI.PRICE,P.PRODUCT_NAME,U.DESCRIPTION AS UNIT_DESC,DDI.PRODUCT_ID,FT.FX_NAME AS FAULT_TYPE_MEMO  ,cast(DDH.PROMO_HOURS as varchar) AS PROMO_HOURS ,cast(DDH.PROMO_REBATE as varchar)  AS PROMO_REBATE   ");
                sql.Append(" FROM PROMO_STORE_REQUEST_ITEM DDI ");
                sql.Append(" LEFT JOIN PROMO_STORE_REQUEST_HEAD DDH ON DDI.DOC_ID=DDH.DOC_ID ");
                // The reason's name comes from ZDEV_PARAM_CONTENT rows with FL_CODE '1027' and is
                // returned under the FAULT_TYPE_MEMO alias. An unmatched reason leaves it NULL.
                sql.Append(" LEFT JOIN ZDEV_PARAM_CONTENT FT ON DDH.PROMO_REASON=FT.FX_CODE AND FT.FL_CODE='1027' ");
                sql.Append(" LEFT JOIN UOM U ON U.UOM_ID=DDI.PRIMARY_UNIT ");
                sql.Append(" LEFT JOIN PRODUCT P ON DDI.PRODUCT_ID=P.PRODUCT_ID ");
                sql.Append(" WHERE 1=1 ");
                sql.Append(" AND DDI.DOC_ID=@DOC_ID ");
                SqlParameter[] parameters ={
                                              new SqlParameter("@DOC_ID",docId)
                                          };
                list = db.GetDataSql<PromoStoreRequestItem>(sql.ToString(), parameters);

                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;

                return returnModel;
            }
        }


        /// <summary>
        /// 查询门店促销申请单头数据
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="productStoreId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public ReturnBaseModel PromoStoreRequestHeaderData(string startTime, string endTime,string productStoreId, ref List<PromoStoreRequestHead> list)
        {
            ReturnBaseModel returnModel = new ReturnBaseModel();
            try
            {
                // Same validation as DeliveryHeaderData without the type: both times must be
                // present and parseable.
                if (string.IsNullOrEmpty(startTime))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "请输入开始时间.";
                    return returnModel;
                }
               
                if (string.IsNullOrEmpty(endTime))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "请输入结束时间.";
                    return returnModel;
                }

                DateTime st;
                if (!DateTime.TryParse(startTime, out st))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "开始时间输入不正确.";
                    return returnModel;
                }
                DateTime et;
                if (!DateTime.TryParse(endTime, out et))
                {
                    returnModel.flag = "F";
                    returnModel.msg = "结束时间输入不正确.";
                    return returnModel;
                }
                DataBase db = new DataBase();
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT DDH.DOC_ID ,DDH.CREATED_STAMP,DDH.IS_SYNC,DDH.DOC_STATUS ");
                sql.Append(" FROM PROMO_STORE_REQUEST_HEAD DDH ");
                // The LEFT JOINs to items and products add no columns. GROUP BY collapses the
                // duplicate rows they create, so each request appears once, including requests
                // without items.
                sql.Append(" LEFT JOIN PROMO_STORE_REQUEST_ITEM DDI ON DDH.DOC_ID=DDI.DOC_ID ");
                sql.Append(" LEFT JOIN PRODUCT P ON DDI.PRODUCT_ID=P.PRODUCT_ID ");
                sql.Append(" WHERE 1=1 ");
                sql.Append(" AND DDH.PRODUCT_STORE_ID=@PRODUCT_STORE_ID ");
                // The start is inclusive and the end exclusive, as in DeliveryHeaderData.
                sql.Append(" AND DDH.CREATED_STAMP>=@STARTDATE ");
                sql.Append(" AND DDH.CREATED_STAMP<@ENDDATE ");
                sql.Append(" GROUP BY DDH.DOC_ID,DDH.CREATED_STAMP,DDH.IS_SYNC,DDH.DOC_STATUS ");
                sql.Append(" ORDER BY DDH.CREATED_STAMP DESC ");
                SqlParameter[] parameters ={
                                              new SqlParameter("@STARTDATE",st),
                                              new SqlParameter("@ENDDATE",et),                               
                                              new SqlParameter("@PRODUCT_STORE_ID",productStoreId),      
                                          };
                list = db.GetDataSql<PromoStoreRequestHead>(sql.ToString(), parameters);
                returnModel.flag = "S";
                returnModel.msg = "操作成功.";
                return returnModel;
            }
            catch (Exception ex)
            {
                returnModel.flag = "F";
                returnModel.msg = ex.Message;
                return returnModel;
            }
        }

    }
}
