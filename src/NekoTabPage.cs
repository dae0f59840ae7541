/*
 * A TabPage subclass that declares fields for a context menu, a browser control, a status bar and
 * a progress bar; the constructor creates none of them, so they stay null.
 */
using System.Windows.Forms;
using System.Resources;
using AquesTalk10.AquesTalk;
using mshtml;
using SHDocVw;
using System.Net.Sockets;

namespace Nekoscape
{
	/// <summary>
	/// NekoTabPage の概要の説明です。
	/// </summary>
	public class NekoTabPage : TabPage
	{
		private System.Windows.Forms.ContextMenu popUpMenu;
		private AxSHDocVw.AxWebBrowser axWebBrowser;
		private System.Windows.Forms.StatusBar statusBar_bottom;
		private ProgressBar progressBar_bottom;
		public NekoTabPage()
		{
		}
	}
}
