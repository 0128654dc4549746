using RalroRa.Wpf.Extensions.Base;
using System.Collections.Generic;
using System.ComponentModel;

namespace RalroRa.CommonControls.LoadFamilies
{
    /// <summary>
    /// Rows plus captions for the local, web and display columns. The captions raise no change
    /// notification.
    /// </summary>
    public class MultiSelectItemsWithColumnCaptions<T> : BindableBase
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string SelectColumnCaption { get; set; }
        public string SelectWebColumnCaption { get; set; }
        public string DisplayColumnCaption { get; set; }

        private List<SelectItemModel<T>> _items = new List<SelectItemModel<T>>();
        public List<SelectItemModel<T>> Items
        {
            get => _items;
            set
            {
                // Only replacing the whole list notifies; adding to or removing from it does not.
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }
    }
}
