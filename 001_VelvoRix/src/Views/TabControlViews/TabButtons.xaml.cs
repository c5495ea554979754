/*
 * A StackLayout that holds the row of tab buttons and only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.TabControlViews
{
    public partial class TabButtons : StackLayout
    {
        public TabButtons()
        {
            InitializeComponent();
        }
    }
}
