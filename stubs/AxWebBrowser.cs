// スタブ: Internet Explorer のブラウザ コントロール (AxSHDocVw.AxWebBrowser) の代わり。
// この機械には COM も Internet Explorer もなく、mono の AxHost はウィンドウを作るときに
// NotSupportedException を投げるので、Control から派生する。何も取りに行かず、
// Navigate で送られたアドレスを覚えてコントロールの Text として表示するだけ。
using System.ComponentModel;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class AxWebBrowser : Control, ISupportInitialize
	{
		/// <summary>
		/// COM コントロールの保存状態。ここでは使わないので null でよい。
		/// </summary>
		public AxHost.State OcxState { get; set; }

		public void BeginInit() { }
		public void EndInit() { }

		public void Navigate(string url, ref object flags, ref object target, ref object postData, ref object headers)
		{
			this.Text = url;
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor);
		}
	}
}
