/*
 * A WinForms user control that gathers image adjustment values (quality, brightness, contrast and
 * a preset) and runs a start, pause and finish selection workflow with 90-degree rotation buttons.
 * It reports each user action by invoking one of several delegate fields, and callers subscribe to
 * these through the paired Add and Remove methods. Editing any value enables Apply. Apply raises
 * its event, then disables itself and enables Reset. The selectionActive flag is set by Start and
 * cleared by Pause and SetIdleState, and it decides whether changing the selection mode raises the
 * started event again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

public sealed class ProcessingPanel : UserControl
{
    public ProcessingPanel()
    {
        this.InitializeComponent();
        // Must run after InitializeComponent, because it assigns values and indexes on the
        // controls created there.
        this.InitializeState();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        // The base Dispose also disposes the child controls added to Controls in
        // InitializeComponent.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control and lays each one out from localized resources under keys from
    /// ResourceKeys.Get. It sets each numeric box to step by 5, wires the event handlers and adds
    /// the controls to the panel, all between BeginInit/EndInit and Suspend/ResumeLayout so layout
    /// is computed once.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ProcessingPanel));
        this.brightnessUpDown = new NumericUpDown();
        this.captionLabel1 = new Label();
        this.captionLabel2 = new Label();
        this.captionLabel3 = new Label();
        this.contrastUpDown = new NumericUpDown();
        this.applyButton = new Button();
        this.resetButton = new Button();
        this.qualityUpDown = new NumericUpDown();
        this.presetComboBox = new ComboBox();
        this.captionLabel4 = new Label();
        this.pictureBox1 = new PictureBox();
        this.startButton = new Button();
        this.selectionModeComboBox = new ComboBox();
        this.pauseButton = new Button();
        this.finishButton = new Button();
        this.pictureBox2 = new PictureBox();
        this.rotateLeftButton = new Button();
        this.rotateRightButton = new Button();
        ((ISupportInitialize)this.brightnessUpDown).BeginInit();
        ((ISupportInitialize)this.contrastUpDown).BeginInit();
        ((ISupportInitialize)this.qualityUpDown).BeginInit();
        ((ISupportInitialize)this.pictureBox1).BeginInit();
        ((ISupportInitialize)this.pictureBox2).BeginInit();
        base.SuspendLayout();
        this.brightnessUpDown.AccessibleDescription = null;
        this.brightnessUpDown.AccessibleName = null;
        resources.ApplyResources(this.brightnessUpDown, ResourceKeys.Get(1204507009));
        this.brightnessUpDown.Font = null;
        this.brightnessUpDown.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        this.brightnessUpDown.Name = ResourceKeys.Get(1204507009);
        this.brightnessUpDown.ValueChanged += this.brightnessUpDown_ValueChanged;
        this.captionLabel1.AccessibleDescription = null;
        this.captionLabel1.AccessibleName = null;
        resources.ApplyResources(this.captionLabel1, ResourceKeys.Get(1204517265));
        this.captionLabel1.Font = null;
        this.captionLabel1.Name = ResourceKeys.Get(1204517265);
        this.captionLabel2.AccessibleDescription = null;
        this.captionLabel2.AccessibleName = null;
        resources.ApplyResources(this.captionLabel2, ResourceKeys.Get(1204515188));
        this.captionLabel2.Font = null;
        this.captionLabel2.Name = ResourceKeys.Get(1204515188);
        this.captionLabel3.AccessibleDescription = null;
        this.captionLabel3.AccessibleName = null;
        resources.ApplyResources(this.captionLabel3, ResourceKeys.Get(1204515284));
        this.captionLabel3.Font = null;
        this.captionLabel3.Name = ResourceKeys.Get(1204515284);
        this.contrastUpDown.AccessibleDescription = null;
        this.contrastUpDown.AccessibleName = null;
        resources.ApplyResources(this.contrastUpDown, ResourceKeys.Get(1204507054));
        this.contrastUpDown.Font = null;
        this.contrastUpDown.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        this.contrastUpDown.Name = ResourceKeys.Get(1204507054);
        this.contrastUpDown.ValueChanged += this.contrastUpDown_ValueChanged;
        this.applyButton.AccessibleDescription = null;
        this.applyButton.AccessibleName = null;
        resources.ApplyResources(this.applyButton, ResourceKeys.Get(1204507081));
        this.applyButton.BackgroundImage = null;
        this.applyButton.Font = null;
        this.applyButton.Image = IconResources.ann();
        this.applyButton.Name = ResourceKeys.Get(1204507081);
        this.applyButton.UseVisualStyleBackColor = true;
        this.applyButton.Click += this.applyButton_Click;
        this.resetButton.AccessibleDescription = null;
        this.resetButton.AccessibleName = null;
        resources.ApplyResources(this.resetButton, ResourceKeys.Get(1204507135));
        this.resetButton.BackgroundImage = null;
        this.resetButton.Font = null;
        this.resetButton.Image = IconResources.amt();
        this.resetButton.Name = ResourceKeys.Get(1204507135);
        this.resetButton.UseVisualStyleBackColor = true;
        this.resetButton.Click += this.resetButton_Click;
        this.qualityUpDown.AccessibleDescription = null;
        this.qualityUpDown.AccessibleName = null;
        resources.ApplyResources(this.qualityUpDown, ResourceKeys.Get(1204507117));
        this.qualityUpDown.Font = null;
        this.qualityUpDown.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        this.qualityUpDown.Name = ResourceKeys.Get(1204507117);
        this.qualityUpDown.ValueChanged += this.qualityUpDown_ValueChanged;
        this.presetComboBox.AccessibleDescription = null;
        this.presetComboBox.AccessibleName = null;
        resources.ApplyResources(this.presetComboBox, ResourceKeys.Get(1204506888));
        this.presetComboBox.BackgroundImage = null;
        this.presetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.presetComboBox.Font = null;
        this.presetComboBox.FormattingEnabled = true;
        this.presetComboBox.Items.AddRange(new object[]
        {
            resources.GetString(ResourceKeys.Get(1204506931)),
            resources.GetString(ResourceKeys.Get(1204506968)),
            resources.GetString(ResourceKeys.Get(1204506948)),
            resources.GetString(ResourceKeys.Get(1204506976)),
            resources.GetString(ResourceKeys.Get(1204507276))
        });
        this.presetComboBox.Name = ResourceKeys.Get(1204506888);
        this.presetComboBox.SelectedIndexChanged += this.presetComboBox_SelectedIndexChanged;
        this.captionLabel4.AccessibleDescription = null;
        this.captionLabel4.AccessibleName = null;
        resources.ApplyResources(this.captionLabel4, ResourceKeys.Get(1204515933));
        this.captionLabel4.Font = null;
        this.captionLabel4.Name = ResourceKeys.Get(1204515933);
        this.pictureBox1.AccessibleDescription = null;
        this.pictureBox1.AccessibleName = null;
        resources.ApplyResources(this.pictureBox1, ResourceKeys.Get(1204507304));
        this.pictureBox1.BackgroundImage = null;
        this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
        this.pictureBox1.Font = null;
        this.pictureBox1.ImageLocation = null;
        this.pictureBox1.Name = ResourceKeys.Get(1204507304);
        this.pictureBox1.TabStop = false;
        this.startButton.AccessibleDescription = null;
        this.startButton.AccessibleName = null;
        resources.ApplyResources(this.startButton, ResourceKeys.Get(1204507358));
        this.startButton.BackgroundImage = null;
        this.startButton.Font = null;
        this.startButton.Image = IconResources.Start();
        this.startButton.Name = ResourceKeys.Get(1204507358);
        this.startButton.UseVisualStyleBackColor = true;
        this.startButton.Click += this.startButton_Click;
        this.selectionModeComboBox.AccessibleDescription = null;
        this.selectionModeComboBox.AccessibleName = null;
        resources.ApplyResources(this.selectionModeComboBox, ResourceKeys.Get(1204507341));
        this.selectionModeComboBox.BackgroundImage = null;
        this.selectionModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.selectionModeComboBox.Font = null;
        this.selectionModeComboBox.FormattingEnabled = true;
        this.selectionModeComboBox.Items.AddRange(new object[]
        {
            resources.GetString(ResourceKeys.Get(1204507382)),
            resources.GetString(ResourceKeys.Get(1204507153)),
            resources.GetString(ResourceKeys.Get(1204507187)),
            resources.GetString(ResourceKeys.Get(1204507229))
        });
        this.selectionModeComboBox.Name = ResourceKeys.Get(1204507341);
        this.selectionModeComboBox.SelectedIndexChanged += this.selectionModeComboBox_SelectedIndexChanged;
        this.pauseButton.AccessibleDescription = null;
        this.pauseButton.AccessibleName = null;
        resources.ApplyResources(this.pauseButton, ResourceKeys.Get(1204507263));
        this.pauseButton.BackgroundImage = null;
        this.pauseButton.Font = null;
        this.pauseButton.Image = IconResources.ann();
        this.pauseButton.Name = ResourceKeys.Get(1204507263);
        this.pauseButton.UseVisualStyleBackColor = true;
        this.pauseButton.Click += this.pauseButton_Click;
        this.finishButton.AccessibleDescription = null;
        this.finishButton.AccessibleName = null;
        resources.ApplyResources(this.finishButton, ResourceKeys.Get(1204507238));
        this.finishButton.BackgroundImage = null;
        this.finishButton.Font = null;
        this.finishButton.Image = IconResources.amt();
        this.finishButton.Name = ResourceKeys.Get(1204507238);
        this.finishButton.UseVisualStyleBackColor = true;
        this.finishButton.Click += this.finishButton_Click;
        this.pictureBox2.AccessibleDescription = null;
        this.pictureBox2.AccessibleName = null;
        resources.ApplyResources(this.pictureBox2, ResourceKeys.Get(1204507535));
        this.pictureBox2.BackgroundImage = null;
        this.pictureBox2.BorderStyle = BorderStyle.Fixed3D;
        this.pictureBox2.Font = null;
        this.pictureBox2.ImageLocation = null;
        this.pictureBox2.Name = ResourceKeys.Get(1204507535);
        this.pictureBox2.TabStop = false;
        this.rotateLeftButton.AccessibleDescription = null;
        this.rotateLeftButton.AccessibleName = null;
        resources.ApplyResources(this.rotateLeftButton, ResourceKeys.Get(1204507581));
        this.rotateLeftButton.BackgroundImage = null;
        this.rotateLeftButton.Font = null;
        this.rotateLeftButton.Image = IconResources.RotateLeft();
        this.rotateLeftButton.Name = ResourceKeys.Get(1204507581);
        this.rotateLeftButton.UseVisualStyleBackColor = true;
        this.rotateLeftButton.Click += this.rotateLeftButton_Click;
        this.rotateRightButton.AccessibleDescription = null;
        this.rotateRightButton.AccessibleName = null;
        resources.ApplyResources(this.rotateRightButton, ResourceKeys.Get(1204507558));
        this.rotateRightButton.BackgroundImage = null;
        this.rotateRightButton.Font = null;
        this.rotateRightButton.Image = IconResources.RotateRight();
        this.rotateRightButton.Name = ResourceKeys.Get(1204507558);
        this.rotateRightButton.UseVisualStyleBackColor = true;
        this.rotateRightButton.Click += this.rotateRightButton_Click;
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, ResourceKeys.Get(1204516167));
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = null;
        this.Controls.Add(this.rotateRightButton);
        this.Controls.Add(this.rotateLeftButton);
        this.Controls.Add(this.finishButton);
        this.Controls.Add(this.pauseButton);
        this.Controls.Add(this.selectionModeComboBox);
        this.Controls.Add(this.startButton);
        this.Controls.Add(this.pictureBox2);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.presetComboBox);
        this.Controls.Add(this.resetButton);
        this.Controls.Add(this.applyButton);
        this.Controls.Add(this.captionLabel4);
        this.Controls.Add(this.captionLabel3);
        this.Controls.Add(this.contrastUpDown);
        this.Controls.Add(this.captionLabel2);
        this.Controls.Add(this.captionLabel1);
        this.Controls.Add(this.qualityUpDown);
        this.Controls.Add(this.brightnessUpDown);
        this.Font = null;
        this.Name = ResourceKeys.Get(1204507598);
        ((ISupportInitialize)this.brightnessUpDown).EndInit();
        ((ISupportInitialize)this.contrastUpDown).EndInit();
        ((ISupportInitialize)this.qualityUpDown).EndInit();
        ((ISupportInitialize)this.pictureBox1).EndInit();
        ((ISupportInitialize)this.pictureBox2).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Synchronized locks on this instance, so concurrent Add and Remove calls cannot lose each
    /// other's updates. Combine with a null list returns the new handler alone.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddStartedHandler(ProcessingPanel.SelectionEventHandler handler)
    {
        this.startedHandlers = (ProcessingPanel.SelectionEventHandler)Delegate.Combine(this.startedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveStartedHandler(ProcessingPanel.SelectionEventHandler handler)
    {
        // Removing a handler that was never added leaves the list unchanged. Removing the last one
        // leaves null, which is why every raiser checks for null first.
        this.startedHandlers = (ProcessingPanel.SelectionEventHandler)Delegate.Remove(this.startedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddStoppedHandler(ProcessingPanel.SelectionEventHandler handler)
    {
        this.stoppedHandlers = (ProcessingPanel.SelectionEventHandler)Delegate.Combine(this.stoppedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveStoppedHandler(ProcessingPanel.SelectionEventHandler handler)
    {
        this.stoppedHandlers = (ProcessingPanel.SelectionEventHandler)Delegate.Remove(this.stoppedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddFinishedHandler(ProcessingPanel.SelectionEventHandler handler)
    {
        this.finishedHandlers = (ProcessingPanel.SelectionEventHandler)Delegate.Combine(this.finishedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveFinishedHandler(ProcessingPanel.SelectionEventHandler handler)
    {
        this.finishedHandlers = (ProcessingPanel.SelectionEventHandler)Delegate.Remove(this.finishedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddRotatedHandler(ProcessingPanel.RotationEventHandler handler)
    {
        this.rotatedHandlers = (ProcessingPanel.RotationEventHandler)Delegate.Combine(this.rotatedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveRotatedHandler(ProcessingPanel.RotationEventHandler handler)
    {
        this.rotatedHandlers = (ProcessingPanel.RotationEventHandler)Delegate.Remove(this.rotatedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddApplyRequestedHandler(EventHandler handler)
    {
        this.applyRequestedHandlers = (EventHandler)Delegate.Combine(this.applyRequestedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveApplyRequestedHandler(EventHandler handler)
    {
        this.applyRequestedHandlers = (EventHandler)Delegate.Remove(this.applyRequestedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddResetRequestedHandler(EventHandler handler)
    {
        this.resetRequestedHandlers = (EventHandler)Delegate.Combine(this.resetRequestedHandlers, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveResetRequestedHandler(EventHandler handler)
    {
        this.resetRequestedHandlers = (EventHandler)Delegate.Remove(this.resetRequestedHandlers, handler);
    }

    public int GetQuality()
    {
        // The decimal Value is cast to int, so any fractional part is truncated.
        return (int)this.qualityUpDown.Value;
    }

    public void SetQuality(int value)
    {
        // NumericUpDown throws ArgumentOutOfRangeException when the value lies outside the
        // control's Minimum and Maximum, which come from resources.
        this.qualityUpDown.Value = value;
    }

    public int GetBrightness()
    {
        return (int)this.brightnessUpDown.Value;
    }

    public void SetBrightness(int value)
    {
        this.brightnessUpDown.Value = value;
    }

    public int GetContrast()
    {
        return (int)this.contrastUpDown.Value;
    }

    public void SetContrast(int value)
    {
        this.contrastUpDown.Value = value;
    }

    public int GetPresetIndex()
    {
        // Returns -1 when no preset is selected.
        return this.presetComboBox.SelectedIndex;
    }

    public void SetPresetIndex(int value)
    {
        this.presetComboBox.SelectedIndex = value;
    }

    public void InitializeState()
    {
        this.ResetValues();
        // selectionActive is still false here, so this index change raises no started event.
        this.selectionModeComboBox.SelectedIndex = 1;
        this.SetIdleState();
    }

    /// <summary>
    /// Setting these values can fire ValueChanged and SelectedIndexChanged, and those handlers
    /// enable Apply.
    /// </summary>
    public void ResetValues()
    {
        this.qualityUpDown.Value = 50;
        this.brightnessUpDown.Value = 50;
        this.contrastUpDown.Value = 50;
        this.presetComboBox.SelectedIndex = 0;
        // Runs after the assignments above, so the change handlers they triggered cannot leave
        // Apply enabled after a reset.
        this.applyButton.Enabled = false;
        this.resetButton.Enabled = false;
    }

    public void SetPauseEnabled(bool enabled)
    {
        // Nothing in this control enables Pause itself; only this method or the idle and
        // mode-change paths change its state.
        this.pauseButton.Enabled = enabled;
    }

    public void SetIdleState()
    {
        this.startButton.Enabled = true;
        this.selectionModeComboBox.Enabled = true;
        this.pauseButton.Enabled = false;
        this.finishButton.Enabled = false;
        this.selectionActive = false;
    }

    /// <summary>
    /// Does nothing when no handler is subscribed. Handlers run synchronously under the wait
    /// cursor. If one throws, the cursor and button states are left as they were.
    /// </summary>
    private void applyButton_Click(object sender, EventArgs e)
    {
        if (this.applyRequestedHandlers != null)
        {
            this.Cursor = Cursors.WaitCursor;
            this.applyRequestedHandlers(this, new EventArgs());
            this.applyButton.Enabled = false;
            this.resetButton.Enabled = true;
            this.Cursor = Cursors.Default;
        }
    }

    private void resetButton_Click(object sender, EventArgs e)
    {
        // Reset does nothing until OwnerForm has been assigned.
        if (this.OwnerForm != null)
        {
            this.Cursor = Cursors.WaitCursor;
            // Values are reset before the event is raised, so handlers reading the getters see the
            // defaults, for example 50 for quality.
            this.ResetValues();
            if (this.resetRequestedHandlers != null)
            {
                this.resetRequestedHandlers(this, new EventArgs());
            }
            this.Cursor = Cursors.Default;
        }
    }

    private void startButton_Click(object sender, EventArgs e)
    {
        this.startButton.Enabled = false;
        // The mode box stays enabled, so the user can switch mode mid-selection, which re-raises
        // started through the handler below.
        this.selectionModeComboBox.Enabled = true;
        this.finishButton.Enabled = true;
        this.selectionActive = true;
        this.Cursor = Cursors.WaitCursor;
        if (this.startedHandlers != null)
        {
            this.startedHandlers(this, new SelectionEventArgs(this.selectionModeComboBox.SelectedIndex));
        }
        this.Cursor = Cursors.Default;
    }

    private void selectionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Mode changes outside an active selection only change the index and raise nothing.
        if (this.selectionActive)
        {
            this.Cursor = Cursors.WaitCursor;
            // Pause is disabled on every mode switch while a selection is active, and it stays off
            // until SetPauseEnabled(true) is called.
            this.pauseButton.Enabled = false;
            if (this.startedHandlers != null)
            {
                this.startedHandlers(this, new SelectionEventArgs(this.selectionModeComboBox.SelectedIndex));
            }
            this.Cursor = Cursors.Default;
        }
    }

    private void pauseButton_Click(object sender, EventArgs e)
    {
        if (this.stoppedHandlers != null)
        {
            this.stoppedHandlers(this, new SelectionEventArgs(this.selectionModeComboBox.SelectedIndex));
        }
        // After a pause, Start and the mode box stay locked, and Finish is the only way back to
        // the idle state.
        this.startButton.Enabled = false;
        this.selectionModeComboBox.Enabled = false;
        this.pauseButton.Enabled = false;
        this.finishButton.Enabled = true;
        this.selectionActive = false;
    }

    private void finishButton_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        if (this.finishedHandlers != null)
        {
            this.finishedHandlers(this, new SelectionEventArgs(this.selectionModeComboBox.SelectedIndex));
        }
        // Finish returns the panel to idle whether or not any handler was subscribed.
        this.SetIdleState();
        this.Cursor = Cursors.Default;
    }

    private void rotateLeftButton_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        // The angle accumulates signed degrees without wrapping. For example, right, right, left
        // gives 90 + 90 - 90 = 90. The event carries only the ±90 step, not the running total.
        this.rotationAngle -= 90.0;
        if (this.rotatedHandlers != null)
        {
            this.rotatedHandlers(this, new RotationEventArgs(-90));
        }
        this.Cursor = Cursors.Default;
    }

    private void rotateRightButton_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        this.rotationAngle += 90.0;
        if (this.rotatedHandlers != null)
        {
            this.rotatedHandlers(this, new RotationEventArgs(90));
        }
        this.Cursor = Cursors.Default;
    }

    private void qualityUpDown_ValueChanged(object sender, EventArgs e)
    {
        // Any edit to a value, including one made by a setter, marks the settings as pending
        // Apply.
        this.applyButton.Enabled = true;
    }

    private void brightnessUpDown_ValueChanged(object sender, EventArgs e)
    {
        this.applyButton.Enabled = true;
    }

    private void contrastUpDown_ValueChanged(object sender, EventArgs e)
    {
        this.applyButton.Enabled = true;
    }

    private void presetComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.applyButton.Enabled = true;
    }

    private IContainer components;

    private NumericUpDown brightnessUpDown;

    private Label captionLabel1;

    private Label captionLabel2;

    private Label captionLabel3;

    private NumericUpDown contrastUpDown;

    private Button applyButton;

    private Button resetButton;

    private NumericUpDown qualityUpDown;

    private ComboBox presetComboBox;

    private Label captionLabel4;

    private PictureBox pictureBox1;

    private Button startButton;

    private ComboBox selectionModeComboBox;

    private Button pauseButton;

    private Button finishButton;

    private PictureBox pictureBox2;

    private Button rotateLeftButton;

    private Button rotateRightButton;

    /// <summary>
    /// True between Start and Pause or idle, and gates whether mode changes raise the started
    /// event.
    /// </summary>
    private bool selectionActive;

    private double rotationAngle;

    /// <summary>
    /// Each delegate field stays null while it has no subscribers.
    /// </summary>
    private ProcessingPanel.SelectionEventHandler startedHandlers;

    private ProcessingPanel.SelectionEventHandler stoppedHandlers;

    private ProcessingPanel.SelectionEventHandler finishedHandlers;

    private ProcessingPanel.RotationEventHandler rotatedHandlers;

    private EventHandler applyRequestedHandlers;

    private EventHandler resetRequestedHandlers;

    /// <summary>
    /// Must be set by the host before the Reset button has any effect.
    /// </summary>
    public Form OwnerForm;

    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

    public delegate void RotationEventHandler(object sender, RotationEventArgs e);
}
