/*
 * Drives Fm_UrlCaiji through its buttons and grid handlers, then checks the browser address, the
 * grid rows and the files the form writes in the working directory. Open builds each form with an
 * empty Program.args_list. Go types an address and clicks the go button, then waits for that
 * address. Grab also clicks a site's grab button and reads the rows once the form's zhuaqu_state
 * is "1" and navigation is enabled again. Grabbed gives a form holding the three rows of the
 * Taobao search fixture, which most grid tests start from. One test instead runs the built program
 * under mono in its own temporary directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pdd;
using TianMaoTaoBao_WholePage;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Fm_UrlCaiji's jobs as Program starts it, with pages served from 127.0.0.1. Forms are hidden,
    /// not closed: closing ends the whole process.
    /// </summary>
    public class CaijiTests
    {
        static Fm_UrlCaiji Open()
        {
            // args_list is static, so it is reset here to stop arguments left by an earlier test
            // from reaching the new form.
            Program.args_list = new List<string>();
            Fm_UrlCaiji form = new Fm_UrlCaiji();
            form.Show();
            // Lets the messages raised by Show run before the test touches any control.
            Application.DoEvents();
            return form;
        }

        static TextBox Box(Fm_UrlCaiji form, string name)
        {
            return Ui.Get<TextBox>(form, name);
        }

        static DataGridView Grid(Fm_UrlCaiji form)
        {
            return Ui.Get<DataGridView>(form, "dgv_UrlCaiji");
        }

        static void Go(Fm_UrlCaiji form, string url)
        {
            Box(form, "txt_wangzhi").Text = url;
            Ui.Click(form, "btn_zhuandao");
            WaitFor(form, url);
        }

        static void WaitFor(Fm_UrlCaiji form, string url)
        {
            // Both the browser and the address box must show the url; on failure the message gives
            // the address actually reached.
            Assert.True(Ui.Pump(() => form.webBrowser1.Address == url && Box(form, "txt_wangzhi").Text == url), "address " + form.webBrowser1.Address);
        }

        /// <summary>Loads the fixture at the page's address, clicks the grab button and returns the rows (title, url, price).</summary>
        static List<string[]> Grab(Fm_UrlCaiji form, string page, string fixture, string button)
        {
            Go(form, Pages.Serve(page, fixture));
            Ui.Click(form, button);
            // Rows are read only after the grab has ended and the go button is enabled again.
            Assert.True(Ui.Pump(() => Ui.Get<string>(form, "zhuaqu_state") == "1" && Ui.Get<Button>(form, "btn_zhuandao").Enabled));
            return Rows(form);
        }

        static List<string[]> Rows(Fm_UrlCaiji form)
        {
            // Cell 0 is the row number and cell 1 the tick box, so cells 2 to 4 are title, link
            // and price; "" + Value turns a null into "".
            return Grid(form).Rows.Cast<DataGridViewRow>().Select(r => new[] { "" + r.Cells[2].Value, "" + r.Cells[3].Value, "" + r.Cells[4].Value }).ToList();
        }

        static Fm_UrlCaiji Grabbed()
        {
            Fm_UrlCaiji form = Open();
            Grab(form, "s.taobao.com/search?q=qun", "taobao_search.html", "btn_zhuaQuKey");
            return form;
        }

        static void Tick(Fm_UrlCaiji form, params int[] rows)
        {
            // Calls the click handler for column 1 of each row, which toggles that row's tick.
            foreach (int r in rows) Ui.Call(form, "dgv_UrlCaiji_CellContentClick", form, new DataGridViewCellEventArgs(1, r));
        }

        static bool[] Ticks(Fm_UrlCaiji form)
        {
            // Convert.ToBoolean gives false for a null cell, so a row never ticked reads false.
            return Grid(form).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells[1].Value)).ToArray();
        }

        [Fact]
        public void StartsWithoutArgumentsAndClearsSendUrl()
        {
            string dir = Path.Combine(Path.GetTempPath(), "caiji" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "config.ini"), "SendUrl=1\n");
            // The program's INIhelp uses the current directory, so WorkingDirectory makes it use
            // the config.ini written above. The exe path is quoted in case it contains spaces.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TianMaoTaoBao_WholePage.exe") + "\"") { UseShellExecute = false, WorkingDirectory = dir };
            Process caiji = Process.Start(start);
            try
            {
                // WaitForExit returning false means the program was still running after four
                // seconds, so starting with no arguments does not end it.
                Assert.False(caiji.WaitForExit(4000));
                Assert.Contains("SendUrl=0", File.ReadAllLines(Path.Combine(dir, "config.ini")));
            }
            finally
            {
                // Killed in finally because the program would otherwise keep running after the
                // test.
                caiji.Kill();
            }
        }

        [Fact]
        public void BrowserGoesBackForwardAndHome()
        {
            Fm_UrlCaiji form = Open();
            string a = Pages.Serve("a.example/page?x=1", "taobao_shop.html"), b = Pages.Serve("b.example/page?x=2", "taobao_search.html");
            Go(form, a);
            // The shop fixture's marker must be in the loaded source, proving page a was actually
            // fetched.
            Assert.Contains("J_TItems", form.webBrowser1.GetMainFrame().GetSourceAsync().Result);
            Go(form, b);
            // Back returns to a, and Forward then returns to b, since no new load cut the history
            // between them.
            Ui.Click(form, "btn_houtui");
            WaitFor(form, a);
            Ui.Click(form, "btn_Qianjin");
            WaitFor(form, b);
            // Paste only fills the address box; the test checks the text and does not wait for a
            // load.
            Clipboard.SetText(a);
            Ui.Click(form, "btn_ZhanTie");
            Assert.Equal(a, Box(form, "txt_wangzhi").Text);
            Ui.Click(form, "btn_clear");
            Assert.Equal("", Box(form, "txt_wangzhi").Text);
            string[][] homes =
            {
                new[] { "btn_tbzhuye", "https://www.taobao.com/" }, new[] { "btn_tblmZhuye", "https://pub.alimama.com/promo/search/index.htm?" },
                new[] { "btn_1688zhuye", "https://www.1688.com/" }, new[] { "btn_1688pjzhuye", "https://pjjx.1688.com" },
                new[] { "btn_dtkzhuye", "http://www.dataoke.com/qlist/" }, new[] { "btn_jdzhuye", "https://www.jd.com" },
                new[] { "button2", "https://item.publish.taobao.com/taobao/manager/render.htm?tab=on_sale" },
            };
            // Each home button must load its fixed address exactly.
            foreach (string[] home in homes)
            {
                Ui.Click(form, home[0]);
                WaitFor(form, home[1]);
            }
            // a 1688 wholesale search with no keyword is reloaded decoded, as one with a keyword is
            Box(form, "txt_wangzhi").Text = "https://s.1688.com/daixiao/offer_search.htm?sortType=%E9%94%80%E9%87%8F";
            Ui.Click(form, "btn_zhuandao");
            WaitFor(form, "https://s.1688.com/daixiao/offer_search.htm?sortType=销量");
            form.Hide();
        }

        [Fact]
        public void NextPageStepsEachSite()
        {
            Fm_UrlCaiji form = Open();
            // The pairs show how each site steps to the next page. Taobao search adds 44 to s
            // (44→88, or appends s=44 when s is absent) and keeps any later parameters and the
            // fragment. A Taobao shop adds 1 to pageNo. A 1688 search appends beginPage=2 when it
            // has none. A 1688 shop adds 1 to pageNum, alimama adds 1 to toPage, and JD adds 2 to
            // page (3→5).
            string[][] pages =
            {
                new[] { "https://s.taobao.com/search?q=a&s=44", "https://s.taobao.com/search?q=a&s=88" },
                new[] { "https://s.taobao.com/search?q=a", "https://s.taobao.com/search?q=a&s=44" },
                new[] { "https://s.taobao.com/search?q=a&s=44&sort=sale#J_Filter", "https://s.taobao.com/search?q=a&s=88&sort=sale#J_Filter" },
                new[] { "https://shop1.taobao.com/search.htm?a=1&pageNo=2", "https://shop1.taobao.com/search.htm?a=1&pageNo=3" },
                new[] { "https://s.1688.com/selloffer/offer_search.htm?k=a", "https://s.1688.com/selloffer/offer_search.htm?k=a&beginPage=2" },
                new[] { "https://shop.1688.com/page/offerlist.htm?pageNum=3", "https://shop.1688.com/page/offerlist.htm?pageNum=4" },
                new[] { "https://pub.alimama.com/promo/search/index.htm?q=a&toPage=1", "https://pub.alimama.com/promo/search/index.htm?q=a&toPage=2" },
                new[] { "https://search.jd.com/Search?keyword=a&page=3", "https://search.jd.com/Search?keyword=a&page=5" },
            };
            foreach (string[] page in pages)
            {
                Box(form, "txt_wangzhi").Text = page[0];
                Ui.Click(form, "button3");
                WaitFor(form, page[1]);
            }
            form.Hide();
        }

        [Fact]
        public void GrabsTaobaoSearchAndShopLayouts()
        {
            Fm_UrlCaiji form = Open();
            List<string[]> rows = Grab(form, "s.taobao.com/search?q=qun", "taobao_search.html", "btn_zhuaQuKey");
            // Prices are shown with two decimals, and the header of column 0 shows the row count
            // as "共3".
            Assert.Equal(new[] { "红色连衣裙夏季", "https://item.taobao.com/item.htm?id=1001", "10.00" }, rows[0]);
            Assert.Equal(new[] { "雪纺半身裙包邮", "https://item.taobao.com/item.htm?id=1003", "100.00" }, rows[2]);
            Assert.Equal("共3", Grid(form).Columns[0].HeaderText);
            // The grid is not cleared between grabs: the two shop rows land at indices 3 and 4
            // after the three search rows, and the last is numbered "5".
            rows = Grab(form, "shop1.taobao.com/search.htm?x=1", "taobao_shop.html", "btn_zhuaQuKey");
            Assert.Equal(new[] { "男士衬衫", "https://item.taobao.com/item.htm?id=2001", "88.00" }, rows[3]);
            Assert.Equal(new[] { "休闲西裤", "https://item.taobao.com/item.htm?id=2002", "128.00" }, rows[4]);
            Assert.Equal("5", "" + Grid(form).Rows[4].Cells[0].Value);
            form.Hide();
        }

        [Fact]
        public void GrabsSellerCentreAndWritesResultTxt()
        {
            Fm_UrlCaiji form = Open();
            List<string[]> rows = Grab(form, "item.publish.taobao.com/taobao/manager/render.htm?tab=on_sale", "seller_onsale.html", "btn_DpGoodsZhuaQu");
            Assert.Equal(new[] { "卖家商品一", "https://item.taobao.com/item.htm?id=3001", "25.00" }, rows[0]);
            Assert.Equal(new[] { "卖家商品二", "https://item.taobao.com/item.htm?id=3002", "35.00" }, rows[1]);
            // The seller-centre grab writes the page source to result.txt in the working
            // directory, so the table's class name appears in that file.
            Assert.Contains("next-table-body", File.ReadAllText(Path.Combine(Directory.GetCurrentDirectory(), "result.txt")));
            form.Hide();
        }

        [Fact]
        public void GrabsAlimama1688PingjiaAndJd()
        {
            Fm_UrlCaiji form = Open();
            // Each grab appends to the rows before it. The checked rows therefore sit at the
            // indices that follow the earlier fixtures, and after JD the header counts all 8.
            Assert.Equal(new[] { "联盟商品一", "https://item.taobao.com/item.htm?id=4001", "19.90" }, Grab(form, "pub.alimama.com/promo/search/index.htm?q=a", "alimama.html", "btnZhuQutblm")[0]);
            Assert.Equal(new[] { "棉袜十双", "https://detail.1688.com/offer/5002.html", "6.00" }, Grab(form, "s.1688.com/selloffer/offer_search.htm?keywords=a", "1688_search.html", "btn_zhuaqu1688")[3]);
            Assert.Equal(new[] { "平价商品二", "https://detail.1688.com/offer/6002.html", "9.90" }, Grab(form, "wxb.1688.com/list.html?key=a", "1688_pj.html", "btn_zhuaqu1688pj")[5]);
            List<string[]> rows = Grab(form, "search.jd.com/Search?keyword=a", "jd_search.html", "btn_zhuaqujd");
            Assert.Equal(new[] { "笔记本", "https://item.jd.com/7001.html", "99.00" }, rows[6]);
            Assert.Equal(new[] { "机械键盘", "https://item.jd.com/7002.html", "199.00" }, rows[7]);
            Assert.Equal("共8", Grid(form).Columns[0].HeaderText);
            form.Hide();
        }

        [Fact]
        public void GridTicksDeletesAndOpensLinks()
        {
            Fm_UrlCaiji form = Grabbed();
            Tick(form, 0, 2);
            Assert.Equal(new[] { true, false, true }, Ticks(form));
            // FanXuan inverts every tick, Quanxuan ticks all rows and Quanbuxuan clears them all.
            Ui.Click(form, "btn_FanXuan");
            Assert.Equal(new[] { false, true, false }, Ticks(form));
            Ui.Click(form, "btn_Quanxuan");
            Assert.Equal(new[] { true, true, true }, Ticks(form));
            Ui.Click(form, "btn_Quanbuxuan");
            Assert.Equal(new[] { false, false, false }, Ticks(form));

            // A click in column 3, the link cell of row 1, loads that row's link in the browser.
            Ui.Call(form, "dgv_UrlCaiji_CellContentClick", form, new DataGridViewCellEventArgs(3, 1));
            WaitFor(form, "https://item.taobao.com/item.htm?id=1002");

            // A click in column 5 of row 0 deletes that row, and the header count drops to 2.
            Ui.Call(form, "dgv_UrlCaiji_CellContentClick", form, new DataGridViewCellEventArgs(5, 0));
            Assert.Equal(new[] { "韩版修身长裙", "雪纺半身裙包邮" }, Rows(form).Select(r => r[0]));
            Assert.Equal("共2", Grid(form).Columns[0].HeaderText);
            // After row 0 is deleted, row 1 is "雪纺半身裙包邮". Deleting it leaves one row, renumbered
            // "1".
            Tick(form, 1);
            Ui.Click(form, "btn_del_goods");
            Assert.Equal(new[] { "韩版修身长裙" }, Rows(form).Select(r => r[0]));
            Assert.Equal("1", "" + Grid(form).Rows[0].Cells[0].Value);
            form.Hide();
        }

        [Fact]
        public void PauseHoldsTheGrabAndContinueFinishesIt()
        {
            Fm_UrlCaiji form = Open();
            Go(form, Pages.Serve("s.taobao.com/search?q=qun", "taobao_search.html"));
            Ui.Click(form, "btn_zhuaQuKey");
            // Continue with nothing paused must not fail or change the grab.
            Ui.Click(form, "btn_jixu"); // nothing paused yet
            Ui.Click(form, "btn_zanting");
            Ui.Pump(() => false, 1000);
            // While paused, the grid must still lack some of the fixture's three rows.
            Assert.True(Grid(form).Rows.Count < 3);
            Ui.Click(form, "btn_jixu");
            Assert.True(Ui.Pump(() => Grid(form).Rows.Count == 3));
            Ui.Click(form, "btn_stop");
            Assert.True(Ui.Get<Button>(form, "btn_zhuandao").Enabled);
            // Pausing after Stop, with no grab left, must not fail.
            Ui.Click(form, "btn_zanting"); // nothing left to pause
            form.Hide();
        }

        [Fact]
        public void PriceFilterKeepsTheRangeAndAsksForOne()
        {
            Fm_UrlCaiji form = Grabbed();
            // With both price boxes empty, the filter asks for a price and keeps every row.
            Assert.Equal(new[] { "请填写筛选的价格" }, Ui.Messages(() => Ui.Click(form, "btn_Shaixuan"), 1));
            Box(form, "txt_jiage1").Text = "20";
            // The fixture prices are 10, 50 and 100. A minimum of 20 alone keeps 50 and 100, and
            // the rows are renumbered from 1.
            Ui.Click(form, "btn_Shaixuan");
            Assert.Equal(new[] { "50.00", "100.00" }, Rows(form).Select(r => r[2]));
            Assert.Equal("1", "" + Grid(form).Rows[0].Cells[0].Value);
            Box(form, "txt_jiage1").Text = "";
            Box(form, "txt_jiage2").Text = "60";
            // With the minimum cleared, a maximum of 60 alone keeps only 50.
            Ui.Click(form, "btn_Shaixuan");
            Assert.Equal(new[] { "50.00" }, Rows(form).Select(r => r[2]));

            form = Grabbed();
            Box(form, "txt_jiage1").Text = "50";
            Box(form, "txt_jiage2").Text = "50";
            // A range of 50 to 50 keeps the 50 row, so both bounds are inclusive.
            Ui.Click(form, "btn_Shaixuan");
            Assert.Equal(new[] { "50.00" }, Rows(form).Select(r => r[2]));
            form.Hide();
        }

        [Fact]
        public void KeywordFiltersAndTitleReplace()
        {
            Fm_UrlCaiji form = Grabbed();
            Assert.Equal(new[] { "请填写过滤的关键词" }, Ui.Messages(() => Ui.Click(form, "btn_guolv"), 1));
            Box(form, "txt_guolv").Text = "连衣裙\r\n包邮";
            // The keywords are split by line. guolv drops every row whose title contains any of
            // them, leaving only "韩版修身长裙".
            Ui.Click(form, "btn_guolv");
            Assert.Equal(new[] { "韩版修身长裙" }, Rows(form).Select(r => r[0]));

            form = Grabbed();
            Box(form, "txt_guolv").Text = "连衣裙\r\n包邮";
            // guolvbaoliu does the opposite, keeping only the rows whose titles contain a keyword.
            Ui.Click(form, "btn_guolvbaoliu");
            Assert.Equal(new[] { "红色连衣裙夏季", "雪纺半身裙包邮" }, Rows(form).Select(r => r[0]));
            Box(form, "txt_oldtitle").Text = "裙";
            Box(form, "txt_newtitle").Text = "衫";
            // The replacement changes every occurrence of the old text in each remaining title.
            Ui.Click(form, "btn_tihuan");
            Assert.Equal(new[] { "红色连衣衫夏季", "雪纺半身衫包邮" }, Rows(form).Select(r => r[0]));
            form.Hide();
        }

        [Fact]
        public void ExportsTickedRows()
        {
            Fm_UrlCaiji form = Grabbed();
            Tick(form, 0, 2);
            string dir = Path.Combine(Path.GetTempPath(), "caiji" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string links = Path.Combine(dir, "links.txt"), titles = Path.Combine(dir, "titles.txt"), both = Path.Combine(dir, "both.txt");
            // Each export button ends with the same success message and writes only the ticked
            // rows, 0 and 2.
            Assert.Equal(new[] { "导入文件成功!" }, Ui.Messages(() => Ui.Click(form, "btn_DaoChu"), 1, links));
            Assert.Equal(new[] { "导入文件成功!" }, Ui.Messages(() => Ui.Click(form, "button1"), 1, titles));
            Assert.Equal(new[] { "导入文件成功!" }, Ui.Messages(() => Ui.Click(form, "btn_DbtDaoChu"), 1, both));
            Assert.Equal("https://item.taobao.com/item.htm?id=1001\r\nhttps://item.taobao.com/item.htm?id=1003\r\n", File.ReadAllText(links));
            // The titles file is read back in Encoding.Default, the encoding the export uses for
            // the Chinese text. Each line ends with CRLF.
            Assert.Equal("红色连衣裙夏季\r\n雪纺半身裙包邮\r\n", File.ReadAllText(titles, Encoding.Default));
            // Each line holds the link and the title joined by "======".
            Assert.Equal("https://item.taobao.com/item.htm?id=1001======红色连衣裙夏季\r\nhttps://item.taobao.com/item.htm?id=1003======雪纺半身裙包邮\r\n", File.ReadAllText(both, Encoding.Default));
            form.Hide();
        }

        [Fact]
        public void ConfirmWritesGoodUrlsAndSetsSendUrl()
        {
            Fm_UrlCaiji form = Grabbed();
            // With nothing ticked, confirming only asks for a choice.
            Assert.Equal(new[] { "请选择商品" }, Ui.Messages(() => Ui.Click(form, "btn_Enter"), 1));
            Tick(form, 1);
            Ui.Click(form, "btn_Enter");
            // Only the ticked row's link goes to GoodUrls.txt, and SendUrl=1 in config.ini marks
            // the file as ready.
            Assert.Equal("https://item.taobao.com/item.htm?id=1002\r\n", File.ReadAllText(Path.Combine(Directory.GetCurrentDirectory(), "GoodUrls.txt")));
            Assert.Contains("SendUrl=1", File.ReadAllLines(Path.Combine(Directory.GetCurrentDirectory(), "config.ini")));
            form.Hide();
        }
    }
}
