using System.ComponentModel;

namespace RalroRa.CommonControls.LoadFamilies
{
    /// <summary>
    /// Wraps an item with two selection flags that never stay true together: the item is loaded
    /// either locally or from the web, not both.
    /// </summary>
    public class SelectItemModel<T> : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private T _item;
        private bool _isSelectedLoad;
        private bool _isSelectedWebLoad;

        public SelectItemModel(){}

        public bool IsSelectedLoad
        {
            get => _isSelectedLoad;
            set
            {
                // Setting true clears the web flag. Both notifications are raised because either
                // flag may have changed.
                if (value)
                {
                    _isSelectedLoad = value;
                    _isSelectedWebLoad = false;
                }
                else
                    _isSelectedLoad = value;

                OnPropertyChanged(nameof(IsSelectedLoad));
                OnPropertyChanged(nameof(IsSelectedWebLoad));
            }
        }

        public bool IsSelectedWebLoad
        {
            get => _isSelectedWebLoad;
            set
            {
                if (value)
                {
                    _isSelectedLoad = false;
                    _isSelectedWebLoad = value;
                }
                else
                    _isSelectedWebLoad = value;

                OnPropertyChanged(nameof(IsSelectedLoad));
                OnPropertyChanged(nameof(IsSelectedWebLoad));
            }
        }

        public T Item
        {
            get => _item;
            set => _item = value;
        }

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Order matters: IsSelectedWebLoad is applied last, so passing true for both leaves only
        /// the web flag set.
        /// </summary>
        public SelectItemModel(T item, bool isSelectedLoad, bool isSelectedWebLoad)
        {
            IsSelectedLoad = isSelectedLoad;
            IsSelectedWebLoad = isSelectedWebLoad;
            Item = item;
        }
    }
}
