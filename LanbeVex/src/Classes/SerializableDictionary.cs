/*
 * Writes and reads entries through one XmlSerializer for the key type and one for the value type,
 * built once per closed generic type and shared by every instance. WriteXml puts item, key and
 * value elements inside the element the caller has opened. ReadXml expects the same layout back
 * and adds each entry to the dictionary.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LanbeVex.Classes
{
    /// <summary>
    /// A Dictionary that XmlSerializer can write and read: one item element per entry, holding a
    /// key and a value element.
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        private static readonly XmlSerializer KeySerializer = new XmlSerializer(typeof(TKey));
        private static readonly XmlSerializer ValueSerializer = new XmlSerializer(typeof(TValue));

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // A self-closing element has no end tag, so after its start is read there is nothing
            // left to consume.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
                return;

            reader.MoveToContent();
            // Loops while the next node is an element; the dictionary's own closing tag ends the
            // loop and is read after it.
            while (reader.NodeType == XmlNodeType.Element)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                TKey key = (TKey)KeySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                TValue value = (TValue)ValueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                // Add throws on a repeated key, so a duplicate key in the XML makes the read fail.
                Add(key, value);
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                KeySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                ValueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
