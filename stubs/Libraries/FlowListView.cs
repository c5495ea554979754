// Stands in for DLToolkit.Forms.Controls.FlowListView: a plain Xamarin.Forms ListView.
namespace DLToolkit.Forms.Controls
{
    public class FlowListView : global::Xamarin.Forms.ListView
    {
        public static void Init()
        {
        }
    }
}
