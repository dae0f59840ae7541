/*
 * Holds an item's equip slot, power and special effects in private fields left at 0 or null; the
 * constructor sets nothing and no member exposes them.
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



namespace Nekoscape
{
	/// <summary>
	/// GameItem の概要の説明です
	/// </summary>
	public class GameItem
	{
		public GameItem()
		{
		}

		//装備可能性
		private int m_soubiKasho = 0;
		//パワー
		private int m_power = 0;
		//特殊効果
		private string[] m_tokushuKouka = null;


	}
}
