/*
 * Drives the tasting-product window ProductZalveRia through its own event handlers, called by
 * name. Each test checks what the window then holds (its items list, gvData, labels and panels)
 * and what reaches the database. Quantities come from a number dialog, or, for kilogram products,
 * from the weighing window, whose reading follows the contents of scale.txt in the base directory.
 * Completing saves a STORETASTE delivery that moves stock from S001-W to S001-F, and leaving with
 * unsaved lines writes them to the MDBS file, which the next opening reads back. The class shares
 * the "UI" collection with PromotionApplyTests, so xUnit runs none of their tests at the same
 * time; both classes write the same scale.txt.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PosCommons.Database;
using PosCommons.Model;
using PosCommons.Model.DistributeModel;
using PosCommons.Model.UserModel;
using PosCommons.UI;
using Xunit;
using ZalveRia.BLL;

namespace ZalveRia.Tests
{
    /// <summary>
    /// 试尝品窗口：通过窗口自己的事件处理完成各项操作
    /// </summary>
    [Collection("UI")]
    public class ProductZalveRiaTests
    {
        /// <summary>INVENTORY_TRANSFER 行</summary>
        public class TransferRow
        {
            /// <summary>
            /// Property names match the columns selected in the completion test, so rows map by
            /// name; ONHAND is nullable to take the decimal column as read.
            /// </summary>
            public string FACILITY_ID { get; set; }
            public string PRODUCT_ID { get; set; }
            public decimal? ONHAND { get; set; }
        }

        private static List<DeliveryItemDtlModel> Items(ProductZalveRia f)
        {
            // The window's items list, the rows behind gvData; the tests compare its contents with
            // the grid's RowCount.
            return Ui.Field<List<DeliveryItemDtlModel>>(f, "items");
        }

        /// <summary>输入商品编号并确认</summary>
        private static void AddByCode(ProductZalveRia f, string code)
        {
            // Types the code and fires btnOK_Click as the OK button would; an empty code is passed
            // through unchanged, so the window's own handling of it gets tested.
            Ui.Field<TextBox>(f, "txtProductId").Text = code;
            Ui.Call(f, "btnOK_Click");
        }

        /// <summary>完成，返回保存的单号</summary>
        private static string Complete(ProductZalveRia f)
        {
            // Lines are copied before completing, because the grid is empty afterwards; every line
            // already carries the document's DOC_ID, so the first one gives the saved id.
            List<DeliveryItemDtlModel> lines = Items(f).ToList();
            Ui.Answer(Ui.Ok);
            Ui.Call(f, "btnComplete_Click");
            // Success means exactly one message, the add-success text; a refusal or an extra
            // prompt fails the test here.
            Assert.Equal(new[] { "添加成功." }, Ui.Messages);
            return lines[0].DOC_ID;
        }

        [Fact]
        public void AddByCode_AsksQuantity_RefusesIllegalInput()
        {
            Ui.Run(() =>
            {
                ProductZalveRia f = Ui.Open<ProductZalveRia>();
                //先输入非法数据被拒绝，再输入 2
                Ui.Answer(cn =>
                {
                    // The inputs are posted with BeginInvoke, so they run from the quantity
                    // dialog's message loop while it is open rather than before it appears.
                    cn.BeginInvoke(new Action(() =>
                    {
                        // abc is refused with the illegal-data message and leaves the dialog open,
                        // so the next entry, 2, becomes the quantity.
                        Ui.SetNum(cn, "abc");
                        Ui.Call(cn, "btnOK_Click");
                        Ui.SetNum(cn, "2");
                        Ui.Call(cn, "btnOK_Click");
                    }));
                    return true;
                }, Ui.Ok);
                AddByCode(f, "10001");

                Assert.Equal(new[] { "输入框有非法数据." }, Ui.Messages);
                DeliveryItemDtlModel item = Assert.Single(Items(f));
                Assert.Equal("10001", item.PRODUCT_ID);
                Assert.Equal(2m, item.QUANTITY);
                // Lines added in this window carry fault type 10007, the BS fault type from
                // DbBLLTests.
                Assert.Equal("10007", item.FAULT_TYPE_ID);
                Assert.Equal(1, Ui.Field<GridView>(f, "gvData").RowCount);
                // After a successful add, txtProductId is cleared for the next code.
                Assert.Equal("", Ui.Field<TextBox>(f, "txtProductId").Text);
                //明细面板
                Assert.Equal("个", Ui.Field<Label>(f, "txtUnit").Text);
                // The detail panel shows the product's unit and its price with two decimals.
                Assert.Equal("5.00", Ui.Field<Label>(f, "txtPrice").Text);
            });
        }

        [Fact]
        public void AddByCode_WeighsKgProduct()
        {
            Ui.Run(() =>
            {
                // 0.456 in scale.txt becomes the line quantity exactly, as a kilogram weight.
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scale.txt"), "0.456");
                ProductZalveRia f = Ui.Open<ProductZalveRia>();
                //读数稳定(红灯)后确认
                Ui.Answer(w =>
                {
                    // The red stable indicator marks a settled reading, and getWeight_Click on the
                    // main form is fired only once it is red.
                    if (((GetWeightWin)w).stableStatus.bColor != Color.Red)
                    {
                        return false;
                    }
                    Ui.Call(f, "getWeight_Click");
                    return true;
                });
                AddByCode(f, "10002");

                Assert.Empty(Ui.Messages);
                DeliveryItemDtlModel item = Assert.Single(Items(f));
                Assert.Equal("10002", item.PRODUCT_ID);
                Assert.Equal(0.456m, item.QUANTITY);
            });
        }

        [Fact]
        public void Weighing_RefusesUnderloadOverloadZeroAndUnstableReadings()
        {
            Ui.Run(() =>
            {
                string scale = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scale.txt");
                // -1 makes the weighing window show underload (欠载) first.
                File.WriteAllText(scale, "-1");
                ProductZalveRia f = Ui.Open<ProductZalveRia>();
                // stage walks five readings: 0 underload, 1 overload, 2 zero and stable, 3 0.300
                // just after a change and so unstable, and 4 0.300 stable. Only the last is
                // accepted.
                int stage = 0;
                bool stayedOpen = true;
                Ui.Answer(d =>
                {
                    // Message boxes raised by refused readings are recorded and closed with OK;
                    // they do not count as a weighing step.
                    if (d is MessageForm)
                    {
                        Ui.Messages.Add(((MessageForm)d).lblMessage.Text);
                        d.DialogResult = DialogResult.OK;
                        return false;
                    }
                    GetWeightWin w = (GetWeightWin)d;
                    bool stable = w.stableStatus.bColor == Color.Red;
                    // Expected display per stage; only stages 2 and 4 are stable, since the file
                    // value there is unchanged from the previous write.
                    string[] shown = { "欠载", "过载", "0.000", "0.300", "0.300" };
                    // A mismatch returns without confirming, so getWeight_Click fires only on the
                    // reading this stage expects.
                    if (w.label4.Text != shown[stage] || stable != (stage == 2 || stage == 4))
                    {
                        return false;
                    }
                    Ui.Call(f, "getWeight_Click");
                    // For stages 0 to 3, the dialog must still have no DialogResult after
                    // confirming, meaning the refused reading did not close it.
                    stayedOpen &= stage == 4 || w.DialogResult == DialogResult.None;
                    // Writes the next stage's reading: 20 for overload, 0, then 0.300 three times,
                    // so stage 4 sees an unchanged, stable value.
                    File.WriteAllText(scale, new[] { "20", "0", "0.300", "0.300", "0.300" }[stage]);
                    return ++stage == 5;
                });
                AddByCode(f, "10002");

                Assert.True(stayedOpen);
                //欠载、过载时不提示也不关闭；零重量与不稳定读数提示
                Assert.Equal(new[] { "商品数量必须大于零且必须处于稳定状态", "商品数量必须大于零且必须处于稳定状态" }, Ui.Messages);
                // Only the final stable 0.300 becomes the quantity.
                Assert.Equal(0.3m, Assert.Single(Items(f)).QUANTITY);
            });
        }

        [Fact]
        public void AddByCode_UnknownCodeRefused_EmptyCodeIgnored()
        {
            Ui.Run(() =>
            {
                ProductZalveRia f = Ui.Open<ProductZalveRia>();
                Ui.Answer(Ui.Ok);
                AddByCode(f, "99999");
                // The unknown code gives the not-found message, while the empty code adds nothing
                // and shows nothing, so one message and an empty grid remain.
                AddByCode(f, "");

                Assert.Equal(new[] { "没有查询到此商品数据." }, Ui.Messages);
                Assert.Equal(0, Ui.Field<GridView>(f, "gvData").RowCount);
            });
        }

        [Fact]
        public void AddFromCategoryAndProductButtons_WithPaging()
        {
            Ui.Run(() =>
            {
                ProductZalveRia f = Ui.Open<ProductZalveRia>();
                SoundButton catalog1 = Ui.Field<SoundButton>(f, "btnCatalog_1");
                SoundButton product1 = Ui.Field<SoundButton>(f, "btnProduct_1");
                Assert.Equal("01", catalog1.Tag);
                Assert.Equal("06", Ui.Field<SoundButton>(f, "btnCatalog_6").Tag);
                //品类翻页：6 + 1
                Ui.Call(f, "btnCatalogDown_Click");
                // One page down puts the seventh category on the first button and leaves the
                // unused buttons without a Tag.
                Assert.Equal("07", catalog1.Tag);
                Assert.Null(Ui.Field<SoundButton>(f, "btnCatalog_2").Tag);
                Ui.Call(f, "btnCatalogUp_Click");
                Assert.Equal("01", catalog1.Tag);

                //商品翻页：23 + 2
                Ui.Call(f, "btnCategory_Click", catalog1, EventArgs.Empty);
                Assert.Equal("10001", product1.Tag);
                Assert.Equal("10023", Ui.Field<SoundButton>(f, "btnProduct_23").Tag);
                Ui.Call(f, "btnProductDown_Click");
                Assert.Equal("10024", product1.Tag);
                // Page two holds 10024 and 10025, and buttons from 3 onwards are cleared.
                Assert.Equal("10025", Ui.Field<SoundButton>(f, "btnProduct_2").Tag);
                Assert.Null(Ui.Field<SoundButton>(f, "btnProduct_3").Tag);
                Ui.Call(f, "btnProductDown_Click");
                // Paging down on the last page keeps it, and paging up returns to the first 23.
                Assert.Equal("10024", product1.Tag);
                Ui.Call(f, "btnProductUp_Click");
                Assert.Equal("10001", product1.Tag);

                Ui.Answer(Ui.Num("3"));
                // A product button asks the quantity just as a typed code does, here 3, with no
                // message.
                Ui.Call(f, "btnProduct_Click", product1, EventArgs.Empty);
                Assert.Empty(Ui.Messages);
                DeliveryItemDtlModel item = Assert.Single(Items(f));
                Assert.Equal("10001", item.PRODUCT_ID);
                Assert.Equal(3m, item.QUANTITY);
            });
        }

        [Fact]
        public void DeleteFocusedLine_DeleteAllAfterAsking()
        {
            Ui.Run(() =>
            {
                ProductZalveRia f = Ui.Open<ProductZalveRia>();
                GridView gvData = Ui.Field<GridView>(f, "gvData");
                // Three adds of the same code with 1, 2 and 3 stay three separate lines.
                Ui.Answer(Ui.Num("1"), Ui.Num("2"), Ui.Num("3"));
                AddByCode(f, "10001");
                AddByCode(f, "10001");
                AddByCode(f, "10001");

                // Row handle 1 is the second line, quantity 2, so deleting it leaves 1 and 3.
                gvData.FocusedRowHandle = 1;
                Ui.Call(f, "btnDeleteProduct_Click");
                Assert.Equal(new decimal?[] { 1m, 3m }, Items(f).Select(p => p.QUANTITY));

                // Delete-all asks first: Cancel keeps both lines, then OK clears them, and each
                // attempt shows its confirmation, which makes two messages.
                Ui.Answer(Ui.Cancel, Ui.Ok);
                Ui.Call(f, "btnDeleteAll_Click");
                Assert.Equal(2, gvData.RowCount);
                Ui.Call(f, "btnDeleteAll_Click");
                Assert.Equal(2, Ui.Messages.Count);
                Assert.Equal(0, gvData.RowCount);
            });
        }

        [Fact]
        public void Complete_SavesDocumentLinesAndTransfers()
        {
            Ui.Run(() =>
            {
                ProductZalveRia f = Ui.Open<ProductZalveRia>();
                Ui.Answer(Ui.Num("2"), Ui.Num("3"));
                AddByCode(f, "10001");
                AddByCode(f, "10001");
                string docId = Complete(f);

                Assert.Equal(0, Ui.Field<GridView>(f, "gvData").RowCount);
                // The query range runs from today's midnight to tomorrow's, in the string form
                // DeliveryHeaderData parses.
                string today = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
                string tomorrow = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                List<DeliveryHeaderDtlModel> headers = null;
                Assert.Equal("S", DbBLL.DeliveryHeaderData(today, tomorrow, "STORETASTE", "S001", ref headers).flag);
                // PRODUCT_COUNT counts lines, so two adds of the same product give 2.
                Assert.Equal(2, headers.Single(p => p.DOC_ID == docId).PRODUCT_COUNT);
                List<DeliveryItemDtlModel> lines = null;
                Assert.Equal("S", DbBLL.DeliveryItemDataByDocId(docId, ref lines).flag);
                Assert.Equal(new decimal?[] { 2m, 3m }, lines.OrderBy(p => p.LINE_NO).Select(p => p.QUANTITY));

                List<TransferRow> transfers = new DataBase().GetDataSql<TransferRow>(
                    "SELECT FACILITY_ID, PRODUCT_ID, ONHAND FROM INVENTORY_TRANSFER WHERE BASE_ENTRY=@DOC_ID",
                    new[] { new SqlParameter("@DOC_ID", docId) });
                // Each line moves its quantity out of S001-W into S001-F. 0.### turns 2.000 into
                // 2, and sorting both sides makes the check independent of row order.
                Assert.Equal(new[] { "S001-W:-2", "S001-W:-3", "S001-F:2", "S001-F:3" }.OrderBy(p => p),
                    transfers.Select(p => p.FACILITY_ID + ":" + p.ONHAND.Value.ToString("0.###")).OrderBy(p => p));
            });
        }

        [Fact]
        public void Query_ListsDocuments_ShowsLines_OrderGoesBack()
        {
            Ui.Run(() =>
            {
                ProductZalveRia f = Ui.Open<ProductZalveRia>();
                Ui.Answer(Ui.Num("4"));
                AddByCode(f, "10001");
                string docId = Complete(f);

                // The query view lists the new document as not yet synced (IS_SYNC 0), with one
                // product.
                Ui.Call(f, "btnQuery_Click");
                Assert.True(Ui.Field<Panel>(f, "panel_query").Visible);
                GridView gvHeaderData = Ui.Field<GridView>(f, "gvHeaderData");
                List<DeliveryHeaderDtlModel> listH = Ui.Field<List<DeliveryHeaderDtlModel>>(f, "listH");
                int row = listH.FindIndex(p => p.DOC_ID == docId);
                Assert.True(row >= 0);
                Assert.Equal(listH.Count, gvHeaderData.RowCount);
                Assert.Equal("0", listH[row].IS_SYNC);
                Assert.Equal(1, listH[row].PRODUCT_COUNT);
                //通讯状态显示为 已上传/未上传
                RepositoryItemImageComboBox sync = Ui.Field<RepositoryItemImageComboBox>(f, "ItemImageComboBox_SyncStatus");
                // gridColumn3 uses the sync combo box, which maps the stored 0 and 1 to their
                // descriptions.
                Assert.Same(sync, Ui.Field<GridColumn>(f, "gridColumn3").ColumnEdit);
                Assert.Equal("未上传", sync.Items.Cast<ImageComboBoxItem>().Single(p => "0".Equals(p.Value)).Description);
                Assert.Equal("已上传", sync.Items.Cast<ImageComboBoxItem>().Single(p => "1".Equals(p.Value)).Description);

                //选中单据显示明细
                gvHeaderData.FocusedRowHandle = row;
                // Focusing a header row loads its lines into the same items list that the entry
                // grid uses.
                DeliveryItemDtlModel item = Assert.Single(Items(f));
                Assert.Equal("10001", item.PRODUCT_ID);
                Assert.Equal(4m, item.QUANTITY);

                //开始日期大于结束日期
                Ui.Answer(Ui.Ok);
                // A start date after the end date is refused with a message as soon as the value
                // changes.
                Ui.Field<DateEdit>(f, "deStartDate").EditValue = DateTime.Today.AddDays(1);
                Assert.Equal("开始日期不能大于结束日期.", Ui.Messages.Last());

                //制单
                Ui.Call(f, "btn_order_Click");
                Assert.False(Ui.Field<Panel>(f, "panel_query").Visible);
                Assert.True(Ui.Field<Panel>(f, "panel_product_catalog").Visible);
                Assert.Equal(0, Ui.Field<GridView>(f, "gvData").RowCount);
                Assert.Empty(Ui.Messages.Skip(2));
            });
        }

        [Fact]
        public void Open_ShowsListLeftInMdbsFile_AndRemovesIt()
        {
            Ui.Run(() =>
            {
                // MDBS in the base directory holds lines left unfinished when the window is left.
                string path = AppDomain.CurrentDomain.BaseDirectory + "MDBS";
                ProductZalveRia f = Ui.Open<ProductZalveRia>();
                Ui.Answer(Ui.Num("5"), Ui.Num("2"));
                AddByCode(f, "10001");
                AddByCode(f, "10003");
                //返回控制台：保存未完成的明细
                Ui.Call(f, "btnBackHome_Click");
                // Going back home with unsaved lines writes the file.
                Assert.True(File.Exists(path));

                f = Ui.Open<ProductZalveRia>();
                // Opening again restores the lines in order with their quantities and deletes the
                // file, so they come back only once.
                Assert.False(File.Exists(path));
                Assert.Equal(new[] { "10001", "10003" }, Items(f).Select(p => p.PRODUCT_ID));
                Assert.Equal(new[] { 5m, 2m }, Items(f).Select(p => p.QUANTITY.Value));
                Assert.Equal(2, Ui.Field<GridView>(f, "gvData").RowCount);

                //完成后与查询到的单据明细：不写文件
                Complete(f);
                // After completing, nothing is unsaved, so no file is written.
                Ui.Call(f, "btnBackHome_Click");
                Assert.False(File.Exists(path));
                f = Ui.Open<ProductZalveRia>();
                Ui.Call(f, "btnQuery_Click");
                // Lines loaded by the query view belong to a saved document and are not written to
                // the file either.
                Assert.NotEmpty(Items(f));
                Ui.Call(f, "btnBackHome_Click");
                Assert.False(File.Exists(path));
            });
        }
    }
}
