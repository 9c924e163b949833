/// <summary>
/// Adjustments applied to the photo when the viewer renders: Brightness and Contrast run 0..100 with
/// 50 leaving the photo unchanged, Rotation is in degrees, a multiple of 90.
/// </summary>
public class RenderOptions
{
	public int Brightness = 50;
	public int Contrast = 50;
	public int Rotation = 0;
}
