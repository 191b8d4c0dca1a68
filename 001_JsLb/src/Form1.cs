/*
 * Builds product titles from a keyword list for each line of product addresses and writes them
 * back as "address======title" lines, with gated buttons to load, paste, copy and export the text.
 * The start button runs one of two worker methods on a background thread: Do_Th for random
 * combination or Do_DyTh for random call. Each worker pushes every result and a progress line to
 * the UI through Invoke with the delegates declared here. The static XcState flag is shared
 * between the stop button and the workers, which poll it before each title; when mixed ordering is
 * ticked, LiebianHou_paixu regroups the finished lines by title index. Form1_Load reads two
 * counters from Program.args_list, and timer4 counts seconds against them and calls
 * Helper.KillProcess when they meet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using JsLb.common;
using System.Threading;
using System.Linq;
namespace JsLb
{
    /// <summary>
    /// Form1类。
    /// </summary>
    public partial class Form1 : Form
    {

        /// <summary>
        /// 过期时间
        /// </summary>
        int daoqi_time_ = 0;
        /// <summary>
        /// 服务启动了多久
        /// </summary>
        int fuwuqi_time_ = 0;
        /// <summary>
        /// 线程
        /// </summary>
        Thread th;

        /// <summary>
        /// 裂变状态
        /// </summary>
        static string XcState = "";

        /// <summary>
        /// 输出网址和标题的委托
        /// </summary>
        public delegate void AddUrl(string url, string biaoti);
        /// <summary>
        /// 输出整段文本的委托
        /// </summary>
        public delegate void AddUrl2(string addtxt);
        /// <summary>
        /// 修改裂变进度的委托
        /// </summary>
        public delegate void liebianjindu(string goodsnum, string liebiannum);

        /// <summary>
        /// 初始化Form1类的新实例。
        /// </summary>
        public Form1()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #region 裂变工具代码
        /// <summary>
        /// 导入关键词按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_daoru_Click(object sender, EventArgs e)
        {
            // Most feature buttons test Program.args_list the same way: an empty list shows the
            // upgrade message, a list whose element 2 is "0" runs the feature, and any other value
            // of element 2 does nothing at all.
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[2] == "0")
                {
                    // The chosen file's whole content replaces the keyword box, read as GB2312;
                    // the workers later split that text on \r\n, so one keyword per line is
                    // expected.
                    OpenFileDialog fbd = new OpenFileDialog();
                    fbd.InitialDirectory = "C:\\Users\\Administrator\\Desktop";
                    fbd.Filter = "文本文件|*.*|txt|*.txt|所有文件|*.*";
                    fbd.RestoreDirectory = true;
                    // FilterIndex counts from 1, so this selects the first filter pair, which
                    // matches every file.
                    fbd.FilterIndex = 1;

                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = fbd.FileName;
                        this.txt_keyCi.Text = File.ReadAllText(fileName, Encoding.GetEncoding("GB2312"));
                    }
                }
            }
            else
            {
                MessageBox.Show("此为至尊版用户专享功能，如需使用请升级为至尊版。");
            }
        }
        /// <summary>
        /// 导入商品网址按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DrSpWz_Click(object sender, EventArgs e)
        {
            // Same gating and dialog as the keyword import, but the file's content replaces the
            // product-address box.
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[2] == "0")
                {
                    OpenFileDialog fbd = new OpenFileDialog();
                    fbd.InitialDirectory = "C:\\Users\\Administrator\\Desktop";
                    fbd.Filter = "文本文件|*.*|txt|*.txt|所有文件|*.*";
                    fbd.RestoreDirectory = true;
                    fbd.FilterIndex = 1;

                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = fbd.FileName;
                        this.txt_goodsUrl.Text = File.ReadAllText(fileName, Encoding.GetEncoding("GB2312"));
                    }
                }
            }
            else
            {
                MessageBox.Show("此为至尊版用户专享功能，如需使用请升级为至尊版。");
            }
        }
        /// <summary>
        /// 粘贴关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_zhantie_Click(object sender, EventArgs e)
        {
            // Same gating as the import buttons; nothing is checked about the clipboard content
            // before it is used.
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[2] == "0")
                {
                    // GetData returns null when the clipboard holds no text, and assigning null to
                    // a TextBox's Text leaves the box empty.
                    IDataObject iData = Clipboard.GetDataObject();
                    this.txt_keyCi.Text = (string)iData.GetData(DataFormats.Text);
                }
            }
            else
            {
                MessageBox.Show("此为至尊版用户专享功能，如需使用请升级为至尊版。");
            }
        }
        /// <summary>
        /// 粘贴商品网址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_zhantieWz_Click(object sender, EventArgs e)
        {
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[2] == "0")
                {
                    // Pastes into the address box, which the start button later reads as one
                    // address per line.
                    IDataObject iData = Clipboard.GetDataObject();
                    this.txt_goodsUrl.Text = (string)iData.GetData(DataFormats.Text);
                }
            }
            else
            {
                MessageBox.Show("此为至尊版用户专享功能，如需使用请升级为至尊版。");
            }
        }
        /// <summary>
        /// 复制裂变数据按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_fuzhi_Click(object sender, EventArgs e)
        {
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[2] == "0")
                {
                    // An empty box leaves the clipboard untouched; otherwise the text with outer
                    // spaces trimmed is copied, which after a run is the generated output.
                    if (this.txt_goodsUrl.Text != "") Clipboard.SetDataObject(this.txt_goodsUrl.Text.Trim(' '));
                }
            }
            else
            {
                MessageBox.Show("此为至尊版用户专享功能，如需使用请升级为至尊版。");
            }
        }
        /// <summary>
        /// 导出裂变数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DcLiebian_Click(object sender, EventArgs e)
        {
            // Same gating as the other buttons; the address box is exported because the workers
            // write their results into it.
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[2] == "0")
                {
                    SaveFileDialog Savefile = new SaveFileDialog();
                    Savefile.Filter = "txt Files(*.txt)|*.txt";
                    // The box is split into lines before the dialog opens: a single line without
                    // \r\n becomes a one-element list, and an empty box gives an empty list, so an
                    // empty file is written.
                    string str_old = this.txt_goodsUrl.Text.Trim(' ');
                    List<string> str_old_list = new List<string>();
                    if (!string.IsNullOrEmpty(str_old))
                    {
                        if (str_old.Contains("\r\n"))
                        {
                            str_old_list = Helper.splitSpecial(str_old, "\r\n", true).ToList();
                        }
                        else
                        {
                            str_old_list.Add(str_old);
                        }
                    }
                    if (Savefile.ShowDialog() == DialogResult.OK)
                    {
                        // Passing false replaces an existing file, as the overwrite prompt says.
                        // Encoding.Default is the system ANSI code page, not the GB2312 used on
                        // import.
                        StreamWriter writer = new StreamWriter(Savefile.FileName, false, Encoding.Default);
                        string str_new = "";
                        for (int i = 0; i < str_old_list.Count; i++)
                        {
                            // Each line, the last one included, is followed by \r\n, so lines a
                            // and b give a file holding "a\r\nb\r\n".
                            str_new = str_new + str_old_list[i] + "\r\n";
                        }
                        writer.Write(str_new);
                        writer.Close();

                        MessageBox.Show("导入文件成功!");
                    }
                }
            }
            else
            {
                MessageBox.Show("此为至尊版用户专享功能，如需使用请升级为至尊版。");
            }
        }
        /// <summary>
        /// 开始裂变按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_startliebian_Click(object sender, EventArgs e)
        {

            // Any exception from the checks or thread setup below is shown as a message instead of
            // ending the click handler.
            try
            {
                if (Program.args_list.Count > 0)
                {
                    if (Program.args_list[2] == "0")
                    {
                        // A run still in progress keeps the box; a second run would clear it and
                        // append into it alongside the first.
                        if (th != null && th.IsAlive) return;
                        // Only spaces are trimmed, not line breaks, so the text handed to
                        // splitSpecial may still end in \r\n.
                        string keyci = this.txt_keyCi.Text.Trim(' ');
                        string goodsurl = this.txt_goodsUrl.Text.Trim(' ');
                        this.lbl_jindu.Visible = true;
                        // Both boxes must be non-empty; the progress label becomes visible even
                        // when this check fails.
                        if (!string.IsNullOrEmpty(keyci) && !string.IsNullOrEmpty(goodsurl))
                        {
                            if (rb_suijiZh.Checked)
                            {
                                // An empty count box throws here, before the thread starts, and
                                // the catch below shows the message.
                                Convert.ToInt32(txt_liebianCishu.Text);
                                // The address box doubles as the output: its content was copied
                                // into goodsurl above, then it is cleared so the worker's appended
                                // lines start from empty.
                                txt_goodsUrl.Text = "";
                                // Clearing the flag keeps a stop pressed during an earlier run
                                // from ending this one at its first check.
                                XcState = "";
                                // The lambda captures only the address text; the worker reads the
                                // keyword box, count and options itself.
                                th = new Thread(() => Do_Th(goodsurl));
                                th.IsBackground = true;
                                th.Start();
                            }
                            else if (rb_suijiDy.Checked)
                            {
                                string[] Arraykeyci = Helper.splitSpecial(keyci, "\r\n", true);
                                int liebiancishu = Convert.ToInt32(txt_liebianCishu.Text);
                                // Random-call mode removes each used keyword within a product, so
                                // it needs at least as many keyword lines as titles per product.
                                // Example: 5 lines with a count of 3 passes, while 2 lines with a
                                // count of 3 stops here.
                                if (Arraykeyci.Length < liebiancishu)
                                {
                                    MessageBox.Show("关键词行数不能小于裂变次数");
                                    return;
                                }
                                txt_goodsUrl.Text = "";
                                XcState = "";
                                // Started the same way as the combination worker, with the same
                                // shared flag and output box.
                                th = new Thread(() => Do_DyTh(goodsurl));
                                th.IsBackground = true;
                                th.Start();
                            }
                        }
                        else
                        {
                            MessageBox.Show("关键词和商品网址都不能为空");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("此为钻石版用户专享功能，如需使用请升级为钻石版。");
                }
            }
            catch (System.Exception ex)
            {
                // Also catches Convert.ToInt32 failing on an empty count or one too large for an
                // int; the message text comes from the exception.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 停止裂变按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_StopLiebian_Click(object sender, EventArgs e)
        {
            // Same gating as the other buttons; nothing happens here when no run is active.
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[2] == "0")
                {
                    // The workers poll this flag before each title and return at once, so lines
                    // already appended stay, and neither the mixed ordering nor the completion
                    // message runs.
                    XcState = "1";
                }
            }
            else
            {
                MessageBox.Show("此为至尊版用户专享功能，如需使用请升级为至尊版。");
            }
        }
        /// <summary>
        /// Form1_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Any failure here, including a short args list or non-numeric counter text, is shown
            // as a message and leaves the rest of the setup undone.
            try
            {
                // With custom set to "1", the icon is swapped and the tutorial, upgrade and
                // demo-link controls are hidden.
                if (Program.custom == "1")
                {
                    this.Icon = Program.icoimg2;
                    this.btn_chakanJc.Visible = false;
                    this.btn_SjZhizun.Visible = false;
                    this.linkLabel1.Visible = false;
                }
                // Elements 5 and 6 become the limit and the starting value of timer4's counter. A
                // list shorter than seven elements throws here, and the catch leaves both fields
                // at 0, which meets timer4's end condition on its first tick.
                string endtime_ = Program.args_list[5];
                string fuwu_time_ = Program.args_list[6];
                if (string.IsNullOrEmpty(endtime_))
                {
                    endtime_ = "0";
                }
                if (string.IsNullOrEmpty(fuwu_time_))
                {
                    fuwu_time_ = "0";
                }
                // Convert.ToInt32 throws on non-numeric text, which skips the count setup below.
                this.daoqi_time_ = Convert.ToInt32(endtime_);
                this.fuwuqi_time_ = Convert.ToInt32(fuwu_time_);
                // A saved count that is missing or "0" falls back to 3. Setting Text raises
                // TextChanged, which writes the value straight back to the ini store.
                if (!string.IsNullOrEmpty(IniHelper.GetValue("txt_liebianCishu")) && IniHelper.GetValue("txt_liebianCishu") != "0")
                {
                    this.txt_liebianCishu.Text = IniHelper.GetValue("txt_liebianCishu");
                }
                else
                {
                    this.txt_liebianCishu.Text = "3";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 每个商品裂变次数变化时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_liebianCishu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Helper.txtInputNum filters single key presses only; text pasted into the box is not
            // filtered here, and Convert.ToInt32 rejects non-numeric text at start.
            Helper.txtInputNum(e, this.txt_liebianCishu);//只能输入数字
        }
        /// <summary>
        /// 每个商品裂变次数变化时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_liebianCishu_TextChanged(object sender, EventArgs e)
        {
            // Every edit, including the one made in Form1_Load, saves the trimmed count under the
            // key txt_liebianCishu, so the next launch restores it.
            IniHelper.SetValue("txt_liebianCishu", txt_liebianCishu.Text.Trim(' '));
        }
        /// <summary>
        /// 随机组合方式的线程
        /// </summary>
        /// <param name="goodsurl"></param>
        private void Do_Th(string goodsurl)
        {
            // goodsNum rises once per title, as does liebiannum, so the progress label shows the
            // same number in both places.
            int goodsNum = 0;//用来记录切换时处理了几条数据
            int liebiannum = 0;//用来记录一共几条数据
            // The keyword box is read here on the worker thread, after the start button checked
            // that it was non-empty.
            string keyci = this.txt_keyCi.Text.Trim(' ');
            string Fkeyci = "";
            List<string> keycilist = new List<string>();
            //带后缀或前缀标题
            if (keyci.Contains("\r\n"))
            {
                List<string> Arrkeyci = Helper.splitSpecial(keyci, "\r\n", true).ToList();
                List<string> Arrgoodsurl = Helper.splitSpecial(goodsurl, "\r\n", true).ToList();
                for (var k = 0; k < Arrgoodsurl.Count; k++)
                {
                    // The count is re-read for every product, so changing the box during a run
                    // changes how many titles later products get.
                    int liebiancishu = Convert.ToInt32(txt_liebianCishu.Text.Trim(' '));
                    Random ran = new Random();
                    for (var j = 0; j < liebiancishu; j++)
                    {
                        Fkeyci = "";
                        if (XcState == "1") return;
                        while (true)
                        {
                            // Random keywords, repeats allowed, are concatenated until
                            // Helper.getStringLength reaches 60. Example with keywords of length
                            // 25: the totals go 25, 50, 75, so the loop stops after the third draw
                            // with a title of length 75, before the prefix or suffix step.
                            int index_ = ran.Next(0, Arrkeyci.Count);
                            Fkeyci += Arrkeyci[index_];
                            if (Helper.getStringLength(Fkeyci) >= 60) break;
                        }
                        //如果没有加标题文本框的话要把之前的关键词加到标题的前边或后边
                        if (rb_Qian.Checked && !string.IsNullOrEmpty(txt_KeyBt.Text))
                        {
                            // With a fixed keyword entered, it is joined at the front or the back,
                            // and the result goes to Split_strByMaxXianZhi with 60 as the limit
                            // and a last argument of 0 for front or 1 for back. An empty
                            // fixed-keyword box leaves the title as drawn.
                            Fkeyci = txt_KeyBt.Text.Trim(' ') + Fkeyci;
                            Fkeyci = Helper.Split_strByMaxXianZhi(Fkeyci, 1, 60, 0);
                        }
                        else if (rb_Hou.Checked && !string.IsNullOrEmpty(txt_KeyBt.Text))
                        {
                            Fkeyci = Fkeyci + txt_KeyBt.Text.Trim(' ');
                            Fkeyci = Helper.Split_strByMaxXianZhi(Fkeyci, 1, 60, 1);
                        }
                        // A fresh one-element list holds the title, so the foreach below runs
                        // exactly once per title.
                        keycilist = new List<string>();
                        keycilist.Add(Fkeyci);
                        // The delegates target addurlTotxt and genggaiLb, which touch controls and
                        // so run on the UI thread through Invoke.
                        AddUrl AddUrl = new AddUrl(addurlTotxt);//声明一个委托，不加这个容易出错
                        liebianjindu liebianjindu = new liebianjindu(genggaiLb);
                        if (keycilist.Count > 0)
                        {
                            string goodsurl_ = Arrgoodsurl[k];
                            goodsNum++;
                            foreach (var item in keycilist)
                            {
                                liebiannum++;
                                if (XcState == "1") return;
                                // Invoke blocks until the UI thread has appended the line, so the
                                // box keeps production order: every title of product 0, then those
                                // of product 1, and so on.
                                this.Invoke(AddUrl, goodsurl_, item);
                                this.Invoke(liebianjindu, goodsNum.ToString(), liebiannum.ToString());
                            }
                        }
                    }
                }
            }
            //不带后缀或前缀
            else
            {
                // Without \r\n, the whole keyword text is the only pool entry.
                List<string> keyciku = new List<string>();
                keyciku.Add(keyci);
                List<string> Arrgoodsurl = Helper.splitSpecial(goodsurl, "\r\n", true).ToList();
                for (var k = 0; k < Arrgoodsurl.Count; k++)
                {
                    int liebiancishu = Convert.ToInt32(txt_liebianCishu.Text.Trim(' '));
                    Random ran = new Random();
                    for (var j = 0; j < liebiancishu; j++)
                    {
                        Fkeyci = "";
                        while (true)
                        {
                            // With one entry, Next(0, 0) returns 0, so the same text is repeated
                            // until its length reaches 60.
                            int index_ = ran.Next(0, keyciku.Count - 1);
                            Fkeyci += keyciku[index_];
                            if (Helper.getStringLength(Fkeyci) >= 60) break;
                        }
                        //如果没有加标题文本框的话要把之前的关键词加到标题的前边或后边
                        if (rb_Qian.Checked && !string.IsNullOrEmpty(txt_KeyBt.Text))
                        {
                            Fkeyci = txt_KeyBt.Text.Trim(' ') + Fkeyci;
                            Fkeyci = Helper.Split_strByMaxXianZhi(Fkeyci, 1, 60, 0);
                        }
                        else if (rb_Hou.Checked && !string.IsNullOrEmpty(txt_KeyBt.Text))
                        {
                            Fkeyci = Fkeyci + txt_KeyBt.Text.Trim(' ');
                            Fkeyci = Helper.Split_strByMaxXianZhi(Fkeyci, 1, 60, 1);
                        }
                        keycilist = new List<string>();
                        keycilist.Add(Fkeyci);
                        AddUrl AddUrl = new AddUrl(addurlTotxt);//声明一个委托，不加这个容易出错
                        liebianjindu liebianjindu = new liebianjindu(genggaiLb);
                        if (keycilist.Count > 0)
                        {
                            string goodsurl_ = Arrgoodsurl[k];
                            goodsNum++;
                            foreach (var item in keycilist)
                            {
                                liebiannum++;
                                if (XcState == "1") return;
                                this.Invoke(AddUrl, goodsurl_, item);
                                this.Invoke(liebianjindu, goodsNum.ToString(), liebiannum.ToString());
                            }
                            //从关键词库中删除使用过的关键词(因为不带后缀需要保持唯一性)，最后一个保留，否则下一轮无词可抽
                            if (keyciku.Count > 1) keyciku.Remove(Fkeyci);
                        }
                    }
                }
            }
            //混合排序
            if (checkBox1.Checked)
            {
                // The address list is split again only for its count, and the output box text is
                // read from this thread and regrouped by LiebianHou_paixu.
                List<string> Arrgoodsurl = Helper.splitSpecial(goodsurl, "\r\n", true).ToList();
                int liebiancishu = Convert.ToInt32(txt_liebianCishu.Text.Trim(' '));
                // The regrouping assumes every product got exactly liebiancishu lines; if the box
                // holds fewer, the indexing throws inside LiebianHou_paixu and the text comes back
                // unchanged.
                string str = LiebianHou_paixu(this.txt_goodsUrl.Text, liebiancishu, Arrgoodsurl.Count);
                AddUrl2 AddUrl2 = new AddUrl2(addtxt);
                // The reordered text replaces the whole box through addtxt on the UI thread.
                this.Invoke(AddUrl2, str);
            }
            // Reached only when no stop was requested, because a stop returns earlier.
            MessageBox.Show("裂变完成！");
        }
        /// <summary>
        /// 指定调用方式的线程
        /// </summary>
        /// <param name="goodsurl"></param>
        private void Do_DyTh(string goodsurl)
        {
            // Same counters and output path as Do_Th; only the way a title is chosen differs.
            int goodsNum = 0;
            int liebiannum = 0;
            string keyci = this.txt_keyCi.Text.Trim(' ');
            string Fkeyci = "";
            List<string> keycilist = new List<string>();
            //带后缀或前缀标题
            if (keyci.Contains("\r\n"))
            {
                List<string> Arrkeyci = Helper.splitSpecial(keyci, "\r\n", true).ToList();
                List<string> Arrgoodsurl = Helper.splitSpecial(goodsurl, "\r\n", true).ToList();
                for (var k = 0; k < Arrgoodsurl.Count; k++)
                {
                    int liebiancishu = Convert.ToInt32(txt_liebianCishu.Text.Trim(' '));
                    // The pool is rebuilt from the keyword text for each product, so the removals
                    // below only prevent repeats within a single product.
                    Arrkeyci = Helper.splitSpecial(keyci, "\r\n", true).ToList();
                    Random ran = new Random();
                    for (var j = 0; j < liebiancishu; j++)
                    {
                        Fkeyci = "";
                        if (XcState == "1") return;
                        //随机抽取一个关键词作为标题的基础
                        int index_ = ran.Next(0, Arrkeyci.Count);
                        // Unlike Do_Th, one drawn keyword is the whole base title, with no length
                        // target.
                        Fkeyci = Arrkeyci[index_];
                        //如果没有加标题文本框的话要把之前的关键词加到标题的前边或后边
                        if (rb_Qian.Checked && !string.IsNullOrEmpty(txt_KeyBt.Text))
                        {
                            Fkeyci = txt_KeyBt.Text.Trim(' ') + Fkeyci;
                            Fkeyci = Helper.Split_strByMaxXianZhi(Fkeyci, 1, 60, 0);
                            // Writing the modified title back into the pool lets the Remove below
                            // find it by value; otherwise the original keyword would stay and
                            // could be drawn again for the same product.
                            Arrkeyci[index_] = Fkeyci;
                        }
                        else if (rb_Hou.Checked && !string.IsNullOrEmpty(txt_KeyBt.Text))
                        {
                            Fkeyci = Fkeyci + txt_KeyBt.Text.Trim(' ');
                            Fkeyci = Helper.Split_strByMaxXianZhi(Fkeyci, 1, 60, 1);
                            Arrkeyci[index_] = Fkeyci;
                        }
                        keycilist = new List<string>();
                        keycilist.Add(Fkeyci);
                        AddUrl AddUrl = new AddUrl(addurlTotxt);//声明一个委托，不加这个容易出错
                        liebianjindu liebianjindu = new liebianjindu(genggaiLb);
                        if (keycilist.Count > 0)
                        {
                            string goodsurl_ = Arrgoodsurl[k];
                            goodsNum++;
                            foreach (var item in keycilist)
                            {
                                liebiannum++;
                                if (XcState == "1") return;
                                this.Invoke(AddUrl, goodsurl_, item);
                                this.Invoke(liebianjindu, goodsNum.ToString(), liebiannum.ToString());
                            }
                            //从关键词库中删除使用过的关键词(因为每个商品内的关键词必须唯一才行)
                            Arrkeyci.Remove(Fkeyci);
                        }
                    }
                }
            }
            //不带后缀或前缀
            else
            {
                // The pool keeps its single entry here, because this branch removes nothing,
                // unlike the multi-line branch.
                List<string> keyciku = new List<string>();
                keyciku.Add(keyci);
                List<string> Arrgoodsurl = Helper.splitSpecial(goodsurl, "\r\n", true).ToList();
                for (var k = 0; k < Arrgoodsurl.Count; k++)
                {
                    int liebiancishu = Convert.ToInt32(txt_liebianCishu.Text.Trim(' '));
                    Random ran = new Random();
                    // Every title of a goods comes from the single keyword text.
                    for (var j = 0; j < liebiancishu; j++)
                    {
                        Fkeyci = "";
                        if (XcState == "1") return;

                        // With one entry, Next(0, 1) returns 0 every time.
                        int index_ = ran.Next(0, keyciku.Count);
                        Fkeyci = keyciku[index_];
                        //如果没有加标题文本框的话要把之前的关键词加到标题的前边或后边
                        if (rb_Qian.Checked && !string.IsNullOrEmpty(txt_KeyBt.Text))
                        {
                            Fkeyci = txt_KeyBt.Text.Trim(' ') + Fkeyci;
                            Fkeyci = Helper.Split_strByMaxXianZhi(Fkeyci, 1, 60, 0);
                        }
                        else if (rb_Hou.Checked && !string.IsNullOrEmpty(txt_KeyBt.Text))
                        {
                            Fkeyci = Fkeyci + txt_KeyBt.Text.Trim(' ');
                            Fkeyci = Helper.Split_strByMaxXianZhi(Fkeyci, 1, 60, 1);
                        }
                        keycilist = new List<string>();
                        keycilist.Add(Fkeyci);
                        AddUrl AddUrl = new AddUrl(addurlTotxt);//声明一个委托，不加这个容易出错
                        liebianjindu liebianjindu = new liebianjindu(genggaiLb);
                        if (keycilist.Count > 0)
                        {
                            string goodsurl_ = Arrgoodsurl[k];
                            goodsNum++;
                            foreach (var item in keycilist)
                            {
                                liebiannum++;
                                if (XcState == "1") return;
                                this.Invoke(AddUrl, goodsurl_, item);
                                this.Invoke(liebianjindu, goodsNum.ToString(), liebiannum.ToString());
                            }
                        }
                    }
                }
            }
            //混合排序
            if (checkBox1.Checked)
            {
                List<string> Arrgoodsurl = Helper.splitSpecial(goodsurl, "\r\n", true).ToList();
                int liebiancishu = Convert.ToInt32(txt_liebianCishu.Text.Trim(' '));
                // Same regrouping step as in Do_Th, with the same reliance on each product having
                // exactly liebiancishu lines.
                string str = LiebianHou_paixu(this.txt_goodsUrl.Text, liebiancishu, Arrgoodsurl.Count);
                AddUrl2 AddUrl2 = new AddUrl2(addtxt);
                this.Invoke(AddUrl2, str);
            }
            // Reached only when no stop was requested.
            MessageBox.Show("裂变完成！");
        }
        /// <summary>
        /// 带参委托当中转用
        /// </summary>
        /// <param name="str"></param>
        private void addtxt(string str)
        {
            // Replaces the box rather than appending, and is used only for the regrouped text.
            txt_goodsUrl.Text = str;
        }
        /// <summary>
        /// 裂变后重新排序
        /// </summary>
        /// <param name="str_old">一行一个的字符串</param>
        /// <param name="liebiancishu">每个裂变次数</param>
        /// <param name="goodsNum">一共裂变几个商品</param>
        public static string LiebianHou_paixu(string str_old, int liebiancishu, int goodsNum)
        {
            // Returns "" for empty input, and also when the regrouped list stays empty, as with
            // liebiancishu or goodsNum of 0.
            string str = "";
            List<string> str_list = new List<string>();
            try
            {
                if (str_old != "")
                {
                    List<string> str_old_list = new List<string>();
                    if (str_old.Contains("\r\n"))
                    {
                        str_old_list = Helper.splitSpecial(str_old, "\r\n", true).ToList();
                    }
                    else
                    {
                        str_old_list.Add(str_old);
                    }
                    if (str_old_list != null && str_old_list.Count > 0)
                    {
                        // Input is product-major, so lines n*k to n*k+n-1 belong to product k for
                        // n = liebiancishu. The loops emit title index i of every product before
                        // index i+1. Example with n = 3 and two products: a1 a2 a3 b1 b2 b3
                        // becomes a1 b1 a2 b2 a3 b3, read at indices 0, 3, 1, 4, 2, 5.
                        for (var i = 0; i < liebiancishu; i++)
                        {
                            List<string> aa_ = new List<string>();
                            for (var k = 0; k < goodsNum; k++)
                            {
                                // Lines past n times goodsNum are never read, so they are dropped
                                // from the result.
                                aa_.Add(str_old_list[i + liebiancishu * k]);
                            }
                            str_list.AddRange(aa_);
                        }
                    }
                    if (str_list.Count > 0)
                    {
                        // The lines are joined without a trailing \r\n, unlike the lines written
                        // by addurlTotxt.
                        str = string.Join("\r\n", str_list.ToArray());
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as an index past the end when fewer than n times goodsNum
                // lines exist, returns the input unchanged.
                str = str_old;
            }
            return str;
        }
        /// <summary>
        /// 实时输出处理好的信息
        /// </summary>
        /// <param name="url"></param>
        /// <param name="biaoti"></param>
        private void addurlTotxt(string url, string biaoti)
        {
            // Each result line is the address, six equals signs, then the title; the trailing \r\n
            // keeps one result per line for the export and the regrouping, which both split on it.
            txt_goodsUrl.AppendText(url + "======" + biaoti + "\r\n");
        }
        /// <summary>
        /// 裂变进度修改
        /// </summary>
        /// <param name="goodsnum"></param>
        /// <param name="libiannum"></param>
        private void genggaiLb(string goodsnum, string libiannum)
        {
            // Formats the progress label, which the start button made visible, from the two
            // counters the workers pass as strings.
            this.lbl_jindu.Text = "第" + goodsnum + "个商品，已裂变" + libiannum + "次";
        }
        #endregion
        #region 查看教程升级按钮
        /// <summary>
        /// 查看使用教程-->按钮点击触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_chakanJc_Click(object sender, EventArgs e)
        {
            // Unlike the other buttons, an empty args list does nothing here, and the upgrade
            // message shows only when element 2 is not "0".
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[2] == "0")
                {
                    // Passes a fixed tutorial page address to Helper.Open_Moren_url.
                    Helper.Open_Moren_url("http://www.toolvendor.example/singlePage.html?positionkey=153");
                }
                else
                {
                    MessageBox.Show("此为至尊版用户专享功能，如需使用请升级为至尊版。");
                }
            }
        }
        private void btn_SjZhizun_Click(object sender, EventArgs e)
        {
            if (Program.args_list.Count > 0)
            {
                // Element 1 of the args list is appended to a fixed page address as its appid
                // query value; an empty list does nothing.
                Helper.Open_Moren_url("http://www.toolvendor.example/plugin.php?id=yingyong&action=appdetail&appid=" + Program.args_list[1]);
            }
        }
        #endregion
        /// <summary>
        /// Form关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Calls Helper.KillProcess with the name "JsLb" on close; a running worker is a
            // background thread, so it does not keep the process alive on its own.
            Helper.KillProcess("JsLb");
        }
        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer4_Tick(object sender, EventArgs e)
        {
            // Runs once per second from load, because the designer enables timer4 with a 1000 ms
            // interval. Example: a limit of 100 and a starting counter of 40 meet the condition
            // after 60 ticks.
            this.fuwuqi_time_ = this.fuwuqi_time_ + 1;
            // A limit at or below the counter, including both values being 0 after a failed load,
            // meets the condition on the first tick.
            if ((this.daoqi_time_ - this.fuwuqi_time_) <= 0)
            {
                Helper.KillProcess("JsLb");
                // Disabling and disposing the timer stops further ticks if the process is still
                // running after the KillProcess call.
                timer4.Enabled = false;
                timer4.Dispose();
            }
        }

        #region 销售联系方式
        /// <summary>
        /// 混合排序演示按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the mixed-ordering demo page through Helper.Open_Moren_url, without the args
            // check the other buttons use.
            Helper.Open_Moren_url("http://www.toolvendor.example/singlePage.html?positionkey=1153");
        }
        #endregion

    }
}
