using System;

namespace RalroRa.Wpf.Extensions.Attributes
{
    /// <summary>
    /// Names the localization key, and the text used when the key has none, of an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LocalizationKeyAttribute : Attribute
    {
        public LocalizationKeyAttribute(string key, string defaultValue)
        {
            Key = key;
            DefaultValue = defaultValue;
        }

        public string Key { get; }

        public string DefaultValue { get; }

        /// <summary>
        /// The text that the lookup (key, default text) gives.
        /// </summary>
        public string GetLocalizedString(Func<string, string, string> lookup)
        {
            return lookup(Key, DefaultValue);
        }
    }
}
