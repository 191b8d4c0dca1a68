/*
 * Sets one key in config.ini in the working directory, keeping the other pairs. The file is read
 * into a dictionary, the key is replaced or added, and every pair is written back.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TianMaoTaoBao_WholePage.common
{
    /// <summary>
    /// 工作目录下的 key=value 配置文件（SendUrl 是另一个程序在 GoodUrls.txt 写好后查看的标志）
    /// </summary>
    public static class INIhelp
    {
        static string path = Path.Combine(Directory.GetCurrentDirectory(), "config.ini");

        /// <summary>
        /// 写入配置
        /// </summary>
        public static void SetValue(string key, string value)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    if (i > 0) dic[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            dic[key] = value;
            File.WriteAllLines(path, dic.Select(kv => kv.Key + "=" + kv.Value));
        }
    }
}
