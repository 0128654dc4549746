using System.Collections.Generic;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Utilities.AppDomainUtils;

namespace RalroRa.Revit.FramingExtensions4D
{
    /// <summary>
    /// State of the running framing tool.
    /// </summary>
    public static class GLOBAL_STATE
    {
        /// <summary>
        /// The kind of frame host the tool works on now.
        /// </summary>
        public static FrameHostType FRAME_HOST_TYPE = FrameHostType.WallFrame;

        public static string CommonSettingFolderName = "Common Settings";

        /// <summary>
        /// The kind of host the tool works on now: Wall, Floor, Roof or Truss.
        /// </summary>
        public static string GetFrameHostString() => FRAME_HOST_TYPE.ToString().Replace("Frame", "");

        public static bool IsRoof() => FRAME_HOST_TYPE == FrameHostType.RoofFrame || FRAME_HOST_TYPE == FrameHostType.Roof;

        /// <summary>
        /// Whether the running tool is the concrete framing tool.
        /// </summary>
        public static bool IsConcreteTool() => ConfigAppDomain.GetComponentName().Contains("Concrete");
    }

    /// <summary>
    /// Settings of the framing tools.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Whether every node of the settings tree is shown, whatever the configuration hides.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;
    }

    /// <summary>
    /// Fixed parameters of the framing tools.
    /// </summary>
    public static class GLOBAL_PARAMETERS
    {
        /// <summary>
        /// The categories whose family instances can be frame members.
        /// </summary>
        public static readonly List<long> allowedCategoriesInt = new List<long>
        {
            (long)BuiltInCategory.OST_StructuralFraming,
            (long)BuiltInCategory.OST_GenericModel
        };

        /// <summary>
        /// Whether the running tool is the truss tool, which keeps its settings in the tool folder.
        /// </summary>
        public static bool IsTruss = false;

        /// <summary>
        /// The configuration folder of the current kind of frame host.
        /// </summary>
        public static string CONF_PREFIX => GLOBAL_STATE.FRAME_HOST_TYPE.ToString();
    }
}
