/*
 * Keeps key=value pairs in JsLb.ini. Each GetValue and SetValue rereads the whole file, so edits
 * made by other writers are seen, and SetValue rewrites every line.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JsLb.common
{
    /// <summary>
    /// 工作目录下的 key=value 配置文件
    /// </summary>
    public static class IniHelper
    {
        /// <summary>
        /// Fixed on first use of the class; changing the current directory later does not move the
        /// file.
        /// </summary>
        static string path = Path.Combine(Directory.GetCurrentDirectory(), "JsLb.ini");

        /// <summary>
        /// 读取配置，不存在时返回空字符串
        /// </summary>
        public static string GetValue(string key)
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : "";
        }

        /// <summary>
        /// 写入配置
        /// </summary>
        public static void SetValue(string key, string value)
        {
            Dictionary<string, string> dic = Read();
            dic[key] = value;
            File.WriteAllLines(path, dic.Select(kv => kv.Key + "=" + kv.Value));
        }

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    // i > 0 skips lines with no '=' or with '=' first. The split is at the first
                    // '=', so "a=b=c" gives key "a" and value "b=c". A later duplicate key wins.
                    if (i > 0) dic[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            return dic;
        }
    }
}
