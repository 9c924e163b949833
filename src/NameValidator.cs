using System.IO;

/// <summary>
/// Checks that a design or info name can be used as a file name.
/// </summary>
internal static class NameValidator
{
	public static bool IsValidName(string name)
	{
		if (name.Trim().Length == 0)
			return false;

		return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
	}
}
