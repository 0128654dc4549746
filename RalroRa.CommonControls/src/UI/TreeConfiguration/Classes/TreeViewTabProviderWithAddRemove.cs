using RalroRa.Wpf.Extensions.Base;
using RalroRa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RalroRa.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab that can add another tab like it, or remove itself, when the owner allows.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        {
            AddTabCommand = new RelayCommand(_ => addTabAction.Execute(this), _ => canAddTab.Execute());
            RemoveTabCommand = new RelayCommand(_ => removeTabAction.Execute(this), _ => canRemoveTab.Execute());
        }

        public RelayCommand AddTabCommand { get; }

        public RelayCommand RemoveTabCommand { get; }
    }
}
