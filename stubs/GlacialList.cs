// Stand-in for the GlacialList list control library, written from this project's calls only:
// the types GlacialEditor uses, with the members it calls.
using System.Windows.Forms;

namespace GlacialComponents.Controls
{
	/// <summary>
	/// Stand-in for one cell of a list row.
	/// </summary>
	public class GLSubItem
	{
		public string Text = string.Empty;
	}

	/// <summary>
	/// Stand-in for a list row.
	/// </summary>
	public class GLItem
	{
	}

	/// <summary>
	/// Stand-in for the list control that hands cells to an in-place editor.
	/// </summary>
	public class GlacialList : Control
	{
	}

	/// <summary>
	/// Stand-in for the in-place editor contract: the list gives the editor a row and cell, reads
	/// the edited text and asks the editor to apply it.
	/// </summary>
	public interface IGlacialItemHandler
	{
		bool ProcessRow(GLItem item, GLSubItem subItem, GlacialList glList);
		string GetEditText();
		void ApplyEdit();
	}
}
