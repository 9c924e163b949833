using System;

/// <summary>
/// Carries the rotation step in degrees (90 or -90) that ProcessingPanel's rotate buttons raise.
/// </summary>
public sealed class RotationEventArgs : EventArgs
{
	private readonly int angle;

	public RotationEventArgs(int angle)
	{
		this.angle = angle;
	}

	public int Angle
	{
		get { return angle; }
	}
}
