/*
 * Renders a ColorSwatch into a bitmap with DrawToBitmap and reads pixels back. The swatch is set
 * up the same way FrameEditorForm sets its swatches, and the test checks the fill, the corner and
 * the disabled look.
 */
using System.Drawing;
using Xunit;

public class ColorSwatchTests
{
	public ColorSwatchTests()
	{
		TestHome.Use();
	}

	private static Bitmap Draw(ColorSwatch swatch)
	{
		Bitmap bitmap = new Bitmap(swatch.Width, swatch.Height);
		swatch.DrawToBitmap(bitmap, new Rectangle(0, 0, swatch.Width, swatch.Height));
		return bitmap;
	}

	[Fact]
	public void DisabledSwatchIsDimmed()
	{
		// Set up as FrameEditorForm sets its swatches.
		ColorSwatch swatch = new ColorSwatch
		{
			FillColor = Color.White, BorderColor = Color.Silver, PatternImage = IconResources.Pattern(), PatternAlpha = 200,
			CornerRadius = 40, ShrinkColor = Color.Black, ShrinkOnDisable = true, Size = new Size(200, 100)
		};
		using (Bitmap enabled = Draw(swatch))
		{
			swatch.Enabled = false;
			using (Bitmap disabled = Draw(swatch))
			{
				Assert.Equal(Color.White.ToArgb(), enabled.GetPixel(100, 50).ToArgb());
				// The pixel at (2, 2) is not white, because it lies in the 40-pixel rounded corner
				// or its silver border.
				Assert.NotEqual(Color.White.ToArgb(), enabled.GetPixel(2, 2).ToArgb());
				// Pure white has brightness 1.0. With ShrinkOnDisable and a black ShrinkColor, the
				// disabled centre must drop below 0.9.
				Assert.True(disabled.GetPixel(100, 50).GetBrightness() < 0.9f);
			}
		}
	}
}
