/*
 * ShowMessageBox shows msg under caption in a MessageForm with only an OK button. It returns the
 * DialogResult and disposes the form afterwards.
 */
using System.Windows.Forms;

namespace PosCommons.UI
{
    /// <summary>
    /// 提示框类型
    /// </summary>
    public enum MsgBoxType
    {
        MBT_WARNING,
        MBT_ERROR
    }

    /// <summary>
    /// 提示信息
    /// </summary>
    public static class MessageUtil
    {
        public static DialogResult ShowMessageBox(string msg, string caption = "提示信息", MsgBoxType type = MsgBoxType.MBT_WARNING, int defaultButton = 0)
        {
            using (MessageForm form = new MessageForm(caption, msg, false))
            {
                return form.ShowDialog();
            }
        }
    }
}
