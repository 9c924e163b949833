/*
 * Hosts a ProcessingPanel on a shown form and clicks its private buttons, found by field name,
 * with PerformClick. Handlers added through the panel's Add...Handler methods record what they
 * receive in raised. The tests then assert the order and payload of events and the enabled state
 * of the buttons. The form is disposed after each test.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ProcessingPanelTests : IDisposable
{
	private readonly Form form = new Form();
	private readonly ProcessingPanel panel = new ProcessingPanel();
	/// <summary>
	/// These are the entries the handlers record, in the order the events fire.
	/// </summary>
	private readonly List<string> raised = new List<string>();

	public ProcessingPanelTests()
	{
		TestHome.Use();
		form.Controls.Add(panel);
		form.Show();
	}

	public void Dispose()
	{
		form.Dispose();
	}

	private T Field<T>(string name)
	{
		return (T)typeof(ProcessingPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
	}

	private void Click(string button)
	{
		Field<Button>(button).PerformClick();
	}

	[Fact]
	public void StartPauseFinishRaiseTheirHandlersWithTheMode()
	{
		// The started handler enables pause itself, because PerformClick does nothing on a
		// disabled button, and the pause click that follows must fire.
		panel.AddStartedHandler(delegate(object s, SelectionEventArgs e) { raised.Add("started " + e.Mode); panel.SetPauseEnabled(true); });
		panel.AddStoppedHandler(delegate(object s, SelectionEventArgs e) { raised.Add("stopped " + e.Mode); });
		panel.AddFinishedHandler(delegate(object s, SelectionEventArgs e) { raised.Add("finished " + e.Mode); });
		// Index 2 is what each handler later sees as e.Mode.
		Field<ComboBox>("selectionModeComboBox").SelectedIndex = 2;

		Click("startButton");
		Assert.False(Field<Button>("startButton").Enabled);
		Click("pauseButton");
		Click("finishButton");

		// After finish, only start is enabled again.
		Assert.Equal(new[] { "started 2", "stopped 2", "finished 2" }, raised);
		Assert.True(Field<Button>("startButton").Enabled);
		Assert.False(Field<Button>("pauseButton").Enabled);
		Assert.False(Field<Button>("finishButton").Enabled);
	}

	[Fact]
	public void RotationsRaiseTheirStep()
	{
		// The delegate is kept in a variable so that the same instance can be removed. The click
		// after removal records nothing.
		ProcessingPanel.RotationEventHandler handler = delegate(object s, RotationEventArgs e) { raised.Add(e.Angle.ToString()); };
		panel.AddRotatedHandler(handler);
		Click("rotateLeftButton");
		Click("rotateRightButton");
		panel.RemoveRotatedHandler(handler);
		Click("rotateRightButton");

		Assert.Equal(new[] { "-90", "90" }, raised);
	}

	[Fact]
	public void ApplyThenResetRestoresTheValues()
	{
		panel.AddApplyRequestedHandler(delegate { raised.Add("apply " + panel.GetBrightness()); });
		panel.AddResetRequestedHandler(delegate { raised.Add("reset " + panel.GetBrightness()); });
		panel.OwnerForm = form;
		panel.SetBrightness(80);
		panel.SetContrast(20);

		Click("applyButton");
		Assert.False(Field<Button>("applyButton").Enabled);
		Assert.True(Field<Button>("resetButton").Enabled);
		Click("resetButton");

		// The reset handler already sees brightness 50, so the values are restored before reset
		// handlers run. Contrast returns to 50 and the preset to index 0.
		Assert.Equal(new[] { "apply 80", "reset 50" }, raised);
		Assert.Equal(50, panel.GetContrast());
		Assert.Equal(0, panel.GetPresetIndex());
	}

	[Fact]
	public void StartAndResetWorkWithNoHandlersAdded()
	{
		panel.AddApplyRequestedHandler(delegate { raised.Add("apply"); });
		// Only an apply handler is added. Start and reset must still work with no handler of their
		// own.
		panel.OwnerForm = form;
		panel.SetBrightness(80);

		Click("startButton");
		Click("applyButton");
		Click("resetButton");

		Assert.False(Field<Button>("startButton").Enabled);
		Assert.True(Field<Button>("finishButton").Enabled);
		Assert.Equal(new[] { "apply" }, raised);
		Assert.Equal(50, panel.GetBrightness());
		// Reset still restores brightness 50 and leaves the cursor at Default.
		Assert.Equal(Cursors.Default, panel.Cursor);
	}

	[Fact]
	public void ControlsLieInsideThePanelWithoutOverlap()
	{
		// Only direct children are checked here, and any two of them overlapping fails the test.
		foreach (Control c in panel.Controls)
		{
			Assert.True(panel.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Bounds);
			foreach (Control other in panel.Controls)
				Assert.True(other == c || !c.Bounds.IntersectsWith(other.Bounds), c.Name + " overlaps " + other.Name);
		}
		Assert.Equal(5, Field<ComboBox>("presetComboBox").Items.Count);
		Assert.Equal(4, Field<ComboBox>("selectionModeComboBox").Items.Count);
	}
}
