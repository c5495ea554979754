/*
 * ListView subclass whose content comes from its paired XAML, loaded in the constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.Utils
{
    public partial class AllocationsListView : ListView
    {
        public AllocationsListView()
        {
            InitializeComponent();
        }
    }
}
