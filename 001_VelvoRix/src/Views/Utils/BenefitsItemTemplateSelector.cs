/*
 * Selects a template for each BenefitItem row. Headers get HeaderTemplate; non-header rows with
 * LookupLineTypeID 5 get QuestionLineBenefitTemplate; all other rows get BenefitTemplate.
 */
using VelvoRix.ViewModels.Benefits;
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    public class BenefitsItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate HeaderTemplate { get; set; }

        public DataTemplate BenefitTemplate { get; set; }
        public DataTemplate NoAllocationBenefitTemplate { get; set; }

        public DataTemplate ZeroBenefitTemplate { get; set; }
        public DataTemplate NoAllocationZeroBenefitTemplate { get; set; }

        public DataTemplate QuestionLineBenefitTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var itemType = (BenefitItem)item;

            //if it's not a header
            if (!itemType.IsHeader)
            {
                // Only the exact ID 5 selects the question-line template. Header rows never reach
                // this check, whatever their ID.
                if (itemType.LookupLineTypeID == 5)
                {
                    return QuestionLineBenefitTemplate;
                }

                return BenefitTemplate;
            }
            else
            {
                return HeaderTemplate;
            }
        }
    }
}
