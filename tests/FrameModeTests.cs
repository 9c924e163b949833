/*
 * Tests ImageEditorForm's image handlers and the static FrameMode helpers. A bitmap is put
 * straight into the private currentBitmap field, TextBox and ComboBox fields are filled by name,
 * and a handler is invoked by reflection. The test then inspects the new currentBitmap or the
 * preview image. Run also asserts that the source's red mark at (1, 2) is unchanged, so a handler
 * must not alter that pixel of its input. Message boxes go through FrameEditorFormTests.Answer,
 * both to count them and to keep them from blocking.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class FrameModeTests
{
	private static readonly Color Blue = Color.FromArgb(255, 0, 0, 255);
	private static readonly Color Red = Color.FromArgb(255, 255, 0, 0);

	public FrameModeTests()
	{
		TestHome.Use();
	}

	private static object Field(ImageEditorForm form, string name)
	{
		return typeof(ImageEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	private static void Call(ImageEditorForm form, string handler)
	{
		// Unlike the editor tests, the sender passed here is the form itself.
		typeof(ImageEditorForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
	}

	private static ImageEditorForm FormWith(Bitmap bitmap)
	{
		ImageEditorForm form = new ImageEditorForm();
		// This sets currentBitmap directly, skipping whatever opening an image file would do.
		typeof(ImageEditorForm).GetField("currentBitmap", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, bitmap);
		return form;
	}

	/// <summary>
	/// A 40x20 blue bitmap with a red pixel at (1, 2).
	/// </summary>
	private static Bitmap Marked()
	{
		Bitmap bitmap = new Bitmap(40, 20);
		using (Graphics g = Graphics.FromImage(bitmap))
			g.Clear(Blue);
		bitmap.SetPixel(1, 2, Red);
		return bitmap;
	}

	private static Bitmap Run(string handler, params string[] boxesAndTexts)
	{
		Bitmap source = Marked();
		using (ImageEditorForm form = FormWith(source))
		{
			// The arguments are pairs of field name and text. An odd count would index past the
			// end of the array.
			for (int i = 0; i < boxesAndTexts.Length; i += 2)
				((TextBox)Field(form, boxesAndTexts[i])).Text = boxesAndTexts[i + 1];
			Call(form, handler);
			Assert.Equal(Red, source.GetPixel(1, 2));
			return (Bitmap)Field(form, "currentBitmap");
		}
	}

	[Theory]
	[InlineData("OnInvertClick", 55, 155, 205)]
	[InlineData("OnGrayScaleClick", 124, 124, 124)]
	[InlineData("OnSepiaClick", 165, 147, 114)]
	public void ColourButtonsMapEachPixelKeepingAlpha(string handler, int r, int g, int b)
	{
		Bitmap source = new Bitmap(2, 1);
		source.SetPixel(0, 0, Color.FromArgb(255, 200, 100, 50));
		// The same colour appears twice, once opaque and once at alpha 128, to check that the
		// mapping leaves alpha alone.
		source.SetPixel(1, 0, Color.FromArgb(128, 200, 100, 50));
		using (ImageEditorForm form = FormWith(source))
		{
			Call(form, handler);
			Bitmap result = (Bitmap)Field(form, "currentBitmap");
			// The expected values are arithmetic on (200, 100, 50). Invert gives 255 minus each
			// channel. Grey 124 equals 0.299*200 + 0.587*100 + 0.114*50, rounded. Sepia gives 165,
			// 147 and 114 from the usual sepia weights.
			Assert.Equal(Color.FromArgb(255, r, g, b), result.GetPixel(0, 0));
			Assert.Equal(128, result.GetPixel(1, 0).A);
			Assert.Equal(Color.FromArgb(255, 200, 100, 50), source.GetPixel(0, 0));
		}
	}

	[Theory]
	[InlineData("OnStretchClick", "stretchScaleTextBox", "3", "stretchScaleTextBox", "3", 120, 60)]
	[InlineData("OnStretchToClick", "stretchToWidthTextBox", "100", "stretchToHeightTextBox", "0", 100, 50)]
	[InlineData("OnStretchToClick", "stretchToWidthTextBox", "0", "stretchToHeightTextBox", "10", 20, 10)]
	[InlineData("OnStretchToClick", "stretchToWidthTextBox", "30", "stretchToHeightTextBox", "30", 30, 30)]
	[InlineData("OnStretchFitClick", "stretchFitWidthTextBox", "320", "stretchFitHeightTextBox", "320", 320, 160)]
	[InlineData("OnStretchFitClick", "stretchFitWidthTextBox", "100", "stretchFitHeightTextBox", "10", 20, 10)]
	public void StretchButtonsGiveTheSize(string handler, string box1, string text1, string box2, string text2, int width, int height)
	{
		// The source is 40x20. Scale 3 gives 120x60. A 0 in StretchTo keeps the aspect ratio, so
		// width 100 gives 100x50 and height 10 gives 20x10. Fit takes the smaller ratio:
		// min(320/40, 320/20) = 8 gives 320x160, and min(2.5, 0.5) gives 20x10.
		Assert.Equal(new Size(width, height), Run(handler, box1, text1, box2, text2).Size);
	}

	[Theory]
	[InlineData("OnMirrorHorzClick", 38, 2)]
	[InlineData("OnMirrorVertClick", 1, 17)]
	public void MirrorMovesTheMarkedPixel(string handler, int x, int y)
	{
		Bitmap result = Run(handler);
		// A horizontal mirror sends x=1 to 40-1-1 = 38. A vertical mirror sends y=2 to 20-1-2 =
		// 17.
		Assert.Equal(Red, result.GetPixel(x, y));
		Assert.Equal(Blue, result.GetPixel(1, 2));
	}

	[Theory]
	[InlineData("OnCropClick", 50, 30, 6, 7)]
	[InlineData("OnExpandClick", 240, 220, 101, 102)]
	[InlineData("OnTopLeftClick", 140, 120, 1, 2)]
	public void CropExpandAndFixAddTransparentMargins(string handler, int width, int height, int markX, int markY)
	{
		// All five boxes are filled for every case. Crop from (-5, -5) to (45, 25) gives 50x30,
		// with the mark moved to (6, 7). Expand by 100 adds 100 on each side (240x220, mark at
		// 101, 102). TopLeft adds 100 only on the right and bottom (140x120, mark unmoved).
		Bitmap result = Run(handler, "cropFromXTextBox", "-5", "cropFromYTextBox", "-5", "cropToXTextBox", "45", "cropToYTextBox", "25", "topLeftTextBox", "100");
		Assert.Equal(new Size(width, height), result.Size);
		Assert.Equal(Red, result.GetPixel(markX, markY));
		// The bottom-right corner is in each case outside the source, so it must be transparent.
		Assert.Equal(0, result.GetPixel(width - 1, height - 1).A);
	}

	[Theory]
	[InlineData("TopLeft", 2, 2)]
	[InlineData("BottomLeft", 2, 14)]
	[InlineData("BottomRight", 34, 14)]
	[InlineData("TopRight", 34, 2)]
	[InlineData("Center", 18, 8)]
	[InlineData(null, 34, 14)]
	public void OverlayLandsAtTheAnchor(string anchor, int x, int y)
	{
		// A 4x4 red PNG is written to a temporary file that is deleted at the end.
		string path = Path.Combine(Path.GetTempPath(), "overlay-" + Guid.NewGuid().ToString("N") + ".png");
		using (Bitmap overlay = new Bitmap(4, 4))
		{
			using (Graphics g = Graphics.FromImage(overlay))
				g.Clear(Red);
			overlay.Save(path);
		}
		using (ImageEditorForm form = FormWith(new Bitmap(40, 20)))
		{
			((TextBox)Field(form, "overlayPathTextBox")).Text = path;
			((TextBox)Field(form, "overlayPaddingTextBox")).Text = "2";
			if (anchor != null)
				((ComboBox)Field(form, "anchorComboBox")).SelectedItem = anchor;
			Assert.Equal(0, FrameEditorFormTests.Answer(DialogResult.OK, delegate { Call(form, "OnOverlayClick"); }));
			Bitmap shown = (Bitmap)((PictureBox)Field(form, "previewPictureBox")).Image;
			// With padding 2 on a 40x20 image, each anchor places the overlay as follows. TopLeft
			// gives (2, 2). Bottom places it at y = 20-2-4 = 14. Right places it at x = 40-2-4 =
			// 34. Center gives ((40-4)/2, (20-4)/2) = (18, 8). With no selection, the overlay
			// lands at (34, 14), the same spot as BottomRight.
			Assert.Equal(Red, shown.GetPixel(x, y));
			Assert.Equal(Red, shown.GetPixel(x + 3, y + 3));
			Assert.Equal(0, shown.GetPixel(x - 1, y - 1).A);
			Assert.Equal(0, shown.GetPixel(x + 4, y + 4).A);
			// The overlay appears only in the preview image; currentBitmap stays transparent at
			// that spot.
			Assert.Equal(0, ((Bitmap)Field(form, "currentBitmap")).GetPixel(x, y).A);
		}
		File.Delete(path);
	}

	[Theory]
	[InlineData("OnInvertClick")]
	[InlineData("OnGrayScaleClick")]
	[InlineData("OnSepiaClick")]
	[InlineData("OnMirrorHorzClick")]
	[InlineData("OnMirrorVertClick")]
	[InlineData("OnCancelClick")]
	[InlineData("OnOutputClick")]
	public void ButtonsBeforeAnImageIsOpenedShowAMessage(string handler)
	{
		using (ImageEditorForm form = new ImageEditorForm())
			Assert.Equal(1, FrameEditorFormTests.Answer(DialogResult.OK, delegate { Call(form, handler); }));
	}

	[Fact]
	public void GifButtonConvertsAndShowsTheFormatName()
	{
		using (ImageEditorForm form = FormWith(Marked()))
		{
			Call(form, "OnGifClick");
			Assert.Equal("Gif", ((Label)Field(form, "formatLabel")).Text);
			Assert.Equal("40x20", ((Label)Field(form, "sizeLabel")).Text);
		}
	}

	[Fact]
	public void GifThenBmpKeepsTheSizeAndQuadrantColours()
	{
		Color[] quadrants = { Red, Color.FromArgb(255, 0, 255, 0), Blue, Color.FromArgb(255, 255, 255, 255) };
		Bitmap source = new Bitmap(40, 20);
		for (int i = 0; i < 40; i++)
			for (int j = 0; j < 20; j++)
				source.SetPixel(i, j, quadrants[i / 20 + j / 10 * 2]);

		// GIF keeps the top 5 bits of each channel.
		Bitmap gif = FrameMode.ConvertFormat(source, ImageFormat.Gif);
		Bitmap result = FrameMode.ConvertFormat(gif, ImageFormat.Bmp);
		Assert.Equal(source.Size, result.Size);
		for (int q = 0; q < 4; q++)
		{
			// Each quadrant is sampled 5 pixels inside its top-left corner. For example, q = 3
			// reads (25, 15).
			Color kept = result.GetPixel(q % 2 * 20 + 5, q / 2 * 10 + 5);
			Assert.Equal(gif.GetPixel(q % 2 * 20 + 5, q / 2 * 10 + 5), kept);
			// The mask 0xF8F8F8 keeps the top five bits of each of R, G and B and drops alpha.
			Assert.Equal(quadrants[q].ToArgb() & 0xF8F8F8, kept.ToArgb() & 0xF8F8F8);
		}
	}

	[Theory]
	[InlineData("None", 40, 20, 0, 0, 10)]
	[InlineData("Keep", 40, 20, 0, 0, 10)]
	[InlineData("Pad", 40, 40, 0, 10, 10)]
	[InlineData("Start", 20, 20, 0, 0, 10)]
	[InlineData("Middle", 20, 20, 0, 0, 60)]
	[InlineData("End", 20, 20, 0, 0, 110)]
	public void FitModesGiveTheSizeAndKeptPart(string mode, int width, int height, int x, int y, int red)
	{
		Bitmap source = new Bitmap(40, 20);
		for (int i = 0; i < 40; i++)
			for (int j = 0; j < 20; j++)
				source.SetPixel(i, j, Color.FromArgb(255, 10 + i * 5, 0, 0));
		using (ImageEditorForm form = FormWith(source))
		{
			((ComboBox)Field(form, "filterComboBox")).SelectedItem = mode;
			Call(form, "OnFitClick");
			Bitmap result = (Bitmap)Field(form, "currentBitmap");
			Assert.Equal(new Size(width, height), result.Size);
			// Start keeps columns 0-19 (red 10). Middle starts at column 10 (red 60), and End
			// starts at column 20 (red 110). Pad gives 40x40 with the source starting at row 10,
			// leaving the top transparent.
			Assert.Equal(Color.FromArgb(255, red, 0, 0), result.GetPixel(x, y));
			Assert.Equal(mode == "Pad" ? 0 : 255, result.GetPixel(0, 0).A);
		}
	}

	[Fact]
	public void LoadImageOfAMissingFileWrapsTheCause()
	{
		// The path is in the temp folder under a fresh GUID, so it does not exist. The
		// FileNotFoundException must survive as the InnerException of ImageLoadException.
		FrameMode.ImageLoadException ex = Assert.Throws<FrameMode.ImageLoadException>(() => FrameMode.LoadImage(Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid().ToString("N") + ".png")));
		Assert.IsType<FileNotFoundException>(ex.InnerException);
	}
}
