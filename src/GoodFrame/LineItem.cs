/*
 * Describes one line between a start point and an end point, with a thickness, start and end
 * colors, and a visibility flag, and is read and written by XmlSerializer. The two colors are
 * XmlIgnore fields exposed as ARGB ints under their own element names. The line answers
 * DrawingItem's visibility and name queries from its own fields.
 */
using System.Xml.Serialization;

namespace GoodFrame
{
  public class LineItem : DrawingItem
  {
    public string lineItemName = "Line Item";
    public int lineThickness = 10;
    public int linePositionStartX = 0;
    public int linePositionStartY = 0;
    public int linePositionEndX = 10;
    public int linePositionEndY = 10;
    public bool lineVisible = true;
    [XmlIgnore]
    public System.Drawing.Color lineColorStart = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Gray);
    [XmlIgnore]
    public System.Drawing.Color lineColorEnd = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Gray);
    public int linePositionStartRefX = 0;
    public int linePositionStartRefY = 0;
    public int linePositionEndRefX = 0;
    public int linePositionEndRefY = 0;
    public int lineFillType;
    public int lineStartType;
    public int lineEndType;


    /// <summary>
    /// XmlSerializer needs this parameterless constructor; it leaves every field at its initializer
    /// until elements in the XML overwrite them.
    /// </summary>
    public LineItem()
    {
    }
    public LineItem(string LineItemName)
    {
      this.lineItemName = LineItemName;

    }

    [XmlElement("lineColorStart")]
    public int lineColorStartInt
    {
      get
      {
        return lineColorStart.ToArgb();
      }
      set
      {
        lineColorStart = System.Drawing.Color.FromArgb(value);
      }
    }
    [XmlElement("lineColorEnd")]
    public int lineColorEndInt
    {
      get
      {
        return lineColorEnd.ToArgb();
      }
      set
      {
        lineColorEnd = System.Drawing.Color.FromArgb(value);
      }
    }
    #region DrawingItem 메서드

    public  override bool isVisible()
    {
      return lineVisible;
    }

    public override string GetName()
    {
      return lineItemName;
    }

    #endregion
  }
}
