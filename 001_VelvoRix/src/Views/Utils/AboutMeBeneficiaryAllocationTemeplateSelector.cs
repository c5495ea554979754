/*
 * Template selector that casts each item to IPerson. Non-header rows get ItemTemplate; headers get
 * HeaderTemplate when not expanded and ExpandedHeaderTemplate when IsExpanded is true. IsExpanded
 * is read only for header items.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    class AboutMeBeneficiaryAllocationTemeplateSelector : DataTemplateSelector
    {
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate ExpandedHeaderTemplate { get; set; }
        public DataTemplate ItemTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var itemType = (ViewModels.AboutMe.IPerson)item;

            if (!itemType.IsHeader)
            {
                return ItemTemplate;
            }
            if (!itemType.IsExpanded)
            {
                return HeaderTemplate;
            }

            return ExpandedHeaderTemplate;
        }
    }
}
