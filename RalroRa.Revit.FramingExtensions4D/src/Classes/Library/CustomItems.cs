/*
 * Holds a bindable, editable list of catalog items with commands that append a blank entry or
 * remove the selected one. Delete is enabled only while an item is selected and more than one item
 * exists, and the SelectedItem setter re-raises that state on each change.
 */
using System.Collections.Generic;
using System.Text;
using RalroRa.Wpf.Extensions.Base;
using RalroRa.Wpf.Extensions.ObservableCollections;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Library
{
    public class CustomItems : BindableBase
    {
        public string DisplayColumnCaption { get; set; }  = Ac.Mui.Localization.GetString("globalCaptionCompanyCatalogName");

        public ObservableCollectionEx<MultiSelectItemWithBrowseCommandModel> Items { get; set; } = new ObservableCollectionEx<MultiSelectItemWithBrowseCommandModel>();

        private MultiSelectItemWithBrowseCommandModel _selectedItem;

        public CustomItems()
        {
            NewCommand = new RelayCommand(AddSelectItem);
              
            DeleteCommand = new RelayCommand(RemoveSelectItem, x => SelectedItem != null && Items.Count>1);


        }

        public MultiSelectItemWithBrowseCommandModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                SetProperty(ref _selectedItem, value);
                DeleteCommand.OnCanExecuteChanged();
            }
        }

        public RelayCommand NewCommand { get; set; }
        public RelayCommand DeleteCommand { get; set; }
      
        private void AddSelectItem(object a)
        {

            // New entries start with empty item text and display name; only the column captions
            // come from localized resources.
            var addItem = new MultiSelectItemWithBrowseCommandModel()
            {

                Item = "",
                DisplayName = "",
                DisplayColumnCaption = Ac.Mui.Localization.GetString("globalCaptionCompanyCatalogName"),
                SelectColumnCaption = Ac.Mui.Localization.GetString("buttonBrowse"),

            };

            Items.Add(addItem);
        }
        private void RemoveSelectItem(object a)
        {
            // Repeats the command's guard, so a direct call with one item left removes nothing.
            if (Items.Count>1)
            {
                Items.Remove(SelectedItem);
                // Clearing the selection also disables delete through the setter until another
                // item is chosen.
                SelectedItem = null;
            }
        }


    }
}
