using System;

/// <summary>
/// Carries the selection mode index that ProcessingPanel's start, pause and finish raise.
/// </summary>
public sealed class SelectionEventArgs : EventArgs
{
	private readonly int mode;

	public SelectionEventArgs(int mode)
	{
		this.mode = mode;
	}

	public int Mode
	{
		get { return mode; }
	}
}
