using System.Collections.Generic;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// A frame of a frame host: its id, its configuration and its members. The host keeps its frames as XML in its
    /// text parameter "FM Frames"; the members are read from the document by their unique ids.
    /// </summary>
    public class TotalFrame
    {
        public string Id { get; set; }

        public DefaultFrameInfo DefaultFrameInfo { get; set; } = new DefaultFrameInfo();

        public List<string> MemberUniqueIds { get; set; } = new List<string>();

        [XmlIgnore]
        public FramingHost FramingHost { get; set; }

        [XmlIgnore]
        public List<FrameMember> AllFrameMembers { get; set; } = new List<FrameMember>();

        /// <summary>
        /// The settings common to the whole frame.
        /// </summary>
        [XmlIgnore]
        public DefaultCommonFramingSettings CommonWallFrameInfo => DefaultFrameInfo?.DefaultCommonFramingSettings;

        [XmlIgnore]
        public VerticalFreeNoggingManager VerticalFreeNoggingManager => new VerticalFreeNoggingManager(DefaultFrameInfo.VerticalFreeNogging);
    }

    /// <summary>
    /// A member of a frame with its stud information.
    /// </summary>
    public class FrameMember
    {
        public FrameMember(FamilyInstance instanceElement, StudInfo studInfo)
        {
            InstanceElement = instanceElement;
            StudInfo = studInfo;
        }

        public FamilyInstance InstanceElement { get; }

        public StudInfo StudInfo { get; }
    }

    /// <summary>
    /// The vertical free nogging of a frame, with its settings.
    /// </summary>
    public class VerticalFreeNoggingManager
    {
        public VerticalFreeNoggingManager(VerticalFreeNogingInfo settings)
        {
            Settings = new NoggingSettingsInfo { Settings = settings };
        }

        public NoggingSettingsInfo Settings { get; }
    }

    /// <summary>
    /// The settings of one kind of nogging.
    /// </summary>
    public class NoggingSettingsInfo
    {
        public object Settings { get; set; }
    }
}
