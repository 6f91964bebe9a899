/*
 * Wraps a Font so the serializer writes it as one string. FontText converts to and from
 * culture-invariant FontConverter text, and the two explicit casts move between Font and the
 * wrapper.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace LanbeVex.Classes
{
    /// <summary>
    /// A Font that XmlSerializer can store, written as its FontConverter text
    /// (e.g. "Calibri, 42pt, style=Bold").
    /// </summary>
    public class SerializableFont
    {
        [XmlIgnore]
        public Font FontValue { get; set; }

        [XmlElement("FontValue")]
        public string FontText
        {
            // A null font and a null string map to each other in both directions.
            get { return FontValue == null ? null : new FontConverter().ConvertToInvariantString(FontValue); }
            set { FontValue = value == null ? null : (Font)new FontConverter().ConvertFromInvariantString(value); }
        }

        public static explicit operator Font(SerializableFont font)
        {
            // Both casts pass null through instead of throwing.
            return font == null ? null : font.FontValue;
        }

        public static explicit operator SerializableFont(Font font)
        {
            return font == null ? null : new SerializableFont { FontValue = font };
        }
    }
}
