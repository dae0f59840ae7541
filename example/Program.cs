// 例: Nekoscape の部品をブラウザのように使う小さなプログラム。最初の引数で部品を選ぶ。
//   setting            設定画面 (FormSetting)
//   version            バージョン画面 (FormVersion)
//   summary URL FILE   FILE の文章をページの本文として HtmlSummary で要約して表示する
//   sound [FILE]       FILE を Sound で再生する。FILE がなければ Sound の button1_Click / button2_Click を使う
using System;
using System.IO;
using System.Windows.Forms;
using mshtml;
using Nekoscape;

class Program
{
	/// <summary>
	/// Windows Forms and COM-style controls expect a single-threaded apartment, so Main is marked
	/// STA before any form is created.
	/// </summary>
	[STAThread]
	static void Main(string[] args)
	{
		try
		{
			// With no arguments the empty string matches no case, so the usage line is printed.
			switch (args.Length > 0 ? args[0] : "")
			{
				case "setting":
					Application.Run(new FormSetting());
					break;
				case "version":
					Application.Run(new FormVersion());
					break;
				case "summary":
					HTMLDocument document = new HTMLDocument();
					// If FILE or URL is missing, args[2] or args[1] throws
					// IndexOutOfRangeException, which the catch below turns into a message.
					document.body.innerText = File.ReadAllText(args[2]);
					Console.Write(new HtmlSummary(args[1], document).getSummaryText());
					break;
				case "sound":
					Play(args.Length > 1 ? args[1] : null);
					break;
				default:
					Console.WriteLine("使い方: Example.exe setting | version | summary URL FILE | sound [FILE]");
					break;
			}
		}
		catch (Exception e)
		{
			// Every exception from any branch ends here and is printed through NekoMessage instead
			// of ending the program with a stack trace.
			Console.WriteLine(NekoMessage.getMessage(e));
		}
	}

	static void Play(string file)
	{
		Sound sound = new Sound();
		if (file == null)
		{
			// Without a file, Sound's own button handlers are called directly with a null sender
			// and empty event arguments.
			sound.button1_Click(null, EventArgs.Empty);
		}
		else
		{
			Console.WriteLine("open: " + sound.sound_open(file));
			sound.sound_play();
		}
		Console.WriteLine("mode: " + sound.sound_get_mode());
		Console.WriteLine("length: " + sound.sound_get_length());
		Console.WriteLine("Enter で止める");
		// Blocks until Enter, so the position printed next is read after the wait.
		Console.ReadLine();
		Console.WriteLine("position: " + sound.sound_get_position());
		// Stopping mirrors how playback began: button2_Click after button1_Click, or stop then
		// close after sound_open.
		if (file == null)
		{
			sound.button2_Click(null, EventArgs.Empty);
		}
		else
		{
			sound.sound_stop();
			sound.sound_close();
		}
	}
}
