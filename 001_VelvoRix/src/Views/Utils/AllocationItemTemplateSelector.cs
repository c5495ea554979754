/*
 * Casts each item directly to BeneficiaryViewModel. Items whose IsAllocationHeader is true get
 * HeaderTemplate, and every other item gets AllocationTemplate.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    public class AllocationItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate AllocationTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var itemType = (ViewModels.AboutMe.BeneficiaryViewModel)item;

            if (!itemType.IsAllocationHeader)
            {
                return AllocationTemplate;
            }

            return HeaderTemplate;
        }
    }
}
