using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RalroRa.Repository.Configuration;
using RalroRa.Repository.Repositories.Implementations;

namespace RalroRa.CommonControls.UI.TreeConfiguration.Configuration
{
    /// <summary>
    /// Shows the configurations of a repository in a settings tree window: the configuration asked for (else the
    /// first) is active and its view model is the window's data context.
    /// </summary>
    public class GenericConfigManager<T, TVm> where T : class, IXmlConfiguration, new()
    {
        protected readonly TreeConfigMainWindow _form;
        protected readonly Document _doc;

        public GenericConfigManager(GenericRepository<T> repository, Func<T, TVm> createViewModel, TreeConfigMainWindow form,
            Document doc, string activateConfiguration)
        {
            _form = form;
            _doc = doc;
            Configurations = repository.Get().ToList();
            ActiveConfiguration = Configurations.FirstOrDefault(c => c.ConfigurationName == activateConfiguration)
                                  ?? Configurations.FirstOrDefault();
            ActiveViewModel = ActiveConfiguration == null ? default : createViewModel(ActiveConfiguration);
            if (_form != null)
            {
                _form.DataContext = ActiveViewModel;
            }
            RefreshControls();
        }

        public List<T> Configurations { get; }

        public T ActiveConfiguration { get; }

        public TVm ActiveViewModel { get; }

        /// <summary>
        /// Delete is possible while more than one configuration is left, Rename while one is active.
        /// </summary>
        protected virtual void RefreshControls()
        {
            if (_form != null)
            {
                _form.TreeConfigDeleteMenuItem.IsEnabled = Configurations.Count > 1;
                _form.TreeConfigRenameMenuItem.IsEnabled = ActiveConfiguration != null;
            }
        }
    }
}
