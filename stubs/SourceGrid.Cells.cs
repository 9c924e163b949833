// Stand-in for the SourceGrid grid control library, written from this project's calls only:
// the cells, the text box editor and the controllers that FrameEditorForm puts in its grid.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells
{
	/// <summary>
	/// A cell: a value shown as text, an optional image, an optional editor and controllers.
	/// </summary>
	public class Cell
	{
		internal readonly List<Controllers.ControllerBase> ControllerList = new List<Controllers.ControllerBase>();

		protected Cell()
		{
		}

		public Cell(object value, Editors.TextBox editor)
		{
			Value = value;
			Editor = editor;
		}

		public object Value { get; set; }
		public System.Drawing.Image Image { get; set; }
		public GridRow Row { get; internal set; }
		public GridColumn Column { get; internal set; }
		internal Editors.TextBox Editor { get; private set; }

		internal string Text { get { return Value == null ? "" : Value.ToString(); } }

		public T FindController<T>() where T : Controllers.ControllerBase
		{
			foreach (Controllers.ControllerBase c in ControllerList)
				if (c is T)
					return (T)c;
			return null;
		}

		public void AddController(Controllers.ControllerBase controller)
		{
			ControllerList.Add(controller);
		}

		/// <summary>The image alone is centred; with text it sits on the left, the text after it.</summary>
		internal virtual void Paint(Graphics g, Rectangle r, Font font)
		{
			string text = Text;
			int x = r.X + 2;
			if (Image != null)
			{
				int ix = text.Length == 0 ? r.X + (r.Width - Image.Width) / 2 : x;
				g.DrawImage(Image, ix, r.Y + (r.Height - Image.Height) / 2, Image.Width, Image.Height);
				x += Image.Width + 2;
			}
			DrawText(g, text, font, Rectangle.FromLTRB(x, r.Y, r.Right - 2, r.Bottom));
		}

		internal static void DrawText(Graphics g, string text, Font font, Rectangle r)
		{
			if (text.Length == 0)
				return;
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
			{
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				g.DrawString(text, font, SystemBrushes.WindowText, r, format);
			}
		}
	}

	public class ColumnHeader : Cell
	{
		public ColumnHeader(string caption) : base(caption, null)
		{
		}

		internal override void Paint(Graphics g, Rectangle r, Font font)
		{
			g.FillRectangle(SystemBrushes.Control, r);
			ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
			base.Paint(g, r, font);
		}
	}

	/// <summary>
	/// A check box glyph (and caption); a click on the cell toggles it through its CheckBox controller.
	/// </summary>
	public class CheckBox : Cell
	{
		private readonly string caption;

		public CheckBox(string caption, bool checkedValue) : base(checkedValue, null)
		{
			this.caption = caption;
			AddController(new Controllers.CheckBox());
		}

		public bool Checked { get { return (bool)Value; } set { Value = value; } }

		internal override void Paint(Graphics g, Rectangle r, Font font)
		{
			int x = string.IsNullOrEmpty(caption) ? r.X + (r.Width - 13) / 2 : r.X + 2;
			ControlPaint.DrawCheckBox(g, x, r.Y + (r.Height - 13) / 2, 13, 13, Checked ? ButtonState.Checked : ButtonState.Normal);
			DrawText(g, caption ?? "", font, Rectangle.FromLTRB(x + 15, r.Y, r.Right - 2, r.Bottom));
		}
	}

	public class Image : Cell
	{
		public Image(System.Drawing.Image image)
		{
			this.Image = image;
		}
	}
}

namespace SourceGrid.Cells.Editors
{
	/// <summary>
	/// Edits a cell's value in a text box laid over the cell. When the text box is validated (Enter,
	/// or the focus leaves it) its text, converted to the value type, becomes the cell's value;
	/// Escape drops the edit.
	/// </summary>
	public class TextBox
	{
		private readonly Type valueType;
		private Cell cell;

		public TextBox(Type type)
		{
			valueType = type;
			Control = new System.Windows.Forms.TextBox();
			Control.Visible = false;
			Control.Validating += delegate
			{
				if (cell != null)
					cell.Value = Convert.ChangeType(Control.Text, valueType);
				cell = null;
			};
			Control.Validated += delegate
			{
				Control.Visible = false;
				if (Control.Parent != null)
					Control.Parent.Invalidate();
			};
			Control.KeyDown += delegate (object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Escape)
					cell = null;
				if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) && Control.Parent != null)
				{
					e.SuppressKeyPress = true;
					Control.Parent.Focus();
				}
			};
		}

		public EditableMode EditableMode { get; set; }
		public System.Windows.Forms.TextBox Control { get; private set; }

		/// <summary>Opens over the cell with its text, or with the typed text when one is given.</summary>
		internal void Open(Grid grid, Cell target, Rectangle bounds, string text)
		{
			cell = target;
			Control.Parent = grid;
			Control.Bounds = bounds;
			Control.Text = text ?? target.Text;
			Control.Visible = true;
			Control.BringToFront();
			Control.Focus();
			if (text == null)
				Control.SelectAll();
			else
				Control.SelectionStart = Control.Text.Length;
		}
	}
}

namespace SourceGrid.Cells.Controllers
{
	/// <summary>
	/// Behaviour added to cells; the grid calls it on clicks and as the mouse enters and leaves a cell.
	/// </summary>
	public class ControllerBase
	{
		internal virtual void OnClick(Cell cell)
		{
		}

		internal virtual void OnMouseEnter(Cell cell)
		{
		}

		internal virtual void OnMouseLeave(Cell cell)
		{
		}
	}

	/// <summary>
	/// Toggles a check box cell on click; CheckedChanged is raised with the cell as sender.
	/// </summary>
	public class CheckBox : ControllerBase
	{
		public event EventHandler CheckedChanged;

		internal override void OnClick(Cell cell)
		{
			SourceGrid.Cells.CheckBox box = (SourceGrid.Cells.CheckBox)cell;
			box.Checked = !box.Checked;
			cell.Row.Grid.Invalidate();
			if (CheckedChanged != null)
				CheckedChanged(cell, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Shows the cell's text as the grid's tool tip while the mouse is over the cell.
	/// </summary>
	public class ToolTipText : ControllerBase
	{
		public bool IsBalloon { get; set; }

		internal override void OnMouseEnter(Cell cell)
		{
			Grid grid = cell.Row.Grid;
			grid.Tip.IsBalloon = IsBalloon;
			grid.ToolTipText = cell.Text;
			Point p = grid.PointToClient(Control.MousePosition);
			grid.Tip.Show(cell.Text, grid, p.X, p.Y + 20, grid.Tip.AutoPopDelay);
		}

		internal override void OnMouseLeave(Cell cell)
		{
			cell.Row.Grid.Tip.Hide(cell.Row.Grid);
			cell.Row.Grid.ToolTipText = "";
		}
	}
}
