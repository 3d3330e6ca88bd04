/*
 * Borderless dialog that shows a promotion numeric keypad above a return button and starts with
 * focus on the keypad's display. Return only closes it. When it is disposed while still modal, the
 * Dispose override closes it instead of releasing resources.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalveRia
{
    /// <summary>
    /// 促销设定：输入促销时长与促销折扣
    /// </summary>
    public class PromotionWinNum : XtraForm
    {
        public DigitalKeyboardPromotion digitalKeyboardPromotion1;
        private SimpleButton btnReturn;
        private System.ComponentModel.IContainer components = null;

        public PromotionWinNum()
        {
            InitializeComponent();
        }

        // 默认输入促销时长
        private void PromotionWinNum_Load(object sender, EventArgs e)
        {
            // Focus is set in Load so that typing goes to the display as soon as the dialog
            // appears.
            this.ActiveControl = digitalKeyboardPromotion1.NumberDisplay;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            //以对话框显示时释放即关闭：Mono下在对话框自身的事件中释放会使主窗口一直处于禁用状态
            if (disposing && Modal)
            {
                // Returns early, so components and base.Dispose are skipped on this call.
                Close();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.digitalKeyboardPromotion1 = new DigitalKeyboardPromotion();
            this.btnReturn = new SimpleButton();
            this.SuspendLayout();
            // 
            // digitalKeyboardPromotion1
            // 
            this.digitalKeyboardPromotion1.Location = new Point(0, 0);
            this.digitalKeyboardPromotion1.Margin = new Padding(0);
            this.digitalKeyboardPromotion1.Name = "digitalKeyboardPromotion1";
            this.digitalKeyboardPromotion1.Size = new Size(400, 410);
            this.digitalKeyboardPromotion1.TabIndex = 0;
            // 
            // btnReturn
            // 
            this.btnReturn.AllowFocus = false;
            this.btnReturn.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.btnReturn.Appearance.Options.UseFont = true;
            this.btnReturn.Location = new Point(0, 410);
            this.btnReturn.Margin = new Padding(0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(400, 70);
            this.btnReturn.TabIndex = 1;
            this.btnReturn.Text = "返回";
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // PromotionWinNum
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 480);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.digitalKeyboardPromotion1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PromotionWinNum";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PromotionWinNum";
            this.Load += new EventHandler(this.PromotionWinNum_Load);
            this.ResumeLayout(false);
        }
    }
}
