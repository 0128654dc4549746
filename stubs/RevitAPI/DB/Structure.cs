// Stand-in for the Revit API (not the real Autodesk assembly): trusses and structural material types. A truss's
// members are the family instances hosted by it.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined = 0,
        Steel = 1,
        Concrete = 2,
        Wood = 3,
        Other = 4
    }

    public class TrussType : FamilySymbol
    {
        internal TrussType()
        {
        }
    }

    public class Truss : Element
    {
        internal Truss()
        {
        }

        public TrussType TrussType => Document.GetElement(GetTypeId()) as TrussType;

        public ICollection<ElementId> Members => Document.Elements.OfType<FamilyInstance>().Where(m => m.Host == this).Select(m => m.Id).ToList();
    }
}
