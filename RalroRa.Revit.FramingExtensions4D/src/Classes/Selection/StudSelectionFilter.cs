/*
 * Limits Revit interactive picking to family instances that carry stud info, optionally also
 * requiring an allowed category, and never accepts references.
 */
using Autodesk.Revit.DB;
using RalroRa.Utilities.Extensions;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Selection
{
    public class StudSelectionFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private bool _checkCategories;

        public StudSelectionFilter(bool checkCategories = true)
        {
            _checkCategories = checkCategories;
        }

        public virtual bool AllowElement(Element element)
        {
            try
            {
                if (element != null)
                {
                    // Rejects uncategorized elements first, so the category id lookup below can't
                    // fail.
                    if (element.Category == null)
                        return false;

                    // Skipped when the filter is built with false, so stud family instances of any
                    // category pass.
                    if (_checkCategories == true &&
                        GLOBAL_PARAMETERS.allowedCategoriesInt.Contains(element.Category.Id.IntOrLong()) == false)
                        return false;

                    if (element is FamilyInstance fi && StudInfo.HasStudInfo(fi))
                        return true;
                }
            }
            catch { }

            // A null element, a failed check or any exception thrown above all end here as a
            // rejection.
            return false;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return false;
        }
    }
}
