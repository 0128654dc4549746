using System.Collections.Generic;
using System.Linq;
using RalroRa.CompoundStructureExtensions.Classes;
using RalroRa.CompoundStructureExtensions.Utilities;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Host
{
    /// <summary>
    /// Utility class for working with Revit parts and frame hosts.
    /// </summary>
    public static class FramingPartUtils
    {
        /// <summary>
        /// Gets the layer for a part that is hosted on this frame host's direct host.
        /// </summary>
        /// <param name="frameHost">The frame host.</param>
        /// <returns>The compound structure layer info, or null if not found.</returns>
        public static CompoundStructureLayerInfo GetPartLayer(FramingHost frameHost)
        {
            return GetPartLayer(frameHost, (Part)frameHost.DirectFrameHost);
        }

        /// <summary>
        /// Gets the layer for a specific part that is hosted on this frame host's direct host.
        /// </summary>
        /// <param name="frameHost">The frame host.</param>
        /// <param name="part">The part to locate its layer.</param>
        /// <returns>The compound structure layer info, or null if not found.</returns>
        public static CompoundStructureLayerInfo GetPartLayer(FramingHost frameHost, Part part)
        {
            try
            {
                var bindingResult = HostObjectProfileUtilities.BindLayersWithParts(
                    HostObjectProfileUtilities.GetAllLayers(frameHost.ParentHost),
                    new List<Part>{part},
                    frameHost.Fv.BottomToTop);

                if (bindingResult != null && bindingResult.Any())
                {
                    return bindingResult.Find(x => x.Item2.Any()).Item1;
                }
            }
            catch
            {
                // Ignore exceptions and return null below
            }

            return null;
        }
    }
}
