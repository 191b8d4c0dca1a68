/*
 * These helpers cover settings held in Program.appInfo.dic1, text extraction from page source,
 * process control, an error log, an update check and two calls to a remote batch service.
 * ShiFouGengXin takes the app ID from launcher argument 1, asks the version endpoint, compares the
 * answer with the saved "version" setting, and when the answer is newer fills GlobalParams and
 * shows Down_Fm modally. GetTokenAndCookie supplies what GetDominStr then sends as its
 * X-CSRF-Token header and cookie. The network helpers catch their own failures, so GetDominStr
 * reports failure as the text "cookie失效" in place of a domain.
 */
using MoGuJie;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using TianMaoTaoBao_WholePage.Model;

namespace TianMaoTaoBao_WholePage.common
{
    /// <summary>
    /// 通用方法
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 读取设置（保存在 Program.appInfo 中），没有时返回空字符串
        /// </summary>
        public static string GetValue(string key)
        {
            string value;
            return Program.appInfo.dic1.TryGetValue(key, out value) ? value : "";
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public static void SaveValue(string key, string value)
        {
            Program.appInfo.dic1[key] = value;
            Program.appInfo.Save();
        }

        /// <summary>
        /// 获取第n个开始字符串与其后第一个结尾字符串之间的文本，找不到时返回空字符串
        /// </summary>
        /// <param name="trim">为1时去掉两端空白</param>
        public static string GetZhongjianStr(string str, string beginStr, string endStr, string addLStr, string addRStr, int n, int trim)
        {
            // begin starts at -1, so the first search runs from 0, and each later pass starts just
            // after the previous hit. Example: "<b>1</b><b>2</b>" with "<b>", "</b>" and n 2 finds
            // the second "<b>" at 8, so begin is 11, end is 12 and the value is "2".
            int begin = -1;
            for (int i = 0; i < n; i++)
            {
                begin = str.IndexOf(beginStr, begin + 1, StringComparison.Ordinal);
                if (begin == -1) return "";
            }
            begin += beginStr.Length;
            // The search for endStr starts after beginStr, so text inside beginStr itself is never
            // taken as the end.
            int end = str.IndexOf(endStr, begin, StringComparison.Ordinal);
            if (end == -1) return "";
            string val = str.Substring(begin, end - begin);
            if (trim == 1) val = val.Trim();
            // The added left and right text appear only on success; a miss returns a bare "".
            return addLStr + val + addRStr;
        }

        /// <summary>
        /// 是否含有中文
        /// </summary>
        public static bool HasChinese(string s)
        {
            // The range is the basic CJK ideograph block, so full-width punctuation and full-width
            // Latin letters do not count.
            return Regex.IsMatch(s, "[\u4e00-\u9fa5]");
        }

        /// <summary>
        /// 按顺序取出字符串中的中文字符
        /// </summary>
        public static string zhengZe_zhongwen(string s, int n)
        {
            // Drops every char outside the range, so "ab红色12裙" gives "红色裙".
            return Regex.Replace(s, "[^\u4e00-\u9fa5]", "");
        }

        /// <summary>
        /// 去掉HTML标签
        /// </summary>
        public static string RemoveHTMLTag(string s)
        {
            // Removes each run from '<' to the next '>', so "<p>价<b>10</b></p>" gives "价10". A '<'
            // with no later '>' stays, and entities stay encoded.
            return Regex.Replace(s, "<[^>]*>", "");
        }

        /// <summary>
        /// 按整段分隔符拆分字符串
        /// </summary>
        public static string[] splitSpecial(string text, string separator, bool removeEmpty)
        {
            return text.Split(new string[] { separator }, removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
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
        /// 启动程序
        /// </summary>
        public static void StartProc(string path, string args)
        {
            Process.Start(path, args);
        }

        /// <summary>
        /// 结束本程序
        /// </summary>
        public static void KillProcessZishen()
        {
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// 重新写入文本文件
        /// </summary>
        public static void Write_txt(string path, string text, int type)
        {
            // File.WriteAllText replaces any existing file and writes UTF-8 without a byte order
            // mark.
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// 在工作目录的错误日志中追加一行
        /// </summary>
        public static void jilu_error(string message, string where)
        {
            // Write errors are dropped, so callers that log from inside their own catch blocks
            // never get a second exception.
            try
            {
                // Each line holds the local time, the place in brackets and then the message.
                File.AppendAllText(Path.Combine(Directory.GetCurrentDirectory(), "error_log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + where + "] " + message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 是否需要更新：向官网查询本应用的最新版本（回答为 版本号|下载地址），比保存的 version 新时打开下载窗口
        /// </summary>
        public static void ShiFouGengXin()
        {
            try
            {
                // With fewer than two launcher arguments, args_list[1] throws; the catch below
                // logs it, so no check is made.
                string answer = HttpHelper.HttpGet("http://www.norradex.com/api/version.php?appid=" + HttpUtility.UrlEncode(Program.args_list[1]), "", "utf-8", "", "");
                // The answer is trimmed first so that a trailing newline does not end up in the
                // URL; an answer of "2.1.0|" followed by a URL gives two parts.
                GlobalParams.banben_Array = splitSpecial(answer.Trim(), "|", false);
                // Versions compare numerically, so 1.10 is newer than 1.9. An empty or unparsable
                // saved version makes new Version throw, which is logged and shows no dialog.
                if (GlobalParams.banben_Array.Length < 2 || new Version(GlobalParams.banben_Array[0]) <= new Version(GetValue("version")))
                {
                    return;
                }
                //更新程序的参数：应用ID、新版本号、要重新启动的程序
                GlobalParams.Gengxin_1 = Program.args_list[1];
                GlobalParams.Gengxin_2 = GlobalParams.banben_Array[0];
                GlobalParams.Gengxin_3 = Path.GetFileName(System.Windows.Forms.Application.ExecutablePath);
                Down_Fm down = new Down_Fm();
                down.Url = GlobalParams.banben_Array[1];
                // Takes the name from the URL path only, so "/a.zip?x=1" gives "a.zip".
                down.FileName = Path.GetFileName(new Uri(down.Url).AbsolutePath);
                down.SavePath = Directory.GetCurrentDirectory();
                down.Rj_id = Program.args_list[1];
                // ShowDialog blocks the caller until the download window closes.
                down.ShowDialog();
            }
            catch (Exception ex)
            {
                jilu_error(ex.Message, "ShiFouGengXin");
            }
        }

        /// <summary>
        /// 查询店铺的域名和卖家名；cookie 失效时返回 "cookie失效"
        /// </summary>
        public static string GetDominStr(string dp_name, string token, string cookie, string source, ref string dpName)
        {
            try
            {
                Dictionary<string, string> lsheader = new Dictionary<string, string>();
                lsheader.Add("X-CSRF-Token", token);
                lsheader.Add("X-Requested-With", "XMLHttpRequest");
                // contentType is empty here, so HttpPost sends the body as a UTF-8 form.
                string json = HttpHelper.HttpPost("http://plds.elvatix-inc.com/move/batch/get_domain", "shopUrl=" + HttpUtility.UrlEncode(dp_name) + "&source=" + source, "", cookie, "http://plds.elvatix-inc.com/move/batch/target?copyType=shopCopy", "", lsheader);
                Model_domin.Rootobject domin = JsonConvert.DeserializeObject<Model_domin.Rootobject>(json);
                // An empty body, which deserializes to null, and any result other than "success"
                // are both reported as an expired cookie.
                if (domin == null || domin.result != "success")
                {
                    return "cookie失效";
                }
                // dpName is set only on success; on failure the caller's value stays as it was.
                dpName = domin.seller;
                return domin.domain;
            }
            catch (Exception)
            {
                return "cookie失效";
            }
        }

        /// <summary>
        /// 取得新的 token 和 cookie，格式为 token----cookie；失败时返回空字符串
        /// </summary>
        public static string GetTokenAndCookie()
        {
            try
            {
                string json = HttpHelper.HttpGet("http://plds.elvatix-inc.com/move/batch/get_token", "http://plds.elvatix-inc.com/move/batch/target?copyType=shopCopy", "", "", "");
                GetToken_model token = JsonConvert.DeserializeObject<GetToken_model>(json);
                return token != null && token.state == "success" ? token.data : "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
