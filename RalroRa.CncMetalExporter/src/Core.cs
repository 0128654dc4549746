/*
 * Runs a Revit command inside a licensed, localized session. Start hands StartProtected to the
 * license check, which sets culture and language, configures the app domain, opens a transaction
 * named after the command, copies CNC configuration files from the installed library, starts
 * analytics, invokes the command delegate and commits or rolls back by its Result. Result is the
 * state the delegate run passes back to the caller of Start. The class also holds static helpers
 * for export: a deduplicating warning report dialog, a frame filter by configuration type and a
 * struct mapping wall, floor or roof to message keys and export types.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

using Ac.Mui;
using Ac.Mui.Utils;

using RalroRa.CommonControls.UI.ReportViews;
using RalroRa.DataAnalytics.GoogleAnalytics;
using RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses;
using RalroRa.Revit.Extentions;
using RalroRa.Revit.Extentions.Utilities;
using RalroRa.Revit.FramingExtensions4D.Forms.CncExporter.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;
using RalroRa.Utilities;
using RalroRa.Utilities.AppDomainUtils;
using RalroRa.Survey.BusinessLogic;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using static RalroRa.CncMetalExporter.CurrentComponent;
using Localization = Ac.Mui.Localization;

namespace RalroRa.CncMetalExporter
{
	internal class Core
	{
		public UIApplication uiApp;
		/// <summary>
		/// If StartProtected is not run, or returns early at the global-error check, this keeps the
		/// enum's default value.
		/// </summary>
		public Result Result { get; private set; }
		
		private readonly Func<UIApplication, Result> _commandToExecute;
		private readonly string _transactionName;

		public Core(UIApplication uiApplication, Func<UIApplication, Result> commandToExecute, string transactionName)
		{
			uiApp = uiApplication;
			_commandToExecute = commandToExecute;
			_transactionName = transactionName;
		}

		public Result Start()
		{
			// Start returns whatever StartProtected left in Result after the license check
			// returns.
			Licensing.LicencingValidation.StartIfValid(StartProtected,  Licensing.Licenses.CheckForCncMetalExporterLicense);
			return Result;
		}

		private void StartProtected()
		{
			// The culture is reset before the language is chosen, then only the decimal number
			// format is forced to English so numeric text does not follow the user's locale.
			Culture.ResetCurrentCultureToOriginal();
			Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
			Culture.SetEnglishDecimalNumberFormat();
			
			ConfigAppDomain.InitAppDomain(Localization.Language,
				Properties.Resources.ApplicationData_ProductE3,
				Properties.Resources.ApplicationData_SubProductE3,
				Commands.commandEHelp.GetHelpURL(), Component.DisplayName);

			ConfigAppDomain.SetComponentName(Component.DisplayName);
			
			// Returning here skips the transaction, the command and every later step such as
			// analytics and the survey.
			if (Revit.Extentions.Utilities.GlobalErrorHandler.HaveGlobalErrors())
			{
				return;
			}
			
			var doc = uiApp.ActiveUIDocument.Document;

			// Stores the document's display units in shared static state; the CoreConst family
			// names switch on it, so this must run before any truss family lookup.
			TrussUtils.GuiUnits.UnitSystem = doc.DisplayUnitSystem;
			
			// The transaction is started before the command runs, so document changes the command
			// makes belong to it.
			var transaction = new Transaction(doc);
			transaction.Start(_transactionName);
			
			CopyCncConfigurationsFromLibrary();
			
			InitializeGA(uiApp);

			try
			{
				Result = _commandToExecute.Invoke(uiApp);
				// The transaction name doubles as the localization key for the event, so no event
				// is sent without one.
				if (!string.IsNullOrWhiteSpace(_transactionName))
				{
					Ga4Helper.SendCommandEventToGa(
						Localization.GetString(_transactionName),
						Result.ToString(),
						"None");
				}
				// The command may have closed the transaction itself; an open one is committed
				// only on Succeeded, so Cancelled and Failed both roll back.
				if (transaction.GetStatus() == TransactionStatus.Started)
				{
					if (Result == Result.Succeeded)
					{
						transaction.Commit();
					}
					else
					{
						transaction.RollBack();
					}
				}
			}
			catch (Exception e)
			{
				// On an exception the open transaction is rolled back, Result is forced to Failed
				// and the full exception text is shown under the component name.
				if (transaction.GetStatus() == TransactionStatus.Started)
				{
					transaction.RollBack();
				}
				Result = Result.Failed;
				System.Windows.Forms.MessageBox.Show(e.ToString(), ConfigAppDomain.GetComponentName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			// Runs after the transaction is closed, whether the command succeeded, failed or
			// threw.
			new Classes.CNCSharedParametersCreator().CreateSampleSharedParameters(doc);
			
			ProgressUtilities.Hide(true);
			SurveyHelper.InitializeSurvey();
			Ga4Helper.SendEvents();
		}

		/// <summary>
		/// Copies each file of the metric library folder into the CNC configs folder without
		/// overwriting files already there; a missing library folder or any IO error ends the copy
		/// silently, which can leave it partial.
		/// </summary>
		private void CopyCncConfigurationsFromLibrary()
		{
			try
			{
				var installedLocation = LibraryUtilities.GetInstalledLibraryLocation(CurrentComponent.InstalledComponent?.LibraryLocation);
				// The library path is resolved for metric units whatever the document's unit
				// system.
				var libraryFolder = new DirectoryInfo(LibraryUtilities.GetLibraryLocation(DisplayUnit.METRIC, installedLocation, false));
				if (!libraryFolder.Exists)
				{
					return;
				}
				var cncFolderPath = CncConfigRepositoryDummy.CncConfigsFolderPath;
				Directory.CreateDirectory(cncFolderPath);
				foreach (var libraryFile in libraryFolder.GetFiles())
				{
					var destFilePath = Path.Combine(cncFolderPath, libraryFile.Name);
					if (!File.Exists(destFilePath))
					{
						libraryFile.CopyTo(destFilePath);
					}
				}
			}
			catch
			{
				// ignored
			}
		}

		/// <summary>
		/// Any failure here, such as unreadable package information, is swallowed so analytics
		/// setup cannot stop the command.
		/// </summary>
		public static void InitializeGA(UIApplication uiApp)
		{
			try
			{
				var user = uiApp.Application.LoginUserId;
				var gaId = "YOUR_GA4_MEASUREMENT_ID";
				var apiSecret = "YOUR_GA4_API_SECRET";
				var appName = CurrentPackage.InstalledPackage.Name;
				var appVersion = uiApp.Application.VersionNumber;
				var appVersionRalroRa = CurrentPackage.Package.VersionMinor.ToString();
				Ga4Helper.InitializeGA4Tracking(user, gaId, apiSecret, appVersion, appName, appVersionRalroRa);
			}
			catch
			{
				// ignored
			}
		}

		
		/// <summary>
		/// Calls to this method are removed by the compiler unless the DESKTOP symbol is defined
		/// where they are compiled.
		/// </summary>
		[Conditional("DESKTOP")]
		internal static void ShowExportReportView(List<SimpleReportItemViewModel> exportMessages)
		{
			if (exportMessages.Count == 0)
			{
				return;
			}
			// Keeps the first item of each distinct Message; for example five items with three
			// distinct messages leave three.
			exportMessages = exportMessages.GroupBy((model => model.Message)).Select(model => model.First()).ToList();
			var messageReportView = new ProcessedElementsWithWarningsReportView
			{
				Title = Localization.GetString("messageReportViewTitle")
			};
			// Total and with-warnings counts both equal the deduplicated count, labels are blanked
			// and the summary is hidden, so only the message list shows.
			var vm = new ProcessedElementsWithWarningsReportViewModel(
				null, 
				null, 
				null, 
				null,
				exportMessages.Count, 
				exportMessages.Count, 
				0, 
				null, 
				exportMessages)
			{
				ItemDescriptionColumnName = "",
				LabelReviewWarnings = "",
				Labelwarnings = "",
				ReportGeneralResultTitle = "",
				TotalCountLabel = "",
				WithoutWarningsLabel = "",
				WithWarningsLabel = "",
				ReportGeneralResultVisibility = Visibility.Hidden
			};
			messageReportView.DataContext = vm;
			// The progress window is hidden before the modal dialog opens.
			if (ProgressBar.Progress.IsShown)
			{
				ProgressBar.Progress.Hide(true);
			}
			messageReportView.ShowDialog();
		}
		
		
		/// <summary>
		/// Howick exports take frames whose configuration type is System or Virtual; any other CNC
		/// type takes System frames only. FindAll builds a new list, leaving the wall's Frames
		/// untouched.
		/// </summary>
		internal static List<TotalFrame> FiltterFramesForExport(WallAndFrames selectedWall, CncType exportCncType)
		{
			
			if (exportCncType.IsHowick())
			{
				return selectedWall.Frames.FindAll(x => x.DefaultFrameInfo.DefaultCommonFramingSettings.ConfigType == Config.ConfigurationType.System ||
								x.DefaultFrameInfo.DefaultCommonFramingSettings.ConfigType == Config.ConfigurationType.Virtual);
			}
			return selectedWall.Frames.FindAll(x =>
				x.DefaultFrameInfo.DefaultCommonFramingSettings.ConfigType == Config.ConfigurationType.System);
		}

		/// <summary>
		/// Any host type other than Wall, Floor or Roof gives null message keys and
		/// ExportOnlyMaterials.
		/// </summary>
		internal readonly struct ExportWallFloorRoofCncParams
		{
			private readonly FrameHostType _elementType;

			public ExportWallFloorRoofCncParams(FrameHostType elementType)
				=> _elementType = elementType;

			public string cExportMessage()
			{
				switch (_elementType)
				{
					case FrameHostType.Wall:
						return "cExportWall";
					case FrameHostType.Floor:
						return "cExportFloor";
					case FrameHostType.Roof:
						return "cExportRoof";
				}

				return null;
			}

			public string CncExporterBodyMessage()
			{
				switch (_elementType)
				{
					case FrameHostType.Wall:
						return "messageExportintToCNCMultipleFrames";
					case FrameHostType.Floor:
						return "messageExportintToCNCMultipleFramesFloor";
					case FrameHostType.Roof:
						return "messageExportintToCNCMultipleFramesRoof";
				}

				return null;
			}

			public CncUtils.ExportType GetExportType()
			{
				switch (_elementType)
				{
					case FrameHostType.Wall:
						return CncUtils.ExportType.FramesOutOfWall;
					case FrameHostType.Floor:
						return CncUtils.ExportType.FramesOutOfFloor;
					case FrameHostType.Roof:
						return CncUtils.ExportType.FramesOutOfRoof;
				}

				return CncUtils.ExportType.ExportOnlyMaterials;
			}
		}
		
	}
}
