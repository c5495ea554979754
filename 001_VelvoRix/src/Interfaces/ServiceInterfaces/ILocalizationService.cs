/*
 * Declares fetching custom resource strings and valid languages, translating a key, initialising
 * for a language, notifying that translations changed, and saving the preferred language.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using VelvoRix.DTO;

    public interface ILocalizationService
    {
        Task<List<CustomResourceStringTypeDTO>> GetCustomResourcesStringTypes();

        Task<List<UserLanguageTypeDTO>> GetValidLanguages();

        string Translate(string key);

        Task Initialize(string language);

        void NotyfyTranslationChanged();

        Task SavePreferredLanguage(string languageKey);
    }
}
