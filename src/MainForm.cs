/*
 * Main window: it restores its size, location and window state from user settings, and saves them
 * again on closing. Menu commands open the frame editor, either empty or loaded from a file picked
 * in the frames folder. They also open the info settings dialog and a modeless image editor. After
 * the editor closes with OK, the saved design is read back from its XML file into the viewer. The
 * processing panel's events write brightness, contrast and rotation into the viewer's
 * RenderOptions and redraw.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using GoodFrame;
using GoodFrame.Properties;

/// <summary>
/// The main window: the preview of the current design, the processing panel, and the commands
/// that open the editors.
/// </summary>
public sealed class MainForm : Form
{
	private MenuStrip menuStrip;
	private ToolStripMenuItem fileMenu;
	private ToolStripMenuItem newFrameMenuItem;
	private ToolStripMenuItem openFrameMenuItem;
	private ToolStripMenuItem infoSettingsMenuItem;
	private ToolStripMenuItem imageEditorMenuItem;
	private FrameViewer frameViewer;
	private ProcessingPanel processingPanel;
	private OpenFileDialog openFrameDialog;

	public MainForm()
	{
		InitializeComponent();

		this.Size = Settings.Default.WindowSize;
		// The location has no default: it is empty until the first close saves one.
		if (Settings.Default.WindowLocation != Point.Empty)
		{
			// Without a manual start position, WinForms ignores the Location set on the next line.
			this.StartPosition = FormStartPosition.Manual;
			this.Location = Settings.Default.WindowLocation;
		}
		// The state is stored as an int and cast back to the enum.
		this.WindowState = (FormWindowState)Settings.Default.WindowState;

		processingPanel.OwnerForm = this;
		// Apply and reset share one handler, because both just reread brightness and contrast from
		// the panel.
		processingPanel.AddApplyRequestedHandler(new EventHandler(OnValuesRequested));
		processingPanel.AddResetRequestedHandler(new EventHandler(OnValuesRequested));
		processingPanel.AddRotatedHandler(new ProcessingPanel.RotationEventHandler(OnRotated));
		processingPanel.AddStartedHandler(new ProcessingPanel.SelectionEventHandler(OnStarted));
	}

	private void InitializeComponent()
	{
		this.menuStrip = new MenuStrip();
		this.fileMenu = new ToolStripMenuItem();
		this.newFrameMenuItem = new ToolStripMenuItem();
		this.openFrameMenuItem = new ToolStripMenuItem();
		this.infoSettingsMenuItem = new ToolStripMenuItem();
		this.imageEditorMenuItem = new ToolStripMenuItem();
		this.frameViewer = new FrameViewer();
		this.processingPanel = new ProcessingPanel();
		this.openFrameDialog = new OpenFileDialog();
		this.menuStrip.SuspendLayout();
		this.SuspendLayout();
		// 
		// menuStrip
		// 
		this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenu });
		this.menuStrip.Name = "menuStrip";
		// 
		// fileMenu
		// 
		this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] { this.newFrameMenuItem, this.openFrameMenuItem, this.infoSettingsMenuItem, this.imageEditorMenuItem });
		this.fileMenu.Name = "fileMenu";
		this.fileMenu.Text = "&File";
		// 
		// newFrameMenuItem
		// 
		this.newFrameMenuItem.Name = "newFrameMenuItem";
		this.newFrameMenuItem.Text = "&New frame...";
		this.newFrameMenuItem.Click += new EventHandler(this.OnNewFrameClick);
		// 
		// openFrameMenuItem
		// 
		this.openFrameMenuItem.Name = "openFrameMenuItem";
		this.openFrameMenuItem.Text = "&Open frame...";
		this.openFrameMenuItem.Click += new EventHandler(this.OnOpenFrameClick);
		// 
		// infoSettingsMenuItem
		// 
		this.infoSettingsMenuItem.Name = "infoSettingsMenuItem";
		this.infoSettingsMenuItem.Text = "&Info settings...";
		this.infoSettingsMenuItem.Click += new EventHandler(this.OnInfoSettingsClick);
		// 
		// imageEditorMenuItem
		// 
		this.imageEditorMenuItem.Name = "imageEditorMenuItem";
		this.imageEditorMenuItem.Text = "I&mage editor...";
		this.imageEditorMenuItem.Click += new EventHandler(this.OnImageEditorClick);
		// 
		// frameViewer
		// 
		this.frameViewer.Dock = DockStyle.Fill;
		this.frameViewer.Name = "frameViewer";
		// 
		// processingPanel
		// 
		this.processingPanel.Dock = DockStyle.Right;
		this.processingPanel.Name = "processingPanel";
		// 
		// openFrameDialog
		// 
		this.openFrameDialog.Filter = "Frame designs|*.*";
		// 
		// MainForm
		// 
		this.Controls.Add(this.frameViewer);
		this.Controls.Add(this.processingPanel);
		this.Controls.Add(this.menuStrip);
		this.MainMenuStrip = this.menuStrip;
		this.Name = "MainForm";
		this.Text = "FrameEditor";
		this.menuStrip.ResumeLayout(false);
		this.menuStrip.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		Settings.Default.WindowState = (int)this.WindowState;
		// Bounds are saved only in Normal state, so closing while maximized or minimized keeps the
		// last normal size and place for the next start.
		if (this.WindowState == FormWindowState.Normal)
		{
			Settings.Default.WindowSize = this.Size;
			Settings.Default.WindowLocation = this.Location;
		}
		Settings.Default.Save();
		base.OnFormClosing(e);
	}

	private void OnNewFrameClick(object sender, EventArgs e)
	{
		// The editor is sized from the viewer's client area and is disposed after the dialog,
		// whatever its result.
		using (FrameEditorForm editor = new FrameEditorForm(frameViewer.ClientSize))
		{
			ShowFrameEditor(editor);
		}
	}

	private void OnOpenFrameClick(object sender, EventArgs e)
	{
		openFrameDialog.InitialDirectory = FileStore.FramesFolder;
		if (openFrameDialog.ShowDialog(this) != DialogResult.OK)
			return;

		using (FrameEditorForm editor = new FrameEditorForm(frameViewer.ClientSize))
		{
			// When LoadFrame returns false, the editor is never shown.
			if (editor.LoadFrame(openFrameDialog.FileName))
				ShowFrameEditor(editor);
		}
	}

	/// <summary>
	/// Shows the editor; after OK the preview shows the design just saved, read back from its file.
	/// </summary>
	private void ShowFrameEditor(FrameEditorForm editor)
	{
		if (editor.ShowDialog(this) != DialogResult.OK)
			return;

		// This path must match the file the editor saved under its frame name; if no such file
		// exists, FileMode.Open throws.
		string filePath = FileStore.FramesFolder + ResourceKeys.Get(1204517115) + editor.GetFrameName() + ResourceKeys.Get(1204508912);
		using (FileStream stream = new FileStream(filePath, FileMode.Open))
		{
			frameViewer.FrameData = (FrameData2)new XmlSerializer(typeof(FrameData2)).Deserialize(stream);
		}
		frameViewer.UpdatePreview();
	}

	private void OnInfoSettingsClick(object sender, EventArgs e)
	{
		// Info files live in FrameEditor\Info under the per-user application data folder.
		string infoFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FrameEditor", "Info");
		using (SettingsForm settings = new SettingsForm(infoFolder, frameViewer.ClientSize, frameViewer.FrameData))
		{
			settings.ShowDialog(this);
		}
	}

	private void OnImageEditorClick(object sender, EventArgs e)
	{
		// The image editor is modeless and not disposed here, so each click opens another one.
		new ImageEditorForm().Show();
	}

	private void OnValuesRequested(object sender, EventArgs e)
	{
		frameViewer.RenderOptions.Brightness = processingPanel.GetBrightness();
		frameViewer.RenderOptions.Contrast = processingPanel.GetContrast();
		frameViewer.UpdatePreview();
	}

	private void OnRotated(object sender, RotationEventArgs e)
	{
		// Rotation accumulates without wrapping: two 90 steps give 180, and four more give 540.
		frameViewer.RenderOptions.Rotation += e.Angle;
		frameViewer.UpdatePreview();
	}

	private void OnStarted(object sender, SelectionEventArgs e)
	{
		processingPanel.SetPauseEnabled(true);
	}
}
