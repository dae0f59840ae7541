/*
 * Drives Sound through open, play, pause, resume, stop and close on a generated silent WAV,
 * checking mode strings and millisecond positions, and checks the code returned for a missing
 * file. The assembly setting elsewhere keeps these tests from running alongside others.
 */
using System.IO;
using System.Text;
using System.Threading;
using Nekoscape;
using Xunit;

public class SoundTest
{
	// 無音の WAV（8000 Hz、16 ビット、モノラル）を書く。
	static string WriteWav(int milliseconds)
	{
		// Each call overwrites the same temp file.
		string path = Path.Combine(Path.GetTempPath(), "nekoscape-test.wav");
		// For 1000 ms: 8000 × 1000 / 1000 × 2 = 16000 data bytes of 16-bit mono samples.
		int bytes = 8000 * milliseconds / 1000 * 2;
		using (BinaryWriter w = new BinaryWriter(File.Create(path)))
		{
			w.Write(Encoding.ASCII.GetBytes("RIFF"));
			// RIFF size excludes the first 8 bytes: 36 header bytes after it plus the data.
			w.Write(36 + bytes);
			w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
			w.Write(16);
			w.Write((short)1);
			w.Write((short)1);
			w.Write(8000);
			// Byte rate is 8000 samples × 2 bytes, followed by block align 2 and 16 bits per
			// sample.
			w.Write(8000 * 2);
			w.Write((short)2);
			w.Write((short)16);
			w.Write(Encoding.ASCII.GetBytes("data"));
			w.Write(bytes);
			w.Write(new byte[bytes]);
		}
		return path;
	}

	[Fact]
	public void ModeAndPositionFollowTheCommands()
	{
		Sound sound = new Sound();
		// A return of 0 is expected for a successful open, and the length is reported in
		// milliseconds.
		Assert.Equal(0, sound.sound_open(WriteWav(1000)));
		Assert.Equal(1000, sound.sound_get_length());
		Assert.Equal("stopped", sound.sound_get_mode());
		sound.sound_play();
		Assert.Equal("playing", sound.sound_get_mode());
		Thread.Sleep(100);
		sound.sound_pause();
		Assert.Equal("paused", sound.sound_get_mode());
		int paused = sound.sound_get_position();
		// After 100 ms of play the position should be between 50 and 999, then stay fixed while
		// paused.
		Assert.InRange(paused, 50, 999);
		Thread.Sleep(50);
		Assert.Equal(paused, sound.sound_get_position());
		sound.sound_resume();
		Assert.Equal("playing", sound.sound_get_mode());
		sound.sound_stop();
		Assert.Equal("stopped", sound.sound_get_mode());

		// 最後まで再生すると長さのところで止まる。
		sound.sound_play();
		// Sleeping for the whole length lets playback reach the end, where the mode returns to
		// stopped.
		Thread.Sleep(1000);
		Assert.Equal("stopped", sound.sound_get_mode());
		Assert.Equal(1000, sound.sound_get_position());
		sound.sound_close();
		Assert.Equal("", sound.sound_get_mode());
	}

	[Fact]
	public void OpeningAMissingFileGivesAnErrorCode()
	{
		Assert.Equal(275, new Sound().sound_open("/nonexistent/nekoscape.wav"));
	}
}
