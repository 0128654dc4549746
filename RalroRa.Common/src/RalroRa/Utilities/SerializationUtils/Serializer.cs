using System;
using System.IO;
using System.Xml.Serialization;

namespace RalroRa.Utilities.SerializationUtils
{
    /// <summary>
    /// XML text of objects, through <see cref="XmlSerializer"/>.
    /// </summary>
    public static class Serializer
    {
        public static string SerializeXml(object item)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(item.GetType()).Serialize(writer, item);
                return writer.ToString();
            }
        }

        /// <summary>
        /// The object of the type that the XML text holds.
        /// </summary>
        /// <param name="ignoreErrors">Whether text that cannot be read gives null rather than an exception.</param>
        public static object DeserializeXml(string xml, Type type, bool ignoreErrors)
        {
            try
            {
                using (var reader = new StringReader(xml))
                {
                    return new XmlSerializer(type).Deserialize(reader);
                }
            }
            catch (InvalidOperationException) when (ignoreErrors)
            {
                return null;
            }
        }
    }
}
