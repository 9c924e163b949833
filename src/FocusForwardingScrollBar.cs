/*
 * A vertical scroll bar that never keeps keyboard focus: it is left out of the tab order, and any
 * focus it gains is handed straight to its parent. The setters assign a property only when the new
 * value differs from the current one, so calling them repeatedly with unchanged values leaves the
 * control untouched. The visible-size getters return zero for a hidden bar, so a hidden
 * 17-pixel-wide bar reports width 0.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

internal sealed class FocusForwardingScrollBar : VScrollBar
{
    public FocusForwardingScrollBar()
    {
        this.TabStop = false;
        this.GotFocus += HandleGotFocus;
    }
    public void HandleGotFocus(object sender, EventArgs e)
    {
        // Moves focus to the containing control, so keystrokes go to the parent rather than to the
        // bar.
        this.Parent.Focus();
    }
    public void SetTop(int value)
    {
        if (this.Top != value)
        {
            this.Top = value;
        }
    }
    public void SetLeft(int value)
    {
        if (value != this.Left)
        {
            this.Left = value;
        }
    }
    public int GetVisibleWidth()
    {
        if (!this.Visible) return 0;
        return this.Width;
    }
    public void SetWidth(int value)
    {
        if (this.Width != value)
        {
            this.Width = value;
        }
    }
    public int GetVisibleHeight()
    {
        if (!this.Visible) return 0;
        return this.Height;
    }
    public void SetHeight(int value)
    {
        if (this.Height != value)
        {
            this.Height = value;
        }
    }
    public void SetVisible(bool visible)
    {
        if (this.Visible != visible)
        {
            this.Visible = visible;
        }
    }
    public void SetSmallChange(int value)
    {
        if (SmallChange != value)
        {
            SmallChange = value;
        }
    }
    public void SetLargeChange(int value)
    {
        if (LargeChange != value)
        {
            LargeChange = value;
        }
    }
    public void SetMaximum(int value)
    {
        if (Maximum != value)
        {
            Maximum = value;
        }
    }
}
