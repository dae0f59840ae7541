/*
 * A sealed internal holder for the same application name value that FormSetting uses to build its
 * registry subkey.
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
using System.Web;


namespace Nekoscape
{
	/// <summary>
	/// NekoscapeCommon の概要の説明です。
	/// </summary>
	sealed internal class NekoscapeCommon
	{
		public string APL_NAME = "Nekoscape";

		public NekoscapeCommon()
		{

		}
	}
}
