namespace JsLb
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btn_chakanJc = new System.Windows.Forms.Button();
            this.btn_SjZhizun = new System.Windows.Forms.Button();
            this.txt_keyCi = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_goodsUrl = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_zhantie = new System.Windows.Forms.Button();
            this.btn_daoru = new System.Windows.Forms.Button();
            this.btn_zhantieWz = new System.Windows.Forms.Button();
            this.btn_DrSpWz = new System.Windows.Forms.Button();
            this.btn_fuzhi = new System.Windows.Forms.Button();
            this.btn_DcLiebian = new System.Windows.Forms.Button();
            this.btn_startliebian = new System.Windows.Forms.Button();
            this.btn_StopLiebian = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_liebianCishu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_jindu = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rb_suijiDy = new System.Windows.Forms.RadioButton();
            this.rb_suijiZh = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_KeyBt = new System.Windows.Forms.TextBox();
            this.rb_Qian = new System.Windows.Forms.RadioButton();
            this.rb_Hou = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_chakanJc
            // 
            this.btn_chakanJc.Location = new System.Drawing.Point(10, 15);
            this.btn_chakanJc.Name = "btn_chakanJc";
            this.btn_chakanJc.Size = new System.Drawing.Size(125, 33);
            this.btn_chakanJc.TabIndex = 0;
            this.btn_chakanJc.Text = "查看使用教程";
            this.btn_chakanJc.UseVisualStyleBackColor = true;
            this.btn_chakanJc.Click += new System.EventHandler(this.btn_chakanJc_Click);
            // 
            // btn_SjZhizun
            // 
            this.btn_SjZhizun.Location = new System.Drawing.Point(151, 15);
            this.btn_SjZhizun.Name = "btn_SjZhizun";
            this.btn_SjZhizun.Size = new System.Drawing.Size(125, 33);
            this.btn_SjZhizun.TabIndex = 1;
            this.btn_SjZhizun.Text = "升级为钻石版";
            this.btn_SjZhizun.UseVisualStyleBackColor = true;
            this.btn_SjZhizun.Click += new System.EventHandler(this.btn_SjZhizun_Click);
            // 
            // txt_keyCi
            // 
            this.txt_keyCi.Location = new System.Drawing.Point(14, 105);
            this.txt_keyCi.Multiline = true;
            this.txt_keyCi.Name = "txt_keyCi";
            this.txt_keyCi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_keyCi.Size = new System.Drawing.Size(411, 412);
            this.txt_keyCi.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "关键词：（一行一个）";
            // 
            // txt_goodsUrl
            // 
            this.txt_goodsUrl.Location = new System.Drawing.Point(431, 105);
            this.txt_goodsUrl.Multiline = true;
            this.txt_goodsUrl.Name = "txt_goodsUrl";
            this.txt_goodsUrl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_goodsUrl.Size = new System.Drawing.Size(511, 412);
            this.txt_goodsUrl.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(429, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "商品网址：（一行一个）";
            // 
            // btn_zhantie
            // 
            this.btn_zhantie.Location = new System.Drawing.Point(115, 532);
            this.btn_zhantie.Name = "btn_zhantie";
            this.btn_zhantie.Size = new System.Drawing.Size(89, 33);
            this.btn_zhantie.TabIndex = 6;
            this.btn_zhantie.Text = "粘贴关键词";
            this.btn_zhantie.UseVisualStyleBackColor = true;
            this.btn_zhantie.Click += new System.EventHandler(this.btn_zhantie_Click);
            // 
            // btn_daoru
            // 
            this.btn_daoru.Location = new System.Drawing.Point(238, 532);
            this.btn_daoru.Name = "btn_daoru";
            this.btn_daoru.Size = new System.Drawing.Size(89, 33);
            this.btn_daoru.TabIndex = 7;
            this.btn_daoru.Text = "导入关键词";
            this.btn_daoru.UseVisualStyleBackColor = true;
            this.btn_daoru.Click += new System.EventHandler(this.btn_daoru_Click);
            // 
            // btn_zhantieWz
            // 
            this.btn_zhantieWz.Location = new System.Drawing.Point(362, 532);
            this.btn_zhantieWz.Name = "btn_zhantieWz";
            this.btn_zhantieWz.Size = new System.Drawing.Size(89, 33);
            this.btn_zhantieWz.TabIndex = 8;
            this.btn_zhantieWz.Text = "粘贴商品网址";
            this.btn_zhantieWz.UseVisualStyleBackColor = true;
            this.btn_zhantieWz.Click += new System.EventHandler(this.btn_zhantieWz_Click);
            // 
            // btn_DrSpWz
            // 
            this.btn_DrSpWz.Location = new System.Drawing.Point(491, 532);
            this.btn_DrSpWz.Name = "btn_DrSpWz";
            this.btn_DrSpWz.Size = new System.Drawing.Size(89, 33);
            this.btn_DrSpWz.TabIndex = 9;
            this.btn_DrSpWz.Text = "导入商品网址";
            this.btn_DrSpWz.UseVisualStyleBackColor = true;
            this.btn_DrSpWz.Click += new System.EventHandler(this.btn_DrSpWz_Click);
            // 
            // btn_fuzhi
            // 
            this.btn_fuzhi.Location = new System.Drawing.Point(621, 532);
            this.btn_fuzhi.Name = "btn_fuzhi";
            this.btn_fuzhi.Size = new System.Drawing.Size(89, 33);
            this.btn_fuzhi.TabIndex = 10;
            this.btn_fuzhi.Text = "复制裂变数据";
            this.btn_fuzhi.UseVisualStyleBackColor = true;
            this.btn_fuzhi.Click += new System.EventHandler(this.btn_fuzhi_Click);
            // 
            // btn_DcLiebian
            // 
            this.btn_DcLiebian.Location = new System.Drawing.Point(748, 532);
            this.btn_DcLiebian.Name = "btn_DcLiebian";
            this.btn_DcLiebian.Size = new System.Drawing.Size(89, 33);
            this.btn_DcLiebian.TabIndex = 11;
            this.btn_DcLiebian.Text = "导出裂变数据";
            this.btn_DcLiebian.UseVisualStyleBackColor = true;
            this.btn_DcLiebian.Click += new System.EventHandler(this.btn_DcLiebian_Click);
            // 
            // btn_startliebian
            // 
            this.btn_startliebian.Location = new System.Drawing.Point(563, 576);
            this.btn_startliebian.Name = "btn_startliebian";
            this.btn_startliebian.Size = new System.Drawing.Size(72, 33);
            this.btn_startliebian.TabIndex = 12;
            this.btn_startliebian.Text = "开始裂变";
            this.btn_startliebian.UseVisualStyleBackColor = true;
            this.btn_startliebian.Click += new System.EventHandler(this.btn_startliebian_Click);
            // 
            // btn_StopLiebian
            // 
            this.btn_StopLiebian.Location = new System.Drawing.Point(653, 576);
            this.btn_StopLiebian.Name = "btn_StopLiebian";
            this.btn_StopLiebian.Size = new System.Drawing.Size(72, 33);
            this.btn_StopLiebian.TabIndex = 13;
            this.btn_StopLiebian.Text = "停止裂变";
            this.btn_StopLiebian.UseVisualStyleBackColor = true;
            this.btn_StopLiebian.Click += new System.EventHandler(this.btn_StopLiebian_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 585);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "每个商品裂变";
            // 
            // txt_liebianCishu
            // 
            this.txt_liebianCishu.Location = new System.Drawing.Point(92, 580);
            this.txt_liebianCishu.Name = "txt_liebianCishu";
            this.txt_liebianCishu.Size = new System.Drawing.Size(31, 21);
            this.txt_liebianCishu.TabIndex = 15;
            this.txt_liebianCishu.TextChanged += new System.EventHandler(this.txt_liebianCishu_TextChanged);
            this.txt_liebianCishu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_liebianCishu_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(128, 586);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "次";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(735, 587);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "裂变进度：";
            // 
            // lbl_jindu
            // 
            this.lbl_jindu.AutoSize = true;
            this.lbl_jindu.Location = new System.Drawing.Point(794, 587);
            this.lbl_jindu.Name = "lbl_jindu";
            this.lbl_jindu.Size = new System.Drawing.Size(0, 12);
            this.lbl_jindu.TabIndex = 18;
            this.lbl_jindu.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(14, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 19;
            this.label6.Text = "裂变模式：";
            // 
            // rb_suijiDy
            // 
            this.rb_suijiDy.AutoSize = true;
            this.rb_suijiDy.Checked = true;
            this.rb_suijiDy.Location = new System.Drawing.Point(80, 58);
            this.rb_suijiDy.Name = "rb_suijiDy";
            this.rb_suijiDy.Size = new System.Drawing.Size(71, 16);
            this.rb_suijiDy.TabIndex = 20;
            this.rb_suijiDy.TabStop = true;
            this.rb_suijiDy.Text = "随机调用";
            this.rb_suijiDy.UseVisualStyleBackColor = true;
            // 
            // rb_suijiZh
            // 
            this.rb_suijiZh.AutoSize = true;
            this.rb_suijiZh.Location = new System.Drawing.Point(158, 58);
            this.rb_suijiZh.Name = "rb_suijiZh";
            this.rb_suijiZh.Size = new System.Drawing.Size(71, 16);
            this.rb_suijiZh.TabIndex = 21;
            this.rb_suijiZh.Text = "随机组合";
            this.rb_suijiZh.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(150, 586);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 12);
            this.label7.TabIndex = 22;
            this.label7.Text = "每个标题必加关键词：";
            // 
            // txt_KeyBt
            // 
            this.txt_KeyBt.Location = new System.Drawing.Point(272, 581);
            this.txt_KeyBt.Name = "txt_KeyBt";
            this.txt_KeyBt.Size = new System.Drawing.Size(97, 21);
            this.txt_KeyBt.TabIndex = 23;
            // 
            // rb_Qian
            // 
            this.rb_Qian.AutoSize = true;
            this.rb_Qian.Checked = true;
            this.rb_Qian.Location = new System.Drawing.Point(3, 4);
            this.rb_Qian.Name = "rb_Qian";
            this.rb_Qian.Size = new System.Drawing.Size(83, 16);
            this.rb_Qian.TabIndex = 24;
            this.rb_Qian.TabStop = true;
            this.rb_Qian.Text = "放在最前面";
            this.rb_Qian.UseVisualStyleBackColor = true;
            // 
            // rb_Hou
            // 
            this.rb_Hou.AutoSize = true;
            this.rb_Hou.Location = new System.Drawing.Point(88, 4);
            this.rb_Hou.Name = "rb_Hou";
            this.rb_Hou.Size = new System.Drawing.Size(83, 16);
            this.rb_Hou.TabIndex = 25;
            this.rb_Hou.Text = "放在最后面";
            this.rb_Hou.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rb_Qian);
            this.panel1.Controls.Add(this.rb_Hou);
            this.panel1.Location = new System.Drawing.Point(372, 579);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(174, 26);
            this.panel1.TabIndex = 26;
            // 
            // timer4
            // 
            this.timer4.Enabled = true;
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(249, 59);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(96, 16);
            this.checkBox1.TabIndex = 27;
            this.checkBox1.Text = "混合排序模式";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(372, 59);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(119, 12);
            this.linkLabel1.TabIndex = 28;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "—>混合排序使用演示";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 613);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txt_KeyBt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.rb_suijiZh);
            this.Controls.Add(this.rb_suijiDy);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbl_jindu);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_liebianCishu);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_StopLiebian);
            this.Controls.Add(this.btn_startliebian);
            this.Controls.Add(this.btn_DcLiebian);
            this.Controls.Add(this.btn_fuzhi);
            this.Controls.Add(this.btn_DrSpWz);
            this.Controls.Add(this.btn_zhantieWz);
            this.Controls.Add(this.btn_daoru);
            this.Controls.Add(this.btn_zhantie);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_goodsUrl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_keyCi);
            this.Controls.Add(this.btn_SjZhizun);
            this.Controls.Add(this.btn_chakanJc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "极速裂变 V1.0.4";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btn_chakanJc;
        private System.Windows.Forms.Button btn_SjZhizun;
        private System.Windows.Forms.TextBox txt_keyCi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_goodsUrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_zhantie;
        private System.Windows.Forms.Button btn_daoru;
        private System.Windows.Forms.Button btn_zhantieWz;
        private System.Windows.Forms.Button btn_DrSpWz;
        private System.Windows.Forms.Button btn_fuzhi;
        private System.Windows.Forms.Button btn_DcLiebian;
        private System.Windows.Forms.Button btn_startliebian;
        private System.Windows.Forms.Button btn_StopLiebian;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_liebianCishu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_jindu;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rb_suijiDy;
        private System.Windows.Forms.RadioButton rb_suijiZh;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_KeyBt;
        private System.Windows.Forms.RadioButton rb_Qian;
        private System.Windows.Forms.RadioButton rb_Hou;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;

    }
}
