/*
 * Horizontal scroll bar kept out of the tab order, with a focus handler.
 */
using System.Windows.Forms;

internal sealed partial class NoFocusScrollBar: HScrollBar
{
    public NoFocusScrollBar() {
		this.TabStop = false;
		this.GotFocus += OnScrollBarGotFocus;
	}
}
