/*
 * Binds the generic tree configuration manager to part or sheathing view models, passing a factory
 * that builds each view model from the Revit document and one configuration object. The derived
 * manager is built the same way, but after every control refresh it disables the delete and rename
 * menu items.
 */
using RalroRa.CommonControls.UI.TreeConfiguration;
using RalroRa.CommonControls.UI.TreeConfiguration.Configuration;
using RalroRa.Repository.Configuration;
using RalroRa.Repository.Repositories.Implementations;
using RalroRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Forms.PartConfiguration.Controllers
{
    public class PartOrSheathingConfigurationVmConfigManager<T> :
        GenericConfigManager<T, PartOrSheathingConfigurationTreeWindowVM<T>>
        where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        public PartOrSheathingConfigurationVmConfigManager(TreeConfigMainWindow form, Document doc, GenericRepository<T> repository, string activateConfiguration = "")
            : base(repository, x => new PartOrSheathingConfigurationTreeWindowVM<T>(doc, x), form, doc, activateConfiguration)
        {
        }
    }

    public class SinglePartOrSheathingConfigurationVmConfigManager<T> : PartOrSheathingConfigurationVmConfigManager<T>
        where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        public SinglePartOrSheathingConfigurationVmConfigManager(TreeConfigMainWindow form, Document doc, GenericRepository<T> repository, string activateConfiguration = "")
            : base(form, doc, repository, activateConfiguration)
        {
        }

        protected override void RefreshControls()
        {
            // The base refresh runs first, so the disabling below is the last setting these two
            // items get in this refresh.
            base.RefreshControls();
            // The form or either menu item may be null, so each item is checked on its own and one
            // missing item does not stop the other from being disabled.
            if (_form?.TreeConfigDeleteMenuItem != null)
            {
                _form.TreeConfigDeleteMenuItem.IsEnabled = false;
            }
            if (_form?.TreeConfigRenameMenuItem != null)
            {
                _form.TreeConfigRenameMenuItem.IsEnabled = false;
            }
        }
    }
}
