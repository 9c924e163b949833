/*
 * Renders FrameData2 designs built in code, through FrameViewer's private previewBitmap or through
 * FrameDecoder.Render, and checks single pixels. Design makes a 100x80 photo area of one colour.
 * Border gives all four sides of a FrameItem the same position and thickness.
 */
using System.Drawing;
using System.Reflection;
using GoodFrame;
using Xunit;

public class RenderingTests
{
	public RenderingTests()
	{
		TestHome.Use();
	}

	private static FrameData2 Design(Color photo)
	{
		FrameData2 frame = new FrameData2();
		frame.photoRefWidth = 100;
		frame.photoRefHeight = 80;
		frame.photoBackgroundColor = photo;
		return frame;
	}

	private static FrameItem Border(Color color, int position, int thickness)
	{
		FrameItem f = new FrameItem("b");
		f.frameColorStart = color;
		f.framePositionLeft = f.framePositionTop = f.framePositionRight = f.framePositionBottom = position;
		f.frameThicknessLeft = f.frameThicknessTop = f.frameThicknessRight = f.frameThicknessBottom = thickness;
		return f;
	}

	[Fact]
	public void ViewerDrawsASolidBorderWhereItsPositionAndThicknessSayAndSkipsHiddenItems()
	{
		FrameData2 frame = Design(Color.Red);
		FrameItem f = Border(Color.Blue, 0, 0);
		f.framePositionLeft = 4; f.frameThicknessLeft = 6;
		f.framePositionTop = 2; f.frameThicknessTop = 3;
		f.frameThicknessRight = 5; f.frameThicknessBottom = 2;
		frame.AddItem(f);
		FrameItem hidden = Border(Color.Lime, 0, 20);
		hidden.frameVisible = false;
		frame.AddItem(hidden);

		FrameViewer viewer = new FrameViewer();
		viewer.FrameData = frame;
		viewer.UpdatePreview();
		Bitmap bmp = (Bitmap)typeof(FrameViewer).GetField("previewBitmap", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);

		// Width is 100 + left (4 + 6) + right 5 = 115, and height is 80 + top (2 + 3) + bottom 2 =
		// 87. The hidden lime border would add 20 on each side, so this size also shows it was
		// skipped.
		Assert.Equal(new Size(115, 87), bmp.Size);
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(3, 40).ToArgb());
		Assert.Equal(0, bmp.GetPixel(8, 40).A);
		// On the left, the 6-pixel band fills columns 0-5, the 4-pixel position gap (columns 6-9)
		// is transparent, and the photo starts at column 10.
		Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(11, 40).ToArgb());
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(50, 1).ToArgb());
		// At the top, the band fills rows 0-2 and the gap covers rows 3-4, so rows 1 and 4 fall in
		// each.
		Assert.Equal(0, bmp.GetPixel(50, 4).A);
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(112, 40).ToArgb());
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(50, 86).ToArgb());
	}

	[Fact]
	public void NegativePositionOverlapsThePhotoAndLineReferencesMeasureFromTheFarEdges()
	{
		FrameData2 frame = Design(Color.Red);
		frame.AddItem(Border(Color.Blue, -5, 5));
		LineItem line = new LineItem("l");
		line.lineColorStart = Color.Lime;
		line.lineThickness = 4;
		line.linePositionStartRefX = line.linePositionStartRefY = line.linePositionEndRefX = line.linePositionEndRefY = 1;
		line.linePositionStartX = line.linePositionStartY = -20;
		line.linePositionEndX = line.linePositionEndY = 10;
		frame.AddItem(line);

		Bitmap bmp = new FrameDecoder().Render(frame, null, new RenderOptions());

		// A position of -5 with thickness 5 draws the border over the photo's edge, so the border
		// adds no size. The line's end point lies 10 past the far edges (110, 90). Half of its
		// 4-pixel thickness beyond that is consistent with 112x92.
		Assert.Equal(new Size(112, 92), bmp.Size);
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(2, 40).ToArgb());
		Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(50, 40).ToArgb());
		Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(108, 88).ToArgb());
		Assert.Equal(0, bmp.GetPixel(111, 80).A);
	}

	[Fact]
	public void WatermarkChangesPixelsOverThePhotoOnly()
	{
		FrameData2 frame = Design(Color.White);
		frame.AddItem(Border(Color.Blue, 0, 10));
		InfoData2 info = new InfoData2();
		Bitmap plain = new FrameDecoder().Render(frame, info, new RenderOptions());
		info.wmUse = true;
		info.wmText = "WWW";
		info.WMFont = new Font("Arial", 30);
		info.wmColor = Color.Black;
		info.wmOpacity = 255;
		info.wmTile = true;
		info.wmAngle = 30;
		info.wmType = 1;
		Bitmap marked = new FrameDecoder().Render(frame, info, new RenderOptions());

		int inside = 0;
		for (int y = 0; y < plain.Height; y++)
		{
			for (int x = 0; x < plain.Width; x++)
			{
				bool same = plain.GetPixel(x, y) == marked.GetPixel(x, y);
				// A 10-pixel border at position 0 makes the image 120x100 with the photo at 10-109
				// by 10-89. Every pixel outside that area must match the unmarked render.
				if (x >= 10 && x < 110 && y >= 10 && y < 90) { if (!same) inside++; }
				else Assert.True(same, x + "," + y);
			}
		}
		Assert.True(inside > 100);
	}

	[Fact]
	public void BrightnessAboveFiftyLightensThePhotoAndQuarterTurnsSwapItsSides()
	{
		FrameData2 frame = Design(Color.FromArgb(100, 100, 100));
		RenderOptions options = new RenderOptions();
		options.Brightness = 75;
		options.Rotation = 90;

		Bitmap bmp = new FrameDecoder().Render(frame, null, options);

		// Brightness 75 lifts the grey value of 100 above 120. A 90-degree turn makes the 100x80
		// photo 80x100.
		Assert.True(bmp.GetPixel(40, 50).R > 120);
		Assert.Equal(new Size(80, 100), bmp.Size);
	}
}
