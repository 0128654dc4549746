using System;
using Autodesk.Revit.UI;

namespace RalroRa.CncUtils
{
    public static class CncScrewsCalculation
    {
        public static Result CalculateNumberOfScrewsForWall(UIApplication uiApp) => throw new NotImplementedException("Filled by the issue '011 CNC Metal Exporter, part 3'.");

        public static Result CalculateNumberOfScrewsForFloor(UIApplication uiApp) => throw new NotImplementedException("Filled by the issue '011 CNC Metal Exporter, part 3'.");

        public static Result CalculateNumberOfScrewsForTruss(UIApplication uiApp) => throw new NotImplementedException("Filled by the issue '011 CNC Metal Exporter, part 3'.");

        public static Result CalculateNumberOfScrewsForRoof(UIApplication uiApp) => throw new NotImplementedException("Filled by the issue '011 CNC Metal Exporter, part 3'.");
    }
}
