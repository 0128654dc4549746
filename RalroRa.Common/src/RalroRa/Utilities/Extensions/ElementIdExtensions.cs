using Autodesk.Revit.DB;

namespace RalroRa.Utilities.Extensions
{
    public static class ElementIdExtensions
    {
        /// <summary>
        /// The id's number, whichever width the Revit version stores.
        /// </summary>
        public static long IntOrLong(this ElementId id)
        {
            return id.Value;
        }
    }
}
