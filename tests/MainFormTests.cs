/*
 * Checks how MainForm works with the persisted Settings and with its child controls. Window size
 * and location are restored when the form is shown and written back when it closes. The processing
 * panel's values and a design made in a new frame editor reach the main FrameViewer.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GoodFrame.Properties;
using Xunit;

public class MainFormTests
{
	public MainFormTests()
	{
		TestHome.Use();
	}

	private static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	[Fact]
	public void WindowPlaceIsRestoredAndSavedBack()
	{
		Settings.Default.WindowSize = new Size(700, 500);
		Settings.Default.WindowLocation = new Point(30, 40);
		Settings.Default.WindowState = (int)FormWindowState.Normal;
		// The settings are saved before the form is constructed, so the values it restores are the
		// ones this test wrote.
		Settings.Default.Save();

		MainForm form = new MainForm();
		form.Show();
		Assert.Equal(new Size(700, 500), form.Size);
		Assert.Equal(new Point(30, 40), form.Location);
		form.Size = new Size(640, 480);
		form.Close();

		// Reload rereads the stored settings. Equality here therefore shows that Close saved the
		// new size and kept the location.
		Settings.Default.Reload();
		Assert.Equal(new Size(640, 480), Settings.Default.WindowSize);
		Assert.Equal(new Point(30, 40), Settings.Default.WindowLocation);
	}

	[Fact]
	public void PanelAndFrameEditorChangeTheMainPreview()
	{
		using (MainForm form = new MainForm())
		{
			form.Show();
			ProcessingPanel panel = Field<ProcessingPanel>(form, "processingPanel");
			FrameViewer viewer = Field<FrameViewer>(form, "frameViewer");

			panel.SetBrightness(80);
			Field<Button>(panel, "applyButton").PerformClick();
			Field<Button>(panel, "rotateRightButton").PerformClick();
			Field<Button>(panel, "startButton").PerformClick();
			// Applying carries brightness 80 to the viewer, a right turn sets rotation 90, and
			// start enables pause.
			Assert.Equal(80, viewer.RenderOptions.Brightness);
			Assert.Equal(90, viewer.RenderOptions.Rotation);
			Assert.True(Field<Button>(panel, "pauseButton").Enabled);

			// The new design is named and saved with OK while the editor is shown.
			using (Timer timer = new Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						if (open is FrameEditorForm)
						{
							// OnNewFrameClick shows the editor modally. The timer stops on finding
							// it so that it acts only once, then names the design Main and invokes
							// OK, which lets the call below return.
							timer.Stop();
							Field<TextBox>(open, "textFrameName").Text = "Main";
							open.GetType().GetMethod("buttonOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(open, new object[] { null, EventArgs.Empty });
							break;
						}
				};
				timer.Start();
				form.GetType().GetMethod("OnNewFrameClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
			}
			// The viewer now holds the saved design, with the editor's single default item.
			Assert.Equal("Main", viewer.FrameData.frameName);
			Assert.Single(viewer.FrameData.listDrawingItems);
		}
	}
}
