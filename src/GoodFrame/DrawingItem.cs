using System.Xml.Serialization;

namespace GoodFrame
{
  /// <summary>
  /// One item of a frame design: a frame border or a line. XmlInclude lets a list of items hold
  /// both kinds in one file.
  /// </summary>
  [XmlInclude(typeof(FrameItem))]
  [XmlInclude(typeof(LineItem))]
  public abstract class DrawingItem
  {
    public abstract bool isVisible();

    public abstract string GetName();
  }
}
