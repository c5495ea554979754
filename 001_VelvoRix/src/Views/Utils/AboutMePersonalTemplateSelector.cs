/*
 * Chooses a row template for personal-details items. Headers get HeaderTemplate or
 * ExpandedHeaderTemplate depending on their expansion state. All other rows are matched on their
 * Type string to one of three content templates.
 */
using System;
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    public class AboutMePersonalTemplateSelector : DataTemplateSelector
    {
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate ExpandedHeaderTemplate { get; set; }
        public DataTemplate PersonalDetailsTemplate { get; set; }
        public DataTemplate ContactTemplate { get; set; }
        public DataTemplate WorkTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var itemType = (ViewModels.AboutMe.IPersonalDetails)item;

            if (itemType.IsHeader)
            {
                // Expansion is read after casting to the concrete PersonalItem class, so header
                // items must be that class and not just any IPersonalDetails.
                if (!((ViewModels.AboutMe.PersonalItem)itemType).IsExpanded)
                {
                    return HeaderTemplate;
                }

                return ExpandedHeaderTemplate;
            }
            //return DataTemplates based on itemType
            if (itemType.Type == "PersonalDetails")
            {
                return PersonalDetailsTemplate;
            }
            if (itemType.Type == "Contact")
            {
                return ContactTemplate;
            }

            // Any Type other than the two exact, case-sensitive strings, including null, falls
            // back to WorkTemplate.
            return WorkTemplate;
        }
    }
}
