/*
 * Fetches the correspondence document whose ID is in Settings.PreviewDocumentId and decodes its
 * base64 Doc field into the Image bytes that the view binds to. The constructor stores the
 * services and starts LoadDataCommand right away. LoadData follows the same busy-guard and
 * localized-alert pattern as the other loading view models, and this class never assigns FileUrl.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.DTO.Correspondence;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.Services;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    public class ViewDocumentViewModel : LoadViewModel
    {
        private string _fileUrl;
        private byte[] _image;
        public ICorrespondenceService CorrespondenceService { get; set; }
        public CorrespondenceDocumentDTO CorrespondenceDocumentDto { get; set; }

        public string FileUrl
        {
            get => _fileUrl;
            set
            {
                _fileUrl = value; 
                OnPropertyChanged(nameof(FileUrl));
            } 
        }
        public byte[] Image
        {
            get => _image;
            set
            {
                _image = value; 
                OnPropertyChanged(nameof(Image));
            }
        }

        public ViewDocumentViewModel(INavigationService navigationService,
            ICorrespondenceService correspondenceService)
        {
            Navigator = navigationService;
            CorrespondenceService = correspondenceService;
            MainMenu = App.MainMenu;
            Init(PageType.ViewDocument);
            LoadDataCommand.Execute(null);
        }

        /// <summary>
        /// Calls that arrive while IsBusy is set return at once. IsBusy is cleared only after any
        /// error alert has been dismissed.
        /// </summary>
        public override async Task LoadData()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            bool error = false;
            try
            {
                CorrespondenceDocumentDto =
                    await CorrespondenceService.GetCorrespondenceDocument(Settings.PreviewDocumentId);
                // Convert.FromBase64String throws on a null or malformed Doc. Like service
                // failures, that lands in the catch below, and Image keeps its earlier value.
                Image = Convert.FromBase64String(CorrespondenceDocumentDto.Doc);
            }
            catch (Exception)
            {
                error = true;
            }

            if (error)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last()
                    .DisplayAlert(
                        LocalizationService.Translate(
                            LocalizationKeys.VelvoRix_Common_Error),
                        LocalizationService.Translate(
                            LocalizationKeys.VelvoRix_ViewDocument_UnableToLoadError),
                        LocalizationService.Translate(
                            LocalizationKeys.VelvoRix_Common_Ok));
            }

            IsBusy = false;
        }
    }
}
