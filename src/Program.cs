using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// The program's start: opens the main window.
	/// </summary>
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.Run(new MainForm());
	}
}
