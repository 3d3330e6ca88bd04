/*
 * Borderless dialog that lists the promotion reasons as buttons for the user to pick one. On Load
 * it asks DbBLL.PromotinType for code "1027" and places one 200x70 button per reason in
 * panel_type, two to a row. It then fits the panel, the return button and the form to the number
 * of rows and centres the form over its owner. A reason button stores its reason in type and sets
 * DialogResult to OK, which closes the dialog when it is shown modally. The return button closes
 * it with type still null.
 */
using DevExpress.XtraEditors;
using PosCommons.Model;
using PosCommons.Model.Temp;
using PosCommons.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalveRia.BLL;

namespace ZalveRia
{
    /// <summary>
    /// 选择促销原因
    /// </summary>
    public class PromotinType : XtraForm
    {
        private Label label_title;
        private Panel panel_type;
        private SimpleButton btnReturn;
        private Form owner;
        /// <summary>
        /// 选中的促销原因
        /// </summary>
        public ZdevParamContent type = null;
        private System.ComponentModel.IContainer components = null;

        public PromotinType(Form owner)
        {
            InitializeComponent();

            this.owner = owner;
        }

        // 加载促销原因按钮
        private void PromotinType_Load(object sender, EventArgs e)
        {
            try
            {
                List<ZdevParamContent> list = null;
                ReturnBaseModel returnModel = DbBLL.PromotinType("1027", ref list);
                // Any flag other than "S" shows the message and returns, leaving the panel empty
                // at its designer size.
                if (!returnModel.flag.Equals("S"))
                {
                    MessageUtil.ShowMessageBox(returnModel.msg, "提示信息");
                    return;
                }
                if (list == null || list.Count == 0)
                {
                    MessageUtil.ShowMessageBox("没有查询到促销原因.", "提示信息");
                    return;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    SimpleButton btnType = new SimpleButton();
                    btnType.AllowFocus = false;
                    btnType.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
                    btnType.Appearance.Options.UseFont = true;
                    // Even indexes go in the left column and odd ones in the right, one row per
                    // pair; for example i=3 gives x=200 and y=70.
                    btnType.Location = new Point(i % 2 * 200, i / 2 * 70);
                    btnType.Margin = new Padding(0);
                    btnType.Name = "btnType_" + list[i].FX_CODE;
                    btnType.Size = new Size(200, 70);
                    btnType.TabIndex = i;
                    // The reason object rides on Tag so that the shared click handler can recover
                    // it without a lookup.
                    btnType.Tag = list[i];
                    btnType.Text = list[i].FX_NAME;
                    btnType.Click += new EventHandler(this.btnType_Click);
                    panel_type.Controls.Add(btnType);
                }
                //按原因个数调整高度
                panel_type.Height = (list.Count + 1) / 2 * 70;
                // The panel height just above rounds up to whole rows, so 5 reasons give (5+1)/2=3
                // rows, or 210 px. It must be set before Bottom is read here, or the button would
                // overlap the buttons.
                btnReturn.Top = panel_type.Bottom;
                this.ClientSize = new Size(400, btnReturn.Bottom);
                if (owner != null)
                {
                    // This works because the designer sets StartPosition to Manual; it uses the
                    // owner's outer bounds, not its client area.
                    this.Location = new Point(owner.Left + (owner.Width - this.Width) / 2, owner.Top + (owner.Height - this.Height) / 2);
                }
            }
            catch (Exception ex)
            {
                // Any failure only shows the message; buttons added before the throw stay on the
                // form.
                MessageUtil.ShowMessageBox(ex.Message, "提示信息");
            }
        }

        // 选择促销原因
        private void btnType_Click(object sender, EventArgs e)
        {
            type = (ZdevParamContent)((SimpleButton)sender).Tag;
            DialogResult = DialogResult.OK;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Closes without DialogResult OK, so type keeps its null.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_title = new Label();
            this.panel_type = new Panel();
            this.btnReturn = new SimpleButton();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.Font = new Font("微软雅黑", 13F, FontStyle.Bold);
            this.label_title.Location = new Point(0, 0);
            this.label_title.Margin = new Padding(0);
            this.label_title.Name = "label_title";
            this.label_title.Size = new Size(400, 50);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "请选择促销原因";
            this.label_title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel_type
            // 
            this.panel_type.Location = new Point(0, 50);
            this.panel_type.Margin = new Padding(0);
            this.panel_type.Name = "panel_type";
            this.panel_type.Size = new Size(400, 140);
            this.panel_type.TabIndex = 1;
            // 
            // btnReturn
            // 
            this.btnReturn.AllowFocus = false;
            this.btnReturn.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.btnReturn.Appearance.Options.UseFont = true;
            this.btnReturn.Location = new Point(0, 190);
            this.btnReturn.Margin = new Padding(0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(400, 70);
            this.btnReturn.TabIndex = 2;
            this.btnReturn.Text = "返回";
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // PromotinType
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 260);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.panel_type);
            this.Controls.Add(this.label_title);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PromotinType";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "PromotinType";
            this.Load += new EventHandler(this.PromotinType_Load);
            this.ResumeLayout(false);
        }
    }
}
