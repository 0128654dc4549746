/*
 * Binds a text shared parameter named "CNC Configuration" to walls, floors and roofs as an
 * instance parameter. The application is pointed at a shared parameter file in the temp folder,
 * the CNC group and the definition are reused or created, and the binding is inserted. The user's
 * shared parameter file path is restored afterwards, even if a step throws.
 */
using System.IO;
using Autodesk.Revit.DB;

namespace RalroRa.CncMetalExporter.Classes
{
    public class CNCSharedParametersCreator
    {
        private const string CncConfigurationParameterName = "CNC Configuration";

        public CNCSharedParametersCreator()
        {
        }

        /// <summary>
        /// Makes sure walls, floors and roofs have the text parameter "CNC Configuration", which names the CNC
        /// configuration a host is exported with.
        /// </summary>
        public void CreateSampleSharedParameters(Document doc)
        {
            var app = doc.Application;
            var originalFile = app.SharedParametersFilename;
            try
            {
                app.SharedParametersFilename = Path.Combine(Path.GetTempPath(), "RalroRa CNC Shared Parameters.txt");
                if (!File.Exists(app.SharedParametersFilename))
                {
                    // An empty file is written first so that opening the shared parameter file has
                    // a file to read.
                    File.WriteAllText(app.SharedParametersFilename, "");
                }
                var groups = app.OpenSharedParameterFile().Groups;
                // An existing group and definition are reused, so repeated calls do not create
                // duplicates.
                var group = groups.get_Item("CNC") ?? groups.Create("CNC");
                var definition = group.Definitions.get_Item(CncConfigurationParameterName)
                                 ?? group.Definitions.Create(new ExternalDefinitionCreationOptions(CncConfigurationParameterName, SpecTypeId.String.Text));
                var categories = new CategorySet();
                categories.Insert(Category.GetCategory(doc, BuiltInCategory.OST_Walls));
                categories.Insert(Category.GetCategory(doc, BuiltInCategory.OST_Floors));
                categories.Insert(Category.GetCategory(doc, BuiltInCategory.OST_Roofs));
                // This changes the document, so the caller needs an open transaction.
                doc.ParameterBindings.Insert(definition, new InstanceBinding(categories));
            }
            finally
            {
                app.SharedParametersFilename = originalFile;
            }
        }
    }
}
