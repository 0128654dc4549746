using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using RalroRa.ElementExtentions;
using RalroRa.ElementUtils;

namespace RalroRa.CncUtils.ExportDestination.Model
{
    public enum FileNamingPartType
    {
        /// <summary>The part's value as it is.</summary>
        Text,
        /// <summary>The exported element's parameter that the value names.</summary>
        ElementParameter,
        /// <summary>The project information's parameter that the value names.</summary>
        ProjectParameter,
        /// <summary>The project's file name.</summary>
        ProjectName,
        /// <summary>The name the exporter would give by default.</summary>
        DefaultName
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FileNamingPart
    {
        public FileNamingPartType Type { get; set; }

        public string Value { get; set; } = "";

        /// <summary>
        /// The part's value read from the project, for project parts.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public string FilledValue { get; set; }

        public override string ToString() => $"{Type}: {Value}";
    }

    /// <summary>
    /// A name made of parts joined by the separator; empty parts are left out.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FileNamingByParams
    {
        public string Separator { get; set; } = "_";

        public List<FileNamingPart> Parts { get; set; } = new List<FileNamingPart>();

        public string GenerateName(Element element, DocumentContainer documentContainer, string defaultName)
        {
            return string.Join(Separator, Parts.Select(part =>
            {
                switch (part.Type)
                {
                    case FileNamingPartType.Text:
                        return part.Value;
                    case FileNamingPartType.ElementParameter:
                        return element == null ? null : ParameterUtilsAc.GetParameterValueString(element, part.Value);
                    case FileNamingPartType.DefaultName:
                        return defaultName;
                    default:
                        return part.FilledValue;
                }
            }).Where(value => !string.IsNullOrEmpty(value)));
        }
    }
}
