/*
 * Drives FrameEditorForm through reflection. Private fields are read by name, event handlers are
 * invoked directly with a null sender, and grid clicks are sent to the grid's protected
 * OnMouseDown. Every editor opened goes into a list and is disposed after its test. Answer
 * dismisses modal message boxes from a timer, so handlers that show them return instead of
 * blocking. It also counts the boxes, which lets a test tell a silent save from one that warned or
 * asked. Names is used after every change to check that the model's item list and the grid rows
 * still agree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GoodFrame;
using Xunit;

public class FrameEditorFormTests : IDisposable
{
	/// <summary>
	/// Each editor opened by Open is stored here so that Dispose can close it, even when an
	/// assertion fails partway through a test.
	/// </summary>
	private readonly List<Form> forms = new List<Form>();
	private readonly FrameEditorForm form;

	public FrameEditorFormTests()
	{
		TestHome.Use();
		form = Open();
	}

	public void Dispose()
	{
		foreach (Form f in forms)
			f.Dispose();
	}

	private FrameEditorForm Open()
	{
		// Each editor gets a 400x300 size and is shown before the test touches it.
		FrameEditorForm f = new FrameEditorForm(new Size(400, 300));
		forms.Add(f);
		f.Show();
		return f;
	}

	private static T Get<T>(FrameEditorForm f, string name)
	{
		// GetField returns null for an unknown name, so a mistyped field name fails with a
		// NullReferenceException, not a clear message.
		return (T)typeof(FrameEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
	}

	private static void Call(FrameEditorForm f, string handler, EventArgs e = null)
	{
		// Handlers take a (sender, e) pair. The sender is always null here, and e falls back to
		// EventArgs.Empty when none is given.
		typeof(FrameEditorForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, e ?? EventArgs.Empty });
	}

	private static string PathOf(string name)
	{
		// This is the file a design saved under this name is read back from in the tests below.
		// The name sits between two fixed strings inside FramesFolder.
		return FileStore.FramesFolder + "1204517115" + name + "1204508912";
	}

	/// <summary>Runs the action, answering each message box it shows; returns how many were shown.</summary>
	internal static int Answer(DialogResult answer, Action action)
	{
		// Forms already open are recorded first, so that only windows the action itself opens get
		// answered.
		List<Form> seen = new List<Form>();
		foreach (Form open in Application.OpenForms)
			seen.Add(open);
		int before = seen.Count;
		using (Timer timer = new Timer())
		{
			timer.Interval = 100;
			// On each tick, at most one unseen window is marked seen and given the answer. Setting
			// DialogResult on a modal form closes it.
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
					if (!seen.Contains(open))
					{
						seen.Add(open);
						open.DialogResult = answer;
						break;
					}
			};
			timer.Start();
			// The action runs on this thread. The timer still ticks while a modal dialog is up,
			// because the dialog pumps its own message loop.
			action();
			timer.Stop();
		}
		// This is the number of new windows answered. For example, 0 means the save showed
		// nothing, and 1 means exactly one box was dismissed.
		return seen.Count - before;
	}

	private static int SaveAs(FrameEditorForm f, string name, DialogResult answer = DialogResult.No)
	{
		Get<TextBox>(f, "textFrameName").Text = name;
		// Any prompt the OK click raises is answered with No unless the caller passes another
		// answer.
		return Answer(answer, delegate { Call(f, "buttonOk_Click"); });
	}

	/// <summary>A click on the grid cell in the given row and column (rows and columns as the form sizes them).</summary>
	private static void ClickCell(FrameEditorForm f, int row, int col)
	{
		SourceGrid.Grid grid = Get<SourceGrid.Grid>(f, "gridGridItems");
		// x is 20 for column 0, the checkbox, and 100 for any other column value. y is the middle
		// of a 25-pixel row that starts at y=1. For example, row 2 gives 1 + 50 + 12 = 63.
		typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, col == 0 ? 20 : 100, 1 + 25 * row + 12, 0) });
	}

	private static string Names(FrameEditorForm f)
	{
		SourceGrid.Grid grid = Get<SourceGrid.Grid>(f, "gridGridItems");
		string model = "", shown = "";
		// The model string adds "(hidden) " to invisible items. The grid string is built from row
		// 1 onward, with column 2 as the name and column 0 as the visibility checkbox.
		foreach (DrawingItem item in Get<FrameData2>(f, "frameData").listDrawingItems)
			model += item.GetName() + (item.isVisible() ? " " : "(hidden) ");
		for (int r = 1; r < grid.Rows.Count; r++)
			shown += grid[r, 2].Value + (((SourceGrid.Cells.CheckBox)grid[r, 0]).Checked ? " " : "(hidden) ");
		// Every call also asserts that the grid mirrors the model in order and visibility.
		Assert.Equal(model, shown);
		// Trim removes the trailing space, so an empty item list gives "".
		return model.Trim();
	}

	[Fact]
	public void ControlsLieInsideTheirParentsWithTextAndNoOverlap()
	{
		CheckChildren(form);
	}

	/// <summary>
	/// Walks every control recursively. Each child must lie inside its parent's client area, each
	/// label and button needs text, and the only overlap allowed is between two controls whose
	/// names both start with activityBorder.
	/// </summary>
	private static void CheckChildren(Control parent)
	{
		foreach (Control c in parent.Controls)
		{
			Assert.True(parent.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Bounds);
			if (c is Label || c is ButtonBase)
				Assert.NotEqual("", c.Text);
			foreach (Control other in parent.Controls)
				if (other != c && c.Bounds.IntersectsWith(other.Bounds))
					Assert.True(c.Name.StartsWith("activityBorder") && other.Name.StartsWith("activityBorder"), c.Name + " overlaps " + other.Name);
			// Grids are not descended into, so their internal child controls are not checked.
			if (!(c is SourceGrid.Grid))
				CheckChildren(c);
		}
	}

	[Fact]
	public void EyedropperMouseDownSetsTheCursor()
	{
		foreach (string button in new[] { "buttonElementFrameStartColor", "buttonElementFrameEndColor", "buttonElementPhotoBackground", "buttonLineStartColor", "buttonLineEndColor" })
		{
			// The cursor is reset to Default before each button, so each MouseDown handler must
			// change it on its own.
			form.Cursor = Cursors.Default;
			Call(form, button + "_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
			Assert.NotEqual(Cursors.Default, form.Cursor);
		}
	}

	[Fact]
	public void SavedDesignLoadsBackWithItemsColoursAndOrder()
	{
		Get<PictureBox>(form, "pictureBoxStartColor").BackColor = Color.FromArgb(200, 100, 0);
		// The start alpha is typed into the spinner as text. It comes back below as the alpha of
		// the saved start colour.
		Get<NumericSpinner>(form, "nudNumberAlphaStart").Text = "50";
		Call(form, "buttonAddLine_Click");
		Get<PictureBox>(form, "pictureBoxLineStartColor").BackColor = Color.FromArgb(10, 20, 30);
		Get<NumericSpinner>(form, "nudNumberAlphaLineStart").Text = "100";
		Get<NumericSpinner>(form, "nudLineThickness").Text = "7";
		// 0 means the save raised no message box. A DialogResult of OK means the editor accepted
		// the design.
		Assert.Equal(0, SaveAs(form, "Design"));
		Assert.Equal(DialogResult.OK, form.DialogResult);

		FrameEditorForm other = Open();
		Assert.True(other.LoadFrame(PathOf("Design")));
		Assert.Equal("Frame Border1 Line2", Names(other));
		Assert.Equal("Design", Get<TextBox>(other, "textFrameName").Text);
		List<DrawingItem> items = Get<FrameData2>(other, "frameData").listDrawingItems;
		// Alpha 50 from the spinner and RGB 200, 100, 0 from the picture box combine into the
		// stored frameColorStart.
		Assert.Equal(Color.FromArgb(50, 200, 100, 0).ToArgb(), ((FrameItem)items[0]).frameColorStart.ToArgb());
		Assert.Equal(Color.FromArgb(100, 10, 20, 30).ToArgb(), ((LineItem)items[1]).lineColorStart.ToArgb());
		Assert.Equal(7, ((LineItem)items[1]).lineThickness);
	}

	[Fact]
	public void RemoveAndMovesKeepModelGridAndCheckboxesInStep()
	{
		Call(form, "buttonAddLine_Click");
		Call(form, "buttonAddNew_Click");
		// Adding a line gives Line2, and adding a frame gives Frame Border3 at the end. Move up
		// then lifts that new frame above Line2.
		Call(form, "buttonMoveUp_Click");
		Assert.Equal("Frame Border1 Frame Border3 Line2", Names(form));

		// Clicking the checkbox of row 2 hides the item shown there, Frame Border3.
		ClickCell(form, 2, 0);
		Assert.Equal("Frame Border1 Frame Border3(hidden) Line2", Names(form));

		// Clicking the name cell of row 1 selects Frame Border1, and Remove deletes it. The next
		// checkbox click in row 2 then hides Line2.
		ClickCell(form, 1, 2);
		Call(form, "buttonRemove_Click");
		ClickCell(form, 2, 0);
		Assert.Equal("Frame Border3(hidden) Line2(hidden)", Names(form));

		ClickCell(form, 1, 2);
		// Row 1 now holds the hidden Frame Border3, which moves below Line2. The checkbox click in
		// row 2 then makes it visible again.
		Call(form, "buttonMoveDown_Click");
		ClickCell(form, 2, 0);
		Assert.Equal("Line2(hidden) Frame Border3", Names(form));

		// With every item removed no row is selected, and the buttons do nothing.
		Call(form, "buttonRemove_Click");
		// The first two removes empty the list. The remaining calls run with nothing selected.
		Call(form, "buttonRemove_Click");
		Call(form, "buttonRemove_Click");
		Call(form, "buttonMoveUp_Click");
		Call(form, "buttonMoveDown_Click");
		Assert.Equal("", Names(form));
	}

	[Fact]
	public void EmptyOrInvalidNameWritesNoFile()
	{
		// Each bad name shows exactly one message box. The form stays open with DialogResult None.
		Assert.Equal(1, SaveAs(form, ""));
		Assert.Equal(1, SaveAs(form, "bad/name"));
		Assert.Equal(DialogResult.None, form.DialogResult);
		Assert.False(File.Exists(PathOf("")));
		// This is the folder that the slash in "bad/name" would create if the name were used as
		// given.
		Assert.False(Directory.Exists(FileStore.FramesFolder + "1204517115bad"));
	}

	[Fact]
	public void OkOverAnotherEditorsDesignAsksAndNoKeepsItThroughASaveUnderAnotherName()
	{
		FrameEditorForm other = Open();
		// Another editor writes "Shared" first. Its bytes are kept so they can be compared after
		// the second editor tries the same name.
		SaveAs(other, "Shared");
		byte[] before = File.ReadAllBytes(PathOf("Shared"));
		Get<NumericSpinner>(form, "nudNumberRadiusTL").Text = "9";

		// One prompt is shown and answered No. The form stays open and the other editor's file
		// stays byte for byte the same.
		Assert.Equal(1, SaveAs(form, "Shared"));
		Assert.Equal(DialogResult.None, form.DialogResult);
		Assert.Equal(before, File.ReadAllBytes(PathOf("Shared")));

		// A free name then saves with no prompt, and "Shared" is still untouched.
		Assert.Equal(0, SaveAs(form, "Shared2"));
		Assert.Equal(DialogResult.OK, form.DialogResult);
		Assert.True(File.Exists(PathOf("Shared2")));
		Assert.Equal(before, File.ReadAllBytes(PathOf("Shared")));
	}

	[Fact]
	public void RenameDeletesTheOldFileAndAsksBeforeReplacingAnother()
	{
		SaveAs(form, "Old");
		SaveAs(Open(), "Taken");
		byte[] taken = File.ReadAllBytes(PathOf("Taken"));
		FrameEditorForm other = Open();
		// This editor's design comes from the "Old" file. The radius edit then makes it differ
		// from what was saved.
		Assert.True(other.LoadFrame(PathOf("Old")));
		Get<NumericSpinner>(other, "nudNumberRadiusTL").Text = "9";

		// Renaming onto a name another file already uses asks once. Answering No keeps both
		// "Taken" and "Old" as they were.
		Assert.Equal(1, SaveAs(other, "Taken"));
		Assert.Equal(DialogResult.None, other.DialogResult);
		Assert.Equal(taken, File.ReadAllBytes(PathOf("Taken")));
		Assert.True(File.Exists(PathOf("Old")));

		// Saving under a free name writes "New" and removes "Old", the file this editor loaded
		// from.
		Assert.Equal(0, SaveAs(other, "New"));
		Assert.True(File.Exists(PathOf("New")));
		Assert.False(File.Exists(PathOf("Old")));
	}

	[Fact]
	public void LoadFrameOfBrokenFileReturnsFalse()
	{
		// TestHome.Use returns a folder, which here holds an XML file cut off after its first
		// element.
		string path = Path.Combine(TestHome.Use(), "broken.xml");
		File.WriteAllText(path, "<FrameData2><frameName>");
		bool loaded = true;

		// The failed load shows one message box and returns false. The form keeps its default
		// single-item design.
		Assert.Equal(1, Answer(DialogResult.OK, delegate { loaded = form.LoadFrame(path); }));
		Assert.False(loaded);
		Assert.Equal("Frame Border1", Names(form));
	}

	[Fact]
	public void LineStartPickSamplesTheScreenIntoTheLineColour()
	{
		Call(form, "buttonAddLine_Click");
		PictureBox target = Get<PictureBox>(form, "pictureBoxPhotoSize");
		target.BackColor = Color.FromArgb(12, 200, 34);
		Button pick = Get<Button>(form, "buttonLineStartColor");
		form.Refresh();
		// Roughly 400 ms of message pumping lets the coloured picture box reach the screen before
		// its pixels are sampled.
		for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
		// The centre of the target is turned into the button's client coordinates, because the
		// MouseUp arguments are relative to the button.
		Point over = pick.PointToClient(target.PointToScreen(new Point(target.Width / 2, target.Height / 2)));
		MouseEventArgs release = new MouseEventArgs(MouseButtons.Left, 1, over.X, over.Y, 0);

		// A click (press, release, then Click) starts a pick that the next release ends.
		pick.PerformClick();
		// The release is invoked with the button as sender and a point over the target. It must
		// copy the sampled colour into the line start swatch and restore the default cursor.
		typeof(FrameEditorForm).GetMethod("buttonLineStartColor_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { pick, release });

		Assert.Equal(target.BackColor.ToArgb(), Get<PictureBox>(form, "pictureBoxLineStartColor").BackColor.ToArgb());
		Assert.Equal(Cursors.Default, form.Cursor);
	}

	[Fact]
	public void ColourDialogKeepsCustomColoursInTheRegistry()
	{
		byte[] saved = new byte[64];
		// Before the dialog opens, a 64-byte custom colour array with one value at offset 8 is
		// stored under the current user's key.
		BitConverter.GetBytes(0x123456).CopyTo(saved, 8);
		Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\AbodePhoto").SetValue("AbodeColorsArray", saved);
		Get<ColorDialog>(form, "colorDialog").Color = Color.Red;

		Answer(DialogResult.OK, delegate { Call(form, "Create3DStartColor_Click"); });

		Assert.Equal(Color.Red.ToArgb(), Get<PictureBox>(form, "pictureBoxStartColor").BackColor.ToArgb());
		// After the OK round trip, the registry value still equals the bytes written before the
		// dialog.
		Assert.Equal(saved, (byte[])Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\AbodePhoto").GetValue("AbodeColorsArray"));

		Get<ColorDialog>(form, "colorDialog").Color = Color.Blue;
		// Cancel leaves the start colour red, even though the dialog now holds blue.
		Answer(DialogResult.Cancel, delegate { Call(form, "Create3DStartColor_Click"); });
		Assert.Equal(Color.Red.ToArgb(), Get<PictureBox>(form, "pictureBoxStartColor").BackColor.ToArgb());
	}
}
