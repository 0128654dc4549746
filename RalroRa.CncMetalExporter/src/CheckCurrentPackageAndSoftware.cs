/*
 * Reads every package and component identifier so that the static constructors of CurrentPackage
 * and CurrentComponent run; any exception they throw becomes a reinstall message, the exception
 * details and false.
 */
using System;
using System.Windows.Forms;

using Ac.Gui.Forms;

namespace RalroRa.CncMetalExporter
{
	internal class CheckCurrentPackageAndSoftware
    {
		public static bool Check()
		{
			try
			{				
				_ = CurrentPackage.Package.Definition.Id;
				_ = CurrentPackage.InstalledPackage.Id;
				_ = CurrentComponent.Component.Definition.Id;
				_ = CurrentComponent.InstalledComponent.Id;
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Unable to load product information." + Environment.NewLine +
				"Please try to reinstall this product.");
				
				ExceptionHandler.Show(ex);
				return false;
			}
		}
	}
}
