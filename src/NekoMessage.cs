using System;
using System.Windows.Forms;
using AquesTalk10.AquesTalk;
using WMPLib;
using Nekoscape;
using SHDocVw;
using mshtml;



using Microsoft.Win32;
using System.Security.Cryptography;

using System.Net.NetworkInformation;
using System.Web;



namespace Nekoscape
{
	/// <summary>
	/// NekoMessage の概要の説明です。
	/// </summary>
	public class NekoMessage
	{

		 /// <summary>
		 /// These static messages are shared by all callers.
		 /// </summary>
		 private static  string  NEKO_MESSAGE_10001 = "原因不明のエラーが発生しました。落ち着いてください。";
		 private static  string  NEKO_MESSAGE_10002 = "ぬるぽいんたーえくせぷしょん！";

		/// <summary>
		/// NekoMessageクラスのコンストラクタ
		/// </summary>
		public NekoMessage()
		{

		}


		/// <summary>
		/// エラーコードから対応するメッセージを返す
		/// </summary>
		public static string getMessage (Exception e) 
		{
			// e must not be null, since its type is read.
			string errorMessage = NekoMessage.NEKO_MESSAGE_10001;
			if(e.GetType().Name.Equals("NullReferenceException"))
			{
				errorMessage = NekoMessage.NEKO_MESSAGE_10002;
			}
			else
			{
				errorMessage = NekoMessage.NEKO_MESSAGE_10001;
			}

			return errorMessage;
		}
	}
}
