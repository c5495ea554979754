/*
 * Renders BindablePicker as an Android Spinner inflated from a layout. On any items, hint or style
 * change it rebuilds the spinner's adapter from a copy of the items, then reapplies the selection,
 * text colour, font size and font family. An optional hint takes an extra spinner position, so
 * picker indexes and spinner positions differ by one. The element's SelectedIndex and the spinner
 * are kept in step both ways: the element updates the spinner, and SpinnerOnItemSelected writes
 * the user's choice back.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using VelvoRix.Android.Adapters;
using VelvoRix.Views.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Context = Android.Content.Context;

[assembly: ExportRenderer(typeof(BindablePicker), typeof(VelvoRix.Android.BindablePickerRenderer))]

namespace VelvoRix.Android
{
    public class BindablePickerRenderer : ViewRenderer<BindablePicker, Spinner>
    {
        /// <summary>
        /// Makes Dispose detach handlers only once, even if it is called again.
        /// </summary>
        private bool _disposed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_disposed)
            {
                _disposed = true;

                Control.ItemSelected -= SpinnerOnItemSelected;
                // The item change handler is attached only when Items is an ObservableCollection,
                // so detaching uses the same cast.
                var observable = Element.Items as ObservableCollection<string>;
                if (observable != null)
                    observable.CollectionChanged -= Items_CollectionChanged;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<BindablePicker> e)
        {
            base.OnElementChanged(e);

            // Detaches from the old element's items so a replaced element no longer triggers
            // rebuilds in this renderer.
            if (e.OldElement != null)
            {
                var oldObservable = e.OldElement.Items as ObservableCollection<string>;
                if (oldObservable != null)
                    oldObservable.CollectionChanged -= Items_CollectionChanged;
            }

            // The spinner is created and hooked up only once; later element swaps reuse it.
            if (Control == null)
            {
                Spinner spinner = (Spinner)LayoutInflater.From(Context).Inflate(Resource.Layout.bindable_spinner_layout, null);
                SetNativeControl(spinner);

                Control.ItemSelected += SpinnerOnItemSelected;
            }

            if (e.NewElement != null)
            {
                var newObservable = e.NewElement.Items as ObservableCollection<string>;
                if (newObservable != null)
                    newObservable.CollectionChanged += Items_CollectionChanged;
                UpdateItems(e.NewElement);
                UpdateIndex(e.NewElement);
                UpdateTextColor(e.NewElement);
                UpdateFontSize(e.NewElement);
                UpdateFontFamily(e.NewElement);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While the picker has any items, every property change rebuilds the adapter and
            // reapplies all styles before the specific checks below run.
            if (Element.Items.Count > 0)
            {
                UpdateItems(Element);
                UpdateIndex(Element);
                UpdateTextColor(Element);
                UpdateFontSize(Element);
                UpdateFontFamily(Element);
            }

            if (e.PropertyName == Picker.SelectedIndexProperty.PropertyName)
                UpdateIndex(Element);
            else if (e.PropertyName == BindablePicker.HintProperty.PropertyName)
            {
                UpdateItems(Element);
                UpdateIndex(Element);
                UpdateTextColor(Element);
                UpdateFontSize(Element);
                UpdateFontFamily(Element);
            }
            else if (e.PropertyName == Picker.TextColorProperty.PropertyName)
                UpdateTextColor(Element);
            else if (e.PropertyName == BindablePicker.FontSizeProperty.PropertyName)
                UpdateFontSize(Element);
            else if (e.PropertyName == BindablePicker.FontFamilyProperty.PropertyName)
                UpdateFontFamily(Element);
                
            base.OnElementPropertyChanged(sender, e);
        }

        private void UpdateFontFamily(BindablePicker element)
        {
            (Control?.Adapter as IStyledArrayAdapter)?.SetFontFamily(element.FontFamily);
        }

        private void UpdateFontSize(BindablePicker element)
        {
            (Control?.Adapter as IStyledArrayAdapter)?.SetFontSize((float)element.FontSize);
        }

        private void UpdateTextColor(BindablePicker element)
        {
            (Control?.Adapter as IStyledArrayAdapter)?.SetTestColor(element.TextColor.ToAndroid());
        }

        /// <summary>
        /// Items is copied with ToList, so the adapter holds a snapshot; later collection changes
        /// reach it only through Items_CollectionChanged rebuilding the adapter.
        /// </summary>
        protected virtual ArrayAdapter CreateAddapter()
        {
            var items = Element.Items.ToList();
            return new BindablePickerArrayAdapter(Context, Resource.Layout.bindable_spinner_dropdown_item_layout, items, Element.Hint);
        }

        /// <summary>
        /// Selection is not reapplied here, unlike the property paths.
        /// </summary>
        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateItems(Element);
            UpdateTextColor(Element);
            UpdateFontSize(Element);
            UpdateFontFamily(Element);
        }

        private void UpdateItems(BindablePicker element)
        {
            var spinner = Control;

            // The old adapter is disposed before the new one is set, so each rebuild leaves one
            // live adapter.
            if (spinner.Adapter != null)
            {
                spinner.Adapter.Dispose();
                spinner.Adapter = null;
            }

            spinner.Adapter = CreateAddapter();
        }

        private void UpdateIndex(BindablePicker element)
        {
            var spinner = Control;
            var index = element.SelectedIndex;

            // With a hint, the spinner position is one past the picker index. For example,
            // SelectedIndex 2 becomes position 3, and SelectedIndex -1 becomes position 0.
            if (HasHint(element))
                index++;

            (spinner.Adapter as ISelectionAwareArrayAddapter)?.SetSelected(index, element.MaxLength);

            // After selecting, Forms is told the native size may have changed so layout can
            // measure again.
            spinner.SetSelection(index, true);
            ((IVisualElementController)Element).NativeSizeChanged();
        }

        private void SpinnerOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            var picker = Element;

            if (picker != null)
            {
                var index = itemSelectedEventArgs.Position;
                // Reverses the hint shift. Position 0 with a hint gives SelectedIndex -1, and
                // position 3 gives 2.
                if (HasHint(picker))
                    index--;

                picker.SelectedIndex = index;
            }
        }

        private static bool HasHint(BindablePicker element)
        {
            // Any non-null hint counts, including an empty string, and shifts positions.
            return element.Hint != null;
        }
    }
}
