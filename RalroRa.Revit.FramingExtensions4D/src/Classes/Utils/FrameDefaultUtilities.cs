using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FrameDefaultUtilities
    {
        /// <summary>
        /// Gives the frame the configuration of the XML text (see TotalWallFrameToDefaultFrameInfoUtils.ConvertToXml).
        /// </summary>
        public static void SetDefaultSettingsToFrame(Document doc, TotalFrame frame, Element parentHost, string defaultConfig)
        {
            frame.DefaultFrameInfo = (DefaultFrameInfo)Serializer.DeserializeXml(defaultConfig, typeof(DefaultFrameInfo), false);
        }
    }
}
