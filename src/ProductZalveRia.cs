/*
 * Records tasting-sample loss documents for the logged-in store and lets the user browse ones
 * already saved. In entry mode, products are picked from category and product buttons or typed by
 * code. Each gets a quantity from a weighing dialog or a count dialog, and becomes a line in
 * `items`, which is shown in `gcData`. Completing saves a header and lines that move stock from
 * the store's WAREHOUSE facility to its F-WAREHOUSE facility. Query mode loads headers for a date
 * range into `gcHeaderData` and shows the focused header's lines in the same `gcData`, so every
 * mode switch discards the list. An unsaved draft survives closing through the MDBS file, which is
 * written on exit and read back, then deleted, on load.
 */
using DevExpress.XtraGrid.Views.Base;
using PosCommons.Model;
using PosCommons.Model.DistributeModel;
using PosCommons.Model.ProductStore;
using PosCommons.Model.UserModel;
using PosCommons.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalveRia
{
    /// <summary>
    ///试尝操作界面 创建报损单
    /// </summary>
    public partial class ProductZalveRia : Form
    {
        #region 变量
        //单据明细
        private List<DeliveryItemDtlModel> items = null;
        //查询到的单据
        private List<DeliveryHeaderDtlModel> listH = null;
        //明细：当前页、每页行数、总页数
        private int currentP = 1;
        /// <summary>
        /// Rows that fit on one page of the detail grid, set in the Resize handler from the grid
        /// height. It is kept at least 1 because it is used as a divisor and modulus in paging.
        /// </summary>
        private int pageS = 1;
        /// <summary>
        /// Page count of the focused document's lines, computed as a rounded-up division in
        /// gvHeaderData_FocusedRowChanged and reset to 0 by data().
        /// </summary>
        private int pageT = 0;
        //单据：当前页、每页行数、总页数
        private int currentPP = 1;
        /// <summary>
        /// Rows per page of the header grid, sized and clamped to at least 1 like pageS.
        /// </summary>
        private int pageSP = 1;
        /// <summary>
        /// Page count of the queried headers, computed in data() by the same rounded-up division.
        /// </summary>
        private int pageTP = 0;
        //称重重量
        private decimal weight = 0;
        //称重弹窗
        private GetWeightWin form = null;
        //品类与品类当前页
        private List<ProductCategoryModel> listC = null;
        /// <summary>
        /// Zero-based category page; the first category button shows listC[pageC * catalogSize].
        /// </summary>
        private int pageC = 0;
        //商品与商品当前页
        private List<PosCommons.Model.DistributeModel.ProductModel> listProduct = null;
        /// <summary>
        /// Zero-based product page, reset to 0 whenever a category is clicked.
        /// </summary>
        private int pageProduct = 0;
        //每页品类按钮数、商品按钮数
        private const int catalogSize = 6;
        /// <summary>
        /// Must match the buttons btnProduct_1 to btnProduct_23 that showProduct looks up by name;
        /// each index needs an existing button or the lookup yields null and the cast button is
        /// dereferenced.
        /// </summary>
        private const int productSize = 23;
        #endregion

        public ProductZalveRia()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // 上方数据 上移
        private void btnDataUP_Click(object sender, EventArgs e)
        {
            // Moves focus up by one page in whichever grid currently has keyboard focus, chosen by
            // control name, so it does nothing while neither grid is active.
            System.Windows.Forms.Control ctrl = this.ActiveControl;
            if (ctrl != null && ctrl.Name == "gcHeaderData")
            {
                //当是最后一页且数据不足一页时 
                if (currentPP * pageSP - pageSP > 0)
                {
                    // Using the current page, focus jumps to the first row of that page or, when
                    // already on it, of the previous page. For example, with pageSP = 5 and focus
                    // on row 12, currentPP is 3 and the target is (3-0-1)*5 = 10. From row 10 (10
                    // % 5 == 0) the target is (3-1-1)*5 = 5.
                    int lastFlag = 0;//标记最后一行
                    if (this.gvHeaderData.FocusedRowHandle % pageSP == 0)
                    {
                        lastFlag = 1;
                    }
                    this.gvHeaderData.FocusedRowHandle = (currentPP - lastFlag - 1) * pageSP;
                }
                else
                {
                    // On the first page the focus goes to row 0.
                    this.gvHeaderData.FocusedRowHandle = 0;
                }
                // Putting the focused row at the top scrolls the grid so the new page starts at
                // the top. Moving focus makes the focus-changed handler recompute currentPP.
                this.gvHeaderData.TopRowIndex = this.gvHeaderData.FocusedRowHandle;
            }
            if (ctrl != null && ctrl.Name == "gcData")
            {
                //当是最后一页且数据不足一页时 
                if (currentP * pageS - pageS > 0)
                {
                    // Same paging as the header branch, using the detail grid's currentP and
                    // pageS.
                    int lastFlag = 0;//标记最后一行
                    if (this.gvData.FocusedRowHandle % pageS == 0)
                    {
                        lastFlag = 1;
                    }
                    this.gvData.FocusedRowHandle = (currentP - lastFlag - 1) * pageS;
                }
                else
                {
                    this.gvData.FocusedRowHandle = 0;
                }
                this.gvData.TopRowIndex = this.gvData.FocusedRowHandle;
            }

        }

        // 上方数据 下移
        private void btnDataDown_Click(object sender, EventArgs e)
        {
            // Moves focus to the first row of the next page of the active grid, or to the last row
            // when no next page exists.
            System.Windows.Forms.Control ctrl = this.ActiveControl;

            if (ctrl != null && ctrl.Name == "gcHeaderData")
            {
                if ((currentPP - 1) * pageSP + pageSP < this.gvHeaderData.RowCount)
                {
                    // For example, with pageSP = 5 and currentPP = 2, focus goes to row 10 if
                    // there are more than 10 rows.
                    this.gvHeaderData.FocusedRowHandle = (currentPP - 1) * pageSP + pageSP;
                }
                else
                {
                    this.gvHeaderData.FocusedRowHandle = this.gvHeaderData.RowCount - 1;
                }
                this.gvHeaderData.TopRowIndex = this.gvHeaderData.FocusedRowHandle;
            }
            if (ctrl != null && ctrl.Name == "gcData")
            {
                if ((currentP - 1) * pageS + pageS < this.gvData.RowCount)
                {
                    // Same calculation for the detail grid: the first row of page currentP + 1.
                    this.gvData.FocusedRowHandle = (currentP - 1) * pageS + pageS;
                }
                else
                {
                    this.gvData.FocusedRowHandle = this.gvData.RowCount - 1;
                }
                this.gvData.TopRowIndex = this.gvData.FocusedRowHandle;
            }

        }

        #region 获取重量
        /// <summary>
        /// 获取重量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getWeight_Click(object sender, EventArgs e)
        {

            // Runs when the weighing dialog's confirm button is clicked; btnOK_Click subscribes it
            // and assigns the dialog to `form` beforehand. The underload and overload texts in
            // label4 mean there is no usable reading, so the click is ignored.
            if (form.label4.Text == "欠载" || form.label4.Text == "过载")
            {
                return;
            }

            // A weight is accepted only when the displayed value is above zero and the stability
            // indicator is red, which the warning text treats as the stable state.
            if (Convert.ToDecimal(form.label4.Text) > 0 && form.stableStatus.bColor == System.Drawing.Color.Red)
            {
                // The parsed value goes into the `weight` field, which btnOK_Click reads after
                // ShowDialog returns OK.
                if (!Decimal.TryParse(form.label4.Text, out weight))
                {
                    MessageUtil.ShowMessageBox("获取净重失败.", "提示信息", MsgBoxType.MBT_WARNING, 0);
                    return;
                }
                // The dialog's timer is stopped before closing. Setting DialogResult closes the
                // modal dialog and makes ShowDialog return OK.
                form.timer1.Stop();
                form.timer1.Enabled = false;
                form.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MessageUtil.ShowMessageBox("商品数量必须大于零且必须处于稳定状态", "提示信息", MsgBoxType.MBT_WARNING, 0);
            }
        }
        #endregion

        #region 切换界面

        private void btnQuickInput_Click(object sender, EventArgs e)
        {
            // Toggles between the code-entry panel and the category panel.
            if (panel_input.Visible)
            {
                panel_input.Visible = false;
                panel_product_catalog.Visible = true;
                panel_query.Visible = false;
            }
            else
            {
                // Leaving query mode first drops the saved document's lines shown in the grid, so
                // they are not mistaken for a new draft.
                if (panel_query.Visible)
                {
                    panel_query.Visible = false;
                    gcData.DataSource = null;
                    this.items = null;
                }
                panel_input.Visible = true;
                panel_product_catalog.Visible = false;
                // The keypad buttons type through SendKeys into the focused control, so the code
                // box is given focus here.
                txtProductId.Focus();
            }
        }
        #endregion

        #region 商品编码-工具-清除

        private void btnBackSpace_Click(object sender, EventArgs e)
        {
            // SendKeys acts on whatever control has focus, which is normally txtProductId after
            // the panel switch.
            SendKeys.Send("{BACKSPACE}");
        }
        #endregion
        #region 工具-清除
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtProductId.Text = "";
        }
        #endregion
        #region 数字
        private void number_Click(object sender, EventArgs e)
        {
            SoundButton sb = sender as SoundButton;
            // The button's caption is sent as keystrokes to the focused control.
            SendKeys.Send(sb.Text);
        }
        #endregion
        #region 确认
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace code does nothing. Failed lookups return early and keep
                // the typed text so it can be corrected.
                if (!string.IsNullOrEmpty(txtProductId.Text.Trim()))
                {
                    List<PosCommons.Model.DistributeModel.ProductModel> listP = null;
                    // The lookup fills listP by reference; a flag of "S" means success, and only
                    // the first match is used.
                    ReturnBaseModel rbm = BLL.DbBLL.ProductDataByProductId(txtProductId.Text.Trim(), ref listP);
                    if (!rbm.flag.Equals("S"))
                    {
                        MessageUtil.ShowMessageBox(rbm.msg, "提示信息", MsgBoxType.MBT_ERROR);
                        return;
                    }
                    if (listP == null || listP.Count == 0)
                    {
                        MessageUtil.ShowMessageBox("没有查询到此商品数据.", "提示信息", MsgBoxType.MBT_ERROR);
                        return;
                    }
                    //如果基本单位是千克的话则弹出称重框 ，
                    if (!string.IsNullOrEmpty(listP[0].PRIMARY_UNIT) && listP[0].PRIMARY_UNIT.Equals("WT_kg"))
                    {
                        //在弹出称重弹窗之前，先关闭后台的称重软件，否则称重弹窗出来的时候和软件本身会抢占资源
                        PosCommons.UI.GetWeightWin.getInstance().timer1.Enabled = false;
                        //打开称重弹出框
                        form = new GetWeightWin();
                        // A new dialog is created for each weighing. getWeight_Click reads this
                        // `form` field, so it must be set before ShowDialog. The shared dialog
                        // instance's timer is disabled just above.
                        form.isPeel = false;
                        form.timer1.Enabled = true;
                        form.label2.Text = listP[0].PRODUCT_NAME;
                        // The price label shows "0.00" when the product has no sale price.
                        form.label8.Text = !listP[0].SALE_PRICE.HasValue ? "0.00" : listP[0].SALE_PRICE.ToString();
                        form.confirmBtn.Click += getWeight_Click;
                        // Only an OK result adds a line; cancelling leaves the list unchanged.
                        if (System.Windows.Forms.DialogResult.OK == form.ShowDialog())
                        {
                            if (items == null)
                            {
                                items = new List<DeliveryItemDtlModel>();
                            }
                            // Each confirmation appends a new line, so picking the same product
                            // twice gives two lines rather than a merged quantity.
                            DeliveryItemDtlModel item = new DeliveryItemDtlModel();
                            item.PRODUCT_ID = listP[0].PRODUCT_ID;
                            item.PRODUCT_NAME = listP[0].PRODUCT_NAME;
                            item.QUANTITY = weight;
                            item.PRICE = listP[0].SALE_PRICE;
                            item.PRIMARY_UNIT = listP[0].PRIMARY_UNIT;
                            item.CATEGORY_NAME = listP[0].CATEGORY_NAME;
                            item.UNIT_DESC = listP[0].UNIT_MEMO;
                            // Every line on this screen gets the tasting-sample loss type, and
                            // Complete passes it through to the saved lines.
                            item.FAULT_TYPE_ID = "10007";//设置报损类型为试尝品
                            item.FAULT_TYPE_MEMO = "试尝品";
                            items.Add(item);
                            // DataSource is reassigned because the list may have just been
                            // created. RefreshDataSource redraws it because a plain List raises no
                            // change events.
                            gcData.DataSource = items;
                            gcData.RefreshDataSource();
                            // Focusing the new last row updates the product info boxes and paging
                            // through gvData_FocusedRowChanged.
                            this.gvData.FocusedRowHandle = items.Count - 1;
                            // The weight is reset so a later weighing cannot reuse this value.
                            weight = 0;
                        }
                    }
                    else  //当为个、箱、筐等计数单位时执行 
                    {
                        // Products in count units (pieces, boxes and so on) get their quantity
                        // from a count dialog instead of the scale.
                        ConfirmNum cn = new ConfirmNum(listP[0].PRODUCT_ID, listP[0].PRODUCT_NAME, true);
                        if (System.Windows.Forms.DialogResult.OK == cn.ShowDialog())
                        {
                            if (items == null)
                            {
                                items = new List<DeliveryItemDtlModel>();
                            }
                            DeliveryItemDtlModel item = new DeliveryItemDtlModel();
                            item.PRODUCT_ID = listP[0].PRODUCT_ID;
                            item.PRODUCT_NAME = listP[0].PRODUCT_NAME;
                            // The quantity is the count entered in the dialog.
                            item.QUANTITY = cn.num;
                            item.PRICE = listP[0].SALE_PRICE;
                            item.PRIMARY_UNIT = listP[0].PRIMARY_UNIT;
                            item.CATEGORY_NAME = listP[0].CATEGORY_NAME;
                            item.UNIT_DESC = listP[0].UNIT_MEMO;
                            item.FAULT_TYPE_ID = "10007";//设置报损类型为试尝品
                            item.FAULT_TYPE_MEMO = "试尝品";
                            items.Add(item);
                            gcData.DataSource = items;
                            gcData.RefreshDataSource();
                            this.gvData.FocusedRowHandle = items.Count - 1;
                        }
                    }
                    // The input is cleared after both the weighing and count paths, even when the
                    // dialog was cancelled.
                    txtProductId.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息", MsgBoxType.MBT_ERROR);
            }
        }
        #endregion

        #region 完成
        private void btnComplete_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving applies only to a draft in entry mode with at least one line; in query
                // mode the grid holds an already saved document.
                if (panel_query.Visible)
                {
                    return;
                }
                if (gvData.RowCount <= 0)
                {
                    return;
                }
                List<FacilityModel> list = null;
                // The store's facilities are loaded first; a failed or empty result aborts before
                // anything is written.
                ReturnBaseModel rbm = BLL.DbBLL.FacilityData(UserLoginModel.PRODUCT_STORE_ID, ref list);
                if (rbm.flag != "S")
                {
                    MessageUtil.ShowMessageBox(rbm.msg, "提示信息", MsgBoxType.MBT_ERROR);
                    return;
                }
                if (list == null || list.Count == 0)
                {
                    MessageUtil.ShowMessageBox("没有获取到仓库数据.", "提示信息", MsgBoxType.MBT_ERROR);
                    return;
                }
                //正品仓
                FacilityModel zpFacility = list.FirstOrDefault(p => !string.IsNullOrEmpty(p.facilityTypeId) && p.facilityTypeId.Equals("WAREHOUSE"));
                // The first facility typed WAREHOUSE is the source of every line.
                if (zpFacility == null)
                {
                    MessageUtil.ShowMessageBox("没有获取到正品仓.", "提示信息", MsgBoxType.MBT_ERROR);
                    return;
                }
                //报损仓
                FacilityModel fzpFacility = list.FirstOrDefault(p => !string.IsNullOrEmpty(p.facilityTypeId) && p.facilityTypeId.Equals("F-WAREHOUSE"));
                // The first facility typed F-WAREHOUSE is the destination of every line.
                if (fzpFacility == null)
                {
                    MessageUtil.ShowMessageBox("没有获取到报损仓.", "提示信息", MsgBoxType.MBT_ERROR);
                    return;
                }
                
                // The creation time is cut to whole seconds by formatting and reparsing, and the
                // same stamp is copied to every line. AMOUNT sums quantity × price over lines with
                // positive quantity, with a missing price counting as 0. For example, lines of 1.5
                // × 10 and 2 × null give 15.
                DeliveryHeaderModel header = new DeliveryHeaderModel();
                //单据编号
                header.DOC_ID = PosCommons.UUID.SetUpUUID.getStoreLossUUID();
                //店铺ID
                header.PRODUCT_STORE_ID = UserLoginModel.PRODUCT_STORE_ID;
                //收获仓库ID 当作商品中心
                header.PRODUCT_STORE_ID_TO = PosCommons.Model.UserModel.UserLoginModel.PRODUCT_STORE_ID;
                //设备ID
                header.SCALE_ID = UserLoginModel.SCALE_ID;
                //用户ID
                header.USER_ID = UserLoginModel.PARTY_ID;
                //单据状态
                header.DOC_STATUS = Convert.ToInt32(PosCommons.CommonMethod.DocStatus.确认).ToString();
                //业务状态
                header.STATUS = Convert.ToInt32(PosCommons.CommonMethod.BusinessStatus.新建).ToString();
                //是否同步
                header.IS_SYNC = "0";
                //创建日期
                header.CREATED_STAMP = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                //修改日期
                header.UPDATED_STAMP = header.CREATED_STAMP;
                //总价
                header.AMOUNT = items.Where(p => p.QUANTITY.GetValueOrDefault() > 0).Sum(p => p.QUANTITY.GetValueOrDefault() * p.PRICE.GetValueOrDefault());

                // Sets the movement type code passed to InsertDelivery with the header.
                header.MOVEMENT_TYPE_ID = "BZ";
                //LAST_INVENTORY_STAMP-过账日期
                DateTime LAST_INVENTORY_STAMP = default(DateTime);
                // The posting date is the store's last inventory stamp; if it cannot be read, the
                // save stops.
                ReturnBaseModel rbm1 = PosCommons.Database.BLL.DbBLL.getPostingData(UserLoginModel.PRODUCT_STORE_ID, ref LAST_INVENTORY_STAMP);
                if (!rbm1.flag.Equals("S"))
                {
                    MessageUtil.ShowMessageBox(rbm1.msg, "提示信息", MsgBoxType.MBT_ERROR);
                    return;
                }
                header.POSTING_DATE = LAST_INVENTORY_STAMP;

                // This order type is the same filter data() uses, so saved documents appear in
                // query mode.
                header.ORDER_TYPE = "STORETASTE";
                // Lines are renumbered 1 to n on every save, so deletions leave no gaps, and each
                // line is tied to the new document id.
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].LINE_NO = i + 1;
                    items[i].DOC_ID = header.DOC_ID;
                }
                // Each draft line is mapped to a storage line with the shared facilities and
                // timestamps. Fields never set on this screen, such as batch or box, are copied as
                // they are.
                List<DeliveryItemModel> deliveryItems = items.Select(p => new DeliveryItemModel
                {
                    DOC_ID = p.DOC_ID,
                    //关联单号ID
                    BASE_ENTRY = header.BASE_ENTRY,
                    //关联单号行号
                    BASE_LINE_NO = p.BASE_LINE_NO,
                    //行号
                    LINE_NO = p.LINE_NO,
                    MEMO = p.MEMO,
                    //数量
                    QUANTITY = p.QUANTITY,
                    //商品
                    PRODUCT_ID = p.PRODUCT_ID,
                    //仓库ID-从哪个仓库发出去 
                    FACILITY_ID = zpFacility.facilityId,//正品仓
                    //仓库ID-接收单位仓库
                    FACILITY_ID_TO = fzpFacility.facilityId,//报损仓
                    //价格
                    PRICE = p.PRICE,
                    //小单位数量
                    MINOR_QUANTITY = p.MINOR_QUANTITY,
                    //批次
                    BATCH_ID = p.BATCH_ID,

                    //退货数量
                    RETURN_QUANTITY = p.RETURN_QUANTITY,
                    //退货状态ID
                    RETURN_STATUS_ID = p.RETURN_STATUS_ID,
                    //创建日期
                    CREATED_STAMP =header.CREATED_STAMP,
                    //修改日期
                    UPDATED_STAMP = header.UPDATED_STAMP,
                    //箱号
                    BOX_ID = p.BOX_ID,
                    //是否同步
                    IS_SYNC = "0",

                    //基本单位
                    PRIMARY_UNIT = p.PRIMARY_UNIT,
                    //区分单位
                    MINOR_UNIT = p.MINOR_UNIT,
                    //重量
                    WEIGHT = p.WEIGHT,
                    //报损类型
                    FAULT_TYPE_ID = p.FAULT_TYPE_ID
                }).ToList();
                // The header and all lines are passed together in one insert call.
                ReturnBaseModel rbm2 = BLL.DbBLL.InsertDelivery(header, deliveryItems);
                if (rbm2 != null && rbm2.flag.Equals("S"))
                {
                    //进行后续操作
                    if (items != null)
                    {
                        // The draft is cleared only on success; on failure the lines stay so the
                        // user can retry.
                        items.Clear();
                    }
                    gcData.DataSource = null;
                    MessageUtil.ShowMessageBox("添加成功.", "提示信息");
                }
                else
                {
                    MessageUtil.ShowMessageBox(rbm2.msg, "提示信息", MsgBoxType.MBT_ERROR);
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息", MsgBoxType.MBT_ERROR);
            }
        }

        #endregion

        private void btnDataSave_Click(object sender, EventArgs e)
        {
        }

        #region 读取文件
        void readFile()
        {
            try
            {
                // This is the same path that btnBackHome_Click writes the draft to.
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "MDBS";
                if (System.IO.File.Exists(filePath))
                {
                    DeliveryMDBSModel mod = null;
                    // The draft file is deserialized into mod; isRead reports whether reading
                    // worked.
                    bool isRead = PosCommons.CommonMethod.DevMethod.ReadFile<DeliveryMDBSModel>(filePath, ref mod);
                    if (mod != null)
                    {
                        // The restored lines replace the current list. If nothing was
                        // deserialized, items keeps its previous value.
                        items = mod.items;
                        if (items != null && items.Count > 0)
                        {
                            gcData.DataSource = items;
                            this.gvData.FocusedRowHandle = items.Count - 1;
                        }
                    }
                    //删除文件
                    if (isRead)
                    {
                        // The file is deleted only after a successful read, so an unreadable file
                        // stays for the next load.
                        deleteFile();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown to the caller; the Load handler catches it and shows
                // the message.
                throw ex;
            }
        }

        //删除文件
        void deleteFile()
        {
            try
            {
                // The file is removed only if it exists; errors are shown rather than thrown.
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "MDBS";
                if (System.IO.File.Exists(filePath))
                {
                    PosCommons.CommonMethod.DevMethod.DeleteFile(filePath);
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息", MsgBoxType.MBT_ERROR);
            }
        }
        #endregion

        #region 查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Only works when not already in query mode. With unsaved lines the user must
                // confirm, and cancelling keeps the draft.
                if (!panel_query.Visible)
                {
                    if (gvData.RowCount > 0)
                    {
                        DialogResult dr = MessageDialog.showDialog("提示", MessageDialog.MessageDialogStyle.Question, "存在未保存的数据,确定要查询单据吗？");
                        if (dr == DialogResult.Cancel)
                        {
                            return;
                        }
                        // Confirming discards the draft without writing it to the MDBS file.
                        panel_query.Visible = true;
                        gcData.DataSource = null;
                        this.items = null;
                        panel_input.Visible = false;
                        panel_product_catalog.Visible = false;
                        // Loads headers for the current date range into the header grid.
                        data();
                    }
                    else
                    {
                        panel_query.Visible = true;
                        gcData.DataSource = null;
                        this.items = null;
                        panel_input.Visible = false;
                        panel_product_catalog.Visible = false;
                        data();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息", MsgBoxType.MBT_ERROR);
            }
        }
        #endregion

        #region 点单
        private void btn_order_Click(object sender, EventArgs e)
        {
            // Returns from query mode to the category panel. The shown document lines are dropped
            // so they cannot be edited or saved as a new document.
            if (panel_query.Visible)
            {
                panel_product_catalog.Visible = true;
                panel_input.Visible = false;
                panel_query.Visible = false;
                gcData.DataSource = null;
                this.items = null;
            }
        }
        #endregion

        #region 单据
        void gvHeaderData_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Loads the focused header's lines into the detail grid. This reuses `items`, so in
            // query mode it holds saved lines; the save and delete handlers check panel_query for
            // that reason.
            if (gvHeaderData.RowCount > 0)
            {
                DeliveryHeaderDtlModel mod = (DeliveryHeaderDtlModel)this.gvHeaderData.GetFocusedRow();
                if (mod != null)
                {
                    this.gcData.DataSource = null;
                    this.items = null;
                    currentP = 1;
                    pageT = 0;
                    // The lines are fetched by document id and fill `items` by reference.
                    ReturnBaseModel rbm = BLL.DbBLL.DeliveryItemDataByDocId(mod.DOC_ID, ref items);
                    if (rbm.flag == "S")
                    {
                        gcData.DataSource = items;
                        if (items.Count > 0)
                        {
                            // Rounded-up page count: 11 lines with pageS = 5 give 11/5 = 2, plus 1
                            // for the remainder, so 3.
                            pageT = items.Count / pageS;
                            if (items.Count % pageS > 0)
                            {
                                pageT = pageT + 1;
                            }
                        }
                    }
                    else
                    {
                        MessageUtil.ShowMessageBox(rbm.msg, "提示信息", MsgBoxType.MBT_ERROR);
                        // On a load error the paging and button updates below are skipped.
                        return;
                    }
                }

                //改变分页
                int fRowHandle = 0;
                // An empty header grid is treated as focus on row 0.
                if (gvHeaderData.RowCount == 0)
                {
                    fRowHandle = 0;
                }
                else
                {
                    fRowHandle = e.FocusedRowHandle;
                }
                // The page is the rounded-up value of (row + 1) / pageSP. For example, row 7 with
                // pageSP = 5 gives 8/5 = 1, plus 1 for the remainder, so page 2.
                this.currentPP = (fRowHandle + 1) / pageSP;
                if ((fRowHandle + 1) % pageSP > 0)
                {
                    currentPP = currentPP + 1;
                }
                // A handle of -1 gives 0/pageSP with no remainder, so the page is forced to 1.
                if (currentPP == 0)
                {
                    currentPP = 1;
                }
                // The up and down buttons are shared by both grids, so whichever grid last changed
                // focus sets their state. Up is disabled on row 0.
                if (fRowHandle == 0)
                {
                    this.btnDataUP.Enabled = false;
                }
                else
                {
                    this.btnDataUP.Enabled = true;
                }
                if (fRowHandle == 0 && gvHeaderData.RowCount == 0)
                {
                    this.btnDataDown.Enabled = false;
                }
                else
                {

                    // Down is disabled on the last header row.
                    if (e.FocusedRowHandle == gvHeaderData.RowCount - 1)
                    {
                        this.btnDataDown.Enabled = false;
                    }
                    else
                    {
                        this.btnDataDown.Enabled = true;
                    }
                }
            }
        }
        #endregion

        #region 日期改变事件
        private void date_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Date changes reload headers only while the query panel is visible.
                if (panel_query.Visible)
                {
                    data();
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息", MsgBoxType.MBT_ERROR);
            }
        }
        #endregion

        #region 获取单据
        void data()
        {
            // The start and end dates are validated first; on failure the current grids are left
            // as they are.
            string msg = null;
            //校验开始日期与结束日期
            if (!PosCommons.CommonMethod.DevMethod.ValidateDate(Convert.ToDateTime(deStartDate.EditValue), Convert.ToDateTime(deEndDate.EditValue), ref msg))
            {
                MessageUtil.ShowMessageBox(msg, "提示信息", MsgBoxType.MBT_ERROR);
                return;
            }

            // Both grids and all paging state are reset before the new query.
            listH = null;
            gcHeaderData.DataSource = null;
            gcData.DataSource = null;
            pageTP = 0;
            currentPP = 1;
            currentP = 1;
            pageT = 0;
            string start = Convert.ToDateTime(deStartDate.EditValue).ToString("yyyy-MM-dd HH:mm:ss");
            // One day is added to the end date so the whole end day is covered. For example, equal
            // start and end dates query from that midnight to the next.
            string end = Convert.ToDateTime(deEndDate.EditValue).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            // Only tasting-sample documents (STORETASTE) of the logged-in store are fetched into
            // listH.
            ReturnBaseModel rbm1 = BLL.DbBLL.DeliveryHeaderData(start, end, "STORETASTE", UserLoginModel.PRODUCT_STORE_ID, ref listH);
            if (rbm1.flag == "S")
            {
                gcHeaderData.DataSource = listH;
                if (listH != null && listH.Count > 0)
                {
                    // Rounded-up header page count, as for the detail lines.
                    pageTP = listH.Count / pageSP;
                    if (listH.Count % pageSP > 0)
                    {
                        pageTP = pageTP + 1;
                    }
                }
            }
            else
            {
                MessageUtil.ShowMessageBox(rbm1.msg, "提示信息", MsgBoxType.MBT_ERROR);
            }
        }
        #endregion

        #region 加载
        /// <summary>
        /// The order of steps matters. Default dates are set while the query panel is hidden, so
        /// date_EditValueChanged does not query. Page sizes are computed before any paging.
        /// Categories load before the buttons are filled, and any saved draft is restored last.
        /// </summary>
        private void ProductZalveRia_Load(object sender, EventArgs e)
        {
            try
            {
                //查询日期默认当天
                deStartDate.EditValue = DateTime.Now.Date;
                // The end date also defaults to today, so the first query covers a single day.
                deEndDate.EditValue = DateTime.Now.Date;
                // Fills the sync-status combo used by the grid before any data is shown.
                syncStatus();
                // Calls the resize handler directly so pageS and pageSP are set before any paging.
                ProductZalveRia_Resize(sender, e);
                //第一页品类
                pageC = 0;
                // On failure the message is shown but loading continues; showCatalog blanks any
                // buttons that have no category.
                ReturnBaseModel rbm = BLL.DbBLL.ProductCategoryData(ref listC);
                if (!rbm.flag.Equals("S"))
                {
                    MessageUtil.ShowMessageBox(rbm.msg, "提示信息", MsgBoxType.MBT_ERROR);
                }
                showCatalog();
                //读取未保存的单据
                readFile();
                // The category panel is shown last, so the screen always opens in entry mode.
                panel_product_catalog.Visible = true;
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息", MsgBoxType.MBT_ERROR);
            }
        }
        #endregion

        #region 改变大小
        /// <summary>
        /// Rows per page come from the grid height minus the column header and footer rows. For
        /// example, (300 - 30 - 30) / 30 = 8 rows.
        /// </summary>
        private void ProductZalveRia_Resize(object sender, EventArgs e)
        {
            //每页行数 = (表格高度 - 列头 - 合计行) / 行高
            pageS = (gcData.Height - gvData.ColumnPanelRowHeight - gvData.RowHeight) / gvData.RowHeight;
            pageSP = (gcHeaderData.Height - gvHeaderData.ColumnPanelRowHeight - gvHeaderData.RowHeight) / gvHeaderData.RowHeight;
            // A grid too small for one row would give 0 or less, which would break the divisions
            // in the paging code, so both sizes are kept at least 1.
            if (pageS < 1)
            {
                pageS = 1;
            }
            if (pageSP < 1)
            {
                pageSP = 1;
            }
        }
        #endregion

        #region 返回控制台
        /// <summary>
        /// Only a draft in entry mode is saved; in query mode `items` holds a saved document's
        /// lines.
        /// </summary>
        private void btnBackHome_Click(object sender, EventArgs e)
        {
            //保存未完成的单据
            if (!panel_query.Visible && items != null && items.Count > 0)
            {
                // The draft is serialized to the MDBS file, which readFile restores and deletes on
                // the next load.
                PosCommons.CommonMethod.DevMethod.WriteFile(AppDomain.CurrentDomain.BaseDirectory + "MDBS", new DeliveryMDBSModel { items = items });
            }
            this.Close();
        }
        #endregion

        #region 品类
        //显示当前页的品类
        void showCatalog()
        {
            // Buttons btnCatalog_1 to btnCatalog_6 are looked up by name. With pageC = 1, button 1
            // shows category index 6. Buttons past the end of the list get blank text and a null
            // Tag.
            for (int i = 0; i < catalogSize; i++)
            {
                SoundButton sb = (SoundButton)panel_catalog.Controls["btnCatalog_" + (i + 1)];
                int index = pageC * catalogSize + i;
                bool has = listC != null && index < listC.Count;
                sb.Text = has ? listC[index].CATEGORY_NAME : "";
                sb.Tag = has ? listC[index].PRODUCT_CATEGORY_ID : null;
            }
        }

        private void btnCategory_Click(object sender, EventArgs e)
        {
            try
            {
                SoundButton sb = sender as SoundButton;
                // The Tag holds the category id; blank buttons have a null Tag and are ignored.
                if (sb == null || sb.Tag == null)
                {
                    return;
                }
                //第一页商品
                listProduct = null;
                // The product list is cleared first, so if the call leaves it null, showProduct
                // blanks every product button.
                pageProduct = 0;
                ReturnBaseModel rbm = BLL.DbBLL.ProductData(sb.Tag.ToString(), ref listProduct);
                if (!rbm.flag.Equals("S"))
                {
                    MessageUtil.ShowMessageBox(rbm.msg, "提示信息", MsgBoxType.MBT_ERROR);
                }
                showProduct();
            }
            catch (Exception ex)
            {
                MessageUtil.ShowMessageBox(ex.Message, "提示信息", MsgBoxType.MBT_ERROR);
            }
        }

        private void btnCatalogUp_Click(object sender, EventArgs e)
        {
            // Stops at the first page.
            if (pageC > 0)
            {
                pageC--;
                showCatalog();
            }
        }

        private void btnCatalogDown_Click(object sender, EventArgs e)
        {
            // Advances only if the next page has at least one category. For example, with 13
            // categories, pageC = 1 moves on because 12 < 13, and that page shows one button.
            if (listC != null && (pageC + 1) * catalogSize < listC.Count)
            {
                pageC++;
                showCatalog();
            }
        }
        #endregion

        #region 商品
        //显示当前页的商品
        void showProduct()
        {
            // Fills btnProduct_1 to btnProduct_23 from the current page in the same way; unused
            // buttons get blank text and a null Tag.
            for (int i = 0; i < productSize; i++)
            {
                SoundButton sb = (SoundButton)panel_product.Controls["btnProduct_" + (i + 1)];
                int index = pageProduct * productSize + i;
                bool has = listProduct != null && index < listProduct.Count;
                sb.Text = has ? listProduct[index].PRODUCT_NAME : "";
                sb.Tag = has ? listProduct[index].PRODUCT_ID : null;
            }
        }

        //点击商品与输入商品编号确认相同
        private void btnProduct_Click(object sender, EventArgs e)
        {
            SoundButton sb = sender as SoundButton;
            if (sb == null || sb.Tag == null)
            {
                return;
            }
            // The product id is placed in the code box and the confirm handler is reused, so
            // clicked products go through the same weighing or count flow as typed codes.
            txtProductId.Text = sb.Tag.ToString();
            btnOK_Click(sender, e);
        }

        private void btnProductUp_Click(object sender, EventArgs e)
        {
            // Stops at the first product page.
            if (pageProduct > 0)
            {
                pageProduct--;
                showProduct();
            }
        }

        private void btnProductDown_Click(object sender, EventArgs e)
        {
            // Advances only if the next page holds at least one product.
            if (listProduct != null && (pageProduct + 1) * productSize < listProduct.Count)
            {
                pageProduct++;
                showProduct();
            }
        }
        #endregion

        #region 删除
        //删除选中商品
        private void btnDeleteProduct_Click(object sender, EventArgs e)
        {
            // Saved lines shown in query mode cannot be deleted; only the draft can be edited.
            if (panel_query.Visible || items == null || gvData.RowCount <= 0)
            {
                return;
            }
            DeliveryItemDtlModel mod = (DeliveryItemDtlModel)this.gvData.GetFocusedRow();
            if (mod != null)
            {
                // The focused line object is removed by reference, and the grid is redrawn because
                // the List raises no change events.
                items.Remove(mod);
                gcData.RefreshDataSource();
            }
        }

        //删除全部商品
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (panel_query.Visible || gvData.RowCount <= 0)
            {
                return;
            }
            // Clearing every line needs confirmation.
            DialogResult dr = MessageDialog.showDialog("提示", MessageDialog.MessageDialogStyle.Question, "确定要删除全部商品吗？");
            if (dr != DialogResult.OK)
            {
                return;
            }
            // The list is dropped rather than emptied; the next confirmed product creates a new
            // one.
            this.items = null;
            gcData.DataSource = null;
        }
        #endregion

        #region 明细
        void gvData_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            //商品信息
            DeliveryItemDtlModel mod = (DeliveryItemDtlModel)this.gvData.GetFocusedRow();
            // Unit, category and price of the focused line are shown, blank when no row is
            // focused.
            txtUnit.Text = mod == null ? "" : mod.UNIT_DESC;
            txtCategory.Text = mod == null ? "" : mod.CATEGORY_NAME;
            txtPrice.Text = mod == null || !mod.PRICE.HasValue ? "" : mod.PRICE.Value.ToString("0.00");

            //改变分页
            int fRowHandle = 0;
            // A negative handle, such as no focused row, is treated as row 0.
            if (gvData.RowCount > 0 && e.FocusedRowHandle >= 0)
            {
                fRowHandle = e.FocusedRowHandle;
            }
            // The page is the rounded-up value of (row + 1) / pageS, as for the header grid; a
            // result of 0 becomes 1.
            this.currentP = (fRowHandle + 1) / pageS;
            if ((fRowHandle + 1) % pageS > 0)
            {
                currentP = currentP + 1;
            }
            if (currentP == 0)
            {
                currentP = 1;
            }
            // Up is enabled past the first row and down before the last, based on the detail
            // grid's position.
            this.btnDataUP.Enabled = fRowHandle > 0;
            this.btnDataDown.Enabled = gvData.RowCount > 0 && fRowHandle < gvData.RowCount - 1;
        }
        #endregion

        #region 同步状态
        private void syncStatus()
        {
            // Builds a two-row lookup table, "1" for uploaded and "0" for not uploaded. It matches
            // the IS_SYNC value "0" written on save.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("key", typeof(string));
            dt.Columns.Add("desc", typeof(string));
            System.Data.DataRow row = dt.NewRow();
            row["key"] = "1";
            row["desc"] = "已上传";
            dt.Rows.Add(row);
            System.Data.DataRow row1 = dt.NewRow();
            row1["key"] = "0";
            row1["desc"] = "未上传";
            dt.Rows.Add(row1);
            // Binds the table to the sync-status combo, with "key" as the value and "desc" as the
            // displayed text.
            PosCommons.CommonMethod.DevMethod.initCmb(ItemImageComboBox_SyncStatus, dt, "key", "desc", true);
        }
        #endregion
    }
}
