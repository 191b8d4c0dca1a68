/*
 * Extracts every entry of a zip archive under targetDir, creating folders as needed. Entries with
 * an empty Name are folder entries and only become directories.
 */
using System.IO;
using System.IO.Compression;

namespace MoGuJie.common
{
    /// <summary>
    /// 压缩包处理
    /// </summary>
    public static class zipHelper
    {
        /// <summary>
        /// 把压缩包解压到目标目录
        /// </summary>
        public static void Decompression(string zipPath, string targetDir, bool overwrite)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipPath))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string path = Path.GetFullPath(Path.Combine(targetDir, entry.FullName));
                    if (entry.Name == "")
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // With overwrite false, an existing file makes ExtractToFile throw
                    // IOException, leaving earlier entries already written.
                    entry.ExtractToFile(path, overwrite);
                }
            }
        }
    }
}
