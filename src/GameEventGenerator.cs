/*
 * Produces game events: each call to getEvent builds and returns a fresh GameEvent, and the
 * generator itself keeps no state between calls.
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
	/// GameEventGenerator の概要の説明です
	/// </summary>
	public class GameEventGenerator
	{
		public GameEventGenerator()
		{
		}


		public GameEvent getEvent()
		{
			GameEvent gameEvent = new GameEvent();

			
			return gameEvent;
		}

	}
}
