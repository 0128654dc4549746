// Stand-in for the Revit API (not the real Autodesk assembly): categories of the in-memory document. The
// numbers of BuiltInCategory are this stand-in's own.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls = -2000100,
        OST_Floors = -2000101,
        OST_Roofs = -2000102,
        OST_StructuralFraming = -2000103,
        OST_StructuralTruss = -2000104,
        OST_Parts = -2000105,
        OST_Dimensions = -2000106,
        OST_GenericModel = -2000107,
        OST_ProjectInformation = -2000108,
        OST_Views = -2000109
    }

    public class Category
    {
        internal Category(BuiltInCategory builtInCategory)
        {
            BuiltInCategory = builtInCategory;
            Id = new ElementId(builtInCategory);
            Name = builtInCategory.ToString().Replace("OST_", "");
        }

        public ElementId Id { get; }

        public string Name { get; }

        public BuiltInCategory BuiltInCategory { get; }

        public static Category GetCategory(Document document, BuiltInCategory categoryId) => document.GetCategory(categoryId);
    }
}
