using System;
using System.IO;

/// <summary>
/// Points HOME (registry, settings, application data) at a temporary folder, once per test run.
/// </summary>
internal static class TestHome
{
	private static string home;

	public static string Use()
	{
		if (home == null)
		{
			home = Path.Combine(Path.GetTempPath(), "frameeditor-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			Environment.SetEnvironmentVariable("HOME", home);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
		}
		return home;
	}
}
