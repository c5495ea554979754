/*
 * About Me detail row, either a header or tagged by a Type string.
 */
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.AboutMe
{
    public interface IPersonalDetails : ILocalizableViewModel
    {
        bool IsHeader { get; set; }

        string Type { get; set; }
    }
}
