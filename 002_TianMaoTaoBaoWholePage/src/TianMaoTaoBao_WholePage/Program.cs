/*
 * Starts the application. It enables visual styles and resets the SendUrl setting to "0". When
 * launch arguments are present, it sets the year-member and trial flags from them, stores version
 * "1.6.1" and calls Helper.ShiFouGengXin. It then runs the Fm_UrlCaiji form.
 */
using MoGuJie;
using Newtonsoft.Json;
using Pdd;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TianMaoTaoBao_WholePage.common;
using TianMaoTaoBao_WholePage.Model;

namespace TianMaoTaoBao_WholePage
{
    internal static class Program
    {
        public static AppInfo appInfo = TianMaoTaoBao_WholePage.common.AppInfo.Load();
        public static List<string> args_list = new List<string>();
        public static string yearVip = "";
        public static string sy_state = "";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            INIhelp.SetValue("SendUrl", "0");

            if (args.Length != 0)
            {
                args_list = args.ToList();
                // Any argument list must have at least four entries, since indexes 2 and 3 are
                // read. args_list[3] is compared in seconds, with an empty value treated as 0. The
                // year threshold is 86400*365 = 31536000 and the trial threshold is 86400*7 =
                // 604800. The trial check runs whatever args_list[2] holds.
                if (args_list[2] == "0")
                {
                    if (Convert.ToInt32(string.IsNullOrEmpty(args_list[3]) ? "0" : args_list[3]) >= 86400 * 365)//一年卡会员
                    {
                        Helper.SaveValue("yearVip", "1");
                        yearVip = "1";
                    }
                }
                if (Convert.ToInt32(string.IsNullOrEmpty(args_list[3]) ? "0" : args_list[3]) <= 86400 * 7)//试用状态
                {
                    sy_state = "1";//设置试用状态
                }
                string link_version = "1.6.1";
                Helper.SaveValue("version", link_version);
                Helper.ShiFouGengXin();
            }
            Application.Run(new Fm_UrlCaiji());
        }
    }
}
