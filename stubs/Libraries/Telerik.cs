// Stands in for Telerik UI for Xamarin (Chart, DataControls): the types the shared code uses, headless.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telerik.XamarinForms.DataControls.ListView;

namespace Telerik.XamarinForms.Chart
{
    public class PaletteEntry
    {
        public global::Xamarin.Forms.Color FillColor { get; set; }
    }

    public class ChartPalette
    {
        public IList<PaletteEntry> Entries { get; } = new List<PaletteEntry>();
    }
}

namespace Telerik.XamarinForms.DataControls.ListView
{
    public class PullToRefreshRequestedEventArgs : EventArgs
    {
    }

    public class ItemSwipeCompletedEventArgs : EventArgs
    {
        public ItemSwipeCompletedEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    public class ItemTapEventArgs : EventArgs
    {
        public ItemTapEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    public class DelegateFilterDescriptor
    {
        public Func<object, bool> Filter { get; set; }
    }
}

namespace Telerik.XamarinForms.DataControls
{
    public class RadListView : global::Xamarin.Forms.View
    {
        public static readonly global::Xamarin.Forms.BindableProperty ItemsSourceProperty =
            global::Xamarin.Forms.BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadListView));

        public static readonly global::Xamarin.Forms.BindableProperty ItemTemplateProperty =
            global::Xamarin.Forms.BindableProperty.Create(nameof(ItemTemplate), typeof(global::Xamarin.Forms.DataTemplate), typeof(RadListView));

        public static readonly global::Xamarin.Forms.BindableProperty IsPullToRefreshEnabledProperty =
            global::Xamarin.Forms.BindableProperty.Create(nameof(IsPullToRefreshEnabled), typeof(bool), typeof(RadListView), false);

        public static readonly global::Xamarin.Forms.BindableProperty IsItemSwipeEnabledProperty =
            global::Xamarin.Forms.BindableProperty.Create(nameof(IsItemSwipeEnabled), typeof(bool), typeof(RadListView), false);

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public global::Xamarin.Forms.DataTemplate ItemTemplate
        {
            get { return (global::Xamarin.Forms.DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public bool IsPullToRefreshEnabled
        {
            get { return (bool)GetValue(IsPullToRefreshEnabledProperty); }
            set { SetValue(IsPullToRefreshEnabledProperty, value); }
        }

        public bool IsItemSwipeEnabled
        {
            get { return (bool)GetValue(IsItemSwipeEnabledProperty); }
            set { SetValue(IsItemSwipeEnabledProperty, value); }
        }

        /// <summary>
        /// Descriptors added here are never applied, so ItemsSource is not filtered, whereas
        /// RadListView shows only the items the filters pass.
        /// </summary>
        public ObservableCollection<DelegateFilterDescriptor> FilterDescriptors { get; } = new ObservableCollection<DelegateFilterDescriptor>();

        public event EventHandler<PullToRefreshRequestedEventArgs> RefreshRequested;

        public event EventHandler<ItemSwipeCompletedEventArgs> ItemSwipeCompleted;

        public event EventHandler<ItemTapEventArgs> ItemTapped;

        /// <summary>
        /// Empty here: there is no refresh indicator to stop, and shouldAnimate is ignored.
        /// </summary>
        public void EndRefresh(bool shouldAnimate)
        {
        }

        // Headless there is no renderer; whoever drives the device raises the user's gestures here.
        public void SendRefreshRequested()
        {
            RefreshRequested?.Invoke(this, new PullToRefreshRequestedEventArgs());
        }

        public void SendItemSwipeCompleted(object item)
        {
            ItemSwipeCompleted?.Invoke(this, new ItemSwipeCompletedEventArgs(item));
        }

        public void SendItemTapped(object item)
        {
            ItemTapped?.Invoke(this, new ItemTapEventArgs(item));
        }
    }
}
