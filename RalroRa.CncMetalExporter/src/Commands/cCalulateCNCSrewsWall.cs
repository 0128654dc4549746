/*
 * Revit command that hands the wall screw-count calculation to Core, titled by the string stored
 * under its own class name, and returns Core.Start's result.
 */
#region Namespaces
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Mui;
using RalroRa.CncUtils;
#endregion

namespace RalroRa.CncMetalExporter.Commands
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction, so any model edits must be wrapped
    /// by the called code.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cCalulateCNCSrewsWall : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Core c = new Core(commandData.Application,
                CncScrewsCalculation.CalculateNumberOfScrewsForWall,
                Localization.GetString("cCalulateCNCSrewsWall"));

            return c.Start();
        }
    }
}
