/*
 * Builds and submits promotion requests for the current store, and browses past requests. In entry
 * mode, a product is picked from paged category and product buttons or typed on a keypad. A
 * promotion type and a quantity (from a scale or a count dialog) are then asked for, and each
 * result is appended to the shared items list that gcData is bound to. The duration and discount
 * rules are set in a separate dialog; Complete then writes a header and item copies through DbBLL.
 * Query mode (panel_query visible) reuses gcData for loaded records, so editing handlers return
 * early while it is shown. An unfinished draft is written to a file on exit and restored on the
 * next load.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using PosCommons;
using PosCommons.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PosCommons.Model.UserModel;
using PosCommons.CommonMethod;
using PosCommons.Model;
using PosCommons.Model.DistributeModel;
using ZalveRia.BLL;
using PosCommons.UUID;
using PosCommons.Model.Temp;
using DevExpress.XtraGrid.Views.Base;
using PosCommons.Model.ProductStore;
using PosCommons.Model.DataExchange;

namespace ZalveRia
{
    public partial class PromotionApply : Form
    {
        #region 变量

        //明细
        private List<PromoStoreRequestItem> items = null;
        //申请单
        private List<PromoStoreRequestHead> listH = null;
        //明细当前页、每页行数、总页数
        private int currentP = 1;
        /// <summary>
        /// Rows per page of the detail grid, computed in PromotionApply_Resize; it is used as a
        /// divisor when page numbers are derived from the focused row.
        /// </summary>
        private int pageS = 0;
        /// <summary>
        /// Total number of detail pages; recomputed when a request header is focused and reset to 0
        /// by data().
        /// </summary>
        private int pageT = 0;
        //申请单当前页、每页行数、总页数
        private int currentPP = 1;
        /// <summary>
        /// Rows per page of the request header grid, computed the same way as pageS.
        /// </summary>
        private int pageSP = 0;
        /// <summary>
        /// Total number of header pages, recomputed by data() as the ceiling of header count over
        /// pageSP.
        /// </summary>
        private int pageTP = 0;
        //品类、品类当前页
        private List<ProductCategoryModel> listC = null;
        /// <summary>
        /// 1-based page of the category buttons; each page holds six categories.
        /// </summary>
        private int currentC = 1;
        //商品、商品当前页
        private List<ProductModel> listP = null;
        /// <summary>
        /// 1-based page of the product buttons; each page holds 23 products, and it is reset to 1
        /// whenever a new category is loaded.
        /// </summary>
        private int currentPr = 1;
        //称重
        private decimal weight = 0;
        /// <summary>
        /// Scale dialog created for each weighed product in btnOK_Click; getWeight_Click reads its
        /// display and closes it.
        /// </summary>
        private GetWeightWin form = null;
        /// <summary>
        /// Set in btnOK_Click only after the product lookup finds a match.
        /// </summary>
        private string productId = null;
        //保存的单号
        private string headDocId = null;
        //查询的单号
        private string rqId = null;
        //促销折扣、促销时长
        private decimal discountMon = 0;
        /// <summary>
        /// promotionTimer and discountMon are set only by PromotionWinNum_Click after validation.
        /// btnComplete_Click refuses to submit while either is 0 or less, so the rules dialog must
        /// succeed before Complete.
        /// </summary>
        private int promotionTimer = 0;
        /// <summary>
        /// A new rules dialog is created each time the button that opens it is clicked.
        /// </summary>
        private PromotionWinNum promotionWinNum = null;

        #endregion

        public PromotionApply()
        {
            InitializeComponent();
        }

        #region 加载

        /// <summary>
        /// Load order matters: page sizes first, then the status combos, the date range, the
        /// category buttons, the empty product buttons and finally the draft restore. Any
        /// exception, including one rethrown by readFile, ends up in the message box below.
        /// </summary>
        private void PromotionApply_Load(object sender, EventArgs e)
        {
            try
            {
                // Calls the resize handler directly so that pageS and pageSP are set before
                // readFile focuses a row; that fires gvData_FocusedRowChanged, which divides by
                // pageS.
                PromotionApply_Resize(sender, e);
                syncStatus();
                orderStatus();
                // Both dates start at today's midnight; data() adds a day to the end date, so an
                // equal start and end still cover that whole day.
                deStartDate.EditValue = DateTime.Now.Date;
                deEndDate.EditValue = DateTime.Now.Date;

                ReturnBaseModel returnModel = DbBLL.ProductCategoryData(ref listC);
                // A failed load only shows the message and continues; showCatalog treats a null
                // listC as empty and disables every button.
                if (!returnModel.flag.Equals("S"))
                {
                    MessageUtil.ShowMessageBox(returnModel.msg, "提示信息");
                }
                showCatalog();
                // listP is still null here, so all product buttons are blank and disabled until a
                // category is clicked.
                showProduct();
                //上次未保存的明细
                readFile();
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息");
            }
        }

        // 每页行数：表格高度减去列头与合计行
        private void PromotionApply_Resize(object sender, EventArgs e)
        {
            // Integer division truncates; for example, a height of 400 with a 30-pixel header and
            // 30-pixel rows gives (400 - 30 - 30) / 30 = 11 rows. Math.Max keeps the result at
            // least 1, so the later divisions and modulos by pageS and pageSP never use 0.
            pageS = Math.Max(1, (gcData.Height - gvData.ColumnPanelRowHeight - gvData.RowHeight) / gvData.RowHeight);
            pageSP = Math.Max(1, (gcHeaderData.Height - gvHeaderData.ColumnPanelRowHeight - gvHeaderData.RowHeight) / gvHeaderData.RowHeight);
        }

        /// <summary>
        /// The draft is saved only in entry mode and only when it has rows; in query mode items
        /// holds loaded records rather than a draft.
        /// </summary>
        private void btnBackHome_Click(object sender, EventArgs e)
        {
            //保存未完成的明细
            if (!panel_query.Visible && items != null && items.Count > 0)
            {
                // Wraps the current list in PromoStoreRequestItemModel and writes it next to the
                // executable; readFile reads the same path on the next load and then deletes it.
                DevMethod.WriteFile(AppDomain.CurrentDomain.BaseDirectory + "MDCXSQ", new PromoStoreRequestItemModel { items = items });
            }
            this.Close();
        }

        #endregion

        #region 品类

        /// <summary>
        /// Fills the six category buttons from the current page of listC. For example, with
        /// currentC = 2, the buttons show indexes 6 to 11. Slots past the end of the list are
        /// blanked and disabled, and the Tag carries the model that btnCategory_Click reads back.
        /// </summary>
        private void showCatalog()
        {
            SoundButton[] buttons = { btnCatalog_1, btnCatalog_2, btnCatalog_3, btnCatalog_4, btnCatalog_5, btnCatalog_6 };
            for (int i = 0; i < buttons.Length; i++)
            {
                int index = (currentC - 1) * buttons.Length + i;
                ProductCategoryModel category = listC != null && index < listC.Count ? listC[index] : null;
                buttons[i].Tag = category;
                buttons[i].Text = category == null ? "" : category.CATEGORY_NAME;
                buttons[i].Enabled = category != null;
            }
        }

        /// <summary>
        /// Loads the products of the clicked category. A button with no category in its Tag does
        /// nothing.
        /// </summary>
        private void btnCategory_Click(object sender, EventArgs e)
        {
            try
            {
                ProductCategoryModel category = ((SoundButton)sender).Tag as ProductCategoryModel;
                if (category == null)
                {
                    return;
                }
                // Clearing the list and resetting the page before the load means that a failed
                // load shows empty product buttons, not the previous category's products.
                listP = null;
                currentPr = 1;
                // DbBLL fills listP through the ref argument; on failure the message is shown and
                // the buttons are still redrawn.
                ReturnBaseModel returnModel = DbBLL.ProductData(category.PRODUCT_CATEGORY_ID, ref listP);
                if (!returnModel.flag.Equals("S"))
                {
                    MessageUtil.ShowMessageBox(returnModel.msg, "提示信息");
                }
                showProduct();
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息");
            }
        }

        /// <summary>
        /// Pages back through the categories; it does nothing on page 1.
        /// </summary>
        private void btnCatalogUp_Click(object sender, EventArgs e)
        {
            if (currentC > 1)
            {
                currentC--;
                showCatalog();
            }
        }

        private void btnCatalogDown_Click(object sender, EventArgs e)
        {
            // Moves forward only while items remain past the current page: with 13 categories and
            // currentC = 2, 12 < 13, so page 3 shows index 12 alone. The 6 must match the button
            // count in showCatalog.
            if (listC != null && currentC * 6 < listC.Count)
            {
                currentC++;
                showCatalog();
            }
        }

        #endregion

        #region 商品

        /// <summary>
        /// Same paging scheme as showCatalog, but with 23 buttons; currentPr = 2 covers indexes 23
        /// to 45.
        /// </summary>
        private void showProduct()
        {
            SoundButton[] buttons = { btnProduct_1, btnProduct_2, btnProduct_3, btnProduct_4, btnProduct_5, btnProduct_6,
                                      btnProduct_7, btnProduct_8, btnProduct_9, btnProduct_10, btnProduct_11, btnProduct_12,
                                      btnProduct_13, btnProduct_14, btnProduct_15, btnProduct_16, btnProduct_17, btnProduct_18,
                                      btnProduct_19, btnProduct_20, btnProduct_21, btnProduct_22, btnProduct_23 };
            for (int i = 0; i < buttons.Length; i++)
            {
                int index = (currentPr - 1) * buttons.Length + i;
                ProductModel product = listP != null && index < listP.Count ? listP[index] : null;
                buttons[i].Tag = product;
                buttons[i].Text = product == null ? "" : product.PRODUCT_NAME;
                buttons[i].Enabled = product != null;
            }
        }

        // 选择商品：同商品编号输入
        private void btnProduct_Click(object sender, EventArgs e)
        {
            // A product button follows the typed-ID path: it writes the ID into txtProductId and
            // runs btnOK_Click, so the lookup, the type choice and the quantity dialog are the
            // same.
            ProductModel product = ((SoundButton)sender).Tag as ProductModel;
            if (product == null)
            {
                return;
            }
            txtProductId.Text = product.PRODUCT_ID;
            btnOK_Click(sender, e);
        }

        private void btnProductUp_Click(object sender, EventArgs e)
        {
            if (currentPr > 1)
            {
                currentPr--;
                showProduct();
            }
        }

        private void btnProductDown_Click(object sender, EventArgs e)
        {
            // The 23 must match the length of the button array in showProduct.
            if (listP != null && currentPr * 23 < listP.Count)
            {
                currentPr++;
                showProduct();
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// Removes the focused draft line. It is blocked in query mode so that loaded records
        /// cannot be edited, and does nothing on an empty grid.
        /// </summary>
        private void btnDeleteProduct_Click(object sender, EventArgs e)
        {
            if (panel_query.Visible || items == null || gvData.RowCount <= 0)
            {
                return;
            }
            // gcData is bound to this same list instance, so removing the object from items and
            // refreshing the data source updates the grid.
            items.Remove((PromoStoreRequestItem)gvData.GetFocusedRow());
            gcData.RefreshDataSource();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (panel_query.Visible || gvData.RowCount <= 0)
            {
                return;
            }
            // Cancelling the confirmation keeps the draft as it is.
            if (MessageDialog.showDialog("提示", MessageDialog.MessageDialogStyle.Question, "确定要删除单据吗？") == DialogResult.Cancel)
            {
                return;
            }
            // Unbinding and nulling the list means the next added item starts a fresh list in
            // btnOK_Click.
            gcData.DataSource = null;
            items = null;
        }

        #endregion

        #region 控制

        // 明细焦点行：当前页与商品信息
        private void gvData_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Shows the unit (UNIT_DESC, otherwise PRIMARY_UNIT) and the price to two decimals for
            // the focused line, or blanks them when there is none.
            PromoStoreRequestItem item = gvData.RowCount > 0 ? (PromoStoreRequestItem)gvData.GetFocusedRow() : null;
            txtUnit.Text = item == null ? "" : (item.UNIT_DESC ?? item.PRIMARY_UNIT);
            txtPrice.Text = item == null || item.PRICE == null ? "" : item.PRICE.Value.ToString("0.00");
            int index = e.FocusedRowHandle < 0 ? 0 : e.FocusedRowHandle;
            // currentP is the ceiling of (index + 1) / pageS. With pageS = 10 and row 14: 15 / 10
            // = 1, remainder 5, so page 2. A negative handle (no row) is treated as row 0, which
            // gives page 1.
            currentP = (index + 1) / pageS;
            if ((index + 1) % pageS > 0)
            {
                currentP++;
            }
        }

        //上翻页
        private void btnDataUP_Click(object sender, EventArgs e)
        {
            // Which grid is paged depends on the name of the control that has focus; if neither
            // grid is active, nothing moves.
            Control control = this.ActiveControl;
            //请求单
            if (control != null && control.Name == "gcHeaderData")
            {
                // The test is true when currentPP > 1. With pageSP = 10 and row 15 focused (page
                // 2), the remainder is not 0, so focus goes to row 10, the top of the current
                // page. From row 10 (also page 2), the remainder is 0, so lastFlag = 1 and focus
                // goes to row 0, the previous page.
                if (currentPP * pageSP - pageSP > 0)//可以向上翻页
                {
                    int lastFlag = 0;
                    if (gvHeaderData.FocusedRowHandle % pageSP == 0)
                    {
                        lastFlag = 1;
                    }
                    // Setting the handle fires gvHeaderData_FocusedRowChanged, which recomputes
                    // currentPP and reloads the detail lines of the newly focused request.
                    gvHeaderData.FocusedRowHandle = (currentPP - 1 - lastFlag) * pageSP;
                }
                else
                {
                    gvHeaderData.FocusedRowHandle = 0;
                }
                // Scrolls the grid so that the focused row is the top visible row.
                gvHeaderData.TopRowIndex = gvHeaderData.FocusedRowHandle;

            }
            if (control != null && control.Name == "gcData")
            {
                // Same two-step page-up as above, using currentP and pageS of the detail grid.
                if (currentP * pageS - pageS > 0)//可以向上翻页
                {
                    int lastFlag = 0;
                    if (gvData.FocusedRowHandle % pageS == 0)
                    {
                        lastFlag = 1;
                    }
                    gvData.FocusedRowHandle = (currentP - 1 - lastFlag) * pageS;
                }
                else
                {
                    gvData.FocusedRowHandle = 0;
                }
                gvData.TopRowIndex = gvData.FocusedRowHandle;
            }
        }

        //下翻页
        private void btnDataDown_Click(object sender, EventArgs e)
        {
            // Page down focuses the first row of the next page, currentP * pageS; for example,
            // pageS = 10 on page 1 jumps to row 10. When that row does not exist, the last row is
            // focused instead.
            Control control = this.ActiveControl;
            //请求单
            if (control != null && control.Name == "gcHeaderData")
            {

                // (currentPP - 1) * pageSP + pageSP is simply currentPP * pageSP, the first row of
                // the next header page.
                if ((currentPP - 1) * pageSP + pageSP < gvHeaderData.RowCount)
                {
                    gvHeaderData.FocusedRowHandle = (currentPP - 1) * pageSP + pageSP;
                }
                else
                {
                    gvHeaderData.FocusedRowHandle = gvHeaderData.RowCount - 1;
                }
                gvHeaderData.TopRowIndex = gvHeaderData.FocusedRowHandle;

            }
            if (control != null && control.Name == "gcData")
            {
                // Same jump for the detail grid, based on currentP and pageS.
                if ((currentP - 1) * pageS + pageS < gvData.RowCount)
                {
                    gvData.FocusedRowHandle = (currentP - 1) * pageS + pageS;
                }
                else
                {
                    gvData.FocusedRowHandle = gvData.RowCount - 1;
                }
                gvData.TopRowIndex = gvData.FocusedRowHandle;
            }
        }

        #endregion

        #region 获取重量

        /// <summary>
        /// Handler for the scale dialog's confirm button. A reading is accepted only when it is
        /// positive and the stability indicator is red; it is then stored in weight and the dialog
        /// closes with OK.
        /// </summary>
        private void getWeight_Click(object sender, EventArgs e)
        {
            // For the under-load and over-load texts, nothing happens and the dialog stays open.
            if (form.label4.Text == "欠载" || form.label4.Text == "过载")

            {
            }
            else if (Convert.ToDecimal(form.label4.Text) > 0 && form.stableStatus.bColor == Color.Red)
            {
                // weight is the value that btnOK_Click copies into QUANTITY once the dialog
                // returns OK.
                if (!decimal.TryParse(form.label4.Text, out weight))
                {
                    MessageUtil.ShowMessageBox("获取净重失败.", "提示信息", MsgBoxType.MBT_ERROR, 0);
                    return;
                }
                // Polling of the scale stops before the dialog is closed.
                form.timer1.Stop();
                form.timer1.Enabled = false;
                form.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageUtil.ShowMessageBox("商品数量必须大于零且必须处于稳定状态", "提示信息", MsgBoxType.MBT_ERROR, 0);

            }

        }

        #endregion

        #region 数量

        /// <summary>
        /// Toggles between the keypad panel and the catalog panel. Opening the keypad from query
        /// mode leaves query mode and drops the loaded records so they are not mixed with new
        /// lines.
        /// </summary>
        private void btnQuickInput_Click(object sender, EventArgs e)
        {
            if (panel_input.Visible)
            {
                panel_input.Visible = false;
                panel_product_catalog.Visible = true;
                if (panel_query.Visible)
                {
                    panel_query.Visible = false;
                }

            }
            else
            {
                if (panel_query.Visible)
                {
                    panel_query.Visible = false;
                    gcData.DataSource = null;
                    items = null;
                }
                panel_input.Visible = true;
                panel_product_catalog.Visible = false;

                // Focus goes to the ID box so that keys sent by the keypad buttons land there.
                txtProductId.Focus();
            }

        }

        private void btnBackSpace_Click(object sender, EventArgs e)
        {
            // SendKeys delivers the keystroke to whichever control currently has input focus.
            System.Windows.Forms.SendKeys.Send("{BACKSPACE}");
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtProductId.Text = "";
        }

        private void number_Click(object sender, EventArgs e)
        {

            // Sends the button's own caption as keystrokes; SendKeys treats characters such as + ^
            // % ~ as special, so captions are expected to be plain digits.
            System.Windows.Forms.SendKeys.Send(((PosCommons.UI.SoundButton)sender).Text);

        }

        /// <summary>
        /// Main add path. The trimmed ID is looked up and only the first match is used; the user
        /// then picks a promotion type and enters a quantity. The line is appended to items, and
        /// the new last row is focused. Early returns for a failed or empty lookup keep the typed
        /// ID; otherwise the box is cleared, even when a dialog was cancelled.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtProductId.Text.Trim()))
                {
                    return;
                }
                List<ProductModel> productList = null;
                ReturnBaseModel returnModel = DbBLL.ProductDataByProductId(txtProductId.Text.Trim(), ref productList);
                if (!returnModel.flag.Equals("S"))
                {

                    MessageUtil.ShowMessageBox(returnModel.msg, "提示信息");
                    return;
                }
                if (productList == null || productList.Count == 0)
                {
                    MessageUtil.ShowMessageBox("没有查询到此商品数据.", "提示信息");
                    return;
                }
                productId = txtProductId.Text.Trim();

                // The chosen type's FX_CODE becomes the line's PROMO_REASON and FX_NAME its
                // FAULT_TYPE_MEMO.
                PromotinType type = new PromotinType(this);
                if (DialogResult.OK == type.ShowDialog())
                {
                    if (type.type != null)
                    {
                        // Products whose primary unit is "WT_kg" are weighed on the scale; every
                        // other unit goes through the ConfirmNum count dialog.
                        if (!string.IsNullOrEmpty(productList[0].PRIMARY_UNIT) && productList[0].PRIMARY_UNIT.Equals("WT_kg"))
                        {
                            // The shared scale instance's timer is switched off, and a new dialog
                            // is built with its own timer running and its confirm button wired to
                            // getWeight_Click.
                            GetWeightWin.getInstance().timer1.Enabled = false;
                            form = new GetWeightWin();
                            form.isPeel = false;
                            form.timer1.Enabled = true;
                            form.label2.Text = productList[0].PRODUCT_NAME;
                            // Displays the sale price, or "0.00" when it is null.
                            form.label8.Text = productList[0].SALE_PRICE == null ? "0.00" : productList[0].SALE_PRICE.ToString();
                            form.confirmBtn.Click += new EventHandler(getWeight_Click);
                            if (DialogResult.OK == form.ShowDialog())
                            {
                                if (items == null)
                                {
                                    items = new List<PromoStoreRequestItem>();
                                }
                                PromoStoreRequestItem item = new PromoStoreRequestItem();
                                item.PRODUCT_ID = productList[0].PRODUCT_ID;
                                item.PRODUCT_NAME = productList[0].PRODUCT_NAME;
                                item.QUANTITY = weight;
                                // Convert.ToDecimal turns a null sale price into 0.
                                item.PRICE = Convert.ToDecimal(productList[0].SALE_PRICE);
                                item.PRIMARY_UNIT = productList[0].PRIMARY_UNIT;
                                item.PROMO_REASON = type.type.FX_CODE;
                                item.FAULT_TYPE_MEMO = type.type.FX_NAME;
                                items.Add(item);
                                // The data source is reassigned because the list may have just
                                // been created. Focusing the last row fires
                                // gvData_FocusedRowChanged, which updates the unit, price and
                                // page.
                                gcData.DataSource = items;
                                gcData.RefreshDataSource();
                                gvData.FocusedRowHandle = items.Count - 1;
                                // Reset so that a later weighed item never reuses this reading.
                                weight = 0;
                            }
                        }
                        else
                        {
                            // ConfirmNum returns the entered quantity in num when closed with OK.
                            ConfirmNum confirmNum = new ConfirmNum(productList[0].PRODUCT_ID, productList[0].PRODUCT_NAME, true);
                            if (DialogResult.OK == confirmNum.ShowDialog())
                            {
                                if (items == null)
                                {
                                    items = new List<PromoStoreRequestItem>();
                                }
                                PromoStoreRequestItem item = new PromoStoreRequestItem();
                                item.PRODUCT_ID = productList[0].PRODUCT_ID;
                                item.PRODUCT_NAME = productList[0].PRODUCT_NAME;
                                item.QUANTITY = confirmNum.num;
                                item.PRICE = Convert.ToDecimal(productList[0].SALE_PRICE);
                                item.PRIMARY_UNIT = productList[0].PRIMARY_UNIT;
                                item.PROMO_REASON = type.type.FX_CODE;
                                item.FAULT_TYPE_MEMO = type.type.FX_NAME;

                                items.Add(item);
                                gcData.DataSource = items;
                                gcData.RefreshDataSource();
                                gvData.FocusedRowHandle = items.Count - 1;
                            }
                        }
                    }
                }


                // Reached after the dialogs whatever their outcome.
                txtProductId.Text = "";
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息");
            }

        }
        #endregion


        #region 完成
        /// <summary>
        /// Submits the draft. It needs entry mode, at least one row and both rules set. The store
        /// must have facilities of type "WAREHOUSE" and "F-WAREHOUSE"; their presence is checked,
        /// but they are not written to the request. Then a header is built, the posting date is
        /// fetched and the header and lines are inserted together.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            try
            {

                if (panel_query.Visible)
                {
                    return;
                }
                if (gvData.RowCount <= 0)
                {
                    return;
                }
                if (discountMon <= 0 || promotionTimer <= 0)
                {
                    MessageUtil.ShowMessageBox("请设置促销申请细则！", "提示信息");
                    return;
                }
                List<FacilityModel> facilityList = null;
                ReturnBaseModel returnModel = DbBLL.FacilityData(UserLoginModel.PRODUCT_STORE_ID, ref facilityList);
                if (returnModel.flag != "S")
                {
                    MessageUtil.ShowMessageBox(returnModel.msg, "提示信息");
                    return;
                }
                if (facilityList == null || facilityList.Count == 0)
                {
                    MessageUtil.ShowMessageBox("没有获取到仓库数据.", "提示信息");
                    return;
                }
                // FirstOrDefault takes the first matching facility if there are several.
                FacilityModel formalStoreItem = facilityList.FirstOrDefault(p => !string.IsNullOrEmpty(p.facilityTypeId) && p.facilityTypeId.Equals("WAREHOUSE"));
                if (formalStoreItem == null)
                {
                    MessageUtil.ShowMessageBox("没有获取到正品仓.", "提示信息");
                    return;
                }
                FacilityModel lossStoreItem = facilityList.FirstOrDefault(p => !string.IsNullOrEmpty(p.facilityTypeId) && p.facilityTypeId.Equals("F-WAREHOUSE"));
                if (lossStoreItem == null)
                {
                    MessageUtil.ShowMessageBox("没有获取到报损仓.", "提示信息");
                    return;
                }


                PromoStoreRequestHead header = new PromoStoreRequestHead();
                // The new document ID is also kept in headDocId.
                header.DOC_ID = SetUpUUID.getCXRequestUUID();
                headDocId = header.DOC_ID;
                header.DATA_SOURCE = "0";
                header.DOC_DATE = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                header.USER_ID = UserLoginModel.PARTY_ID;
                header.PRODUCT_STORE_ID = UserLoginModel.PRODUCT_STORE_ID;
                DateTime posttime = default(DateTime);
                // The posting date comes from the store's settings; a failure aborts before
                // anything is inserted.
                returnModel = PosCommons.Database.BLL.DbBLL.getPostingData(UserLoginModel.PRODUCT_STORE_ID, ref posttime);
                if (!returnModel.flag.Equals("S"))
                {
                    MessageUtil.ShowMessageBox(returnModel.msg, "提示信息");
                    return;
                }
                header.POSTING_DATE = posttime;
                // The status is stored as the numeric value of DocStatus.APPLY written as a
                // string.
                header.DOC_STATUS = Convert.ToInt32(PosCommons.CommonMethod.DocStatus.APPLY).ToString();
                // The header takes the reason of the first line only; each line's own reason is
                // kept in its REMARK below.
                header.PROMO_REASON = items.FirstOrDefault().PROMO_REASON;
                header.PROMO_HOURS = promotionTimer;
                header.PROMO_REBATE = discountMon;
                header.IS_SYNC = "0";
                // Formatting and parsing back drops the sub-second part, so 12:30:45.678 becomes
                // 12:30:45.
                header.CREATED_STAMP = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                header.LAST_UPDATED_STAMP = header.CREATED_STAMP;

                // The draft lines are stamped with the new DOC_ID as well as the copies built
                // below.
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].DOC_ID = header.DOC_ID;
                }
                // Builds new item objects for the insert. BASE_ENTRY is copied from a header field
                // that is not assigned here, PROMO_REASON goes into REMARK, and PRODUCT_NAME and
                // FAULT_TYPE_MEMO are not carried over.
                List<PromoStoreRequestItem> itemList = items.Select(p => new PromoStoreRequestItem
                {
                    DOC_ID = p.DOC_ID,
                    QUANTITY = p.QUANTITY,
                    BASE_ENTRY = header.BASE_ENTRY,
                    PRODUCT_ID = p.PRODUCT_ID,
                    PRICE = p.PRICE,
                    CREATED_STAMP = header.CREATED_STAMP,
                    LAST_UPDATED_STAMP = header.LAST_UPDATED_STAMP,
                    IS_SYNC = "0",
                    PRIMARY_UNIT = p.PRIMARY_UNIT,
                    REMARK = p.PROMO_REASON,
                }).ToList();

                // Header and lines are passed in one call.
                returnModel = DbBLL.InsertPromoModel(header, itemList);
                if (returnModel != null && returnModel.flag.Equals("S"))
                {
                    // Clearing the same list instance and unbinding empties the grid. discountMon
                    // and promotionTimer are not reset, so they apply to the next request as well.
                    items.Clear();
                    gcData.DataSource = null;
                    MessageUtil.ShowMessageBox("添加成功.", "提示信息");
                }
                else
                {
                    MessageUtil.ShowMessageBox(returnModel.msg, "提示信息");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息");
            }
        }

        #endregion

        #region 保存
        private void btnDataSave_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Restores a draft saved by btnBackHome_Click. If a model is read, its list replaces items
        /// and is bound, and the last row is focused. The file is deleted only when ReadFile
        /// reports success; errors are rethrown to PromotionApply_Load.
        /// </summary>
        private void readFile()
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "MDCXSQ";
                if (File.Exists(path))
                {
                    PromoStoreRequestItemModel jsonModel = null;
                    bool isRead = DevMethod.ReadFile(path, ref jsonModel);
                    if (jsonModel != null)
                    {
                        items = jsonModel.items;
                        if (items != null && items.Count > 0)
                        {
                            gcData.DataSource = items;
                            // Fires gvData_FocusedRowChanged, which divides by pageS; Load
                            // computed pageS before calling this method.
                            gvData.FocusedRowHandle = items.Count - 1;
                        }
                    }
                    if (isRead)
                    {
                        deleteFile();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the draft file if it exists; errors are shown rather than thrown.
        /// </summary>
        private void deleteFile()
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "MDCXSQ";
                if (File.Exists(path))
                {
                    DevMethod.DeleteFile(path);
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息");
            }
        }

        #endregion

        #region 查询

        /// <summary>
        /// Switches from entry mode into query mode and loads the request headers for the date
        /// range. With unsaved lines it asks first, because the draft is discarded, not written to
        /// the file. If query mode is already shown, nothing happens.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (!panel_query.Visible)
                {
                    if (gvData.RowCount > 0)
                    {
                        if (MessageDialog.showDialog("提示", MessageDialog.MessageDialogStyle.Question, "存在未保存的数据,确定要查询单据吗？") == DialogResult.Cancel)
                        {
                            return;
                        }
                        panel_query.Visible = true;
                        gcData.DataSource = null;
                        items = null;
                        panel_input.Visible = false;
                        panel_product_catalog.Visible = false;

                        // Both branches end the same way; only the confirmation differs.
                        data();

                    }
                    else
                    {
                        panel_query.Visible = true;
                        gcData.DataSource = null;
                        items = null;
                        panel_input.Visible = false;
                        panel_product_catalog.Visible = false;

                        data();

                    }
                }

            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息");
            }

        }

        /// <summary>
        /// Leaves query mode for the catalog entry view and drops the loaded records so they do not
        /// become a draft.
        /// </summary>
        private void btn_order_Click(object sender, EventArgs e)
        {
            if (panel_query.Visible)
            {
                panel_product_catalog.Visible = true;
                panel_input.Visible = false;
                panel_query.Visible = false;
                gcData.DataSource = null;
                items = null;
            }
        }



        // 获取焦点行数据
        private void gvHeaderData_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // When a header is focused, its lines are loaded into the detail grid and the header
            // page and paging buttons are updated. items and rqId now refer to that request. For
            // example, 25 lines with pageS = 10 give pageT = 2 + 1 = 3.
            if (gvHeaderData.RowCount > 0)
            {
                PromoStoreRequestHead head = (PromoStoreRequestHead)gvHeaderData.GetFocusedRow();
                if (head != null)
                {
                    gcData.DataSource = null;
                    items = null;
                    currentP = 1;
                    pageT = 0;
                    // items is nulled first and then filled through the ref argument.
                    ReturnBaseModel returnModel = DbBLL.PromoStoreRequestDataByDocId(head.DOC_ID, ref items);
                    rqId = head.DOC_ID;
                    if (returnModel.flag == "S")
                    {

                        gcData.DataSource = items;
                        if (items.Count > 0)
                        {
                            pageT = items.Count / pageS;
                            if (items.Count % pageS > 0)
                            {
                                pageT++;
                            }

                        }
                    }
                    else
                    {
                        MessageUtil.ShowMessageBox(returnModel.msg, "提示信息");
                        return;
                    }
                }

                int index = 0;
                if (gvHeaderData.RowCount == 0)
                {
                    index = 0;
                }
                else
                {
                    index = e.FocusedRowHandle;
                }
                // Ceiling of (index + 1) / pageSP; with pageSP = 8 and index 8: 9 / 8 = 1,
                // remainder 1, so page 2.
                currentPP = (index + 1) / pageSP;
                if ((index + 1) % pageSP > 0)
                {
                    currentPP++;
                }
                // A handle of -1 gives 0 / pageSP with remainder 0, so page 0; it is raised to 1
                // here.
                if (currentPP == 0)
                {
                    currentPP = 1;
                }

                // btnDataUP and btnDataDown are shared with the detail grid, so each header focus
                // change sets them from the header grid: up is off on the first row, down is off
                // on the last.
                if (index == 0)
                {
                    btnDataUP.Enabled = false;
                }
                else
                {
                    btnDataUP.Enabled = true;
                }
                if (index == 0 && gvHeaderData.RowCount == 0
                    )
                {
                    btnDataDown.Enabled = false;
                }
                else
                {
                    if (e.FocusedRowHandle == gvHeaderData.RowCount - 1
                        )
                    {
                        btnDataDown.Enabled = false;
                    }
                    else
                    {
                        btnDataDown.Enabled = true;
                    }
                }
            }

        }

        /// <summary>
        /// Date changes reload the header list only while query mode is shown.
        /// </summary>
        private void date_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (panel_query.Visible)
                {
                    data();
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息");
            }
        }


        /// <summary>
        /// Validates the date range, resets both grids and all page counters, and then queries the
        /// current store's headers. The end date is pushed forward one day: equal midnight dates D
        /// and D give the range from D 00:00:00 to D+1 00:00:00.
        /// </summary>
        private void data()
        {
            string errorMsg = null;
            if (!DevMethod.ValidateDate(Convert.ToDateTime(deStartDate.EditValue), Convert.ToDateTime(deEndDate.EditValue), ref errorMsg))
            {
                MessageUtil.ShowMessageBox(errorMsg, "提示信息");
                return;
            }
            listH = null;
            gcHeaderData.DataSource = null;
            gcData.DataSource = null;
            pageTP = 0;
            currentPP = 1;
            currentP = 1;
            pageT = 0;
            string fromDate, toDate;
            fromDate = Convert.ToDateTime(deStartDate.EditValue).ToString("yyyy-MM-dd HH:mm:ss");
            toDate = Convert.ToDateTime(deEndDate.EditValue).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            ReturnBaseModel returnModel = DbBLL.PromoStoreRequestHeaderData(fromDate, toDate,
               UserLoginModel.PRODUCT_STORE_ID, ref listH);
            if (returnModel.flag == "S")
            {

                gcHeaderData.DataSource = listH;
                if (listH != null && listH.Count > 0)
                {
                    // Ceiling of header count over page size; 17 headers with pageSP = 8 give 2 +
                    // 1 = 3 pages.
                    pageTP = listH.Count / pageSP;
                    if (listH.Count % pageSP > 0)
                    {
                        pageTP++;
                    }

                }
            }
            else
            {

                MessageUtil.ShowMessageBox(returnModel.msg, "提示信息");
            }
        }


        /// <summary>
        /// Builds the key/description table for the sync-status combo; key "0" is the value
        /// btnComplete_Click writes to IS_SYNC.
        /// </summary>
        private void syncStatus()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("key", typeof(string));
            dt.Columns.Add("desc", typeof(string));

            DataRow newRow = dt.NewRow();
            newRow["key"] = "1";
            newRow["desc"] = "已上传";
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow["key"] = "0";
            newRow["desc"] = "未上传";
            // initCmb binds the table to the combo, using "key" as the value and "desc" as the
            // text.
            dt.Rows.Add(newRow); DevMethod.initCmb(ItemImageComboBox_SyncStatus, dt, "key", "desc", true);

        }


        #endregion

        /// <summary>
        /// Opens the rules dialog; its Ensure button is wired to PromotionWinNum_Click, which
        /// validates the input and closes the dialog.
        /// </summary>
        private void btnDataSave_Click_1(object sender, EventArgs e)
        {

            promotionWinNum = new PromotionWinNum();
            promotionWinNum.digitalKeyboardPromotion1.Ensure.Click += new EventHandler(PromotionWinNum_Click);
            promotionWinNum.TopLevel = true;
            promotionWinNum.TopMost = false;
            promotionWinNum.ShowDialog();
        }


        #region 发起促销
        /// <summary>
        /// Validates the duration and then the discount. The duration must be greater than 0, at
        /// most 24 and at most two characters long, so "1.5" fails on length and "24" passes. The
        /// discount must be at most four characters and strictly between 0 and 1: "0.85" passes,
        /// while "1" and "0.855" fail. A text that does not convert lands in the catch with a
        /// generic message.
        /// </summary>
        private void PromotionWinNum_Click(object sender, EventArgs e)
        {

            try
            {
                if (promotionWinNum.digitalKeyboardPromotion1.NumberDisplay.Text == "")
                {
                    PosCommons.UI.MessageDialog.showDialog("提示", "请输入促销时长！");
                    return;
                }
                else
                {
                    if (Convert.ToDecimal(promotionWinNum.digitalKeyboardPromotion1.NumberDisplay.Text) > 24 || Convert.ToDecimal(promotionWinNum.digitalKeyboardPromotion1.NumberDisplay.Text) <= 0)
                    {
                        PosCommons.UI.MessageDialog.showDialog("提示", MessageDialog.MessageDialogStyle.Information, "请输入大于“0”，小于“24”的促销时长！");
                        return;
                    }
                    else if (promotionWinNum.digitalKeyboardPromotion1.NumberDisplay.Text.Length > 2)
                    {
                        PosCommons.UI.MessageDialog.showDialog("提示", MessageDialog.MessageDialogStyle.Information, "最大促销时长不能超过2位！");
                        return;
                    }
                }
                if (promotionWinNum.digitalKeyboardPromotion1.NumberDisplayTwo.Text == "")
                {
                    PosCommons.UI.MessageDialog.showDialog("提示", "请输入促销折扣！");
                    return;
                }
                else
                {
                    if (promotionWinNum.digitalKeyboardPromotion1.NumberDisplayTwo.Text.Length > 4)
                    {
                        PosCommons.UI.MessageDialog.showDialog("提示", MessageDialog.MessageDialogStyle.Information, "最大促销折扣不能超过4位！");
                        return;
                    }

                    if (Convert.ToDecimal(promotionWinNum.digitalKeyboardPromotion1.NumberDisplayTwo.Text) <= 0)
                    {
                        PosCommons.UI.MessageDialog.showDialog("提示", MessageDialog.MessageDialogStyle.Information, "请输入大于“0”，小于“1”的促销折扣！");
                        return;
                    }
                    if (Convert.ToDecimal(promotionWinNum.digitalKeyboardPromotion1.NumberDisplayTwo.Text) >= 1)
                    {
                        PosCommons.UI.MessageDialog.showDialog("提示", MessageDialog.MessageDialogStyle.Information, "请输入大于“0”，小于“1”的促销折扣！");
                        return;
                    }

                    // Values are stored only after both checks pass, so a rejected entry leaves
                    // the previous rules unchanged.
                    promotionTimer = Convert.ToInt32(promotionWinNum.digitalKeyboardPromotion1.NumberDisplay.Text);
                    discountMon = Convert.ToDecimal(promotionWinNum.digitalKeyboardPromotion1.NumberDisplayTwo.Text);
                    promotionWinNum.Dispose();
                    promotionWinNum.Close();

                }
            }
            catch (Exception ex)
            {

                PosCommons.UI.MessageDialog.showDialog("提示信息", MessageDialog.MessageDialogStyle.Error, "促销细则设定异常,请稍后再试!");


            }

        }

        #endregion

        /// <summary>
        /// Builds the key/description table for the approval-status combo, with keys "1", "2" and
        /// "4".
        /// </summary>
        private void orderStatus()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("key", typeof(string));
            dt.Columns.Add("desc", typeof(string));

            DataRow newRow = dt.NewRow();
            newRow["key"] = "1";
            newRow["desc"] = "申请中";
            dt.Rows.Add(newRow);
            newRow = dt.NewRow();
            newRow["key"] = "2";
            newRow["desc"] = "已审批";
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow["key"] = "4";
            newRow["desc"] = "作废";
            dt.Rows.Add(newRow); 

            DevMethod.initCmb(ItemImageComboBox_ApprovalStatus, dt, "key", "desc", true);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer-generated container is released only when disposing is true and it
            // exists, and then the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
