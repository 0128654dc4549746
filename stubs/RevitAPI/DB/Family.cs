// Stand-in for the Revit API (not the real Autodesk assembly): families, their types and their instances.
namespace Autodesk.Revit.DB
{
    public class Family : Element
    {
        internal Family()
        {
        }
    }

    public class FamilySymbol : ElementType
    {
        internal FamilySymbol()
        {
        }

        public Family Family { get; internal set; }
    }

    public class FamilyInstance : Element
    {
        internal FamilyInstance()
        {
        }

        public FamilySymbol Symbol { get; internal set; }

        public Element Host { get; internal set; }
    }

    public class ProjectInfo : Element
    {
        internal ProjectInfo()
        {
        }
    }
}
