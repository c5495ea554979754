using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace VelvoRix.ViewModels.BaseViewModels
{
    /// <summary>
    /// An ObservableCollection whose bulk operations change the items quietly and then raise a
    /// single Reset, so a bound list redraws once instead of once per item.
    /// </summary>
    public class ObservableCollectionFast<T> : ObservableCollection<T>
    {
        public ObservableCollectionFast()
        {
        }

        public ObservableCollectionFast(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                Items.Add(item);
            }
            RiseCollectionChanged();
        }

        /// <summary>
        /// Inserts the items in order, the first one at index.
        /// </summary>
        public void AddRangeFrom(IEnumerable<T> items, int index)
        {
            foreach (var item in items)
            {
                Items.Insert(index++, item);
            }
            RiseCollectionChanged();
        }

        public void RemoveRange(int index, int count)
        {
            for (var i = 0; i < count; i++)
            {
                Items.RemoveAt(index);
            }
            RiseCollectionChanged();
        }

        /// <summary>
        /// Replaces the whole content with items.
        /// </summary>
        public void Reset(IEnumerable<T> items)
        {
            Items.Clear();
            AddRange(items);
        }

        public void RiseCollectionChanged()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
