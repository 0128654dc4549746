// Stand-in for the Revit API (not the real Autodesk assembly): solid cuts between elements, recorded by the
// document; no geometry is cut.
namespace Autodesk.Revit.DB
{
    public static class SolidSolidCutUtils
    {
        public static void AddCutBetweenSolids(Document document, Element solidToBeCut, Element cuttingSolid)
        {
            document.Cuts.Add((solidToBeCut.Id, cuttingSolid.Id));
        }

        public static void RemoveCutBetweenSolids(Document document, Element first, Element second)
        {
            document.Cuts.Remove((first.Id, second.Id));
            document.Cuts.Remove((second.Id, first.Id));
        }

        public static bool CutExistsBetweenElements(Element first, Element second, out bool firstCutsSecond)
        {
            var cuts = first.Document.Cuts;
            firstCutsSecond = cuts.Contains((second.Id, first.Id));
            return firstCutsSecond || cuts.Contains((first.Id, second.Id));
        }
    }
}
