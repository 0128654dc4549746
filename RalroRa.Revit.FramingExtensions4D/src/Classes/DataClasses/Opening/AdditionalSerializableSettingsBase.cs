using System.Collections.Generic;
using RalroRa.ElementExtentions.StorageClasses;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    /// <summary>
    /// Extra settings kept by key, each value as its XML text.
    /// </summary>
    public class AdditionalSerializableSettingsBase
    {
        public List<KeyValue> SerializedSettings { get; set; } = new List<KeyValue>();

        /// <summary>
        /// Stores the value's XML text under the key, replacing what the key held.
        /// </summary>
        public void SetSerializedSetting<T>(string key, T value)
        {
            SerializedSettings.RemoveAll(setting => setting.Key == key);
            SerializedSettings.Add(new KeyValue { Key = key, Value = Serializer.SerializeXml(value) });
        }
    }
}
