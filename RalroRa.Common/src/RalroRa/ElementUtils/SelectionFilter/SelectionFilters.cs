using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace RalroRa.ElementUtils.SelectionFilter
{
    /// <summary>
    /// Allows the elements of one category.
    /// </summary>
    public class ElementCategoryFilter : ISelectionFilter
    {
        private readonly BuiltInCategory _category;

        public ElementCategoryFilter(BuiltInCategory category)
        {
            _category = category;
        }

        public bool AllowElement(Element elem) => elem?.Category != null && elem.Category.BuiltInCategory == _category;

        public bool AllowReference(Reference reference, XYZ position) => false;
    }

    /// <summary>
    /// Allows what any of its filters allows.
    /// </summary>
    public class LogicalOrSelectionFilter : ISelectionFilter
    {
        private readonly ISelectionFilter[] _filters;

        public LogicalOrSelectionFilter(ISelectionFilter[] filters)
        {
            _filters = filters;
        }

        public bool AllowElement(Element elem) => _filters.Any(f => f.AllowElement(elem));

        public bool AllowReference(Reference reference, XYZ position) => _filters.Any(f => f.AllowReference(reference, position));
    }
}
