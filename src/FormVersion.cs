/*
 * Shows a version dialog. The constructor points an embedded browser control at a fixed remote
 * page, the Load handler reshapes the window into a twelve-point polygon, the close button
 * disposes the form, and the post button shows the assembly's simple name. Navigate runs after
 * InitializeComponent because the browser control is only created there.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using AquesTalk10.AquesTalk;
using mshtml;
using SHDocVw;
using System.Net.Sockets;


namespace Nekoscape
{
	/// <summary>
	/// FormVersion の概要の説明です。
	/// </summary>
	public class FormVersion : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_close;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private AxSHDocVw.AxWebBrowser axWebBrowser_ver;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;

		private System.ComponentModel.Container components = null;

		public FormVersion()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			string url = "http://versions.example/ver/";
			object dummy = null;
			// Navigate takes its optional flags, target frame, post data and headers by ref, so
			// one null variable is passed for all four.
			axWebBrowser_ver.Navigate(url, ref dummy , ref dummy , ref dummy , ref dummy );
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormVersion));
			this.label1 = new System.Windows.Forms.Label();
			this.button_close = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.axWebBrowser_ver = new AxSHDocVw.AxWebBrowser();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser_ver)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(128, 416);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "このNekoscapeのVersion 0.10";
			// 
			// button_close
			// 
			this.button_close.Location = new System.Drawing.Point(456, 120);
			this.button_close.Name = "button_close";
			this.button_close.Size = new System.Drawing.Size(56, 32);
			this.button_close.TabIndex = 7;
			this.button_close.Text = "閉じる";
			this.button_close.Click += new System.EventHandler(this.button_close_Click);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.Tomato;
			this.textBox1.Location = new System.Drawing.Point(120, 312);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(392, 88);
			this.textBox1.TabIndex = 8;
			this.textBox1.Text = "";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(456, 408);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(56, 32);
			this.button1.TabIndex = 9;
			this.button1.Text = "投稿";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// axWebBrowser_ver
			// 
			this.axWebBrowser_ver.Enabled = true;
			this.axWebBrowser_ver.Location = new System.Drawing.Point(120, 160);
			this.axWebBrowser_ver.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser_ver.OcxState")));
			this.axWebBrowser_ver.Size = new System.Drawing.Size(392, 88);
			this.axWebBrowser_ver.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(128, 280);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(312, 23);
			this.label2.TabIndex = 11;
			this.label2.Text = "感想とかバグ報告とか作者に伝えたいことを書くところ";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(160, 496);
			this.label3.Name = "label3";
			this.label3.TabIndex = 12;
			this.label3.Text = "掲示板要約";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(152, 528);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(208, 16);
			this.label4.TabIndex = 13;
			this.label4.Text = "巡回機能で、mailtoは除外する";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(208, 448);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(232, 23);
			this.label5.TabIndex = 14;
			this.label5.Text = "音声は 「AquesTalk」による合成音声です。";
			// 
			// FormVersion
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(640, 565);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.axWebBrowser_ver);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button_close);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormVersion";
			this.Text = "Nekoscape バージョン情報";
			this.Load += new System.EventHandler(this.FormVersion_Load);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser_ver)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void button_close_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}

		private void FormVersion_Load(object sender, System.EventArgs e)
		{
			System.Drawing.Drawing2D.GraphicsPath       path = new System.Drawing.Drawing2D.GraphicsPath()     ;
			// Size is the outer window size, including border and title bar, not ClientSize.
			int w = this.Size.Width;
			int h = this.Size.Height;
			Point p1, p2 ,p3 ,p4  ,p5 ,p6 ,p7 ,p8 ,p9 ,p10  ,p11  ,p12;
			// Each point sits on a 300 by 300 grid scaled to the window, and multiplying before
			// dividing keeps integer math from truncating the fraction to 0. With w = 600, p1.x =
			// 50 * 600 / 300 = 100.
			p1 = new Point(  50 * w / 300 ,    300 * h / 300 );
			p2 = new Point(  0            ,    225 * h / 300 );
			p3 = new Point(  0            ,    150 * h / 300 );
			p4 = new Point(  50 * w / 300 ,     90 * h / 300 );
			// p5 and p8 reach y = 0, giving two peaks along the top edge, while p1 and p12 lie on
			// the bottom edge at y = h.
			p5 = new Point( 100 * w / 300 ,    0             );
			p6 = new Point( 130 * w / 300 ,     90 * h / 300 );
			p7 = new Point( 170 * w / 300 ,     90 * h / 300 );
			p8 = new Point( 200 * w / 300 ,    0             );
			p9 = new Point( 250 * w / 300 ,     90 * h / 300 );
			p10 = new Point( 300 * w / 300 ,   150 * h / 300 );
			p11 = new Point( 300 * w / 300 ,   225 * h / 300 );
			p12 = new Point( 250 * w / 300 ,   300 * h / 300 );

			Point[]               points = { p1, p2, p3, p4 ,p5 ,p6 ,p7 ,p8 ,p9 ,p10 ,p11 ,p12};

			path.AddPolygon( points );
			// Outside the polygon the window is neither drawn nor gets mouse input; the region is
			// set once at load and does not follow later resizing.
			this.Region = new Region( path );
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Assembly myAssembly = Assembly.GetExecutingAssembly();

			// GetName().Name is the simple assembly name, without version or culture.
			MessageBox.Show( myAssembly.GetName().Name );
		}






	}
}
