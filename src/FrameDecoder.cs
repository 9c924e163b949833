using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using GoodFrame;

/// <summary>
/// Draws a frame design (and the info overlay when set) into a new bitmap, in photo pixels: the
/// photo placeholder, then each visible item in list order, on a canvas grown to hold them all.
/// </summary>
public class FrameDecoder
{
	private const int DefaultWidth = 600;
	private const int DefaultHeight = 400;
	private const int ShadowOffset = 4;

	public Bitmap Render(FrameData2 frame, InfoData2 info, RenderOptions options)
	{
		int pw = frame.photoRefWidth > 0 && frame.photoRefHeight > 0 ? frame.photoRefWidth : DefaultWidth;
		int ph = frame.photoRefWidth > 0 && frame.photoRefHeight > 0 ? frame.photoRefHeight : DefaultHeight;
		int rotation = ((options.Rotation % 360) + 360) % 360;
		if (rotation == 90 || rotation == 270)
		{
			int t = pw; pw = ph; ph = t;
		}

		// Extents outside the photo's edges, left/top/right/bottom, that the items need.
		int[] m = new int[4];
		foreach (DrawingItem item in frame.listDrawingItems)
		{
			if (!item.isVisible()) continue;
			FrameItem f = item as FrameItem;
			if (f != null)
			{
				int s = f.frameShadow ? ShadowOffset : 0;
				Grow(m, f.framePositionLeft + f.frameThicknessLeft, f.framePositionTop + f.frameThicknessTop,
					f.framePositionRight + f.frameThicknessRight + s, f.framePositionBottom + f.frameThicknessBottom + s);
				continue;
			}
			LineItem l = (LineItem)item;
			int half = (l.lineThickness + 1) / 2;
			PointF a = LinePoint(l.linePositionStartRefX, l.linePositionStartX, l.linePositionStartRefY, l.linePositionStartY, pw, ph);
			PointF b = LinePoint(l.linePositionEndRefX, l.linePositionEndX, l.linePositionEndRefY, l.linePositionEndY, pw, ph);
			Grow(m, half - (int)Math.Min(a.X, b.X), half - (int)Math.Min(a.Y, b.Y),
				(int)Math.Max(a.X, b.X) - pw + half, (int)Math.Max(a.Y, b.Y) - ph + half);
		}

		Bitmap result = new Bitmap(pw + m[0] + m[2], ph + m[1] + m[3]);
		Rectangle photo = new Rectangle(m[0], m[1], pw, ph);
		using (Graphics g = Graphics.FromImage(result))
		using (GraphicsPath shape = RoundedRect(photo, frame.photoCornerRadiusTL, frame.photoCornerRadiusTR,
			frame.photoCornerRadiusBR, frame.photoCornerRadiusBL))
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			DrawPhoto(g, frame.photoBackgroundColor, options, photo, shape);
			foreach (DrawingItem item in frame.listDrawingItems)
			{
				if (!item.isVisible()) continue;
				if (item is FrameItem) DrawFrame(g, (FrameItem)item, photo);
				else DrawLine(g, (LineItem)item, photo);
			}
			if (info != null)
			{
				DrawInfo(g, info, photo, shape, new Rectangle(0, 0, result.Width, result.Height));
			}
		}
		return result;
	}

	private static void Grow(int[] m, int left, int top, int right, int bottom)
	{
		m[0] = Math.Max(m[0], left);
		m[1] = Math.Max(m[1], top);
		m[2] = Math.Max(m[2], right);
		m[3] = Math.Max(m[3], bottom);
	}

	/// <summary>
	/// A line point relative to the photo's top-left: ref 1 measures from the right or bottom edge.
	/// </summary>
	private static PointF LinePoint(int refX, int x, int refY, int y, int pw, int ph)
	{
		return new PointF((refX == 1 ? pw : 0) + x, (refY == 1 ? ph : 0) + y);
	}

	/// <summary>
	/// The placeholder photo is one colour, so the rotation needs nothing beyond the sides that
	/// Render already swapped.
	/// </summary>
	private static void DrawPhoto(Graphics g, Color background, RenderOptions options, Rectangle photo, GraphicsPath shape)
	{
		using (Bitmap placeholder = new Bitmap(photo.Width, photo.Height))
		using (ImageAttributes attributes = new ImageAttributes())
		{
			using (Graphics pg = Graphics.FromImage(placeholder))
			{
				pg.Clear(background);
			}

			// Contrast scales each channel about the middle grey, brightness shifts it.
			float c = options.Contrast / 50f;
			float t = 0.5f * (1 - c) + (options.Brightness - 50) / 100f;
			attributes.SetColorMatrix(new ColorMatrix(new float[][] {
				new float[] { c, 0, 0, 0, 0 },
				new float[] { 0, c, 0, 0, 0 },
				new float[] { 0, 0, c, 0, 0 },
				new float[] { 0, 0, 0, 1, 0 },
				new float[] { t, t, t, 0, 1 } }));
			g.SetClip(shape);
			g.DrawImage(placeholder, photo, 0, 0, placeholder.Width, placeholder.Height, GraphicsUnit.Pixel, attributes);
			g.ResetClip();
		}
	}

	/// <summary>
	/// A rectangle whose corners (top-left, top-right, bottom-right, bottom-left) are rounded by
	/// their radius; a radius of 0 or less leaves the corner square.
	/// </summary>
	private static GraphicsPath RoundedRect(Rectangle r, int tl, int tr, int br, int bl)
	{
		GraphicsPath path = new GraphicsPath();
		if (tl > 0) path.AddArc(r.Left, r.Top, 2 * tl, 2 * tl, 180, 90); else path.AddLine(r.Left, r.Top, r.Left, r.Top);
		if (tr > 0) path.AddArc(r.Right - 2 * tr, r.Top, 2 * tr, 2 * tr, 270, 90); else path.AddLine(r.Right, r.Top, r.Right, r.Top);
		if (br > 0) path.AddArc(r.Right - 2 * br, r.Bottom - 2 * br, 2 * br, 2 * br, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
		if (bl > 0) path.AddArc(r.Left, r.Bottom - 2 * bl, 2 * bl, 2 * bl, 90, 90); else path.AddLine(r.Left, r.Bottom, r.Left, r.Bottom);
		path.CloseFigure();
		return path;
	}

	private static void DrawFrame(Graphics g, FrameItem f, Rectangle photo)
	{
		Rectangle outer = Rectangle.FromLTRB(photo.Left - f.framePositionLeft - f.frameThicknessLeft, photo.Top - f.framePositionTop - f.frameThicknessTop,
			photo.Right + f.framePositionRight + f.frameThicknessRight, photo.Bottom + f.framePositionBottom + f.frameThicknessBottom);
		using (GraphicsPath band = Band(f, outer, 0, 1))
		{
			if (band == null) return;
			if (f.frameShadow)
			{
				using (GraphicsPath shadow = (GraphicsPath)band.Clone())
				using (Matrix offset = new Matrix())
				using (SolidBrush dark = new SolidBrush(Color.FromArgb(80, 0, 0, 0)))
				{
					offset.Translate(ShadowOffset, ShadowOffset);
					shadow.Transform(offset);
					g.FillPath(dark, shadow);
				}
			}
			if (f.frameFillType == 5)
			{
				// Inner edge to outer edge: one ring per pixel of the thickest side, none overlapping, so alpha is kept.
				int steps = Math.Max(1, Math.Max(Math.Max(f.frameThicknessLeft, f.frameThicknessRight), Math.Max(f.frameThicknessTop, f.frameThicknessBottom)));
				SmoothingMode smoothing = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.None;
				for (int k = 0; k < steps; k++)
				{
					float t = (k + 0.5f) / steps;
					using (GraphicsPath ring = Band(f, outer, k / (float)steps, (k + 1) / (float)steps))
					using (SolidBrush brush = new SolidBrush(Color.FromArgb(Mix(f.frameColorStart.A, f.frameColorEnd.A, t), Mix(f.frameColorStart.R, f.frameColorEnd.R, t),
						Mix(f.frameColorStart.G, f.frameColorEnd.G, t), Mix(f.frameColorStart.B, f.frameColorEnd.B, t))))
					{
						if (ring != null) g.FillPath(brush, ring);
					}
				}
				g.SmoothingMode = smoothing;
				return;
			}
			using (Brush brush = f.frameFillType >= 1 && f.frameFillType <= 4
				? (Brush)new LinearGradientBrush(outer, f.frameColorStart, f.frameColorEnd, (LinearGradientMode)(f.frameFillType - 1))
				: new SolidBrush(f.frameColorStart))
			{
				g.FillPath(brush, band);
			}
		}
	}

	private static int Mix(int start, int end, float t)
	{
		return (int)(start * t + end * (1 - t) + 0.5f);
	}

	/// <summary>
	/// The part of a band between two insets (0 the outer edge, 1 the inner edge); null when empty.
	/// </summary>
	private static GraphicsPath Band(FrameItem f, Rectangle outer, float from, float to)
	{
		GraphicsPath path = Inset(f, outer, from);
		GraphicsPath hole = Inset(f, outer, to);
		if (path != null && hole != null) path.AddPath(hole, false);
		if (hole != null) hole.Dispose();
		return path;
	}

	/// <summary>
	/// The band's outline moved inward by the fraction t of each side's thickness, corner radii
	/// shrunk alike; null when nothing is left.
	/// </summary>
	private static GraphicsPath Inset(FrameItem f, Rectangle o, float t)
	{
		int l = (int)(f.frameThicknessLeft * t), tp = (int)(f.frameThicknessTop * t);
		int r = (int)(f.frameThicknessRight * t), b = (int)(f.frameThicknessBottom * t);
		Rectangle rect = Rectangle.FromLTRB(o.Left + l, o.Top + tp, o.Right - r, o.Bottom - b);
		if (rect.Width <= 0 || rect.Height <= 0) return null;
		return RoundedRect(rect, f.frameCornerRadiusTL - Math.Max(l, tp), f.frameCornerRadiusTR - Math.Max(r, tp),
			f.frameCornerRadiusBR - Math.Max(r, b), f.frameCornerRadiusBL - Math.Max(l, b));
	}

	private static void DrawLine(Graphics g, LineItem l, Rectangle photo)
	{
		PointF a = LinePoint(l.linePositionStartRefX, l.linePositionStartX, l.linePositionStartRefY, l.linePositionStartY, photo.Width, photo.Height);
		PointF b = LinePoint(l.linePositionEndRefX, l.linePositionEndX, l.linePositionEndRefY, l.linePositionEndY, photo.Width, photo.Height);
		a.X += photo.Left; a.Y += photo.Top;
		b.X += photo.Left; b.Y += photo.Top;
		if (a == b) return;
		using (Brush brush = l.lineFillType == 1 ? (Brush)new LinearGradientBrush(a, b, l.lineColorStart, l.lineColorEnd) : new SolidBrush(l.lineColorStart))
		using (Pen pen = new Pen(brush, l.lineThickness))
		{
			g.DrawLine(pen, a, b);
		}
	}

	private static void DrawInfo(Graphics g, InfoData2 info, Rectangle photo, GraphicsPath shape, Rectangle whole)
	{
		if (info.logoUse)
		{
			Image logo = null;
			try
			{
				logo = Image.FromFile(info.logoFileName);
			}
			catch (Exception)
			{
			}
			if (logo != null)
			{
				using (logo)
				using (ImageAttributes attributes = new ImageAttributes())
				{
					ColorMatrix alpha = new ColorMatrix();
					alpha.Matrix33 = info.logoOpacity / 255f;
					attributes.SetColorMatrix(alpha);
					Size size = new Size((int)(logo.Width * info.logoMagnifyFactor), (int)(logo.Height * info.logoMagnifyFactor));
					Point at = Place(info.logoPictureBorder ? photo : whole, info.logoPosition, info.logoHorOffset, info.logoVerOffset, size);
					g.DrawImage(logo, new Rectangle(at, size), 0, 0, logo.Width, logo.Height, GraphicsUnit.Pixel, attributes);
				}
			}
		}
		if (info.wmUse && info.wmText.Length > 0)
		{
			using (Font font = new Font(info.WMFont.FontFamily, info.WMFont.Size, info.WMFont.Style, GraphicsUnit.Pixel))
			{
				SizeF size = g.MeasureString(info.wmText, font);
				GraphicsState state = g.Save();
				g.SetClip(shape);
				g.TranslateTransform(photo.Left + photo.Width / 2f, photo.Top + photo.Height / 2f);
				g.RotateTransform(-info.wmAngle);
				if (info.wmTile)
				{
					float reach = (float)Math.Sqrt(photo.Width * photo.Width + photo.Height * photo.Height) / 2 + size.Width;
					for (float y = -reach; y < reach; y += size.Height * 2)
					{
						for (float x = -reach; x < reach; x += size.Width * 1.5f)
						{
							DrawText(g, info.wmText, font, x, y, info.wmOpacity, info.wmColor, info.wmHilightColor, info.wmDarkColor, info.wmType, info.wmEmbossedDepth);
						}
					}
				}
				else
				{
					DrawText(g, info.wmText, font, -size.Width / 2, -size.Height / 2, info.wmOpacity, info.wmColor, info.wmHilightColor, info.wmDarkColor, info.wmType, info.wmEmbossedDepth);
				}
				g.Restore(state);
			}
		}
		if (info.signatureUse && info.signatureText.Length > 0)
		{
			using (Font font = new Font(info.SignatureFont.FontFamily, info.SignatureFont.Size, info.SignatureFont.Style, GraphicsUnit.Pixel))
			using (SolidBrush box = new SolidBrush(Fade(info.signatureBkgColor, info.signatureOpacity)))
			{
				Size size = Size.Ceiling(g.MeasureString(info.signatureText, font));
				Point at = Place(info.signaturePictureBorder ? photo : whole, info.signaturePosition, info.signatureHorOffset, info.signatureVerOffset, size);
				g.FillRectangle(box, new Rectangle(at, size));
				DrawText(g, info.signatureText, font, at.X, at.Y, info.signatureOpacity, info.signatureColor, info.signatureHilightColor, info.signatureDarkColor, info.signatureType, info.signatureEmbossedDepth);
			}
		}
	}

	/// <summary>
	/// Position 0 top-left, 1 top-right, 2 bottom-left, 3 bottom-right; offsets point inward.
	/// </summary>
	private static Point Place(Rectangle area, int position, int hor, int ver, Size size)
	{
		int x = position == 1 || position == 3 ? area.Right - hor - size.Width : area.Left + hor;
		int y = position == 2 || position == 3 ? area.Bottom - ver - size.Height : area.Top + ver;
		return new Point(x, y);
	}

	private static Color Fade(Color c, int opacity)
	{
		return Color.FromArgb(c.A * opacity / 255, c);
	}

	/// <summary>
	/// Type 0 plain, 1 embossed (highlight up-left, dark down-right), 2 engraved (the two swapped).
	/// </summary>
	private static void DrawText(Graphics g, string text, Font font, float x, float y, int opacity,
		Color color, Color hilight, Color dark, int type, int depth)
	{
		float d = depth / 10f;
		if (type == 1 || type == 2)
		{
			using (SolidBrush up = new SolidBrush(Fade(type == 1 ? hilight : dark, opacity)))
			using (SolidBrush down = new SolidBrush(Fade(type == 1 ? dark : hilight, opacity)))
			{
				g.DrawString(text, font, up, x - d, y - d);
				g.DrawString(text, font, down, x + d, y + d);
			}
		}
		using (SolidBrush brush = new SolidBrush(Fade(color, opacity)))
		{
			g.DrawString(text, font, brush, x, y);
		}
	}
}
