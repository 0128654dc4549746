// Stand-in for the Revit API (not the real Autodesk assembly): creation of elements in the in-memory document.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document _document;

        internal Document(DB.Document document)
        {
            _document = document;
        }

        /// <summary>Adds a dimension along the line; it measures the line's length.</summary>
        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType dimensionType)
        {
            if (view == null || line == null || references == null || references.Size < 2)
            {
                throw new ArgumentException("A dimension needs a view, a line and two references.");
            }
            var dimension = new Dimension
            {
                View = view,
                DimensionType = dimensionType,
                Value = line.Length,
                Category = _document.GetCategory(BuiltInCategory.OST_Dimensions)
            };
            return _document.AddElement(dimension);
        }
    }
}
