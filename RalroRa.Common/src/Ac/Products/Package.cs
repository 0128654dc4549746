using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Ac.Products
{
    /// <summary>
    /// A product package: its definition, display name, version, parameters and components, read from the package
    /// definition file shipped beside the add-in.
    /// </summary>
    public class Package
    {
        private const string DefinitionFileName = "PackageDefinition.xml";

        public ProductDefinition Definition { get; private set; }

        public string DisplayName { get; private set; }

        public int VersionMinor { get; private set; }

        public int VersionBuild { get; private set; }

        public ParameterCollection Parameters { get; private set; }

        public ComponentCollection Components { get; private set; }

        /// <summary>
        /// The package defined beside the calling add-in; null when the definition file is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Package Load()
        {
            var path = Path.Combine(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location), DefinitionFileName);
            if (!File.Exists(path))
            {
                return null;
            }
            var root = XDocument.Load(path).Root;
            return new Package
            {
                Definition = new ProductDefinition((string)root.Attribute("Id"), (int)root.Attribute("VersionMajor")),
                DisplayName = (string)root.Attribute("DisplayName"),
                VersionMinor = (int)root.Attribute("VersionMinor"),
                VersionBuild = (int)root.Attribute("VersionBuild"),
                Parameters = ParameterCollection.Read(root),
                Components = new ComponentCollection(root.Elements("Component").Select(c => new Component(
                    new ProductDefinition((string)c.Attribute("Id"), 0), (string)c.Attribute("DisplayName"), ParameterCollection.Read(c))))
            };
        }
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, int versionMajor)
        {
            Id = id;
            VersionMajor = versionMajor;
        }

        public string Id { get; }

        public int VersionMajor { get; }
    }

    /// <summary>
    /// A software component of a package.
    /// </summary>
    public class Component
    {
        public Component(ProductDefinition definition, string displayName, ParameterCollection parameters)
        {
            Definition = definition;
            DisplayName = displayName;
            Parameters = parameters;
        }

        public ProductDefinition Definition { get; }

        public string DisplayName { get; }

        public ParameterCollection Parameters { get; }
    }

    public class ComponentCollection : List<Component>
    {
        public ComponentCollection(IEnumerable<Component> components) : base(components)
        {
        }

        public Component GetComponent(string id) => this.FirstOrDefault(c => string.Equals(c.Definition.Id, id, System.StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Named text values of a package or component.
    /// </summary>
    public class ParameterCollection : Dictionary<string, string>
    {
        internal static ParameterCollection Read(XElement owner)
        {
            var parameters = new ParameterCollection();
            foreach (var parameter in owner.Elements("Parameter"))
            {
                parameters[(string)parameter.Attribute("Name")] = (string)parameter.Attribute("Value");
            }
            return parameters;
        }

        /// <summary>
        /// The value of the parameter; null when there is none.
        /// </summary>
        public string GetValue(string name) => TryGetValue(name, out var value) ? value : null;
    }

    /// <summary>
    /// An installed package and its installed components.
    /// </summary>
    public class InstalledPackageBase
    {
        public InstalledPackageBase(string id, string name, InstalledComponentCollection installedComponents)
        {
            Id = id;
            Name = name;
            InstalledComponents = installedComponents;
        }

        public string Id { get; }

        public string Name { get; }

        public InstalledComponentCollection InstalledComponents { get; }
    }

    /// <summary>
    /// An installed component: where its program and its library are.
    /// </summary>
    public class InstalledComponent
    {
        public InstalledComponent(string id, string programLocation, string libraryLocation)
        {
            Id = id;
            ProgramLocation = programLocation;
            LibraryLocation = libraryLocation;
        }

        public string Id { get; }

        public string ProgramLocation { get; }

        public string LibraryLocation { get; }
    }

    public class InstalledComponentCollection : List<InstalledComponent>
    {
        public InstalledComponentCollection(IEnumerable<InstalledComponent> components) : base(components)
        {
        }

        public InstalledComponent GetInstalledComponent(string id) => this.FirstOrDefault(c => string.Equals(c.Id, id, System.StringComparison.OrdinalIgnoreCase));
    }

    public static class InstalledPackageAnalizer
    {
        /// <summary>
        /// The package as installed with the add-in at that location: each component's program is in the add-in's
        /// folder and its library in the folder's Resources.
        /// </summary>
        public static InstalledPackageBase GetInstalledPackage(Package package, string assemblyLocation)
        {
            var programLocation = Path.GetDirectoryName(assemblyLocation);
            var version = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", package.Definition.VersionMajor, package.VersionMinor, package.VersionBuild);
            return new InstalledPackageBase(package.Definition.Id, package.DisplayName + " " + version, new InstalledComponentCollection(
                package.Components.Select(c => new InstalledComponent(c.Definition.Id, programLocation, Path.Combine(programLocation, "Resources")))));
        }
    }
}
