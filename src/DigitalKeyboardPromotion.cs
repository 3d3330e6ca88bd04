/*
 * Provides a touch-screen keypad with two editors, for promotion hours and promotion discount,
 * above digit, point, backspace, clear and confirm buttons. Digit, point and backspace buttons use
 * SendKeys to type into whichever control holds focus. Every button has AllowFocus turned off, so
 * a tap leaves focus in the editor the user last selected. Ensure has no handler in this class; it
 * is public so a containing form can attach its own.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalveRia
{
    /// <summary>
    /// 促销设定数字键盘：促销时长、促销折扣
    /// </summary>
    public class DigitalKeyboardPromotion : UserControl
    {
        private Label label1;
        private Label label2;
        /// <summary>
        /// 促销时长
        /// </summary>
        public TextEdit NumberDisplay;
        /// <summary>
        /// 促销折扣
        /// </summary>
        public TextEdit NumberDisplayTwo;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton9;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton0;
        private SimpleButton simpleButtonPoint;
        private SimpleButton btnBackSpace;
        private SimpleButton btnClear;
        /// <summary>
        /// 确定
        /// </summary>
        public SimpleButton Ensure;
        private System.ComponentModel.IContainer components = null;

        public DigitalKeyboardPromotion()
        {
            InitializeComponent();
        }

        // 数字输入到获得焦点的输入框
        private void number_Click(object sender, EventArgs e)
        {
            // Sends the button's caption, such as "7" or ".", as keystrokes, which land in the
            // focused editor because the button itself cannot take focus.
            SendKeys.Send(((SimpleButton)sender).Text);
        }

        private void btnBackSpace_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{BACKSPACE}");
        }

        // 清空获得焦点的输入框
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the discount editor only while it holds focus; in every other case, including
            // when neither editor is focused, the hours editor is cleared.
            if (NumberDisplayTwo.ContainsFocus)
            {
                NumberDisplayTwo.Text = "";
            }
            else
            {
                NumberDisplay.Text = "";
            }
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.NumberDisplay = new TextEdit();
            this.NumberDisplayTwo = new TextEdit();
            this.simpleButton7 = new SimpleButton();
            this.simpleButton8 = new SimpleButton();
            this.simpleButton9 = new SimpleButton();
            this.simpleButton4 = new SimpleButton();
            this.simpleButton5 = new SimpleButton();
            this.simpleButton6 = new SimpleButton();
            this.simpleButton1 = new SimpleButton();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton3 = new SimpleButton();
            this.simpleButton0 = new SimpleButton();
            this.simpleButtonPoint = new SimpleButton();
            this.btnBackSpace = new SimpleButton();
            this.btnClear = new SimpleButton();
            this.Ensure = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.NumberDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberDisplayTwo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 13F, FontStyle.Bold);
            this.label1.Location = new Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(140, 35);
            this.label1.TabIndex = 0;
            this.label1.Text = "促销时长：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new Font("微软雅黑", 13F, FontStyle.Bold);
            this.label2.Location = new Point(20, 75);
            this.label2.Name = "label2";
            this.label2.Size = new Size(140, 35);
            this.label2.TabIndex = 17;
            this.label2.Text = "促销折扣：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // NumberDisplay
            // 
            this.NumberDisplay.Location = new Point(160, 12);
            this.NumberDisplay.Name = "NumberDisplay";
            this.NumberDisplay.Properties.Appearance.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.NumberDisplay.Properties.Appearance.Options.UseFont = true;
            this.NumberDisplay.Properties.AutoHeight = false;
            this.NumberDisplay.Size = new Size(220, 38);
            this.NumberDisplay.TabIndex = 1;
            // 
            // NumberDisplayTwo
            // 
            this.NumberDisplayTwo.Location = new Point(160, 72);
            this.NumberDisplayTwo.Name = "NumberDisplayTwo";
            this.NumberDisplayTwo.Properties.Appearance.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.NumberDisplayTwo.Properties.Appearance.Options.UseFont = true;
            this.NumberDisplayTwo.Properties.AutoHeight = false;
            this.NumberDisplayTwo.Size = new Size(220, 38);
            this.NumberDisplayTwo.TabIndex = 2;
            // 
            // simpleButton7
            // 
            this.simpleButton7.AllowFocus = false;
            this.simpleButton7.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton7.Appearance.Options.UseFont = true;
            this.simpleButton7.Location = new Point(0, 130);
            this.simpleButton7.Margin = new Padding(0);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new Size(100, 70);
            this.simpleButton7.TabIndex = 3;
            this.simpleButton7.Text = "7";
            this.simpleButton7.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton8
            // 
            this.simpleButton8.AllowFocus = false;
            this.simpleButton8.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton8.Appearance.Options.UseFont = true;
            this.simpleButton8.Location = new Point(100, 130);
            this.simpleButton8.Margin = new Padding(0);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new Size(100, 70);
            this.simpleButton8.TabIndex = 4;
            this.simpleButton8.Text = "8";
            this.simpleButton8.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton9
            // 
            this.simpleButton9.AllowFocus = false;
            this.simpleButton9.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton9.Appearance.Options.UseFont = true;
            this.simpleButton9.Location = new Point(200, 130);
            this.simpleButton9.Margin = new Padding(0);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new Size(100, 70);
            this.simpleButton9.TabIndex = 5;
            this.simpleButton9.Text = "9";
            this.simpleButton9.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.AllowFocus = false;
            this.simpleButton4.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton4.Appearance.Options.UseFont = true;
            this.simpleButton4.Location = new Point(0, 200);
            this.simpleButton4.Margin = new Padding(0);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new Size(100, 70);
            this.simpleButton4.TabIndex = 6;
            this.simpleButton4.Text = "4";
            this.simpleButton4.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.AllowFocus = false;
            this.simpleButton5.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton5.Appearance.Options.UseFont = true;
            this.simpleButton5.Location = new Point(100, 200);
            this.simpleButton5.Margin = new Padding(0);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new Size(100, 70);
            this.simpleButton5.TabIndex = 7;
            this.simpleButton5.Text = "5";
            this.simpleButton5.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.AllowFocus = false;
            this.simpleButton6.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton6.Appearance.Options.UseFont = true;
            this.simpleButton6.Location = new Point(200, 200);
            this.simpleButton6.Margin = new Padding(0);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new Size(100, 70);
            this.simpleButton6.TabIndex = 8;
            this.simpleButton6.Text = "6";
            this.simpleButton6.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new Point(0, 270);
            this.simpleButton1.Margin = new Padding(0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(100, 70);
            this.simpleButton1.TabIndex = 9;
            this.simpleButton1.Text = "1";
            this.simpleButton1.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.AllowFocus = false;
            this.simpleButton2.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Location = new Point(100, 270);
            this.simpleButton2.Margin = new Padding(0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(100, 70);
            this.simpleButton2.TabIndex = 10;
            this.simpleButton2.Text = "2";
            this.simpleButton2.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.AllowFocus = false;
            this.simpleButton3.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton3.Appearance.Options.UseFont = true;
            this.simpleButton3.Location = new Point(200, 270);
            this.simpleButton3.Margin = new Padding(0);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(100, 70);
            this.simpleButton3.TabIndex = 11;
            this.simpleButton3.Text = "3";
            this.simpleButton3.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton0
            // 
            this.simpleButton0.AllowFocus = false;
            this.simpleButton0.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton0.Appearance.Options.UseFont = true;
            this.simpleButton0.Location = new Point(0, 340);
            this.simpleButton0.Margin = new Padding(0);
            this.simpleButton0.Name = "simpleButton0";
            this.simpleButton0.Size = new Size(200, 70);
            this.simpleButton0.TabIndex = 12;
            this.simpleButton0.Text = "0";
            this.simpleButton0.Click += new EventHandler(this.number_Click);
            // 
            // simpleButtonPoint
            // 
            this.simpleButtonPoint.AllowFocus = false;
            this.simpleButtonPoint.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButtonPoint.Appearance.Options.UseFont = true;
            this.simpleButtonPoint.Location = new Point(200, 340);
            this.simpleButtonPoint.Margin = new Padding(0);
            this.simpleButtonPoint.Name = "simpleButtonPoint";
            this.simpleButtonPoint.Size = new Size(100, 70);
            this.simpleButtonPoint.TabIndex = 13;
            this.simpleButtonPoint.Text = ".";
            this.simpleButtonPoint.Click += new EventHandler(this.number_Click);
            // 
            // btnBackSpace
            // 
            this.btnBackSpace.AllowFocus = false;
            this.btnBackSpace.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.btnBackSpace.Appearance.Options.UseFont = true;
            this.btnBackSpace.Location = new Point(300, 130);
            this.btnBackSpace.Margin = new Padding(0);
            this.btnBackSpace.Name = "btnBackSpace";
            this.btnBackSpace.Size = new Size(100, 70);
            this.btnBackSpace.TabIndex = 14;
            this.btnBackSpace.Text = "退格";
            this.btnBackSpace.Click += new EventHandler(this.btnBackSpace_Click);
            // 
            // btnClear
            // 
            this.btnClear.AllowFocus = false;
            this.btnClear.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Location = new Point(300, 200);
            this.btnClear.Margin = new Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(100, 70);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // Ensure
            // 
            this.Ensure.AllowFocus = false;
            this.Ensure.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.Ensure.Appearance.Options.UseFont = true;
            this.Ensure.Location = new Point(300, 270);
            this.Ensure.Margin = new Padding(0);
            this.Ensure.Name = "Ensure";
            this.Ensure.Size = new Size(100, 140);
            this.Ensure.TabIndex = 16;
            this.Ensure.Text = "确定";
            // 
            // DigitalKeyboardPromotion
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Ensure);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnBackSpace);
            this.Controls.Add(this.simpleButtonPoint);
            this.Controls.Add(this.simpleButton0);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton6);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.simpleButton9);
            this.Controls.Add(this.simpleButton8);
            this.Controls.Add(this.simpleButton7);
            this.Controls.Add(this.NumberDisplayTwo);
            this.Controls.Add(this.NumberDisplay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(0);
            this.Name = "DigitalKeyboardPromotion";
            this.Size = new Size(400, 410);
            ((System.ComponentModel.ISupportInitialize)(this.NumberDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberDisplayTwo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
