/*
 * ListView subclass that always uses RecycleElement caching, reusing row cells.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    public class CustomListView : ListView
    {
        public CustomListView() : base(ListViewCachingStrategy.RecycleElement)
        {
			
		}
	}
}
