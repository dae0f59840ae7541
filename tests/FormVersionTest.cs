/*
 * Shows FormVersion and checks that its Region is cat-shaped, with the centre inside and the
 * top-left corner and top centre outside, and that the stub browser displays the version address.
 */
using System.Linq;
using System.Windows.Forms;
using AxSHDocVw;
using Nekoscape;
using Xunit;

public class FormVersionTest
{
	[Fact]
	public void OpensCatShapedWithTheVersionAddress()
	{
		using (FormVersion form = new FormVersion())
		{
			form.Show();
			// Lets queued window messages run before Region and Text are read.
			Application.DoEvents();
			int w = form.Size.Width, h = form.Size.Height;
			Assert.True(form.Region.IsVisible(w / 2, h / 2));
			Assert.False(form.Region.IsVisible(1, 1));
			Assert.False(form.Region.IsVisible(w / 2, 1));
			Assert.Equal("http://versions.example/ver/", form.Controls.OfType<AxWebBrowser>().Single().Text);
		}
	}
}
