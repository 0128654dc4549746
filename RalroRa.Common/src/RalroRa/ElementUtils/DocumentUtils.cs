using Autodesk.Revit.DB;

namespace RalroRa.ElementUtils
{
    /// <summary>
    /// Changes to a document's elements.
    /// </summary>
    public static class DocumentUtils
    {
        /// <summary>
        /// Deletes the element with this unique id; answers whether there was one.
        /// </summary>
        public static bool DeleteElement(Document doc, string uniqueId)
        {
            var element = CollectorUtils.GetElement(doc, uniqueId);
            return element != null && doc.Delete(element.Id).Count > 0;
        }
    }

    public static class DocumentRefreshUtils
    {
        /// <summary>
        /// Regenerates the document so that later reads see the changes made.
        /// </summary>
        public static void RegenerateDocument(this Document doc)
        {
            doc.Regenerate();
        }
    }
}
