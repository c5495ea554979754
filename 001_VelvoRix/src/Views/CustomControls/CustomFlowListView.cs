/*
 * FlowListView subclass from DLToolkit that adds no members or behavior.
 */
using DLToolkit.Forms.Controls;
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    public class CustomFlowListView : FlowListView
    {
		public CustomFlowListView()
		{
			
		}
	}
}
