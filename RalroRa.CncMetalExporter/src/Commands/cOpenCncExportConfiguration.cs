/*
 * Opens the export configuration window for the active document through Core. The window opens
 * only when the document has project information. It is shown disabled, after a warning, when no
 * default configuration exists or the default targets another CNC type. Any exception is shown as
 * a message and returns Failed.
 */
using Autodesk.Revit.Attributes;
using RalroRa.Repository.Common;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses;
using RalroRa.CncUtils.Forms;
using RalroRa.Revit.Extentions.Utilities;

namespace RalroRa.CncMetalExporter.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cOpenCncExportConfiguration : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Core receives the window method as a delegate along with the localized title, and
            // its Start result becomes the command result.
            Core core = new Core(commandData.Application, OpenCneExportConfigurationWindow, Ac.Mui.Localization.GetString("cOpenCncExportConfiguration"));
            return core.Start();
        }

        private Result OpenCneExportConfigurationWindow(UIApplication uiApp)
        {
            try
            {
                Document doc = uiApp.ActiveUIDocument.Document;

                if (doc.ProjectInformation != null)
                {
                    SimpleCncExportConfigurationWindow window = new SimpleCncExportConfigurationWindow(doc);
                    window.Title = Ac.Mui.Localization.GetString("cOpenCncExportConfiguration");

                    CncConfigRepositoryDummy configurationRepository = new CncConfigRepositoryDummy("");
                    DeserializedObjectFromFile<CncConfig> defaultCncConfig = configurationRepository.GetDefaultConfig();
                    // The null test runs first, so Item is read only when a default exists. The
                    // window still opens afterwards, but disabled, so it can be seen but not used.
                    if (defaultCncConfig == null || defaultCncConfig.Item.CNC_Type != CncType.FramingExtensionsCncMetalExporter)
                    {
                        MessageBoxUtilities.ShowMessage1(Ac.Mui.Localization.GetString("globalMessageExportConfigurationOnlyAvailableFor"), MessageBoxIcon.Exclamation, true);
                        window.IsEnabled = false;
                    }

                    window.ShowDialog();
                }
                else
                {
                    MessageBoxUtilities.ShowMessage1(Ac.Mui.Localization.GetString("messageProjectInformationIsNotAvailable"), MessageBoxIcon.Error, true);
                }
            }
            catch (System.Exception e)
            {
                // Exceptions from loading configurations and from the window both end here. The
                // user sees the message and the command reports Failed instead of throwing into
                // Revit.
                MessageBoxUtilities.ShowMessage1(e.Message, MessageBoxIcon.Error, true);
                return Result.Failed;
            }

            return Result.Succeeded;
        }
    }
}
