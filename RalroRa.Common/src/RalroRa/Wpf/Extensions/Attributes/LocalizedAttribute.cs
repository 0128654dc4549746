using System;

namespace RalroRa.Wpf.Extensions.Attributes
{
    /// <summary>
    /// The caption of an enum member, with its localization key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LocalizedAttribute : Attribute
    {
        public LocalizedAttribute(string key, string description)
        {
            Key = key;
            Description = description;
        }

        public string Key { get; }

        public string Description { get; }
    }
}
