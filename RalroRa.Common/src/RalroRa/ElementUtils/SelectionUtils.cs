using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace RalroRa.ElementUtils
{
    /// <summary>
    /// The selection of the active document.
    /// </summary>
    public static class SelectionUtils
    {
        public static bool IsSelectionEmpy(UIApplication uiApp)
        {
            return uiApp.ActiveUIDocument.Selection.GetElementIds().Count == 0;
        }

        /// <summary>
        /// Lets the user pick one element that the filter allows and selects it; false when the pick is cancelled.
        /// </summary>
        public static bool PickOneToSelection(UIDocument uiDoc, ISelectionFilter filter, string statusPrompt)
        {
            try
            {
                var picked = uiDoc.Selection.PickObject(ObjectType.Element, filter, statusPrompt);
                uiDoc.Selection.SetElementIds(new List<ElementId> { picked.ElementId });
                return true;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return false;
            }
        }

        public static void ClearSelection(UIDocument uiDoc)
        {
            uiDoc.Selection.SetElementIds(new List<ElementId>());
        }

        public static List<Element> GetElementsFromSelection(this UIDocument uiDoc)
        {
            return uiDoc.Selection.GetElementIds().Select(uiDoc.Document.GetElement).Where(e => e != null).ToList();
        }
    }
}
