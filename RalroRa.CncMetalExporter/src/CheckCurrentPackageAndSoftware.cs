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
				var _ = CurrentPackage.Package.Definition.Id;
				var __ = CurrentPackage.InstalledPackage.Id;
				var ___ = CurrentComponent.Component.Definition.Id;
				var ____ = CurrentComponent.InstalledComponent.Id;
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
