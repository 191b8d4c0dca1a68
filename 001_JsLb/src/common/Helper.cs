/*
 * These are string and process helpers. getStringLength measures text by display width, and
 * Split_strByMaxXianZhi uses it to trim a title until it fits. The other methods split on a whole
 * separator, keep a text box to digits and control keys, open a URL and end processes by name.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace JsLb.common
{
    /// <summary>
    /// 通用方法
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 按整段分隔符拆分字符串
        /// </summary>
        public static string[] splitSpecial(string text, string separator, bool removeEmpty)
        {
            return text.Split(new string[] { separator }, removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
        }

        /// <summary>
        /// 按店铺的算法计算标题长度：中文及全角字符算2，其他算1
        /// </summary>
        public static int getStringLength(string s)
        {
            int len = 0;
            foreach (char c in s)
            {
                // Every char above 0xFF counts 2, not only Chinese, so "a裙" is 3 and "é" is 1.
                len += c > 0xFF ? 2 : 1;
            }
            return len;
        }

        /// <summary>
        /// 每次去掉step个字符，直到长度不超过max；side为0时从末尾去掉（必加关键词在前），为1时从开头去掉（必加关键词在后）
        /// </summary>
        public static string Split_strByMaxXianZhi(string str, int step, int max, int side)
        {
            // Example with "连衣裙夏季" (width 10), step 1, max 6, side 0: the loop drops one char per
            // pass, giving "连衣裙夏" (8) and then "连衣裙" (6). An empty string also ends the loop.
            while (getStringLength(str) > max && str.Length > 0)
            {
                // Math.Min keeps Substring in range when fewer than step chars remain.
                int n = Math.Min(step, str.Length);
                str = side == 0 ? str.Substring(0, str.Length - n) : str.Substring(n);
            }
            return str;
        }

        /// <summary>
        /// 文本框只能输入数字
        /// </summary>
        public static void txtInputNum(KeyPressEventArgs e, TextBox textBox)
        {
            // Control chars such as Backspace still get through, so the box can still be edited.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 用默认浏览器打开网址
        /// </summary>
        public static void Open_Moren_url(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                //没有关联默认浏览器时（如 Mono 下）交给 xdg-open
                Process.Start("xdg-open", url);
            }
        }

        /// <summary>
        /// 结束所有该名称的进程
        /// </summary>
        public static void KillProcess(string name)
        {
            // This includes the current process if it carries that name.
            foreach (Process p in Process.GetProcessesByName(name))
            {
                p.Kill();
            }
        }
    }
}
