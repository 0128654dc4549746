using Autodesk.Revit.DB;

namespace RalroRa.Utilities.Extensions
{
    public static class ElementIdWrapper
    {
        /// <summary>
        /// The element id of the number, whichever width the Revit version stores.
        /// </summary>
        public static ElementId Create(long id)
        {
            return new ElementId(id);
        }
    }
}
