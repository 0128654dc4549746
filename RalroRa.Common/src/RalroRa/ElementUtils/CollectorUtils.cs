using Autodesk.Revit.DB;

namespace RalroRa.ElementUtils
{
    /// <summary>
    /// Finding elements of a document.
    /// </summary>
    public static class CollectorUtils
    {
        /// <summary>
        /// The element with this unique id; null when there is none.
        /// </summary>
        public static Element GetElement(Document doc, string uniqueId)
        {
            return string.IsNullOrEmpty(uniqueId) ? null : doc.GetElement(uniqueId);
        }
    }
}
