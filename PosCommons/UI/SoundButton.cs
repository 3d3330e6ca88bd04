using DevExpress.XtraEditors;

namespace PosCommons.UI
{
    /// <summary>
    /// 触摸屏按钮
    /// </summary>
    public class SoundButton : SimpleButton
    {
    }
}
