using System.Drawing;

/// <summary>
/// Images and messages of the forms. The images are blank placeholders of icon size.
/// </summary>
internal static class IconResources
{
	private static Bitmap Blank(int size)
	{
		// A new 32-bit ARGB bitmap starts fully transparent.
		return new Bitmap(size, size);
	}

	public static Image NewFrame() { return Blank(16); }
	public static Image ActionOk() { return Blank(16); }
	public static Image ActionCancel() { return Blank(16); }
	public static Image ArrowDown() { return Blank(16); }
	public static Image ArrowUp() { return Blank(16); }
	public static Image Create3D() { return Blank(16); }
	public static Image Frame() { return Blank(16); }
	public static Image Line() { return Blank(16); }
	public static Image Pattern() { return Blank(8); }
	public static Image Plus() { return Blank(16); }
	public static Image Remove() { return Blank(16); }
	public static Image amt() { return Blank(16); }
	public static Image ann() { return Blank(16); }
	public static Image RotateLeft() { return Blank(16); }
	public static Image RotateRight() { return Blank(16); }
	public static Image Start() { return Blank(16); }

	public static string FenTitreAttention() { return "Attention"; }
	public static string FileOpenError() { return "The file {0} could not be opened."; }
	public static string FrameExistsQuestion() { return "A frame named {0} already exists. Replace it?"; }
	public static string FrameNameEmpty() { return "Please enter a name."; }
	public static string FrameNameInvalid() { return "The name contains characters that are not allowed in a file name."; }
	public static string FrameSaveError() { return "The file could not be saved."; }
}
