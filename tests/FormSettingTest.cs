/*
 * Checks that FormSetting starts from defaults when the HKCU Software\Nekoscape key is absent, and
 * that values accepted with OK are read back by a new form. The key's existing values are copied
 * first, the key is deleted, and the finally block restores the copy so the user's own settings
 * survive the test.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Nekoscape;
using Xunit;

public class FormSettingTest
{
	const string KEY = @"Software\Nekoscape";

	static T Find<T>(Form form, string name) where T : Control
	{
		// Searches nested containers too and takes the first match; an unknown name throws
		// IndexOutOfRangeException.
		return (T)form.Controls.Find(name, true)[0];
	}

	[Fact]
	public void OpensWithDefaultsAndShowsWhatWasSaved()
	{
		// 保存されていた値を覚えておき、何も保存されていない状態から始めて、最後に元に戻す。
		Dictionary<string, object> found = null;
		using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY))
		{
			if (key != null)
			{
				found = new Dictionary<string, object>();
				foreach (string name in key.GetValueNames())
					found[name] = key.GetValue(name);
			}
		}
		// Passing false means no exception is thrown when the key is already absent.
		Registry.CurrentUser.DeleteSubKeyTree(KEY, false);
		try
		{
			FormSetting form = new FormSetting();
			form.Show();
			Assert.Equal("", Find<TextBox>(form, "textBox_img").Text);
			Assert.True(Find<CheckBox>(form, "checkBox_suitoriMessage").Checked);
			Find<TextBox>(form, "textBox_img").Text = "/tmp/neko";
			Find<CheckBox>(form, "checkBox_suitoriMessage").Checked = false;
			Find<Button>(form, "button_ok").PerformClick();
			// Pressing OK is expected to close and dispose the form.
			Assert.True(form.IsDisposed);

			using (FormSetting again = new FormSetting())
			{
				Assert.Equal("/tmp/neko", Find<TextBox>(again, "textBox_img").Text);
				Assert.False(Find<CheckBox>(again, "checkBox_suitoriMessage").Checked);
			}
		}
		finally
		{
			// Removes what the test wrote; if no key existed before, none is recreated.
			Registry.CurrentUser.DeleteSubKeyTree(KEY, false);
			if (found != null)
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
				{
					foreach (KeyValuePair<string, object> pair in found)
						key.SetValue(pair.Key, pair.Value);
				}
			}
		}
	}
}
