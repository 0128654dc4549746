using System.Text.RegularExpressions;
using Autodesk.Revit.DB.Structure;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;
using static RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The caption of a stud type, localized by the key "enumStudType" and the type's name; in steel the
        /// noggings are bridging.
        /// </summary>
        public static string GetEnumName(StudType studType, ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
        {
            var name = studType == StudType.NoggingStud && materialType == StructuralMaterialType.Steel ? "Bridging" : studType.ToString();
            return FramingLocalizationUtils.GetString("enumStudType" + name, Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " "));
        }
    }
}
