/*
 * Pairs a wall and its frames with the CNC configuration chosen for its host. The host's "CNC
 * Configuration" parameter picks a configuration by name from the repository, and an empty value
 * or an unknown name falls back to the repository's default.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.Repository.Common;
using RalroRa.ElementUtils;
using System.Linq;

namespace RalroRa.CncMetalExporter.Classes
{
    public class CncTypedWallAndFrames
    {
        public WallAndFrames WallAndFrames { get; set; }

        public CncConfig CncConfig { get; set; }

        public CncTypedWallAndFrames(WallAndFrames wallAndFrames, CncConfigRepositoryDummy repo)
        {
            DeserializedObjectFromFile<CncConfig> config = null;
            string param = ParameterUtilsAc.GetParameterValueAsStringNotNullable(ParameterUtilsAc.GetParameter_InstanceOrType(wallAndFrames.FrameHost.DirectFrameHost, "CNC Configuration"), "");
            if (!string.IsNullOrEmpty(param))
            {
                // Names must match exactly, case included, and among duplicates the first wins.
                config = repo.Configurations.FirstOrDefault(x => x.Item.ConfigurationName == param);
            }
            WallAndFrames = wallAndFrames;
            CncConfig = config != null ? config.Item : repo.GetDefaultConfig().Item;
        }
    }
}
