/*
 * Picker that lists the pairs of a string-to-string dictionary and keeps a two-way bindable
 * SelectedItem pair in step with SelectedIndex. A new ItemsSource rebuilds Items from each pair's
 * ToString text, such as "[en, English]", then recomputes the index. A new SelectedItem raises
 * ItemSelected and recomputes the index. A user index change walks the dictionary to that position
 * and sets SelectedItem. Positions match only while the dictionary enumerates in the order its
 * rows were added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    public class BindableLanguagesPicker : Picker
    {
        /// <summary>
        /// One-way source, and every change rebuilds the rows.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create("ItemsSource", typeof(Dictionary<string, string>), typeof(BindableLanguagesPicker),
                default(Dictionary<string, string>), BindingMode.OneWay,
                propertyChanged: OnItemsSourceChanged);

        public Dictionary<string, string> ItemsSource
        {
            get => (Dictionary<string, string>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Two-way binding sends user picks back to the bound source.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            "SelectedItem", typeof(KeyValuePair<string,string>), typeof(BindableLanguagesPicker),
            default(Object), BindingMode.TwoWay,
            propertyChanged: OnSelectedItemChanged);

        public KeyValuePair<string, string> SelectedItem
        {
            get { return (KeyValuePair<string, string>)GetValue(SelectedItemProperty); }
            set
            {
                // A pair whose Key equals the current Key is ignored, even if its Value differs;
                // this also ends the loop where setting SelectedIndex fires the handler that sets
                // SelectedItem again.
                if(SelectedItem.Key != value.Key)
                {
                    SetValue(SelectedItemProperty, value);
                    this.InternalUpdateSelectedIndex();
                }
            }
        }

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        /// <summary>
        /// Set while Items is being rebuilt, so the emptied list does not count as a user clearing
        /// the selection.
        /// </summary>
        bool isUpdatingItems;

        public BindableLanguagesPicker()
        {
            this.SelectedIndexChanged += (o,e) => {
                // MoveNext returning true means the dictionary has at least one pair.
                if (base.SelectedIndex >= 0 && ItemsSource != null && ItemsSource.GetEnumerator().MoveNext())
                {
                    var i = 0;

                    // For example, SelectedIndex 2 selects the third pair in enumeration order.
                    foreach (var item in this.ItemsSource)
                    {
                        if (i == base.SelectedIndex)
                        {
                            this.SelectedItem = item;
                            break;
                        }
                        i++;
                    }
                }
                else if (!this.isUpdatingItems)
                {
                    this.SelectedItem = new KeyValuePair<string, string>(String.Empty, String.Empty);
                }
            };
        }

        /// <summary>
        /// Linear search comparing both Key and Value; the result stays -1 when there is no match
        /// or the key is empty.
        /// </summary>
        void InternalUpdateSelectedIndex()
        {
            var index = -1;
            if(ItemsSource != null)
            {
                var i = 0;
                foreach (var item in ItemsSource)
                {
                    if (item.Key != string.Empty && item.Equals(SelectedItem))
                    {
                        index = i;
                        break;
                    }
                    i++;
                }
            }
            SelectedIndex = index;
        }

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var picker = (BindableLanguagesPicker)bindable;
            // Setting null after a non-null source returns early and keeps the old rows.
            if (Equals(newValue, null) && !Equals(oldValue, null))
                return;
            // Clearing Items can drop the index to -1 and fire the handler, which the flag quiets.
            picker.isUpdatingItems = true;
            picker.Items.Clear();
            if (!Equals(newValue, null))
            {
                foreach (var item in (IEnumerable)newValue)
                {
                    picker.Items.Add(item.ToString());
                }
            }
            picker.isUpdatingItems = false;
            // Restores the stored selection on the new rows.
            picker.InternalUpdateSelectedIndex();
        }

        static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var picker = (BindableLanguagesPicker)bindable;
            picker.ItemSelected?.Invoke(picker, new SelectedItemChangedEventArgs(newValue));
            picker.InternalUpdateSelectedIndex();
        }
    }
}
