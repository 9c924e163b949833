// Stand-in for the SourceGrid grid control library, written from this project's calls only:
// the grid, its rows, columns and row selection, with the members FrameEditorForm uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells;

namespace SourceGrid
{
	/// <summary>
	/// A self-drawn grid with a vertical scroll bar. The first FixedRows rows stay on top and only
	/// the rows below them scroll. Every change of size, row count, row height or column width goes
	/// through Relayout, which recomputes the scroll range and repaints. A mouse or key event finds
	/// its cell by hit test, selects the row through SelectionBase and may open the cell's text box
	/// editor. The selection holds GridRow objects rather than indexes, and it raises
	/// SelectionChanged on each real change.
	/// </summary>
	public enum CellOptimizeMode { ForRows }

	public enum GridSelectionMode { Row }

	[Flags]
	public enum EditableMode { DoubleClick = 1, F2Key = 2, AnyKey = 4 }

	public class RangeRegionChangedEventArgs : EventArgs
	{
	}

	public delegate void RangeRegionChangedEventHandler(object sender, RangeRegionChangedEventArgs e);

	/// <summary>The selected rows, as indexes in the grid.</summary>
	public class RangeRegion
	{
		private readonly int[] rows;

		internal RangeRegion(int[] rows) { this.rows = rows; }

		public int[] GetRowsIndex() { return rows; }
	}

	public class GridColumn
	{
		private readonly Grid grid;
		private int width = 50;

		internal GridColumn(Grid grid) { this.grid = grid; }

		public int Width { get { return width; } set { width = value; grid.Relayout(); } }
	}

	/// <summary>A row and its cells; rows move as a whole.</summary>
	public class GridRow
	{
		internal readonly Grid Grid;
		internal Cell[] Cells;
		private int height = 20;

		internal GridRow(Grid grid)
		{
			Grid = grid;
			Cells = new Cell[grid.ColumnsCount];
		}

		public int Height { get { return height; } set { height = value; Grid.Relayout(); } }
	}

	public class GridRows
	{
		internal readonly List<GridRow> List = new List<GridRow>();
		private readonly Grid grid;

		internal GridRows(Grid grid) { this.grid = grid; }

		public int Count { get { return List.Count; } }

		public void Insert(int index)
		{
			List.Insert(index, new GridRow(grid));
			grid.Relayout();
		}

		/// <summary>Removed rows leave the selection without raising SelectionChanged.</summary>
		public void RemoveRange(int index, int count)
		{
			for (int i = index; i < index + count; i++)
				grid.Selection.Rows.Remove(List[i]);
			List.RemoveRange(index, count);
			grid.Relayout();
		}
	}

	/// <summary>
	/// Owner-drawn grid: rows one under another (the first FixedRows stay on top), a vertical
	/// scroll bar when the other rows do not fit, a click selects the row under the mouse.
	/// </summary>
	public class Grid : Control
	{
		private readonly List<GridColumn> columns = new List<GridColumn>();
		private readonly VScrollBar vScroll = new VScrollBar();
		internal readonly ToolTip Tip = new ToolTip();
		private BorderStyle borderStyle = BorderStyle.None;
		private string toolTipText = "";
		private bool vVisible;
		private Cell hover;

		public Grid()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Rows = new GridRows(this);
			Selection = new SourceGrid.Selection.SelectionBase(this);
			vScroll.Visible = false;
			vScroll.SmallChange = 20;
			vScroll.ValueChanged += delegate { Invalidate(); };
			Controls.Add(vScroll);
		}

		public GridRows Rows { get; private set; }
		public SourceGrid.Selection.SelectionBase Selection { get; private set; }
		public int FixedRows { get; set; }
		/// <summary>
		/// EnableSort is only stored and nothing here reads it, whereas in SourceGrid it lets a
		/// click on a column header sort the rows.
		/// </summary>
		public bool EnableSort { get; set; }
		/// <summary>
		/// OptimizeMode is only stored and ignored here.
		/// </summary>
		public CellOptimizeMode OptimizeMode { get; set; }
		/// <summary>
		/// SelectionMode is only stored; this stub always selects whole rows, whatever the mode.
		/// </summary>
		public GridSelectionMode SelectionMode { get; set; }
		public bool VScrollBarVisible { get { return vVisible; } }
		public VScrollBar VScrollBar { get { return vScroll; } }

		public int ColumnsCount
		{
			get { return columns.Count; }
			set
			{
				while (columns.Count < value)
					columns.Add(new GridColumn(this));
				foreach (GridRow row in Rows.List)
					Array.Resize(ref row.Cells, value);
				Relayout();
			}
		}

		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value; Tip.SetToolTip(this, value); }
		}

		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Relayout(); }
		}

		public Cell this[int row, int col]
		{
			get { return Rows.List[row].Cells[col]; }
			set
			{
				Rows.List[row].Cells[col] = value;
				value.Row = Rows.List[row];
				value.Column = columns[col];
				Invalidate();
			}
		}

		private int Border { get { return borderStyle == BorderStyle.None ? 0 : 1; } }

		/// <summary>Tops of the rows; fixedBottom is where the scrolled rows start.</summary>
		private int[] Tops(out int fixedBottom)
		{
			int[] tops = new int[Rows.Count];
			int y = Border;
			fixedBottom = Border;
			for (int i = 0; i < tops.Length; i++)
			{
				if (i == FixedRows)
					y -= vScroll.Value;
				tops[i] = y;
				y += Rows.List[i].Height;
				if (i < FixedRows)
					fixedBottom = y;
			}
			return tops;
		}

		internal void Relayout()
		{
			int fixedHeight = 0, rest = 0;
			for (int i = 0; i < Rows.Count; i++)
				if (i < FixedRows)
					fixedHeight += Rows.List[i].Height;
				else
					rest += Rows.List[i].Height;
			int view = Math.Max(ClientSize.Height - 2 * Border - fixedHeight, 1);
			vVisible = rest > view;
			vScroll.SetBounds(ClientSize.Width - Border - vScroll.Width, Border, vScroll.Width, ClientSize.Height - 2 * Border);
			vScroll.Maximum = Math.Max(rest - 1, 0);
			vScroll.LargeChange = view;
			vScroll.Value = vVisible ? Math.Min(vScroll.Value, rest - view) : 0;
			vScroll.Visible = vVisible;
			Invalidate();
		}

		/// <summary>Scrolls so that the row is in view.</summary>
		internal void ShowRow(int row)
		{
			if (!vVisible || row < FixedRows)
				return;
			int top = 0;
			for (int i = FixedRows; i < row; i++)
				top += Rows.List[i].Height;
			int value = vScroll.Value;
			if (top < value)
				value = top;
			else if (top + Rows.List[row].Height > value + vScroll.LargeChange)
				value = top + Rows.List[row].Height - vScroll.LargeChange;
			vScroll.Value = Math.Max(0, Math.Min(value, vScroll.Maximum - vScroll.LargeChange + 1));
		}

		internal Rectangle CellRect(int row, int col)
		{
			int fixedBottom;
			int x = Border;
			for (int c = 0; c < col; c++)
				x += columns[c].Width;
			return new Rectangle(x, Tops(out fixedBottom)[row], columns[col].Width, Rows.List[row].Height);
		}

		private Cell HitTest(Point p, out int row, out int col)
		{
			int fixedBottom;
			int[] tops = Tops(out fixedBottom);
			row = col = -1;
			for (int i = 0; i < tops.Length; i++)
				if (p.Y >= tops[i] && p.Y < tops[i] + Rows.List[i].Height && (i < FixedRows || p.Y >= fixedBottom))
					row = i;
			int x = Border;
			for (int c = 0; c < columns.Count; c++)
			{
				if (p.X >= x && p.X < x + columns[c].Width)
					col = c;
				x += columns[c].Width;
			}
			return row < 0 || col < 0 ? null : Rows.List[row].Cells[col];
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int fixedBottom;
			int[] tops = Tops(out fixedBottom);
			int right = ClientSize.Width - Border - (vVisible ? vScroll.Width : 0);
			for (int i = 0; i < tops.Length; i++)
			{
				g.SetClip(Rectangle.FromLTRB(Border, i < FixedRows ? Border : fixedBottom, right, i < FixedRows ? fixedBottom : ClientSize.Height - Border));
				GridRow row = Rows.List[i];
				int x = Border;
				for (int c = 0; c < columns.Count; c++)
				{
					Rectangle r = new Rectangle(x, tops[i], columns[c].Width, row.Height);
					g.DrawRectangle(SystemPens.ControlLight, r.X, r.Y, r.Width - 1, r.Height - 1);
					if (row.Cells[c] != null)
						row.Cells[c].Paint(g, r, Font);
					x += columns[c].Width;
				}
				if (Selection.Rows.Contains(row))
					using (Brush b = new SolidBrush(Focused ? Selection.FocusBackColor : Selection.BackColor))
						g.FillRectangle(b, Border, tops[i], x - Border, row.Height);
			}
			g.ResetClip();
			if (Border > 0)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Relayout();
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

		/// <summary>Takes the focus (ending an open edit), selects the row, lets the cell's controllers act.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			int row, col;
			Cell cell = HitTest(e.Location, out row, out col);
			if (e.Button != MouseButtons.Left || row < FixedRows)
				return;
			Selection.SelectOnly(row);
			if (cell != null)
				foreach (Cells.Controllers.ControllerBase c in cell.ControllerList.ToArray())
					c.OnClick(cell);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			int row, col;
			Cell cell = HitTest(e.Location, out row, out col);
			if (cell != null && row >= FixedRows)
				StartEdit(cell, EditableMode.DoubleClick, null);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int row, col;
			SetHover(HitTest(e.Location, out row, out col));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetHover(null);
		}

		private void SetHover(Cell cell)
		{
			if (cell == hover)
				return;
			if (hover != null)
				foreach (Cells.Controllers.ControllerBase c in hover.ControllerList)
					c.OnMouseLeave(hover);
			hover = cell;
			if (cell != null)
				foreach (Cells.Controllers.ControllerBase c in cell.ControllerList)
					c.OnMouseEnter(cell);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.F2)
				StartEdit(SelectedEditCell(), EditableMode.F2Key, null);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!char.IsControl(e.KeyChar))
				StartEdit(SelectedEditCell(), EditableMode.AnyKey, e.KeyChar.ToString());
		}

		/// <summary>The first cell with an editor in the first selected row.</summary>
		private Cell SelectedEditCell()
		{
			int[] rows = Selection.GetSelectionRegion().GetRowsIndex();
			if (rows.Length > 0)
				foreach (Cell cell in Rows.List[rows[0]].Cells)
					if (cell != null && cell.Editor != null)
						return cell;
			return null;
		}

		private void StartEdit(Cell cell, EditableMode mode, string text)
		{
			if (cell == null || cell.Editor == null || (cell.Editor.EditableMode & mode) == 0)
				return;
			int row = Rows.List.IndexOf(cell.Row);
			ShowRow(row);
			cell.Editor.Open(this, cell, CellRect(row, columns.IndexOf(cell.Column)), text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Tip.Dispose();
			base.Dispose(disposing);
		}
	}
}

namespace SourceGrid.Selection
{
	/// <summary>The selected rows. SelectionChanged is raised with this selection as sender.</summary>
	public class SelectionBase
	{
		private readonly Grid grid;
		internal readonly List<GridRow> Rows = new List<GridRow>();

		internal SelectionBase(Grid grid) { this.grid = grid; }

		public event RangeRegionChangedEventHandler SelectionChanged;

		/// <summary>Selected rows drawn while the grid has no focus (an alpha colour over the cells).</summary>
		public Color BackColor { get; set; } = Color.FromArgb(60, SystemColors.Highlight);
		public Color FocusBackColor { get; set; } = Color.FromArgb(110, SystemColors.Highlight);

		public RangeRegion GetSelectionRegion()
		{
			List<int> list = new List<int>();
			for (int i = 0; i < grid.Rows.Count; i++)
				if (Rows.Contains(grid.Rows.List[i]))
					list.Add(i);
			return new RangeRegion(list.ToArray());
		}

		public void SelectRow(int row, bool select)
		{
			GridRow r = grid.Rows.List[row];
			if (select == Rows.Contains(r))
				return;
			if (select)
			{
				Rows.Add(r);
				grid.ShowRow(row);
			}
			else
				Rows.Remove(r);
			OnChanged();
		}

		/// <summary>
		/// The maintainFocus argument is ignored here, whereas in SourceGrid it decides whether the
		/// focused cell keeps the focus after the selection is cleared.
		/// </summary>
		public void ResetSelection(bool maintainFocus)
		{
			if (Rows.Count == 0)
				return;
			Rows.Clear();
			OnChanged();
		}

		/// <summary>A click: the row becomes the only one selected.</summary>
		internal void SelectOnly(int row)
		{
			GridRow r = grid.Rows.List[row];
			if (Rows.Count == 1 && Rows[0] == r)
				return;
			Rows.Clear();
			Rows.Add(r);
			grid.ShowRow(row);
			OnChanged();
		}

		private void OnChanged()
		{
			grid.Invalidate();
			if (SelectionChanged != null)
				SelectionChanged(this, new RangeRegionChangedEventArgs());
		}
	}
}
