/*
 * A fixed-size dialog that shows a scale reading. While timer1 is enabled, each 300 ms tick reads
 * ScaleDevice.ReadWeight and writes either the weight or an under/overload word into label4. The
 * same tick colours the StableLight red when two readings in a row match, and gray otherwise.
 * getInstance hands out one shared window, creating a new one only when none exists or the last
 * one was disposed. label2 and label8 get no text in this class, and closing the form disables the
 * timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Scale;

namespace PosCommons.UI
{
    /// <summary>
    /// 称重窗口：定时读取电子秤，显示重量、稳定状态、商品名称和单价
    /// </summary>
    public class GetWeightWin : XtraForm
    {
        /// <summary>
        /// Shared by all callers of getInstance; a closed and disposed window is replaced on the
        /// next call.
        /// </summary>
        private static GetWeightWin instance;

        public Timer timer1 = new Timer();
        public Label label1 = new Label();
        public Label label2 = new Label();
        public Label label3 = new Label();
        public Label label4 = new Label();
        public Label label7 = new Label();
        public Label label8 = new Label();
        public StableLight stableStatus = new StableLight();
        public SimpleButton confirmBtn = new SimpleButton();
        public SimpleButton cancelBtn = new SimpleButton();
        /// <summary>
        /// 是否去皮
        /// </summary>
        public bool isPeel;
        /// <summary>
        /// Null before the first reading, so the first tick is never counted as stable.
        /// </summary>
        private decimal? lastWeight;

        /// <summary>
        /// 后台称重实例
        /// </summary>
        public static GetWeightWin getInstance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new GetWeightWin();
            }
            return instance;
        }

        public GetWeightWin()
        {
            Text = "称重";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(460, 260);
            // One 14pt font for the captions, values and buttons; label4 gets its own larger bold
            // font.
            Font font = new Font("微软雅黑", 14F);
            label1.Text = "商品：";
            label1.SetBounds(20, 20, 90, 30);
            label2.SetBounds(110, 20, 330, 30);
            label7.Text = "单价：";
            label7.SetBounds(20, 60, 90, 30);
            label8.SetBounds(110, 60, 330, 30);
            label3.Text = "重量(kg)：";
            label3.SetBounds(20, 110, 120, 40);
            label4.Text = "0.000";
            label4.Font = new Font("微软雅黑", 24F, FontStyle.Bold);
            label4.SetBounds(140, 105, 220, 50);
            stableStatus.SetBounds(380, 112, 36, 36);
            confirmBtn.Text = "确认";
            confirmBtn.SetBounds(110, 190, 110, 45);
            cancelBtn.Text = "返回";
            // Pressing this button in a ShowDialog session closes the dialog with Cancel.
            // confirmBtn has no DialogResult, so it closes nothing by itself.
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.SetBounds(240, 190, 110, 45);
            foreach (Control c in new Control[] { label1, label2, label3, label7, label8, confirmBtn, cancelBtn })
            {
                c.Font = font;
            }
            Controls.AddRange(new Control[] { label1, label2, label3, label4, label7, label8, stableStatus, confirmBtn, cancelBtn });
            timer1.Interval = 300;
            timer1.Tick += timer1_Tick;
            // Stops polling the scale once the window is closed, even though the instance may be
            // reused.
            FormClosed += (s, e) => timer1.Enabled = false;
        }

        /// <summary>
        /// 读秤：负数欠载，超过量程过载，连续两次读数相同为稳定(红灯)
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            decimal weight = ScaleDevice.ReadWeight();
            // Stable means this reading equals the previous one. For example, 1.250 followed by
            // 1.250 lights red, while 1.250 followed by 1.255 stays gray.
            bool stable = lastWeight == weight;
            lastWeight = weight;
            // Negative readings show 欠载 and readings above Capacity show 过载, both gray. A reading
            // exactly equal to Capacity is still shown as a number.
            if (weight < 0)
            {
                label4.Text = "欠载";
                stable = false;
            }
            else if (weight > ScaleDevice.Capacity)
            {
                label4.Text = "过载";
                stable = false;
            }
            else
            {
                // Always three decimals, so 0.5 shows as "0.500".
                label4.Text = weight.ToString("0.000");
            }
            stableStatus.bColor = stable ? Color.Red : Color.Gray;
        }
    }

    /// <summary>
    /// 稳定状态指示灯
    /// </summary>
    public class StableLight : Control
    {
        private Color color = Color.Gray;

        public Color bColor
        {
            get { return color; }
            // Invalidate makes the control repaint with the new colour on every set.
            set { color = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(color))
            {
                // Width-1 and Height-1 keep the circle's outline inside the control, so a 36x36
                // light is not clipped.
                e.Graphics.FillEllipse(brush, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
