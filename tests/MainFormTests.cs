using System.Drawing;
using System.Windows.Forms;
using GoodFrame.Properties;
using Xunit;

public class MainFormTests
{
	public MainFormTests()
	{
		TestHome.Use();
	}

	[Fact]
	public void WindowPlaceIsRestoredAndSavedBack()
	{
		Settings.Default.WindowSize = new Size(700, 500);
		Settings.Default.WindowLocation = new Point(30, 40);
		Settings.Default.WindowState = (int)FormWindowState.Normal;
		Settings.Default.Save();

		MainForm form = new MainForm();
		form.Show();
		Assert.Equal(new Size(700, 500), form.Size);
		Assert.Equal(new Point(30, 40), form.Location);
		form.Size = new Size(640, 480);
		form.Close();

		Settings.Default.Reload();
		Assert.Equal(new Size(640, 480), Settings.Default.WindowSize);
		Assert.Equal(new Point(30, 40), Settings.Default.WindowLocation);
	}
}
