using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RalroRa.ElementUtils.CutUtils
{
    /// <summary>
    /// Solid cuts between beams.
    /// </summary>
    public static class CutUtils
    {
        /// <summary>
        /// Removes every cut between the beam and the other beams; answers whether any was removed.
        /// </summary>
        public static bool UnCutBeamsWithEachOther<T1, T2>(T1 beam, IEnumerable<T2> otherBeams) where T1 : Element where T2 : Element
        {
            bool removed = false;
            foreach (var other in otherBeams)
            {
                if (other.Id != beam.Id && SolidSolidCutUtils.CutExistsBetweenElements(beam, other, out _))
                {
                    SolidSolidCutUtils.RemoveCutBetweenSolids(beam.Document, beam, other);
                    removed = true;
                }
            }
            return removed;
        }
    }
}
