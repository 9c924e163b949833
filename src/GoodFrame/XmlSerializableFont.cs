using System.Drawing;
using System.Xml.Serialization;

namespace GoodFrame
{
  /// <summary>
  /// インスタンスを XmlSerializer を利用して XML ドキュメントにシリアル化可能な
  /// フォントを表す。
  /// </summary>
  public class XmlSerializableFont
  {
    /// <summary>
    /// Only name, size and style are kept; unit, character set and vertical flag are dropped on the
    /// way through XML.
    /// </summary>
    private string m_fontName;
    private float m_fontSize;
    private FontStyle m_fontStyle;

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    public XmlSerializableFont()
    {
    }

    /// <summary>
    /// フォントの名称を取得または設定する。
    /// </summary>
    public string FontName
    {
      get
      {
        return m_fontName;
      }

      set
      {
        m_fontName = value;
      }
    }

    /// <summary>
    /// フォントのサイズを取得または設定する。
    /// </summary>
    public float FontSize
    {
      get
      {
        return m_fontSize;
      }

      set
      {
        m_fontSize = value;
      }
    }

    /// <summary>
    /// フォントの書式を取得または設定する。
    /// </summary>
    public FontStyle FontStyle
    {
      get
      {
        return m_fontStyle;
      }

      set
      {
        m_fontStyle = value;
      }
    }

    /// <summary>
    /// 指定した <see cref="Font"/> クラスのインスタンスからインスタンスを
    /// 構築する。
    /// </summary>
    /// <param name="font"><see cref="Font"/> クラスのインスタンス</param>
    /// <returns>構築したインスタンス</returns>
    public static XmlSerializableFont FromFont(Font font)
    {
      XmlSerializableFont result = new XmlSerializableFont();


      // The font must not be null, since its members are read directly.
      result.FontName = font.Name;
      // Kept in points, the unit ToFont rebuilds in, whatever the font's own Unit.
      result.FontSize = font.SizeInPoints;
      // XmlSerializer writes these style flags as space-separated names, such as "Bold Italic".
      result.FontStyle = font.Style;

      return result;
    }

    /// <summary>
    /// 現在のインスタンスから <see cref="Font"/> クラスのインスタンスを構築して
    /// 返す。
    /// </summary>
    /// <returns>構築した <see cref="Font"/> クラスのインスタンス</returns>
    public Font ToFont()
    {
      return ToFont(this);
    }

    /// <summary>
    /// 指定したインスタンスから <see cref="Font"/> クラスのインスタンスを構築
    /// して返す。
    /// </summary>
    /// <param name="xmlSerializableFont">フォント情報を格納したインスタンス</param>
    /// <returns>構築したインスタンス</returns>
    public static Font ToFont(XmlSerializableFont xmlSerializableFont)
    {
      Font result = new Font(
         xmlSerializableFont.FontName,
         xmlSerializableFont.FontSize,
         xmlSerializableFont.FontStyle);



      return result;
    }

  }
}
