/*
 * Loads the product package and the installed package matching this assembly's location once, in a
 * static constructor that throws when either is missing, and exposes a licence check for the
 * current component id over them.
 */
using System;
using System.Reflection;

using Ac.Products;
using Ac.Products.Licence;

namespace RalroRa.CncMetalExporter
{
	internal class CurrentPackage
	{
		public static Package Package;
		public static InstalledPackageBase InstalledPackage;

		static CurrentPackage()
		{
			Package = Package.Load();
			if (Package == null)
			{
				throw new Exception($"Failed to load product information for software '{CurrentComponentId.Id}')");
			}

			var assemblyLocation = Assembly.GetExecutingAssembly().Location;
			InstalledPackage = InstalledPackageAnalizer.GetInstalledPackage(Package, assemblyLocation);
			if (InstalledPackage == null)
			{
				throw new Exception($"Failed to load installed product information for software '{CurrentComponentId.Id}')");
			}
		}

		public static bool CheckLicence()
		{
			return Manager.CheckLicence(Package, InstalledPackage, CurrentComponentId.Id);
		}
	}
}
