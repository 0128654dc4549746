using Autodesk.Revit.DB;
using RalroRa.ElementUtils;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class BeamSectionExtensions
    {
        /// <summary>
        /// The width of the beam's section: its (or its type's) parameter "b".
        /// </summary>
        public static double GetB(this Element beam) => ParameterUtilsAc.GetParameter_InstanceOrType(beam, "b")?.AsDouble() ?? 0;

        /// <summary>
        /// The height of the beam's section: its (or its type's) parameter "h".
        /// </summary>
        public static double GetH(this Element beam) => ParameterUtilsAc.GetParameter_InstanceOrType(beam, "h")?.AsDouble() ?? 0;
    }
}
