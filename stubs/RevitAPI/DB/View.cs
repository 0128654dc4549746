// Stand-in for the Revit API (not the real Autodesk assembly): views, the dimensions and tags shown in them,
// and the references a dimension measures between.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class View : Element
    {
        internal View()
        {
        }
    }

    public class DimensionType : ElementType
    {
        internal DimensionType()
        {
        }
    }

    public class Dimension : Element
    {
        internal Dimension()
        {
        }

        public View View { get; internal set; }

        public DimensionType DimensionType { get; set; }

        /// <summary>The measured length in feet.</summary>
        public double? Value { get; internal set; }
    }

    public class IndependentTag : Element
    {
        internal IndependentTag()
        {
        }
    }

    public class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
        }

        public ElementId ElementId { get; }
    }

    public class ReferenceArray
    {
        private readonly List<Reference> _references = new List<Reference>();

        public int Size => _references.Count;

        public void Append(Reference reference) => _references.Add(reference);
    }
}
