using System;

internal sealed partial class NoFocusScrollBar
{
	private void OnScrollBarGotFocus(object sender, EventArgs e)
	{
		// Focus goes straight back to the parent, as FocusForwardingScrollBar does.
		this.Parent.Focus();
	}
}
