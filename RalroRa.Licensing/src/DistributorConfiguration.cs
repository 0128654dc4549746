/*
 * Maps a configuration XML document for XmlSerializer into objects, exposing each add element
 * under appSettings as a key and value pair.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RalroRa.Licensing
{
    [XmlRoot("configuration")]
    public class DistributorConfiguration
    {
        [XmlElement("appSettings")]
        public AppSettings AppSettings { get; set; }
    }

    public class AppSettings
    {
        /// <summary>
        /// Repeated add elements sit directly under appSettings, with no wrapping list element.
        /// </summary>
        [XmlElement("add")]
        public List<AddElement> Adds { get; set; }
    }

    public class AddElement
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }
}
