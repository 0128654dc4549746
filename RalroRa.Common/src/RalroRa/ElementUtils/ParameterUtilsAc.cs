using Autodesk.Revit.DB;

namespace RalroRa.ElementUtils
{
    /// <summary>
    /// Reading and writing element parameters by name.
    /// </summary>
    public static class ParameterUtilsAc
    {
        /// <summary>
        /// The element's parameter of that name, else its type's; null when neither has one.
        /// </summary>
        public static Parameter GetParameter_InstanceOrType(Element element, string parameterName)
        {
            return element.LookupParameter(parameterName)
                   ?? element.Document.GetElement(element.GetTypeId())?.LookupParameter(parameterName);
        }

        /// <summary>
        /// The parameter's value as text; the default when there is no parameter or no value.
        /// </summary>
        public static string GetParameterValueAsStringNotNullable(Parameter parameter, string defaultValue)
        {
            if (parameter == null || !parameter.HasValue)
            {
                return defaultValue;
            }
            return (parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString()) ?? defaultValue;
        }

        /// <summary>
        /// The value as text of the element's (or its type's) parameter of that name; null when there is none.
        /// </summary>
        public static string GetParameterValueString(Element element, string parameterName)
        {
            return GetParameterValueAsStringNotNullable(GetParameter_InstanceOrType(element, parameterName), null);
        }

        /// <summary>
        /// Sets the element's text parameter of that name; answers whether it was set.
        /// </summary>
        public static bool SetParameterValue(Element element, string parameterName, string value)
        {
            var parameter = element.LookupParameter(parameterName);
            return parameter != null && parameter.Set(value);
        }
    }
}
