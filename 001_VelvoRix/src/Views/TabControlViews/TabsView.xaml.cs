/*
 * A tab control built from a StackLayout. Its children are expected to include a ScrollView that
 * wraps a TabButtons row, plus TabView children. The button and the tab at the same position form
 * a pair. The selected index is the single piece of state. Setting it, directly or through a
 * TabButton click via SelectedTabButton, runs SelectionUIUpdate, which recolours every button and
 * shows only the matching tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.TabControlViews
{
    public partial class TabsView : StackLayout
    {
        /// <summary>
        /// No change callback is registered, so changing this colour alone does not repaint
        /// anything; it is only read when SelectionUIUpdate runs.
        /// </summary>
        public static readonly BindableProperty SelectedColorProperty = BindableProperty.Create(
            propertyName:nameof(SelectedColor),
            returnType: typeof(Color),
            declaringType: typeof(TabsView),
            defaultValue: new Color(),
            defaultBindingMode: BindingMode.OneWay);

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public static readonly BindableProperty UnselectedColorProperty = BindableProperty.Create(
            propertyName:nameof(UnselectedColor),
            returnType: typeof(Color),
            declaringType: typeof(TabsView),
            defaultValue: new Color(),
            defaultBindingMode: BindingMode.OneWay);

        public Color UnselectedColor 
        {
            get => (Color)GetValue(UnselectedColorProperty);
            set => SetValue(UnselectedColorProperty, value);
        }

        /// <summary>
        /// These are plain CLR properties, not bindable ones, and they are read only during
        /// SelectionUIUpdate.
        /// </summary>
        public Color SelectedTextColor { get; set; } = Color.White;

        public Color UnselectedTextColor { get; set; } = Color.Silver;

        public TabsView()
        {
            InitializeComponent();
            BindingContextChanged += (s, e) =>
            {
                // Assigning the index to itself re-runs the setter, which repaints once a binding
                // context exists so that colours resolved through bindings take effect.
                if (BindingContext != null) SelectedTabIndex = SelectedTabIndex;
            };
        }

        /// <summary>
        /// First throws if there is no ScrollView child. If the ScrollView's content is not a
        /// TabButtons, the result is null. Each child is cast before the filter runs, so any child
        /// of another type throws.
        /// </summary>
        internal List<TabButton> TabButtons => (Children.First(c => c.GetType() == typeof(ScrollView)) as ScrollView)?.Content is TabButtons buttons ? buttons.Children.Select(c => (TabButton)c).Where(c => c.GetType() == typeof(TabButton)).ToList() : null;

        /// <summary>
        /// Only direct TabView children count, in child order, which is what pairs tab i with
        /// button i.
        /// </summary>
        internal List<TabView> Tabs => Children.Where(c => c.GetType() == typeof(TabView)).Select(c => (TabView)c).ToList();

        private int _selectedTabIndex;
        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            // There is no bounds check; an out-of-range index throws in SelectionUIUpdate through
            // the list indexers when tabs exist.
            set
            {
                _selectedTabIndex = value;
                if (Tabs.Count > 0) SelectionUIUpdate();
            }
        }

        public TabButton SelectedTabButton
        {
            get => TabButtons[_selectedTabIndex];
            set
            {
                // The button is located by reference. The index is set only when it differs, so
                // clicking the already selected button does nothing.
                var i = TabButtons.FindIndex(t => t == value);
                if (i == -1) throw new Exception("SelectedTabButton assigned a button that isn't among the children " +
                                                 " of TabButtons.");
                if (i != _selectedTabIndex) SelectedTabIndex = i;
            }
        }

        public TabView SelectedTab => Tabs[_selectedTabIndex];

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // This runs when the control is attached to a parent. It requires equal counts so that
            // every index is valid for both lists, then paints the initial selection, which is
            // index 0 unless it was set earlier.
            if (TabButtons.Count != Tabs.Count)
                throw new Exception("The number of tab buttons and the number of tabs to not match.");

            SelectionUIUpdate();
        }

        private void SelectionUIUpdate()
        {
            // For example, with three tabs and index 1, all buttons first get the unselected
            // colours, then button 1 gets the selected ones; tabs 0 and 2 are hidden and tab 1 is
            // shown.
            foreach(var button in TabButtons)
            {
                button.BackgroundColor = UnselectedColor;
                button.TextColor = UnselectedTextColor;
            }

            SelectedTabButton.BackgroundColor = SelectedColor;
            SelectedTabButton.TextColor = SelectedTextColor;

            foreach(var tab in Tabs)
                tab.IsVisible = false;

            SelectedTab.IsVisible = true;
        }
    }
}
