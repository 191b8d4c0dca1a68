/*
 * Drives the JsLb window inside the test process: each test builds a Form1 from chosen launcher
 * arguments, shows it and lets its Load run, then finds controls by name, sets them and clicks
 * buttons. It checks the texts reported and what is left in the goods URL box. Liebian is the
 * shared path for a full run: it fills every input, picks the mode and the side, starts the run
 * and returns the output split into lines. Two tests go outside the form. One starts JsLb.exe
 * under mono and waits for it to exit on its own. The other points BROWSER at a script that logs
 * each address it is handed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using JsLb;
using JsLb.common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// JsLb's jobs through Form1 as Program starts it. Each test sets Program.args_list, the
    /// launcher's arguments, in its own call.
    /// </summary>
    public class JsLbTests
    {
        /// <summary>
        /// Nine launcher arguments that pass the version checks. Other tests clone this array and
        /// change one position: index 2 to fall below the full version, index 5 to near expiry.
        /// Empty entries stay empty in-process but must become x on a real command line.
        /// </summary>
        static readonly string[] Licence = { "JsLb", "101", "0", "", "", "36000", "0", "", "" };
        /// <summary>
        /// Four keyword lines joined by CRLF, the separator the tests split on. Four lines are
        /// enough for counts of 2 and 3, since a count above the number of keyword lines is
        /// refused.
        /// </summary>
        const string Keywords = "红色连衣裙夏季新款\r\n韩版修身显瘦\r\n雪纺长裙女\r\n碎花裙子";
        /// <summary>
        /// Two goods. Output comes back grouped or interleaved by these two ids.
        /// </summary>
        const string Urls = "https://item.taobao.com/item.htm?id=1\r\nhttps://item.taobao.com/item.htm?id=2";

        /// <summary>
        /// The arguments are stored before the form exists so that Load, which runs during Show and
        /// DoEvents, sees them. Texts reported while loading are added to shown only when the
        /// caller passes a list.
        /// </summary>
        static Form1 Open(string[] args, List<string> shown = null)
        {
            Program.args_list = args.ToList();
            Form1 form = new Form1();
            List<string> texts = Ui.Messages(() => { form.Show(); Application.DoEvents(); });
            if (shown != null) shown.AddRange(texts);
            return form;
        }

        static TextBox Box(Form1 form, string name)
        {
            return Ui.Get<TextBox>(form, name);
        }

        /// <summary>
        /// The URL box is both input and output: after the run its lines are the results, each one
        /// a goods URL and a title joined by six equals signs. mode picks rb_suijiDy or rb_suijiZh,
        /// side picks rb_Qian or rb_Hou, and mixed ticks checkBox1.
        /// </summary>
        static string[] Liebian(Form1 form, string mode, string side, bool mixed, string cishu, string keywords = Keywords, string keyBt = "包邮")
        {
            Box(form, "txt_keyCi").Text = keywords;
            Box(form, "txt_goodsUrl").Text = Urls;
            Box(form, "txt_liebianCishu").Text = cishu;
            Box(form, "txt_KeyBt").Text = keyBt;
            Ui.Get<RadioButton>(form, mode).Checked = true;
            Ui.Get<RadioButton>(form, side).Checked = true;
            Ui.Get<CheckBox>(form, "checkBox1").Checked = mixed;
            // The click must report exactly the done message. A validation message fails the test
            // here instead of in the caller.
            Assert.Equal(new[] { "裂变完成！" }, Ui.Messages(() => Ui.Click(form, "btn_startliebian"), 1));
            // Blank lines are dropped, so the length of the result equals the number of titles
            // produced.
            return Box(form, "txt_goodsUrl").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void RandomDrawPutsTheKeywordInFront()
        {
            Form1 form = Open(Licence);
            string[] lines = Liebian(form, "rb_suijiDy", "rb_Qian", false, "3");
            Assert.Equal(6, lines.Length);
            string[] keys = Keywords.Split(new[] { "\r\n" }, StringSplitOptions.None);
            for (int i = 0; i < 6; i++)
            {
                string[] pair = lines[i].Split(new[] { "======" }, StringSplitOptions.None);
                Assert.Equal(Urls.Split(new[] { "\r\n" }, StringSplitOptions.None)[i / 3], pair[0]);
                // With the front side, 包邮 leads the title. The remainder must equal one whole
                // keyword line, so this mode draws a line rather than building a title from
                // pieces.
                Assert.StartsWith("包邮", pair[1]);
                Assert.Contains(pair[1].Substring(2), keys);
            }
            // within one goods no keyword line is drawn twice
            Assert.Equal(3, lines.Take(3).Distinct().Count());
            Assert.Equal(3, lines.Skip(3).Distinct().Count());
            form.Close();
        }

        [Fact]
        public void RandomCombineFillsSixtyWithTheKeywordAtTheBack()
        {
            Form1 form = Open(Licence);
            // Two URLs with a count of 2 give four lines.
            string[] lines = Liebian(form, "rb_suijiZh", "rb_Hou", false, "2");
            Assert.Equal(4, lines.Length);
            foreach (string line in lines)
            {
                string title = line.Split(new[] { "======" }, StringSplitOptions.None)[1];
                Assert.EndsWith("包邮", title);
                // Combine mode fills each title toward a length of 60 as measured by
                // Helper.getStringLength. With the back side the required keyword ends the title;
                // either 59 or 60 is accepted.
                Assert.InRange(Helper.getStringLength(title), 59, 60);
            }
            form.Close();
        }

        [Fact]
        public void MixedOrderShowsOneTitlePerGoodsEachRound()
        {
            Form1 form = Open(Licence);
            string[] lines = Liebian(form, "rb_suijiDy", "rb_Qian", true, "2");
            // With checkBox1 ticked, output runs round by round (goods 1, goods 2, then again)
            // instead of all titles of one goods first. Substring(IndexOf("id="), 4) cuts out
            // "id=1" or "id=2" from each line.
            Assert.Equal(new[] { "id=1", "id=2", "id=1", "id=2" }, lines.Select(l => l.Substring(l.IndexOf("id="), 4)));
            form.Close();
            // one keyword line, already 60 long, no required keyword: every title is that line
            form = Open(Licence);
            string keyword = string.Concat(Enumerable.Repeat("连衣裙", 10));
            // A single keyword line with a count of 3 still runs in combine mode, so the
            // line-count check seen in StartChecksItsFields does not stop this mode.
            lines = Liebian(form, "rb_suijiZh", "rb_Qian", true, "3", keyword, "");
            Assert.Equal(new[] { "id=1", "id=2", "id=1", "id=2", "id=1", "id=2" }, lines.Select(l => l.Substring(l.IndexOf("id="), 4)));
            // Each line ends with the separator followed by the bare keyword, so nothing was added
            // to or cut from it.
            Assert.All(lines, l => Assert.EndsWith("======" + keyword, l));
            form.Close();
        }

        [Fact]
        public void CountIsSavedReadBackAndTakesDigitsOnly()
        {
            Form1 form = Open(Licence);
            Box(form, "txt_liebianCishu").Text = "5";
            // Closing the form stores the count under the box's own name, and the next Open puts
            // the stored value back into the box.
            form.Close();
            Assert.Equal("5", IniHelper.GetValue("txt_liebianCishu"));
            form = Open(Licence);
            Assert.Equal("5", Box(form, "txt_liebianCishu").Text);
            KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7');
            // The handler is called directly with one letter and one digit. The letter is marked
            // handled, so the box drops it, while the digit passes through.
            Ui.Call(form, "txt_liebianCishu_KeyPress", form, letter);
            Ui.Call(form, "txt_liebianCishu_KeyPress", form, digit);
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);
            // A stored 0 does not come back. The reopened form shows 3 instead.
            Box(form, "txt_liebianCishu").Text = "0";
            form.Close();
            form = Open(Licence);
            Assert.Equal("3", Box(form, "txt_liebianCishu").Text);
            form.Close();
        }

        [Fact]
        public void StartChecksItsFields()
        {
            Form1 form = Open(Licence);
            // With both boxes empty, the emptiness check answers before any other check.
            Assert.Equal(new[] { "关键词和商品网址都不能为空" }, Ui.Messages(() => Ui.Click(form, "btn_startliebian"), 1));
            Box(form, "txt_keyCi").Text = "连衣裙\r\n半身裙";
            Box(form, "txt_goodsUrl").Text = Urls;
            Box(form, "txt_liebianCishu").Text = "3";
            // Two keyword lines against a count of 3 are refused.
            Assert.Equal(new[] { "关键词行数不能小于裂变次数" }, Ui.Messages(() => Ui.Click(form, "btn_startliebian"), 1));
            Box(form, "txt_liebianCishu").Text = "";
            Ui.Get<RadioButton>(form, "rb_suijiZh").Checked = true;
            Assert.Single(Ui.Messages(() => Ui.Click(form, "btn_startliebian"), 1)); // the count's format error
            // The URL box still holds its input, so a refused start writes no output.
            Assert.Equal(Urls, Box(form, "txt_goodsUrl").Text);
            form.Close();
        }

        [Fact]
        public void StopEndsTheRunWithoutTheDoneMessage()
        {
            Form1 form = Open(Licence);
            Box(form, "txt_keyCi").Text = Keywords;
            // With 300 goods the run is long enough to stop part-way. A finished run at a count of
            // 3 would leave 300 × 3 = 900 titles, so fewer than 900 non-empty lines shows that the
            // run ended early.
            Box(form, "txt_goodsUrl").Text = string.Join("\r\n", Enumerable.Range(1, 300).Select(i => "https://item.taobao.com/item.htm?id=" + i));
            Ui.Get<RadioButton>(form, "rb_suijiZh").Checked = true;
            // Stop is clicked straight after Start on the same thread. No text at all may be
            // reported, so the done message is not shown for a stopped run.
            List<string> shown = Ui.Messages(() => { Ui.Click(form, "btn_startliebian"); Ui.Click(form, "btn_StopLiebian"); });
            Assert.Empty(shown);
            Assert.True(Box(form, "txt_goodsUrl").Lines.Count(l => l != "") < 900);
            form.Close();
        }

        [Fact]
        public void StartDuringARunLeavesThatRunAlone()
        {
            Form1 form = Open(Licence);
            TextBox output = Box(form, "txt_goodsUrl");
            Box(form, "txt_keyCi").Text = Keywords;
            output.Text = string.Join("\r\n", Enumerable.Range(1, 40).Select(i => "https://item.taobao.com/item.htm?id=" + i));
            Box(form, "txt_liebianCishu").Text = "3";
            Ui.Get<RadioButton>(form, "rb_suijiZh").Checked = true;
            // the second click comes while the first run is appending its titles; then stop
            int kept = -1;
            EventHandler again = null;
            again = (sender, e) =>
            {
                // TextChanged fires while the run rewrites the box. Returning at three lines or
                // fewer waits until titles are being appended, and unhooking first keeps the
                // handler's own clicks from running it again.
                if (output.Lines.Length <= 3) return;
                output.TextChanged -= again;
                Ui.Click(form, "btn_startliebian");
                kept = output.Lines.Length;
                Ui.Click(form, "btn_StopLiebian");
            };
            output.TextChanged += again;
            Assert.Empty(Ui.Messages(() => { Ui.Click(form, "btn_startliebian"); Ui.Pump(() => kept >= 0); }));
            // More than three lines after the second click means that click neither cleared nor
            // restarted the output.
            Assert.True(kept > 3, "lines left after the second click: " + kept);
            // Every line holding exactly one separator means no input URL was left unprocessed and
            // no title was processed a second time.
            Assert.All(output.Lines.Where(l => l != ""), l => Assert.Equal(2, l.Split(new[] { "======" }, StringSplitOptions.None).Length));
            form.Close();
        }

        [Fact]
        public void WithoutArgumentsEveryToolAsksForTheUpgrade()
        {
            List<string> shown = new List<string>();
            // Empty launcher arguments.
            Form1 form = Open(new string[0], shown);
            Assert.Single(shown); // Load cannot read the missing launcher arguments
            // Each tool refuses with an upgrade message naming its own edition.
            Assert.Equal(new[] { "此为钻石版用户专享功能，如需使用请升级为钻石版。" }, Ui.Messages(() => Ui.Click(form, "btn_startliebian"), 1));
            Assert.Equal(new[] { "此为至尊版用户专享功能，如需使用请升级为至尊版。" }, Ui.Messages(() => Ui.Click(form, "btn_zhantie"), 1));
            form.Close();
        }

        [Fact]
        public void NotTheFullVersionDoesNothing()
        {
            // Clone keeps the shared Licence array unchanged for the other tests.
            string[] args = (string[])Licence.Clone();
            args[2] = "1";
            Form1 form = Open(args);
            Box(form, "txt_keyCi").Text = Keywords;
            Box(form, "txt_goodsUrl").Text = Urls;
            // With index 2 set to 1, Start reports nothing and writes nothing.
            Assert.Empty(Ui.Messages(() => Ui.Click(form, "btn_startliebian")));
            Assert.Equal(Urls, Box(form, "txt_goodsUrl").Text);
            form.Close();
        }

        [Fact]
        public void ExpiryTickEndsTheProgram()
        {
            // started as the launcher starts it, two seconds before expiry
            string[] args = (string[])Licence.Clone();
            args[5] = "2";
            // Empty arguments become x because an empty word vanishes from a space-joined command
            // line and would shift every later position.
            Process jslb = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JsLb.exe") + "\" " + string.Join(" ", args.Select(a => a == "" ? "x" : a))) { UseShellExecute = false });
            try
            {
                // The program must still be running after 1 second and must exit within the next
                // 10.
                Assert.False(jslb.WaitForExit(1000));
                Assert.True(jslb.WaitForExit(10000));
            }
            finally
            {
                // Killing it here means a failed assertion leaves no process behind.
                if (!jslb.HasExited) jslb.Kill();
            }
        }

        [Fact]
        public void PasteImportCopyAndExport()
        {
            Form1 form = Open(Licence);
            Clipboard.SetText("dress\r\nskirt"); // Mono's X11 clipboard carries Latin-1 only
            Ui.Click(form, "btn_zhantie");
            Assert.Equal("dress\r\nskirt", Box(form, "txt_keyCi").Text);
            Clipboard.SetText(Urls);
            Ui.Click(form, "btn_zhantieWz");
            Assert.Equal(Urls, Box(form, "txt_goodsUrl").Text);

            string dir = Path.Combine(Path.GetTempPath(), "jslb" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Both files are written in GB2312, so the import has to decode that code page to give
            // back the same text.
            File.WriteAllText(Path.Combine(dir, "keys.txt"), "毛衣\r\n开衫", Encoding.GetEncoding("GB2312"));
            File.WriteAllText(Path.Combine(dir, "urls.txt"), "https://item.taobao.com/item.htm?id=9", Encoding.GetEncoding("GB2312"));
            // Each import is given the path of the file to read.
            Ui.Messages(() => Ui.Click(form, "btn_daoru"), 0, Path.Combine(dir, "keys.txt"));
            Assert.Equal("毛衣\r\n开衫", Box(form, "txt_keyCi").Text);
            Ui.Messages(() => Ui.Click(form, "btn_DrSpWz"), 0, Path.Combine(dir, "urls.txt"));
            Assert.Equal("https://item.taobao.com/item.htm?id=9", Box(form, "txt_goodsUrl").Text);

            Box(form, "txt_goodsUrl").Text = "u1======t1\r\nu2======t2";
            // Copy puts the box text on the clipboard unchanged.
            Ui.Click(form, "btn_fuzhi");
            Assert.Equal("u1======t1\r\nu2======t2", Clipboard.GetText());
            string saved = Path.Combine(dir, "out.txt");
            // Export writes the box to the given path, ends the file with a trailing CRLF, and
            // reports success.
            Assert.Equal(new[] { "导入文件成功!" }, Ui.Messages(() => Ui.Click(form, "btn_DcLiebian"), 1, saved));
            Assert.Equal("u1======t1\r\nu2======t2\r\n", File.ReadAllText(saved));
            form.Close();
        }

        [Fact]
        public void LinksOpenInTheDefaultBrowser()
        {
            string log = Path.GetTempFileName();
            string browser = log + ".sh";
            // The script appends its first argument to log, one line per opened address.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> " + log + "\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            // The test relies on the three links being opened through the program named in
            // BROWSER.
            Environment.SetEnvironmentVariable("BROWSER", browser);
            Form1 form = Open(Licence);
            Ui.Click(form, "btn_chakanJc");
            Ui.Click(form, "btn_SjZhizun");
            Ui.Call(form, "linkLabel1_LinkClicked", form, null);
            // Waits up to 10 seconds for all three addresses.
            Assert.True(Ui.Pump(() => File.ReadAllLines(log).Length == 3, 10000));
            string[] opened = File.ReadAllLines(log);
            // The three lines are joined so that the order in which the links open does not
            // matter.
            Assert.Contains("positionkey=153", opened[0] + opened[1] + opened[2]);
            Assert.Contains("appid=101", opened[0] + opened[1] + opened[2]);
            Assert.Contains("positionkey=1153", opened[0] + opened[1] + opened[2]);
            form.Close();
        }
    }
}
