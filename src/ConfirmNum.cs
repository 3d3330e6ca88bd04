/*
 * Shows a product's id and name and collects a quantity through an on-screen keypad. Keypad
 * buttons do not take focus, so their clicks are sent as keystrokes to textBox_num. OK parses the
 * trimmed text into the public field num and closes the dialog with DialogResult.OK only when the
 * value is above zero; the caller reads num afterwards. Return closes without setting OK.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using PosCommons.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalveRia
{
  
    public class ConfirmNum : XtraForm
    {
      
        public SimpleButton simpleButtonPoint;
        private SimpleButton simpleButton00;
        private SimpleButton simpleButton0;
        private SimpleButton btnOK;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton1;
        private SimpleButton btnClear;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton9;
        private SimpleButton btnBackSpace;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton7;
        private Label label_pay;
        private Panel panel1;
        private SimpleButton btnReturn;
        private Label label_productName;
        private Label label_productId;
        private Label label2;
        private Label label1;
        private TextEdit textBox_num;
        public decimal num = 0;
        private System.ComponentModel.IContainer components = null;

        public ConfirmNum()
        {
        }

        /// <summary>
        /// When pointDisabled is true, the "." key is greyed out.
        /// </summary>
        public ConfirmNum(string productId, string productName, bool pointDisabled = false)
        {
            InitializeComponent();

            label_productId.Text = productId;
            label_productName.Text = productName;

            if (pointDisabled)
            {
                this.simpleButtonPoint.Enabled = false;
            }
        }

        private void btnBackSpace_Click(object sender, EventArgs e)
        {
            // SendKeys goes to the focused control; AllowFocus is false on every keypad button, so
            // focus stays on textBox_num.
            SendKeys.Send("{BACKSPACE}");
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            textBox_num.Text = "";
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var str = textBox_num.Text.Trim();

            // Empty or blank input does nothing and the form stays open.
            if (!string.IsNullOrEmpty(str))
            {
                // On a failed parse, TryParse sets num to 0 before the message is shown.
                if (!decimal.TryParse(str, out num))
                {
                    MessageUtil.ShowMessageBox("输入框有非法数据.");
                    return;
                }

                // For example, "0" parses to 0, DialogResult stays unset, and the dialog remains
                // open.
                if (num > 0)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void number_Click(object sender, EventArgs e)
        {
            // Types the button's caption, so "00" types two zeros.
            SendKeys.Send(((SimpleButton)sender).Text);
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
            this.simpleButtonPoint = new SimpleButton();
            this.simpleButton00 = new SimpleButton();
            this.simpleButton0 = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.simpleButton3 = new SimpleButton();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton1 = new SimpleButton();
            this.btnClear = new SimpleButton();
            this.simpleButton6 = new SimpleButton();
            this.simpleButton5 = new SimpleButton();
            this.simpleButton4 = new SimpleButton();
            this.simpleButton9 = new SimpleButton();
            this.btnBackSpace = new SimpleButton();
            this.simpleButton8 = new SimpleButton();
            this.simpleButton7 = new SimpleButton();
            this.label_pay = new Label();
            this.panel1 = new Panel();
            this.textBox_num = new TextEdit();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label_productId = new Label();
            this.label_productName = new Label();
            this.btnReturn = new SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_num.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonPoint
            // 
            this.simpleButtonPoint.AllowFocus = false;
            this.simpleButtonPoint.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButtonPoint.Appearance.Options.UseFont = true;
            this.simpleButtonPoint.Location = new Point(200, 360);
            this.simpleButtonPoint.Margin = new Padding(0);
            this.simpleButtonPoint.Name = "simpleButtonPoint";
            this.simpleButtonPoint.Size = new Size(100, 70);
            this.simpleButtonPoint.TabIndex = 31;
            this.simpleButtonPoint.Text = ".";
            this.simpleButtonPoint.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton00
            // 
            this.simpleButton00.AllowFocus = false;
            this.simpleButton00.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton00.Appearance.Options.UseFont = true;
            this.simpleButton00.Location = new Point(100, 360);
            this.simpleButton00.Margin = new Padding(0);
            this.simpleButton00.Name = "simpleButton00";
            this.simpleButton00.Size = new Size(100, 70);
            this.simpleButton00.TabIndex = 30;
            this.simpleButton00.Text = "00";
            this.simpleButton00.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton0
            // 
            this.simpleButton0.AllowFocus = false;
            this.simpleButton0.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton0.Appearance.Options.UseFont = true;
            this.simpleButton0.Location = new Point(0, 360);
            this.simpleButton0.Margin = new Padding(0);
            this.simpleButton0.Name = "simpleButton0";
            this.simpleButton0.Size = new Size(100, 70);
            this.simpleButton0.TabIndex = 29;
            this.simpleButton0.Text = "0";
            this.simpleButton0.Click += new EventHandler(this.number_Click);
            // 
            // btnOK
            // 
            this.btnOK.AllowFocus = false;
            this.btnOK.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new Point(300, 290);
            this.btnOK.Margin = new Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 210);
            this.btnOK.TabIndex = 28;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.AllowFocus = false;
            this.simpleButton3.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton3.Appearance.Options.UseFont = true;
            this.simpleButton3.Location = new Point(200, 290);
            this.simpleButton3.Margin = new Padding(0);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(100, 70);
            this.simpleButton3.TabIndex = 27;
            this.simpleButton3.Text = "3";
            this.simpleButton3.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.AllowFocus = false;
            this.simpleButton2.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Location = new Point(100, 290);
            this.simpleButton2.Margin = new Padding(0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(100, 70);
            this.simpleButton2.TabIndex = 26;
            this.simpleButton2.Text = "2";
            this.simpleButton2.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new Point(0, 290);
            this.simpleButton1.Margin = new Padding(0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(100, 70);
            this.simpleButton1.TabIndex = 25;
            this.simpleButton1.Text = "1";
            this.simpleButton1.Click += new EventHandler(this.number_Click);
            // 
            // btnClear
            // 
            this.btnClear.AllowFocus = false;
            this.btnClear.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Location = new Point(300, 220);
            this.btnClear.Margin = new Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(100, 70);
            this.btnClear.TabIndex = 24;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.AllowFocus = false;
            this.simpleButton6.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton6.Appearance.Options.UseFont = true;
            this.simpleButton6.Location = new Point(200, 220);
            this.simpleButton6.Margin = new Padding(0);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new Size(100, 70);
            this.simpleButton6.TabIndex = 23;
            this.simpleButton6.Text = "6";
            this.simpleButton6.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.AllowFocus = false;
            this.simpleButton5.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton5.Appearance.Options.UseFont = true;
            this.simpleButton5.Location = new Point(100, 220);
            this.simpleButton5.Margin = new Padding(0);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new Size(100, 70);
            this.simpleButton5.TabIndex = 22;
            this.simpleButton5.Text = "5";
            this.simpleButton5.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.AllowFocus = false;
            this.simpleButton4.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton4.Appearance.Options.UseFont = true;
            this.simpleButton4.Location = new Point(0, 220);
            this.simpleButton4.Margin = new Padding(0);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new Size(100, 70);
            this.simpleButton4.TabIndex = 21;
            this.simpleButton4.Text = "4";
            this.simpleButton4.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton9
            // 
            this.simpleButton9.AllowFocus = false;
            this.simpleButton9.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton9.Appearance.Options.UseFont = true;
            this.simpleButton9.Location = new Point(200, 150);
            this.simpleButton9.Margin = new Padding(0);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new Size(100, 70);
            this.simpleButton9.TabIndex = 19;
            this.simpleButton9.Text = "9";
            this.simpleButton9.Click += new EventHandler(this.number_Click);
            // 
            // btnBackSpace
            // 
            this.btnBackSpace.AllowFocus = false;
            this.btnBackSpace.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.btnBackSpace.Appearance.Options.UseFont = true;
            this.btnBackSpace.Location = new Point(300, 150);
            this.btnBackSpace.Margin = new Padding(0);
            this.btnBackSpace.Name = "btnBackSpace";
            this.btnBackSpace.Size = new Size(100, 70);
            this.btnBackSpace.TabIndex = 20;
            this.btnBackSpace.Text = "退格";
            this.btnBackSpace.Click += new EventHandler(this.btnBackSpace_Click);
            // 
            // simpleButton8
            // 
            this.simpleButton8.AllowFocus = false;
            this.simpleButton8.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton8.Appearance.Options.UseFont = true;
            this.simpleButton8.Location = new Point(100, 150);
            this.simpleButton8.Margin = new Padding(0);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new Size(100, 70);
            this.simpleButton8.TabIndex = 18;
            this.simpleButton8.Text = "8";
            this.simpleButton8.Click += new EventHandler(this.number_Click);
            // 
            // simpleButton7
            // 
            this.simpleButton7.AllowFocus = false;
            this.simpleButton7.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.simpleButton7.Appearance.Options.UseFont = true;
            this.simpleButton7.Location = new Point(0, 150);
            this.simpleButton7.Margin = new Padding(0);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new Size(100, 70);
            this.simpleButton7.TabIndex = 17;
            this.simpleButton7.Text = "7";
            this.simpleButton7.Click += new EventHandler(this.number_Click);
            // 
            // label_pay
            // 
            this.label_pay.Font = new Font("微软雅黑", 13F, FontStyle.Bold);
            this.label_pay.Location = new Point(20, 87);
            this.label_pay.Name = "label_pay";
            this.label_pay.Size = new Size(112, 35);
            this.label_pay.TabIndex = 2;
            this.label_pay.Text = "数      量：";
            this.label_pay.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox_num);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label_productId);
            this.panel1.Controls.Add(this.label_productName);
            this.panel1.Controls.Add(this.label_pay);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(400, 150);
            this.panel1.TabIndex = 16;
            // 
            // textBox_num
            // 
            this.textBox_num.Location = new Point(140, 84);
            this.textBox_num.Name = "textBox_num";
            this.textBox_num.Properties.Appearance.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_num.Properties.Appearance.Options.UseFont = true;
            this.textBox_num.Properties.AutoHeight = false;
            this.textBox_num.Properties.Mask.EditMask = "n0";
            this.textBox_num.Properties.Mask.MaskType = MaskType.Numeric;
            this.textBox_num.Properties.MaxLength = 4;
            this.textBox_num.Size = new Size(185, 38);
            this.textBox_num.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Font = new Font("微软雅黑", 13F, FontStyle.Bold);
            this.label2.Location = new Point(20, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(110, 27);
            this.label2.TabIndex = 6;
            this.label2.Text = "商品名称：";
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 13F, FontStyle.Bold);
            this.label1.Location = new Point(20, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 27);
            this.label1.TabIndex = 5;
            this.label1.Text = "商品编码：";
            // 
            // label_productId
            // 
            this.label_productId.BackColor = Color.Transparent;
            this.label_productId.Font = new Font("微软雅黑", 13F, FontStyle.Bold);
            this.label_productId.Location = new Point(135, 10);
            this.label_productId.Margin = new Padding(0);
            this.label_productId.Name = "label_productId";
            this.label_productId.Size = new Size(256, 27);
            this.label_productId.TabIndex = 4;
            // 
            // label_productName
            // 
            this.label_productName.BackColor = Color.Transparent;
            this.label_productName.Font = new Font("微软雅黑", 13F, FontStyle.Bold);
            this.label_productName.Location = new Point(135, 50);
            this.label_productName.Margin = new Padding(0);
            this.label_productName.Name = "label_productName";
            this.label_productName.Size = new Size(256, 27);
            this.label_productName.TabIndex = 3;
            // 
            // btnReturn
            // 
            this.btnReturn.AllowFocus = false;
            this.btnReturn.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.btnReturn.Appearance.Options.UseFont = true;
            this.btnReturn.Location = new Point(0, 430);
            this.btnReturn.Margin = new Padding(0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(300, 70);
            this.btnReturn.TabIndex = 32;
            this.btnReturn.Text = "返回";
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // ConfirmNum
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 500);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.simpleButtonPoint);
            this.Controls.Add(this.simpleButton00);
            this.Controls.Add(this.simpleButton0);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.simpleButton6);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.simpleButton9);
            this.Controls.Add(this.btnBackSpace);
            this.Controls.Add(this.simpleButton8);
            this.Controls.Add(this.simpleButton7);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ConfirmNum";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ConfirmNum";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_num.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
