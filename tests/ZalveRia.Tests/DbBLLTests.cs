/*
 * Calls the data layer DbBLL directly against the database and checks two things: the returned
 * flag, where "S" is success and "F" is failure, together with its msg, and the rows the call
 * leaves behind, read back with COUNT queries. Transfer plans are written straight into
 * DELIVERY_COMMAND_HEADER and DELIVERY_COMMAND_ITEM under Guid-derived ids, so each run creates
 * documents of its own. Delivery headers and lines are then built to point at a plan through
 * BASE_ENTRY, or at no plan when it is null. The static login values set in the constructor are
 * the store, user and scale that every DbBLL call works under.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using PosCommons.Database;
using PosCommons.Model;
using PosCommons.Model.DistributeModel;
using PosCommons.Model.ProductStore;
using PosCommons.Model.Temp;
using PosCommons.Model.UserModel;
using Xunit;
using ZalveRia.BLL;

namespace ZalveRia.Tests
{
    /// <summary>
    /// DbBLL as the POS host calls it, against the SQL Server stand-in with the sample data (store S001).
    /// </summary>
    public class DbBLLTests
    {
        /// <summary>
        /// Row shape for Rows: the query names its single column N so that the result maps onto
        /// this property.
        /// </summary>
        public class Count { public int N { get; set; } }

        /// <summary>
        /// xUnit builds a new instance for each test, so these static values are set again before
        /// every test; being static, they also hold for any other test class running in the same
        /// process.
        /// </summary>
        public DbBLLTests()
        {
            UserLoginModel.PRODUCT_STORE_ID = "S001";
            UserLoginModel.PARTY_ID = "U001";
            UserLoginModel.SCALE_ID = "SC01";
        }

        internal static int Rows(string sql, params SqlParameter[] parameters)
        {
            return new DataBase().GetDataSql<Count>("SELECT COUNT(1) AS N FROM " + sql, parameters)[0].N;
        }

        /// <summary>
        /// Runs a finished statement with no parameters; it is used to seed plans, constants and
        /// sale rows directly in their tables.
        /// </summary>
        internal static void Exec(string sql)
        {
            new DataBase().updateData(sql, null);
        }

        /// <summary>A confirmed (1) open (0) ZZ plan of S001 moving 10001 from S001-W to S001-T.</summary>
        private static string NewPlan(string docStatus = "1", string status = "0")
        {
            // YKT plus the first 12 of the Guid's 32 hex digits gives a 15-character id that
            // differs between calls, so the plan has not been taken by a delivery from another
            // test or run.
            string id = "YKT" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // Both store columns are S001, so the move stays inside the store; docStatus and
            // status are written as given, which is how the refusal test makes draft ("0") and
            // voided ("4") plans.
            Exec("INSERT INTO DELIVERY_COMMAND_HEADER (DOC_ID, PRODUCT_STORE_ID, PRODUCT_STORE_ID_TO, MOVEMENT_TYPE_ID, DOC_STATUS, STATUS, CREATED_STAMP) VALUES ('" + id + "', 'S001', 'S001', 'ZZ', '" + docStatus + "', '" + status + "', GETDATE())");
            // The only plan line: 3 of product 10001 with an explicit source and target, which a
            // delivery taken from this plan books as -3 at S001-W and +3 at S001-T.
            Exec("INSERT INTO DELIVERY_COMMAND_ITEM (DOC_ID, LINE_NO, PRODUCT_ID, QUANTITY, FACILITY_ID, FACILITY_ID_TO) VALUES ('" + id + "', 1, '10001', 3, 'S001-W', 'S001-T')");
            return id;
        }

        private static DeliveryHeaderModel Header(string baseEntry)
        {
            // A new DT document each call, so two Header calls with the same plan give two
            // different deliveries competing for that plan; a null baseEntry makes a delivery tied
            // to no plan.
            return new DeliveryHeaderModel
            {
                DOC_ID = "DT" + Guid.NewGuid().ToString("N").Substring(0, 12),
                BASE_ENTRY = baseEntry,
                PRODUCT_STORE_ID = "S001",
                USER_ID = "U001",
                MOVEMENT_TYPE_ID = "ZZ",
                ORDER_TYPE = "TRANSFER",
                DOC_STATUS = "1",
                STATUS = "0",
                CREATED_STAMP = DateTime.Now
            };
        }

        private static List<DeliveryItemModel> Lines(DeliveryHeaderModel header, string from)
        {
            // One line of 3 × 10001 carrying the header's DOC_ID and BASE_ENTRY; FACILITY_ID_TO is
            // left unset and FACILITY_ID is whatever is passed, null included, so the tests can
            // see which warehouse DbBLL books.
            return new List<DeliveryItemModel> { new DeliveryItemModel { DOC_ID = header.DOC_ID, LINE_NO = 1, BASE_ENTRY = header.BASE_ENTRY, PRODUCT_ID = "10001", QUANTITY = 3, FACILITY_ID = from } };
        }

        [Fact]
        public void StoresAndMovementTypes()
        {
            List<ProductStoreModel> stores = null;
            Assert.Equal("S", DbBLL.ProductStoreData(ref stores).flag);
            // Exactly S002 is expected, so S001, the store set in the constructor, is not in the
            // list.
            Assert.Equal(new[] { "S002" }, stores.Select(s => s.PRODUCT_STORE_ID));

            List<MovementTypeModel> types = null;
            Assert.Equal("S", DbBLL.MovementTypeDeliveryData("S001", ref types).flag);
            MovementTypeModel zz = types.Single(t => t.MOVEMENT_TYPE_ID == "ZZ");
            // ZZ's warehouses S001-W and S001-T are the ones that delivery lines with a null
            // source end up booked against in the tests below.
            Assert.Equal("S001-W", zz.FACILITY_ID);
            Assert.Equal("S001-T", zz.FACILITY_ID_TO);
            Assert.Equal("S001-F", types.Single(t => t.MOVEMENT_TYPE_ID == "ZF").FACILITY_ID);
        }

        [Fact]
        public void TransferPlanIsListedTakenOnceAndBooked()
        {
            string plan = NewPlan();
            List<DeliveryCommandHeaderDtlModel> plans = null;
            Assert.Equal("S", DbBLL.DeliveryCommandData("S001", ref plans).flag);
            // A listed plan carries the display names of its source and target warehouses, not
            // only their ids.
            Assert.Contains(plans, p => p.DOC_ID == plan && p.FACILITY_NAME_FROM == "正品仓" && p.FACILITY_NAME_TO == "在途仓");

            List<DeliveryCommandItemDtlModel> lines = null;
            DbBLL.DeliveryCommandItemDataById(plan, ref lines);
            Assert.Equal(3m, lines.Single().QUANTITY);
            Assert.Equal("苹果", lines[0].PRODUCT_NAME);

            FacilityModel from = null, to = null;
            // The plan's warehouses can be read back from its id and match the FACILITY_ID and
            // FACILITY_ID_TO written by NewPlan.
            DbBLL.DeliveryFacilityFByCommandDocId(plan, "S001", ref from);
            DbBLL.DeliveryFacilityTByCommandDocId(plan, "S001", ref to);
            Assert.Equal("S001-W", from.facilityId);
            Assert.Equal("S001-T", to.facilityId);

            DeliveryHeaderModel header = Header(plan);
            // The line's FACILITY_ID is null here, yet the transfers below are booked at S001-W
            // and S001-T, so the warehouses come from the plan.
            ReturnBaseModel saved = DbBLL.InsertDelivery(header, Lines(header, null));
            Assert.Equal("S", saved.flag);
            SqlParameter doc = new SqlParameter("@DOC_ID", header.DOC_ID);
            // Each booked line gives two INVENTORY_TRANSFER rows, with the delivery's DOC_ID in
            // BASE_ENTRY: the quantity leaves the source (-3) and arrives at the target (+3).
            Assert.Equal(1, Rows("INVENTORY_TRANSFER WHERE BASE_ENTRY=@DOC_ID AND FACILITY_ID='S001-W' AND ONHAND=-3", doc));
            Assert.Equal(1, Rows("INVENTORY_TRANSFER WHERE BASE_ENTRY=@DOC_ID AND FACILITY_ID='S001-T' AND ONHAND=3", new SqlParameter("@DOC_ID", header.DOC_ID)));
            plans = null;
            DbBLL.DeliveryCommandData("S001", ref plans);
            // Once a delivery has used the plan, DeliveryCommandData no longer lists it.
            Assert.DoesNotContain(plans, p => p.DOC_ID == plan);

            // A second delivery under a new id but on the same plan must be refused, even with an
            // explicit source warehouse, so a plan can be taken only once.
            header = Header(plan);
            ReturnBaseModel again = DbBLL.InsertDelivery(header, Lines(header, "S001-W"));
            Assert.Equal("F", again.flag);
            Assert.Contains("已请", again.msg);
        }

        [Fact]
        public void InsertDeliveryKeepsTheWarehousesALineNames()
        {
            DeliveryHeaderModel header = Header(null);
            List<DeliveryItemModel> lines = Lines(header, null);
            lines.Add(new DeliveryItemModel { DOC_ID = header.DOC_ID, LINE_NO = 2, PRODUCT_ID = "10002", QUANTITY = 2, FACILITY_ID = "S001-F", FACILITY_ID_TO = "S001-W" });
            Assert.Equal("S", DbBLL.InsertDelivery(header, lines).flag);
            Assert.Equal(1, Rows("INVENTORY_TRANSFER WHERE BASE_ENTRY=@DOC_ID AND PRODUCT_ID='10001' AND FACILITY_ID='S001-W' AND ONHAND=-3", new SqlParameter("@DOC_ID", header.DOC_ID)));
            Assert.Equal(1, Rows("INVENTORY_TRANSFER WHERE BASE_ENTRY=@DOC_ID AND PRODUCT_ID='10002' AND FACILITY_ID='S001-F' AND ONHAND=-2", new SqlParameter("@DOC_ID", header.DOC_ID)));
            Assert.Equal(1, Rows("INVENTORY_TRANSFER WHERE BASE_ENTRY=@DOC_ID AND PRODUCT_ID='10002' AND FACILITY_ID='S001-W' AND ONHAND=2", new SqlParameter("@DOC_ID", header.DOC_ID)));
        }

        private static ReturnBaseModel PromoRequest(string id, string baseEntry)
        {
            // A one-line request of 4 × 10001 at 8 hours and 0.8; a null baseEntry makes it a
            // parent, and a request id makes it a follow-up of that request.
            PromoStoreRequestHead head = new PromoStoreRequestHead { DOC_ID = id, BASE_ENTRY = baseEntry, PRODUCT_STORE_ID = "S001", DOC_STATUS = "1", PROMO_HOURS = 8, PROMO_REBATE = 0.8m, IS_SYNC = "0" };
            PromoStoreRequestItem item = new PromoStoreRequestItem { DOC_ID = id, BASE_ENTRY = baseEntry, PRODUCT_ID = "10001", QUANTITY = 4, IS_SYNC = "0" };
            return DbBLL.InsertPromoModel(head, new List<PromoStoreRequestItem> { item });
        }

        [Fact]
        public void PromoRequestOnAParentRequestTakesTheParentOnce()
        {
            // CXT plus 12 hex digits; the follow-ups append A and B, so their ids differ from the
            // parent's and from each other.
            string parent = "CXT" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Assert.Equal("S", PromoRequest(parent, null).flag);
            Assert.Equal("S", PromoRequest(parent + "A", parent).flag);
            // The first follow-up sets the parent's STATUS to 2 while DOC_STATUS stays 1; the
            // second follow-up is then refused, so a parent request can be taken once.
            Assert.Equal(1, Rows("PROMO_STORE_REQUEST_HEAD WHERE DOC_ID=@DOC_ID AND DOC_STATUS='1' AND STATUS='2'", new SqlParameter("@DOC_ID", parent)));
            ReturnBaseModel again = PromoRequest(parent + "B", parent);
            Assert.Equal("F", again.flag);
            Assert.Contains("已请", again.msg);
        }

        [Fact]
        public void InsertDeliveryRefusesPlansThatCannotBeTaken()
        {
            DeliveryHeaderModel missing = Header("YK-NONE");
            // Each refusal is told apart by its message: a BASE_ENTRY that matches no plan, a plan
            // in draft (DOC_STATUS 0) and a voided plan (4).
            Assert.Equal("根据父单号没有查询到对应的移库计划.", DbBLL.InsertDelivery(missing, Lines(missing, "S001-W")).msg);
            DeliveryHeaderModel draft = Header(NewPlan("0"));
            Assert.Contains("草稿", DbBLL.InsertDelivery(draft, Lines(draft, "S001-W")).msg);
            DeliveryHeaderModel voided = Header(NewPlan("4"));
            Assert.Contains("作废", DbBLL.InsertDelivery(voided, Lines(voided, "S001-W")).msg);
            // Reuses the draft header with an empty list and expects the empty-lines message
            // instead of the draft one, so an empty list is reported before the plan's state.
            Assert.Equal("移库单明细数据为空.", DbBLL.InsertDelivery(draft, new List<DeliveryItemModel>()).msg);
        }

        [Fact]
        public void InsertDeliveryRollsBackWhenAWarehouseIsNotTheStores()
        {
            DeliveryHeaderModel header = Header(null);
            // S002-W belongs to another store, so the line is refused with flag F.
            ReturnBaseModel result = DbBLL.InsertDelivery(header, Lines(header, "S002-W"));
            Assert.Equal("F", result.flag);
            Assert.Equal("移库计划出库仓库不是本门仓库,不能移库.", result.msg);
            // No DELIVERY_HEADER or DELIVERY_ITEM row remains for the document, so a refused line
            // leaves nothing of the delivery behind, the header included.
            Assert.Equal(0, Rows("DELIVERY_HEADER WHERE DOC_ID=@DOC_ID", new SqlParameter("@DOC_ID", header.DOC_ID)));
            Assert.Equal(0, Rows("DELIVERY_ITEM WHERE DOC_ID=@DOC_ID", new SqlParameter("@DOC_ID", header.DOC_ID)));
        }

        [Fact]
        public void SqlErrorComesBackAsFlagF()
        {
            DeliveryHeaderModel header = Header(null);
            Assert.Equal("S", DbBLL.InsertDelivery(header, Lines(header, "S001-W")).flag);
            // The same header and DOC_ID a second time breaks the table's key rule. The database
            // error comes back as flag F with the server's text in msg, not as an exception out of
            // InsertDelivery.
            ReturnBaseModel duplicate = DbBLL.InsertDelivery(header, Lines(header, "S001-W"));
            Assert.Equal("F", duplicate.flag);
            Assert.Contains("UNIQUE", duplicate.msg);
        }

        [Fact]
        public void UpdateDeliveryCommandPlanVoidsOnlyAConfirmedOpenPlan()
        {
            string plan = NewPlan();
            // Voiding sets DOC_STATUS to 4; a second void is refused, because the plan is no
            // longer in the confirmed state.
            Assert.Equal("S", DbBLL.UpdateDeliveryCommandPlan(plan, "U001").flag);
            Assert.Equal(1, Rows("DELIVERY_COMMAND_HEADER WHERE DOC_ID=@DOC_ID AND DOC_STATUS='4'", new SqlParameter("@DOC_ID", plan)));
            ReturnBaseModel again = DbBLL.UpdateDeliveryCommandPlan(plan, "U001");
            Assert.Equal("F", again.flag);
            Assert.Contains("不是确定状态", again.msg);
        }

        [Fact]
        public void ConstantsFaultTypesAndSaleStatus()
        {
            DllConstantModel constant = null;
            // S001's DEFAULT is ZZ, and after a row for S002 is added, S002 reads its own ZF, so
            // the constant is looked up per store.
            Assert.Equal("S", DbBLL.DllControl("S001", "DEFAULT", ref constant).flag);
            Assert.Equal("ZZ", constant.CONSTANT_VALUE);
            Exec("INSERT INTO DLL_CONSTANT (STORE_ID, CONSTANT_NAME, CONSTANT_VALUE) VALUES ('S002', 'DEFAULT', 'ZF')");
            DbBLL.DllControl("S002", "DEFAULT", ref constant);
            Assert.Equal("ZF", constant.CONSTANT_VALUE);

            List<FaultTypeModel> faults = null;
            // Filtering by BS yields 10007, the fault type that the tasting window stamps on its
            // lines; with null the result has exactly 2 entries.
            DbBLL.FaultTypeData("BS", ref faults);
            Assert.Contains(faults, f => f.FAULT_TYPE_ID == "10007" && f.MEMO == "试尝品");
            DbBLL.FaultTypeData(null, ref faults);
            Assert.Equal(2, faults.Count);

            List<GetNoProduct> products = null;
            Assert.Equal("S", DbBLL.getProductsSaleStatus("0", ref products).flag);
            Assert.Contains(products, p => p.PRODUCT_ID == "10002" && p.INTERNAL_NAME == "香蕉" && p.UOM == "千克");
            // Sale status 3 sums recent quantities. Seeded here: a replenishment of 4 and an order
            // of 1.5 stamped now, plus an order of 9 dated 2020-01-01.
            Exec("INSERT INTO REPLENISHMENT_ITEM (DOC_ID, LINE_NO, PRODUCT_ID, QUANTITY, CREATED_STAMP) VALUES ('BH" + Guid.NewGuid().ToString("N").Substring(0, 8) + "', 1, '20001', 4, GETDATE())");
            Exec("INSERT INTO ORDER_ITEM (ORDER_ID, LINE_NO, PRODUCT_ID, QUANTITY, CREATED_STAMP) VALUES ('OD" + Guid.NewGuid().ToString("N").Substring(0, 8) + "', 1, '20001', 1.5, GETDATE())");
            Exec("INSERT INTO ORDER_ITEM (ORDER_ID, LINE_NO, PRODUCT_ID, QUANTITY, CREATED_STAMP) VALUES ('OD" + Guid.NewGuid().ToString("N").Substring(0, 8) + "', 1, '20001', 9, '2020-01-01 00:00:00')");
            Assert.Equal("S", DbBLL.getProductsSaleStatus("3", ref products).flag);
            GetNoProduct cabbage = products.Single(p => p.PRODUCT_ID == "20001");
            Assert.Equal("白菜", cabbage.PRODUCT_NAME);
            // The >= bounds allow for rows added by earlier runs; XS_QUANTITY staying below 9
            // shows that the 2020 order is not counted.
            Assert.True(cabbage.YH_QUANTITY >= 4 && cabbage.XS_QUANTITY >= 1.5m && cabbage.XS_QUANTITY < 9);
        }

        [Fact]
        public void QueriesRefuseMissingOrBadInput()
        {
            List<DeliveryHeaderDtlModel> headers = null;
            // Each call has exactly one bad input and gets its own message: an empty start, a
            // missing movement type, and an unparsable end date.
            Assert.Equal("请输入开始时间.", DbBLL.DeliveryHeaderData("", "2026-12-02", "STORETASTE", "S001", ref headers).msg);
            Assert.Equal("请输入出库类型.", DbBLL.DeliveryHeaderData("2026-12-01", "2026-12-02", null, "S001", ref headers).msg);
            Assert.Equal("结束时间输入不正确.", DbBLL.DeliveryHeaderData("2026-12-01", "x", "STORETASTE", "S001", ref headers).msg);
            List<PromoStoreRequestHead> requests = null;
            Assert.Equal("请输入结束时间.", DbBLL.PromoStoreRequestHeaderData("2026-12-01", null, "S001", ref requests).msg);
            Assert.Equal("开始时间输入不正确.", DbBLL.PromoStoreRequestHeaderData("x", "2026-12-02", "S001", ref requests).msg);
            List<DeliveryItemDtlModel> items = null;
            Assert.Equal("请输入单号.", DbBLL.DeliveryItemDataByDocId("", ref items).msg);
            List<PromoStoreRequestItem> promoItems = null;
            Assert.Equal("请输入单号.", DbBLL.PromoStoreRequestDataByDocId(null, ref promoItems).msg);
            List<FacilityModel> facilities = null;
            // An empty store id is refused, while S001 lists its warehouses with their type ids,
            // S001-F among them.
            Assert.Equal("请添加门店编号.", DbBLL.FacilityData("", ref facilities).msg);
            Assert.Equal("S", DbBLL.FacilityData("S001", ref facilities).flag);
            Assert.Contains(facilities, f => f.facilityId == "S001-F" && f.facilityTypeId == "F-WAREHOUSE");
            List<ZdevParamContent> reasons = null;
            // Parameter group 1027 returns the three reason names in this order, the same names
            // PromotionApplyTests sees for reason codes 01, 02 and 03.
            DbBLL.PromotinType("1027", ref reasons);
            Assert.Equal(new[] { "临期", "残损", "滞销" }, reasons.Select(r => r.FX_NAME));
        }
    }
}
