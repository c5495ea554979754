/*
 * A Button that, when clicked, makes itself the selected button of the TabsView above it, which
 * then repaints the buttons and switches the visible tab.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.TabControlViews
{
    public partial class TabButton : Button
    {
        public TabButton()
        {
            InitializeComponent();
        }

        private void TabButton_OnClicked(object sender, EventArgs e)
        {
            var tabVw = ValidParentTabsView();
            if (tabVw == null) return;
            tabVw.SelectedTabButton = this;
        }

        /// <summary>
        /// Walks up exactly three Parent levels (TabButton, then TabButtons, then ScrollView, then
        /// TabsView) and throws unless that ancestor's exact runtime type is TabsView, so
        /// subclasses are rejected too.
        /// </summary>
        private TabsView ValidParentTabsView()
        {
            if(Parent?.Parent?.Parent == null || Parent.Parent.Parent.GetType() != typeof(TabsView))
                throw new Exception("Grandparent of a TabButton must be a TabsView");

            return (TabsView)Parent.Parent.Parent;
        }
    }
}
