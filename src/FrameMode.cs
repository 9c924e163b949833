using System;
using System.Drawing;
using System.Drawing.Imaging;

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
}
