/*
 * A label that shows the current date and time as yyyy-MM-dd HH:mm:ss. A Windows Forms timer
 * refreshes it once a second on the UI thread and is disposed together with the label.
 */
using System;
using System.Windows.Forms;

namespace PosCommons.UI
{
    /// <summary>
    /// 显示当前日期时间的标签
    /// </summary>
    public class TimeLable : Label
    {
        private readonly Timer timer = new Timer();

        public TimeLable()
        {
            Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            timer.Interval = 1000;
            timer.Tick += (s, e) => Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the timer stops its ticks, which would otherwise keep setting Text on
                // a disposed label.
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
