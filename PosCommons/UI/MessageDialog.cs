/*
 * Shows a MessageForm modally and returns the button the user pressed. Only the Question style
 * adds a Cancel button; Information and Error show the same single OK button.
 */
using System.Windows.Forms;

namespace PosCommons.UI
{
    /// <summary>
    /// 对话框
    /// </summary>
    public static class MessageDialog
    {
        public enum MessageDialogStyle
        {
            Question,
            Information,
            Error
        }

        public static DialogResult showDialog(string title, string msg)
        {
            return showDialog(title, MessageDialogStyle.Information, msg);
        }

        /// <summary>
        /// Question 询问确定/取消，返回所选
        /// </summary>
        public static DialogResult showDialog(string title, MessageDialogStyle style, string msg)
        {
            // The using block disposes the form as soon as ShowDialog returns.
            using (MessageForm form = new MessageForm(title, msg, style == MessageDialogStyle.Question))
            {
                return form.ShowDialog();
            }
        }
    }
}
