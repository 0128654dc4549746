/*
 * Resolves once, in a static constructor, the package component and installed component matching
 * CurrentComponentId.Id, throwing with a descriptive message at the first missing piece, then
 * derives the Data folder under the installed program location. Because the constructor can throw,
 * a failed first access makes later accesses fail with TypeInitializationException, which
 * CheckCurrentPackageAndSoftware catches. The class also sets the ribbon button images.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

using Ac.Products;
using Ac.Revit.Menu;

using RalroRa.CncMetalExporter.Properties;
using RalroRa.Utilities;

using static RalroRa.CncMetalExporter.CurrentComponentId;

namespace RalroRa.CncMetalExporter
{
	internal class CurrentComponent
	{
		public static Component Component;
		public static InstalledComponent InstalledComponent;

		public static string ProgramDataFolder;
		
		static CurrentComponent()
		{
			// Reading CurrentPackage.Package runs that class's static constructor, which can
			// itself throw before this check.
			if (CurrentPackage.Package == null)
			{
				throw new System.Exception($"Failed to load product information for software '{Id}')");
			}

			Component = CurrentPackage.Package.Components.GetComponent(Id);
			if (Component == null)
			{
				throw new System.Exception($"Software '{Id}' not found in product '{CurrentPackage.Package.Definition.Id}')");
			}

			if (CurrentPackage.InstalledPackage == null)
			{
				throw new System.Exception($"Failed to load installed product information for software '{Id}')");
			}

			InstalledComponent = CurrentPackage.InstalledPackage.InstalledComponents.GetInstalledComponent(Id);
			if (InstalledComponent == null)
			{
				throw new System.Exception($"Installed Software '{Id}' not found in product '{CurrentPackage.InstalledPackage.Id}')");
			}

			ProgramDataFolder = Path.Combine(InstalledComponent.ProgramLocation, "Data");
		}

		/// <summary>
		/// Starts from the embedded icons, swaps the large one for the bitmap named by the
		/// component's ImageFileName parameter when that file sits beside the assembly, and when
		/// update is true overlays the update badge; a failure in either step keeps the image set
		/// so far.
		/// </summary>
		internal static void SetBitmapForMainButton(DropDownButton mainButton, bool update)
		{
			mainButton.LargeImage = Resources.cnc32;
			mainButton.SmallImage = Resources.cnc16;

			try
			{
				var myPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				var resourceFileName = Component.Parameters.GetValue("ImageFileName");
				if (resourceFileName != null)
				{
					var fileName = Path.Combine(myPath, resourceFileName);
					if (File.Exists(fileName))
					{
						var newBitmap = new Bitmap(fileName);
						mainButton.LargeImage = newBitmap;
					}
				}
			}
			catch
			{
				// ignored
			}

			if (update)
			{
				try
				{
					var image = mainButton.LargeImage;
					ImageUtils.AddUpdateImage(ref image, Resources.recommendedupdate32);
					mainButton.LargeImage = new Bitmap(image);
				}
				catch
				{
					// ignored
				}
			}
		}
	}
}
