using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    /// <summary>
    /// Cuts a beam with the beams whose ends meet it, or removes such cuts.
    /// </summary>
    public interface ICutBeamsWithBeamEndCutter
    {
        bool Cut<T>(T beam, IEnumerable<T> allVertical) where T : Element;
    }

    public static class CustomConnectionCutWithEndsCutter
    {
        /// <summary>
        /// The other beams with an end inside the beam's section (width b, height h) along its length.
        /// </summary>
        public static IEnumerable<T> GetBeamsIntersectingBeamsEnds<T>(Document doc, T beam, IEnumerable<T> others, double b, double h) where T : Element
        {
            if (!((beam.Location as LocationCurve)?.Curve is Line line))
            {
                return Enumerable.Empty<T>();
            }
            var start = line.GetEndPoint(0);
            var reach = System.Math.Max(b, h) / 2;
            bool IsInSection(XYZ point)
            {
                var along = (point - start).DotProduct(line.Direction);
                return along >= 0 && along <= line.Length && (point - (start + line.Direction * along)).GetLength() <= reach;
            }
            return others.Where(other => other.Id != beam.Id
                                         && (other.Location as LocationCurve)?.Curve is Line otherLine
                                         && (IsInSection(otherLine.GetEndPoint(0)) || IsInSection(otherLine.GetEndPoint(1))))
                .ToList();
        }
    }

    public static class MultiHostCutBeamsService
    {
        /// <summary>
        /// Cuts the beam with each cutter it is not yet cut by; answers whether any cut was added.
        /// </summary>
        public static bool Cut<T>(T beam, IEnumerable<T> cutters) where T : Element
        {
            bool cut = false;
            foreach (var cutter in cutters)
            {
                if (!SolidSolidCutUtils.CutExistsBetweenElements(beam, cutter, out _))
                {
                    SolidSolidCutUtils.AddCutBetweenSolids(beam.Document, beam, cutter);
                    cut = true;
                }
            }
            return cut;
        }
    }
}
