/*
 * Exercises SettingsForm by reaching its private fields and click handlers through reflection. One
 * test fills in the controls, clicks button4_Click and deserializes the XML it wrote; one clicks
 * with no name and expects no dialog result and no folder; one compares preview pixels before and
 * after watermark text is set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using GoodFrame;
using Xunit;

public class SettingsFormTests
{
	/// <summary>
	/// Runs before each test, so the environment variables point at the temporary home before any
	/// form is built.
	/// </summary>
	public SettingsFormTests()
	{
		TestHome.Use();
	}

	/// <summary>
	/// GetField returns null for an unknown name, so a renamed field shows up here as a
	/// NullReferenceException.
	/// </summary>
	private static T Field<T>(SettingsForm form, string name)
	{
		return (T)typeof(SettingsForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	private static void Click(SettingsForm form, string handler)
	{
		// The handler must take (object, EventArgs), and the form itself is passed as the sender.
		typeof(SettingsForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
	}

	private static string NewFolder()
	{
		// Only a path is built, not a directory, so a test can later check whether anything
		// created it.
		return Path.Combine(TestHome.Use(), "info-" + Guid.NewGuid().ToString("N"));
	}

	[Fact]
	public void OkWritesInfoThatReadsBack()
	{
		string folder = NewFolder();
		FrameData2 design = new FrameData2();
		design.photoRefWidth = 300;
		design.photoRefHeight = 200;
		// The reference width and height are expected to come back unchanged in the saved file.
		using (SettingsForm form = new SettingsForm(folder, new Size(900, 500), design))
		{
			InfoData2 info = Field<InfoData2>(form, "infoData");
			info.wmColor = Color.FromArgb(128, 10, 20, 30);
			info.SignatureFont = new Font("Arial", 20, FontStyle.Bold);
			form.Show();
			Field<TextBox>(form, "textBox4").Text = "mine";
			Field<CheckBox>(form, "checkBox3").Checked = true;
			Field<TextBox>(form, "textBox2").Text = "Hello";
			Field<NumericSpinner>(form, "numericSpinner5").Text = "45";
			Field<ComboBox>(form, "comboBox2").SelectedIndex = 1;
			Field<RadioButton>(form, "radioButton3").Checked = true;
			Click(form, "button4_Click");
			Assert.Equal(DialogResult.OK, form.DialogResult);
		}

		InfoData2 read;
		using (FileStream stream = File.OpenRead(Path.Combine(folder, "mine.xml")))
			read = (InfoData2)new XmlSerializer(typeof(InfoData2)).Deserialize(stream);
		Assert.Equal("mine", read.infoName);
		Assert.True(read.wmUse);
		Assert.Equal("Hello", read.wmText);
		Assert.Equal(45, read.wmAngle);
		Assert.Equal(2, read.wmType);
		Assert.Equal(1, read.signaturePosition);
		// Compared by ToArgb because Color equality also compares names, and a color read back can
		// differ in that respect from one made by FromArgb.
		Assert.Equal(Color.FromArgb(128, 10, 20, 30).ToArgb(), read.wmColor.ToArgb());
		Assert.True(read.SignatureFont.Bold);
		Assert.Equal(20f, read.SignatureFont.Size);
		Assert.Equal(300, read.photoRefWidth);
		Assert.Equal(200, read.photoRefHeight);
	}

	[Fact]
	public void EmptyNameWritesNothing()
	{
		string folder = NewFolder();
		using (SettingsForm form = new SettingsForm(folder, new Size(900, 500), null))
		using (Timer timer = new Timer())
		{
			form.Show();
			timer.Interval = 200;
			// A modal form opened by the click runs its own message loop, which still delivers
			// these ticks, so closing the first other open form lets button4_Click return.
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
					if (open != form)
					{
						open.Close();
						break;
					}
			};
			timer.Start();
			Click(form, "button4_Click");
			timer.Stop();
			Assert.Equal(DialogResult.None, form.DialogResult);
		}
		Assert.False(Directory.Exists(folder));
	}

	[Fact]
	public void WatermarkTextChangesPreview()
	{
		FrameData2 design = new FrameData2();
		design.photoRefWidth = 300;
		design.photoRefHeight = 200;
		using (SettingsForm form = new SettingsForm(NewFolder(), new Size(900, 500), design))
		{
			form.Show();
			Field<CheckBox>(form, "checkBox3").Checked = true;
			FrameViewer viewer = Field<FrameViewer>(form, "frameViewer1");
			Bitmap before = new Bitmap(viewer.Width, viewer.Height);
			viewer.DrawToBitmap(before, new Rectangle(Point.Empty, before.Size));
			Field<TextBox>(form, "textBox2").Text = "WATERMARK";
			Bitmap after = new Bitmap(viewer.Width, viewer.Height);
			viewer.DrawToBitmap(after, new Rectangle(Point.Empty, after.Size));
			int changed = 0;
			// Every second pixel in each direction is sampled, and one differing pixel is enough
			// to pass.
			for (int y = 0; y < before.Height; y += 2)
				for (int x = 0; x < before.Width; x += 2)
					if (before.GetPixel(x, y) != after.GetPixel(x, y))
						changed++;
			Assert.True(changed > 0);
		}
	}
}
