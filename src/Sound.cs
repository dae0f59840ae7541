/*
 * Controls one media file through winmm MCI command strings. sound_open registers the file under
 * the fixed alias my_sound, and every other method addresses that alias, so open must come before
 * play, stop or status and close releases the alias. The status methods share one 32-character
 * reply buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
namespace Nekoscape
{
	public class Sound
	{
		private string m_fileName;

		public Sound()
		{
		}

		public Sound(string fileName)
		{
			this.m_fileName = fileName;
		}

		[DllImport("winmm.dll")]
		static extern int mciSendString(
			string command,StringBuilder returnString, int returnLength, int hwndCallback);

		StringBuilder sb = new StringBuilder(32);

		public int sound_open(string file_name){
			// Quotes keep a path with spaces as one MCI token. The return value is the MCI error
			// code, 0 on success.
			return mciSendString(
				"open \"" + file_name + "\" alias my_sound",null,0,0);}
		public void sound_close(){ /* 閉じる */
			mciSendString("close  my_sound",null,0,0);}
		public void sound_play(){ /* 再生 */
			mciSendString("play   my_sound",null,0,0);}
		public void sound_stop(){ /* 停止 */
			mciSendString("stop   my_sound",null,0,0);}
		public void sound_pause(){ /* 一時停止 */
			mciSendString("pause  my_sound",null,0,0);}
		public void sound_resume(){ /* 再開 */
			mciSendString("resume my_sound",null,0,0);}

		public string sound_get_mode()
		{ /* 状態取得 */
			// MCI writes its reply into sb, up to its capacity, and that text is returned as is.
			mciSendString("status my_sound mode",sb,sb.Capacity,0);
			return sb.ToString();
		}
		public int sound_get_position()
		{ /* 現在位置取得 */
			mciSendString("status my_sound position",sb,sb.Capacity,0);
			// int.Parse throws if the reply is not a plain integer.
			return int.Parse(sb.ToString());
		}
		public int sound_get_length()
		{ /* 長さ取得 */
			mciSendString("status my_sound length",sb,sb.Capacity,0);
			return int.Parse(sb.ToString());
		}

		/// <summary>
		/// Opens and plays in one step; button2_Click stops, then closes, so a later open can reuse
		/// the alias.
		/// </summary>
		public void button1_Click(object sender, System.EventArgs e){
		    sound_open(@"C:\test\サンプル.mp3");
		    sound_play();
		}
		public void button2_Click(object sender, System.EventArgs e){
		    sound_stop();
		    sound_close();
		}
	}
}
