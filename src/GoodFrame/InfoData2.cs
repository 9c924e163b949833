/*
 * Holds the settings for a logo, a watermark text and a signature text, and XmlSerializer writes
 * them under a GF_InfoDefinition root and reads them back. Color and Font values are not written
 * directly. Each Color field is marked XmlIgnore and paired with an int property that carries its
 * ARGB value under the field's own element name. Each Font is kept in a private field and passed
 * through an XmlSerializableFont property. On load, the field initializers act as defaults, and
 * only members whose elements appear in the XML are overwritten.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace GoodFrame
{
  /// <summary>
  /// GoodFramePlusで出力する情報の定義クラス
  /// System.Xml.Serializationオブジェクト
  /// </summary>
  [XmlRootAttribute("GF_InfoDefinition")]
  [Serializable]
  public class InfoData2
  {
    /// <summary>
    /// This is written like any other field, so a loaded object reports the version stored in the
    /// file; the initializer stays only when the element is missing.
    /// </summary>
    public string version = "1.3.0.0";
    public string infoName = string.Empty;
    public int photoRefWidth = 0;
    public int photoRefHeight = 0;
    public bool logoUse = false;
    public string logoFileName = string.Empty;
    public int logoPosition = 0;
    public int logoHorOffset = 0;
    public int logoVerOffset = 0;
    public bool logoPictureBorder = true;
    public int logoOpacity = 255;
    public float logoMagnifyFactor = 1.0f;
    public bool wmUse = false;
    public string wmText = string.Empty;
    public int wmOpacity = 100;
    public int wmAngle = 0;
    [XmlIgnore]
    public Color wmColor = Color.DarkGray;
    /// <summary>
    /// XmlSerializer skips this field because it is private, so it is stored only through
    /// XmlFontWM; its size of 72 is in points.
    /// </summary>
    Font wmFont = new Font("Arial", 72);
    public bool wmTile = false;
    [XmlIgnore]
    public Color wmHilightColor = Color.White;
    [XmlIgnore]
    public Color wmDarkColor = Color.Black;

    public int wmType = 0;
    public int wmEmbossedDepth = 10;

    public bool signatureUse = false;
    public string signatureText = string.Empty;
    public int signaturePosition = 3;
    public int signatureHorOffset = 0;
    public int signatureVerOffset = 0;
    public bool signaturePictureBorder = true;
    public int signatureOpacity = 255;
    [XmlIgnore]
    public Color signatureColor = Color.Black;
    [XmlIgnore]
    public Color signatureBkgColor = Color.Transparent;
    Font signatureFont = new Font("Arial", 72);
    [XmlIgnore]
    public Color signatureHilightColor = Color.White;
    [XmlIgnore]
    public Color signatureDarkColor = Color.Black;
    public int signatureType = 0;
    public int signatureEmbossedDepth = 10;

    /// <summary>
    /// ウォーターマークの文字の色をint型で返します
    /// </summary>
    [XmlElement("wmColor")]
    public int colorWMInt
    {
      get
      {
        return wmColor.ToArgb();
      }
      set
      {
        // Color.FromArgb rebuilds an unnamed color from the 32-bit value, so -16777216
        // (0xFF000000) gives opaque black. It matches the ARGB of Color.Black but not its name, so
        // comparing it with == against a named color is false after a load.
        wmColor = Color.FromArgb(value);
      }
    }

    /// <summary>
    /// ウォーターマークの文字のフォントを返します
    /// </summary>
    [XmlIgnore]
    public Font WMFont
    {
      get
      {
        return wmFont;
      }
      set
      {
        wmFont = value;
      }
    }

    [XmlElement("wmFont")]
    public XmlSerializableFont XmlFontWM
    {
      get
      {
        // Each read builds a new XmlSerializableFont from the font's name, point size and style;
        // no other Font detail is carried.
        return XmlSerializableFont.FromFont(WMFont);
      }
      set
      {
        // This replaces wmFont with a new Font built from the stored name, point size and style.
        WMFont = value.ToFont();
      }
    }
   
    /// <summary>
    /// ウォーターマークの文字の強調色をint型で返します
    /// </summary>
    [XmlElement("wmHilightColor")]
    public int colorWmHilightInt
    {
      get
      {
        return wmHilightColor.ToArgb();
      }
      set
      {
        wmHilightColor = Color.FromArgb(value);
      }
    }

    /// <summary>
    /// ウォーターマークの文字の暗色をint型で返します
    /// </summary>
    [XmlElement("wmDarkColor")]
    public int colorWmDarkInt
    {
      get
      {
        return wmDarkColor.ToArgb();
      }
      set
      {
        wmDarkColor = Color.FromArgb(value);
      }
    }


    /// <summary>
    /// サインの文字の色をint型で返します
    /// </summary>
    [XmlElement("signatureColor")]
    public int colorSignatureInt
    {
      get
      {
        return signatureColor.ToArgb();
      }
      set
      {
        signatureColor = Color.FromArgb(value);
      }
    }

    /// <summary>
    /// サインの文字の背景色をint型で返します
    /// </summary>
    [XmlElement("signatureBkgColor")]
    public int colorSignatureBkgInt
    {
      get
      {
        return signatureBkgColor.ToArgb();
      }
      set
      {
        // The Transparent default is written as ARGB 0x00FFFFFF, with alpha 0, and is read back as
        // an unnamed color with that same value.
        signatureBkgColor = Color.FromArgb(value);
      }
    }

    /// <summary>
    /// サインの文字のフォントを返します
    /// </summary>
    [XmlIgnore]
    public Font SignatureFont
    {
      get
      {
        return signatureFont;
      }
      set
      {
        signatureFont = value;
      }
    }


    /// <summary>
    /// This is the same round trip as XmlFontWM, applied to signatureFont under the element name
    /// signatureFont.
    /// </summary>
    [XmlElement("signatureFont")]
    public XmlSerializableFont XmlFontSignature
    {
      get
      {
        return XmlSerializableFont.FromFont(SignatureFont);
      }
      set
      {
        SignatureFont = value.ToFont();
      }
    }

    /// <summary>
    /// サインの文字の強調色をint型で返します
    /// </summary>
    [XmlElement("signatureHilightColor")]
    public int colorSignatureHilightInt
    {
      get
      {
        return signatureHilightColor.ToArgb();
      }
      set
      {
        signatureHilightColor = Color.FromArgb(value);
      }
    }

    /// <summary>
    /// サインの文字の暗色をint型で返します
    /// </summary>
    [XmlElement("signatureDarkColor")]
    public int colorSignatureDarkInt
    {
      get
      {
        return signatureDarkColor.ToArgb();
      }
      set
      {
        signatureDarkColor = Color.FromArgb(value);
      }
    }



  }
}
