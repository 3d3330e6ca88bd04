#region

using System;
using System.Windows.Forms;

#endregion

namespace ZalveRia
{

    public partial class ProductZalveRia : Form
    {
        private void InitializeComponent() {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnBackHome = new PosCommons.UI.SoundButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPackingNum = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtPackingUnit = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCategory = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSpecifications = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.Label();
            this.label_payable = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.time1 = new PosCommons.UI.TimeLable();
            this.gcData = new DevExpress.XtraGrid.GridControl();
            this.gvData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_productId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_productName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_faultType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDataUP = new PosCommons.UI.SoundButton();
            this.btnDataDown = new PosCommons.UI.SoundButton();
            this.btnDeleteAll = new PosCommons.UI.SoundButton();
            this.btnDeleteProduct = new PosCommons.UI.SoundButton();
            this.btn_order = new PosCommons.UI.SoundButton();
            this.btnQuery = new PosCommons.UI.SoundButton();
            this.btnEmpty_1 = new PosCommons.UI.SoundButton();
            this.btnDataSave = new PosCommons.UI.SoundButton();
            this.btnComplete = new PosCommons.UI.SoundButton();
            this.btnQuickInput = new PosCommons.UI.SoundButton();
            this.btnEmpty_2 = new PosCommons.UI.SoundButton();
            this.btnCatalog_1 = new PosCommons.UI.SoundButton();
            this.btnEmpty_3 = new PosCommons.UI.SoundButton();
            this.btnEmpty_4 = new PosCommons.UI.SoundButton();
            this.btnEmpty_5 = new PosCommons.UI.SoundButton();
            this.btnCatalogUp = new PosCommons.UI.SoundButton();
            this.btnCatalogDown = new PosCommons.UI.SoundButton();
            this.panel_catalog = new System.Windows.Forms.Panel();
            this.btnCatalog_6 = new PosCommons.UI.SoundButton();
            this.btnCatalog_5 = new PosCommons.UI.SoundButton();
            this.btnCatalog_4 = new PosCommons.UI.SoundButton();
            this.btnCatalog_3 = new PosCommons.UI.SoundButton();
            this.btnCatalog_2 = new PosCommons.UI.SoundButton();
            this.btnProductDown = new PosCommons.UI.SoundButton();
            this.btnProductUp = new PosCommons.UI.SoundButton();
            this.panel_product = new System.Windows.Forms.Panel();
            this.panel_productUpDown = new System.Windows.Forms.Panel();
            this.btnProduct_18 = new PosCommons.UI.SoundButton();
            this.btnProduct_12 = new PosCommons.UI.SoundButton();
            this.btnProduct_6 = new PosCommons.UI.SoundButton();
            this.btnProduct_23 = new PosCommons.UI.SoundButton();
            this.btnProduct_17 = new PosCommons.UI.SoundButton();
            this.btnProduct_11 = new PosCommons.UI.SoundButton();
            this.btnProduct_5 = new PosCommons.UI.SoundButton();
            this.btnProduct_22 = new PosCommons.UI.SoundButton();
            this.btnProduct_16 = new PosCommons.UI.SoundButton();
            this.btnProduct_10 = new PosCommons.UI.SoundButton();
            this.btnProduct_4 = new PosCommons.UI.SoundButton();
            this.btnProduct_21 = new PosCommons.UI.SoundButton();
            this.btnProduct_15 = new PosCommons.UI.SoundButton();
            this.btnProduct_9 = new PosCommons.UI.SoundButton();
            this.btnProduct_3 = new PosCommons.UI.SoundButton();
            this.btnProduct_20 = new PosCommons.UI.SoundButton();
            this.btnProduct_14 = new PosCommons.UI.SoundButton();
            this.btnProduct_8 = new PosCommons.UI.SoundButton();
            this.btnProduct_2 = new PosCommons.UI.SoundButton();
            this.btnProduct_19 = new PosCommons.UI.SoundButton();
            this.btnProduct_13 = new PosCommons.UI.SoundButton();
            this.btnProduct_7 = new PosCommons.UI.SoundButton();
            this.btnProduct_1 = new PosCommons.UI.SoundButton();
            this.panel_product_catalog = new System.Windows.Forms.Panel();
            this.panel_input = new System.Windows.Forms.Panel();
            this.txtProductId = new System.Windows.Forms.TextBox();
            this.lblProductId = new System.Windows.Forms.Label();
            this.btn_0 = new PosCommons.UI.SoundButton();
            this.btn_1 = new PosCommons.UI.SoundButton();
            this.btn_4 = new PosCommons.UI.SoundButton();
            this.btn_7 = new PosCommons.UI.SoundButton();
            this.btn_00 = new PosCommons.UI.SoundButton();
            this.btn_2 = new PosCommons.UI.SoundButton();
            this.btn_5 = new PosCommons.UI.SoundButton();
            this.btn_8 = new PosCommons.UI.SoundButton();
            this.btn_Empty = new PosCommons.UI.SoundButton();
            this.btn_3 = new PosCommons.UI.SoundButton();
            this.btn_6 = new PosCommons.UI.SoundButton();
            this.btn_9 = new PosCommons.UI.SoundButton();
            this.btnOK = new PosCommons.UI.SoundButton();
            this.btnClear = new PosCommons.UI.SoundButton();
            this.btnBackSpace = new PosCommons.UI.SoundButton();
            this.panel_query = new System.Windows.Forms.Panel();
            this.deEndDate = new DevExpress.XtraEditors.DateEdit();
            this.deStartDate = new DevExpress.XtraEditors.DateEdit();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.gcHeaderData = new DevExpress.XtraGrid.GridControl();
            this.gvHeaderData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ItemImageComboBox_SyncStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            this.panel_catalog.SuspendLayout();
            this.panel_product.SuspendLayout();
            this.panel_productUpDown.SuspendLayout();
            this.panel_product_catalog.SuspendLayout();
            this.panel_input.SuspendLayout();
            this.panel_query.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHeaderData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHeaderData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemImageComboBox_SyncStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBackHome
            // 
            this.btnBackHome.AllowFocus = false;
            this.btnBackHome.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnBackHome.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnBackHome.Appearance.Options.UseBackColor = true;
            this.btnBackHome.Appearance.Options.UseBorderColor = true;
            this.btnBackHome.Appearance.Options.UseFont = true;
            this.btnBackHome.Appearance.Options.UseForeColor = true;
            this.btnBackHome.Appearance.Font = new System.Drawing.Font("微软雅黑", 18.0F, System.Drawing.FontStyle.Bold);
            this.btnBackHome.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnBackHome.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnBackHome.Image = global::ZalveRia.Properties.Resources.返回图标;
            this.btnBackHome.Location = new System.Drawing.Point(600, 0);
            this.btnBackHome.Margin = new Padding(0);
            this.btnBackHome.Name = "btnBackHome";
            this.btnBackHome.Size = new System.Drawing.Size(200, 45);
            this.btnBackHome.TabIndex = 175;
            this.btnBackHome.TabStop = false;
            this.btnBackHome.Text = "返回控制台";
            this.btnBackHome.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.btnBackHome.Click += new System.EventHandler(this.btnBackHome_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 35);
            this.lblTitle.TabIndex = 172;
            this.lblTitle.Text = "试尝品";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtPackingNum);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txtPackingUnit);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.txtPrice);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.txtCategory);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.txtSpecifications);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.txtUnit);
            this.panel1.Controls.Add(this.label_payable);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(600, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 202);
            this.panel1.TabIndex = 173;
            // 
            // txtPackingNum
            // 
            this.txtPackingNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPackingNum.Location = new System.Drawing.Point(81, 131);
            this.txtPackingNum.Name = "txtPackingNum";
            this.txtPackingNum.Size = new System.Drawing.Size(100, 20);
            this.txtPackingNum.TabIndex = 114;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(78, 142);
            this.label19.Margin = new Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(115, 14);
            this.label19.TabIndex = 113;
            this.label19.Text = "————————";
            // 
            // txtPackingUnit
            // 
            this.txtPackingUnit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPackingUnit.Location = new System.Drawing.Point(81, 106);
            this.txtPackingUnit.Name = "txtPackingUnit";
            this.txtPackingUnit.Size = new System.Drawing.Size(100, 20);
            this.txtPackingUnit.TabIndex = 112;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(78, 119);
            this.label21.Margin = new Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(115, 14);
            this.label21.TabIndex = 111;
            this.label21.Text = "————————";
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrice.Location = new System.Drawing.Point(81, 80);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(100, 20);
            this.txtPrice.TabIndex = 110;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(78, 94);
            this.label14.Margin = new Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(115, 14);
            this.label14.TabIndex = 109;
            this.label14.Text = "————————";
            // 
            // txtCategory
            // 
            this.txtCategory.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCategory.Location = new System.Drawing.Point(81, 54);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new System.Drawing.Size(100, 20);
            this.txtCategory.TabIndex = 108;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(78, 68);
            this.label17.Margin = new Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(115, 14);
            this.label17.TabIndex = 107;
            this.label17.Text = "————————";
            // 
            // txtSpecifications
            // 
            this.txtSpecifications.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSpecifications.Location = new System.Drawing.Point(81, 28);
            this.txtSpecifications.Name = "txtSpecifications";
            this.txtSpecifications.Size = new System.Drawing.Size(100, 20);
            this.txtSpecifications.TabIndex = 106;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(78, 42);
            this.label11.Margin = new Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 14);
            this.label11.TabIndex = 105;
            this.label11.Text = "————————";
            // 
            // txtUnit
            // 
            this.txtUnit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUnit.Location = new System.Drawing.Point(81, 2);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(100, 20);
            this.txtUnit.TabIndex = 104;
            // 
            // label_payable
            // 
            this.label_payable.Location = new System.Drawing.Point(78, 16);
            this.label_payable.Margin = new Padding(0);
            this.label_payable.Name = "label_payable";
            this.label_payable.Size = new System.Drawing.Size(117, 14);
            this.label_payable.TabIndex = 103;
            this.label_payable.Text = "——————————";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(19, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "单位:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label9.Location = new System.Drawing.Point(19, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 17);
            this.label9.TabIndex = 5;
            this.label9.Text = "包装数量:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label8.Location = new System.Drawing.Point(19, 115);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 17);
            this.label8.TabIndex = 4;
            this.label8.Text = "包装单位:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.Location = new System.Drawing.Point(19, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "价格:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.Location = new System.Drawing.Point(19, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "类别:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(19, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "规格:";
            // 
            // time1
            // 
            this.time1.BackColor = System.Drawing.Color.Transparent;
            this.time1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.time1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.time1.Location = new System.Drawing.Point(600, 45);
            this.time1.Margin = new System.Windows.Forms.Padding(0);
            this.time1.Name = "time1";
            this.time1.Size = new System.Drawing.Size(200, 25);
            this.time1.TabIndex = 174;
            // 
            // gcData
            // 
            this.gcData.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcData.Location = new System.Drawing.Point(0, 35);
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(600, 236);
            this.gcData.TabIndex = 176;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gvData.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gvData.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.gvData.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvData.ColumnPanelRowHeight = 30;
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_productId,
            this.gridColumn_productName,
            this.gridColumn_faultType,
            this.gridColumn_num});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsCustomization.AllowSort = false;
            this.gvData.OptionsMenu.EnableFooterMenu = false;
            this.gvData.OptionsView.ShowFooter = true;
            this.gvData.OptionsView.ShowGroupPanel = false;
            this.gvData.RowHeight = 25;
            this.gvData.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvData_FocusedRowChanged);
            // 
            // gridColumn_productId
            // 
            this.gridColumn_productId.Caption = "商品编号";
            this.gridColumn_productId.FieldName = "PRODUCT_ID";
            this.gridColumn_productId.Name = "gridColumn_productId";
            this.gridColumn_productId.OptionsColumn.AllowEdit = false;
            this.gridColumn_productId.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "PRODUCT_ID", "合计：{0}")});
            this.gridColumn_productId.Visible = true;
            this.gridColumn_productId.VisibleIndex = 0;
            this.gridColumn_productId.Width = 110;
            // 
            // gridColumn_productName
            // 
            this.gridColumn_productName.Caption = "商品名称";
            this.gridColumn_productName.FieldName = "PRODUCT_NAME";
            this.gridColumn_productName.Name = "gridColumn_productName";
            this.gridColumn_productName.OptionsColumn.AllowEdit = false;
            this.gridColumn_productName.Visible = true;
            this.gridColumn_productName.VisibleIndex = 1;
            this.gridColumn_productName.Width = 210;
            // 
            // gridColumn_faultType
            // 
            this.gridColumn_faultType.Caption = "原因";
            this.gridColumn_faultType.FieldName = "FAULT_TYPE_MEMO";
            this.gridColumn_faultType.Name = "gridColumn_faultType";
            this.gridColumn_faultType.OptionsColumn.AllowEdit = false;
            this.gridColumn_faultType.Visible = true;
            this.gridColumn_faultType.VisibleIndex = 2;
            this.gridColumn_faultType.Width = 130;
            // 
            // gridColumn_num
            // 
            this.gridColumn_num.Caption = "数量";
            this.gridColumn_num.DisplayFormat.FormatString = "n3";
            this.gridColumn_num.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_num.FieldName = "QUANTITY";
            this.gridColumn_num.Name = "gridColumn_num";
            this.gridColumn_num.OptionsColumn.AllowEdit = false;
            this.gridColumn_num.Visible = true;
            this.gridColumn_num.VisibleIndex = 3;
            this.gridColumn_num.Width = 109;
            // 
            // btnDataUP
            // 
            this.btnDataUP.AllowFocus = false;
            this.btnDataUP.Appearance.BackColor = System.Drawing.Color.Silver;
            this.btnDataUP.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDataUP.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnDataUP.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnDataUP.Appearance.Options.UseBackColor = true;
            this.btnDataUP.Appearance.Options.UseBorderColor = true;
            this.btnDataUP.Appearance.Options.UseFont = true;
            this.btnDataUP.Appearance.Options.UseForeColor = true;
            this.btnDataUP.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDataUP.Location = new System.Drawing.Point(600, 270);
            this.btnDataUP.Margin = new Padding(0);
            this.btnDataUP.Name = "btnDataUP";
            this.btnDataUP.Size = new System.Drawing.Size(100, 55);
            this.btnDataUP.TabIndex = 178;
            this.btnDataUP.TabStop = false;
            this.btnDataUP.Text = "明细上翻";
            this.btnDataUP.Click += new System.EventHandler(this.btnDataUP_Click);
            // 
            // btnDataDown
            // 
            this.btnDataDown.AllowFocus = false;
            this.btnDataDown.Appearance.BackColor = System.Drawing.Color.Silver;
            this.btnDataDown.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDataDown.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnDataDown.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnDataDown.Appearance.Options.UseBackColor = true;
            this.btnDataDown.Appearance.Options.UseBorderColor = true;
            this.btnDataDown.Appearance.Options.UseFont = true;
            this.btnDataDown.Appearance.Options.UseForeColor = true;
            this.btnDataDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDataDown.Location = new System.Drawing.Point(700, 270);
            this.btnDataDown.Margin = new Padding(0);
            this.btnDataDown.Name = "btnDataDown";
            this.btnDataDown.Size = new System.Drawing.Size(100, 55);
            this.btnDataDown.TabIndex = 182;
            this.btnDataDown.TabStop = false;
            this.btnDataDown.Text = "明细下翻";
            this.btnDataDown.Click += new System.EventHandler(this.btnDataDown_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.AllowFocus = false;
            this.btnDeleteAll.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnDeleteAll.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnDeleteAll.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnDeleteAll.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnDeleteAll.Appearance.Options.UseBackColor = true;
            this.btnDeleteAll.Appearance.Options.UseBorderColor = true;
            this.btnDeleteAll.Appearance.Options.UseFont = true;
            this.btnDeleteAll.Appearance.Options.UseForeColor = true;
            this.btnDeleteAll.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDeleteAll.Location = new System.Drawing.Point(700, 325);
            this.btnDeleteAll.Margin = new Padding(0);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(100, 55);
            this.btnDeleteAll.TabIndex = 188;
            this.btnDeleteAll.TabStop = false;
            this.btnDeleteAll.Text = "删除单据";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDeleteProduct
            // 
            this.btnDeleteProduct.AllowFocus = false;
            this.btnDeleteProduct.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnDeleteProduct.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnDeleteProduct.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnDeleteProduct.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnDeleteProduct.Appearance.Options.UseBackColor = true;
            this.btnDeleteProduct.Appearance.Options.UseBorderColor = true;
            this.btnDeleteProduct.Appearance.Options.UseFont = true;
            this.btnDeleteProduct.Appearance.Options.UseForeColor = true;
            this.btnDeleteProduct.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDeleteProduct.Location = new System.Drawing.Point(600, 325);
            this.btnDeleteProduct.Margin = new Padding(0);
            this.btnDeleteProduct.Name = "btnDeleteProduct";
            this.btnDeleteProduct.Size = new System.Drawing.Size(100, 55);
            this.btnDeleteProduct.TabIndex = 187;
            this.btnDeleteProduct.TabStop = false;
            this.btnDeleteProduct.Text = "删除单品";
            this.btnDeleteProduct.Click += new System.EventHandler(this.btnDeleteProduct_Click);
            // 
            // btn_order
            // 
            this.btn_order.AllowFocus = false;
            this.btn_order.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btn_order.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btn_order.Appearance.Options.UseBackColor = true;
            this.btn_order.Appearance.Options.UseBorderColor = true;
            this.btn_order.Appearance.Options.UseFont = true;
            this.btn_order.Appearance.Options.UseForeColor = true;
            this.btn_order.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_order.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_order.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_order.Location = new System.Drawing.Point(700, 380);
            this.btn_order.Margin = new Padding(0);
            this.btn_order.Name = "btn_order";
            this.btn_order.Size = new System.Drawing.Size(100, 55);
            this.btn_order.TabIndex = 190;
            this.btn_order.TabStop = false;
            this.btn_order.Text = "制单";
            this.btn_order.Click += new System.EventHandler(this.btn_order_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.AllowFocus = false;
            this.btnQuery.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnQuery.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnQuery.Appearance.Options.UseBackColor = true;
            this.btnQuery.Appearance.Options.UseBorderColor = true;
            this.btnQuery.Appearance.Options.UseFont = true;
            this.btnQuery.Appearance.Options.UseForeColor = true;
            this.btnQuery.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnQuery.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnQuery.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnQuery.Location = new System.Drawing.Point(600, 380);
            this.btnQuery.Margin = new Padding(0);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 55);
            this.btnQuery.TabIndex = 189;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnEmpty_1
            // 
            this.btnEmpty_1.AllowFocus = false;
            this.btnEmpty_1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnEmpty_1.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnEmpty_1.Appearance.Options.UseBackColor = true;
            this.btnEmpty_1.Appearance.Options.UseBorderColor = true;
            this.btnEmpty_1.Appearance.Options.UseFont = true;
            this.btnEmpty_1.Appearance.Options.UseForeColor = true;
            this.btnEmpty_1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnEmpty_1.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnEmpty_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnEmpty_1.Location = new System.Drawing.Point(700, 435);
            this.btnEmpty_1.Margin = new Padding(0);
            this.btnEmpty_1.Name = "btnEmpty_1";
            this.btnEmpty_1.Size = new System.Drawing.Size(100, 55);
            this.btnEmpty_1.TabIndex = 192;
            this.btnEmpty_1.TabStop = false;
            // 
            // btnDataSave
            // 
            this.btnDataSave.AllowFocus = false;
            this.btnDataSave.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnDataSave.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnDataSave.Appearance.Options.UseBackColor = true;
            this.btnDataSave.Appearance.Options.UseBorderColor = true;
            this.btnDataSave.Appearance.Options.UseFont = true;
            this.btnDataSave.Appearance.Options.UseForeColor = true;
            this.btnDataSave.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnDataSave.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnDataSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDataSave.Location = new System.Drawing.Point(600, 435);
            this.btnDataSave.Margin = new Padding(0);
            this.btnDataSave.Name = "btnDataSave";
            this.btnDataSave.Size = new System.Drawing.Size(100, 55);
            this.btnDataSave.TabIndex = 191;
            this.btnDataSave.TabStop = false;
            // 
            // btnComplete
            // 
            this.btnComplete.AllowFocus = false;
            this.btnComplete.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnComplete.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnComplete.Appearance.Options.UseBackColor = true;
            this.btnComplete.Appearance.Options.UseBorderColor = true;
            this.btnComplete.Appearance.Options.UseFont = true;
            this.btnComplete.Appearance.Options.UseForeColor = true;
            this.btnComplete.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnComplete.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnComplete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnComplete.Location = new System.Drawing.Point(700, 490);
            this.btnComplete.Margin = new Padding(0);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(100, 110);
            this.btnComplete.TabIndex = 194;
            this.btnComplete.TabStop = false;
            this.btnComplete.Text = "完成";
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnQuickInput
            // 
            this.btnQuickInput.AllowFocus = false;
            this.btnQuickInput.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnQuickInput.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(201)))));
            this.btnQuickInput.Appearance.Options.UseBackColor = true;
            this.btnQuickInput.Appearance.Options.UseBorderColor = true;
            this.btnQuickInput.Appearance.Options.UseFont = true;
            this.btnQuickInput.Appearance.Options.UseForeColor = true;
            this.btnQuickInput.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnQuickInput.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnQuickInput.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnQuickInput.Location = new System.Drawing.Point(600, 490);
            this.btnQuickInput.Margin = new Padding(0);
            this.btnQuickInput.Name = "btnQuickInput";
            this.btnQuickInput.Size = new System.Drawing.Size(100, 110);
            this.btnQuickInput.TabIndex = 193;
            this.btnQuickInput.TabStop = false;
            this.btnQuickInput.Text = "快速输入";
            this.btnQuickInput.Click += new System.EventHandler(this.btnQuickInput_Click);
            // 
            // btnEmpty_2
            // 
            this.btnEmpty_2.AllowFocus = false;
            this.btnEmpty_2.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnEmpty_2.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnEmpty_2.Appearance.Options.UseBackColor = true;
            this.btnEmpty_2.Appearance.Options.UseBorderColor = true;
            this.btnEmpty_2.Appearance.Options.UseFont = true;
            this.btnEmpty_2.Appearance.Options.UseForeColor = true;
            this.btnEmpty_2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnEmpty_2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnEmpty_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnEmpty_2.Location = new System.Drawing.Point(501, 0);
            this.btnEmpty_2.Margin = new Padding(0);
            this.btnEmpty_2.Name = "btnEmpty_2";
            this.btnEmpty_2.Size = new System.Drawing.Size(100, 55);
            this.btnEmpty_2.TabIndex = 195;
            this.btnEmpty_2.TabStop = false;
            // 
            // btnCatalog_1
            // 
            this.btnCatalog_1.AllowFocus = false;
            this.btnCatalog_1.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnCatalog_1.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCatalog_1.Appearance.Options.UseBackColor = true;
            this.btnCatalog_1.Appearance.Options.UseBorderColor = true;
            this.btnCatalog_1.Appearance.Options.UseFont = true;
            this.btnCatalog_1.Appearance.Options.UseForeColor = true;
            this.btnCatalog_1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnCatalog_1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnCatalog_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCatalog_1.Location = new System.Drawing.Point(0, 0);
            this.btnCatalog_1.Margin = new Padding(0);
            this.btnCatalog_1.Name = "btnCatalog_1";
            this.btnCatalog_1.Size = new System.Drawing.Size(100, 55);
            this.btnCatalog_1.TabIndex = 196;
            this.btnCatalog_1.TabStop = false;
            this.btnCatalog_1.Click += new System.EventHandler(this.btnCategory_Click);
            // 
            // btnEmpty_3
            // 
            this.btnEmpty_3.AllowFocus = false;
            this.btnEmpty_3.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnEmpty_3.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnEmpty_3.Appearance.Options.UseBackColor = true;
            this.btnEmpty_3.Appearance.Options.UseBorderColor = true;
            this.btnEmpty_3.Appearance.Options.UseFont = true;
            this.btnEmpty_3.Appearance.Options.UseForeColor = true;
            this.btnEmpty_3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnEmpty_3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnEmpty_3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnEmpty_3.Location = new System.Drawing.Point(501, 55);
            this.btnEmpty_3.Margin = new Padding(0);
            this.btnEmpty_3.Name = "btnEmpty_3";
            this.btnEmpty_3.Size = new System.Drawing.Size(100, 55);
            this.btnEmpty_3.TabIndex = 202;
            this.btnEmpty_3.TabStop = false;
            // 
            // btnEmpty_4
            // 
            this.btnEmpty_4.AllowFocus = false;
            this.btnEmpty_4.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnEmpty_4.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnEmpty_4.Appearance.Options.UseBackColor = true;
            this.btnEmpty_4.Appearance.Options.UseBorderColor = true;
            this.btnEmpty_4.Appearance.Options.UseFont = true;
            this.btnEmpty_4.Appearance.Options.UseForeColor = true;
            this.btnEmpty_4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnEmpty_4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnEmpty_4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnEmpty_4.Location = new System.Drawing.Point(501, 110);
            this.btnEmpty_4.Margin = new Padding(0);
            this.btnEmpty_4.Name = "btnEmpty_4";
            this.btnEmpty_4.Size = new System.Drawing.Size(100, 55);
            this.btnEmpty_4.TabIndex = 203;
            this.btnEmpty_4.TabStop = false;
            // 
            // btnEmpty_5
            // 
            this.btnEmpty_5.AllowFocus = false;
            this.btnEmpty_5.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnEmpty_5.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnEmpty_5.Appearance.Options.UseBackColor = true;
            this.btnEmpty_5.Appearance.Options.UseBorderColor = true;
            this.btnEmpty_5.Appearance.Options.UseFont = true;
            this.btnEmpty_5.Appearance.Options.UseForeColor = true;
            this.btnEmpty_5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnEmpty_5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnEmpty_5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnEmpty_5.Location = new System.Drawing.Point(501, 165);
            this.btnEmpty_5.Margin = new Padding(0);
            this.btnEmpty_5.Name = "btnEmpty_5";
            this.btnEmpty_5.Size = new System.Drawing.Size(100, 55);
            this.btnEmpty_5.TabIndex = 204;
            this.btnEmpty_5.TabStop = false;
            // 
            // btnCatalogUp
            // 
            this.btnCatalogUp.AllowFocus = false;
            this.btnCatalogUp.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnCatalogUp.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCatalogUp.Appearance.Options.UseBackColor = true;
            this.btnCatalogUp.Appearance.Options.UseBorderColor = true;
            this.btnCatalogUp.Appearance.Options.UseFont = true;
            this.btnCatalogUp.Appearance.Options.UseForeColor = true;
            this.btnCatalogUp.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnCatalogUp.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCatalogUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCatalogUp.Location = new System.Drawing.Point(501, 220);
            this.btnCatalogUp.Margin = new Padding(0);
            this.btnCatalogUp.Name = "btnCatalogUp";
            this.btnCatalogUp.Size = new System.Drawing.Size(100, 55);
            this.btnCatalogUp.TabIndex = 205;
            this.btnCatalogUp.TabStop = false;
            this.btnCatalogUp.Text = "品类上翻";
            this.btnCatalogUp.Click += new System.EventHandler(this.btnCatalogUp_Click);
            // 
            // btnCatalogDown
            // 
            this.btnCatalogDown.AllowFocus = false;
            this.btnCatalogDown.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnCatalogDown.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCatalogDown.Appearance.Options.UseBackColor = true;
            this.btnCatalogDown.Appearance.Options.UseBorderColor = true;
            this.btnCatalogDown.Appearance.Options.UseFont = true;
            this.btnCatalogDown.Appearance.Options.UseForeColor = true;
            this.btnCatalogDown.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnCatalogDown.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCatalogDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCatalogDown.Location = new System.Drawing.Point(501, 275);
            this.btnCatalogDown.Margin = new Padding(0);
            this.btnCatalogDown.Name = "btnCatalogDown";
            this.btnCatalogDown.Size = new System.Drawing.Size(100, 55);
            this.btnCatalogDown.TabIndex = 206;
            this.btnCatalogDown.TabStop = false;
            this.btnCatalogDown.Text = "品类下翻";
            this.btnCatalogDown.Click += new System.EventHandler(this.btnCatalogDown_Click);
            // 
            // panel_catalog
            // 
            this.panel_catalog.Controls.Add(this.btnCatalog_6);
            this.panel_catalog.Controls.Add(this.btnCatalog_5);
            this.panel_catalog.Controls.Add(this.btnCatalog_4);
            this.panel_catalog.Controls.Add(this.btnCatalog_3);
            this.panel_catalog.Controls.Add(this.btnCatalog_2);
            this.panel_catalog.Controls.Add(this.btnCatalog_1);
            this.panel_catalog.Location = new System.Drawing.Point(401, 0);
            this.panel_catalog.Name = "panel_catalog";
            this.panel_catalog.Size = new System.Drawing.Size(100, 330);
            this.panel_catalog.TabIndex = 207;
            // 
            // btnCatalog_6
            // 
            this.btnCatalog_6.AllowFocus = false;
            this.btnCatalog_6.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnCatalog_6.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCatalog_6.Appearance.Options.UseBackColor = true;
            this.btnCatalog_6.Appearance.Options.UseBorderColor = true;
            this.btnCatalog_6.Appearance.Options.UseFont = true;
            this.btnCatalog_6.Appearance.Options.UseForeColor = true;
            this.btnCatalog_6.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnCatalog_6.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnCatalog_6.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCatalog_6.Location = new System.Drawing.Point(0, 275);
            this.btnCatalog_6.Margin = new Padding(0);
            this.btnCatalog_6.Name = "btnCatalog_6";
            this.btnCatalog_6.Size = new System.Drawing.Size(100, 55);
            this.btnCatalog_6.TabIndex = 201;
            this.btnCatalog_6.TabStop = false;
            this.btnCatalog_6.Click += new System.EventHandler(this.btnCategory_Click);
            // 
            // btnCatalog_5
            // 
            this.btnCatalog_5.AllowFocus = false;
            this.btnCatalog_5.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnCatalog_5.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCatalog_5.Appearance.Options.UseBackColor = true;
            this.btnCatalog_5.Appearance.Options.UseBorderColor = true;
            this.btnCatalog_5.Appearance.Options.UseFont = true;
            this.btnCatalog_5.Appearance.Options.UseForeColor = true;
            this.btnCatalog_5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnCatalog_5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnCatalog_5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCatalog_5.Location = new System.Drawing.Point(0, 220);
            this.btnCatalog_5.Margin = new Padding(0);
            this.btnCatalog_5.Name = "btnCatalog_5";
            this.btnCatalog_5.Size = new System.Drawing.Size(100, 55);
            this.btnCatalog_5.TabIndex = 200;
            this.btnCatalog_5.TabStop = false;
            this.btnCatalog_5.Click += new System.EventHandler(this.btnCategory_Click);
            // 
            // btnCatalog_4
            // 
            this.btnCatalog_4.AllowFocus = false;
            this.btnCatalog_4.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnCatalog_4.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCatalog_4.Appearance.Options.UseBackColor = true;
            this.btnCatalog_4.Appearance.Options.UseBorderColor = true;
            this.btnCatalog_4.Appearance.Options.UseFont = true;
            this.btnCatalog_4.Appearance.Options.UseForeColor = true;
            this.btnCatalog_4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnCatalog_4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnCatalog_4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCatalog_4.Location = new System.Drawing.Point(0, 165);
            this.btnCatalog_4.Margin = new Padding(0);
            this.btnCatalog_4.Name = "btnCatalog_4";
            this.btnCatalog_4.Size = new System.Drawing.Size(100, 55);
            this.btnCatalog_4.TabIndex = 199;
            this.btnCatalog_4.TabStop = false;
            this.btnCatalog_4.Click += new System.EventHandler(this.btnCategory_Click);
            // 
            // btnCatalog_3
            // 
            this.btnCatalog_3.AllowFocus = false;
            this.btnCatalog_3.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnCatalog_3.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCatalog_3.Appearance.Options.UseBackColor = true;
            this.btnCatalog_3.Appearance.Options.UseBorderColor = true;
            this.btnCatalog_3.Appearance.Options.UseFont = true;
            this.btnCatalog_3.Appearance.Options.UseForeColor = true;
            this.btnCatalog_3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnCatalog_3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnCatalog_3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCatalog_3.Location = new System.Drawing.Point(0, 110);
            this.btnCatalog_3.Margin = new Padding(0);
            this.btnCatalog_3.Name = "btnCatalog_3";
            this.btnCatalog_3.Size = new System.Drawing.Size(100, 55);
            this.btnCatalog_3.TabIndex = 198;
            this.btnCatalog_3.TabStop = false;
            this.btnCatalog_3.Click += new System.EventHandler(this.btnCategory_Click);
            // 
            // btnCatalog_2
            // 
            this.btnCatalog_2.AllowFocus = false;
            this.btnCatalog_2.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnCatalog_2.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCatalog_2.Appearance.Options.UseBackColor = true;
            this.btnCatalog_2.Appearance.Options.UseBorderColor = true;
            this.btnCatalog_2.Appearance.Options.UseFont = true;
            this.btnCatalog_2.Appearance.Options.UseForeColor = true;
            this.btnCatalog_2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnCatalog_2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnCatalog_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCatalog_2.Location = new System.Drawing.Point(0, 55);
            this.btnCatalog_2.Margin = new Padding(0);
            this.btnCatalog_2.Name = "btnCatalog_2";
            this.btnCatalog_2.Size = new System.Drawing.Size(100, 55);
            this.btnCatalog_2.TabIndex = 197;
            this.btnCatalog_2.TabStop = false;
            this.btnCatalog_2.Click += new System.EventHandler(this.btnCategory_Click);
            // 
            // btnProductDown
            // 
            this.btnProductDown.AllowFocus = false;
            this.btnProductDown.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.btnProductDown.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProductDown.Appearance.Options.UseFont = true;
            this.btnProductDown.Appearance.Options.UseForeColor = true;
            this.btnProductDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProductDown.Location = new System.Drawing.Point(50, 0);
            this.btnProductDown.Margin = new Padding(0);
            this.btnProductDown.Name = "btnProductDown";
            this.btnProductDown.Size = new System.Drawing.Size(50, 55);
            this.btnProductDown.TabIndex = 205;
            this.btnProductDown.TabStop = false;
            this.btnProductDown.Text = "下翻";
            this.btnProductDown.Click += new System.EventHandler(this.btnProductDown_Click);
            // 
            // btnProductUp
            // 
            this.btnProductUp.AllowFocus = false;
            this.btnProductUp.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.btnProductUp.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProductUp.Appearance.Options.UseFont = true;
            this.btnProductUp.Appearance.Options.UseForeColor = true;
            this.btnProductUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProductUp.Location = new System.Drawing.Point(0, 0);
            this.btnProductUp.Margin = new Padding(0);
            this.btnProductUp.Name = "btnProductUp";
            this.btnProductUp.Size = new System.Drawing.Size(50, 55);
            this.btnProductUp.TabIndex = 204;
            this.btnProductUp.TabStop = false;
            this.btnProductUp.Text = "上翻";
            this.btnProductUp.Click += new System.EventHandler(this.btnProductUp_Click);
            // 
            // panel_product
            // 
            this.panel_product.Controls.Add(this.panel_productUpDown);
            this.panel_product.Controls.Add(this.btnProduct_18);
            this.panel_product.Controls.Add(this.btnProduct_12);
            this.panel_product.Controls.Add(this.btnProduct_6);
            this.panel_product.Controls.Add(this.btnProduct_23);
            this.panel_product.Controls.Add(this.btnProduct_17);
            this.panel_product.Controls.Add(this.btnProduct_11);
            this.panel_product.Controls.Add(this.btnProduct_5);
            this.panel_product.Controls.Add(this.btnProduct_22);
            this.panel_product.Controls.Add(this.btnProduct_16);
            this.panel_product.Controls.Add(this.btnProduct_10);
            this.panel_product.Controls.Add(this.btnProduct_4);
            this.panel_product.Controls.Add(this.btnProduct_21);
            this.panel_product.Controls.Add(this.btnProduct_15);
            this.panel_product.Controls.Add(this.btnProduct_9);
            this.panel_product.Controls.Add(this.btnProduct_3);
            this.panel_product.Controls.Add(this.btnProduct_20);
            this.panel_product.Controls.Add(this.btnProduct_14);
            this.panel_product.Controls.Add(this.btnProduct_8);
            this.panel_product.Controls.Add(this.btnProduct_2);
            this.panel_product.Controls.Add(this.btnProduct_19);
            this.panel_product.Controls.Add(this.btnProduct_13);
            this.panel_product.Controls.Add(this.btnProduct_7);
            this.panel_product.Controls.Add(this.btnProduct_1);
            this.panel_product.Location = new System.Drawing.Point(1, 0);
            this.panel_product.Name = "panel_product";
            this.panel_product.Size = new System.Drawing.Size(400, 330);
            this.panel_product.TabIndex = 208;
            // 
            // panel_productUpDown
            // 
            this.panel_productUpDown.Controls.Add(this.btnProductDown);
            this.panel_productUpDown.Controls.Add(this.btnProductUp);
            this.panel_productUpDown.Location = new System.Drawing.Point(300, 275);
            this.panel_productUpDown.Name = "panel_productUpDown";
            this.panel_productUpDown.Size = new System.Drawing.Size(100, 55);
            this.panel_productUpDown.TabIndex = 206;
            // 
            // btnProduct_18
            // 
            this.btnProduct_18.AllowFocus = false;
            this.btnProduct_18.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_18.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_18.Appearance.Options.UseFont = true;
            this.btnProduct_18.Appearance.Options.UseForeColor = true;
            this.btnProduct_18.Appearance.Options.UseTextOptions = true;
            this.btnProduct_18.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_18.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_18.Location = new System.Drawing.Point(200, 275);
            this.btnProduct_18.Margin = new Padding(0);
            this.btnProduct_18.Name = "btnProduct_18";
            this.btnProduct_18.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_18.TabIndex = 201;
            this.btnProduct_18.TabStop = false;
            this.btnProduct_18.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_12
            // 
            this.btnProduct_12.AllowFocus = false;
            this.btnProduct_12.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_12.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_12.Appearance.Options.UseFont = true;
            this.btnProduct_12.Appearance.Options.UseForeColor = true;
            this.btnProduct_12.Appearance.Options.UseTextOptions = true;
            this.btnProduct_12.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_12.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_12.Location = new System.Drawing.Point(100, 275);
            this.btnProduct_12.Margin = new Padding(0);
            this.btnProduct_12.Name = "btnProduct_12";
            this.btnProduct_12.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_12.TabIndex = 200;
            this.btnProduct_12.TabStop = false;
            this.btnProduct_12.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_6
            // 
            this.btnProduct_6.AllowFocus = false;
            this.btnProduct_6.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_6.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_6.Appearance.Options.UseFont = true;
            this.btnProduct_6.Appearance.Options.UseForeColor = true;
            this.btnProduct_6.Appearance.Options.UseTextOptions = true;
            this.btnProduct_6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_6.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_6.Location = new System.Drawing.Point(0, 275);
            this.btnProduct_6.Margin = new Padding(0);
            this.btnProduct_6.Name = "btnProduct_6";
            this.btnProduct_6.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_6.TabIndex = 199;
            this.btnProduct_6.TabStop = false;
            this.btnProduct_6.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_23
            // 
            this.btnProduct_23.AllowFocus = false;
            this.btnProduct_23.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_23.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_23.Appearance.Options.UseFont = true;
            this.btnProduct_23.Appearance.Options.UseForeColor = true;
            this.btnProduct_23.Appearance.Options.UseTextOptions = true;
            this.btnProduct_23.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_23.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_23.Location = new System.Drawing.Point(300, 220);
            this.btnProduct_23.Margin = new Padding(0);
            this.btnProduct_23.Name = "btnProduct_23";
            this.btnProduct_23.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_23.TabIndex = 198;
            this.btnProduct_23.TabStop = false;
            this.btnProduct_23.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_17
            // 
            this.btnProduct_17.AllowFocus = false;
            this.btnProduct_17.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_17.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_17.Appearance.Options.UseFont = true;
            this.btnProduct_17.Appearance.Options.UseForeColor = true;
            this.btnProduct_17.Appearance.Options.UseTextOptions = true;
            this.btnProduct_17.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_17.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_17.Location = new System.Drawing.Point(200, 220);
            this.btnProduct_17.Margin = new Padding(0);
            this.btnProduct_17.Name = "btnProduct_17";
            this.btnProduct_17.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_17.TabIndex = 197;
            this.btnProduct_17.TabStop = false;
            this.btnProduct_17.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_11
            // 
            this.btnProduct_11.AllowFocus = false;
            this.btnProduct_11.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_11.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_11.Appearance.Options.UseFont = true;
            this.btnProduct_11.Appearance.Options.UseForeColor = true;
            this.btnProduct_11.Appearance.Options.UseTextOptions = true;
            this.btnProduct_11.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_11.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_11.Location = new System.Drawing.Point(100, 220);
            this.btnProduct_11.Margin = new Padding(0);
            this.btnProduct_11.Name = "btnProduct_11";
            this.btnProduct_11.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_11.TabIndex = 196;
            this.btnProduct_11.TabStop = false;
            this.btnProduct_11.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_5
            // 
            this.btnProduct_5.AllowFocus = false;
            this.btnProduct_5.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_5.Appearance.Options.UseFont = true;
            this.btnProduct_5.Appearance.Options.UseForeColor = true;
            this.btnProduct_5.Appearance.Options.UseTextOptions = true;
            this.btnProduct_5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_5.Location = new System.Drawing.Point(0, 220);
            this.btnProduct_5.Margin = new Padding(0);
            this.btnProduct_5.Name = "btnProduct_5";
            this.btnProduct_5.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_5.TabIndex = 195;
            this.btnProduct_5.TabStop = false;
            this.btnProduct_5.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_22
            // 
            this.btnProduct_22.AllowFocus = false;
            this.btnProduct_22.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_22.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_22.Appearance.Options.UseFont = true;
            this.btnProduct_22.Appearance.Options.UseForeColor = true;
            this.btnProduct_22.Appearance.Options.UseTextOptions = true;
            this.btnProduct_22.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_22.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_22.Location = new System.Drawing.Point(300, 165);
            this.btnProduct_22.Margin = new Padding(0);
            this.btnProduct_22.Name = "btnProduct_22";
            this.btnProduct_22.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_22.TabIndex = 194;
            this.btnProduct_22.TabStop = false;
            this.btnProduct_22.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_16
            // 
            this.btnProduct_16.AllowFocus = false;
            this.btnProduct_16.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_16.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_16.Appearance.Options.UseFont = true;
            this.btnProduct_16.Appearance.Options.UseForeColor = true;
            this.btnProduct_16.Appearance.Options.UseTextOptions = true;
            this.btnProduct_16.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_16.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_16.Location = new System.Drawing.Point(200, 165);
            this.btnProduct_16.Margin = new Padding(0);
            this.btnProduct_16.Name = "btnProduct_16";
            this.btnProduct_16.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_16.TabIndex = 193;
            this.btnProduct_16.TabStop = false;
            this.btnProduct_16.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_10
            // 
            this.btnProduct_10.AllowFocus = false;
            this.btnProduct_10.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_10.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_10.Appearance.Options.UseFont = true;
            this.btnProduct_10.Appearance.Options.UseForeColor = true;
            this.btnProduct_10.Appearance.Options.UseTextOptions = true;
            this.btnProduct_10.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_10.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_10.Location = new System.Drawing.Point(100, 165);
            this.btnProduct_10.Margin = new Padding(0);
            this.btnProduct_10.Name = "btnProduct_10";
            this.btnProduct_10.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_10.TabIndex = 192;
            this.btnProduct_10.TabStop = false;
            this.btnProduct_10.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_4
            // 
            this.btnProduct_4.AllowFocus = false;
            this.btnProduct_4.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_4.Appearance.Options.UseFont = true;
            this.btnProduct_4.Appearance.Options.UseForeColor = true;
            this.btnProduct_4.Appearance.Options.UseTextOptions = true;
            this.btnProduct_4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_4.Location = new System.Drawing.Point(0, 165);
            this.btnProduct_4.Margin = new Padding(0);
            this.btnProduct_4.Name = "btnProduct_4";
            this.btnProduct_4.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_4.TabIndex = 191;
            this.btnProduct_4.TabStop = false;
            this.btnProduct_4.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_21
            // 
            this.btnProduct_21.AllowFocus = false;
            this.btnProduct_21.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_21.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_21.Appearance.Options.UseFont = true;
            this.btnProduct_21.Appearance.Options.UseForeColor = true;
            this.btnProduct_21.Appearance.Options.UseTextOptions = true;
            this.btnProduct_21.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_21.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_21.Location = new System.Drawing.Point(300, 110);
            this.btnProduct_21.Margin = new Padding(0);
            this.btnProduct_21.Name = "btnProduct_21";
            this.btnProduct_21.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_21.TabIndex = 190;
            this.btnProduct_21.TabStop = false;
            this.btnProduct_21.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_15
            // 
            this.btnProduct_15.AllowFocus = false;
            this.btnProduct_15.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_15.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_15.Appearance.Options.UseFont = true;
            this.btnProduct_15.Appearance.Options.UseForeColor = true;
            this.btnProduct_15.Appearance.Options.UseTextOptions = true;
            this.btnProduct_15.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_15.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_15.Location = new System.Drawing.Point(200, 110);
            this.btnProduct_15.Margin = new Padding(0);
            this.btnProduct_15.Name = "btnProduct_15";
            this.btnProduct_15.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_15.TabIndex = 189;
            this.btnProduct_15.TabStop = false;
            this.btnProduct_15.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_9
            // 
            this.btnProduct_9.AllowFocus = false;
            this.btnProduct_9.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_9.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_9.Appearance.Options.UseFont = true;
            this.btnProduct_9.Appearance.Options.UseForeColor = true;
            this.btnProduct_9.Appearance.Options.UseTextOptions = true;
            this.btnProduct_9.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_9.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_9.Location = new System.Drawing.Point(100, 110);
            this.btnProduct_9.Margin = new Padding(0);
            this.btnProduct_9.Name = "btnProduct_9";
            this.btnProduct_9.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_9.TabIndex = 188;
            this.btnProduct_9.TabStop = false;
            this.btnProduct_9.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_3
            // 
            this.btnProduct_3.AllowFocus = false;
            this.btnProduct_3.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_3.Appearance.Options.UseFont = true;
            this.btnProduct_3.Appearance.Options.UseForeColor = true;
            this.btnProduct_3.Appearance.Options.UseTextOptions = true;
            this.btnProduct_3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_3.Location = new System.Drawing.Point(0, 110);
            this.btnProduct_3.Margin = new Padding(0);
            this.btnProduct_3.Name = "btnProduct_3";
            this.btnProduct_3.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_3.TabIndex = 187;
            this.btnProduct_3.TabStop = false;
            this.btnProduct_3.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_20
            // 
            this.btnProduct_20.AllowFocus = false;
            this.btnProduct_20.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_20.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_20.Appearance.Options.UseFont = true;
            this.btnProduct_20.Appearance.Options.UseForeColor = true;
            this.btnProduct_20.Appearance.Options.UseTextOptions = true;
            this.btnProduct_20.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_20.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_20.Location = new System.Drawing.Point(300, 55);
            this.btnProduct_20.Margin = new Padding(0);
            this.btnProduct_20.Name = "btnProduct_20";
            this.btnProduct_20.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_20.TabIndex = 186;
            this.btnProduct_20.TabStop = false;
            this.btnProduct_20.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_14
            // 
            this.btnProduct_14.AllowFocus = false;
            this.btnProduct_14.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_14.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_14.Appearance.Options.UseFont = true;
            this.btnProduct_14.Appearance.Options.UseForeColor = true;
            this.btnProduct_14.Appearance.Options.UseTextOptions = true;
            this.btnProduct_14.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_14.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_14.Location = new System.Drawing.Point(200, 55);
            this.btnProduct_14.Margin = new Padding(0);
            this.btnProduct_14.Name = "btnProduct_14";
            this.btnProduct_14.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_14.TabIndex = 185;
            this.btnProduct_14.TabStop = false;
            this.btnProduct_14.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_8
            // 
            this.btnProduct_8.AllowFocus = false;
            this.btnProduct_8.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_8.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_8.Appearance.Options.UseFont = true;
            this.btnProduct_8.Appearance.Options.UseForeColor = true;
            this.btnProduct_8.Appearance.Options.UseTextOptions = true;
            this.btnProduct_8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_8.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_8.Location = new System.Drawing.Point(100, 55);
            this.btnProduct_8.Margin = new Padding(0);
            this.btnProduct_8.Name = "btnProduct_8";
            this.btnProduct_8.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_8.TabIndex = 184;
            this.btnProduct_8.TabStop = false;
            this.btnProduct_8.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_2
            // 
            this.btnProduct_2.AllowFocus = false;
            this.btnProduct_2.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_2.Appearance.Options.UseFont = true;
            this.btnProduct_2.Appearance.Options.UseForeColor = true;
            this.btnProduct_2.Appearance.Options.UseTextOptions = true;
            this.btnProduct_2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_2.Location = new System.Drawing.Point(0, 55);
            this.btnProduct_2.Margin = new Padding(0);
            this.btnProduct_2.Name = "btnProduct_2";
            this.btnProduct_2.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_2.TabIndex = 183;
            this.btnProduct_2.TabStop = false;
            this.btnProduct_2.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_19
            // 
            this.btnProduct_19.AllowFocus = false;
            this.btnProduct_19.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_19.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_19.Appearance.Options.UseFont = true;
            this.btnProduct_19.Appearance.Options.UseForeColor = true;
            this.btnProduct_19.Appearance.Options.UseTextOptions = true;
            this.btnProduct_19.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_19.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_19.Location = new System.Drawing.Point(300, 0);
            this.btnProduct_19.Margin = new Padding(0);
            this.btnProduct_19.Name = "btnProduct_19";
            this.btnProduct_19.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_19.TabIndex = 182;
            this.btnProduct_19.TabStop = false;
            this.btnProduct_19.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_13
            // 
            this.btnProduct_13.AllowFocus = false;
            this.btnProduct_13.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_13.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_13.Appearance.Options.UseFont = true;
            this.btnProduct_13.Appearance.Options.UseForeColor = true;
            this.btnProduct_13.Appearance.Options.UseTextOptions = true;
            this.btnProduct_13.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_13.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_13.Location = new System.Drawing.Point(200, 0);
            this.btnProduct_13.Margin = new Padding(0);
            this.btnProduct_13.Name = "btnProduct_13";
            this.btnProduct_13.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_13.TabIndex = 181;
            this.btnProduct_13.TabStop = false;
            this.btnProduct_13.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_7
            // 
            this.btnProduct_7.AllowFocus = false;
            this.btnProduct_7.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_7.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_7.Appearance.Options.UseFont = true;
            this.btnProduct_7.Appearance.Options.UseForeColor = true;
            this.btnProduct_7.Appearance.Options.UseTextOptions = true;
            this.btnProduct_7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_7.Location = new System.Drawing.Point(100, 0);
            this.btnProduct_7.Margin = new Padding(0);
            this.btnProduct_7.Name = "btnProduct_7";
            this.btnProduct_7.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_7.TabIndex = 180;
            this.btnProduct_7.TabStop = false;
            this.btnProduct_7.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnProduct_1
            // 
            this.btnProduct_1.AllowFocus = false;
            this.btnProduct_1.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnProduct_1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnProduct_1.Appearance.Options.UseFont = true;
            this.btnProduct_1.Appearance.Options.UseForeColor = true;
            this.btnProduct_1.Appearance.Options.UseTextOptions = true;
            this.btnProduct_1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnProduct_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProduct_1.Location = new System.Drawing.Point(0, 0);
            this.btnProduct_1.Margin = new Padding(0);
            this.btnProduct_1.Name = "btnProduct_1";
            this.btnProduct_1.Size = new System.Drawing.Size(100, 55);
            this.btnProduct_1.TabIndex = 179;
            this.btnProduct_1.TabStop = false;
            this.btnProduct_1.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // panel_product_catalog
            // 
            this.panel_product_catalog.Controls.Add(this.panel_product);
            this.panel_product_catalog.Controls.Add(this.btnCatalogDown);
            this.panel_product_catalog.Controls.Add(this.panel_catalog);
            this.panel_product_catalog.Controls.Add(this.btnCatalogUp);
            this.panel_product_catalog.Controls.Add(this.btnEmpty_2);
            this.panel_product_catalog.Controls.Add(this.btnEmpty_5);
            this.panel_product_catalog.Controls.Add(this.btnEmpty_3);
            this.panel_product_catalog.Controls.Add(this.btnEmpty_4);
            this.panel_product_catalog.Location = new System.Drawing.Point(0, 270);
            this.panel_product_catalog.Name = "panel_product_catalog";
            this.panel_product_catalog.Size = new System.Drawing.Size(600, 330);
            this.panel_product_catalog.TabIndex = 209;
            // 
            // panel_input
            // 
            this.panel_input.Controls.Add(this.txtProductId);
            this.panel_input.Controls.Add(this.lblProductId);
            this.panel_input.Controls.Add(this.btn_0);
            this.panel_input.Controls.Add(this.btn_1);
            this.panel_input.Controls.Add(this.btn_4);
            this.panel_input.Controls.Add(this.btn_7);
            this.panel_input.Controls.Add(this.btn_00);
            this.panel_input.Controls.Add(this.btn_2);
            this.panel_input.Controls.Add(this.btn_5);
            this.panel_input.Controls.Add(this.btn_8);
            this.panel_input.Controls.Add(this.btn_Empty);
            this.panel_input.Controls.Add(this.btn_3);
            this.panel_input.Controls.Add(this.btn_6);
            this.panel_input.Controls.Add(this.btn_9);
            this.panel_input.Controls.Add(this.btnOK);
            this.panel_input.Controls.Add(this.btnClear);
            this.panel_input.Controls.Add(this.btnBackSpace);
            this.panel_input.Location = new System.Drawing.Point(0, 270);
            this.panel_input.Name = "panel_input";
            this.panel_input.Size = new System.Drawing.Size(600, 330);
            this.panel_input.TabIndex = 207;
            this.panel_input.Visible = false;
            // 
            // txtProductId
            // 
            this.txtProductId.Font = new System.Drawing.Font("微软雅黑", 15.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProductId.ForeColor = System.Drawing.Color.Black;
            this.txtProductId.Location = new System.Drawing.Point(101, 143);
            this.txtProductId.Margin = new Padding(0);
            this.txtProductId.MaxLength = 10;
            this.txtProductId.Name = "txtProductId";
            this.txtProductId.Size = new System.Drawing.Size(149, 34);
            this.txtProductId.TabIndex = 0;
            // 
            // lblProductId
            // 
            this.lblProductId.AutoSize = true;
            this.lblProductId.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProductId.Location = new System.Drawing.Point(9, 148);
            this.lblProductId.Margin = new Padding(0);
            this.lblProductId.Name = "lblProductId";
            this.lblProductId.Size = new System.Drawing.Size(90, 21);
            this.lblProductId.TabIndex = 205;
            this.lblProductId.Text = "商品编号：";
            // 
            // btn_0
            // 
            this.btn_0.AllowFocus = false;
            this.btn_0.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_0.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_0.Appearance.Options.UseBackColor = true;
            this.btn_0.Appearance.Options.UseBorderColor = true;
            this.btn_0.Appearance.Options.UseFont = true;
            this.btn_0.Appearance.Options.UseForeColor = true;
            this.btn_0.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_0.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_0.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_0.Location = new System.Drawing.Point(272, 247);
            this.btn_0.Margin = new Padding(0);
            this.btn_0.Name = "btn_0";
            this.btn_0.Size = new System.Drawing.Size(82, 82);
            this.btn_0.TabIndex = 203;
            this.btn_0.TabStop = false;
            this.btn_0.Text = "0";
            this.btn_0.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_1
            // 
            this.btn_1.AllowFocus = false;
            this.btn_1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_1.Appearance.Options.UseBackColor = true;
            this.btn_1.Appearance.Options.UseBorderColor = true;
            this.btn_1.Appearance.Options.UseFont = true;
            this.btn_1.Appearance.Options.UseForeColor = true;
            this.btn_1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_1.Location = new System.Drawing.Point(272, 165);
            this.btn_1.Margin = new Padding(0);
            this.btn_1.Name = "btn_1";
            this.btn_1.Size = new System.Drawing.Size(82, 82);
            this.btn_1.TabIndex = 202;
            this.btn_1.TabStop = false;
            this.btn_1.Text = "1";
            this.btn_1.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_4
            // 
            this.btn_4.AllowFocus = false;
            this.btn_4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_4.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_4.Appearance.Options.UseBackColor = true;
            this.btn_4.Appearance.Options.UseBorderColor = true;
            this.btn_4.Appearance.Options.UseFont = true;
            this.btn_4.Appearance.Options.UseForeColor = true;
            this.btn_4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_4.Location = new System.Drawing.Point(272, 83);
            this.btn_4.Margin = new Padding(0);
            this.btn_4.Name = "btn_4";
            this.btn_4.Size = new System.Drawing.Size(82, 82);
            this.btn_4.TabIndex = 201;
            this.btn_4.TabStop = false;
            this.btn_4.Text = "4";
            this.btn_4.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_7
            // 
            this.btn_7.AllowFocus = false;
            this.btn_7.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_7.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_7.Appearance.Options.UseBackColor = true;
            this.btn_7.Appearance.Options.UseBorderColor = true;
            this.btn_7.Appearance.Options.UseFont = true;
            this.btn_7.Appearance.Options.UseForeColor = true;
            this.btn_7.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_7.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_7.Location = new System.Drawing.Point(272, 1);
            this.btn_7.Margin = new Padding(0);
            this.btn_7.Name = "btn_7";
            this.btn_7.Size = new System.Drawing.Size(82, 82);
            this.btn_7.TabIndex = 200;
            this.btn_7.TabStop = false;
            this.btn_7.Text = "7";
            this.btn_7.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_00
            // 
            this.btn_00.AllowFocus = false;
            this.btn_00.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_00.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_00.Appearance.Options.UseBackColor = true;
            this.btn_00.Appearance.Options.UseBorderColor = true;
            this.btn_00.Appearance.Options.UseFont = true;
            this.btn_00.Appearance.Options.UseForeColor = true;
            this.btn_00.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_00.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_00.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_00.Location = new System.Drawing.Point(354, 247);
            this.btn_00.Margin = new Padding(0);
            this.btn_00.Name = "btn_00";
            this.btn_00.Size = new System.Drawing.Size(82, 82);
            this.btn_00.TabIndex = 199;
            this.btn_00.TabStop = false;
            this.btn_00.Text = "00";
            this.btn_00.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_2
            // 
            this.btn_2.AllowFocus = false;
            this.btn_2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_2.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_2.Appearance.Options.UseBackColor = true;
            this.btn_2.Appearance.Options.UseBorderColor = true;
            this.btn_2.Appearance.Options.UseFont = true;
            this.btn_2.Appearance.Options.UseForeColor = true;
            this.btn_2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_2.Location = new System.Drawing.Point(354, 165);
            this.btn_2.Margin = new Padding(0);
            this.btn_2.Name = "btn_2";
            this.btn_2.Size = new System.Drawing.Size(82, 82);
            this.btn_2.TabIndex = 198;
            this.btn_2.TabStop = false;
            this.btn_2.Text = "2";
            this.btn_2.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_5
            // 
            this.btn_5.AllowFocus = false;
            this.btn_5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_5.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_5.Appearance.Options.UseBackColor = true;
            this.btn_5.Appearance.Options.UseBorderColor = true;
            this.btn_5.Appearance.Options.UseFont = true;
            this.btn_5.Appearance.Options.UseForeColor = true;
            this.btn_5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_5.Location = new System.Drawing.Point(354, 83);
            this.btn_5.Margin = new Padding(0);
            this.btn_5.Name = "btn_5";
            this.btn_5.Size = new System.Drawing.Size(82, 82);
            this.btn_5.TabIndex = 197;
            this.btn_5.TabStop = false;
            this.btn_5.Text = "5";
            this.btn_5.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_8
            // 
            this.btn_8.AllowFocus = false;
            this.btn_8.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_8.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_8.Appearance.Options.UseBackColor = true;
            this.btn_8.Appearance.Options.UseBorderColor = true;
            this.btn_8.Appearance.Options.UseFont = true;
            this.btn_8.Appearance.Options.UseForeColor = true;
            this.btn_8.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_8.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_8.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_8.Location = new System.Drawing.Point(354, 1);
            this.btn_8.Margin = new Padding(0);
            this.btn_8.Name = "btn_8";
            this.btn_8.Size = new System.Drawing.Size(82, 82);
            this.btn_8.TabIndex = 196;
            this.btn_8.TabStop = false;
            this.btn_8.Text = "8";
            this.btn_8.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_Empty
            // 
            this.btn_Empty.AllowFocus = false;
            this.btn_Empty.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_Empty.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_Empty.Appearance.Options.UseBackColor = true;
            this.btn_Empty.Appearance.Options.UseBorderColor = true;
            this.btn_Empty.Appearance.Options.UseFont = true;
            this.btn_Empty.Appearance.Options.UseForeColor = true;
            this.btn_Empty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_Empty.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_Empty.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_Empty.Location = new System.Drawing.Point(436, 247);
            this.btn_Empty.Margin = new Padding(0);
            this.btn_Empty.Name = "btn_Empty";
            this.btn_Empty.Size = new System.Drawing.Size(82, 82);
            this.btn_Empty.TabIndex = 195;
            this.btn_Empty.TabStop = false;
            // 
            // btn_3
            // 
            this.btn_3.AllowFocus = false;
            this.btn_3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_3.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_3.Appearance.Options.UseBackColor = true;
            this.btn_3.Appearance.Options.UseBorderColor = true;
            this.btn_3.Appearance.Options.UseFont = true;
            this.btn_3.Appearance.Options.UseForeColor = true;
            this.btn_3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_3.Location = new System.Drawing.Point(436, 165);
            this.btn_3.Margin = new Padding(0);
            this.btn_3.Name = "btn_3";
            this.btn_3.Size = new System.Drawing.Size(82, 82);
            this.btn_3.TabIndex = 194;
            this.btn_3.TabStop = false;
            this.btn_3.Text = "3";
            this.btn_3.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_6
            // 
            this.btn_6.AllowFocus = false;
            this.btn_6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_6.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_6.Appearance.Options.UseBackColor = true;
            this.btn_6.Appearance.Options.UseBorderColor = true;
            this.btn_6.Appearance.Options.UseFont = true;
            this.btn_6.Appearance.Options.UseForeColor = true;
            this.btn_6.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_6.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_6.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_6.Location = new System.Drawing.Point(436, 83);
            this.btn_6.Margin = new Padding(0);
            this.btn_6.Name = "btn_6";
            this.btn_6.Size = new System.Drawing.Size(82, 82);
            this.btn_6.TabIndex = 193;
            this.btn_6.TabStop = false;
            this.btn_6.Text = "6";
            this.btn_6.Click += new System.EventHandler(this.number_Click);
            // 
            // btn_9
            // 
            this.btn_9.AllowFocus = false;
            this.btn_9.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btn_9.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btn_9.Appearance.Options.UseBackColor = true;
            this.btn_9.Appearance.Options.UseBorderColor = true;
            this.btn_9.Appearance.Options.UseFont = true;
            this.btn_9.Appearance.Options.UseForeColor = true;
            this.btn_9.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btn_9.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_9.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_9.Location = new System.Drawing.Point(436, 1);
            this.btn_9.Margin = new Padding(0);
            this.btn_9.Name = "btn_9";
            this.btn_9.Size = new System.Drawing.Size(82, 82);
            this.btn_9.TabIndex = 192;
            this.btn_9.TabStop = false;
            this.btn_9.Text = "9";
            this.btn_9.Click += new System.EventHandler(this.number_Click);
            // 
            // btnOK
            // 
            this.btnOK.AllowFocus = false;
            this.btnOK.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnOK.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseBorderColor = true;
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnOK.Location = new System.Drawing.Point(518, 165);
            this.btnOK.Margin = new Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 164);
            this.btnOK.TabIndex = 191;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "确认";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClear
            // 
            this.btnClear.AllowFocus = false;
            this.btnClear.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnClear.Appearance.Options.UseBackColor = true;
            this.btnClear.Appearance.Options.UseBorderColor = true;
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Appearance.Options.UseForeColor = true;
            this.btnClear.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnClear.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnClear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClear.Location = new System.Drawing.Point(518, 83);
            this.btnClear.Margin = new Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(82, 82);
            this.btnClear.TabIndex = 189;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnBackSpace
            // 
            this.btnBackSpace.AllowFocus = false;
            this.btnBackSpace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnBackSpace.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnBackSpace.Appearance.Options.UseBackColor = true;
            this.btnBackSpace.Appearance.Options.UseBorderColor = true;
            this.btnBackSpace.Appearance.Options.UseFont = true;
            this.btnBackSpace.Appearance.Options.UseForeColor = true;
            this.btnBackSpace.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.btnBackSpace.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnBackSpace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnBackSpace.Location = new System.Drawing.Point(518, 1);
            this.btnBackSpace.Margin = new Padding(0);
            this.btnBackSpace.Name = "btnBackSpace";
            this.btnBackSpace.Size = new System.Drawing.Size(82, 82);
            this.btnBackSpace.TabIndex = 188;
            this.btnBackSpace.TabStop = false;
            this.btnBackSpace.Text = "退格";
            this.btnBackSpace.Click += new System.EventHandler(this.btnBackSpace_Click);
            // 
            // panel_query
            // 
            this.panel_query.Controls.Add(this.deEndDate);
            this.panel_query.Controls.Add(this.deStartDate);
            this.panel_query.Controls.Add(this.lblEndDate);
            this.panel_query.Controls.Add(this.lblStartDate);
            this.panel_query.Controls.Add(this.gcHeaderData);
            this.panel_query.Location = new System.Drawing.Point(0, 269);
            this.panel_query.Name = "panel_query";
            this.panel_query.Size = new System.Drawing.Size(600, 330);
            this.panel_query.TabIndex = 210;
            this.panel_query.Visible = false;
            // 
            // deEndDate
            // 
            this.deEndDate.EditValue = null;
            this.deEndDate.Location = new System.Drawing.Point(357, 9);
            this.deEndDate.Name = "deEndDate";
            this.deEndDate.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10F);
            this.deEndDate.Properties.Appearance.Options.UseFont = true;
            this.deEndDate.Properties.AutoHeight = false;
            this.deEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 35, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.deEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndDate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.deEndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deEndDate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.deEndDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deEndDate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.deEndDate.Size = new System.Drawing.Size(170, 28);
            this.deEndDate.TabIndex = 18;
            this.deEndDate.EditValueChanged += new EventHandler(this.date_EditValueChanged);
            // 
            // deStartDate
            // 
            this.deStartDate.EditValue = null;
            this.deStartDate.Location = new System.Drawing.Point(104, 9);
            this.deStartDate.Name = "deStartDate";
            this.deStartDate.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10F);
            this.deStartDate.Properties.Appearance.Options.UseFont = true;
            this.deStartDate.Properties.AutoHeight = false;
            this.deStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 35, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.deStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStartDate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.deStartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deStartDate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.deStartDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deStartDate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.deStartDate.Size = new System.Drawing.Size(170, 28);
            this.deStartDate.TabIndex = 17;
            this.deStartDate.EditValueChanged += new EventHandler(this.date_EditValueChanged);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("宋体", 10F);
            this.lblEndDate.Location = new System.Drawing.Point(284, 15);
            this.lblEndDate.Margin = new Padding(0);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(70, 14);
            this.lblEndDate.TabIndex = 16;
            this.lblEndDate.Text = "结束日期:";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("宋体", 10F);
            this.lblStartDate.Location = new System.Drawing.Point(20, 15);
            this.lblStartDate.Margin = new Padding(0);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(70, 14);
            this.lblStartDate.TabIndex = 15;
            this.lblStartDate.Text = "开始日期:";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gcHeaderData
            // 
            this.gcHeaderData.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcHeaderData.Location = new System.Drawing.Point(1, 45);
            this.gcHeaderData.MainView = this.gvHeaderData;
            this.gcHeaderData.Name = "gcHeaderData";
            this.gcHeaderData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ItemImageComboBox_SyncStatus});
            this.gcHeaderData.Size = new System.Drawing.Size(599, 286);
            this.gcHeaderData.TabIndex = 0;
            this.gcHeaderData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHeaderData});
            // 
            // gvHeaderData
            // 
            this.gvHeaderData.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gvHeaderData.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gvHeaderData.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.gvHeaderData.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvHeaderData.ColumnPanelRowHeight = 30;
            this.gvHeaderData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5});
            this.gvHeaderData.GridControl = this.gcHeaderData;
            this.gvHeaderData.Name = "gvHeaderData";
            this.gvHeaderData.OptionsMenu.EnableFooterMenu = false;
            this.gvHeaderData.OptionsView.ShowFooter = true;
            this.gvHeaderData.OptionsView.ShowGroupPanel = false;
            this.gvHeaderData.RowHeight = 25;
            this.gvHeaderData.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvHeaderData_FocusedRowChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "单号";
            this.gridColumn1.FieldName = "DOC_ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "DOC_ID", "单据数量:{0}")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 176;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "制单时间";
            this.gridColumn2.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gridColumn2.FieldName = "CREATED_STAMP";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 153;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "通讯状态";
            this.gridColumn3.ColumnEdit = this.ItemImageComboBox_SyncStatus;
            this.gridColumn3.FieldName = "IS_SYNC";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 83;
            // 
            // ItemImageComboBox_SyncStatus
            // 
            this.ItemImageComboBox_SyncStatus.AutoHeight = false;
            this.ItemImageComboBox_SyncStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ItemImageComboBox_SyncStatus.Name = "ItemImageComboBox_SyncStatus";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "品项合计";
            this.gridColumn5.FieldName = "PRODUCT_COUNT";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 77;
            // 
            // ProductZalveRia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel_query);
            this.Controls.Add(this.panel_input);
            this.Controls.Add(this.panel_product_catalog);
            this.Controls.Add(this.btnComplete);
            this.Controls.Add(this.btnQuickInput);
            this.Controls.Add(this.btnEmpty_1);
            this.Controls.Add(this.btnDataSave);
            this.Controls.Add(this.btn_order);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnDeleteProduct);
            this.Controls.Add(this.btnDataDown);
            this.Controls.Add(this.btnDataUP);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.btnBackHome);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.time1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProductZalveRia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ProductZalveRia";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ProductZalveRia_Load);
            this.Resize += new System.EventHandler(this.ProductZalveRia_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.panel_catalog.ResumeLayout(false);
            this.panel_product.ResumeLayout(false);
            this.panel_productUpDown.ResumeLayout(false);
            this.panel_product_catalog.ResumeLayout(false);
            this.panel_input.ResumeLayout(false);
            this.panel_input.PerformLayout();
            this.panel_query.ResumeLayout(false);
            this.panel_query.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHeaderData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHeaderData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemImageComboBox_SyncStatus)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PosCommons.UI.SoundButton btnBackHome;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label txtPackingNum;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label txtPackingUnit;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label txtPrice;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label txtCategory;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txtSpecifications;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtUnit;
        private System.Windows.Forms.Label label_payable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private PosCommons.UI.TimeLable time1;
        private DevExpress.XtraGrid.GridControl gcData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_productId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_productName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_faultType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_num;
        private PosCommons.UI.SoundButton btnDataUP;
        private PosCommons.UI.SoundButton btnDataDown;
        private PosCommons.UI.SoundButton btnDeleteAll;
        private PosCommons.UI.SoundButton btnDeleteProduct;
        private PosCommons.UI.SoundButton btn_order;
        private PosCommons.UI.SoundButton btnQuery;
        private PosCommons.UI.SoundButton btnEmpty_1;
        private PosCommons.UI.SoundButton btnDataSave;
        private PosCommons.UI.SoundButton btnComplete;
        private PosCommons.UI.SoundButton btnQuickInput;
        private PosCommons.UI.SoundButton btnEmpty_2;
        private PosCommons.UI.SoundButton btnCatalog_1;
        private PosCommons.UI.SoundButton btnEmpty_3;
        private PosCommons.UI.SoundButton btnEmpty_4;
        private PosCommons.UI.SoundButton btnEmpty_5;
        private PosCommons.UI.SoundButton btnCatalogUp;
        private PosCommons.UI.SoundButton btnCatalogDown;
        private System.Windows.Forms.Panel panel_catalog;
        private PosCommons.UI.SoundButton btnCatalog_6;
        private PosCommons.UI.SoundButton btnCatalog_5;
        private PosCommons.UI.SoundButton btnCatalog_4;
        private PosCommons.UI.SoundButton btnCatalog_3;
        private PosCommons.UI.SoundButton btnCatalog_2;
        private PosCommons.UI.SoundButton btnProductDown;
        private PosCommons.UI.SoundButton btnProductUp;
        private System.Windows.Forms.Panel panel_product;
        private System.Windows.Forms.Panel panel_productUpDown;
        private PosCommons.UI.SoundButton btnProduct_18;
        private PosCommons.UI.SoundButton btnProduct_12;
        private PosCommons.UI.SoundButton btnProduct_6;
        private PosCommons.UI.SoundButton btnProduct_23;
        private PosCommons.UI.SoundButton btnProduct_17;
        private PosCommons.UI.SoundButton btnProduct_11;
        private PosCommons.UI.SoundButton btnProduct_5;
        private PosCommons.UI.SoundButton btnProduct_22;
        private PosCommons.UI.SoundButton btnProduct_16;
        private PosCommons.UI.SoundButton btnProduct_10;
        private PosCommons.UI.SoundButton btnProduct_4;
        private PosCommons.UI.SoundButton btnProduct_21;
        private PosCommons.UI.SoundButton btnProduct_15;
        private PosCommons.UI.SoundButton btnProduct_9;
        private PosCommons.UI.SoundButton btnProduct_3;
        private PosCommons.UI.SoundButton btnProduct_20;
        private PosCommons.UI.SoundButton btnProduct_14;
        private PosCommons.UI.SoundButton btnProduct_8;
        private PosCommons.UI.SoundButton btnProduct_2;
        private PosCommons.UI.SoundButton btnProduct_19;
        private PosCommons.UI.SoundButton btnProduct_13;
        private PosCommons.UI.SoundButton btnProduct_7;
        private PosCommons.UI.SoundButton btnProduct_1;
        private System.Windows.Forms.Panel panel_product_catalog;
        private System.Windows.Forms.Panel panel_input;
        private System.Windows.Forms.TextBox txtProductId;
        private System.Windows.Forms.Label lblProductId;
        private PosCommons.UI.SoundButton btn_0;
        private PosCommons.UI.SoundButton btn_1;
        private PosCommons.UI.SoundButton btn_4;
        private PosCommons.UI.SoundButton btn_7;
        private PosCommons.UI.SoundButton btn_00;
        private PosCommons.UI.SoundButton btn_2;
        private PosCommons.UI.SoundButton btn_5;
        private PosCommons.UI.SoundButton btn_8;
        private PosCommons.UI.SoundButton btn_Empty;
        private PosCommons.UI.SoundButton btn_3;
        private PosCommons.UI.SoundButton btn_6;
        private PosCommons.UI.SoundButton btn_9;
        private PosCommons.UI.SoundButton btnOK;
        private PosCommons.UI.SoundButton btnClear;
        private PosCommons.UI.SoundButton btnBackSpace;
        private System.Windows.Forms.Panel panel_query;
        private DevExpress.XtraEditors.DateEdit deEndDate;
        private DevExpress.XtraEditors.DateEdit deStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private DevExpress.XtraGrid.GridControl gcHeaderData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHeaderData;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ItemImageComboBox_SyncStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    }
}
