// Stand-in for the POS host program, which loads the ZalveRia module: it does only the host's part
// (sets the logged-in store/user/scale from App.config and opens the window named on the command line).
using System;
using System.Configuration;
using System.Windows.Forms;
using PosCommons.Model.UserModel;

namespace PosHost
{
    /// <summary>
    /// 宿主示例：设置登录门店/用户/秤，打开命令行指定的窗口(ProductZalveRia 或 PromotionApply)
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            UserLoginModel.PRODUCT_STORE_ID = ConfigurationManager.AppSettings["ProductStoreId"];
            UserLoginModel.PARTY_ID = ConfigurationManager.AppSettings["PartyId"];
            UserLoginModel.SCALE_ID = ConfigurationManager.AppSettings["ScaleId"];
            Application.EnableVisualStyles();
            string window = args.Length > 0 ? args[0] : "ProductZalveRia";
            Application.Run(window == "PromotionApply" ? (Form)new ZalveRia.PromotionApply() : new ZalveRia.ProductZalveRia());
        }
    }
}
