/*
 * Checks that GlacialEditor copies a sub-item's text in and writes it back only on ApplyEdit, and
 * that both scroll bar types give focus up to their containing panel.
 */
using System;
using System.Windows.Forms;
using GlacialComponents.Controls;
using Xunit;

public class SmallControlsTests
{
	public SmallControlsTests()
	{
		TestHome.Use();
	}

	[Fact]
	public void GlacialEditorEditsTheSubItemItWasGiven()
	{
		GLSubItem subItem = new GLSubItem();
		subItem.Text = "old";
		GlacialEditor editor = new GlacialEditor();
		IGlacialItemHandler handler = editor;

		Assert.True(handler.ProcessRow(new GLItem(), subItem, new GlacialList()));
		Assert.Equal("old", editor.Text);
		editor.Text = "new";
		Assert.Equal("new", handler.GetEditText());
		Assert.Equal("old", subItem.Text);
		handler.ApplyEdit();

		Assert.Equal("new", subItem.Text);
	}

	[Fact]
	public void ScrollBarsHandFocusBackToTheirParent()
	{
		using (Form form = new Form())
		{
			TextBox parentFocus = new TextBox();
			Panel parent = new Panel();
			NoFocusScrollBar horizontal = new NoFocusScrollBar();
			FocusForwardingScrollBar vertical = new FocusForwardingScrollBar();
			parent.Controls.Add(horizontal);
			parent.Controls.Add(vertical);
			form.Controls.Add(parent);
			// The text box sits outside the panel, so ContainsFocus later shows that focus moved
			// into the panel rather than staying on the text box.
			form.Controls.Add(parentFocus);
			form.Show();

			foreach (ScrollBar bar in new ScrollBar[] { horizontal, vertical })
			{
				parentFocus.Focus();
				bar.Focus();
				// Lets queued focus messages run, so the bar's focus handling takes effect before
				// the checks.
				Application.DoEvents();
				Assert.False(bar.Focused);
				Assert.True(parent.ContainsFocus);
			}
		}
	}
}
