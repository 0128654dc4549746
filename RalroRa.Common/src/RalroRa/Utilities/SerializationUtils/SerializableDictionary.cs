using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RalroRa.Utilities.SerializationUtils
{
    /// <summary>
    /// A dictionary that XML serialization can write and read: each entry is an Item element with a Key and a Value.
    /// </summary>
    [XmlRoot("Dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        private static readonly XmlSerializer KeySerializer = new XmlSerializer(typeof(TKey), new XmlRootAttribute("Key"));
        private static readonly XmlSerializer ValueSerializer = new XmlSerializer(typeof(TValue), new XmlRootAttribute("Value"));

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
            {
                return;
            }
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                reader.ReadStartElement("Item");
                var key = (TKey)KeySerializer.Deserialize(reader);
                var value = (TValue)ValueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                this[key] = value;
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var entry in this)
            {
                writer.WriteStartElement("Item");
                KeySerializer.Serialize(writer, entry.Key);
                ValueSerializer.Serialize(writer, entry.Value);
                writer.WriteEndElement();
            }
        }
    }
}
