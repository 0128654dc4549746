using System;
using System.Collections.Generic;
using System.Linq;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalroRa.CncMetalExporter.TrussUtils;
using RalroRa.Revit.Extentions.Utilities;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;
using RalroRa.Utilities;

namespace RalroRa.CncUtils
{
    /// <summary>
    /// Counts the screws of the selected frames or trusses: one where a member meets another member of the same frame
    /// or truss. Each member keeps its count in its parameter "CNC Screws" (text or integer).
    /// </summary>
    public static class CncScrewsCalculation
    {
        private const string ScrewsParameterName = "CNC Screws";
        private const double MeetingTolerance = 0.01;

        public static Result CalculateNumberOfScrewsForWall(UIApplication uiApp) =>
            CalculateForFrames(uiApp, FrameHostType.Wall, "messageCalulatingCNCScrewsWall", "messageNoWallsSelected");

        public static Result CalculateNumberOfScrewsForFloor(UIApplication uiApp) =>
            CalculateForFrames(uiApp, FrameHostType.Floor, "messageCalulatingCNCScrewsFloor", "messageNoFloorsSelected");

        public static Result CalculateNumberOfScrewsForRoof(UIApplication uiApp) =>
            CalculateForFrames(uiApp, FrameHostType.Roof, "messageCalulatingCNCScrewsRoof", "messageNoRoofsSelected");

        public static Result CalculateNumberOfScrewsForTruss(UIApplication uiApp) =>
            Calculate(TrussSelectionUtils.GetAllTrussFromSelection(uiApp.ActiveUIDocument).Select(CncExporter.GetTrussMembers),
                "messageCalulatingCNCScrewsTruss", "messageNoTrussesSelected");

        private static Result CalculateForFrames(UIApplication uiApp, FrameHostType hostType, string progressCode, string nothingSelectedCode)
        {
            var frames = FramedHostObjectSelectionManager.GetFramesFromSelectionByHostType(uiApp, hostType).SelectMany(host => host.Frames);
            return Calculate(frames.Select(frame => frame.AllFrameMembers.Select(m => m.InstanceElement).ToList()), progressCode, nothingSelectedCode);
        }

        private static Result Calculate(IEnumerable<List<FamilyInstance>> memberGroups, string progressCode, string nothingSelectedCode)
        {
            var groups = memberGroups.ToList();
            if (groups.Count == 0)
            {
                MessageBoxUtilities.ShowMessage1(Localization.GetString(nothingSelectedCode), System.Windows.Forms.MessageBoxIcon.Warning, true);
                return Result.Failed;
            }
            ProgressUtilities.ShowProgress(Localization.GetString(progressCode), forceShow: true, sendClosingMsg: false);
            int total = 0;
            foreach (var members in groups)
            {
                foreach (var member in members)
                {
                    int screws = members.Count(other => other.Id != member.Id && Meet(member, other));
                    total += screws;
                    var parameter = member.LookupParameter(ScrewsParameterName);
                    if (parameter?.StorageType == StorageType.Integer)
                    {
                        parameter.Set(screws);
                    }
                    else
                    {
                        parameter?.Set(screws.ToString());
                    }
                }
            }
            ProgressUtilities.SetStatus($"{Localization.GetString(progressCode)} {total / 2}");
            return Result.Succeeded;
        }

        /// <summary>
        /// Whether the members' location lines come within the tolerance of each other.
        /// </summary>
        private static bool Meet(Element first, Element second)
        {
            if (!((first.Location as LocationCurve)?.Curve is Line a) || !((second.Location as LocationCurve)?.Curve is Line b))
            {
                return false;
            }
            XYZ p = a.GetEndPoint(0), q = b.GetEndPoint(0), d1 = a.GetEndPoint(1) - p, d2 = b.GetEndPoint(1) - q, r = p - q;
            double aa = d1.DotProduct(d1), ee = d2.DotProduct(d2), f = d2.DotProduct(r), c = d1.DotProduct(r), bb = d1.DotProduct(d2);
            double denominator = aa * ee - bb * bb;
            double s = denominator > 1e-12 ? Clamp((bb * f - c * ee) / denominator) : 0;
            double t = Clamp((bb * s + f) / ee);
            s = Clamp((bb * t - c) / aa);
            return (p + d1 * s).DistanceTo(q + d2 * t) <= MeetingTolerance;
        }

        private static double Clamp(double value) => Math.Max(0, Math.Min(1, value));
    }
}
