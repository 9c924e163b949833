using System.Windows.Forms;

/// <summary>
/// The main window.
/// </summary>
public sealed class MainForm : Form
{
}
