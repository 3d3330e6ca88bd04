/*
 * Builds the fixed-size, centred dialog that MessageDialog and MessageUtil show. The question flag
 * adds a Cancel button and moves OK left beside it. Each button carries its DialogResult, so
 * clicking one closes the modal form with that result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PosCommons.UI
{
    /// <summary>
    /// 提示框窗体(MessageUtil与MessageDialog共用)
    /// </summary>
    public class MessageForm : Form
    {
        public Label lblMessage = new Label();
        public Button btnOK = new Button();
        public Button btnCancel = new Button();

        public MessageForm(string caption, string message, bool question)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 180);
            MaximizeBox = MinimizeBox = false;
            lblMessage.Text = message;
            lblMessage.Font = new Font("微软雅黑", 12F);
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.SetBounds(10, 10, 400, 110);
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            // A lone OK sits centred at x=160 in the 420-wide form; beside Cancel at 220 it moves
            // to 100.
            btnOK.SetBounds(question ? 100 : 160, 130, 100, 36);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(220, 130, 100, 36);
            btnCancel.Visible = question;
            Controls.AddRange(new Control[] { lblMessage, btnOK, btnCancel });
            AcceptButton = btnOK;
            // Esc returns Cancel for a question. Without Cancel, Esc returns OK, like Enter.
            CancelButton = question ? btnCancel : btnOK;
        }
    }
}
