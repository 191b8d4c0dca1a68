/*
 * Checks the two parts of TianMaoTaoBao_WholePage that use the network, with every outside request
 * sent through an http proxy that is a local OutsideServer process. Server prepares that process's
 * inputs: a two-row table, plus a release folder holding a version file and a zip with a stub
 * updater. It then starts the server and waits for its first output line. The grab test swaps the
 * default web proxy in-process. Update instead starts the real program with http_proxy set and
 * hands it to a check. Each test kills what it started in its finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Pdd;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 抓取大淘客 and the update check, against stubs/OutsideServer reached through the proxy setting.
    /// </summary>
    public class OutsideTests
    {
        static string Dir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "outside" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Starts the replacement server on a free port with a gid table and a release of the given version for app 101.</summary>
        static Process Server(string dir, string version, out string proxy)
        {
            // The grab test expects item ids 5550001 and 5550002, the second column of these rows.
            File.WriteAllText(Path.Combine(dir, "table.txt"), "801 5550001\n802 5550002\n");
            string release = Path.Combine(dir, "release");
            Directory.CreateDirectory(release);
            File.WriteAllText(Path.Combine(release, "version.txt"), version);
            string updater = Path.Combine(dir, "m_update101.exe");
            // The stub updater writes its arguments, joined by spaces, to updated.txt in its
            // working directory, which lets a test see how it was started.
            File.WriteAllText(Path.Combine(dir, "updater.cs"), "class U { static void Main(string[] a) { System.IO.File.WriteAllText(\"updated.txt\", string.Join(\" \", a)); } }");
            Process.Start(new ProcessStartInfo("mcs", "-out:\"" + updater + "\" \"" + Path.Combine(dir, "updater.cs") + "\"") { UseShellExecute = false }).WaitForExit();
            using (ZipArchive zip = ZipFile.Open(Path.Combine(release, "101.zip"), ZipArchiveMode.Create))
            {
                zip.CreateEntryFromFile(updater, "m_update101.exe");
            }
            // FreePort releases the port before the server binds it, so another process could take
            // it in between.
            int port = Pages.FreePort();
            proxy = "http://127.0.0.1:" + port;
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OutsideServer.exe") + "\" " + port + " \"" + Path.Combine(dir, "table.txt") + "\" \"" + release + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocking on the first line keeps callers from sending requests before the server is
            // listening.
            server.StandardOutput.ReadLine(); // listening
            return server;
        }

        /// <summary>Starts the program as the launcher does, with its arguments, pointed at the server.</summary>
        static Process Caiji(string dir, string proxy)
        {
            string work = Path.Combine(dir, "work");
            Directory.CreateDirectory(work);
            // Empty launcher arguments are passed as x. The work folder receives config.ini, the
            // downloaded zip and updated.txt.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TianMaoTaoBao_WholePage.exe") + "\" Caiji 101 0 864000 x 0 0 x x") { UseShellExecute = false, WorkingDirectory = work };
            start.EnvironmentVariables["http_proxy"] = proxy;
            return Process.Start(start);
        }

        [Fact]
        public void DataokeGrabGetsTaobaoItemLinks()
        {
            string proxy;
            Process server = Server(Dir(), "1.0.0", out proxy);
            IWebProxy before = WebRequest.DefaultWebProxy;
            // The second argument is BypassOnLocal, asking that local addresses skip the proxy.
            // The process-wide setting is put back in finally so later tests are not routed
            // through a killed server.
            WebRequest.DefaultWebProxy = new WebProxy(proxy, true);
            try
            {
                // The form is built in-process with an empty argument list.
                TianMaoTaoBao_WholePage.Program.args_list = new System.Collections.Generic.List<string>();
                Fm_UrlCaiji form = new Fm_UrlCaiji();
                form.Show();
                string url = Pages.Serve("www.dataoke.com/qlist/?page=1", "dataoke.html");
                Ui.Get<TextBox>(form, "txt_wangzhi").Text = url;
                Ui.Click(form, "btn_zhuandao");
                // Waits until the embedded browser has navigated to the fixture page.
                Assert.True(Ui.Pump(() => form.webBrowser1.Address == url));
                Ui.Click(form, "btn_zhuqudtk");
                // The grab has finished once btn_zhuandao is enabled again and both table rows are
                // in the grid, allowing up to 30 seconds.
                Assert.True(Ui.Pump(() => Ui.Get<Button>(form, "btn_zhuandao").Enabled && Ui.Get<DataGridView>(form, "dgv_UrlCaiji").Rows.Count == 2, 30000));
                DataGridView grid = Ui.Get<DataGridView>(form, "dgv_UrlCaiji");
                // Cells 2, 3 and 4 hold the title, the item link built from the table's second
                // column, and the price.
                Assert.Equal(new[] { "大淘客商品一", "https://item.taobao.com/item.htm?id=5550001", "9.90" }, new[] { "" + grid.Rows[0].Cells[2].Value, "" + grid.Rows[0].Cells[3].Value, "" + grid.Rows[0].Cells[4].Value });
                Assert.Equal("https://item.taobao.com/item.htm?id=5550002", "" + grid.Rows[1].Cells[3].Value);
                form.Hide();
            }
            finally
            {
                WebRequest.DefaultWebProxy = before;
                server.Kill();
            }
        }

        /// <summary>Starts the program with the launcher's arguments against a release of the version, then checks it.</summary>
        static void Update(string version, Action<Process, string> check)
        {
            string dir = Dir(), proxy;
            Process server = Server(dir, version, out proxy);
            Process caiji = Caiji(dir, proxy);
            try
            {
                check(caiji, Path.Combine(dir, "work"));
            }
            finally
            {
                if (!caiji.HasExited) caiji.Kill();
                server.Kill();
            }
        }

        [Fact]
        public void NewerReleaseIsDownloadedUnzippedAndItsUpdaterStarted()
        {
            Update("9.9.9", (caiji, work) =>
            {
                // The program exits on its own after starting the updater.
                Assert.True(caiji.WaitForExit(30000));
                string updated = Path.Combine(work, "updated.txt"), text = "";
                // Reads can fail while the updater is still writing, so they are retried until the
                // expected arguments appear: app id, new version, program file name.
                Assert.True(Ui.Pump(() => { try { text = File.ReadAllText(updated); } catch (IOException) { } return text == "101 9.9.9 TianMaoTaoBao_WholePage.exe"; }, 30000), "updated.txt: " + text);
                // The downloaded zip is removed once it has been unpacked.
                Assert.False(File.Exists(Path.Combine(work, "101.zip")));
            });
        }

        [Fact]
        public void FailedDownloadSaysSoAndClosesTheUpgradeWindow()
        {
            // an address that answers 404, handed over as the update check does
            string missing = Pages.Serve("www.norradex.com/download/101.zip", "dataoke.html").Replace("101.zip", "102.zip");
            MoGuJie.Down_Fm down = new MoGuJie.Down_Fm { Url = missing, FileName = "102.zip", SavePath = Dir(), Rj_id = "101" };
            // Showing the window runs the download, which must report exactly one failure text.
            Assert.StartsWith("升级失败：", Assert.Single(Ui.Messages(() => down.Show(), 1)));
            // The window disposes itself after a failed download.
            Assert.True(Ui.Pump(() => down.IsDisposed));
        }

        [Fact]
        public void SameVersionOpensTheMainWindow()
        {
            Update("1.6.1", (caiji, work) =>
            {
                // With equal versions the program keeps running past 6 seconds, writes SendUrl=0
                // to config.ini, and extracts no updater.
                Assert.False(caiji.WaitForExit(6000));
                Assert.Contains("SendUrl=0", File.ReadAllLines(Path.Combine(work, "config.ini")));
                Assert.False(File.Exists(Path.Combine(work, "m_update101.exe")));
            });
        }
    }
}
