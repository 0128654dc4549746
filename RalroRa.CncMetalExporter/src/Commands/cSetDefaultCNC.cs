/*
 * Lets the user pick the default CNC configuration in a selection window bound to a view model
 * over the configuration repository. With no default configuration in the repository, a warning is
 * shown, the window never opens and the command fails.
 */
using Autodesk.Revit.Attributes;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Text;
using RalroRa.Revit.FramingExtensions4D.Forms.WallPlus;
using RalroRa.Revit.Extentions.Utilities;
namespace RalroRa.CncMetalExporter.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cSetDefaultCNC : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Core core = new Core(commandData.Application, SetDefaultCncConfig, Ac.Mui.Localization.GetString("cSetDefaultCNC"));
            return core.Start();
        }

        private Result SetDefaultCncConfig(UIApplication uiApp)
        {
            Result retResult = Result.Succeeded;
            CncConfigRepositoryDummy configurationRepository = new CncConfigRepositoryDummy("");
            CncConfigVm cncConfigVm = new CncConfigVm(configurationRepository);

            // The window and view model are built before the check below, so they exist even when
            // the window is not shown.
            SelectCncConfigWindow window = new SelectCncConfigWindow
            {
                Title = Ac.Mui.Localization.GetString("cSetDefaultCNC"),
                DataContext = cncConfigVm
            };

            if (configurationRepository.GetDefaultConfig() == null)
            {
                MessageBoxUtilities.ShowMessage1(Ac.Mui.Localization.GetString("messageNoCncDriver"), System.Windows.Forms.MessageBoxIcon.Warning, true);
                retResult = Result.Failed;
            }
            else
            {
                // The command reports Succeeded whatever happens in the dialog, including closing
                // it without a choice.
                window.ShowDialog();
            }

            return retResult;
        }

    }
}
