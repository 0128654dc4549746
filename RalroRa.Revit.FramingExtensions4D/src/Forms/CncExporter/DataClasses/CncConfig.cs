using System.Collections.Generic;
using RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses;
using RalroRa.Repository.Configuration;

namespace RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses
{
    /// <summary>
    /// A CNC configuration: the machine it writes for, the commands it places on members, the field separator and
    /// the profile written when a member has none. Kept as one XML file named after the configuration.
    /// </summary>
    public class CncConfig : IXmlConfiguration
    {
        public string ConfigurationName { get; set; }

        public CncType CNC_Type { get; set; }

        public List<CncCommandInfo> CncCommands { get; set; } = new List<CncCommandInfo>();

        public string DefaultSeparator { get; set; } = ",";

        public string DefaultProfile { get; set; } = "";
    }

    /// <summary>
    /// A machine command placed on members: its code, where it goes (measured from each end of the member, in
    /// millimetres), how long it is and the tolerance of its position.
    /// </summary>
    public class CncCommandInfo
    {
        public string Command { get; set; }

        public string CommandCode { get; set; }

        public double DimensionFromStartEnd { get; set; }

        public double CommandLength { get; set; }

        public double CommandTolerance { get; set; }
    }
}
