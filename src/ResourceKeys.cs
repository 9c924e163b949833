/// <summary>
/// Looks up the program's numbered strings. The number is its own key: Get returns its decimal
/// digits, under which the resources that the forms look up are stored.
/// </summary>
internal static class ResourceKeys
{
	public static string Get(int key)
	{
		return key.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
