using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RalroRa.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// An observable collection that also forwards its items' property changes through <see cref="ItemPropertyChanged"/>.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Raised with the item as sender when a property of an item in the collection changes.
        /// </summary>
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            Watch(item);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            Unwatch(this[index]);
            Watch(item);
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            Unwatch(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                Unwatch(item);
            }
            base.ClearItems();
        }

        private void Watch(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += OnItemPropertyChanged;
            }
        }

        private void Unwatch(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
