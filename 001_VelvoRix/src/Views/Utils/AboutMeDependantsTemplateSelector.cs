/*
 * Template selector that casts each item to IPerson and returns ItemTemplate for non-header rows.
 * Headers get HeaderTemplate when IsExpanded is false and ExpandedHeaderTemplate otherwise, so
 * expansion matters only for headers.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    public class AboutMeDependantsTemplateSelector : DataTemplateSelector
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
