/*
 * A StackLayout holding one tab's content; only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.TabControlViews
{
    public partial class TabView : StackLayout
    {
        public TabView()
        {
            InitializeComponent();
        }
    }
}
