using Autodesk.Revit.DB;
using RalroRa.ElementUtils;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// What a frame member knows of its frame, kept as XML in its text parameter "FM StudInfo".
    /// </summary>
    public class StudInfo
    {
        private const string ParameterName = "FM StudInfo";

        public string HostUniqueId { get; set; }

        public string FrameId { get; set; }

        public StudType StudType { get; set; }

        /// <summary>
        /// Whether the member was built in place by the user rather than by the framing.
        /// </summary>
        public bool BuildInPlace { get; set; }

        /// <summary>
        /// The member's stud information; null when it has none.
        /// </summary>
        public static StudInfo GetStudInfo(Element element)
        {
            var xml = ParameterUtilsAc.GetParameterValueString(element, ParameterName);
            return string.IsNullOrWhiteSpace(xml) ? null : Serializer.DeserializeXml(xml, typeof(StudInfo), true) as StudInfo;
        }

        public static bool HasStudInfo(FamilyInstance familyInstance)
        {
            return GetStudInfo(familyInstance) != null;
        }

        public static bool SetStudInfo(Element element, StudInfo studInfo)
        {
            return ParameterUtilsAc.SetParameterValue(element, ParameterName, Serializer.SerializeXml(studInfo));
        }
    }
}
