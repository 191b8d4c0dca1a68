/*
 * Downloads an update archive from Url to SavePath\FileName with WebClient when the form loads,
 * showing byte progress in the bar and a percentage label. Completion only sets a flag. A
 * one-second timer polls that flag, unpacks the archive into SavePath, deletes it, starts
 * m_update<Rj_id>.exe with the three GlobalParams.Gengxin values and ends the process. Url,
 * SavePath, FileName and Rj_id must be set before the form is shown, because Load reads them.
 */
using MoGuJie.common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TianMaoTaoBao_WholePage.common;

namespace MoGuJie
{
	public class Down_Fm : Form
	{
		private ProgressBar pb_Jindu;
		private Label lbl_YongShi;
		private Label lbl_jindu;
		private System.Windows.Forms.Timer timer1;

		public string SavePath = "";
		public string FileName = "";
		public string Url = "";
		public string Rj_id = "";

		/// <summary>
		/// 下载完成并且文件已关闭
		/// </summary>
		private bool xiazaiWancheng = false;

		private IContainer components = null;

		public Down_Fm()
		{
			this.InitializeComponent();
		}

		private void Down_Fm_Load(object sender, EventArgs e)
		{
			try
			{
				WebClient webClient = new WebClient();
				webClient.DownloadProgressChanged += this.client_DownloadProgressChanged;
				webClient.DownloadFileCompleted += this.client_DownloadFileCompleted;
				// The target is SavePath and FileName joined by a backslash. The timer rebuilds
				// the same string to find the archive, so neither field may change while the
				// download runs.
				webClient.DownloadFileAsync(new Uri(this.Url), this.SavePath + "\\" + this.FileName);
			}
			catch (Exception)
			{
			}
		}

		private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			this.pb_Jindu.Minimum = 0;
			//服务器没有给出文件大小时 TotalBytesToReceive 为 -1
			this.pb_Jindu.Maximum = (int)Math.Max(e.TotalBytesToReceive, e.BytesReceived);
			this.pb_Jindu.Value = (int)e.BytesReceived;
			this.lbl_jindu.Visible = true;
			this.lbl_jindu.Text = e.ProgressPercentage.ToString() + "%";
		}

		private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				//下载失败时关闭升级窗口，程序照常打开
				MessageBox.Show("升级失败：" + e.Error.Message);
				this.Close();
				return;
			}
			// Only a successful completion sets this flag. The unpacking happens later, on the
			// timer's next tick.
			this.xiazaiWancheng = true;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (this.xiazaiWancheng)
			{
				try
				{
					// Stopping and disposing the timer first means no later tick can start a
					// second unpack while this one runs or after it fails.
					this.timer1.Enabled = false;
					this.timer1.Dispose();
					MoGuJie.common.zipHelper.Decompression(this.SavePath + "\\" + this.FileName, this.SavePath, true);
					if (File.Exists(this.SavePath + "\\" + this.FileName))
					{
						File.Delete(this.SavePath + "\\" + this.FileName);
					}
					string updaterPath = this.SavePath + "\\m_update" + this.Rj_id + ".exe";
					string arguments = GlobalParams.Gengxin_1 + " " + GlobalParams.Gengxin_2 + " " + GlobalParams.Gengxin_3;
					Helper.StartProc(updaterPath, arguments);
					// This ends the whole process, not just the form. On failure, the catch below
					// closes only this window.
					Environment.Exit(0);
				}
				catch (Exception ex)
				{
					MessageBox.Show("升级失败：" + ex.Message);
					this.Close();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Down_Fm));
			this.pb_Jindu = new ProgressBar();
			this.lbl_YongShi = new Label();
			this.lbl_jindu = new Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// pb_Jindu
			// 
			this.pb_Jindu.ForeColor = Color.Blue;
			this.pb_Jindu.Location = new Point(41, 67);
			this.pb_Jindu.Name = "pb_Jindu";
			this.pb_Jindu.Size = new Size(382, 23);
			this.pb_Jindu.TabIndex = 0;
			// 
			// lbl_YongShi
			// 
			this.lbl_YongShi.AutoSize = true;
			this.lbl_YongShi.ForeColor = Color.Blue;
			this.lbl_YongShi.Location = new Point(41, 34);
			this.lbl_YongShi.Name = "lbl_YongShi";
			this.lbl_YongShi.Size = new Size(65, 12);
			this.lbl_YongShi.TabIndex = 1;
			this.lbl_YongShi.Text = "下载进度：";
			// 
			// lbl_jindu
			// 
			this.lbl_jindu.AutoSize = true;
			this.lbl_jindu.ForeColor = Color.Blue;
			this.lbl_jindu.Location = new Point(113, 34);
			this.lbl_jindu.Name = "lbl_jindu";
			this.lbl_jindu.Size = new Size(41, 12);
			this.lbl_jindu.TabIndex = 2;
			this.lbl_jindu.Text = "label1";
			this.lbl_jindu.Visible = false;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += this.timer1_Tick;
			// 
			// Down_Fm
			// 
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(467, 125);
			this.Controls.Add(this.lbl_jindu);
			this.Controls.Add(this.lbl_YongShi);
			this.Controls.Add(this.pb_Jindu);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "Down_Fm";
			this.Text = "软件正在升级，请稍等...";
			this.Load += this.Down_Fm_Load;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
