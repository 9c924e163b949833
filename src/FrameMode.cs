using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// Image operations behind the image editor's buttons, and the viewer's metadata reader mode.
/// Each operation returns a new Bitmap and leaves its input as it was.
/// </summary>
public static class FrameMode
{
	/// <summary>
	/// How the viewer reads a photo's metadata. Only None exists.
	/// </summary>
	public sealed class MetadataReader
	{
		public static readonly MetadataReader None = new MetadataReader();

		private MetadataReader()
		{
		}
	}

	/// <summary>
	/// Where Overlay puts the overlay. The names match the image editor's anchor combo items.
	/// </summary>
	public enum Anchor
	{
		TopLeft,
		BottomLeft,
		BottomRight,
		TopRight,
		Center
	}

	/// <summary>
	/// How ApplyFilter fits the image to a square. The names match the "Output fit" combo items.
	/// </summary>
	public enum ColorFilter
	{
		None,
		Pad,
		Start,
		Middle,
		End,
		Keep
	}

	/// <summary>
	/// Thrown by LoadImage; InnerException is the cause.
	/// </summary>
	public class ImageLoadException : Exception
	{
		public ImageLoadException(Exception cause) : base(cause.Message, cause)
		{
		}
	}

	/// <summary>
	/// Reads the file into memory first, so the file is not kept locked.
	/// </summary>
	public static Bitmap LoadImage(string path)
	{
		try
		{
			return new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
		}
		catch (Exception ex)
		{
			throw new ImageLoadException(ex);
		}
	}

	public static Bitmap Invert(Bitmap bitmap)
	{
		return MapPixels(bitmap, c => Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B));
	}

	public static Bitmap GrayScale(Bitmap bitmap)
	{
		return MapPixels(bitmap, c =>
		{
			int v = Channel(c.R * 0.299 + c.G * 0.587 + c.B * 0.114);
			return Color.FromArgb(c.A, v, v, v);
		});
	}

	public static Bitmap Sepia(Bitmap bitmap)
	{
		return MapPixels(bitmap, c => Color.FromArgb(c.A,
			Channel(c.R * 0.393 + c.G * 0.769 + c.B * 0.189),
			Channel(c.R * 0.349 + c.G * 0.686 + c.B * 0.168),
			Channel(c.R * 0.272 + c.G * 0.534 + c.B * 0.131)));
	}

	public static Bitmap Stretch(Bitmap bitmap, double scale)
	{
		return StretchTo(bitmap, (int)Math.Round(bitmap.Width * scale), (int)Math.Round(bitmap.Height * scale));
	}

	/// <summary>
	/// A side given as 0 follows the other side's proportion.
	/// </summary>
	public static Bitmap StretchTo(Bitmap bitmap, int width, int height)
	{
		if (width == 0)
			width = (int)Math.Round((double)height * bitmap.Width / bitmap.Height);
		if (height == 0)
			height = (int)Math.Round((double)width * bitmap.Height / bitmap.Width);
		return Draw(bitmap, width, height, 0, 0, width, height);
	}

	/// <summary>
	/// The largest size that fits in width x height with the image's proportions.
	/// </summary>
	public static Bitmap StretchFit(Bitmap bitmap, int width, int height)
	{
		if ((long)width * bitmap.Height <= (long)height * bitmap.Width)
			return StretchTo(bitmap, width, 0);
		return StretchTo(bitmap, 0, height);
	}

	public static Bitmap MirrorHorizontal(Bitmap bitmap)
	{
		return Draw(bitmap, bitmap.Width, bitmap.Height, bitmap.Width, 0, -bitmap.Width, bitmap.Height);
	}

	public static Bitmap MirrorVertical(Bitmap bitmap)
	{
		return Draw(bitmap, bitmap.Width, bitmap.Height, 0, bitmap.Height, bitmap.Width, -bitmap.Height);
	}

	/// <summary>
	/// Where the rectangle reaches past the image the new pixels are transparent.
	/// </summary>
	public static Bitmap Crop(Bitmap bitmap, Rectangle rect)
	{
		return Draw(bitmap, rect.Width, rect.Height, -rect.X, -rect.Y, bitmap.Width, bitmap.Height);
	}

	/// <summary>
	/// The image at the top-left corner of a canvas n pixels wider and n pixels taller.
	/// </summary>
	public static Bitmap FixTopLeft(Bitmap bitmap, int n)
	{
		return Crop(bitmap, new Rectangle(0, 0, bitmap.Width + n, bitmap.Height + n));
	}

	/// <summary>
	/// Fits the image to a square: Pad centres it on a square of its longer side; Start, Middle
	/// and End crop the longer side to the shorter one at its start, middle or end.
	/// </summary>
	public static Bitmap ApplyFilter(Bitmap bitmap, ColorFilter filter)
	{
		if (filter == ColorFilter.None)
			return bitmap;
		if (filter == ColorFilter.Keep)
			return (Bitmap)bitmap.Clone();
		int side = filter == ColorFilter.Pad ? Math.Max(bitmap.Width, bitmap.Height) : Math.Min(bitmap.Width, bitmap.Height);
		int x = bitmap.Width - side;
		int y = bitmap.Height - side;
		if (filter == ColorFilter.Start)
		{
			x = 0;
			y = 0;
		}
		else if (filter != ColorFilter.End)
		{
			x /= 2;
			y /= 2;
		}
		return Crop(bitmap, new Rectangle(x, y, side, side));
	}

	/// <summary>
	/// The image encoded in the format and read back, so its RawFormat is that format. It is saved
	/// from a 32-bit copy, since a BMP written from an 8-bit palette bitmap (the GIF result) reads
	/// back unusable under Mono.
	/// </summary>
	public static Bitmap ConvertFormat(Bitmap bitmap, ImageFormat format)
	{
		MemoryStream stream = new MemoryStream();
		using (Bitmap copy = Crop(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height)))
			copy.Save(stream, format);
		stream.Position = 0;
		return new Bitmap(stream);
	}

	/// <summary>
	/// The name of the ImageFormat property that equals the format (Bmp, Gif, Png, MemoryBmp, ...).
	/// </summary>
	public static string GetFormatName(ImageFormat format)
	{
		foreach (PropertyInfo property in typeof(ImageFormat).GetProperties(BindingFlags.Public | BindingFlags.Static))
		{
			if (format.Equals(property.GetValue(null, null)))
				return property.Name;
		}
		return format.ToString();
	}

	/// <summary>
	/// A copy of the bitmap with the overlay at the anchor's corner (or centre), padding pixels
	/// in from the edges.
	/// </summary>
	public static Bitmap Overlay(Bitmap bitmap, Bitmap overlay, int padding, Anchor anchor)
	{
		int x = anchor == Anchor.TopLeft || anchor == Anchor.BottomLeft ? padding : bitmap.Width - overlay.Width - padding;
		int y = anchor == Anchor.TopLeft || anchor == Anchor.TopRight ? padding : bitmap.Height - overlay.Height - padding;
		if (anchor == Anchor.Center)
		{
			x = (bitmap.Width - overlay.Width) / 2;
			y = (bitmap.Height - overlay.Height) / 2;
		}
		Bitmap result = Crop(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
		using (Graphics g = Graphics.FromImage(result))
		{
			g.DrawImage(overlay, x, y, overlay.Width, overlay.Height);
		}
		return result;
	}

	/// <summary>
	/// A new transparent 32bpp ARGB canvas of width x height with the bitmap drawn at (x, y) as
	/// drawWidth x drawHeight; a negative side mirrors it (libgdiplus ignores RotateFlip's flips).
	/// </summary>
	private static Bitmap Draw(Bitmap bitmap, int width, int height, int x, int y, int drawWidth, int drawHeight)
	{
		Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
		using (Graphics g = Graphics.FromImage(result))
		{
			g.CompositingMode = CompositingMode.SourceCopy;
			g.DrawImage(bitmap, new Point[] { new Point(x, y), new Point(x + drawWidth, y), new Point(x, y + drawHeight) });
		}
		return result;
	}

	private static Bitmap MapPixels(Bitmap bitmap, Func<Color, Color> map)
	{
		Bitmap result = Crop(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
		BitmapData data = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
		int[] pixels = new int[result.Width * result.Height];
		Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
		for (int i = 0; i < pixels.Length; i++)
			pixels[i] = map(Color.FromArgb(pixels[i])).ToArgb();
		Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
		result.UnlockBits(data);
		return result;
	}

	private static int Channel(double value)
	{
		return (int)Math.Min(255, Math.Round(value));
	}
}
