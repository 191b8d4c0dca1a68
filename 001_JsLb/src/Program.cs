/*
 * Starts the WinForms app. It keeps the launcher's arguments in args_list, where other code reads
 * them by position. It sets custom to "1" only when exactly ten arguments arrive, then runs Form1
 * until that window closes. With no arguments, args_list stays an empty list, so reading any
 * position from it throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JsLb
{
    /// <summary>
    /// 程序入口。启动器传入的参数就是授权：[1] 应用ID，[2] "0" 为完整版，[5] 到期秒数，[6] 已服务秒数。
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 启动器传入的参数
        /// </summary>
        public static List<string> args_list = new List<string>();
        /// <summary>
        /// 定制版标志：启动器传入十个参数时为 "1"
        /// </summary>
        public static string custom = "";
        /// <summary>
        /// 定制版使用的图标（空白占位图）
        /// </summary>
        public static Icon icoimg2 = new Icon(typeof(Program).Assembly.GetManifestResourceStream("JsLb.blank.ico"));

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once one exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
            {
                args_list = args.ToList();
                // Any other count, including fewer than the positions the summary names, leaves
                // custom as "".
                if (args.Length == 10)
                {
                    custom = "1";
                }
            }
            Application.Run(new Form1());
        }
    }
}
