/*
 * Reads the embedded BackHome.png resource; each read of 返回图标 returns a new Bitmap that the caller
 * owns.
 */
using System.Drawing;

namespace ZalveRia.Properties
{
    /// <summary>
    /// 资源：返回图标(空白占位图，原图缺失)
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap 返回图标
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("ZalveRia.Properties.BackHome.png")); }
        }
    }
}
