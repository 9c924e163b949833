using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace GoodFrame
{
  /// <summary>
  /// A frame design: the photo's reference size, background and corners, and the items drawn
  /// around it, first item drawn first.
  /// </summary>
  [Serializable]
  public class FrameData2
  {
    public string frameName = string.Empty;
    [XmlIgnore]
    public Color photoBackgroundColor = Color.White;
    public int photoCornerRadiusTL = 0;
    public int photoCornerRadiusTR = 0;
    public int photoCornerRadiusBL = 0;
    public int photoCornerRadiusBR = 0;
    public int photoRefWidth = 0;
    public int photoRefHeight = 0;
    public List<DrawingItem> listDrawingItems = new List<DrawingItem>();

    [XmlElement("photoBackgroundColor")]
    public int photoBackgroundColorInt
    {
      get
      {
        return photoBackgroundColor.ToArgb();
      }
      set
      {
        photoBackgroundColor = Color.FromArgb(value);
      }
    }

    public void AddItem(DrawingItem item)
    {
      listDrawingItems.Add(item);
    }

    public void RemoveItem(int index)
    {
      listDrawingItems.RemoveAt(index);
    }

    public void SwapFrameItems(int i, int j)
    {
      DrawingItem item = listDrawingItems[i];
      listDrawingItems[i] = listDrawingItems[j];
      listDrawingItems[j] = item;
    }
  }
}
