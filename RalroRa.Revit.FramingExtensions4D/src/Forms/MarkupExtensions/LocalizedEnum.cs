/*
 * Builds display text for an enum value from attributes on its field: a LocalizationKeyAttribute
 * is resolved through FramingLocalizationUtils, otherwise a non-empty LocalizedAttribute
 * description is used, otherwise an empty string.
 */
using System;
using System.Linq;
using System.Reflection;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;
using RalroRa.Wpf.Extensions;
using RalroRa.Wpf.Extensions.Attributes;

namespace RalroRa.Revit.FramingExtensions4D.Forms.MarkupExtensions
{
    /// <summary>
    /// Invokes localization of enum values from resources.
    /// </summary>
    public class LocalizedEnum : MultilangEnumerationExtension
    {
        public LocalizedEnum(Type enumType) : base(enumType, false)
        {
        }

        public override string GetMultilanguageString(object enumValue)
        {
            if (enumValue != null)
            {
                // Values that name no declared member, such as undefined numbers or combined
                // flags, make ToString return digits or a comma list, so no field is found and the
                // result is empty.
                FieldInfo fi = enumValue.GetType().GetField(enumValue.ToString());

                if (fi != null)
                {
                    LocalizationKeyAttribute[] attributes = (LocalizationKeyAttribute[]) fi.GetCustomAttributes(typeof(LocalizationKeyAttribute), false);
                    // The key attribute wins over LocalizedAttribute; only the first instance is
                    // read.
                    if (attributes.Any())
                    {
                        return attributes[0].GetLocalizedString((key, defaultValue) => FramingLocalizationUtils.GetString(key, defaultValue));
                    }

                    LocalizedAttribute [] attribs = (LocalizedAttribute[]) fi.GetCustomAttributes(typeof(LocalizedAttribute), false);

                    if (attribs.Length > 0 && !string.IsNullOrEmpty(attribs[0].Description))
                    {
                        return attribs[0].Description;
                    }
                }
            }

            return string.Empty;
        }
    }
}
