using System;
using System.IO;

/// <summary>
/// Where the program keeps its files.
/// </summary>
internal static class FileStore
{
	/// <summary>
	/// The frames folder under the user's application data, ending with the directory separator.
	/// </summary>
	public static string FramesFolder
	{
		get
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FrameEditor", "Frames") + Path.DirectorySeparatorChar;
		}
	}

	/// <summary>
	/// Creates the folder when it is missing. True when it exists afterwards.
	/// </summary>
	public static bool EnsureDirectory(string path)
	{
		try
		{
			Directory.CreateDirectory(path);
		}
		catch (Exception)
		{
			return false;
		}
		return Directory.Exists(path);
	}
}
