using System.Xml.Serialization;

namespace GoodFrame
{
  /// <summary>
  /// A frame border drawn around the photo.
  /// </summary>
  public class FrameItem : DrawingItem
  {
    public string frameItemName = "Frame Item";
    public bool frameVisible = true;
    [XmlIgnore]
    public System.Drawing.Color frameColorStart = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Gray);
    [XmlIgnore]
    public System.Drawing.Color frameColorEnd = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Gray);
    public int frameThicknessTop = 5;
    public int frameThicknessLeft = 5;
    public int frameThicknessRight = 5;
    public int frameThicknessBottom = 5;
    public int framePositionTop = 0;
    public int framePositionLeft = 0;
    public int framePositionRight = 0;
    public int framePositionBottom = 0;
    public int frameCornerRadiusTL;
    public int frameCornerRadiusTR;
    public int frameCornerRadiusBL;
    public int frameCornerRadiusBR;
    public int frameFillType;
    public bool frameShadow;

    /// <summary>
    /// XmlSerializer needs this parameterless constructor to rebuild items.
    /// </summary>
    public FrameItem()
    {
    }
    public FrameItem(string FrameItemName)
    {
      this.frameItemName = FrameItemName;
    }

    [XmlElement("frameColorStart")]
    public int frameColorStartInt
    {
      get
      {
        return frameColorStart.ToArgb();
      }
      set
      {
        frameColorStart = System.Drawing.Color.FromArgb(value);
      }
    }
    [XmlElement("frameColorEnd")]
    public int frameColorEndInt
    {
      get
      {
        return frameColorEnd.ToArgb();
      }
      set
      {
        frameColorEnd = System.Drawing.Color.FromArgb(value);
      }
    }

    public override bool isVisible()
    {
      return frameVisible;
    }

    public override string GetName()
    {
      return frameItemName;
    }
  }
}
