/*
 * Exposes static pass-through methods over DbDAL for store, product, facility, delivery and
 * promotion-order data. Every method builds a new DbDAL, forwards its arguments unchanged and
 * returns the DAL's ReturnBaseModel, so this class holds no state or connection object between
 * calls. Query results come back through ref parameters, which C# requires the caller to assign
 * before the call. The two insert methods take their header and item list by value instead. No
 * argument is checked or transformed at this layer.
 */
using PosCommons.Model;
using PosCommons.Model.ProductStore;
using PosCommons.Model.DistributeModel;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using NLog;
using ZalveRia.DAL;
using System.Windows.Forms;
using PosCommons.Model.Temp;

namespace ZalveRia.BLL
{
    /// <summary>
    /// The class has no fields and every member is static, so callers never create an instance.
    /// </summary>
    public class DbBLL
    {
        /// <summary>
        /// 门店数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel ProductStoreData(ref List<ProductStoreModel> list)
        {
            // A DbDAL is created for each call and dropped on return. Because list is passed by
            // ref, the DAL may fill the caller's existing list or replace it with a new one, and
            // the caller sees either result.
            DbDAL dal = new DbDAL();
            return dal.ProductStoreData(ref list);
        }

        /// <summary>
        /// 查询允许收货的移动类型
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel MovementTypeDeliveryData(string productStoreId, ref List<MovementTypeModel> list)
        {
            // productStoreId goes straight to the DAL. A null or empty id is not rejected here, so
            // its handling depends wholly on DbDAL.MovementTypeDeliveryData.
            DbDAL dal = new DbDAL();
            return dal.MovementTypeDeliveryData(productStoreId, ref list);
        }

        /// <summary>
        /// 查询料理包类别数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel ProductCategoryData(ref List<ProductCategoryModel> list)
        {
            DbDAL dal = new DbDAL();
            return dal.ProductCategoryData(ref list);
        }

        /// <summary>
        /// 查询料理包类别下的料理包
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel ProductData(string categoryId, ref List<ProductModel> list)
        {
            // Shares its result type with ProductDataByProductId below. A caller holding a
            // List<ProductModel> can therefore look products up by category id or by product id
            // and handle the list the same way.
            DbDAL dal = new DbDAL();
            return dal.ProductData(categoryId, ref list);
        }
        /// <summary>
        /// 用productid可以统一到1个
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public static ReturnBaseModel ProductDataByProductId(string productId, ref List<ProductModel> list)
        {
            // The match comes back as a list rather than as a single model. Nothing here limits it
            // to one element, so a caller reading one product must check the count itself.
            DbDAL dal = new DbDAL();
            return dal.ProductDataByProductId(productId,ref list);
        }

        /// <summary>
        /// 查询需要移动对应订单信息
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="facility"></param>
        /// <returns></returns>
        public static ReturnBaseModel DeliveryFacilityFByCommandDocId(string docId, string productStoreId, ref FacilityModel facility)
        {
            DbDAL dal = new DbDAL();
            return dal.DeliveryFacilityFByCommandDocId(docId, productStoreId, ref facility);
        }


        /// <summary>
        /// Takes the same docId and productStoreId as DeliveryFacilityFByCommandDocId and differs
        /// only in which DAL method it calls. Each of the two fills its own FacilityModel for one
        /// command document.
        /// </summary>
        public static ReturnBaseModel DeliveryFacilityTByCommandDocId(string docId, string productStoreId, ref FacilityModel facility)
        {
            DbDAL dal = new DbDAL();
            return dal.DeliveryFacilityTByCommandDocId(docId, productStoreId, ref facility);
        }

        /// <summary>
        /// 查询出库单
        /// </summary>
        /// <param name="headers"></param>
        /// <returns></returns>
        public static ReturnBaseModel DeliveryCommandData(string productStoreId, ref List<DeliveryCommandHeaderDtlModel> headers)
        {
            // Only productStoreId narrows this query. The headers it fills carry the document ids
            // that DeliveryCommandItemDataById takes.
            DbDAL dal = new DbDAL();
            return dal.DeliveryCommandData(productStoreId,ref headers);
        }

        /// <summary>
        /// 查询出库单
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static ReturnBaseModel DeliveryCommandItemDataById(string docId, ref List<DeliveryCommandItemDtlModel> items)
        {
            // Unlike DeliveryCommandData, this method takes no productStoreId, so the document id
            // alone selects the items.
            DbDAL dal = new DbDAL();
            return dal.DeliveryCommandItemDataById(docId, ref items);
        }

        /// <summary>
        /// 查询移动类型与预留凭证共用配置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static ReturnBaseModel DllControl(string productStoreId, string type, ref DllConstantModel model)
        {
            // productStoreId and the type string, passed through as given, form the whole key sent
            // to the DAL. The model is filled or replaced through ref.
            DbDAL dal = new DbDAL();
            return dal.DllControl(productStoreId, type, ref model);
        }

        /// <summary>
        /// 新增货物移动
        /// </summary>
        /// <param name="header"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static ReturnBaseModel InsertDelivery(DeliveryHeaderModel header, List<DeliveryItemModel> items)
        {
            // header and items are not ref, so the DAL cannot swap the caller's variables. It
            // still receives the same object references and can change their contents.
            DbDAL dal = new DbDAL();
            return dal.InsertDelivery(header, items);
        }

        /// <summary>
        /// 更新出库单状态
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static ReturnBaseModel UpdateDeliveryCommandPlan(string docId, string userId)
        {
            // Only the ReturnBaseModel comes back and no updated record is returned. A caller that
            // needs the new state has to query again, for example with DeliveryCommandData.
            DbDAL dal = new DbDAL();
            return dal.UpdateDeliveryCommandPlan(docId, userId);
        }

        /// <summary>
        /// 查询删除原因类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel FaultTypeData(string type, ref List<FaultTypeModel> list)
        {
            DbDAL dal = new DbDAL();
            return dal.FaultTypeData(type, ref list);
        }

        /// <summary>
        /// 查询入库单
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="type"></param>
        /// <param name="productStoreId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel DeliveryHeaderData(string startTime, string endTime, string type, string productStoreId, ref List<DeliveryHeaderDtlModel> list)
        {
            // startTime and endTime stay strings at this layer. Any date format or range check is
            // left to DbDAL.DeliveryHeaderData, and an end time before the start time is not
            // caught here.
            DbDAL dal = new DbDAL();
            return dal.DeliveryHeaderData(startTime, endTime, type, productStoreId, ref list);
        }
        /// <summary>
        /// 查询可销售的料理包
        /// </summary>
        /// <param name="status"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel getProductsSaleStatus(string status, ref List<GetNoProduct> list)
        {
            // status is forwarded as given, and matches arrive as GetNoProduct rows rather than
            // ProductModel.
            DbDAL dal = new DbDAL();
            return dal.getProductsSaleStatus(status, ref list);
        }

        /// <summary>
        /// 查询入库单通过单据号
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel DeliveryItemDataByDocId(string docId, ref List<DeliveryItemDtlModel> list)
        {
            // Like DeliveryCommandItemDataById, this is keyed by docId alone, but it fills
            // DeliveryItemDtlModel rows.
            DbDAL dal = new DbDAL();
            return dal.DeliveryItemDataByDocId(docId, ref list);
        }

        /// <summary>
        /// 在促销订单之前  查询移入 的库位
        /// </summary>
        /// <param name="productStoreId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel FacilityData(string productStoreId, ref List<FacilityModel> list)
        {
            // Fills a list of the same FacilityModel type that the two DeliveryFacility lookups
            // return singly, scoped only by productStoreId.
            DbDAL dal = new DbDAL();
            return dal.FacilityData(productStoreId, ref list);
        }

        /// <summary>
        /// 查询促销类型
        /// </summary>
        /// <param name="flCode"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel PromotinType(string flCode, ref List<ZdevParamContent> list)
        {
            // flCode is the only filter, and the rows come back as ZdevParamContent.
            DbDAL dal = new DbDAL();
            return dal.PromotinType(flCode, ref list);
        }

        /// <summary>
        /// 新增配送通知单
        /// </summary>
        /// <returns></returns>
        public static ReturnBaseModel InsertPromoModel(PromoStoreRequestHead header, List<PromoStoreRequestItem> items)
        {
            // Has the same by-value shape as InsertDelivery, with promotion header and item types.
            DbDAL dal = new DbDAL();
            return dal.InsertPromoModel(header, items);
        }

        /// <summary>
        /// 根据单号查询订单明细
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel PromoStoreRequestDataByDocId(string docId, ref List<PromoStoreRequestItem> list)
        {
            // Fills PromoStoreRequestItem rows, the same item type that InsertPromoModel accepts,
            // so a saved item list reads back in that shape.
            DbDAL dal = new DbDAL();
            return dal.PromoStoreRequestDataByDocId(docId, ref list);
        }

        /// <summary>
        /// 查询订单
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="productStoreId"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ReturnBaseModel PromoStoreRequestHeaderData(string startTime, string endTime, string productStoreId, ref List<PromoStoreRequestHead> list)
        {
            // Filters by the same string time pair as DeliveryHeaderData plus productStoreId, with
            // no type argument. It returns PromoStoreRequestHead rows, the header type that
            // InsertPromoModel takes.
            DbDAL dal = new DbDAL();
            return dal.PromoStoreRequestHeaderData(startTime, endTime, productStoreId, ref list);
        }
    }
}
