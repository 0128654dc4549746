using Autodesk.Revit.DB;
using RalroRa.CommonControls.UI.TreeConfiguration.Classes;

namespace RalroRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The settings tree of a part or sheathing configuration.
    /// </summary>
    public class PartOrSheathingConfigurationTreeWindowVM<T> : TreeWindowVM where T : class
    {
        public PartOrSheathingConfigurationTreeWindowVM(Document doc, T configuration) : base(configuration)
        {
            ProjectDocument = doc;
        }

        public Document ProjectDocument { get; }
    }
}
