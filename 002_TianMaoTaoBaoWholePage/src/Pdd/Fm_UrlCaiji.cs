/*
 * Hosts an embedded Chromium browser and turns the product listing it shows into rows of a grid,
 * which the user then filters, edits and exports. Each grab handler disables the editing buttons
 * and starts a background thread. That thread reads the current page source and slices it with
 * str_FindStr and Helper.GetZhongjianStr, using marker strings chosen by the page address. It then
 * marshals every item back to the UI thread through Invoke into Bing_dv. A worker that finishes
 * without an exception sets zhuaqu_state to "1", which timer1_Tick polls to hide the progress
 * label, and calls upbtn_state(true) to restore the controls. Items travel as one string of URL,
 * title and price joined by split_str1, and count_jichu carries the row number across grabs until
 * a deletion or filter renumbers the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TianMaoTaoBao_WholePage.common;
using TianMaoTaoBao_WholePage;
using System.IO;
using System.Web;
using TianMaoTaoBao_WholePage.Model;
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;

namespace Pdd
{
    /// <summary>
    /// The form's working data is the grid dgv_UrlCaiji. Its columns, by index, are 0 row number, 1
    /// selection checkbox, 2 title, 3 URL link, 4 price and 5 delete button. Every handler below
    /// addresses cells by these indexes, so reordering the designer columns would break all of them
    /// at once.
    /// </summary>
    public class Fm_UrlCaiji : Myform
    {
        private Thread th = null;
        /// <summary>
        /// Number given to the last row Bing_dv wrote; the next row gets count_jichu + 1. Dgv_CxPx
        /// and XuHaoChongPaiXu set it to the current row count after renumbering, and
        /// btn_del_goods_Click zeroes it first.
        /// </summary>
        public int count_jichu = 0;
        public delegate void addtext(string str);//声明委托（声明函数的模式）
        public addtext adt = null;        //声明一个委托对象
        public delegate void jujiao();//声明委托（声明函数的模式）
        public jujiao jj = null;        //声明一个委托对象
        /// <summary>
        /// Signature of Uptxt, used by WebBrowser1_AddressChanged to set a text box through
        /// Control.Invoke, which runs the call on the thread that created the form and waits for
        /// it.
        /// </summary>
        public delegate void Uptxt_val(TextBox tb, string str);
        /// <summary>
        /// Static, so every instance of the form shares the same dictionary;
        /// WebBrowser1_FrameLoadEnd looks up its _m_h5_tk entry with TryGetValue, which yields null
        /// instead of throwing when the key is absent.
        /// </summary>
        public static Dictionary<string, string> MyCookies = new Dictionary<string, string>();

        /// <summary>
        /// Accumulates "name=value; " pairs handed over by visitor_SendCookie.
        /// WebBrowser1_AddressChanged empties it before each visit, and visits started by
        /// WebBrowser1_FrameLoadEnd append to it as well, since the callback writes both strings.
        /// </summary>
        public string cookieStr = "";
        /// <summary>
        /// Created in Fm_UrlCaiji_Load, not in InitializeComponent, so it is null until the form
        /// has loaded; every navigation button and every worker thread reads it.
        /// </summary>
        public ChromiumWebBrowser webBrowser1;
        /// <summary>
        /// Last address reported by the AddressChanged event; several handlers declare a local url
        /// that hides this field inside them.
        /// </summary>
        private string url = "";
        /// <summary>
        /// "1" once the current grab has finished; each grab button clears it before starting and
        /// timer1_Tick polls it to hide the progress label.
        /// </summary>
        private string zhuaqu_state = "";
        /// <summary>
        /// Background worker of the current grab. Each Th_ method replaces it, btn_stop_Click
        /// clears it, and the pause and continue buttons act on it only while it is non-null.
        /// </summary>
        private Thread thr = null;
        /// <summary>
        /// "1" after btn_stop_Click. CaijiBingLv checks it before each parsed row and returns early
        /// when set; every grab button resets it to empty.
        /// </summary>
        private string stop_state = "";
        Socket sSocket = null;
        Socket serverSocket = null;
        Thread th_socket = null;
        /// <summary>
        /// timer4_Tick compares these two: fuwuqi_time_ counts ticks and the process is ended once
        /// the count reaches daoqi_time_.
        /// </summary>
        private int daoqi_time_ = 0;
        private int fuwuqi_time_ = 0;
        /// <summary>
        /// Start time of the current wait call; because it is static, overlapping calls to wait
        /// share and overwrite it.
        /// </summary>
        private static DateTime dt = DateTime.MinValue;

        /// <summary>
        /// split_str1 separates URL, title and price inside each string handed to Bing_dv, which
        /// splits on it; a title that itself contained this text would shift the fields that follow
        /// it.
        /// </summary>
        public static string split_str1 = "*M*-*FG2*";
        public static string split_str2 = "*M*-*FG3*";

        /// <summary>
        /// Declares HttpQq_Y as an entry point of the native http_Y.dll. The DLL is located and
        /// loaded only when the method is first called, so a missing file surfaces then as
        /// DllNotFoundException, not when the form loads.
        /// </summary>
        [DllImport("http_Y.dll", EntryPoint = "HttpQq_Y")]
        public static extern string HttpQq_Y(string url);

        /// <summary>
        /// Builds only the designer controls; the browser is created later in Fm_UrlCaiji_Load once
        /// the form exists.
        /// </summary>
        public Fm_UrlCaiji()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands shutdown to Helper.KillProcessZishen, the same call Fm_UrlCaiji_FormClosed makes.
        /// </summary>
        private void btn_cancle_Click(object sender, EventArgs e)
        {
            Helper.KillProcessZishen();
        }

        /// <summary>
        /// Creates the browser on the start page, docks it in panel1, applies its settings and
        /// wires the two events that feed the address box and the cookie capture. Any exception
        /// returns quietly, leaving webBrowser1 only as far set up as it got.
        /// </summary>
        private void Fm_UrlCaiji_Load(object sender, EventArgs e)
        {
            lbl_jindu.Text = "";

            try
            {
                // An argument list of exactly ten entries hides the tutorial link;
                // linkLabel1_LinkClicked separately requires only a non-empty list.
                if (Program.args_list.Count == 10)
                {
                    linkLabel1.Visible = false;
                }
                string url = "https://www.taobao.com/";
                webBrowser1 = new ChromiumWebBrowser(url);
                //注意：如果放在wedBrowser1初始化之前，会导致设置的任何属性都无效。
                Cef.EnableHighDPISupport();

                panel1.Controls.Add(webBrowser1);

                // Settings are gathered in one BrowserSettings object and assigned to the browser;
                // AcceptLanguageList is written to that same object after the assignment.
                BrowserSettings browserSettings = new BrowserSettings();
                browserSettings.FileAccessFromFileUrls = CefState.Enabled;
                browserSettings.UniversalAccessFromFileUrls = CefState.Enabled;
                browserSettings.WebSecurity = CefState.Enabled;
                webBrowser1.BrowserSettings = browserSettings;

                //将控件填充到窗体
                webBrowser1.Dock = DockStyle.Fill;
                browserSettings.AcceptLanguageList = "zh_CN";

                // CefSharp consults the life-span handler when a page tries to open a new window;
                // the OpenPageSelf instance makes that decision for this browser. The two event
                // handlers wired next drive the address box, the daixiao search rewrite and both
                // cookie strings.
                webBrowser1.LifeSpanHandler = new OpenPageSelf();
                webBrowser1.AddressChanged += new EventHandler<AddressChangedEventArgs>(this.WebBrowser1_AddressChanged);
                webBrowser1.FrameLoadEnd += new EventHandler<FrameLoadEndEventArgs>(this.WebBrowser1_FrameLoadEnd);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Writes 1-based row numbers as strings into column 0 in current row order, then sets
        /// count_jichu to the row count so the next Bing_dv row continues from it. Example: after
        /// deleting the second of four rows the numbers read 1, 2, 3 and count_jichu becomes 3.
        /// </summary>
        private void Dgv_CxPx()
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    dgv_UrlCaiji.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
            count_jichu = dgv_UrlCaiji.Rows.Count;
        }

        /// <summary>
        /// Signature of Update_lbl, so worker threads can marshal progress text onto the UI thread
        /// with Invoke.
        /// </summary>
        private delegate void uplable(string yema,int type);
        /// <summary>
        /// type 0 shows yema as the page in progress and type 1 shows completion; any other type
        /// leaves the label unchanged. Workers pass their local quantity, which they raise once per
        /// grab, so the label reads page 1.
        /// </summary>
        private void Update_lbl(string yema,int type)
        {
            if (type == 0)
            {
                lbl_jindu.Text = "正在抓取第" + yema + "页，请等待...";
            }
            else if (type == 1)
            {
                lbl_jindu.Text = "抓取完成";
            }
        }

        /// <summary>
        /// Runs on every address change of the main page. It rewrites one kind of search address
        /// and reloads it, copies the address into txt_wangzhi through Invoke, and starts a fresh
        /// cookie visit into cookieStr.
        /// </summary>
        private void WebBrowser1_AddressChanged(object sender, AddressChangedEventArgs e)
        {
            url = e.Address.ToString();
            // Only the daixiao offer-search address is rewritten. url_taohuoyuan holds the last
            // rewritten address, so when the browser reports exactly that address after the reload
            // the comparison is false and no second reload starts.
            if (url.Contains("https://s.1688.com/daixiao/offer_search.htm"))
            {
                if (url != url_taohuoyuan)
                {
                    // The address is URL-decoded as UTF-8 first, so the keyword between keywords=
                    // and the next & is plain text; appending & before the search gives a keyword
                    // at the very end of the address an end marker.
                    url_taohuoyuan = HttpUtility.UrlDecode(url, Encoding.UTF8);
                    string values = Helper.GetZhongjianStr(url_taohuoyuan + "&", "keywords=", "&",
                                                   "", "", 1, 0);
                    // The keyword is re-encoded in Encoding.Default, the system ANSI code page,
                    // with upper-case hex, and then replaced in place inside the decoded URL. A
                    // page without a keyword has nothing to replace.
                    string gbk = HttpUtility.UrlEncode(values, Encoding.Default).ToUpper();
                    if (values != "") url_taohuoyuan = url_taohuoyuan.Replace(values, gbk);
                    webBrowser1.Load(url_taohuoyuan);
                }
            }

            // Invoke is synchronous: the text box is set on the UI thread before this method goes
            // on to start the cookie visit.
            Uptxt_val uptxt = new Uptxt_val(Uptxt);
            this.Invoke(uptxt, txt_wangzhi,url);

            // cookieStr is emptied first because visitor_SendCookie only appends. The global
            // cookie manager then calls the visitor once per stored cookie, and CefSharp may
            // deliver those calls after this method has returned.
            cookieStr = "";
            var visitor = new CookieVisitor();
            visitor.SendCookie += visitor_SendCookie;
            var manager = Cef.GetGlobalCookieManager();
            manager.VisitAllCookies(visitor);
        }

        /// <summary>
        /// Target of the Uptxt_val delegate; it touches the control safely only when called through
        /// Invoke from another thread.
        /// </summary>
        private void Uptxt(TextBox tb,string str)
        {
            tb.Text = str;
        }

        /// <summary>
        /// Adapts CefSharp's cookie visitor interface to a plain event: each visited cookie is
        /// raised through SendCookie and left in the store.
        /// </summary>
        public class CookieVisitor : ICookieVisitor
        {
            public event Action<CefSharp.Cookie> SendCookie;
            public void Dispose()
            {
            }

            /// <summary>
            /// deleteCookie is cleared so the visit removes nothing, and true is returned so
            /// CefSharp goes on to the next cookie; with no SendCookie subscriber the cookie is
            /// simply passed over.
            /// </summary>
            public bool Visit(CefSharp.Cookie cookie, int count, int total, ref bool deleteCookie)
            {
                deleteCookie = false;
                if (SendCookie != null)
                {
                    SendCookie(cookie);
                }
                return true;
            }
        }

        /// <summary>
        /// Cookie string rebuilt on each finished frame load. WebBrowser1_FrameLoadEnd stores it
        /// under the "cookie" key for the alliance search page, and zhuqu_1688Lm reads that key
        /// back through Helper.GetValue for its HTTP requests.
        /// </summary>
        public string ltcook = "";
        bool isByYou = false;
        /// <summary>
        /// FrameLoadEnd fires for every frame, subframes included, so the cookie visit can repeat
        /// several times per page. The store step tests the main frame's address, not the address
        /// of the frame that just finished.
        /// </summary>
        private void WebBrowser1_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            ltcook = "";
            var visitor = new CookieVisitor();
            visitor.SendCookie += visitor_SendCookie;
            var manager = Cef.GetGlobalCookieManager();
            manager.VisitAllCookies(visitor);
            string m_h5_tk = null;
            MyCookies.TryGetValue("_m_h5_tk", out m_h5_tk);
            if (e.Browser.MainFrame.Url.Contains("aliance.1688.com/search.html?"))
            {
                Helper.SaveValue("cookie", ltcook);
            }
        }

        /// <summary>
        /// Appends "name=value; " to both ltcook and cookieStr, so each string ends with a trailing
        /// "; ". Example: cookies a=1 and b=2, visited in that order, give "a=1; b=2; ".
        /// </summary>
        private void visitor_SendCookie(CefSharp.Cookie obj)
        {
            var vv = new System.Net.Cookie(obj.Name, obj.Value);
            ltcook += obj.Name + "=" + obj.Value + "; ";
            vv.Domain = obj.Domain;
            cookieStr += obj.Name + "=" + obj.Value + "; ";
        }

        /// <summary>
        /// Last rewritten daixiao search address, compared in WebBrowser1_AddressChanged before
        /// each rewrite.
        /// </summary>
        private string url_taohuoyuan = "";
        /// <summary>
        /// 将DataGridView的一列设置成CheckBoxColumn，然后在此列的表头添加一个全选CheckBox，全选功能即可实现
        /// </summary>
        private void AddFullSelect()
        {
            // The checkbox is placed at the display rectangle of column 0's header (row index -1
            // means the header row), sized to column 1's width, and added as a child control of
            // the grid.
            CheckBox FullSelectBox = new CheckBox();
            FullSelectBox.Text = "";
            FullSelectBox.Checked = false;
            Rectangle rect = dgv_UrlCaiji.GetCellDisplayRectangle(0, -1, true);
            FullSelectBox.Size = new System.Drawing.Size(dgv_UrlCaiji.Columns[1].Width, 18);
            FullSelectBox.Location = rect.Location;
            FullSelectBox.CheckedChanged += new EventHandler(ckBox_CheckedChanged);
            dgv_UrlCaiji.Controls.Add(FullSelectBox);
        }

        /// <summary>
        /// 在Header位置增加的CheckBox的事件
        /// 全不选或全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Every row's column 0 receives the header checkbox's checked state; EndEdit then
            // commits any cell still being edited so the grid shows the new values.
            for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
            {
                dgv_UrlCaiji.Rows[i].Cells[0].Value = ((CheckBox)sender).Checked;
            }
            dgv_UrlCaiji.EndEdit();
        }

        /// <summary>
        /// Only spaces are trimmed from the address; an address that is empty after trimming loads
        /// nothing.
        /// </summary>
        private void btn_zhuandao_Click(object sender, EventArgs e)
        {
            string url = txt_wangzhi.Text.Trim(' ');
            if (!string.IsNullOrEmpty(url))
            {
                webBrowser1.Load(url);
            }
        }

        /// <summary>
        /// Sets up a grab the way the other grab buttons do: pause, stop and continue are enabled,
        /// both state flags cleared and the progress text set, then Th_zhuaqu starts the worker.
        /// Here the setup is not wrapped in a try block.
        /// </summary>
        private void btn_zhuaqu_Click(object sender, EventArgs e)
        {
                btn_zanting.Enabled = true;
                btn_stop.Enabled = true;
                btn_jixu.Enabled = true;
                stop_state = "";
            zhuaqu_state = "";

            lbl_jindu.Text= "初始化数据，请等待...";

            Th_zhuaqu();
        }

        /// <summary>
        /// Runs on the UI thread: shows the progress label, starts timer1 to watch for completion,
        /// disables navigation and grid buttons, then starts zhuqu on a background thread.
        /// IsBackground lets the process exit while the worker is still running. An exception in
        /// this setup is only logged.
        /// </summary>
        public void Th_zhuaqu()
        {
            try
            {

                lbl_jindu.Visible = true;
                // timer1 fires every 3000 ms as set in InitializeComponent; timer1_Tick hides the
                // label once zhuaqu_state turns "1".
                timer1.Enabled = true;
                timer1.Start();

                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;

                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;

                thr = new Thread(() => zhuqu());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        /// <summary>
        /// Signature of upbtn_state so a worker can call it through Invoke.
        /// </summary>
        private delegate void upBtn(bool state);
        /// <summary>
        /// Sets the navigation and grid buttons to state and the pause, stop and continue buttons
        /// to its opposite, so this method never leaves both groups enabled together. Workers call
        /// it with true when they finish.
        /// </summary>
        private void upbtn_state(bool state)
        {
            btn_houtui.Enabled = state;
            btn_Qianjin.Enabled = state;
            btn_zhuaqu.Enabled = state;
            btn_ZhanTie.Enabled = state;
            btn_zhuandao.Enabled = state;

            btn_Quanxuan.Enabled = state;
            btn_Quanbuxuan.Enabled = state;
            btn_FanXuan.Enabled = state;
            btn_Enter.Enabled = state;
            btn_del_goods.Enabled = state;
            btn_DaoChu.Enabled = state;
            btn_clear.Enabled = state;

            btn_zanting.Enabled = !state;
            btn_stop.Enabled = !state;
            btn_jixu.Enabled = !state;
        }

        /// <summary>
        /// 获取中间字符串
        /// </summary>
        /// <param name="str">完整字符串</param>
        /// <param name="beginStr">开始字符串</param>
        /// <param name="endStr">结尾字符串</param>
        /// <param name="ReturnCount">截取次数0为全部</param>
        /// <param name="isAll">是否查找所有 false则找第一个结束符 true 则贪婪模式</param>
        /// <param name="isLTrim">是否去除开始 左右空格</param>
        /// <param name="isRTrim">是否去除结束 左右空格</param>
        /// <param name="addLStr">左侧结果添加字符</param>
        /// <param name="addRStr">右侧结果添加字符</param>
        /// <param name="oldStr">需要替换字符串</param>
        /// <param name="newStr">旧的替换后字符串</param>
        /// <returns></returns>
        public static List<string> str_FindStr(string str, string beginStr, string endStr, int ReturnCount, bool isAll, bool isLTrim,
                                                bool isRTrim, string addLStr, string addRStr, string oldStr, string newStr)
        {
            // Collects every piece of str between a beginStr and the next endStr, in order. p1
            // ends up at the start of the content after a beginStr, and svEd is the index of the
            // endStr after it. Example: str "a[1]b[2]" with "[" and "]", ReturnCount 0, isAll
            // false. Content 1 runs from 2 to 3, the next search starts at 4, and content 2 runs
            // from 6 to 7. No "[" is then left, so ["1","2"] is returned.
            int p1 = -1;
            var svEd = 0;
            var isOne = true;
            List<string> list = new List<string>();
            do
            {
                // With isAll the next beginStr search starts one character after the previous
                // content start, so a beginStr inside the previous match is found again and
                // matches may overlap; otherwise it starts just past the previous endStr. isOne
                // makes the first pass start at index 0 in either mode.
                if (isAll || isOne)
                    p1 += 1;
                else
                    p1 = svEd + endStr.Length;
                isOne = false;
                p1 = str.IndexOf(beginStr, p1);
                // When no further beginStr exists the scan ends and returns what has been
                // gathered, which is an empty list if nothing matched.
                if (p1 == -1)
                    return list;
                p1 = p1 + beginStr.Length;
                svEd = str.IndexOf(endStr, p1);
                // A beginStr with no endStr after it sets svEd to -1; continue jumps to the loop
                // test, -1 > p1 fails, and the scan ends without adding that piece.
                if (svEd < p1)
                    continue;
                // The trims remove spaces only, oldStr is replaced only when non-empty, and
                // addLStr and addRStr are applied last. Example: content " 12 " with both trims
                // and addLStr "id=" gives "id=12".
                string val = str.Substring(p1, svEd - p1);
                if (isLTrim)
                    val = val.TrimStart(' ');
                if (isRTrim)
                    val = val.TrimEnd(' ');
                if (oldStr != "")
                    val = val.Replace(oldStr, newStr);
                val = addLStr + val;
                val += addRStr;
                list.Add(val);
                // ReturnCount 0 collects all matches; a positive ReturnCount returns once that
                // many are gathered, which is how callers take just the first container by passing
                // 1.
                if (ReturnCount > 0 && list.Count >= ReturnCount)
                    return list;
            } while (svEd > p1);
            return list;

        }

        /// <summary>
        /// Spins until sec seconds after the start time, calling Application.DoEvents on each pass
        /// so the calling thread keeps handling window messages; it keeps a form responsive only
        /// when called on that form's UI thread. Example: wait(2) started at 10:00:00 returns at
        /// the first check after 10:00:02.
        /// </summary>
        public static void wait(int sec)
        {
            dt = DateTime.Now;
            while (dt.AddSeconds(sec) > DateTime.Now)
            {
                Application.DoEvents();
            }
        }
        private delegate void pushdown();
        /// <summary>
        /// Background worker for Taobao and Tmall pages. It blocks for the page HTML, picks a
        /// parser by the browser's address and collects ms_model items that have a goods ID.
        /// Search-result addresses try three container layouts in turn; any other address is parsed
        /// as a shop page with its own chain of containers. All items then go to the grid one at a
        /// time through Invoke.
        /// </summary>
        public void zhuqu()
        {
            try
            {
                uplable up_lb = new uplable(Update_lbl);
                upBtn upBtn = new upBtn(upbtn_state);
                BingDv up_dv = new BingDv(Bing_dv);
                int quantity = 0;
                string isLast = "";

                List<ms_model> goodsList = new List<ms_model>();
                // Result blocks this worker thread until CefSharp returns the main frame's source;
                // the UI thread stays free in the meantime.
                string htmlStr = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                // Search result pages of the two sites take this branch; every other address, shop
                // listings included, goes to the else branch below.
                if (webBrowser1.Address.Contains("taobao.com/search?") || webBrowser1.Address.Contains("tmall.com/search_product"))
                {
                    // Any exception while parsing this branch is swallowed, leaving the items
                    // found so far in goodsList; the grid still receives them below.
                    try
                    {
                        // First layout: the container from mainsrp-itemlist up to J_itemlistCont,
                        // first match only, then split into product row blocks between the row-1
                        // and row-4 markers.
                        string beginStr = "mainsrp-itemlist";
                        string endStr = "J_itemlistCont";
                        List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        if (res.Count > 0)
                        {
                            beginStr = "<div class=\"row row-1 g-clearfix\">";
                            endStr = "<div class=\"row row-4 g-clearfix\">";
                            res = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                            for (int i = 0; i < res.Count; i++)
                            {
                                // In these blocks the ID comes from the data-nid attribute and the
                                // price from the first <strong> element.
                                string sss1 = "data-nid=\"", sss2 = "\"";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1);
                                //获取价格
                                sss1 = "<strong>";
                                sss2 = "</strong>";
                                string price = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1);
                                //获取标题
                                sss1 = "<span class=\"baoyou-intitle icon-service-free\"></span>";
                                sss2 = "</a>";
                                string title = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                // Fallback title: the text from trace-pid up to </a> loses its end
                                // marker in the extraction, so "</a>" is appended back, letting
                                // the second extraction take the link text that follows the first
                                // "\">".
                                if (title == "")
                                {
                                    sss1 = "trace-pid=";
                                    sss2 = "</a>";
                                    title = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").
                                        Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();
                                    title += "</a>";
                                    title = Helper.GetZhongjianStr(title, "\">", "</a>", "", "", 1, 1).Trim();
                                }

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                // The final title cleanup strips a longer tag list than the first
                                // pass, including the imall-tag span, then trims.
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                // The goods ID is the only filter: a block without it is dropped,
                                // while a missing price or title still yields a row with that cell
                                // empty.
                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                        else
                        {
                            // Second layout, used when the first container is missing: the section
                            // from the page config up to the debug bar, split into blocks starting
                            // at div class="item".
                            beginStr = "g_page_config";
                            endStr = "imgsearch-debugbar";
                            res = str_FindStr(htmlStr, beginStr, endStr, 0, false, false, false, "", "", "", "");
                            if (res.Count > 0)
                            {
                                beginStr = "div class=\"item";
                                endStr = "<div class=\"row row-4";
                                res = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                                for (int i = 0; i < res.Count; i++)
                                {
                                    string sss1 = "data-nid=\"", sss2 = "\"";
                                    //获取商品ID
                                    string goodsId = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1);
                                    //获取价格
                                    sss1 = "<strong>";
                                    sss2 = "</strong>";
                                    string price = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1);
                                    //获取标题
                                    sss1 = "<span class=\"baoyou-intitle icon-service-free\"></span>";
                                    sss2 = "</a>";
                                    string title = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                    if (title == "")
                                    {
                                        sss1 = "trace-pid=";
                                        sss2 = "</a>";
                                        title = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").
                                            Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();
                                        title += "</a>";
                                        title = Helper.GetZhongjianStr(title, "\">", "</a>", "", "", 1, 1).Trim();
                                    }

                                    ms_model goodsinfo = new ms_model();
                                    goodsinfo.goods_id = goodsId.Trim();
                                    goodsinfo.price = price.Trim();
                                    goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                    if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                    {
                                        goodsList.Add(goodsinfo);
                                    }
                                }
                            }
                            else
                            {
                                // Third layout: J_ItemList up to the ui-page pager, where the ID
                                // comes from data-id, the price from between the bold ¥ and </em>,
                                // and the title from the link's title attribute.
                                beginStr = "J_ItemList";
                                endStr = "class=\"ui-page\"";
                                res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                                if (res.Count > 0)
                                {
                                    beginStr = "class=\"product  \"";
                                    endStr = "class=\"productShop\"";
                                    res = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                                    for (int i = 0; i < res.Count; i++)
                                    {
                                        string sss1 = "data-id=\"", sss2 = "\"";
                                        //获取商品ID
                                        string goodsId = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1);
                                        //获取价格
                                        sss1 = "<b>¥</b>";
                                        sss2 = "</em>";
                                        string price = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1);
                                        //获取标题
                                        sss1 = "target=\"_blank\" title=\"";
                                        sss2 = "\" data-p";
                                        string title = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                        if (title == "")
                                        {
                                            sss1 = "trace-pid=";
                                            sss2 = "</a>";
                                            title = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").
                                                Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();
                                            title += "</a>";
                                            title = Helper.GetZhongjianStr(title, "\">", "</a>", "", "", 1, 1).Trim();
                                        }

                                        ms_model goodsinfo = new ms_model();
                                        goodsinfo.goods_id = goodsId.Trim();
                                        goodsinfo.price = price.Trim();
                                        goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                        if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                        {
                                            goodsList.Add(goodsinfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // Shop pages: container patterns are tried in order until one matches.
                    // J_TItems to the pagination comes first, then m-itemlist, then the
                    // item3line1, skin-box-bd and item4line1 variants with their own end markers;
                    // each try takes only the first match.
                    string beginStr = "class=\"J_TItems\">";
                    string endStr = "class=\"pagination\"";
                    List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                    if (res.Count == 0)
                    {
                        beginStr = "class=\"m-itemlist\"";
                        endStr = "id=\"J_itemlistCont\"";
                        res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        if (res.Count == 0)
                        {
                            beginStr = "class=\"item3line1\">";
                            endStr = "class=\"pagination\"";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        }
                        if (res.Count == 0)
                        {
                            beginStr = "class=\"item3line1\">";
                            endStr = "class=\"skin-box-bt\"";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        }
                        if (res.Count == 0)
                        {
                            beginStr = "class=\"skin-box-bd\"";
                            endStr = "class=\"pagination\"";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        }
                        if (res.Count == 0)
                        {
                            beginStr = "class=\"item4line1\">";
                            endStr = "class=\"skin-box-bt\"";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        }

                    }
                    // Inside the container, <dl> item blocks are tried first; if there are none,
                    // blocks starting at item J_MouserOnverReq up to the wangwang element are
                    // used.
                    if (res.Count > 0)
                    {
                        beginStr = "<dl";
                        endStr = "/dl>";
                        List<string> rese = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                        if (rese.Count > 0)
                        {
                            for (int i = 0; i < rese.Count; i++)
                            {
                                string sss1 = "data-id=\"", sss2 = "\">";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(rese[i], sss1, sss2, "", "", 1, 1);
                                // data-id is tried first and data-item-id second; the price below
                                // likewise falls back from the c-price span to the value span.
                                if (goodsId == "")
                                {
                                    sss1 = "data-item-id=\"";
                                    sss2 = "\"";
                                    goodsId = Helper.GetZhongjianStr(rese[i], sss1, sss2, "", "", 1, 1);
                                }
                                //获取价格
                                sss1 = "class=\"c-price\">";
                                sss2 = "</span>";
                                string price = Helper.GetZhongjianStr(rese[i], sss1, sss2, "", "", 1, 1);
                                if (price == "")
                                {
                                    sss1 = "<span class=\"value\">";
                                    sss2 = "</span>";
                                    price = Helper.GetZhongjianStr(rese[i], sss1, sss2, "", "", 1, 1);
                                }
                                //获取标题
                                sss1 = "alt=\"";
                                sss2 = "\"";
                                // The title is the first alt attribute in the block, so it is
                                // whatever alternative text the product image carries.
                                string title = Helper.GetZhongjianStr(rese[i], sss1, sss2, "", "", 1, 1);

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                        else
                        {
                            beginStr = "class=\"item J_MouserOnverReq";
                            endStr = "class=\"wangwang\"";
                            rese = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                            if (rese.Count > 0)
                            {
                                for (int i = 0; i < rese.Count; i++)
                                {
                                    string sss1 = "data-nid=\"", sss2 = "\"";
                                    //获取商品ID
                                    string goodsId = Helper.GetZhongjianStr(rese[i], sss1, sss2, "", "", 1, 1);
                                    //获取价格
                                    sss1 = "<strong>";
                                    sss2 = "</strong>";
                                    string price = Helper.GetZhongjianStr(rese[i], sss1, sss2, "", "", 1, 1);
                                    //获取标题
                                    sss1 = "class=\"row row-2 title\">";
                                    sss2 = "</div>";
                                    // The title row div is cut out first and the link text inside
                                    // it taken next; with no title row the title stays empty, but
                                    // the item is still kept if it has an ID.
                                    string resss = Helper.GetZhongjianStr(rese[i], sss1, sss2, "", "", 1, 1);
                                    string title = "";
                                    if (resss != "")
                                    {
                                        sss1 = ">";
                                        sss2 = "</a>";
                                        title = Helper.GetZhongjianStr(resss, sss1, sss2, "", "", 1, 1);
                                    }

                                    ms_model goodsinfo = new ms_model();
                                    goodsinfo.goods_id = goodsId.Trim();
                                    goodsinfo.price = price.Trim();
                                    goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                    if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                    {
                                        goodsList.Add(goodsinfo);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Last shop fallback when no container matched: product blocks inside
                        // J_ItemList, with the ID taken from id= up to the escaped &amp that
                        // follows it in the link.
                        beginStr = "J_ItemList";
                        endStr = "class=\"ui-page\"";
                        res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        if (res.Count > 0)
                        {
                            beginStr = "class=\"product\"";
                            endStr = "class=\"productShop\"";
                            res = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                            for (int i = 0; i < res.Count; i++)
                            {
                                string sss1 = "id=", sss2 = "&amp";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1);
                                //获取价格
                                sss1 = "<b>¥</b>";
                                sss2 = "</em>";
                                string price = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1);
                                //获取标题
                                sss1 = "title=\"";
                                sss2 = "\">";
                                string title = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (title == "")
                                {
                                    sss1 = "trace-pid=";
                                    sss2 = "</a>";
                                    title = Helper.GetZhongjianStr(res[i], sss1, sss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").
                                        Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();
                                    title += "</a>";
                                    title = Helper.GetZhongjianStr(title, "\">", "</a>", "", "", 1, 1).Trim();
                                }

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                    }
                }

                // quantity rises once per grab, so the progress label reports page 1. Each item is
                // sent separately, and Invoke waits until Bing_dv has added the row on the UI
                // thread before the next one is sent.
                if (goodsList.Count > 0)
                {
                    quantity++;

                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        List<string> aaa = new List<string>();
                        // Every item URL here is built from the ID with the item.taobao.com item
                        // address, whichever site the page came from, then joined to title and
                        // price with split_str1.
                        aaa.Add("https://item.taobao.com/item.htm?id=" + goodsList[i].goods_id + split_str1 + goodsList[i].title + split_str1 + goodsList[i].price);
                        this.Invoke(up_dv, aaa, "");
                        this.Invoke(up_lb, quantity.ToString(), 0);
                    }
                }


                // isLast is assigned just before the test, so this block runs whenever the worker
                // gets this far. zhuaqu_state tells timer1_Tick the grab is over, and
                // upbtn_state(true) restores the buttons.
                isLast = "1";
                if (isLast == "1")
                {
                    zhuaqu_state = "1";
                    this.Invoke(upBtn, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                // On an exception the message box is raised from this worker thread and the error
                // is logged with its stack trace; zhuaqu_state stays empty, so timer1 keeps the
                // progress label visible.
                MessageBox.Show("抓取出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuqu");
            }
        }

        /// <summary>
        /// Fetches one page of a seller's product list from a remote batch-search service and adds
        /// the parsed items to the grid. It posts seller name, domain, source and page number with
        /// a CSRF token and cookie read from Helper storage. A listing that comes back marked as
        /// failed is retried, with the domain refreshed and, when the cookie is reported invalid,
        /// the token and cookie as well. The raw JSON, the IP-limit text or an empty string is
        /// returned.
        /// </summary>
        private string CaijiBingLv(string dp_name, string yema, ref string state, string domin_str, string source_s1, string dpName_s1)
        {
            uplable up_lb = new uplable(Update_lbl);
            upBtn upBtn = new upBtn(upbtn_state);
            BingDv up_dv = new BingDv(Bing_dv);
            string json = "";
            try
            {
                string dpName = dpName_s1;
                string source = source_s1;
                string token = Helper.GetValue("csfs_token");
                string cookie = Helper.GetValue("cookie_ms");

                string domin = domin_str;
                string category_id = "";
                // A dp_name containing category-N.htm searches category N; any other dp_name
                // searches category 0. Example: a name ending in category-123.htm gives "123".
                if (dp_name.Contains("category-"))
                {
                    category_id = Helper.GetZhongjianStr(dp_name, "category-", ".htm", "", "", 1, 1);
                }
                else
                {
                    category_id = "0";
                }
                string gg = "";

                int count_byy = 0;
                while (true)
                {
                    string url = "http://plds.elvatix-inc.com/move/batch/search_products";
                    // Only domin and dpName are URL-encoded in this form body; yema, source and
                    // category_id are inserted exactly as passed in.
                    string postData = "keyword=&onlineTimeLimit=&domain="+HttpUtility.UrlEncode(domin)+"&source="+source+"&categoryId="+category_id+"&sortValue=&pageSpan=1&seller="+HttpUtility.UrlEncode(dpName)+"&minPrice=&maxPrice=&isFastMode=0&pageNo="+yema+"&postPrroductTotal=1126&pageSize=30";
                    Dictionary<string, string> lsheader = new Dictionary<string, string>();
                    lsheader.Add("X-CSRF-Token", token);
                    lsheader.Add("X-Requested-With", "XMLHttpRequest");
                    lsheader.Add("Origin", "http://plds.elvatix-inc.com");
                    json = HttpHelper.HttpPost(url, postData, "", cookie, "http://plds.elvatix-inc.com/move/batch/target?copyType=shopCopy", "", lsheader);
                    // This exact response text is returned to the caller unchanged so it can
                    // report the limit; it is never parsed as JSON.
                    if (json== "IP受限，请换IP后继续采集")
                    {
                        return "IP受限，请换IP后继续采集";
                    }
                    // A JSON body without productListHmtl leaves gg null, which cannot satisfy the
                    // break test, so the loop goes on to retry.
                    productList_model productList = JsonConvert.DeserializeObject<productList_model>(json);
                    gg = productList.productListHmtl;

                    // The loop ends on a listing without the failure text, or on any non-null
                    // listing once count_byy has reached 3; the fourth response is therefore
                    // accepted whatever it says.
                    if (gg != null && (gg.Contains("此次搜索商品失败，您可以点此")==false||count_byy== 3))
                    {
                        break;
                    }

                    // GetDominStr receives dpName by ref and may change it for the next request. A
                    // "cookie失效" answer fetches a new token and cookie from
                    // Helper.GetTokenAndCookie, splits it at "----" into token then cookie, saves
                    // both, and repeats the domain lookup with them.
                    string ok = Helper.GetDominStr(dp_name, token, cookie, source, ref dpName);
                    if (ok == "cookie失效")
                    {
                        string cookie_csfs = Helper.GetTokenAndCookie();
                        if (!string.IsNullOrEmpty(cookie_csfs))
                        {
                            if (cookie_csfs.Contains("----"))
                            {
                                token = Helper.splitSpecial(cookie_csfs, "----", true)[0];
                                cookie = Helper.splitSpecial(cookie_csfs, "----", true)[1];
                                Helper.SaveValue("csfs_token", token);
                                Helper.SaveValue("cookie_ms", cookie);
                                ok =Helper.GetDominStr(dp_name, token, cookie, source, ref dpName);
                                domin = ok;
                            }
                        }
                    }
                    else
                    {
                        domin = ok;
                    }
                    count_byy++;
                }

                // Carriage returns, newlines and tabs are removed so each table row can be matched
                // as one <tr>...</tr> string; isAll true restarts each search one character into
                // the previous match.
                gg = gg.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                List<ms_model> goodsList1 = new List<ms_model>();
                List<string> aa = str_FindStr(gg, "<tr>", "</tr>", 0, true, false, false, "", "", "", "");
                if (aa.Count > 0)
                {
                    foreach (var item in aa)
                    {
                        // Checked before each row, so a stop request takes effect between rows;
                        // the rows parsed so far on this page are not bound, and the empty return
                        // carries no JSON.
                        if (stop_state == "1")
                        {
                            return "";
                        }

                        ms_model goodsinfo = new ms_model();
                        // The ID follows 商品ID： and ends at the next tag; the price follows the
                        // full-width yuan sign and runs to the end of its table cell.
                        goodsinfo.goods_id = Helper.GetZhongjianStr(item, "商品ID：", "<", "", "", 1, 1);
                        goodsinfo.price = Helper.GetZhongjianStr(item, "￥", "</td>", "", "", 1, 1);
                        string div = Helper.GetZhongjianStr(item, "<div class=\"text-muted\">", "</div>", "", "", 1, 1);
                        goodsinfo.title = Helper.GetZhongjianStr(div, ">", "</a>", "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                        if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                        {
                            goodsList1.Add(goodsinfo);
                        }
                    }
                }

                if (goodsList1.Count > 0)
                {
                    for (int i = 0; i < goodsList1.Count; i++)
                    {
                        List<string> aaa = new List<string>();
                        aaa.Add("https://item.taobao.com/item.htm?id=" + goodsList1[i].goods_id + "|" + goodsList1[i].title);
                        this.Invoke(up_dv, aaa, "");
                        this.Invoke(up_lb, yema.ToString(), 0);
                    }
                }
                else
                {
                    // state is a ref parameter: "1" tells the caller that this page produced no
                    // items.
                    state = "1";
                }
                return json;
            }
            catch (Exception ex)
            {
                MessageBox.Show("采集绑定控件出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "CaijiBingLv");
                return "";
            }
        }

        /// <summary>
        /// Signature of Bing_dv so workers can hand it item lists through Invoke.
        /// </summary>
        private delegate void BingDv(List<string> list, string type);

        /// <summary>
        /// Extracts item links from raw HTML and binds them by calling Bing_dv directly, so it has
        /// to run on the UI thread. The site in url_str chooses the branch, and whether that site's
        /// attribute list is present picks which item address prefix is put before each link. rStr1
        /// is reassigned inside, so the caller's list variable is not changed.
        /// </summary>
        private void DoTh(string url_str,string html_str, List<string> rStr1)
        {
            List<string> goodsStr = new List<string>();

            if (url_str.Contains("taobao.com"))
            {
                string sss1 = "<ul id=\"J_AttrUL\">", sss2 = "</ul>";
                List<string> str1 = str_FindStr(html_str, sss1, sss2, 1, false, false, false, "", "", "", "");
                if (str1.Count > 0)
                {
                    string ss1 = "item.htm?id=", ss2 = "/a>";
                    // isAll true scans overlapping pieces from item.htm?id= to "/a>", and addLStr
                    // puts the full item address in front. Example: item.htm?id=7\">衣</a> gives
                    // the prefix followed by 7\">衣<, the link plus the rest of the anchor.
                    rStr1 = str_FindStr(html_str, ss1, ss2, 0, true, false, false, "https://detail.tmall.com/item.htm?id=", "", "", "");
                    goodsStr = GetListNew(rStr1, html_str, "https://detail.tmall.com/item.htm?id=");
                }
                else
                {
                    string ss1 = "item.htm?id=", ss2 = "/a>";
                    rStr1 = str_FindStr(html_str, ss1, ss2, 0, true, false, false, "https://item.taobao.com/item.htm?id=", "", "", "");
                    goodsStr = GetListNew(rStr1, html_str, "https://item.taobao.com/item.htm?id=");
                }

                Bing_dv(goodsStr, "taobao");
            }
            else if (url_str.Contains("tmall.com"))
            {
                string sss1 = "<ul class=\"attributes-list\">", sss2 = "</ul>";
                List<string> str1 = str_FindStr(html_str, sss1, sss2, 1, false, false, false, "", "", "", "");
                if (str1.Count > 0)
                {
                    string ss1 = "item.htm?id=", ss2 = "/a>";
                    rStr1 = str_FindStr(html_str, ss1, ss2, 0, true, false, false, "https://item.taobao.com/item.htm?id=", "", "", "");
                    goodsStr = GetListNew(rStr1, html_str, "https://item.taobao.com/item.htm?id=");
                }
                else
                {
                    string ss1 = "item.htm?id=", ss2 = "/a>";
                    rStr1 = str_FindStr(html_str, ss1, ss2, 0, true, false, false, "https://detail.tmall.com/item.htm?id=", "", "", "");
                    goodsStr = GetListNew(rStr1, html_str, "https://detail.tmall.com/item.htm?id=");
                }

                Bing_dv(goodsStr, "tianmao");
            }
        }

        /// <summary>
        /// Builds "url|name" strings. type 0 looks for protocol-relative Taobao item links and type
        /// 1 for Tmall ones. The match drops its begin marker, so addLStr adds the same address
        /// back with https: in front. Example: a fragment where the marker is followed by ?id=12"
        /// yields https:, the marker and ?id=12.
        /// </summary>
        private List<string> GetGoodsList(List<string> rStr1, int type,string htmlStr)
        {
            List<string> goodsStr = new List<string>();
            List<string> cc = new List<string>();
            if (rStr1.Count > 0)
            {
                for (int j = 0; j < rStr1.Count; j++)
                {
                    string ss11 = "";
                    string ss22 = "";
                    if (type == 0)
                    {
                        ss11 = "//item.taobao.com/item.htm";
                        ss22 = "https://item.taobao.com/item.htm";
                    }
                    else if (type == 1)
                    {
                        ss11 = "//detail.tmall.com/item.htm";
                        ss22 = "https://detail.tmall.com/item.htm";
                    }
                    string sss1 = "\"";
                    List<string> ress1 = str_FindStr(rStr1[j], ss11, sss1, 1, false, false, false, ss22, "", "", "");
                    string goodsUrl = "";
                    if (ress1.Count > 0)
                    {
                        goodsUrl = ress1[0];
                    }
                    string ssss1 = "\">";
                    string ssss2 = "<";
                    // The name is the first text between "\">" and "<" in the fragment; when there
                    // is none the entry ends in "|" with an empty name.
                    List<string> ssress1 = str_FindStr(rStr1[j], ssss1, ssss2, 1, false, false, false, "", "", "", "");
                    string goodsName = "";
                    if (ssress1.Count > 0)
                    {
                        goodsName = ssress1[0];
                    }
                    
                    goodsStr.Add(goodsUrl + "|" + goodsName);
                }
            }
            else
            {
                string ss11 = "";
                string ss22 = "";
                string sss1 = "\"";
                if (type == 0)
                {
                    ss11 = "//item.taobao.com/item.htm";
                    ss22 = "https://item.taobao.com/item.htm";
                }
                else if (type == 1)
                {
                    ss11 = "//detail.tmall.com/item.htm";
                    ss22 = "https://detail.tmall.com/item.htm";
                }
                cc = str_FindStr(htmlStr, ss11, sss1, 0, true, false, false, ss22, "", "", "");
                if (cc.Count > 0)
                {
                    for (int cddd = 0; cddd < cc.Count; cddd++)
                    {
                        goodsStr.Add(cc[cddd] + "|");
                    }
                }
                else
                {
                    goodsStr.Add("|");
                }
            }
            return goodsStr;
        }

        /// <summary>
        /// Turns anchor fragments into "url|name" entries, keeping only fragments that contain
        /// Chinese characters. The name is cut from the fragment using the first and last
        /// characters of what Helper.zhengZe_zhongwen returns. The URL is the first item.htm?id=
        /// link up to a quote, with addleft in front.
        /// </summary>
        private List<string> GetListNew(List<string> rStr1,string html_str,string addleft)
        {
            List<string> goodsStr = new List<string>();
            for (int j = 0; j < rStr1.Count; j++)
            {
                if (Helper.HasChinese(rStr1[j]))
                {
                    string ss = Helper.zhengZe_zhongwen(rStr1[j], 1);

                    string ss2 = ss.Substring(0, 1);
                    string ss3 = ss.Substring(ss.Length - 1);
                    // The name spans from the first occurrence of that first character to the last
                    // occurrence of that last character, so Latin letters, digits and spaces
                    // between Chinese runs are kept. Example: in x\">新款 T恤 夏</a>, if the result
                    // starts with 新 and ends with 夏, the name is "新款 T恤 夏". Anything from "\">" on
                    // is then cut off.
                    ss = rStr1[j].Substring(rStr1[j].IndexOf(ss2), rStr1[j].LastIndexOf(ss3) - rStr1[j].IndexOf(ss2) + 1);
                    if (ss.IndexOf("\">") != -1)
                    {
                        ss = ss.Substring(0, ss.IndexOf("\">"));
                    }

                    string ss1 = "";
                    string sss1 = "item.htm?id=";
                    string sss2 = "\"";
                    List<string> res = str_FindStr(rStr1[j], sss1, sss2, 1, true, false, false, addleft, "", "", "");
                    if (res.Count > 0)
                    {
                        ss1 = res[0];
                        // An entry whose name is 商品图片 is not added.
                        if (!goodsStr.Contains(ss1) && ss != "商品图片")
                        {
                            goodsStr.Add(ss1 + "|" + ss);
                        }
                    }
                }
            }
            return goodsStr;
        }

        /// <summary>
        /// Appends one grid row per distinct string in rStr1. A string containing split_str1 is
        /// split into URL, title and price; without it the three cells stay empty but the row is
        /// still added. Row numbers continue from count_jichu, the checkbox starts unchecked, and
        /// the column 0 header shows the running total.
        /// </summary>
        private void Bing_dv(List<string> rStr1, string type)
        {
            try
            {
                if (rStr1.Count > 0)
                {
                    // Distinct removes exact duplicates within this one call only; the workers
                    // pass one item per call, so an item seen twice across calls is added twice.
                    rStr1 = rStr1.Distinct().ToList();
                    for (int cd = 0; cd < rStr1.Count; cd++)
                    {
                        string goodsName = "";
                        string url_goods = "";
                        string goodsPrice = "";
                        if (rStr1[cd].Contains(split_str1))
                        {
                            // The split parts are read in the order the workers join them: URL,
                            // title, price. A string with fewer than three parts throws here, and
                            // the catch below only logs it, ending this call.
                            string[] vee = Helper.splitSpecial(rStr1[cd], split_str1, true);
                            goodsName = vee[1];
                            url_goods = vee[0];
                            goodsPrice = vee[2];
                        }
                        int index = dgv_UrlCaiji.Rows.Add();
                        // count_jichu continues numbering across grabs. Dgv_CxPx and
                        // XuHaoChongPaiXu rewrite the numbers after deletions and set it to the
                        // rows left.
                        dgv_UrlCaiji.Rows[index].Cells[0].Value = count_jichu + 1;
                        dgv_UrlCaiji.Rows[index].Cells[1].Value = false;
                        dgv_UrlCaiji.Rows[index].Cells[2].Value = goodsName;
                        dgv_UrlCaiji.Rows[index].Cells[3].Value = url_goods;
                        dgv_UrlCaiji.Rows[index].Cells[4].Value = goodsPrice;
                        count_jichu++;
                        dgv_UrlCaiji.Columns[0].HeaderText = "共" + dgv_UrlCaiji.Rows.Count.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Bing_dv");
            }
        }

        /// <summary>
        /// The grid is read-only, so clicks are handled here by column index. Column 3 navigates
        /// the browser to the row's URL, column 1 flips the checkbox by hand, and column 5 deletes
        /// the row and renumbers. Header clicks carry row index -1 and are ignored.
        /// </summary>
        private void dgv_UrlCaiji_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 3)
            {
                DataGridViewRow row = dgv_UrlCaiji.Rows[e.RowIndex];
                // A row with no URL value is ignored instead of failing on ToString.
                if (row.Cells[3].Value == null) return;
                string sURL = row.Cells[3].Value.ToString();
                txt_wangzhi.Text = sURL;
                webBrowser1.Load(sURL);
            }
            if (e.ColumnIndex == 1)
            {
                DataGridViewRow row = dgv_UrlCaiji.Rows[e.RowIndex];
                // Convert.ToBoolean reads a null cell as false, so a checkbox that was never set
                // flips to true.
                bool value = Convert.ToBoolean(row.Cells[1].Value);
                row.Cells[1].Value = !value;

            }
            if (e.ColumnIndex == 5)
            {
                dgv_UrlCaiji.Rows.RemoveAt(e.RowIndex);
                dgv_UrlCaiji.Columns[0].HeaderText = "共" + dgv_UrlCaiji.Rows.Count.ToString();
                Dgv_CxPx();
            }
        }

        /// <summary>
        /// Checks column 1 of every row; the two buttons below clear all checkboxes and invert each
        /// one in the same way.
        /// </summary>
        private void btn_Quanxuan_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    dgv_UrlCaiji.Rows[i].Cells[1].Value = true;
                }
            }
        }

        private void btn_Quanbuxuan_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    dgv_UrlCaiji.Rows[i].Cells[1].Value = false;
                }
            }
        }

        /// <summary>
        /// Convert.ToBoolean reads an unset cell as false, so rows never touched become checked by
        /// the inversion.
        /// </summary>
        private void btn_FanXuan_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value))
                    {
                        dgv_UrlCaiji.Rows[i].Cells[1].Value = false;
                    }
                    else
                    {
                        dgv_UrlCaiji.Rows[i].Cells[1].Value = true;
                    }
                }
            }
        }

        private void btn_del_goods_Click(object sender, EventArgs e)
        {
            // count_jichu is reset here and set to the rows left by Dgv_CxPx, so later grabs
            // number new rows after them.
            count_jichu = 0;
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                // Walking from the last row down keeps the indexes of rows not yet visited valid
                // after each removal.
                for (int j = dgv_UrlCaiji.Rows.Count - 1; j >= 0; j--)
                {
                    if (Convert.ToBoolean(dgv_UrlCaiji.Rows[j].Cells[1].Value))
                    {
                        dgv_UrlCaiji.Rows.Remove(dgv_UrlCaiji.Rows[j]);

                    }
                }
                // Header and numbering are refreshed only when the grid had rows; with an empty
                // grid count_jichu simply stays 0.
                dgv_UrlCaiji.Columns[0].HeaderText = "共" + dgv_UrlCaiji.Rows.Count.ToString();
                Dgv_CxPx();
            }
        }

        /// <summary>
        /// Writes the URLs of checked rows to GoodUrls.txt in the current directory, then sets the
        /// SendUrl key to "1" through INIhelp. With nothing checked it only shows a prompt.
        /// </summary>
        private void btn_Enter_Click(object sender, EventArgs e)
        {
            try
            {
                string urlGoods = "";
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value) == true)
                    {
                        // Each URL is followed by CRLF, so the text ends with a line break.
                        // Example: two checked rows u1 and u2 give "u1\r\nu2\r\n".
                        urlGoods += dgv_UrlCaiji.Rows[i].Cells[3].Value + "\r\n";
                    }
                }
                if (!string.IsNullOrEmpty(urlGoods))
                {
                    // The file is written before the flag, with a 500 ms pause between, so
                    // whenever SendUrl reads 1 the file already holds this list; the sleep runs on
                    // the UI thread and holds the form for that half second.
                    Helper.Write_txt(Directory.GetCurrentDirectory() + "\\GoodUrls.txt", urlGoods, 1);
                    System.Threading.Thread.Sleep(500);
                    INIhelp.SetValue("SendUrl", "1");
                }
                else
                {
                    MessageBox.Show("请选择商品");
                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("导入文本框出错！");
            }
        }

        /// <summary>
        /// Appends the checked rows' URLs to the chosen file, since the writer opens it with append
        /// true, in the system ANSI code page. An empty grid does nothing; with rows but none
        /// checked an empty string is written and success is still reported.
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "txt Files(*.txt)|*.txt";
                if (dgv_UrlCaiji.Rows.Count > 0)
                {
                    if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        StreamWriter writer = new StreamWriter(save.FileName, true, Encoding.Default);
                        string get_txt = "";
                        for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value) == true)
                            {
                                get_txt += dgv_UrlCaiji.Rows[i].Cells[3].Value + "\r\n";
                            }
                        }
                        writer.Write(get_txt);
                        writer.Close();
                        MessageBox.Show("导入文件成功!");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btn_houtui_Click(object sender, EventArgs e)
        {
            webBrowser1.Back();
        }

        private void btn_Qianjin_Click(object sender, EventArgs e)
        {
            webBrowser1.Forward();
        }

        /// <summary>
        /// When the clipboard holds no text GetData returns null, and assigning null leaves the
        /// address box empty.
        /// </summary>
        private void btn_ZhanTie_Click(object sender, EventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();
            txt_wangzhi.Text = (string)iData.GetData(DataFormats.Text);
        }

        /// <summary>
        /// The tutorial page opens only when the program was started with at least one argument.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Program.args_list.Count > 0)
            {
                Helper.Open_Moren_url("http://www.norradex.com/singlePage.html?positionkey=150");
            }
        }

        /// <summary>
        /// Polled every 3000 ms while a grab runs; once zhuaqu_state is "1" the timer is stopped,
        /// disposed, and the progress label hidden.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (zhuaqu_state == "1")
            {
                timer1.Enabled = false;
                timer1.Dispose();
                lbl_jindu.Visible = false;
            }
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            txt_wangzhi.Text = "";
        }

        private void Fm_UrlCaiji_FormClosed(object sender, FormClosedEventArgs e)
        {
            Helper.KillProcessZishen();
        }

        /// <summary>
        /// stop_state "1" is read by CaijiBingLv between rows. Clearing thr detaches the worker
        /// from the pause and continue buttons, which act only on a non-null thr. The grab and grid
        /// buttons are enabled here, while pause, stop and continue keep their current state.
        /// </summary>
        private void btn_stop_Click(object sender, EventArgs e)
        {
            stop_state = "1";

            thr = null;

            btn_houtui.Enabled = true;
            btn_Qianjin.Enabled = true;
            btn_zhuaqu.Enabled = true;
            btn_ZhanTie.Enabled = true;
            btn_zhuandao.Enabled = true;

            btn_Quanxuan.Enabled = true;
            btn_Quanbuxuan.Enabled = true;
            btn_FanXuan.Enabled = true;
            btn_Enter.Enabled = true;
            btn_del_goods.Enabled = true;
            btn_DaoChu.Enabled = true;
            btn_clear.Enabled = true;
        }

        /// <summary>
        /// Thread.Suspend halts the worker wherever it is. The grid selection and export buttons
        /// are enabled so rows can be handled during the pause, while navigation stays disabled.
        /// </summary>
        private void btn_zanting_Click(object sender, EventArgs e)
        {
            if (thr != null)
            {
                thr.Suspend();
            }
            btn_Quanxuan.Enabled = true;
            btn_Quanbuxuan.Enabled = true;
            btn_FanXuan.Enabled = true;
            btn_Enter.Enabled = true;
            btn_del_goods.Enabled = true;
            btn_DaoChu.Enabled = true;
        }

        /// <summary>
        /// Resume lets the suspended worker go on, and the grid buttons are disabled again because
        /// the worker may resume adding rows.
        /// </summary>
        private void btn_jixu_Click(object sender, EventArgs e)
        {
            if (thr != null)
            {
                try
                {
                    thr.Resume();
                }
                catch (ThreadStateException)
                {
                    //没有暂停的线程不用继续
                }
            }
            btn_Quanxuan.Enabled = false;
            btn_Quanbuxuan.Enabled = false;
            btn_FanXuan.Enabled = false;
            btn_Enter.Enabled = false;
            btn_del_goods.Enabled = false;
            btn_DaoChu.Enabled = false;
        }
        /// <summary>
        /// Counts ticks in fuwuqi_time_; with the 1000 ms interval from InitializeComponent each
        /// tick stands for one second. When daoqi_time_ minus the count reaches 0 or less the
        /// process is ended. Example: daoqi_time_ 60 ends it on the sixtieth tick.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            fuwuqi_time_++;
            if (daoqi_time_ - fuwuqi_time_ <= 0)
            {
                Helper.KillProcessZishen();
                timer4.Enabled = false;
                timer4.Dispose();
            }
        }

        /// <summary>
        /// Exports the titles in column 2 of checked rows, one per line, appended to the chosen
        /// file in the ANSI code page, in the same way btn_DaoChu_Click exports URLs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "txt Files(*.txt)|*.txt";
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    StreamWriter writer = new StreamWriter(save.FileName, true, Encoding.Default);
                    string get_txt = "";
                    for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value) == true)
                        {
                            get_txt += dgv_UrlCaiji.Rows[i].Cells[2].Value + "\r\n";
                        }
                    }
                    writer.Write(get_txt);
                    writer.Close();
                    MessageBox.Show("导入文件成功!");
                }
            }
        }

        /// <summary>
        /// Writes "url======title" per checked row, appended in the ANSI code page. Example: a row
        /// with URL u and title t becomes "u======t\r\n". Any exception is swallowed without a
        /// message.
        /// </summary>
        private void btn_DbtDaoChu_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "txt Files(*.txt)|*.txt";
                if (dgv_UrlCaiji.Rows.Count > 0)
                {
                    if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        StreamWriter writer = new StreamWriter(save.FileName, true, Encoding.Default);
                        string get_txt = "";
                        for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value) == true)
                            {
                                get_txt += dgv_UrlCaiji.Rows[i].Cells[3].Value + "======" + dgv_UrlCaiji.Rows[i].Cells[2].Value + "\r\n";
                            }
                        }
                        writer.Write(get_txt);
                        writer.Close();
                        MessageBox.Show("导入文件成功!");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btn_Shaixuan_Click(object sender, EventArgs e)
        {
            try
            {
                string num1 = txt_jiage1.Text.Trim();
                string num2 = txt_jiage2.Text.Trim();
                if (!string.IsNullOrEmpty(num1)&& string.IsNullOrEmpty(num2))
                {
                    double NO1 = Convert.ToDouble(num1);

                    if (dgv_UrlCaiji.Rows.Count > 0)
                    {
                        // Rows are walked from the end so each removal leaves the rows still to
                        // check at their indexes.
                        for (int i = dgv_UrlCaiji.Rows.Count - 1; i >= 0; i--)
                        {
                            string g_price = dgv_UrlCaiji.Rows[i].Cells[4].Value.ToString();
                            // An empty or non-numeric price (a range, say) counts as 0, so such
                            // rows are removed by any positive minimum.
                            double p_price;
                            double.TryParse(string.IsNullOrEmpty(g_price) ? "0" : g_price, out p_price);
                            if (NO1 > p_price)
                            {
                                dgv_UrlCaiji.Rows.Remove(dgv_UrlCaiji.Rows[i]);
                            }
                        }
                    }
                    XuHaoChongPaiXu();

                }

                else if (string.IsNullOrEmpty(num1) && !string.IsNullOrEmpty(num2))
                {
                    // With only a maximum, rows whose price fails to parse count as 0 and are kept
                    // for any maximum of 0 or more.
                    double NO2 = Convert.ToDouble(num2);

                    if (dgv_UrlCaiji.Rows.Count > 0)
                    {
                        for (int i = dgv_UrlCaiji.Rows.Count-1; i >= 0; i--)
                        {
                            string g_price = dgv_UrlCaiji.Rows[i].Cells[4].Value.ToString();
                            double p_price;
                            double.TryParse(string.IsNullOrEmpty(g_price) ? "0" : g_price, out p_price);
                            if (NO2 < p_price)
                            {

                                dgv_UrlCaiji.Rows.Remove(dgv_UrlCaiji.Rows[i]);
                            }

                        }
                    }
                    XuHaoChongPaiXu();
                }

                else if (!string.IsNullOrEmpty(num1) && !string.IsNullOrEmpty(num2))
                {
                    double NO1 = Convert.ToDouble(num1);
                    double NO2 = Convert.ToDouble(num2);

                    if (dgv_UrlCaiji.Rows.Count > 0)
                    {
                        for (int i = dgv_UrlCaiji.Rows.Count-1; i >=0; i--)
                        {
                            string g_price = dgv_UrlCaiji.Rows[i].Cells[4].Value.ToString();
                            double p_price;
                            double.TryParse(string.IsNullOrEmpty(g_price) ? "0" : g_price, out p_price);
                            // A row goes when below the minimum or above the maximum, so prices
                            // equal to a bound are kept. Example with 10 and 50: 10 and 50 both
                            // stay.
                            if (NO1 > p_price || NO2 < p_price)
                            {
                                dgv_UrlCaiji.Rows.Remove(dgv_UrlCaiji.Rows[i]);
                            }
                        }
                    }
                    XuHaoChongPaiXu();
                    
                }

                else
                {
                    MessageBox.Show("请填写筛选的价格");
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Same renumbering as Dgv_CxPx, using each row's Index, which equals i when walking in
        /// order; it also resets count_jichu and swallows any exception.
        /// </summary>
        private void XuHaoChongPaiXu()
        {
            try
            {
                if (dgv_UrlCaiji.Rows.Count > 0)
                {
                    for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                    {
                        var ids = dgv_UrlCaiji.Rows[i].Index;
                        dgv_UrlCaiji.Rows[i].Cells[0].Value = (ids + 1).ToString();
                    }
                }
                count_jichu = dgv_UrlCaiji.Rows.Count;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Deletes every row whose title contains at least one keyword. Several keywords are
        /// entered one per line in the multiline box and split at CRLF, and string.Contains makes
        /// the match case-sensitive and ordinal.
        /// </summary>
        private void btn_guolv_Click(object sender, EventArgs e)
        {
            try
            {
                string isC = "";

                string key = txt_guolv.Text.Trim(' ');
                List<string> keyList = new List<string>();
                if (!string.IsNullOrEmpty(key))
                {
                    if (key.Contains("\r\n"))
                    {
                        keyList = Helper.splitSpecial(key, "\r\n", true).ToList();
                    }
                    else
                    {
                        keyList.Add(key);
                    }

                    if (dgv_UrlCaiji.Rows.Count > 0)
                    {
                        // Walking backwards, RemoveAt uses the row's current Index, which stays
                        // valid because only rows after it have been removed.
                        for (int i = dgv_UrlCaiji.Rows.Count - 1; i >= 0; i--)
                        {
                            isC = "";
                            var GY_ids = dgv_UrlCaiji.Rows[i].Index;
                            // A row whose title cell is null throws here; the catch then ends the
                            // filter without renumbering.
                            string g_title = dgv_UrlCaiji.Rows[i].Cells[2].Value.ToString();

                            for (int j = keyList.Count - 1; j >= 0; j--)
                            {
                                if (g_title.Contains(keyList[j]))
                                {
                                    isC = "1";
                                }
                            }

                            if (isC == "1")
                            {
                                dgv_UrlCaiji.Rows.RemoveAt(GY_ids);
                            }

                        }
                    }
                    XuHaoChongPaiXu();
                }
                else
                {
                    MessageBox.Show("请填写过滤的关键词");
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Keeps only rows whose title contains at least one keyword: num1 counts the keywords the
        /// title lacks, and the row goes when it lacks all of them. Example with keywords 棉 and 麻:
        /// a title with 麻 stays, a title with neither goes.
        /// </summary>
        private void btn_guolvbaoliu_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> keyList = new List<string>();
                string key = txt_guolv.Text.Trim(' ');
                if (!string.IsNullOrEmpty(key))
                {
                    if (key.Contains("\r\n"))
                    {
                        keyList = Helper.splitSpecial(key, "\r\n", true).ToList();
                    }
                    else
                    {
                        keyList.Add(key);
                    }

                    if (dgv_UrlCaiji.Rows.Count > 0)
                    {
                        for (int i = dgv_UrlCaiji.Rows.Count - 1; i >= 0; i--)
                        {
                            var GY_ids = dgv_UrlCaiji.Rows[i].Index;
                            string g_title = dgv_UrlCaiji.Rows[i].Cells[2].Value.ToString();
                            int num1 = 0;
                            foreach (var item in keyList)
                            {
                                if (g_title.Contains(item) == false)
                                {
                                    num1++;
                                }
                            }
                            if (num1 == keyList.Count)
                            {
                                dgv_UrlCaiji.Rows.RemoveAt(GY_ids);
                            }

                        }
                    }
                    XuHaoChongPaiXu();
                }
                else
                {
                    MessageBox.Show("请填写过滤的关键词");
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Replaces the text in txt_oldtitle with the text in txt_newtitle in every title
        /// containing it. An empty replacement deletes the text. Example: old 包邮 with an empty new
        /// value turns "包邮T恤" into "T恤".
        /// </summary>
        private void btn_tihuan_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_UrlCaiji.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(txt_oldtitle.Text))
                    {
                        for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                        {
                            var GY_ids = dgv_UrlCaiji.Rows[i].Index;
                            string g_title = dgv_UrlCaiji.Rows[GY_ids].Cells[2].Value.ToString();
                            if (g_title.Contains(txt_oldtitle.Text.Trim(' ')))
                            {
                                dgv_UrlCaiji.Rows[GY_ids].Cells[2].Value = g_title.Replace(txt_oldtitle.Text.Trim(), txt_newtitle.Text.Trim());
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请填写需要替换的标题");
                    }

                }
                else
                {
                    MessageBox.Show("请选中需要替换的标题的行");
                }
            }
            catch (Exception)
            {

            }
        }

        private void btn_tbzhuye_Click(object sender, EventArgs e)
        {
            webBrowser1.Load("https://www.taobao.com/");
        }

        /// <summary>
        /// Opens the alliance product search page, the layout that zhuqu_TbLm parses.
        /// </summary>
        private void btn_tblmZhuye_Click(object sender, EventArgs e)
        {
            webBrowser1.Load("https://pub.alimama.com/promo/search/index.htm?");
        }

        /// <summary>
        /// Same setup as btn_zhuaqu_Click, wrapped in a try that ignores any exception, with a
        /// shorter progress text.
        /// </summary>
        private void btn_zhuaQuKey_Click(object sender, EventArgs e)
        {
            try
            {
                btn_zanting.Enabled = true;
                btn_stop.Enabled = true;
                btn_jixu.Enabled = true;
                stop_state = "";
                zhuaqu_state = "";

                lbl_jindu.Text = "正在抓取，请等待...";


                Th_zhuaqu();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts the on-sale product grab, zhuqu_DpChuShouZhong, after clearing both state flags
        /// and enabling pause, stop and continue.
        /// </summary>
        private void btn_DpGoodsZhuaQu_Click(object sender, EventArgs e)
        {
            try
            {
                btn_zanting.Enabled = true;
                btn_stop.Enabled = true;
                btn_jixu.Enabled = true;
                stop_state = "";
                zhuaqu_state = "";

                lbl_jindu.Text = "正在抓取，请等待...";

                Th_DpChShouZhong();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same start sequence as Th_zhuaqu with a different worker; errors here are logged under
        /// the name Th_zhuaqu.
        /// </summary>
        public void Th_DpChShouZhong()
        {
            try
            {

                lbl_jindu.Visible = true;
                timer1.Enabled = true;
                timer1.Start();

                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;

                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;

                thr = new Thread(() => zhuqu_DpChuShouZhong());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        /// <summary>
        /// Parses the on-sale product table of the seller backend page. The page source is written
        /// to result.txt in the current directory first. Then the table area between
        /// next-table-body and the next &lt;script&gt; is narrowed to its tbody and split into
        /// rows.
        /// </summary>
        public void zhuqu_DpChuShouZhong()
        {
            try
            {
                uplable up_lb = new uplable(Update_lbl);
                upBtn upBtn = new upBtn(upbtn_state);
                BingDv up_dv = new BingDv(Bing_dv);
                int quantity = 0;
                string isLast = "";

                List<ms_model> goodsList = new List<ms_model>();
                string htmlStr = webBrowser1.GetMainFrame().GetSourceAsync().Result;

                Helper.Write_txt(Directory.GetCurrentDirectory() + "\\result.txt", htmlStr, 1);

                string cont = Helper.GetZhongjianStr(htmlStr, "<div class=\"next-table-body\">", "<script>", "", "", 1, 1);
                string cont1 = Helper.GetZhongjianStr(cont, "<tbody>", "</tbody>", "", "", 1, 1);
                if (cont1 != "")
                {
                    string beginStr = "<tr";
                    string endStr = "</tr>";
                    // isAll true; each "<tr" match runs to its "</tr>", and the ID is the first
                    // id= value in the row up to a quote.
                    List<string> res = str_FindStr(cont1, beginStr, endStr, 0, true, false, false, "", "", "", "");
                    if (res != null && res.Count > 0)
                    {
                        for (int i = 0; i < res.Count; i++)
                        {
                            string sss1 = "id=", endsss2 = "\"";
                            //获取商品ID
                            string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "",  1, 1);
                            //获取价格
                            sss1 = "¥";
                            string price = Helper.GetZhongjianStr(res[i], sss1, "<", "", "", 1, 1);
                            //获取标题

                            sss1 = "<a target=\"_blank\"";
                            string div = Helper.GetZhongjianStr(res[i], sss1, "</a>", "", "", 1, 1);
                            // Appending "&" gives the extraction an end marker, so the title is
                            // everything after the first ">" of the link. Example: href=\"x\">T恤
                            // plus & gives "T恤"; a title that itself contains & is cut there.
                            string title = Helper.GetZhongjianStr(div+"&", ">", "&", "", "", 1, 1);

                            ms_model goodsinfo = new ms_model();
                            goodsinfo.goods_id = goodsId.Trim();
                            goodsinfo.price = price.Trim();
                            goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                            if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                            {
                                goodsList.Add(goodsinfo);
                            }
                        }
                    }
                }
            


                // Items are emitted as in zhuqu: one Invoke per item, with Taobao item URLs and
                // split_str1 between fields.
                if (goodsList.Count > 0)
                {
                    quantity++;

                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        List<string> aaa = new List<string>();
                        aaa.Add("https://item.taobao.com/item.htm?id=" + goodsList[i].goods_id + split_str1 + goodsList[i].title + split_str1 + goodsList[i].price);
                        this.Invoke(up_dv, aaa, "");
                        this.Invoke(up_lb, quantity.ToString(), 0);
                    }
                }


                isLast = "1";
                if (isLast == "1")
                {
                    zhuaqu_state = "1";
                    this.Invoke(upBtn, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuqu");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            webBrowser1.Load("https://item.publish.taobao.com/taobao/manager/render.htm?tab=on_sale");
        }

        private void btnZhuQutblm_Click(object sender, EventArgs e)
        {
            try
            {
                btn_zanting.Enabled = true;
                btn_stop.Enabled = true;
                btn_jixu.Enabled = true;
                stop_state = "";
                zhuaqu_state = "";

                lbl_jindu.Text = "正在抓取，请等待...";

                Th_tblm();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same start sequence as Th_zhuaqu, running zhuqu_TbLm as the worker.
        /// </summary>
        public void Th_tblm()
        {
            try
            {

                lbl_jindu.Visible = true;
                timer1.Enabled = true;
                timer1.Start();

                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;

                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;

                thr = new Thread(() => zhuqu_TbLm());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        /// <summary>
        /// Parses alliance search results. Each product span runs to its closing chain of div tags
        /// and is scanned with isAll true. The ID follows ?id= up to &amp;, the price comes from
        /// the red price div, and the title from the link after goldclick.
        /// </summary>
        public void zhuqu_TbLm()
        {
            try
            {
                uplable up_lb = new uplable(Update_lbl);
                upBtn upBtn = new upBtn(upbtn_state);
                BingDv up_dv = new BingDv(Bing_dv);
                int quantity = 0;
                string isLast = "";

                List<ms_model> goodsList = new List<ms_model>();
                string htmlStr = webBrowser1.GetMainFrame().GetSourceAsync().Result;

                string beginStr = "<span mxv=\"products\"";
                string endStr = "</div></div></div></div></div></span>";
                List<string> res = str_FindStr(htmlStr, beginStr, endStr, 0, true, false, false, "", "", "", "");
                if (res != null && res.Count > 0)
                {
                    for (int i = 0; i < res.Count; i++)
                    {
                        string sss1 = "?id=", endsss2 = "&";
                        //获取商品ID
                        string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                        //获取价格
                        sss1 = "class=\"price-info-num color-red\">";
                        string price = Helper.GetZhongjianStr(res[i], sss1, "</div>", "", "", 1, 1);
                        //获取标题

                        sss1 = "goldclick";
                        string div = Helper.GetZhongjianStr(res[i], sss1, "</a>", "", "", 1, 1);
                        // The same "&" end-marker method as the seller-page title; RemoveHTMLTag
                        // then strips any markup left inside the link text.
                        string title = Helper.GetZhongjianStr(div + "&", ">", "&", "", "", 1, 1);
                        title = Helper.RemoveHTMLTag(title);

                        ms_model goodsinfo = new ms_model();
                        goodsinfo.goods_id = goodsId.Trim();
                        goodsinfo.price = price.Trim();
                        goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                        if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                        {
                            goodsList.Add(goodsinfo);
                        }
                    }
                }



                if (goodsList.Count > 0)
                {
                    quantity++;

                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        List<string> aaa = new List<string>();
                        aaa.Add("https://item.taobao.com/item.htm?id=" + goodsList[i].goods_id + split_str1 + goodsList[i].title + split_str1 + goodsList[i].price);
                        this.Invoke(up_dv, aaa, "");
                        this.Invoke(up_lb, quantity.ToString(), 0);
                    }
                }


                isLast = "1";
                if (isLast == "1")
                {
                    zhuaqu_state = "1";
                    this.Invoke(upBtn, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuqu");
            }
        }

        /// <summary>
        /// Parses 1688 alliance search blocks. For each block it requests the offer page linked
        /// from it, sending the cookie saved by WebBrowser1_FrameLoadEnd, and reads the ID from its
        /// b2c_auction meta tag. These requests run one after another on this worker thread.
        /// </summary>
        public void zhuqu_1688Lm()
        {
            try
            {
                uplable up_lb = new uplable(Update_lbl);
                upBtn upBtn = new upBtn(upbtn_state);
                BingDv up_dv = new BingDv(Bing_dv);
                int quantity = 0;
                string isLast = "";

                List<ms_model> goodsList = new List<ms_model>();
                string htmlStr = webBrowser1.GetMainFrame().GetSourceAsync().Result;

                string beginStr = "class=\"block-search-box";
                string endStr = "月销：";
                List<string> res = str_FindStr(htmlStr, beginStr, endStr, 0, true, false, false, "", "", "", "");
                if (res != null && res.Count > 0)
                {
                    for (int i = 0; i < res.Count; i++)
                    {
                        string sss1 = "href=\"", endsss2 = "\"";
                        //获取商品offerId

                        string offerUrl = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                        // Removing "amp;" turns the HTML-escaped "&amp;" back into "&" so the href
                        // can be requested.
                        offerUrl = offerUrl.Replace("amp;", "");
                        // The page is fetched with the gbk charset argument and the stored
                        // "cookie" value; when its meta value cannot be read the ID is empty and
                        // the block is dropped.
                        string offerHtml = HttpHelper.HttpGet(offerUrl, "", "gbk", Helper.GetValue("cookie"), "");
                        string goodsId = Helper.GetZhongjianStr(offerHtml, "name=\"b2c_auction\" content=\"", "\"", "", "", 1, 1);
                        
                        //获取价格
                        sss1 = "class=\"integer\">";
                        string price = Helper.GetZhongjianStr(res[i], sss1, "</span>", "", "", 1, 1);
                        //获取标题
                        sss1 = "target=\"_blank\" title=\"";
                        string title = Helper.GetZhongjianStr(res[i], sss1, "\">", "", "", 1, 1);
                        title = Helper.RemoveHTMLTag(title);

                        ms_model goodsinfo = new ms_model();
                        goodsinfo.goods_id = goodsId.Trim();
                        goodsinfo.price = price.Trim();
                        goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Replace("<span class=H>", "").Trim();

                        if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                        {
                            goodsList.Add(goodsinfo);
                        }
                    }
                }



                if (goodsList.Count > 0)
                {
                    quantity++;

                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        List<string> aaa = new List<string>();
                        // IDs from this worker go into 1688 offer-detail URLs, followed by title
                        // and price joined with split_str1.
                        aaa.Add("https://detail.1688.com/offer/" + goodsList[i].goods_id + ".html" + split_str1 + goodsList[i].title + split_str1 + goodsList[i].price);
                        this.Invoke(up_dv, aaa, "");
                        this.Invoke(up_lb, quantity.ToString(), 0);
                    }
                }


                isLast = "1";
                if (isLast == "1")
                {
                    zhuaqu_state = "1";
                    this.Invoke(upBtn, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuqu");
            }
        }

        private void btn_1688zhuye_Click(object sender, EventArgs e)
        {
            webBrowser1.Load("https://www.1688.com/");
        }

        private void btn_zhuaqu1688_Click(object sender, EventArgs e)
        {
            try
            {
                btn_zanting.Enabled = true;
                btn_stop.Enabled = true;
                btn_jixu.Enabled = true;
                stop_state = "";
                zhuaqu_state = "";

                lbl_jindu.Text = "正在抓取，请等待...";

                Th_zhuaqu_1688();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same start sequence as Th_zhuaqu, running zhuqu_1688 as the worker.
        /// </summary>
        public void Th_zhuaqu_1688()
        {
            try
            {

                lbl_jindu.Visible = true;
                timer1.Enabled = true;
                timer1.Start();

                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;

                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;

                thr = new Thread(() => zhuqu_1688());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        /// <summary>
        /// Background worker for 1688 pages, chosen by address: keyword offer search, image search,
        /// daixiao search, or anything else parsed as a shop or category listing. Each branch
        /// narrows to a container, splits it into offer blocks and reads ID, price and title from
        /// attributes or elements. Items reach the grid as 1688 offer-detail URLs.
        /// </summary>
        public void zhuqu_1688()
        {
            try
            {
                uplable up_lb = new uplable(Update_lbl);
                upBtn upBtn = new upBtn(upbtn_state);
                BingDv up_dv = new BingDv(Bing_dv);
                int quantity = 0;
                string isLast = "";

                List<ms_model> goodsList = new List<ms_model>();
                string htmlStr = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                // Offer search tries three layouts in turn. The first is the grid-first main area.
                // The second is the common offer list with card containers, or brief cards when no
                // card matches. The third, used when there is no such list, is offer cards
                // searched in the whole page.
                if (webBrowser1.Address.Contains("s.1688.com/selloffer/offer_search.htm?"))
                {
                    try
                    {
                        string beginStr = "class=\"sw-layout-main sw-layout-grid-first sw-offer-220";
                        string endStr = "class=\"sw-layout-side sw-offer-220\"";
                        List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        if (res.Count > 0)
                        {
                            beginStr = "class=\"imgofferresult-mainBlock\"";
                            endStr = "class=\"imgofferresult-hoverBlock\"";
                            res = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                            if (res.Count > 0)
                            {
                                for (int i = 0; i < res.Count; i++)
                                {
                                    // ID from the offerid attribute; price from the title
                                    // attribute of the price span.
                                    string sss1 = "offerid=\"", endsss2 = "\"";
                                    //获取商品ID
                                    string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                    //获取价格
                                    sss1 = "<span class=\"sm-offer-priceNum sw-dpl-offer-priceNum\" title=\"";
                                    string price = Helper.GetZhongjianStr(res[i], sss1, "\">", "", "", 1, 1);
                                    //获取标题
                                    sss1 = "offer-stat=\"title\" title=\"";
                                    string title = Helper.GetZhongjianStr(res[i], sss1, "\"", "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                    ms_model goodsinfo = new ms_model();
                                    goodsinfo.goods_id = goodsId.Trim();
                                    goodsinfo.price = price.Trim();
                                    goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                    if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                    {
                                        goodsList.Add(goodsinfo);
                                    }
                                }
                            }
                        }
                        else
                        {
                            beginStr = "div class=\"common-offer-list\"";
                            endStr = "class=\"qrwlist\" data-spm=\"qrwlist\"";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                            if (res.Count > 0)
                            {
                                beginStr = "<div class=\"card-container";
                                endStr = "class=\"company-tag-container\"";
                                List<string> rese = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                                if (rese.Count > 0)
                                {
                                    for (int i = 0; i < rese.Count; i++)
                                    {
                                        // In these cards the ID sits between object_id@ and the
                                        // next ^.
                                        string sss1 = "object_id@", endsss2 = "^";
                                        //获取商品ID
                                        string goodsId = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                        //获取价格
                                        sss1 = "</div><div class=\"price\">";
                                        endsss2 = "</div>";
                                        string price = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                        //获取标题
                                        sss1 = "<div class=\"title\">";
                                        endsss2 = "</div>";
                                        string title = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Replace("<font color=\"red\">", "").Replace("</font>", "").Trim();

                                        // A title with a tag in front keeps only what follows its
                                        // first "\">"; the split_str1 text appended first gives
                                        // the extraction an end marker at the end of the title.
                                        if (title.Contains("before-title-tag"))
                                        {
                                            title = Helper.GetZhongjianStr(title + "*M*-*FG2*", "\">", "*M*-*FG2*", "", "", 1, 1).Trim(); ;
                                        }

                                        ms_model goodsinfo = new ms_model();
                                        goodsinfo.goods_id = goodsId.Trim();
                                        goodsinfo.price = price.Trim();
                                        goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                        if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                        {
                                            goodsList.Add(goodsinfo);
                                        }
                                    }
                                }
                                else
                                {
                                    beginStr = "common-offer-card common-offer-card-brief";
                                    endStr = "class=\"ww-inline ww-online\"";
                                    res = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                                    if (res.Count > 0)
                                    {
                                        for (int i = 0; i < res.Count; i++)
                                        {

                                            // Brief cards carry no object_id, so the ID is read
                                            // from the offer-detail link, between the offer path
                                            // and .html.
                                            string sss1 = "https://detail.1688.com/offer/", endsss2 = ".html";
                                            //获取商品ID
                                            string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                            //获取价格
                                            sss1 = "<div class=\"price\">";
                                            endsss2 = "</div>";
                                            string price = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                            //获取标题
                                            sss1 = "<div class=\"title\">";
                                            endsss2 = "</div>";
                                            string title = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Replace("<font color=\"red\">", "").Replace("</font>", "").Trim();

                                            ms_model goodsinfo = new ms_model();
                                            goodsinfo.goods_id = goodsId.Trim();
                                            goodsinfo.price = price.Trim();
                                            goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Replace("<span class=\"imall-tag\">", "").Trim();

                                            if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                            {
                                                goodsList.Add(goodsinfo);
                                            }
                                        }
                                    }
                                }


                            }
                            else
                            {
                                beginStr = "<div class=\"common-offer-card";
                                endStr = "class=\"ww-inline ww-online\"";
                                // With no offer list, card blocks are searched in the whole page,
                                // and when there are none, normal cards up to the promotion
                                // element.
                                res = str_FindStr(htmlStr, beginStr, endStr, 0, false, false, false, "", "", "", "");
                                if (res.Count == 0)
                                {
                                    beginStr = "class=\"normalcommon-offer-card";
                                    endStr = "class=\"mojar-element-promotion";
                                    res = str_FindStr(htmlStr, beginStr, endStr, 0, false, false, false, "", "", "", "");
                                }
                                if (res.Count > 0)
                                {
                                    for (int i = 0; i < res.Count; i++)
                                    {
                                        string sss1 = "object_id@", endsss2 = "^";
                                        //获取商品ID
                                        string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                        //获取价格
                                        sss1 = "<div class=\"price\">";
                                        endsss2 = "</div>";
                                        string price = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                        //获取标题
                                        sss1 = "<div class=\"title\">";
                                        endsss2 = "</div>";
                                        string title = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Replace("<font color=\"red\">", "").Replace("</font>", "").Trim();

                                        ms_model goodsinfo = new ms_model();
                                        goodsinfo.goods_id = goodsId.Trim();
                                        goodsinfo.price = price.Trim();
                                        goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Replace("<span class=\"imall-tag\">", "").Trim();

                                        if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                        {
                                            goodsList.Add(goodsinfo);
                                        }
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (webBrowser1.Address.Contains("s.1688.com/youyuan/index.htm?tab=imageSearch"))
                {
                    // Image-search results: the picsearch list container, blocks from the offer
                    // title to the info mask, ID from offerid, title from the alt attribute.
                    string beginStr = "class=\"sm-picsearch-list\"";
                    string endStr = "<div class=\"sm-offer-trigger\"";
                    List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                    if (res.Count > 0)
                    {
                        beginStr = "class=\"sm-offer-title sw-dpl-offer-title\"";
                        endStr = "class=\"sm-offer-infoMask\"";
                        res = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                        if (res.Count > 0)
                        {
                            for (int i = 0; i < res.Count; i++)
                            {
                                string sss1 = "offerid=\"", endsss2 = "\"";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                //获取价格
                                sss1 = "<span class=\"sm-offer-priceNum sw-dpl-offer-priceNum\" title=\"";
                                string price = Helper.GetZhongjianStr(res[i], sss1, "\">", "", "", 1, 1);
                                //获取标题
                                sss1 = "alt=\"";
                                string title = Helper.GetZhongjianStr(res[i], sss1, "\">", "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                    }
                }
                else if (webBrowser1.Address.Contains("s.1688.com/daixiao"))
                {
                    // daixiao search: the middle result area up to the pager. The ID is the number
                    // between offer/ and .html? in the link, and the price follows the ¥ inside
                    // <i> up to </span>.
                    string beginStr = "sw-mid-result";
                    string endStr ="s-widget-pagination";
                    List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                    if (res.Count > 0)
                    {
                        beginStr = "sm-offer-photo sw-dpl-offer-photo";
                        endStr = "wsw-bamboo";
                        res = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                        if (res.Count > 0)
                        {
                            for (int i = 0; i < res.Count; i++)
                            {
                                string sss1 = "offer/", endsss2 = ".html?";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                //获取价格
                                sss1 = "<i>¥</i>";
                                endsss2 = "</span>";
                                string price = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1).Trim();
                                //获取标题
                                sss1 = "alt=\"";
                                endsss2 = "\">";
                                string title = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any other 1688 address tries category offer lists first, then shop layouts
                    // whose offer-list-row runs to one of several footer markers, then the
                    // window-style offer list.
                    string beginStr = "class=\"ocms-fusion-1688-pc-cate1688-offerlist offerList";
                    string endStr = "class=\"channel-common-footer";

                    List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                    if (res.Count == 0)
                    {
                        beginStr = "class=\"ocms-fusion-1688-pc-cate1688-offerlist";
                        endStr = "class=\"channel-common-footer";
                        res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        if (res.Count == 0)
                        {
                            beginStr = "ul class=\"offer-list-row\"";
                            endStr = "mod-winport_footer";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        }
                        if (res.Count == 0)
                        {
                            beginStr = "ul class=\"offer-list-row\"";
                            endStr = "class=\"r-footer";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        }
                        if (res.Count == 0)
                        {
                            beginStr = "ul class=\"offer-list-row\"";
                            endStr = "class=\"footer";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        }
                        if (res.Count == 0)
                        {
                            beginStr = "div class=\"wp-offerlist-windows";
                            endStr = "class=\"footer";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        }
                    }
                    if (res.Count > 0)
                    {
                        // Category cards are tried first; if there are none, <li data- blocks are
                        // used, with the ID from offerid and the price from data-highprice or,
                        // failing that, from one of two price-container elements.
                        beginStr = "class=\"cate1688-offer b2b-ocms-fusion-comp";
                        endStr = "</div></div></a></div>";
                        List<string> rese = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                        if (rese.Count > 0)
                        {
                            for (int i = 0; i < rese.Count; i++)
                            {
                                string sss1 = "id=\"", endsss2 = "\"";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                //获取价格
                                sss1 = "class=\"alife-bc-uc-number\">";
                                endsss2 = "</span>";
                                string price = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                //获取标题
                                sss1 = "class=\"offer-title\">";
                                endsss2 = "</div>";
                                string title = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                        else
                        {
                            beginStr = "<li data-";
                            endStr = "fd-clr add-to-list-main";
                            List<string> resss = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                            if (resss.Count > 0)
                            {
                                for (int i = 0; i < resss.Count; i++)
                                {
                                    string sss1 = "offerid=\"", sss2 = "\"";
                                    //获取商品ID
                                    string goodsId = Helper.GetZhongjianStr(resss[i], sss1, sss2, "", "", 1, 1);
                                    //获取价格
                                    sss1 = "data-highprice=\"";
                                    sss2 = "\"";
                                    string price = Helper.GetZhongjianStr(resss[i], sss1, sss2, "", "", 1, 1);
                                    if (price == "")
                                    {
                                        sss1 = "<em class=\"price-container\">";
                                        sss2 = "</em>";
                                        price = Helper.GetZhongjianStr(resss[i], sss1, sss2, "", "", 1, 1);
                                    }
                                    if (price == "")
                                    {
                                        sss1 = "<em class=\"price-container bPrice-tag\">";
                                        sss2 = "</em>";
                                        price = Helper.GetZhongjianStr(resss[i], sss1, sss2, "", "", 1, 1);
                                    }
                                    //获取标题
                                    sss1 = "class=\"title-link\"";
                                    sss2 = "</div>";
                                    // The title link element is cut out first and its text taken
                                    // between the first ">" and </a>.
                                    string tit = Helper.GetZhongjianStr(resss[i], sss1, sss2, "", "", 1, 1);
                                    string title = "";
                                    if (tit != "")
                                    {
                                        sss1 = ">";
                                        sss2 = "</a>";
                                        title = Helper.GetZhongjianStr(tit, sss1, sss2, "", "", 1, 1);
                                    }

                                    ms_model goodsinfo = new ms_model();
                                    goodsinfo.goods_id = goodsId.Trim();
                                    goodsinfo.price = price.Trim();
                                    goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                    if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                    {
                                        goodsList.Add(goodsinfo);
                                    }
                                }
                            }
                        }

                    }

                }

                if (goodsList.Count > 0)
                {
                    quantity++;

                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        List<string> aaa = new List<string>();
                        aaa.Add("https://detail.1688.com/offer/" + goodsList[i].goods_id + ".html" + split_str1 + goodsList[i].title + split_str1 + goodsList[i].price);
                        this.Invoke(up_dv, aaa, "");
                        this.Invoke(up_lb, quantity.ToString(), 0);
                    }
                }


                isLast = "1";
                if (isLast == "1")
                {
                    zhuaqu_state = "1";
                    this.Invoke(upBtn, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("抓取出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuqu");
            }
        }

        private void btn_1688pjzhuye_Click(object sender, EventArgs e)
        {
            webBrowser1.Load("https://pjjx.1688.com");
        }

        private void btn_zhuaqu1688pj_Click(object sender, EventArgs e)
        {
            try
            {
                btn_zanting.Enabled = true;
                btn_stop.Enabled = true;
                btn_jixu.Enabled = true;
                stop_state = "";
                zhuaqu_state = "";

                lbl_jindu.Text = "正在抓取，请等待...";

                Th_zhuaqu_1688pj();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same start sequence as Th_zhuaqu, running zhuqu_1688pj as the worker.
        /// </summary>
        public void Th_zhuaqu_1688pj()
        {
            try
            {

                lbl_jindu.Visible = true;
                timer1.Enabled = true;
                timer1.Start();

                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;

                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;

                thr = new Thread(() => zhuqu_1688pj());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        /// <summary>
        /// Worker for the 1688 low-price selection pages. wxb list addresses parse the offer-list
        /// items directly. Other addresses try four containers in turn, then category cards. When
        /// there are no cards, both the plain &lt;li&gt; items and the &lt;li data- items of the
        /// same container are read.
        /// </summary>
        public void zhuqu_1688pj()
        {
            try
            {
                uplable up_lb = new uplable(Update_lbl);
                upBtn upBtn = new upBtn(upbtn_state);
                BingDv up_dv = new BingDv(Bing_dv);
                int quantity = 0;
                string isLast = "";

                List<ms_model> goodsList = new List<ms_model>();
                string htmlStr = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                if (webBrowser1.Address.Contains("wxb.1688.com/list.html?key"))
                {
                    try
                    {
                        string beginStr = "<ul class=\"offer-list fd-clr\">";
                        string endStr = "</ul>";
                        List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        if (res.Count > 0)
                        {
                            beginStr = "<li>";
                            endStr = "</li>";
                            // Each <li>...</li> is one offer: ID from data-id, price between the
                            // first </em> and </span>, title from the link text inside the title
                            // cell.
                            res = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                            for (int i = 0; i < res.Count; i++)
                            {
                                string sss1 = "data-id=\"", endsss2 = "\">";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                //获取价格
                                sss1 = "</em>";
                                endsss2 = "</span>";
                                string price = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                //获取标题
                                sss1 = "<dd class=\"title\">";
                                endsss2 = "</dd>";
                                string title = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();
                                if (title != "")
                                {
                                    sss1 = ">";
                                    endsss2 = "</a>";
                                    title = Helper.GetZhongjianStr(title, sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Trim();
                                }

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    string beginStr = "class=\"ocms-fusion-1688-pc-cate1688-offerlist offerList";
                    string endStr = "class=\"channel-common-footer";

                    List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                    if (res.Count == 0)
                    {
                        beginStr = "<ul class=\"offer-list fd-clr\">";
                        endStr = "</ul>";
                        res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        if (res.Count == 0)
                        {

                            beginStr = "class=\"ocms-fusion-1688-pc-cate1688-offerlist";
                            endStr = "class=\"channel-common-footer";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                            if (res.Count == 0)
                            {
                                beginStr = "ul class=\"offer-list-row\"";
                                endStr = "class=\"pagination\"";
                                res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                            }
                        }
                    }
                    
                    if (res.Count > 0)
                    {
                        beginStr = "class=\"cate1688-offer b2b-ocms-fusion-comp";
                        endStr = "</div></div></a></div>";
                        List<string> rese = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                        if (rese.Count > 0)
                        {
                            for (int i = 0; i < rese.Count; i++)
                            {
                                string sss1 = "id=\"", endsss2 = "\"";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                //获取价格
                                sss1 = "class=\"alife-bc-uc-number\">";
                                endsss2 = "</span>";
                                string price = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                //获取标题
                                sss1 = "class=\"offer-title\">";
                                endsss2 = "</div>";
                                string title = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                        else
                        {
                            if (res.Count > 0)
                            {
                                beginStr = "<li>";
                                endStr = "</li>";
                                rese = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                                if (rese.Count > 0)
                                {
                                    for (int i = 0; i < rese.Count; i++)
                                    {
                                        string sss1 = "data-id=\"", endsss2 = "\">";
                                        //获取商品ID
                                        string goodsId = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                        //获取价格
                                        sss1 = "</em>";
                                        endsss2 = "</span>";
                                        string price = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                        //获取标题
                                        sss1 = "<dd class=\"title\">";
                                        endsss2 = "</dd>";
                                        string title = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();
                                        if (title != "")
                                        {
                                            sss1 = ">";
                                            endsss2 = "</a>";
                                            title = Helper.GetZhongjianStr(title, sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Trim();
                                        }

                                        ms_model goodsinfo = new ms_model();
                                        goodsinfo.goods_id = goodsId.Trim();
                                        goodsinfo.price = price.Trim();
                                        goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                        if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                        {
                                            goodsList.Add(goodsinfo);
                                        }
                                    }
                                }
                            }
                            // This pass runs whether or not the <li> pass above found items; it
                            // reads offerid, then data-highprice or the price container, then the
                            // title link text.
                            beginStr = "<li data-";
                            endStr = "加入进货单</a>";
                            List<string> resss = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                            if (resss.Count > 0)
                            {
                                for (int i = 0; i < resss.Count; i++)
                                {
                                    string sss1 = "offerid=\"", sss2 = "\"";
                                    //获取商品ID
                                    string goodsId = Helper.GetZhongjianStr(resss[i], sss1, sss2, "", "", 1, 1);
                                    //获取价格
                                    sss1 = "data-highprice=\"";
                                    sss2 = "\"";
                                    string price = Helper.GetZhongjianStr(resss[i], sss1, sss2, "", "", 1, 1);
                                    if (price=="")
                                    {
                                        sss1 = "<em class=\"price-container\">";
                                        sss2 = "</em>";
                                        price = Helper.GetZhongjianStr(resss[i], sss1, sss2, "", "", 1, 1);
                                    }
                                    //获取标题
                                    sss1 = "class=\"title-link\"";
                                    sss2 = "</div>";
                                    string tit = Helper.GetZhongjianStr(resss[i], sss1, sss2, "", "", 1, 1);
                                    string title = "";
                                    if (tit != "")
                                    {
                                        sss1 = ">";
                                        sss2 = "</a>";
                                        title = Helper.GetZhongjianStr(tit, sss1, sss2, "", "", 1, 1);
                                    }

                                    ms_model goodsinfo = new ms_model();
                                    goodsinfo.goods_id = goodsId.Trim();
                                    goodsinfo.price = price.Trim();
                                    goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                    if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                    {
                                        goodsList.Add(goodsinfo);
                                    }
                                }
                            }
                        }

                    }

                }

                if (goodsList.Count > 0)
                {
                    quantity++;

                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        List<string> aaa = new List<string>();
                        aaa.Add("https://detail.1688.com/offer/" + goodsList[i].goods_id + ".html" + split_str1 + goodsList[i].title + split_str1 + goodsList[i].price);
                        this.Invoke(up_dv, aaa, "");
                        this.Invoke(up_lb, quantity.ToString(), 0);
                    }
                }


                isLast = "1";
                if (isLast == "1")
                {
                    zhuaqu_state = "1";
                    this.Invoke(upBtn, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("抓取出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuqu");
            }
        }

        private void btn_1688lmzhuye_Click(object sender, EventArgs e)
        {
            webBrowser1.Load("https://aliance.1688.com/");
        }

        private void btn_zhuqu1688lm_Click(object sender, EventArgs e)
        {
            try
            {
                btn_zanting.Enabled = true;
                btn_stop.Enabled = true;
                btn_jixu.Enabled = true;
                stop_state = "";
                zhuaqu_state = "";

                lbl_jindu.Text = "正在抓取，请等待...";


                Th_1688lm();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same start sequence as Th_zhuaqu, running zhuqu_1688Lm as the worker.
        /// </summary>
        public void Th_1688lm()
        {
            try
            {

                lbl_jindu.Visible = true;
                timer1.Enabled = true;
                timer1.Start();

                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;

                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;

                thr = new Thread(() => zhuqu_1688Lm());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        private void btn_dtkzhuye_Click(object sender, EventArgs e)
        {
            webBrowser1.Load("http://www.dataoke.com/qlist/");
        }

        private void btn_zhuqudtk_Click(object sender, EventArgs e)
        {
            try
            {
                btn_zanting.Enabled = true;
                btn_stop.Enabled = true;
                btn_jixu.Enabled = true;
                stop_state = "";
                zhuaqu_state = "";

                lbl_jindu.Text = "正在抓取，请等待...";


                Th_dtk();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same start sequence as Th_zhuaqu, running zhuqu_dtk as the worker.
        /// </summary>
        public void Th_dtk()
        {
            try
            {

                lbl_jindu.Visible = true;
                timer1.Enabled = true;
                timer1.Start();

                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;

                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;

                thr = new Thread(() => zhuqu_dtk());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        /// <summary>
        /// Worker for the coupon listing site. Five layouts are tried in order, each scanned with
        /// isAll true. Outside the first layout the page carries the site's own goods IDs, so each
        /// is turned into a Taobao item ID through getid. Items whose lookup still comes back empty
        /// are dropped.
        /// </summary>
        public void zhuqu_dtk()
        {
            try
            {
                uplable up_lb = new uplable(Update_lbl);
                upBtn upBtn = new upBtn(upbtn_state);
                BingDv up_dv = new BingDv(Bing_dv);
                int quantity = 0;
                string isLast = "";

                List<ms_model> goodsList = new List<ms_model>();
                string htmlStr = webBrowser1.GetMainFrame().GetSourceAsync().Result;

                string beginStr = "data-stac_type=\"ListGoodsEvent\"";
                string endStr = "<div class=\"goods-author\">";
                List<string> res = str_FindStr(htmlStr, beginStr, endStr, 0, true, false, false, "", "", "", "");
                if (res != null && res.Count > 0)
                {
                    for (int i = 0; i < res.Count; i++)
                    {
                        // First layout: the data_goodsid attribute is used as the item ID as it
                        // stands, and the price comes from the price:' script value.
                        string sss1 = "data_goodsid=\"", endsss2 = "\"";
                        //获取商品ID
                        string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                        //获取价格
                        sss1 = "price:'";
                        string price = Helper.GetZhongjianStr(res[i], sss1, "'", "", "", 1, 1);
                        //获取标题

                        sss1 = "target=\"_blank\" title=\"";
                        string title = Helper.GetZhongjianStr(res[i], sss1, "\" ", "", "", 1, 1);
                        title = Helper.RemoveHTMLTag(title);

                        ms_model goodsinfo = new ms_model();
                        goodsinfo.goods_id = goodsId.Trim();
                        goodsinfo.price = price.Trim();
                        goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                        if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                        {
                            goodsList.Add(goodsinfo);
                        }
                    }
                }
                else
                {
                    beginStr = "components-goods-list-pc-template-qlist-goods-style-main\">";
                    endStr = "class=\"anticon anticon-bad-wode";
                    res = str_FindStr(htmlStr, beginStr, endStr, 0, true, false, false, "", "", "", "");
                    if (res != null && res.Count > 0)
                    {
                        for (int i = 0; i < res.Count; i++)
                        {
                            string sss1 = "http://www.dataoke.com/item?id=", endsss2 = "\"";
                            //获取商品ID
                            string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                            // When the detail link is absent, the text after GoodsListPic up to
                            // the next quote is taken as the site ID.
                            if (goodsId == "")
                            {
                                goodsId = Helper.GetZhongjianStr(res[i], "GoodsListPic", endsss2, "", "", 1, 1);
                            }
                            // getid returns empty on any failure, so it is retried up to five more
                            // times, stopping at the first non-empty answer; each call is a
                            // blocking HTTP request on this worker thread.
                            string itemId = getid(goodsId);
                            if (itemId == "")
                            {
                                for (int j = 0; j < 5; j++)
                                {
                                    itemId = getid(goodsId);
                                    if (itemId != "")
                                    {
                                        break;
                                    }
                                }
                            }
                            //获取价格
                            string price = Helper.GetZhongjianStr(res[i], "quan\">", "</b>", "", "", 1, 1);
                            // The fallback price marker differs only by a space before </b>.
                            if (price == "")
                            {
                                price = Helper.GetZhongjianStr(res[i], "quan\">", " </b>", "", "", 1, 1);
                            }
                            //获取标题

                            string title = Helper.GetZhongjianStr(res[i], "<a title=\"", "\" class=\"antd-pro-components-goods-list-pc-template-qlist-goods-style-title", "", "", 1, 1);
                            // Two class-name prefixes of the title link are tried one after the
                            // other.
                            if (title == "")
                            {
                                title = Helper.GetZhongjianStr(res[i], "<a title=\"", "\" class=\"dtk-components-goods-list-pc-template-qlist-goods-style-title", "", "", 1, 1);
                            }
                            

                            title = Helper.RemoveHTMLTag(title);
                            ms_model goodsinfo = new ms_model();
                            goodsinfo.goods_id = itemId.Trim();
                            goodsinfo.price = price.Trim();
                            goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                            if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                            {
                                goodsList.Add(goodsinfo);
                            }
                        }
                    }
                    else
                    {
                        beginStr = "<div class=\"dtk-components-goods-list-pc-template-qlist-goods-style-main\">";
                        endStr = "class=\"anticon anticon-bad-wode";
                        res = str_FindStr(htmlStr, beginStr, endStr, 0, true, false, false, "", "", "", "");
                        if (res != null && res.Count > 0)
                        {
                            for (int i = 0; i < res.Count; i++)
                            {
                                // Third layout: the site ID comes from the {gid:' script value.
                                string sss1 = "{gid:'", endsss2 = "'";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                string itemId = getid(goodsId);
                                if (itemId == "")
                                {
                                    for (int j = 0; j < 5; j++)
                                    {
                                        itemId = getid(goodsId);
                                        if (itemId != "")
                                        {
                                            break;
                                        }
                                    }
                                }
                                //获取价格
                                string price = Helper.GetZhongjianStr(res[i], "quan\">", "</b>", "", "", 1, 1);
                                if (price == "")
                                {
                                    price = Helper.GetZhongjianStr(res[i], "quan\">", " </b>", "", "", 1, 1);
                                }
                                //获取标题

                                string title = Helper.GetZhongjianStr(res[i], "<a title=\"", "\" class=\"dtk-components-goods-list-pc-template-qlist-goods-style-title", "", "", 1, 1);
                                

                                title = Helper.RemoveHTMLTag(title);
                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = itemId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                        else
                        {
                            beginStr = "<a href=\"/item?id";
                            endStr = "class=\"shop-info-wrap";
                            res = str_FindStr(htmlStr, beginStr, endStr, 0, true, false, false, "", "", "", "");
                            if (res != null && res.Count > 0)
                            {
                                for (int i = 0; i < res.Count; i++)
                                {
                                    // Fourth layout: the site ID comes from data-gid, and the
                                    // price follows the 券后价 label's paragraph, else the quan bold
                                    // element.
                                    string sss1 = "data-gid=\"", endsss2 = "\"";
                                    //获取商品ID
                                    string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                    string itemId = getid(goodsId);
                                    if (itemId == "")
                                    {
                                        for (int j = 0; j < 5; j++)
                                        {
                                            itemId = getid(goodsId);
                                            if (itemId != "")
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    //获取价格
                                    string price = Helper.GetZhongjianStr(res[i], "券后价</span><p>", "</p>", "", "", 1, 1);
                                    if (price == "")
                                    {
                                        price = Helper.GetZhongjianStr(res[i], "quan\">", " </b>", "", "", 1, 1);
                                    }
                                    //获取标题

                                    string title = Helper.GetZhongjianStr(res[i], "<p class=\"tit\">", "</p>", "", "", 1, 1);
                                    

                                    title = Helper.RemoveHTMLTag(title);
                                    ms_model goodsinfo = new ms_model();
                                    goodsinfo.goods_id = itemId.Trim();
                                    goodsinfo.price = price.Trim();
                                    goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                    if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                    {
                                        goodsList.Add(goodsinfo);
                                    }
                                }
                            }
                            else
                            {
                                beginStr = "<a class=\"item\" href=\"/item?id";
                                endStr = "class=\"goods-author\"";
                                res = str_FindStr(htmlStr, beginStr, endStr, 0, true, false, false, "", "", "", "");

                                if (res != null && res.Count > 0)
                                {
                                    for (int i = 0; i < res.Count; i++)
                                    {
                                        string sss1 = "data-gid=\"", endsss2 = "\"";
                                        //获取商品ID
                                        string goodsId = Helper.GetZhongjianStr(res[i], sss1, endsss2, "", "", 1, 1);
                                        string itemId = getid(goodsId);
                                        if (itemId == "")
                                        {
                                            // In the fifth layout an empty lookup is retried up to
                                            // ten more times instead of five.
                                            for (int j = 0; j < 10; j++)
                                            {
                                                itemId = getid(goodsId);
                                                if (itemId != "")
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                        //获取价格
                                        string price = Helper.GetZhongjianStr(res[i], "券后价</span><p>", "</p>", "", "", 1, 1);
                                        if (price == "")
                                        {
                                            // Spaces and newlines are removed from the fallback
                                            // price.
                                            price = Helper.GetZhongjianStr(res[i], "<b class=\"pri-num\">", " </b>", "", "", 1, 1).Replace(" ", "").Replace("\n", "");
                                        }
                                        //获取标题

                                        string title = Helper.GetZhongjianStr(res[i], "<a class=\"tit-text\"", "</a>", "", "", 1, 1);
                                        if (title != "")
                                        {
                                            // The title is read from the title attribute of the
                                            // tit-text link.
                                            title = Helper.GetZhongjianStr(title, "title=\"", "\"", "", "", 1, 1);
                                        }


                                        title = Helper.RemoveHTMLTag(title);
                                        ms_model goodsinfo = new ms_model();
                                        goodsinfo.goods_id = itemId.Trim();
                                        goodsinfo.price = price.Trim();
                                        goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                        if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                        {
                                            goodsList.Add(goodsinfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (goodsList.Count > 0)
                {
                    quantity++;

                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        List<string> aaa = new List<string>();
                        // Resolved IDs are emitted as Taobao item URLs.
                        aaa.Add("https://item.taobao.com/item.htm?id=" + goodsList[i].goods_id + split_str1 + goodsList[i].title + split_str1 + goodsList[i].price);
                        this.Invoke(up_dv, aaa, "");
                        this.Invoke(up_lb, quantity.ToString(), 0);
                    }
                }


                isLast = "1";
                if (isLast == "1")
                {
                    zhuaqu_state = "1";
                    this.Invoke(upBtn, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuqu");
            }
        }

        /// <summary>
        /// Resolves a site goods ID to a Taobao item ID with a GET request to the site's template
        /// API, passing gid and is_new_pc=1 in the query. The body is read as UTF-8, and the ID is
        /// taken from after item.htm?id= up to a backslash, quote and "&gt;", with spaces removed.
        /// Any failure, network or parsing, returns an empty string.
        /// </summary>
        private string getid(string dtk_id)
        {
            string json = "";
            try
            {
                string sPara = "gid=" + dtk_id + "&is_new_pc=1";

                string sUrl = "http://www.dataoke.com/php-api/gettpl";
                // sPara is always non-empty here, so "?" is always inserted; dtk_id goes into the
                // query without URL encoding.
                HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(sUrl + (sPara == "" ? "" : "?") + sPara);
                webRequest.Method = "GET";
                webRequest.ContentType = "application/json";
                HttpWebResponse s = (HttpWebResponse)webRequest.GetResponse();
                Stream StreamReceive = s.GetResponseStream();
                StreamReader streamReader = new StreamReader(StreamReceive, Encoding.GetEncoding("utf-8"));
                string str = streamReader.ReadToEnd();
                streamReader.Close();
                StreamReceive.Close();
                json = Helper.GetZhongjianStr(str, "item.htm?id=", "\\\">", "", "", 1, 0).Replace(" ","");
            }
            catch (Exception)
            {

            }

            return json;
        }

        private void btn_jdzhuye_Click(object sender, EventArgs e)
        {
            webBrowser1.Load("https://www.jd.com");
        }

        private void btn_zhuaqujd_Click(object sender, EventArgs e)
        {
            try
            {
                btn_zanting.Enabled = true;
                btn_stop.Enabled = true;
                btn_jixu.Enabled = true;
                stop_state = "";
                zhuaqu_state = "";

                lbl_jindu.Text = "正在抓取，请等待...";

                Th_jd();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same start sequence as Th_zhuaqu, running zhuqu_jd as the worker.
        /// </summary>
        public void Th_jd()
        {
            try
            {

                lbl_jindu.Visible = true;
                timer1.Enabled = true;
                timer1.Start();

                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;

                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;

                thr = new Thread(() => zhuqu_jd());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        /// <summary>
        /// Worker for JD pages. Search and category list addresses parse the goods list; any other
        /// address is parsed as a shop page with jGoodsInfo, d-item or jItem blocks. Items become
        /// JD item URLs built from the numeric ID.
        /// </summary>
        public void zhuqu_jd()
        {
            try
            {
                uplable up_lb = new uplable(Update_lbl);
                upBtn upBtn = new upBtn(upbtn_state);
                BingDv up_dv = new BingDv(Bing_dv);
                int quantity = 0;
                string isLast = "";

                List<ms_model> goodsList = new List<ms_model>();
                string htmlStr = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                if ((webBrowser1.Address.Contains("search.jd.com/Search?") || webBrowser1.Address.Contains("list.jd.com/list"))||webBrowser1.Address.Contains("search.jd.com/search?"))
                {
                    try
                    {
                        // Container: J_goodsList, else the goods-list class, both up to the pager;
                        // blocks run from gl-i-wrap to the shop name, or from each gl-item to the
                        // review-count label.
                        string beginStr = "<div id=\"J_goodsList\"";
                        string endStr = "<div class=\"page clearfix\">";
                        List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        if (res.Count ==0)
                        {
                            beginStr = "class=\"goods-list";
                            endStr = "<div class=\"page clearfix\">";
                            res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        }
                        if (res.Count > 0)
                        {
                            beginStr = "<div class=\"gl-i-wrap\">";
                            endStr = "shopname";
                            List<string> res1 = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                            if (res1.Count==0)
                            {
                                beginStr = "<li class=\"gl-item\">";
                                endStr = "人评价";
                                res1 = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                            }
                            for (int i = 0; i < res1.Count; i++)
                            {
                                string sss1 = "item.jd.com/", endsss2 = ".html";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1);
                                // A block without an item link gives its ID from the class suffix
                                // of the price element, after strong class="J_ up to the quote.
                                if(goodsId=="")
                                {
                                    sss1 = "strong class=\"J_";
                                    endsss2 = "\"";
                                    goodsId = Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1);
                                }
                                //获取价格
                                sss1 = "<em>￥</em><i";
                                endsss2 = "</i>";
                                string price = Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1);
                                // The full-width yuan sign is tried first, then the half-width
                                // one.
                                if (price == "")
                                {
                                    sss1 = "<em>¥</em><i";
                                    endsss2 = "</i>";
                                    price = Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1);
                                }
                                // When the <i> tag has attributes the first cut keeps them;
                                // appending "&" lets the second cut take everything after the
                                // tag's ">". Example: data-price=\"1\">59.90 becomes "59.90".
                                if(price.Contains(">"))
                                {
                                    price = Helper.GetZhongjianStr(price + "&", ">", "&", "", "", 1, 1);
                                }
                                //获取标题
                                sss1 = "class=\"p-name";
                                endsss2 = "</div>";
                                string title = Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();
                                // The p-name div is cut out first, then the text inside its <em>.
                                if (title != "")
                                {
                                    sss1 = "<em>";
                                    endsss2 = "</em>";
                                    title = Helper.GetZhongjianStr(title, sss1, endsss2, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Trim();

                                    if(title.Contains("p-tag"))
                                    {
                                        // A p-tag label in front of the title is dropped by
                                        // keeping only what follows its first "\">".
                                        title = title.Substring(title.IndexOf("\">")+2);
                                    }
                                    if (title.Contains("京东超市"))
                                    {
                                        // Each listed four-character store label is removed
                                        // together with everything before it, because Substring
                                        // starts four characters past the label's index. Example:
                                        // with a label L, "xL 牛奶" becomes " 牛奶", trimmed later.
                                        title = title.Substring(title.IndexOf("京东超市") + 4);
                                    }
                                    if (title.Contains("京品电脑"))
                                    {
                                        title = title.Substring(title.IndexOf("京品电脑") + 4);
                                    }
                                    if (title.Contains("京东国际"))
                                    {
                                        title = title.Substring(title.IndexOf("京东国际") + 4);
                                    }
                                    if (title.Contains("京东精选"))
                                    {
                                        title = title.Substring(title.IndexOf("京东精选") + 4);
                                    }
                                    title = title.Replace("<font class=\"skcolor_ljg\">", "");
                                    title = title.Replace("</font>", "");
                                    title = title.Replace("<img class=\"p-tag3\" src=\"//img14.360buyimg.com/uba/jfs/t6919/268/501386350/1257/92e5fb39/5976fcf9Nd915775f.png\">", "");
                                    // The font highlight tags and one fixed tag image are
                                    // stripped, and removing "amp;" turns escaped &amp; back into
                                    // &.
                                    title = title.Replace("amp;", "");
                                }

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    // Shop pages: J_GoodsList or j-module container up to the jPage pager, blocks
                    // from jGoodsInfo or d-item J-item to </li>, price from the preprice
                    // attribute.
                    string beginStr = "<div id=\"J_GoodsList\"";
                    string endStr = "<div class=\"jPage\">";
                    List<string> res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                    if(res.Count==0)
                    {
                        beginStr = "<div class=\"j-module";
                        endStr = "<div class=\"jPage\">";
                        res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                    }
                    if (res.Count > 0)
                    {
                        beginStr = "<div class=\"jGoodsInfo\">";
                        endStr = "</li>";
                        List<string> res1 = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                        if(res1.Count==0)
                        {
                            beginStr = "class=\"d-item J-item\"";
                            endStr = "</li>";
                            res1 = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");
                        }
                        if (res1.Count > 0)
                        {
                            for (int i = 0; i < res1.Count; i++)
                            {
                                string sss1 = "//item.jd.com/", endsss2 = ".html";
                                //获取商品ID
                                string goodsId = Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1);
                                //获取价格
                                sss1 = "preprice=\"";
                                endsss2 = "\">";
                                string price = Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1);
                                //获取标题
                                sss1 = "target=\"_blank\" title=\"";
                                endsss2 = "\">";
                                string title = Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1);
                                // Title fallbacks in order: the link's title attribute, the link
                                // text inside jDesc, then the d-wname title attribute.
                                if (title == "")
                                {
                                    sss1 = "<div class=\"jDesc\">";
                                    endsss2 = "</div>";
                                    string tes= Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1);
                                    sss1 = "target=\"_blank\">";
                                    endsss2 = "</a>";
                                    title = Helper.GetZhongjianStr(tes, sss1, endsss2, "", "", 1, 1);
                                }
                                if (title == "")
                                {
                                    sss1 = "d-wname J-wname\" title=\"";
                                    endsss2 = "\"";
                                    title = Helper.GetZhongjianStr(res1[i], sss1, endsss2, "", "", 1, 1);
                                }

                                ms_model goodsinfo = new ms_model();
                                goodsinfo.goods_id = goodsId.Trim();
                                goodsinfo.price = price.Trim();
                                goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Replace("<font class=\"skcolor_ljg\">", "").Replace("</font>", "").Trim();

                                if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                {
                                    goodsList.Add(goodsinfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a shop container, the fn-clear jGoodsList area is split into
                        // jItem blocks and read the same way, with the jDesc title attribute as an
                        // extra fallback.
                        beginStr = "fn-clear jGoodsList";
                        endStr = "<div class=\"jPage\">";
                        res = str_FindStr(htmlStr, beginStr, endStr, 1, false, false, false, "", "", "", "");
                        if (res.Count > 0)
                        {
                            beginStr = "<div class=\"jItem\">";
                            endStr = "</li>";
                            List<string> rese = str_FindStr(res[0], beginStr, endStr, 0, false, false, false, "", "", "", "");

                            if (rese.Count > 0)
                            {
                                for (int i = 0; i < rese.Count; i++)
                                {
                                    string sss1 = "//item.jd.com/", endsss2 = ".html";
                                    //获取商品ID
                                    string goodsId = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                    //获取价格
                                    sss1 = "preprice=\"";
                                    endsss2 = "\">";
                                    string price = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                    //获取标题
                                    sss1 = "target=\"_blank\" title=\"";
                                    endsss2 = "\">";
                                    string title = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                    if (title == "")
                                    {
                                        sss1 = "class=\"jDesc\" title=\"";
                                        endsss2 = "\">";
                                        title = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                    }
                                    if (title == "")
                                    {
                                        sss1 = "d-wname J-wname\" title=\"";
                                        endsss2 = "\"";
                                        title = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                    }
                                    if (title == "")
                                    {
                                        sss1 = "<div class=\"jDesc\">";
                                        endsss2 = "</div>";
                                        string tes = Helper.GetZhongjianStr(rese[i], sss1, endsss2, "", "", 1, 1);
                                        sss1 = "target=\"_blank\">";
                                        endsss2 = "</a>";
                                        title = Helper.GetZhongjianStr(tes, sss1, endsss2, "", "", 1, 1);
                                    }
                                    
                                    ms_model goodsinfo = new ms_model();
                                    goodsinfo.goods_id = goodsId.Trim();
                                    goodsinfo.price = price.Trim();
                                    goodsinfo.title = title.Replace("<span class=\"H\">", "").Replace("<span class=\"imall-tag\">", "").Replace("<span class=H>", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Replace("<font class=\"skcolor_ljg\">", "").Replace("</font>", "").Trim();

                                    if (!string.IsNullOrEmpty(goodsinfo.goods_id))
                                    {
                                        goodsList.Add(goodsinfo);
                                    }
                                }
                            }
                        }
                    }
                }

                if (goodsList.Count > 0)
                {
                    quantity++;

                    for (int i = 0; i < goodsList.Count; i++)
                    {
                        List<string> aaa = new List<string>();
                        // JD rows use the item.jd.com address with the ID and .html, joined to
                        // title and price with split_str1.
                        aaa.Add("https://item.jd.com/" + goodsList[i].goods_id + ".html" + split_str1 + goodsList[i].title + split_str1 + goodsList[i].price);
                        this.Invoke(up_dv, aaa, "");
                        this.Invoke(up_lb, quantity.ToString(), 0);
                    }
                }


                isLast = "1";
                if (isLast == "1")
                {
                    zhuaqu_state = "1";
                    this.Invoke(upBtn, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("抓取出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuqu");
            }
        }

        /// <summary>
        /// Loads the next page of the address in txt_wangzhi by raising its page parameter
        /// according to the address type. Search offsets step by 44, shop, 1688 and alliance page
        /// numbers by 1, and the JD search page by 2. An absent parameter is appended with the
        /// second-page value. A non-numeric value makes Convert.ToInt32 throw FormatException out
        /// of this handler.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string url1 = "";
            string url = txt_wangzhi.Text;
            if (txt_wangzhi.Text != "")
            {
                if (url.Contains("s.taobao.com/search?") || url.Contains("list.tmall.com/search_product.htm?"))
                {
                    string bb = "";
                    string values = "";
                    string values1 = "";
                    if (url.Contains("&s="))
                    {
                        values = Helper.GetZhongjianStr(url + "&", "&s=", "&",
                                                "", "", 1, 0);
                        // When a value ending at "#" is found, it is used instead of the one
                        // ending at "&", unless it runs on past the next "&".
                        if (values != "")
                            values1 = Helper.GetZhongjianStr(url + "&", "&s=", "#",
                                                "", "", 1, 0);
                        if (values1 == "" || values1.Contains("&"))
                            bb = values;
                        else
                            bb = values1;
                        // Example: with "&s=44#top" the & cut gives "44#top" and the # cut gives
                        // "44" with no & in it, so 44 is used and the address ends "&s=88#top".
                        // With "&s=44&q=x#a" the # cut runs past an &, so 44 from the & cut is
                        // used.
                        url1 = url.Replace("&s=" + bb, "&s=" + (Convert.ToInt32(bb) + 44));
                    }
                    else
                    {
                        // No offset in the address yet, so 44 is appended to reach the second page
                        // of results.
                        url1 = url + "&s=44";
                    }
                }
                else if (url.Contains("tmall.com/search.htm?") || url.Contains("taobao.com/search.htm?")
                    || url.Contains("taobao.com/category.htm?")
                    || url.Contains("tmall.com/category"))
                {
                    string bb = "";
                    string values = "";
                    string values1 = "";
                    if (url.Contains("&pageNo="))
                    {
                        values = Helper.GetZhongjianStr(url + "&", "pageNo=", "&",
                                                "", "", 1, 0);
                        if (values != "")
                            values1 = Helper.GetZhongjianStr(url + "&", "pageNo=", "#",
                                                "", "", 1, 0);
                        if (values1 == "" || values1.Contains("&"))
                            bb = values;
                        else
                            bb = values1;
                        // Shop and category pages use pageNo, raised by 1; an address without it
                        // gets pageNo=2 appended.
                        url1 = url.Replace("&pageNo=" + bb, "&pageNo=" + (Convert.ToInt32(bb) + 1));
                    }
                    else
                    {
                        url1 = url + "&pageNo=2";
                    }
                }
                else if (url.Contains("s.1688.com/selloffer/offer_search.htm?"))
                {
                    string bb = "";
                    string values = "";
                    string values1 = "";
                    if (url.Contains("beginPage="))
                    {
                        values = Helper.GetZhongjianStr(url + "&", "beginPage=", "&",
                                                "", "", 1, 0);
                        if (values != "")
                            values1 = Helper.GetZhongjianStr(url + "&", "beginPage=", "#",
                                                "", "", 1, 0);
                        if (values1 == "" || values1.Contains("&"))
                            bb = values;
                        else
                            bb = values1;
                        // 1688 offer search pages step beginPage by 1, appending beginPage=2 when
                        // it is missing.
                        url1 = url.Replace("beginPage=" + bb, "beginPage=" + (Convert.ToInt32(bb) + 1));
                    }
                    else
                    {
                        url1 = url + "&beginPage=2";
                    }
                }
                else if (url.Contains("1688.com/page/offerlist.htm?"))
                {
                    string bb = "";
                    string values = "";
                    string values1 = "";
                    if (url.Contains("pageNum="))
                    {
                        values = Helper.GetZhongjianStr(url + "&", "pageNum=", "&",
                                                "", "", 1, 0);
                        if (values != "")
                            values1 = Helper.GetZhongjianStr(url + "&", "pageNum=", "#",
                                                "", "", 1, 0);
                        if (values1 == "" || values1.Contains("&"))
                            bb = values;
                        else
                            bb = values1;
                        // 1688 offer-list pages step pageNum by 1 in the same way.
                        url1 = url.Replace("pageNum=" + bb, "pageNum=" + (Convert.ToInt32(bb) + 1));
                    }
                    else
                    {
                        url1 = url + "&pageNum=2";
                    }
                }
                else if (url.Contains("pub.alimama.com/promo/search/index.htm?"))
                {
                    string bb = "";
                    string values = "";
                    string values1 = "";
                    if (url.Contains("toPage="))
                    {
                        values = Helper.GetZhongjianStr(url + "&", "toPage=", "&",
                                                "", "", 1, 0);
                        if (values != "")
                            values1 = Helper.GetZhongjianStr(url + "&", "toPage=", "#",
                                                "", "", 1, 0);
                        if (values1 == "" || values1.Contains("&"))
                            bb = values;
                        else
                            bb = values1;
                        // Alliance search pages step toPage by 1 in the same way.
                        url1 = url.Replace("toPage=" + bb, "toPage=" + (Convert.ToInt32(bb) + 1));
                    }
                    else
                    {
                        url1 = url + "&toPage=2";
                    }
                }
                else if (url.Contains("search.jd.com/Search?"))
                {
                    string bb = "";
                    string values = "";
                    string values1 = "";
                    if (url.Contains("page="))
                    {
                        values = Helper.GetZhongjianStr(url + "&", "page=", "&",
                                                "", "", 1, 0);
                        if (values != "")
                            values1 = Helper.GetZhongjianStr(url + "&", "page=", "#",
                                                "", "", 1, 0);
                        if (values1 == "" || values1.Contains("&"))
                            bb = values;
                        else
                            bb = values1;
                        // JD search pages step by 2: page=3 becomes page=5, and an address without
                        // page gets page=3.
                        url1 = url.Replace("page=" + bb, "page=" + (Convert.ToInt32(bb) + 2));
                    }
                    else
                    {
                        url1 = url + "&page=3";
                    }
                }
                // url1 is loaded as built; the AddressChanged handler then writes the new address
                // back into txt_wangzhi.
                webBrowser1.Load(url1);
            }
        }

        /// <summary>
        /// Container the designer registers timer1 and timer4 with; Dispose(bool) disposes it
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components when called with disposing true, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup of all controls. timer1 ticks every 3000 ms and timer4 every 1000
        /// ms; neither is started here. The grid is read-only with six columns in the index order
        /// the handlers depend on. panel1 stays empty until Fm_UrlCaiji_Load adds the browser to
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_UrlCaiji));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new Panel();
            this.button3 = new Button();
            this.btn_1688lmzhuye = new Button();
            this.btn_zhuqu1688lm = new Button();
            this.btn_jdzhuye = new Button();
            this.btn_zhuaqujd = new Button();
            this.lbl1 = new Label();
            this.btn_dtkzhuye = new Button();
            this.txt_wangzhi = new TextBox();
            this.btn_zhuqudtk = new Button();
            this.btn_zhuandao = new Button();
            this.btn_1688pjzhuye = new Button();
            this.btn_zhuaqu = new Button();
            this.btn_houtui = new Button();
            this.btn_Qianjin = new Button();
            this.btn_zhuaqu1688 = new Button();
            this.btn_ZhanTie = new Button();
            this.btn_1688zhuye = new Button();
            this.label2 = new Label();
            this.btn_zhuaqu1688pj = new Button();
            this.linkLabel1 = new LinkLabel();
            this.button2 = new Button();
            this.btn_clear = new Button();
            this.btn_DpGoodsZhuaQu = new Button();
            this.btn_tblmZhuye = new Button();
            this.btn_zhuaQuKey = new Button();
            this.btnZhuQutblm = new Button();
            this.btn_tbzhuye = new Button();
            this.panel11 = new Panel();
            this.dgv_UrlCaiji = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewCheckBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewLinkColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewButtonColumn();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.btn_tihuan = new Button();
            this.txt_newtitle = new TextBox();
            this.label6 = new Label();
            this.txt_oldtitle = new TextBox();
            this.label7 = new Label();
            this.btn_guolvbaoliu = new Button();
            this.btn_guolv = new Button();
            this.txt_guolv = new TextBox();
            this.label5 = new Label();
            this.btn_Shaixuan = new Button();
            this.label3 = new Label();
            this.txt_jiage2 = new TextBox();
            this.txt_jiage1 = new TextBox();
            this.label4 = new Label();
            this.btn_DbtDaoChu = new Button();
            this.button1 = new Button();
            this.btn_jixu = new Button();
            this.btn_zanting = new Button();
            this.btn_stop = new Button();
            this.lbl_jindu = new Label();
            this.btn_FanXuan = new Button();
            this.btn_Quanbuxuan = new Button();
            this.btn_Quanxuan = new Button();
            this.btn_DaoChu = new Button();
            this.btn_del_goods = new Button();
            this.btn_Enter = new Button();
            this.panel2.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UrlCaiji)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 1000;
            this.timer4.Tick += new EventHandler(this.timer4_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.btn_1688lmzhuye);
            this.panel2.Controls.Add(this.btn_zhuqu1688lm);
            this.panel2.Controls.Add(this.btn_jdzhuye);
            this.panel2.Controls.Add(this.btn_zhuaqujd);
            this.panel2.Controls.Add(this.lbl1);
            this.panel2.Controls.Add(this.btn_dtkzhuye);
            this.panel2.Controls.Add(this.txt_wangzhi);
            this.panel2.Controls.Add(this.btn_zhuqudtk);
            this.panel2.Controls.Add(this.btn_zhuandao);
            this.panel2.Controls.Add(this.btn_1688pjzhuye);
            this.panel2.Controls.Add(this.btn_zhuaqu);
            this.panel2.Controls.Add(this.btn_houtui);
            this.panel2.Controls.Add(this.btn_Qianjin);
            this.panel2.Controls.Add(this.btn_zhuaqu1688);
            this.panel2.Controls.Add(this.btn_ZhanTie);
            this.panel2.Controls.Add(this.btn_1688zhuye);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btn_zhuaqu1688pj);
            this.panel2.Controls.Add(this.linkLabel1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.btn_clear);
            this.panel2.Controls.Add(this.btn_DpGoodsZhuaQu);
            this.panel2.Controls.Add(this.btn_tblmZhuye);
            this.panel2.Controls.Add(this.btn_zhuaQuKey);
            this.panel2.Controls.Add(this.btnZhuQutblm);
            this.panel2.Controls.Add(this.btn_tbzhuye);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1350, 88);
            this.panel2.TabIndex = 32;
            // 
            // button3
            // 
            this.button3.Location = new Point(1156, 3);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 74;
            this.button3.Text = "下一页";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // btn_1688lmzhuye
            // 
            this.btn_1688lmzhuye.Location = new Point(975, 59);
            this.btn_1688lmzhuye.Name = "btn_1688lmzhuye";
            this.btn_1688lmzhuye.Size = new Size(129, 23);
            this.btn_1688lmzhuye.TabIndex = 69;
            this.btn_1688lmzhuye.Text = "1688联盟主页";
            this.btn_1688lmzhuye.UseVisualStyleBackColor = true;
            this.btn_1688lmzhuye.Visible = false;
            // 
            // btn_zhuqu1688lm
            // 
            this.btn_zhuqu1688lm.Location = new Point(1121, 59);
            this.btn_zhuqu1688lm.Name = "btn_zhuqu1688lm";
            this.btn_zhuqu1688lm.Size = new Size(156, 23);
            this.btn_zhuqu1688lm.TabIndex = 68;
            this.btn_zhuqu1688lm.Text = "抓取1688联盟";
            this.btn_zhuqu1688lm.UseVisualStyleBackColor = true;
            this.btn_zhuqu1688lm.Visible = false;
            // 
            // btn_jdzhuye
            // 
            this.btn_jdzhuye.Location = new Point(666, 60);
            this.btn_jdzhuye.Name = "btn_jdzhuye";
            this.btn_jdzhuye.Size = new Size(129, 23);
            this.btn_jdzhuye.TabIndex = 72;
            this.btn_jdzhuye.Text = "京东主页";
            this.btn_jdzhuye.UseVisualStyleBackColor = true;
            this.btn_jdzhuye.Click += new EventHandler(this.btn_jdzhuye_Click);
            // 
            // btn_zhuaqujd
            // 
            this.btn_zhuaqujd.Location = new Point(812, 60);
            this.btn_zhuaqujd.Name = "btn_zhuaqujd";
            this.btn_zhuaqujd.Size = new Size(156, 23);
            this.btn_zhuaqujd.TabIndex = 73;
            this.btn_zhuaqujd.Text = "抓取京东商品";
            this.btn_zhuaqujd.UseVisualStyleBackColor = true;
            this.btn_zhuaqujd.Click += new EventHandler(this.btn_zhuaqujd_Click);
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new Point(259, 8);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(29, 12);
            this.lbl1.TabIndex = 48;
            this.lbl1.Text = "网址";
            // 
            // btn_dtkzhuye
            // 
            this.btn_dtkzhuye.Location = new Point(1019, 31);
            this.btn_dtkzhuye.Name = "btn_dtkzhuye";
            this.btn_dtkzhuye.Size = new Size(104, 23);
            this.btn_dtkzhuye.TabIndex = 71;
            this.btn_dtkzhuye.Text = "大淘客主页";
            this.btn_dtkzhuye.UseVisualStyleBackColor = true;
            this.btn_dtkzhuye.Click += new EventHandler(this.btn_dtkzhuye_Click);
            // 
            // txt_wangzhi
            // 
            this.txt_wangzhi.Location = new Point(302, 4);
            this.txt_wangzhi.Name = "txt_wangzhi";
            this.txt_wangzhi.Size = new Size(606, 21);
            this.txt_wangzhi.TabIndex = 49;
            this.txt_wangzhi.Text = "https://www.taobao.com/";
            // 
            // btn_zhuqudtk
            // 
            this.btn_zhuqudtk.Location = new Point(1139, 31);
            this.btn_zhuqudtk.Name = "btn_zhuqudtk";
            this.btn_zhuqudtk.Size = new Size(113, 23);
            this.btn_zhuqudtk.TabIndex = 70;
            this.btn_zhuqudtk.Text = "抓取大淘客";
            this.btn_zhuqudtk.UseVisualStyleBackColor = true;
            this.btn_zhuqudtk.Click += new EventHandler(this.btn_zhuqudtk_Click);
            // 
            // btn_zhuandao
            // 
            this.btn_zhuandao.Location = new Point(1070, 3);
            this.btn_zhuandao.Name = "btn_zhuandao";
            this.btn_zhuandao.Size = new Size(72, 23);
            this.btn_zhuandao.TabIndex = 50;
            this.btn_zhuandao.Text = "转到";
            this.btn_zhuandao.UseVisualStyleBackColor = true;
            this.btn_zhuandao.Click += new EventHandler(this.btn_zhuandao_Click);
            // 
            // btn_1688pjzhuye
            // 
            this.btn_1688pjzhuye.Location = new Point(384, 60);
            this.btn_1688pjzhuye.Name = "btn_1688pjzhuye";
            this.btn_1688pjzhuye.Size = new Size(111, 23);
            this.btn_1688pjzhuye.TabIndex = 64;
            this.btn_1688pjzhuye.Text = "1688平价精选主页";
            this.btn_1688pjzhuye.UseVisualStyleBackColor = true;
            this.btn_1688pjzhuye.Click += new EventHandler(this.btn_1688pjzhuye_Click);
            // 
            // btn_zhuaqu
            // 
            this.btn_zhuaqu.Location = new Point(1129, 2);
            this.btn_zhuaqu.Name = "btn_zhuaqu";
            this.btn_zhuaqu.Size = new Size(70, 23);
            this.btn_zhuaqu.TabIndex = 51;
            this.btn_zhuaqu.Text = "抓取网址";
            this.btn_zhuaqu.UseVisualStyleBackColor = true;
            this.btn_zhuaqu.Visible = false;
            // 
            // btn_houtui
            // 
            this.btn_houtui.Location = new Point(118, 3);
            this.btn_houtui.Name = "btn_houtui";
            this.btn_houtui.Size = new Size(51, 23);
            this.btn_houtui.TabIndex = 52;
            this.btn_houtui.Text = "后退";
            this.btn_houtui.UseVisualStyleBackColor = true;
            this.btn_houtui.Click += new EventHandler(this.btn_houtui_Click);
            // 
            // btn_Qianjin
            // 
            this.btn_Qianjin.Location = new Point(187, 3);
            this.btn_Qianjin.Name = "btn_Qianjin";
            this.btn_Qianjin.Size = new Size(51, 23);
            this.btn_Qianjin.TabIndex = 53;
            this.btn_Qianjin.Text = "前进";
            this.btn_Qianjin.UseVisualStyleBackColor = true;
            this.btn_Qianjin.Click += new EventHandler(this.btn_Qianjin_Click);
            // 
            // btn_zhuaqu1688
            // 
            this.btn_zhuaqu1688.Location = new Point(140, 60);
            this.btn_zhuaqu1688.Name = "btn_zhuaqu1688";
            this.btn_zhuaqu1688.Size = new Size(209, 23);
            this.btn_zhuaqu1688.TabIndex = 67;
            this.btn_zhuaqu1688.Text = "抓取1688关键词搜索结果或店铺商品";
            this.btn_zhuaqu1688.UseVisualStyleBackColor = true;
            this.btn_zhuaqu1688.Click += new EventHandler(this.btn_zhuaqu1688_Click);
            // 
            // btn_ZhanTie
            // 
            this.btn_ZhanTie.Location = new Point(914, 3);
            this.btn_ZhanTie.Name = "btn_ZhanTie";
            this.btn_ZhanTie.Size = new Size(51, 23);
            this.btn_ZhanTie.TabIndex = 54;
            this.btn_ZhanTie.Text = "粘贴";
            this.btn_ZhanTie.UseVisualStyleBackColor = true;
            this.btn_ZhanTie.Click += new EventHandler(this.btn_ZhanTie_Click);
            // 
            // btn_1688zhuye
            // 
            this.btn_1688zhuye.Location = new Point(30, 60);
            this.btn_1688zhuye.Name = "btn_1688zhuye";
            this.btn_1688zhuye.Size = new Size(96, 23);
            this.btn_1688zhuye.TabIndex = 66;
            this.btn_1688zhuye.Text = "1688主页";
            this.btn_1688zhuye.UseVisualStyleBackColor = true;
            this.btn_1688zhuye.Click += new EventHandler(this.btn_1688zhuye_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(258, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(497, 12);
            this.label2.TabIndex = 55;
            this.label2.Text = "提示：支持淘宝整店采集、关键词搜索采集、淘宝联盟采集、淘宝店卖家中心出售中商品采集";
            this.label2.Visible = false;
            // 
            // btn_zhuaqu1688pj
            // 
            this.btn_zhuaqu1688pj.Location = new Point(506, 60);
            this.btn_zhuaqu1688pj.Name = "btn_zhuaqu1688pj";
            this.btn_zhuaqu1688pj.Size = new Size(110, 23);
            this.btn_zhuaqu1688pj.TabIndex = 65;
            this.btn_zhuaqu1688pj.Text = "抓取1688平价精选";
            this.btn_zhuaqu1688pj.UseVisualStyleBackColor = true;
            this.btn_zhuaqu1688pj.Click += new EventHandler(this.btn_zhuaqu1688pj_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(28, 7);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(77, 12);
            this.linkLabel1.TabIndex = 56;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "查看使用教程";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // button2
            // 
            this.button2.Location = new Point(666, 31);
            this.button2.Name = "button2";
            this.button2.Size = new Size(129, 23);
            this.button2.TabIndex = 63;
            this.button2.Text = "卖家中心出售中商品";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // btn_clear
            // 
            this.btn_clear.Location = new Point(980, 3);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new Size(75, 23);
            this.btn_clear.TabIndex = 57;
            this.btn_clear.Text = "清空网址";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new EventHandler(this.btn_clear_Click);
            // 
            // btn_DpGoodsZhuaQu
            // 
            this.btn_DpGoodsZhuaQu.Location = new Point(812, 31);
            this.btn_DpGoodsZhuaQu.Name = "btn_DpGoodsZhuaQu";
            this.btn_DpGoodsZhuaQu.Size = new Size(156, 23);
            this.btn_DpGoodsZhuaQu.TabIndex = 62;
            this.btn_DpGoodsZhuaQu.Text = "卖家中心出售中商品抓取";
            this.btn_DpGoodsZhuaQu.UseVisualStyleBackColor = true;
            this.btn_DpGoodsZhuaQu.Click += new EventHandler(this.btn_DpGoodsZhuaQu_Click);
            // 
            // btn_tblmZhuye
            // 
            this.btn_tblmZhuye.Location = new Point(384, 31);
            this.btn_tblmZhuye.Name = "btn_tblmZhuye";
            this.btn_tblmZhuye.Size = new Size(111, 23);
            this.btn_tblmZhuye.TabIndex = 58;
            this.btn_tblmZhuye.Text = "淘宝联盟主页";
            this.btn_tblmZhuye.UseVisualStyleBackColor = true;
            this.btn_tblmZhuye.Click += new EventHandler(this.btn_tblmZhuye_Click);
            // 
            // btn_zhuaQuKey
            // 
            this.btn_zhuaQuKey.Location = new Point(140, 31);
            this.btn_zhuaQuKey.Name = "btn_zhuaQuKey";
            this.btn_zhuaQuKey.Size = new Size(209, 23);
            this.btn_zhuaQuKey.TabIndex = 61;
            this.btn_zhuaQuKey.Text = "抓取淘宝关键词搜索结果或店铺商品";
            this.btn_zhuaQuKey.UseVisualStyleBackColor = true;
            this.btn_zhuaQuKey.Click += new EventHandler(this.btn_zhuaQuKey_Click);
            // 
            // btnZhuQutblm
            // 
            this.btnZhuQutblm.Location = new Point(506, 31);
            this.btnZhuQutblm.Name = "btnZhuQutblm";
            this.btnZhuQutblm.Size = new Size(110, 23);
            this.btnZhuQutblm.TabIndex = 59;
            this.btnZhuQutblm.Text = "抓取淘宝联盟";
            this.btnZhuQutblm.UseVisualStyleBackColor = true;
            this.btnZhuQutblm.Click += new EventHandler(this.btnZhuQutblm_Click);
            // 
            // btn_tbzhuye
            // 
            this.btn_tbzhuye.Location = new Point(30, 31);
            this.btn_tbzhuye.Name = "btn_tbzhuye";
            this.btn_tbzhuye.Size = new Size(96, 23);
            this.btn_tbzhuye.TabIndex = 60;
            this.btn_tbzhuye.Text = "淘宝主页";
            this.btn_tbzhuye.UseVisualStyleBackColor = true;
            this.btn_tbzhuye.Click += new EventHandler(this.btn_tbzhuye_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.dgv_UrlCaiji);
            this.panel11.Controls.Add(this.panel1);
            this.panel11.Dock = DockStyle.Fill;
            this.panel11.Location = new Point(0, 88);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(1350, 531);
            this.panel11.TabIndex = 33;
            // 
            // dgv_UrlCaiji
            // 
            this.dgv_UrlCaiji.AllowUserToAddRows = false;
            this.dgv_UrlCaiji.AllowUserToDeleteRows = false;
            this.dgv_UrlCaiji.BackgroundColor = Color.White;
            this.dgv_UrlCaiji.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_UrlCaiji.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column6,
            this.Column5});
            this.dgv_UrlCaiji.Dock = DockStyle.Fill;
            this.dgv_UrlCaiji.Location = new Point(0, 360);
            this.dgv_UrlCaiji.Name = "dgv_UrlCaiji";
            this.dgv_UrlCaiji.ReadOnly = true;
            this.dgv_UrlCaiji.RowHeadersVisible = false;
            this.dgv_UrlCaiji.RowTemplate.Height = 23;
            this.dgv_UrlCaiji.Size = new Size(1350, 171);
            this.dgv_UrlCaiji.TabIndex = 26;
            this.dgv_UrlCaiji.CellContentClick += new DataGridViewCellEventHandler(this.dgv_UrlCaiji_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "共0";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 48;
            // 
            // Column2
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.HeaderText = "选择";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 50;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "商品名称";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 450;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "商品地址";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = DataGridViewTriState.True;
            this.Column4.Width = 400;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "价格";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column5
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = "删除";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = DataGridViewTriState.True;
            this.Column5.Text = "删除";
            this.Column5.UseColumnTextForButtonValue = true;
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1350, 360);
            this.panel1.TabIndex = 25;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.btn_DbtDaoChu);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.btn_jixu);
            this.panel3.Controls.Add(this.btn_zanting);
            this.panel3.Controls.Add(this.btn_stop);
            this.panel3.Controls.Add(this.lbl_jindu);
            this.panel3.Controls.Add(this.btn_FanXuan);
            this.panel3.Controls.Add(this.btn_Quanbuxuan);
            this.panel3.Controls.Add(this.btn_Quanxuan);
            this.panel3.Controls.Add(this.btn_DaoChu);
            this.panel3.Controls.Add(this.btn_del_goods);
            this.panel3.Controls.Add(this.btn_Enter);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 619);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1350, 111);
            this.panel3.TabIndex = 34;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_tihuan);
            this.groupBox1.Controls.Add(this.txt_newtitle);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_oldtitle);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btn_guolvbaoliu);
            this.groupBox1.Controls.Add(this.btn_guolv);
            this.groupBox1.Controls.Add(this.txt_guolv);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btn_Shaixuan);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_jiage2);
            this.groupBox1.Controls.Add(this.txt_jiage1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Location = new Point(0, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1350, 80);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "二次筛选";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(311, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "一行一个";
            // 
            // btn_tihuan
            // 
            this.btn_tihuan.Location = new Point(1237, 13);
            this.btn_tihuan.Name = "btn_tihuan";
            this.btn_tihuan.Size = new Size(107, 28);
            this.btn_tihuan.TabIndex = 40;
            this.btn_tihuan.Text = "批量替换";
            this.btn_tihuan.UseVisualStyleBackColor = true;
            this.btn_tihuan.Click += new EventHandler(this.btn_tihuan_Click);
            // 
            // txt_newtitle
            // 
            this.txt_newtitle.Location = new Point(1109, 17);
            this.txt_newtitle.Name = "txt_newtitle";
            this.txt_newtitle.Size = new Size(122, 21);
            this.txt_newtitle.TabIndex = 39;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(1062, 20);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 12);
            this.label6.TabIndex = 38;
            this.label6.Text = "替换为";
            // 
            // txt_oldtitle
            // 
            this.txt_oldtitle.Location = new Point(934, 18);
            this.txt_oldtitle.Name = "txt_oldtitle";
            this.txt_oldtitle.Size = new Size(122, 21);
            this.txt_oldtitle.TabIndex = 37;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(863, 20);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 12);
            this.label7.TabIndex = 36;
            this.label7.Text = "标题替换：";
            // 
            // btn_guolvbaoliu
            // 
            this.btn_guolvbaoliu.Location = new Point(780, 13);
            this.btn_guolvbaoliu.Name = "btn_guolvbaoliu";
            this.btn_guolvbaoliu.Size = new Size(79, 28);
            this.btn_guolvbaoliu.TabIndex = 35;
            this.btn_guolvbaoliu.Text = "过滤并保留";
            this.btn_guolvbaoliu.UseVisualStyleBackColor = true;
            this.btn_guolvbaoliu.Click += new EventHandler(this.btn_guolvbaoliu_Click);
            // 
            // btn_guolv
            // 
            this.btn_guolv.Location = new Point(697, 13);
            this.btn_guolv.Name = "btn_guolv";
            this.btn_guolv.Size = new Size(77, 28);
            this.btn_guolv.TabIndex = 34;
            this.btn_guolv.Text = "过滤并删除";
            this.btn_guolv.UseVisualStyleBackColor = true;
            this.btn_guolv.Click += new EventHandler(this.btn_guolv_Click);
            // 
            // txt_guolv
            // 
            this.txt_guolv.Location = new Point(394, 17);
            this.txt_guolv.MaxLength = 0;
            this.txt_guolv.Multiline = true;
            this.txt_guolv.Name = "txt_guolv";
            this.txt_guolv.ScrollBars = ScrollBars.Vertical;
            this.txt_guolv.Size = new Size(297, 51);
            this.txt_guolv.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(311, 21);
            this.label5.Name = "label5";
            this.label5.Size = new Size(77, 12);
            this.label5.TabIndex = 32;
            this.label5.Text = "关键词过滤：";
            // 
            // btn_Shaixuan
            // 
            this.btn_Shaixuan.Location = new Point(198, 13);
            this.btn_Shaixuan.Name = "btn_Shaixuan";
            this.btn_Shaixuan.Size = new Size(75, 28);
            this.btn_Shaixuan.TabIndex = 17;
            this.btn_Shaixuan.Text = "筛选并删除";
            this.btn_Shaixuan.UseVisualStyleBackColor = true;
            this.btn_Shaixuan.Click += new EventHandler(this.btn_Shaixuan_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(129, 23);
            this.label3.Name = "label3";
            this.label3.Size = new Size(11, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "-";
            // 
            // txt_jiage2
            // 
            this.txt_jiage2.Location = new Point(146, 17);
            this.txt_jiage2.Name = "txt_jiage2";
            this.txt_jiage2.Size = new Size(46, 21);
            this.txt_jiage2.TabIndex = 15;
            // 
            // txt_jiage1
            // 
            this.txt_jiage1.Location = new Point(77, 17);
            this.txt_jiage1.Name = "txt_jiage1";
            this.txt_jiage1.Size = new Size(46, 21);
            this.txt_jiage1.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 20);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "价格筛选：";
            // 
            // btn_DbtDaoChu
            // 
            this.btn_DbtDaoChu.Location = new Point(608, 3);
            this.btn_DbtDaoChu.Name = "btn_DbtDaoChu";
            this.btn_DbtDaoChu.Size = new Size(141, 23);
            this.btn_DbtDaoChu.TabIndex = 43;
            this.btn_DbtDaoChu.Text = "链接导出到TXT-带标题";
            this.btn_DbtDaoChu.UseVisualStyleBackColor = true;
            this.btn_DbtDaoChu.Click += new EventHandler(this.btn_DbtDaoChu_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(766, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(104, 23);
            this.button1.TabIndex = 42;
            this.button1.Text = "标题导出到TXT";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btn_jixu
            // 
            this.btn_jixu.Location = new Point(1071, 4);
            this.btn_jixu.Name = "btn_jixu";
            this.btn_jixu.Size = new Size(75, 23);
            this.btn_jixu.TabIndex = 41;
            this.btn_jixu.Text = "继续采集";
            this.btn_jixu.UseVisualStyleBackColor = true;
            this.btn_jixu.Click += new EventHandler(this.btn_jixu_Click);
            // 
            // btn_zanting
            // 
            this.btn_zanting.Location = new Point(979, 4);
            this.btn_zanting.Name = "btn_zanting";
            this.btn_zanting.Size = new Size(75, 23);
            this.btn_zanting.TabIndex = 40;
            this.btn_zanting.Text = "暂停采集";
            this.btn_zanting.UseVisualStyleBackColor = true;
            this.btn_zanting.Click += new EventHandler(this.btn_zanting_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.Location = new Point(887, 3);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new Size(75, 23);
            this.btn_stop.TabIndex = 39;
            this.btn_stop.Text = "停止采集";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new EventHandler(this.btn_stop_Click);
            // 
            // lbl_jindu
            // 
            this.lbl_jindu.AutoSize = true;
            this.lbl_jindu.ForeColor = Color.Red;
            this.lbl_jindu.Location = new Point(175, 8);
            this.lbl_jindu.Name = "lbl_jindu";
            this.lbl_jindu.Size = new Size(131, 12);
            this.lbl_jindu.TabIndex = 38;
            this.lbl_jindu.Text = "初始化数据，请等待...";
            // 
            // btn_FanXuan
            // 
            this.btn_FanXuan.Location = new Point(125, 2);
            this.btn_FanXuan.Name = "btn_FanXuan";
            this.btn_FanXuan.Size = new Size(44, 23);
            this.btn_FanXuan.TabIndex = 37;
            this.btn_FanXuan.Text = "反选";
            this.btn_FanXuan.UseVisualStyleBackColor = true;
            this.btn_FanXuan.Click += new EventHandler(this.btn_FanXuan_Click);
            // 
            // btn_Quanbuxuan
            // 
            this.btn_Quanbuxuan.Location = new Point(66, 2);
            this.btn_Quanbuxuan.Name = "btn_Quanbuxuan";
            this.btn_Quanbuxuan.Size = new Size(51, 23);
            this.btn_Quanbuxuan.TabIndex = 36;
            this.btn_Quanbuxuan.Text = "全不选";
            this.btn_Quanbuxuan.UseVisualStyleBackColor = true;
            this.btn_Quanbuxuan.Click += new EventHandler(this.btn_Quanbuxuan_Click);
            // 
            // btn_Quanxuan
            // 
            this.btn_Quanxuan.Location = new Point(14, 2);
            this.btn_Quanxuan.Name = "btn_Quanxuan";
            this.btn_Quanxuan.Size = new Size(44, 23);
            this.btn_Quanxuan.TabIndex = 35;
            this.btn_Quanxuan.Text = "全选";
            this.btn_Quanxuan.UseVisualStyleBackColor = true;
            this.btn_Quanxuan.Click += new EventHandler(this.btn_Quanxuan_Click);
            // 
            // btn_DaoChu
            // 
            this.btn_DaoChu.Location = new Point(491, 3);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new Size(104, 23);
            this.btn_DaoChu.TabIndex = 34;
            this.btn_DaoChu.Text = "链接导出到TXT";
            this.btn_DaoChu.UseVisualStyleBackColor = true;
            this.btn_DaoChu.Click += new EventHandler(this.btn_DaoChu_Click);
            // 
            // btn_del_goods
            // 
            this.btn_del_goods.Location = new Point(402, 3);
            this.btn_del_goods.Name = "btn_del_goods";
            this.btn_del_goods.Size = new Size(75, 23);
            this.btn_del_goods.TabIndex = 33;
            this.btn_del_goods.Text = "删除商品";
            this.btn_del_goods.UseVisualStyleBackColor = true;
            this.btn_del_goods.Click += new EventHandler(this.btn_del_goods_Click);
            // 
            // btn_Enter
            // 
            this.btn_Enter.Location = new Point(313, 3);
            this.btn_Enter.Name = "btn_Enter";
            this.btn_Enter.Size = new Size(75, 23);
            this.btn_Enter.TabIndex = 32;
            this.btn_Enter.Text = "确定";
            this.btn_Enter.UseVisualStyleBackColor = true;
            this.btn_Enter.Click += new EventHandler(this.btn_Enter_Click);
            // 
            // Fm_UrlCaiji
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1350, 730);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Fm_UrlCaiji";
            this.Text = "淘宝天猫整店采集和关键词采集器 X1.6.1";
            this.FormClosed += new FormClosedEventHandler(this.Fm_UrlCaiji_FormClosed);
            this.Load += new EventHandler(this.Fm_UrlCaiji_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UrlCaiji)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Completion poll for grabs: started by each Th_ method and stopped and disposed by
        /// timer1_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// One-second tick source for the countdown in timer4_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer4;
        private Panel panel2;
        private Button btn_1688lmzhuye;
        private Button btn_zhuqu1688lm;
        private Button btn_jdzhuye;
        private Button btn_zhuaqujd;
        private Label lbl1;
        private Button btn_dtkzhuye;
        /// <summary>
        /// Address box: set from the AddressChanged handler, read by btn_zhuandao_Click and
        /// button3_Click, and starting with the Taobao home address.
        /// </summary>
        private TextBox txt_wangzhi;
        private Button btn_zhuqudtk;
        private Button btn_zhuandao;
        private Button btn_1688pjzhuye;
        private Button btn_zhuaqu;
        private Button btn_houtui;
        private Button btn_Qianjin;
        private Button btn_zhuaqu1688;
        private Button btn_ZhanTie;
        private Button btn_1688zhuye;
        private Label label2;
        private Button btn_zhuaqu1688pj;
        private LinkLabel linkLabel1;
        private Button button2;
        private Button btn_clear;
        private Button btn_DpGoodsZhuaQu;
        private Button btn_tblmZhuye;
        private Button btn_zhuaQuKey;
        private Button btnZhuQutblm;
        private Button btn_tbzhuye;
        private Panel panel11;
        /// <summary>
        /// Host for webBrowser1, docked at the top of panel11 with 360 pixels of height; the grid
        /// fills the rest below it.
        /// </summary>
        private Panel panel1;
        private Panel panel3;
        private GroupBox groupBox1;
        private Label label1;
        private Button btn_tihuan;
        private TextBox txt_newtitle;
        private Label label6;
        private TextBox txt_oldtitle;
        private Label label7;
        private Button btn_guolvbaoliu;
        private Button btn_guolv;
        /// <summary>
        /// Multiline keyword box read by both keyword filters, one keyword per line.
        /// </summary>
        private TextBox txt_guolv;
        private Label label5;
        private Button btn_Shaixuan;
        private Label label3;
        /// <summary>
        /// Upper price bound for btn_Shaixuan_Click; txt_jiage1 below is the lower bound.
        /// </summary>
        private TextBox txt_jiage2;
        private TextBox txt_jiage1;
        private Label label4;
        private Button btn_DbtDaoChu;
        private Button button1;
        private Button btn_jixu;
        private Button btn_zanting;
        private Button btn_stop;
        /// <summary>
        /// Progress label written by Update_lbl and the grab buttons, hidden by timer1_Tick.
        /// </summary>
        private Label lbl_jindu;
        private Button btn_FanXuan;
        private Button btn_Quanbuxuan;
        private Button btn_Quanxuan;
        private Button btn_DaoChu;
        private Button btn_del_goods;
        private Button btn_Enter;
        /// <summary>
        /// Result grid; all handlers address its cells by column index, not by name.
        /// </summary>
        private DataGridView dgv_UrlCaiji;
        /// <summary>
        /// Column index 0: row number, whose header text doubles as the "共N" total.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Column index 1: selection checkbox, toggled in code because the grid is read-only; its
        /// NullValue is false.
        /// </summary>
        private DataGridViewCheckBoxColumn Column2;
        /// <summary>
        /// Column index 2: title, the text the keyword filters and title replacement work on.
        /// </summary>
        private DataGridViewTextBoxColumn Column3;
        /// <summary>
        /// Column index 3: item URL as a link; clicking it loads the URL in the browser.
        /// </summary>
        private DataGridViewLinkColumn Column4;
        /// <summary>
        /// Column index 4: price text, parsed by btn_Shaixuan_Click; declared after Column5 but
        /// placed before it in the grid.
        /// </summary>
        private DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Column index 5: delete button showing fixed text; clicking it removes the row and
        /// renumbers.
        /// </summary>
        private DataGridViewButtonColumn Column5;
        /// <summary>
        /// Next-page button, wired to button3_Click.
        /// </summary>
        private Button button3;
    }

}
