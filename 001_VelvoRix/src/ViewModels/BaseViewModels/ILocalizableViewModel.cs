/*
 * Base contract for view models that carry a settable localization service.
 */
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.ViewModels.BaseViewModels
{
    public interface ILocalizableViewModel
    {
        ILocalizationService LocalizationService { get; set; }
    }
}
