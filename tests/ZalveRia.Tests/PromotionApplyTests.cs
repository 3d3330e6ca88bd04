/*
 * Drives the promotion request window PromotionApply through its named event handlers. Each added
 * product asks a reason first (buttons btnType_01 to _03, later shown as FAULT_TYPE_MEMO) and then
 * a quantity, or for kilogram products a weight that follows scale.txt. Completing needs hours and
 * discount set through the setting dialog beforehand. It then saves a head and lines, which the
 * tests read back through DbBLL and through the query view, whose status columns map codes to
 * descriptions. Unfinished lines go to the MDCXSQ file when leaving and come back on the next
 * opening.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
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
using PosCommons.Model.Temp;
using PosCommons.Model.UserModel;
using PosCommons.UI;
using Xunit;
using ZalveRia.BLL;

namespace ZalveRia.Tests
{
    /// <summary>
    /// 折扣促销申请窗口：通过窗口自己的事件处理完成各项操作
    /// </summary>
    [Collection("UI")]
    public class PromotionApplyTests
    {
        private static List<PromoStoreRequestItem> Items(PromotionApply f)
        {
            // The items list behind gvData; it is null after delete-all.
            return Ui.Field<List<PromoStoreRequestItem>>(f, "items");
        }

        /// <summary>PromotinType：选择促销原因</summary>
        private static Func<Form, bool> Reason(string code)
        {
            // Finds btnType_ plus the code anywhere among the reason window's nested controls and
            // fires btnType_Click with it as sender; Single throws unless exactly one such button
            // exists.
            return t => { Ui.Call(t, "btnType_Click", t.Controls.Find("btnType_" + code, true).Single(), EventArgs.Empty); return true; };
        }

        /// <summary>促销设定：输入时长与折扣并按确定；被拒绝时答复提示并关闭对话框</summary>
        private static void Setting(PromotionApply f, string hours, string rebate, bool refused)
        {
            PromotionWinNum win = null;
            Ui.Answer(w =>
            {
                // win is kept so that the refusal handler below can close this same dialog.
                win = (PromotionWinNum)w;
                DigitalKeyboardPromotion keyboard = win.digitalKeyboardPromotion1;
                // Hours go into the first display and the discount into the second, as text, so
                // empty and out-of-range strings reach the window's checks exactly as typed.
                keyboard.NumberDisplay.Text = hours;
                keyboard.NumberDisplayTwo.Text = rebate;
                // Ensure is clicked through BeginInvoke, so the click runs once the dialog's loop
                // is running.
                win.BeginInvoke(new Action(() => Ui.Call(keyboard.Ensure, "OnClick", EventArgs.Empty)));
                return true;
            });
            if (refused)
            {
                // On refusal, the message box is confirmed and the setting dialog is then given
                // Cancel, leaving the window's values as they were.
                Ui.Answer(m => { Ui.Ok(m); win.DialogResult = DialogResult.Cancel; return true; });
            }
            Ui.Call(f, "btnDataSave_Click_1");
        }

        /// <summary>状态列显示的描述</summary>
        private static string Shown(PromotionApply f, string column, string value)
        {
            // Returns the description that the column's image combo box shows for a stored value,
            // e.g. gridColumn5 with "2"; Single requires exactly one item with that value.
            RepositoryItemImageComboBox edit = (RepositoryItemImageComboBox)Ui.Field<GridColumn>(f, column).ColumnEdit;
            return edit.Items.Cast<ImageComboBoxItem>().Single(p => value.Equals(p.Value)).Description;
        }

        private static string Today()
        {
            // Today's midnight; with Tomorrow it forms a one-day range for the header query.
            return DateTime.Now.Date.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static string Tomorrow()
        {
            return DateTime.Now.Date.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
        }

        [Fact]
        public void AddProduct_ByCodeAndFromCatalog_AsksReasonThenQuantityOrWeight()
        {
            Ui.Run(() =>
            {
                // 1.250 in scale.txt becomes the banana line's quantity of 1.25.
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scale.txt"), "1.250");
                PromotionApply f = Ui.Open<PromotionApply>();
                //商品编号：原因，再数量
                Ui.Answer(Reason("01"), Ui.Num("2"));
                Ui.Field<TextBox>(f, "txtProductId").Text = "10001";
                Ui.Call(f, "btnOK_Click");

                //品类翻页：7 个品类，每页 6 个
                SoundButton catalog1 = Ui.Field<SoundButton>(f, "btnCatalog_1");
                Assert.Equal("水果", catalog1.Text);
                Ui.Call(f, "btnCatalogDown_Click");
                Assert.Equal("饮料", catalog1.Text);
                // Page two shows the seventh category, and the remaining buttons show empty text.
                Assert.Equal("", Ui.Field<SoundButton>(f, "btnCatalog_2").Text);
                Ui.Call(f, "btnCatalogUp_Click");
                Assert.Equal("水果", catalog1.Text);
                //商品翻页：水果 25 个，每页 23 个
                Ui.Call(f, "btnCategory_Click", catalog1, EventArgs.Empty);
                SoundButton product1 = Ui.Field<SoundButton>(f, "btnProduct_1");
                Ui.Call(f, "btnProductDown_Click");
                // 杏 opens page two of the fruit.
                Assert.Equal("杏", product1.Text);
                Ui.Call(f, "btnProductUp_Click");
                Assert.Equal("苹果", product1.Text);

                //商品按钮：香蕉按公斤称重，读数稳定后确认
                SoundButton banana = Ui.Field<SoundButton>(f, "btnProduct_2");
                Assert.Equal("香蕉", banana.Text);
                // The reason is asked before weighing: 02 first, then getWeight_Click once the
                // reading is stable.
                Ui.Answer(Reason("02"), w =>
                {
                    if (((GetWeightWin)w).stableStatus.bColor != Color.Red)
                    {
                        return false;
                    }
                    Ui.Call(f, "getWeight_Click");
                    return true;
                });
                Ui.Call(f, "btnProduct_Click", banana, EventArgs.Empty);

                Assert.Empty(Ui.Messages);
                List<PromoStoreRequestItem> items = Items(f);
                Assert.Equal(2, items.Count);
                Assert.Equal("10001", items[0].PRODUCT_ID);
                Assert.Equal(2m, items[0].QUANTITY);
                // Reason codes are stored as PROMO_REASON and shown by their memo, 01 as 临期 and 02
                // as 残损.
                Assert.Equal("01", items[0].PROMO_REASON);
                Assert.Equal("临期", items[0].FAULT_TYPE_MEMO);
                Assert.Equal("10002", items[1].PRODUCT_ID);
                Assert.Equal(1.25m, items[1].QUANTITY);
                Assert.Equal("02", items[1].PROMO_REASON);
                Assert.Equal("残损", items[1].FAULT_TYPE_MEMO);
                Assert.Equal(2, Ui.Field<GridView>(f, "gvData").RowCount);
            });
        }

        [Fact]
        public void PromotionSetting_RefusesBadHoursAndDiscount_ThenSetsThem()
        {
            Ui.Run(() =>
            {
                PromotionApply f = Ui.Open<PromotionApply>();
                // Each row holds hours, discount and the exact message that setting must give;
                // they are tried in order, so the message list must match row by row.
                string[][] refused =
                {
                    new[] { "", "0.8", "请输入促销时长！" },
                    new[] { "25", "0.8", "请输入大于“0”，小于“24”的促销时长！" },
                    new[] { "0", "0.8", "请输入大于“0”，小于“24”的促销时长！" },
                    new[] { "8.5", "0.8", "最大促销时长不能超过2位！" },
                    new[] { "8", "", "请输入促销折扣！" },
                    new[] { "8", "0", "请输入大于“0”，小于“1”的促销折扣！" },
                    new[] { "8", "1", "请输入大于“0”，小于“1”的促销折扣！" },
                    new[] { "8", "0.855", "最大促销折扣不能超过4位！" },
                };
                foreach (string[] r in refused)
                {
                    Setting(f, r[0], r[1], true);
                }
                Assert.Equal(refused.Select(r => r[2]).ToArray(), Ui.Messages);
                // No refused setting touches promotionTimer or discountMon, which stay 0.
                Assert.Equal(0, Ui.Field<int>(f, "promotionTimer"));
                Assert.Equal(0m, Ui.Field<decimal>(f, "discountMon"));

                // 8 hours at 0.8 passes with no further message and sets both fields.
                Setting(f, "8", "0.8", false);
                Assert.Equal(refused.Length, Ui.Messages.Count);
                Assert.Equal(8, Ui.Field<int>(f, "promotionTimer"));
                Assert.Equal(0.8m, Ui.Field<decimal>(f, "discountMon"));
            });
        }

        [Fact]
        public void Complete_NeedsSetting_ThenSavesHeadAndItems()
        {
            Ui.Run(() =>
            {
                PromotionApply f = Ui.Open<PromotionApply>();
                Ui.Answer(Reason("01"), Ui.Num("3"));
                Ui.Field<TextBox>(f, "txtProductId").Text = "10001";
                Ui.Call(f, "btnOK_Click");
                Ui.Answer(Ui.Ok);
                // Completing before any setting is refused with the rules message, and nothing is
                // saved.
                Ui.Call(f, "btnComplete_Click");
                Assert.Equal(new[] { "请设置促销申请细则！" }, Ui.Messages);

                Setting(f, "6", "0.75", false);
                Ui.Answer(Ui.Ok);
                Ui.Call(f, "btnComplete_Click");
                Assert.Equal(new[] { "请设置促销申请细则！", "添加成功." }, Ui.Messages);
                // Success empties the entry grid, and headDocId keeps the id of the saved head.
                Assert.Equal(0, Ui.Field<GridView>(f, "gvData").RowCount);

                string docId = Ui.Field<string>(f, "headDocId");
                List<PromoStoreRequestHead> heads = null;
                Assert.Equal("S", DbBLL.PromoStoreRequestHeaderData(Today(), Tomorrow(), "S001", ref heads).flag);
                PromoStoreRequestHead head = Assert.Single(heads, h => h.DOC_ID == docId);
                Assert.Equal("1", head.DOC_STATUS);
                Assert.Equal("0", head.IS_SYNC);
                List<PromoStoreRequestItem> lines = null;
                Assert.Equal("S", DbBLL.PromoStoreRequestDataByDocId(docId, ref lines).flag);
                PromoStoreRequestItem line = Assert.Single(lines);
                Assert.Equal("10001", line.PRODUCT_ID);
                Assert.Equal(3m, line.QUANTITY);
                // Lines carry the hours and discount as text: PROMO_HOURS reads 6, and
                // PROMO_REBATE is parsed with the invariant culture so that it reads 0.75 whatever
                // the machine's decimal separator.
                Assert.Equal("6", line.PROMO_HOURS);
                Assert.Equal(0.75m, decimal.Parse(line.PROMO_REBATE, CultureInfo.InvariantCulture));
                Assert.Equal("01", line.PROMO_REASON);
                Assert.Equal("临期", line.FAULT_TYPE_MEMO);
                //过账日期
                DateTime posting = default(DateTime);
                // The full name selects the PosCommons DbBLL, not the ZalveRia.BLL one imported
                // above; the saved head's POSTING_DATE must equal the store's posting date from
                // it.
                PosCommons.Database.BLL.DbBLL.getPostingData("S001", ref posting);
                PromoStoreRequestHead saved = new DataBase().GetDataSql<PromoStoreRequestHead>(
                    "SELECT * FROM PROMO_STORE_REQUEST_HEAD WHERE DOC_ID=@DOC_ID", new[] { new SqlParameter("@DOC_ID", docId) }).Single();
                Assert.Equal(posting, saved.POSTING_DATE);

                //下一张申请只含新加的商品
                Ui.Answer(Reason("03"), Ui.Num("5"), Ui.Ok);
                Ui.Field<TextBox>(f, "txtProductId").Text = "10003";
                Ui.Call(f, "btnOK_Click");
                Ui.Call(f, "btnComplete_Click");
                Assert.Equal("S", DbBLL.PromoStoreRequestDataByDocId(Ui.Field<string>(f, "headDocId"), ref lines).flag);
                Assert.Equal("10003", Assert.Single(lines).PRODUCT_ID);
            });
        }

        [Fact]
        public void Query_ListsRequestsWithStatusDescriptions_FocusShowsLines()
        {
            // This part runs outside the window, so the store is set here explicitly.
            UserLoginModel.PRODUCT_STORE_ID = "S001";
            string[] status = { "1", "2", "4" };
            // Ids differ per status by the digit after CXT, e.g. CXT1, CXT2, CXT4, each followed
            // by the same time suffix.
            string[] docIds = status.Select(s => "CXT" + s + DateTime.Now.ToString("HHmmssfff")).ToArray();
            for (int i = 0; i < status.Length; i++)
            {
                // The round trip through a string drops fractions of a second from the stamps.
                DateTime now = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                PromoStoreRequestHead head = new PromoStoreRequestHead
                {
                    DOC_ID = docIds[i], DATA_SOURCE = "0", USER_ID = "U001", PRODUCT_STORE_ID = "S001", DOC_STATUS = status[i],
                    PROMO_REASON = "03", PROMO_HOURS = 12, PROMO_REBATE = 0.5m, IS_SYNC = "0", CREATED_STAMP = now, LAST_UPDATED_STAMP = now,
                };
                // The item sets no hours or discount, yet the query shows 12 and 0.5 for it, taken
                // from its head.
                PromoStoreRequestItem item = new PromoStoreRequestItem
                {
                    DOC_ID = docIds[i], PRODUCT_ID = "10003", QUANTITY = 4, PRICE = 6m, PRIMARY_UNIT = "EA", IS_SYNC = "0",
                    REMARK = "03", CREATED_STAMP = now, LAST_UPDATED_STAMP = now,
                };
                Assert.Equal("S", DbBLL.InsertPromoModel(head, new List<PromoStoreRequestItem> { item }).flag);
            }

            Ui.Run(() =>
            {
                PromotionApply f = Ui.Open<PromotionApply>();
                Ui.Call(f, "btnQuery_Click");
                Assert.True(Ui.Field<Panel>(f, "panel_query").Visible);

                List<PromoStoreRequestHead> listH = Ui.Field<List<PromoStoreRequestHead>>(f, "listH");
                int[] rows = docIds.Select(id => listH.FindIndex(h => h.DOC_ID == id)).ToArray();
                GridView gv = Ui.Field<GridView>(f, "gvHeaderData");
                // Statuses 1, 2 and 4 are shown as 申请中, 已审批 and 作废.
                Assert.Equal(new[] { "申请中", "已审批", "作废" }, rows.Select(r => Shown(f, "gridColumn5", listH[r].DOC_STATUS)).ToArray());
                Assert.Equal("未上传", Shown(f, "gridColumn3", listH[rows[0]].IS_SYNC));

                //焦点行的明细
                gv.FocusedRowHandle = rows[1];
                // Focus moves to another row first, so setting rows[0] is a real change even if
                // that row was already focused; rqId and the items then follow the focused
                // request.
                gv.FocusedRowHandle = rows[0];
                Assert.Equal(docIds[0], Ui.Field<string>(f, "rqId"));
                PromoStoreRequestItem line = Assert.Single(Items(f));
                Assert.Equal("10003", line.PRODUCT_ID);
                Assert.Equal("12", line.PROMO_HOURS);
                Assert.Equal(0.5m, decimal.Parse(line.PROMO_REBATE, CultureInfo.InvariantCulture));
                Assert.Equal("滞销", line.FAULT_TYPE_MEMO);
                Assert.Equal(1, Ui.Field<GridView>(f, "gvData").RowCount);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void LeftList_ShownOnOpenAndFileRemoved_DeleteLineAndAll()
        {
            Ui.Run(() =>
            {
                // MDCXSQ in the base directory holds the unsaved request lines.
                string path = AppDomain.CurrentDomain.BaseDirectory + "MDCXSQ";
                PromotionApply f = Ui.Open<PromotionApply>();
                Ui.Answer(Reason("01"), Ui.Num("1"), Reason("03"), Ui.Num("2"));
                Ui.Field<TextBox>(f, "txtProductId").Text = "10001";
                Ui.Call(f, "btnOK_Click");
                Ui.Field<TextBox>(f, "txtProductId").Text = "10003";
                Ui.Call(f, "btnOK_Click");
                //返回控制台：保存未完成的明细
                Ui.Call(f, "btnBackHome_Click");
                Assert.True(File.Exists(path));

                f = Ui.Open<PromotionApply>();
                Assert.False(File.Exists(path));
                GridView gv = Ui.Field<GridView>(f, "gvData");
                Assert.Equal(2, gv.RowCount);
                // After restoring, the focus sits on the last line, row handle 1.
                Assert.Equal(1, gv.FocusedRowHandle);
                Assert.Equal(new[] { 1m, 2m }, Items(f).Select(p => p.QUANTITY.Value));
                Assert.Equal(new[] { "临期", "滞销" }, Items(f).Select(p => p.FAULT_TYPE_MEMO));

                //删除单品：焦点行
                Ui.Call(f, "btnDeleteProduct_Click");
                // The delete removed the focused last line, 10003, leaving 10001.
                Assert.Equal("10001", Assert.Single(Items(f)).PRODUCT_ID);
                Assert.Equal(1, gv.RowCount);
                //删除单据：确认后清空，返回控制台不写文件
                Ui.Answer(Ui.Ok);
                // One confirmation, then the rows are cleared and the items list becomes null, so
                // leaving afterwards writes no file.
                Ui.Call(f, "btnDeleteAll_Click");
                Assert.Equal(new[] { "确定要删除单据吗？" }, Ui.Messages);
                Assert.Equal(0, gv.RowCount);
                Assert.Null(Items(f));
                Ui.Call(f, "btnBackHome_Click");
                Assert.False(File.Exists(path));
            });
        }
    }
}
