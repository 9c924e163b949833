public sealed partial class FrameEditorForm
{
	private sealed partial class RowHandlerState
	{
		/// <summary>
		/// The grid checkbox of a row shows or hides item RowIndex. The sender is the checkbox
		/// cell, already toggled: its state becomes the item's visible flag.
		/// </summary>
		public void OnCheckedChanged(object sender, System.EventArgs e)
		{
			bool visible = ((SourceGrid.Cells.CheckBox)sender).Checked;

			GoodFrame.DrawingItem item = Owner.frameData.listDrawingItems[RowIndex];

			if (item is GoodFrame.FrameItem)
				((GoodFrame.FrameItem)item).frameVisible = visible;
			else
				((GoodFrame.LineItem)item).lineVisible = visible;

			Owner.Preview_Update();
		}
	}
}
