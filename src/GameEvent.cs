/*
 * Holds an event's type code and an item. The constructor sets the type to 1 and creates a new
 * empty GameItem; neither field is exposed by any member.
 */
using System.Windows.Forms;
using AquesTalk10.AquesTalk;
using WMPLib;
using Nekoscape;
using SHDocVw;
using mshtml;


using Microsoft.Win32;
using System.Security.Cryptography;

using System.Net.NetworkInformation;
using System.Web;    // System.Web.Dll の参照設定が必要





/**
 * ゲーム世界のイベント
 */
namespace Nekoscape
{
	public class GameEvent
	{

		int m_type = 0;
		/// <summary>
		/// GameEventクラスのコンストラクタ
		/// </summary>
		public GameEvent()
		{
			this.m_type = 1;
			this.m_item = new GameItem();
		}

		
		private GameItem m_item = null;
	}
}
