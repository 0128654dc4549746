namespace RalroRa.ElementExtentions.StorageClasses
{
    /// <summary>
    /// A key and its value, as stored with elements.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
