/*
 * Edits two per-user settings, an image folder and a message-box flag, stored under HKCU\Software\
 * followed by APL_NAME. The constructor loads them into controls that InitializeComponent must
 * already have built. The folder button can replace the folder text through a dialog, and the OK
 * button writes both values back and disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace Nekoscape
{
	/// <summary>
	/// FormSetting の概要の説明です。
	/// </summary>
	public class FormSetting : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button_ok;
		public string APL_NAME = "Nekoscape";
		private System.Windows.Forms.TextBox textBox_img;
		private System.Windows.Forms.Button button_selectDir;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる;
		private System.Windows.Forms.CheckBox checkBox_suitoriMessage;

		public FormSetting()
		{
			InitializeComponent();
			// The key is opened read-only and the values are read as strings. Until the first save
			// the key is missing, and then every value counts as missing.
			RegistryKey lkey = Registry.CurrentUser.OpenSubKey
				(@"Software\" + APL_NAME, false);
			// When the key or the value is missing this yields "", which replaces the default
			// folder text that InitializeComponent put in the box.
			textBox_img.Text = (string)lkey?.GetValue("Setting_ImgDir", "") ?? "";
			// Only the exact, case-sensitive string "True" checks the box; "False", "true" or any
			// other stored text leaves it unchecked.
			if(((string)lkey?.GetValue("Setting_SuitoriMessage", "True") ?? "True").Equals("True"))
			{
				this.checkBox_suitoriMessage.Checked = true;
			}
			else
			{
				this.checkBox_suitoriMessage.Checked = false;
			}
			lkey?.Close();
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
			this.button_ok = new System.Windows.Forms.Button();
			this.textBox_img = new System.Windows.Forms.TextBox();
			this.button_selectDir = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる = new System.Windows.Forms.Label();
			this.checkBox_suitoriMessage = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// button_ok
			// 
			this.button_ok.Location = new System.Drawing.Point(384, 512);
			this.button_ok.Name = "button_ok";
			this.button_ok.TabIndex = 0;
			this.button_ok.Text = "決定";
			this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
			// 
			// textBox_img
			// 
			this.textBox_img.Location = new System.Drawing.Point(40, 112);
			this.textBox_img.Name = "textBox_img";
			this.textBox_img.Size = new System.Drawing.Size(352, 19);
			this.textBox_img.TabIndex = 1;
			this.textBox_img.Text = "c:\\";
			this.textBox_img.TextChanged += new System.EventHandler(this.textBox_img_TextChanged);
			// 
			// button_selectDir
			// 
			this.button_selectDir.Location = new System.Drawing.Point(400, 112);
			this.button_selectDir.Name = "button_selectDir";
			this.button_selectDir.Size = new System.Drawing.Size(48, 23);
			this.button_selectDir.TabIndex = 2;
			this.button_selectDir.Text = "参照";
			this.button_selectDir.Click += new System.EventHandler(this.button_selectDir_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(40, 80);
			this.label1.Name = "label1";
			this.label1.TabIndex = 3;
			this.label1.Text = "画像の保存場所";
			// 
			// ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる
			// 
			this.ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる.Location = new System.Drawing.Point(56, 296);
			this.ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる.Name = "ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる";
			this.ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる.Size = new System.Drawing.Size(320, 23);
			this.ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる.TabIndex = 4;
			// 
			// checkBox_suitoriMessage
			// 
			this.checkBox_suitoriMessage.Location = new System.Drawing.Point(56, 184);
			this.checkBox_suitoriMessage.Name = "checkBox_suitoriMessage";
			this.checkBox_suitoriMessage.Size = new System.Drawing.Size(408, 24);
			this.checkBox_suitoriMessage.TabIndex = 5;
			this.checkBox_suitoriMessage.Text = "ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる";
			// 
			// FormSetting
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(480, 557);
			this.Controls.Add(this.checkBox_suitoriMessage);
			this.Controls.Add(this.ｸﾘｯﾌﾟﾎﾞｰﾄﾞに吸い取ったときのメッセージボックス表示をやめる);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_selectDir);
			this.Controls.Add(this.textBox_img);
			this.Controls.Add(this.button_ok);
			this.Name = "FormSetting";
			this.Text = "いろいろ設定";
			this.Load += new System.EventHandler(this.FormSetting_Load);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// 設定画面を閉じる。
		/// </summary>
		private void button_ok_Click(object sender, System.EventArgs e)
		{
			// CreateSubKey opens the key for writing and creates it on the first save, so the
			// constructor finds it on later openings.
			RegistryKey lkey = Registry.CurrentUser.CreateSubKey
				(@"Software\" + APL_NAME);
			lkey.SetValue("Setting_ImgDir",this.textBox_img.Text);
			// Checked is a bool, which SetValue stores as the string "True" or "False"; that is
			// the text the constructor compares against.
			lkey.SetValue("Setting_SuitoriMessage",this.checkBox_suitoriMessage.Checked);
			lkey.Close();
			// Disposing closes the form; no DialogResult is set.
			this.Dispose();
		}
		

		/// <summary>
		/// フォルダ参照ボタンを押したとき。
		/// </summary>
		private void button_selectDir_Click(object sender, System.EventArgs e)
		{
			/* フォルダを選択するダイアログのインスタンスを生成
           （デスクトップを初期ディレクトリとする） */
			FolderBrowserDialog fbd = new FolderBrowserDialog();

			/* ダイアログに表示されるテキストを指定 */
			fbd.Description = "フォルダを指定してください。";

			/* ルートフォルダを指定する */
			fbd.RootFolder = Environment.SpecialFolder.Desktop;

			/* デフォルトで選択されているフォルダを指定する */
			fbd.SelectedPath = @"C:\Windows";

			/* 「新しいフォルダを作成する」ボタンを表示する */
			fbd.ShowNewFolderButton = true;

			/* ダイアログを表示する */
			if (fbd.ShowDialog(this) == DialogResult.OK)
			{
				// Cancelling the dialog leaves the text box unchanged.
				this.textBox_img.Text = fbd.SelectedPath;
			}

		}



		/// <summary>
		/// Returns "" when the key is missing, the stored value when it exists, and null when the
		/// key exists but the named value does not.
		/// </summary>
		private object getRegistry(string key)
		{
			RegistryKey lkey = Registry.CurrentUser.OpenSubKey
				(@"Software\" + APL_NAME, false);
			if(lkey == null)
			{
				return "";
			}
			object returnObj = lkey.GetValue(key);
			lkey.Close();
			return returnObj;
		}

		private void FormSetting_Load(object sender, System.EventArgs e)
		{
		
		}

		private void textBox_img_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
