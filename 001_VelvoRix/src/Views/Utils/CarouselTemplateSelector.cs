/*
 * Casts each item to CarouselUIItem and returns VideoTemplate when IsVideo is true and
 * ImageTemplate otherwise.
 */
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    class CarouselTemplateSelector : DataTemplateSelector
    {
        public DataTemplate VideoTemplate { get; set; }

        public DataTemplate ImageTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var itemType = (CarouselUIItem)item;

            if (!itemType.IsVideo)
            {
                return ImageTemplate;

            }

            return VideoTemplate;
        }
    }
}
