/*
 * Lists correspondence documents, filters them by search text, and lets the user preview, open,
 * upload or delete them. LoadData fetches the DTOs once from ICorrespondenceService, sorts them
 * and caches them in CorrespondenceDocumentDtos. BuildCorrespondenceDocuments turns that cache
 * into bindable CorrespondenceDocument rows filtered by SerachText, so a search never calls the
 * service again. Each row carries commands that pass the row itself to the view model's view and
 * delete commands. LoadData and OpenFile share the IsBusy flag as a guard, so a call made while
 * either is running returns at once. A successful delete updates both the rows and the cache.
 */
namespace VelvoRix.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using BaseViewModels;
    using DTO.Correspondence;
    using Helpers;
    using Interfaces.ServiceInterfaces;
    using Navigation;
    using Plugin.Permissions;
    using Plugin.Permissions.Abstractions;
    using Theming;
    using Xamarin.Forms;

    public class CorrespondenceDocumentsViewModel : LoadViewModel
    {
        #region Fields

        /// <summary>
        /// Backing value for SerachText; null until the user types, which the filter treats the
        /// same as empty.
        /// </summary>
        private string _searchText;

        #endregion

        #region Constructors

        /// <summary>
        /// Navigation and the correspondence service come from the caller. The constructor wires up
        /// the three commands and then starts the first load.
        /// </summary>
        public CorrespondenceDocumentsViewModel(INavigationService navigationService, ICorrespondenceService correspondenceService)
        {
            Navigator = navigationService;
            CorrespondenceService = correspondenceService;

            this.MainMenu = App.MainMenu;
            
            this.Init(PageType.CorrespondenceDocuments);

            // Images are previewed in-app through ViewDocumentViewModel. Office, PDF and text
            // files are downloaded and handed to the platform by OpenFile. Any other extension
            // does nothing apart from updating Settings.PreviewDocumentId.
            this.ViewDocumentCommand = new Command<CorrespondenceDocument>(async selectedDoc =>
            {
                // ViewDocumentViewModel is pushed with no arguments, so the selected id reaches it
                // only through this setting, which must be written before the push.
                Settings.PreviewDocumentId = selectedDoc.DocumentRecordId;
                
                // The test is a substring search in one concatenated string, so an extension
                // counts when it appears inside it with its dot, for example ".jpeg" or ".docx".
                if (".png.jpeg.jpg".Contains(selectedDoc.DocumentExtension))
                {
                    await Navigator.PushAsync<ViewDocumentViewModel>();
                }
                else if (".pdf.doc.docx.txt".Contains(selectedDoc.DocumentExtension))
                {
                    await this.OpenFile(selectedDoc.DocumentRecordId);
                }
            });

            // Opens the upload page. The list shown here is refreshed only when LoadData runs
            // again.
            this.UploadDocumentCommand = new Command(() => { Navigator.PushAsync<AddDocumentViewModel>(); });
            this.DeleteDocumentCommand = new Command<CorrespondenceDocument>(
                async document =>
                {
                     // DisplayAlert returns true only when the user picks the first (Yes) button.
                     // Choosing No leaves everything untouched.
                     if (await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                        string.Empty,
                        LocalizationService.Translate(LocalizationKeys.VelvoRix_Document_AreYouSureDelete),
                        LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Yes),
                        LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_No)))
                    {
                        bool error = false;
                        try
                        {
                            // Any exception from the service is swallowed into the error flag, so
                            // a failed delete never propagates out of the command.
                            await CorrespondenceService.DeleteCorrespondenceDocument(document.DocumentRecordId);
                        }
                        catch (Exception)
                        {
                            error = true;
                        }

                        // On failure an error alert is shown and the method returns before the
                        // local lists change, so the row stays visible.
                        if (error)
                        {
                            await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                                LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                                string.Empty,
                                LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                            return;
                        }

                        // The document is also removed from the cached DTOs. Without that, the
                        // next search-text change would rebuild the list from the cache and bring
                        // the deleted row back.
                        this.CorrespondenceDocuments.Remove(document);
                        CorrespondenceDocumentDTO removedDto = this.CorrespondenceDocumentDtos?.FirstOrDefault(x => x.Document_RecordID == document.DocumentRecordId);
                        if (removedDto != null)
                        {
                            this.CorrespondenceDocumentDtos.Remove(removedDto);
                        }
                        // IsEmpty and IsNotEmpty are computed from the collection and have no
                        // setters, so their change notifications must be raised by hand after the
                        // removal.
                        this.OnPropertyChanged(nameof(this.CorrespondenceDocuments));
                        this.CorrespondenceDocuments.RiseCollectionChanged();
                        this.OnPropertyChanged(nameof(this.IsEmpty));
                        this.OnPropertyChanged(nameof(this.IsNotEmpty));
                    }
                });

            // Runs LoadDataCommand from the base class once the commands above are assigned, so
            // the first data fetch begins as soon as the view model is created.
            this.LoadDataCommand.Execute(null);
        }

        #endregion

        #region Properties

        public string SerachText
        {
            get
            {
                return _searchText;
            }
            set
            {
                if (_searchText != value)
                {
                    _searchText = value;
                    // Every change of the search text rebuilds the list from the cached DTOs
                    // without calling the service again. If the text is set before LoadData has
                    // filled CorrespondenceDocumentDtos, the rebuild is skipped.
                    if (this.CorrespondenceDocumentDtos != null)
                    {
                        this.BuildCorrespondenceDocuments(this.CorrespondenceDocumentDtos);
                    }
                }
            }
        }

        public ICorrespondenceService CorrespondenceService { get; set; }
        /// <summary>
        /// Cache of the last successful fetch, already sorted newest first by LoadData. It stays
        /// null until a load succeeds.
        /// </summary>
        public IList<CorrespondenceDocumentDTO> CorrespondenceDocumentDtos { get; set; }
        /// <summary>
        /// False while a load is running, so an empty placeholder is not shown before data arrives.
        /// It is recomputed only when a property-changed event for it is raised.
        /// </summary>
        public bool IsEmpty => !this.IsBusy && !CorrespondenceDocuments.Any();
        public bool IsNotEmpty => this.CorrespondenceDocuments.Any();
        public CorrespondenceDocument LastTappedItem { get; set; }
        public ICommand ViewDocumentCommand { get; set; }
        public ICommand UploadDocumentCommand { get; set; }
        public ICommand DeleteDocumentCommand { get; set; }

        /// <summary>
        /// The collection instance is created once and never replaced. Rebuilds clear and refill it
        /// in place, so bindings keep pointing at the same object.
        /// </summary>
        public ObservableCollectionFast<CorrespondenceDocument> CorrespondenceDocuments { get; set; } = new
                                                                                                              ObservableCollectionFast
                                                                                                              <CorrespondenceDocument>();
        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the visible rows from the given DTOs. A DTO is kept when SerachText is null or
        /// empty, or when its Document_Name contains the text as a case-sensitive substring. For
        /// example, "Tax" matches "2023 Tax letter" but not "tax letter".
        /// </summary>
        private void BuildCorrespondenceDocuments(IEnumerable<CorrespondenceDocumentDTO> correspondenceDocumentDtos)
        {
            // Clearing first makes the rebuild replace the list instead of appending to it,
            // whichever caller triggered it.
            CorrespondenceDocuments.Clear();
            CorrespondenceDocuments.AddRange(
                correspondenceDocumentDtos
                .Where(x => string.IsNullOrEmpty(this.SerachText) || x.Document_Name.Contains(this.SerachText))
                .Select(
                    x =>
                        {
                            // Copies the DTO fields one to one, adds a readable size from
                            // SizeConverter, and chooses the row icon with the same extension test
                            // used by ViewDocumentCommand.
                            CorrespondenceDocument doc = new CorrespondenceDocument
                                                             {
                                                                 CanDelete = x.CanDelete,
                                                                 CorrespondenceTypeName = x.CorrespondenceType_Name,
                                                                 CorrespondenceTypeRecordId =
                                                                     x.CorrespondenceType_RecordID,
                                                                 DocumentCreatedOn = x.Document_CreatedOn,
                                                                 DocumentDescription = x.Document_Description,
                                                                 DocumentExtension = x.Document_Extension,
                                                                 DocumentFile = x.Document_File,
                                                                 DocumentFileName = x.Document_FileName,
                                                                 DocumentMimeType = x.Document_MimeType,
                                                                 DocumentName = x.Document_Name,
                                                                 DocumentRecordId = x.Document_RecordID,
                                                                 DocumentSize = x.Document_Size,
                                                                 DocumentSizeConverted = this.SizeConverter(x.Document_Size),
                                                                 EmployeeCorrespondenceName =
                                                                     x.EmployeeCorrespondence_Name,
                                                                 EmployeeCorrespondenceRecordId =
                                                                     x.EmployeeCorrespondence_RecordID,
                                                                 Image = ".png.jpeg.jpg".Contains(x.Document_Extension) ? AppTheme.DocumentsImageIcon : AppTheme.DocumentsPdfIcon,
                                                                 OkImage = AppTheme.DocumentsOkIcon,
                                                                 AppTheme = AppTheme
                                                             };
                            // Each row gets its own parameterless commands that call the view
                            // model commands with that row, so the row template can bind to them
                            // directly.
                            doc.ViewCommand = new Command(() => { this.ViewDocumentCommand.Execute(doc); });
                            doc.DeleteCommand = new Command(() => { this.DeleteDocumentCommand.Execute(doc); });
                            return doc;
                        }));
            // Called after the bulk AddRange so bound views refresh once the whole list is
            // replaced.
            this.CorrespondenceDocuments.RiseCollectionChanged();
        }

        /// <summary>
        /// Downloads one document in full, decodes its Base64 content and asks the platform
        /// IFileService to open it under its file name. Storage permission is checked first and
        /// requested if missing. If it is still not granted, the method ends silently with no
        /// alert.
        /// </summary>
        public async Task OpenFile(string documentRecordId)
        {
            // Shares IsBusy with LoadData, so a tap on a document while the list is loading is
            // ignored.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            bool error = false;

            try
            {
                CorrespondenceDocumentDTO correspondenceDocument = await CorrespondenceService.GetCorrespondenceDocument(documentRecordId);

                // Invalid Base64 throws here and ends in the generic error alert below, as do any
                // service or permission exceptions.
                byte[] fileBuffer = Convert.FromBase64String(correspondenceDocument.Doc);

                PermissionStatus storagePermissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
                if (storagePermissionStatus != PermissionStatus.Granted)
                {
                    // RequestPermissionsAsync returns a dictionary keyed by permission. Only the
                    // Storage entry is read.
                    storagePermissionStatus = (await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage))[Permission.Storage];
                }

                if (storagePermissionStatus == PermissionStatus.Granted)
                {
                    DependencyService.Get<IFileService>().OpenFile(correspondenceDocument.Document_FileName, fileBuffer);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            if (error)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Document_UnableToLoadError),
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }

            // Reset after the alert is dismissed, so IsBusy stays true while the error dialog is
            // open.
            IsBusy = false;
        }

        /// <summary>
        /// Fetches every document, sorts the list and rebuilds the rows. Failures are reported with
        /// an alert instead of being thrown.
        /// </summary>
        public override async Task LoadData()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            bool error = false;

            try
            {
                CorrespondenceDocumentDtos = await CorrespondenceService.GeCorrespondenceDocuments();

                // Document_CreatedOn is a string, so the sort is a culture-aware, case-insensitive
                // text comparison, not a date comparison. Newest-first holds only if the text
                // format sorts chronologically.
                CorrespondenceDocumentDtos = CorrespondenceDocumentDtos
                                             .OrderByDescending(y => y.Document_CreatedOn, StringComparer.CurrentCultureIgnoreCase).ToList();

                this.BuildCorrespondenceDocuments(this.CorrespondenceDocumentDtos);
            }
            catch (Exception)
            {
                error = true;
            }

            if (error)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Document_UnableToLoadError),
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
            // IsEmpty depends on IsBusy, so both flags are announced only after IsBusy is cleared.
            // Raised earlier, the empty state would still read false.
            IsBusy = false;
            this.OnPropertyChanged(nameof(this.IsEmpty));
            this.OnPropertyChanged(nameof(this.IsNotEmpty));
        }

        /// <summary>
        /// Formats a byte count with two decimals in the current culture. For example, 2048 gives
        /// (2048 * 100 / 1024) / 100 = 2, shown as "2.00 KB", and 3145728 gives "3.00 MB".
        /// </summary>
        private string SizeConverter(long size)
        {
            // Both bounds are strict. Exactly 1024 returns "1024 B", and exactly 1048576 matches
            // neither branch, so it also falls through to the byte form.
            if (1024 < size && 1048576 > size)
            {
                var doubleSize = (double)size;
                return ((doubleSize * 100 / 1024) / 100).ToString("F") + " KB";
            }
            else if (1048576 < size)
            {
                var doubleSize = (double)size;
                return ((doubleSize * 100 / 1048576) / 100).ToString("F") + " MB";
            }

            return size.ToString() + " B";
        }

        #endregion

        #region Subclass

        /// <summary>
        /// Bindable row for one document. Its values are copied from a CorrespondenceDocumentDTO in
        /// BuildCorrespondenceDocuments, and its commands are created there for that row.
        /// </summary>
        public class CorrespondenceDocument : NotifyPropertyChangedViewModel
        {
            #region Fields

            private bool _isSelected;
            private bool _isSelectedForDelete;

            #endregion

            #region Properties

            public string EmployeeCorrespondenceRecordId { get; set; }
            public string EmployeeCorrespondenceName { get; set; }
            public string CorrespondenceTypeRecordId { get; set; }
            public string CorrespondenceTypeName { get; set; }
            public string DocumentRecordId { get; set; }
            public string DocumentCreatedOn { get; set; }
            public string DocumentName { get; set; }
            public string DocumentDescription { get; set; }
            public string DocumentFileName { get; set; }
            public long DocumentSize { get; set; }
            public string DocumentSizeConverted { get; set; }
            public string DocumentExtension { get; set; }
            public string DocumentMimeType { get; set; }
            public bool CanDelete { get; set; }
            /// <summary>
            /// Computed from CanDelete without a change notification. It is read once when the row
            /// is bound, since CanDelete is set only in the initializer.
            /// </summary>
            public bool CannotDelete => !this.CanDelete;
            public string DocumentFile { get; set; }
            public bool IsSelected
            {
                get
                {
                    return this._isSelected;
                }
                set
                {
                    // The change event is raised on every assignment, even when the value is
                    // unchanged.
                    this._isSelected = value;
                    this.OnPropertyChanged(nameof(this.IsSelected));
                }
            }

            public bool IsSelectedForDelete
            {
                get
                {
                    return this._isSelectedForDelete;
                }
                set
                {
                    this._isSelectedForDelete = value;
                    this.OnPropertyChanged(nameof(this.IsSelectedForDelete));
                }
            }
            public ImageSource Image { get; set; }
            public ImageSource OkImage { get; set; }
            public ITheme AppTheme { get; set; }

            public ICommand ViewCommand { get; set; }
            public ICommand DeleteCommand { get; set; }

            #endregion
        }

        #endregion
    }
}
