/*
 * About Me row view model with header and expanded flags, plus localization.
 */
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.AboutMe
{
    public interface IPerson : ILocalizableViewModel
    {
        bool IsExpanded { get; set; }

        bool IsHeader { get; set; }
    }
}
