/*
 * Drives the add-document page. On construction it fetches correspondence types from the service,
 * then builds a display list and a fresh AddDocumentData holding the picker strings, the selection
 * and the submit command. The user picks a type, enters a name and description, and adds one
 * attachment, which is checked against the selected type's extension and size limits before it
 * joins Attachments. Each change to the name, description or attachments re-queries AreFieldsValid
 * through ChangeCanExecute, so submit is enabled only when all four inputs are present. Save turns
 * the first attachment into a base64 DTO, posts it and reports the outcome in an alert.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.DTO.Correspondence;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.ViewModels.Claims;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    public class AddDocumentViewModel : SaveViewModel
    {
        public ObservableCollection<Attachment> Attachments { get; set; } = new ObservableCollection<Attachment>();
        public ICorrespondenceService CorrespondenceService { get; set; }

        public IList<CorrespondenceTypeDTO> CorrespondenceTypeDtOs { get; set; }
        public ObservableCollectionFast<CorrespondenceType> CorrespondenceTypes { get; set; } =
            new ObservableCollectionFast<CorrespondenceType>();

        public ICommand RemoveAttachmentCommand { get; set; }

        /// <summary>
        /// True only while no attachment is held, so the page accepts at most one file, and
        /// BuildCorrespondenceDocDTO sends only the first one.
        /// </summary>
        public bool AttachementsButtonEnabled => Attachments.Count < 1;
        public AddDocumentData Data { get; set; }

        /// <summary>
        /// Height grows by 50 per attachment: one attachment gives 50, and none gives 0.
        /// </summary>
        public int AttachmentHeightRequest => Attachments.Count * 50;

        public AddDocumentViewModel(INavigationService navigationService, ICorrespondenceService correspondenceService)
        {
            Navigator = navigationService;
            CorrespondenceService = correspondenceService;
            MainMenu = App.MainMenu;
            Init(PageType.AddDocument);

            RemoveAttachmentCommand = new Command<string>(RemoveAttachment);

            // Loading starts inside the constructor, so the navigator and service must already be
            // assigned when this command executes.
            LoadDataCommand.Execute(null);
        }

        /// <summary>
        /// Serves as the can-execute check of SubmitDocumentCommand. Data? covers calls made before
        /// Data exists, and because &amp;&amp; short-circuits, the later Data accesses run only
        /// once a type name is set.
        /// </summary>
        public bool AreFieldsValid()
        {
            return !string.IsNullOrEmpty(Data?.SelectedCorrespondenceTypeName) &&
                   !string.IsNullOrWhiteSpace(Data.DocumentName) && !string.IsNullOrEmpty(Data.DocumentDescription) && Attachments.Count > 0;
        }

        /// <summary>
        /// Rebuilds the observable list and creates a new Data object. Replacing Data discards any
        /// name, description or selection already entered, while Attachments is kept as it was.
        /// </summary>
        public void BuildCorrespondenceTypes(IList<CorrespondenceTypeDTO> correspondenceTypeDtos)
        {
            CorrespondenceTypes.Clear();

            foreach (var correspondenceType in correspondenceTypeDtos)
            {
                CorrespondenceTypes.Add(new CorrespondenceType
                {
                    Name = correspondenceType.Name,
                    Code = correspondenceType.Code,
                    Description = correspondenceType.Description,
                    FileExtensions = correspondenceType.FileExtensions,
                    MaxSize = correspondenceType.MaxSize
                });
            }

            // Data gets its own new CorrespondenceType objects, and its setter lookups search this
            // list rather than the observable collection.
            Data = new AddDocumentData
            {
                CorrespondenceTypesStrings = CorrespondenceTypes.Select(x => x.Name).ToList(),
                CorrespondenceTypes = CorrespondenceTypes.Select(x => new CorrespondenceType
                {
                    Name = x.Name,
                    Description = x.Description,
                    Code = x.Code,
                    MaxSize = x.MaxSize,
                    FileExtensions = x.FileExtensions
                }).ToList(),
                SubmitDocumentCommand = new Command(async () => { await Save(); }, AreFieldsValid)
            };

            // A first entry is preselected only when there are at least two names. With one name
            // or none, the selection stays empty and the allowed-type and size labels are not
            // filled. Assigning here runs the setter that derives those labels.
            Data.SelectedCorrespondenceTypeName = Data.CorrespondenceTypesStrings.Count > 1 ? Data.CorrespondenceTypesStrings[0] : "";
            // Raised only after Data is fully built, so bindings read the finished object,
            // including its selection and labels.
            OnPropertyChanged("Data");
            CorrespondenceTypes.RiseCollectionChanged();
            OnPropertyChanged("AttachmentHeightRequest");
            OnPropertyChanged("AttachementsButtonEnabled");
        }
        
        public async override Task LoadData()
        {
            // A second call while a load is running returns without fetching anything.
            if (IsBusy) return;
            IsBusy = true;

            // Any exception from fetching or building is reduced to this flag, so the user sees a
            // generic translated message and not the exception text.
            var error = false;
            try
            {
                CorrespondenceTypeDtOs = await CorrespondenceService.GetCorrespondenceTypes();
                BuildCorrespondenceTypes(CorrespondenceTypeDtOs);
            }
            catch(Exception)
            {
                error = true;
            }

            if(error)
                await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), LocalizationService.Translate(LocalizationKeys.VelvoRix_Document_UnableToLoadDocumentTypes), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            IsBusy = false;
        }


        /// <summary>
        /// Holds the DTO fields the page needs. MaxSize is in megabytes, and null or 0 means no
        /// limit, as AllowedSize shows.
        /// </summary>
        public class CorrespondenceType
        {
            public string Name { get; set; }
            public string Description { get; set; }
            public string Code { get; set; }
            public string FileExtensions { get; set; }
            public int? MaxSize { get; set; }
        }

        /// <summary>
        /// Form state bound by the page. The name and description setters call ChangeCanExecute on
        /// SubmitDocumentCommand, so that command must be assigned before either setter runs.
        /// </summary>
        public class AddDocumentData : NotifyPropertyChangedViewModel
        {
            private string _documentName;
            private string _documentDescription;
            private string _selectedCorrespondenceTypeName;

            public string DocumentName
            {
                get => _documentName;
                set
                {
                    _documentName = value;
                    ((Command)SubmitDocumentCommand).ChangeCanExecute();
                }
            }
            public string DocumentDescription
            {
                get => _documentDescription;
                set
                {
                    _documentDescription = value;
                    ((Command)SubmitDocumentCommand).ChangeCanExecute();
                }
            }

            public IList<CorrespondenceType> CorrespondenceTypes { get; set; }
            public IList<String> CorrespondenceTypesStrings { get; set; }
            /// <summary>
            /// A non-empty name looks up the matching type and derives display strings. For
            /// example, FileExtensions "pdf,jpg" with MaxSize 5 gives AllowedTypes "pdf,jpg" and
            /// AllowedSize "5 MB", while blank extensions or a null or 0 size show "*". An empty
            /// name leaves the previous strings in place.
            /// </summary>
            public string SelectedCorrespondenceTypeName
            {
                get => _selectedCorrespondenceTypeName;
                set
                {
                    _selectedCorrespondenceTypeName = value;
                    if (!string.IsNullOrEmpty(_selectedCorrespondenceTypeName))
                    {
                        var type = CorrespondenceTypes.FirstOrDefault(x => x.Name == _selectedCorrespondenceTypeName);

                        AllowedTypes = string.IsNullOrWhiteSpace(type.FileExtensions) ? "*" : type.FileExtensions;

                        AllowedSize = type.MaxSize != null && type.MaxSize != 0
                            ? $"{type.MaxSize} MB"
                            : "*";

                        OnPropertyChanged("AllowedTypes");
                        OnPropertyChanged("AllowedSize");
                    }
                }
            }
            /// <summary>
            /// Plain auto-properties: their change notifications come only from the
            /// SelectedCorrespondenceTypeName setter.
            /// </summary>
            public string AllowedTypes { get; set; }
            public string AllowedSize { get; set; }
            public ICommand SubmitDocumentCommand { get; set; }
        }

        /// <summary>
        /// A failed check shows an alert and returns without adding. Nothing happens unless a type
        /// is selected, and any exception is swallowed without an alert.
        /// </summary>
        public void AddAttachment(Attachment attachment)
        {
            try
            {
                if (!string.IsNullOrEmpty(Data.SelectedCorrespondenceTypeName))
                {
                    var selectedType =
                        Data.CorrespondenceTypes.FirstOrDefault(x => x.Name == Data.SelectedCorrespondenceTypeName);

                    if (!string.IsNullOrEmpty(selectedType.FileExtensions))
                    {
                        // The extension test is a substring check on the type's extension string,
                        // so "jpg" passes against "jpg,png". The alert appends the allowed list to
                        // the message.
                        if (!selectedType.FileExtensions.Contains(attachment.Extension))
                        {
                            // The alert is not awaited, so the method returns while it is still
                            // showing.
                            App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                                LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                                LocalizationService.Translate(LocalizationKeys.VelvoRix_Document_NotAllowedFileExtensionError) +
                                selectedType.FileExtensions,
                                LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));

                            return;
                        }
                    }

                    // Size limit is in megabytes and is checked against the raw byte count of
                    // the data. Example: MaxSize 2 allows up to 2
                    // * 1048576 = 2097152 bytes. A null or non-positive MaxSize disables the
                    // check.
                    if (selectedType.MaxSize != null && selectedType.MaxSize > 0 &&
                        attachment.Data.Length > selectedType.MaxSize * 1048576)
                    {
                        App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                            LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                            LocalizationService.Translate(LocalizationKeys.VelvoRix_Document_MaxFileSizeError) +
                            " " + selectedType.MaxSize + " MB",
                            LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));

                        return;
                    }

                   // Each attachment carries the shared remove command, so the item it is bound to
                   // can call RemoveAttachment with a name.
                   attachment.RemoveAttachmentCommand = RemoveAttachmentCommand;
                    Attachments.Add(attachment);

                    OnPropertyChanged("Attachments");
                    OnPropertyChanged("AttachementsButtonEnabled");
                    OnPropertyChanged("AttachmentHeightRequest");

                    ((Command)Data.SubmitDocumentCommand).ChangeCanExecute();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes the first attachment whose Name matches. If none matches, Remove gets null and
        /// the list stays unchanged. Notifications and the submit requery follow in either case.
        /// </summary>
        public void RemoveAttachment(string fileName)
        {
            Attachments.Remove(Attachments.FirstOrDefault(i => i.Name == fileName));
            OnPropertyChanged("Attachments");
            OnPropertyChanged("AttachementsButtonEnabled");
            OnPropertyChanged("AttachmentHeightRequest");

            ((Command)Data.SubmitDocumentCommand).ChangeCanExecute();
        }

        /// <summary>
        /// Called only from Save, which the submit command reaches after AreFieldsValid passed, so
        /// a type name and an attachment are expected. RecordID is looked up by name in the raw DTO
        /// list, because the display type copies do not carry it.
        /// </summary>
        NewCorrespondenceDocumentDTO BuildCorrespondenceDocDTO()
        {
            var newCorrespondenceDoc = new NewCorrespondenceDocumentDTO
            {
                CorrespondenceType_RecordID = CorrespondenceTypeDtOs.FirstOrDefault(x => x.Name == Data.SelectedCorrespondenceTypeName)
                    ?.RecordID,
                FileName = Data.DocumentName,
                Description = Data.DocumentDescription
            };

            var attachment = Attachments.FirstOrDefault();

            newCorrespondenceDoc.Data = Convert.ToBase64String(attachment.Data);
            newCorrespondenceDoc.FileExt = "." + attachment.Extension;
            newCorrespondenceDoc.MIMEType = "image/jpeg";
            // FileSize is the raw byte count, the same measure the size check used.
            newCorrespondenceDoc.FileSize = attachment.Data.Length;
            // The extension gets a leading dot and is appended to the entered name: name "Invoice"
            // with extension "pdf" becomes FileName "Invoice.pdf".
            newCorrespondenceDoc.FileName += newCorrespondenceDoc.FileExt;

            return newCorrespondenceDoc;
        }


        public override async Task Save()
        {
            // Prevents a second submission while one is still posting.
            if (IsBusy) return;

            try
            {
                IsBusy = true;
                var result = await this.CorrespondenceService.PostCorrespondenceDocument(BuildCorrespondenceDocDTO());

                if (result.SaveResultType.DidSave)
                {
                    // IsBusy is cleared before each alert so the busy state is not shown while the
                    // user reads it. The finally block clears it for the exception path.
                    IsBusy = false;
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert("", LocalizationService.Translate(LocalizationKeys.VelvoRix_Document_SubmitSuccess), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                    // The alert is awaited first, so navigation to the documents list happens only
                    // after the user dismisses it.
                    await Navigator.PushAsync<CorrespondenceDocumentsViewModel>();                          
                }
                else
                {
                    IsBusy = false;
                    // Server messages are joined with ", ": ["A","B"] gives "A, B". Aggregate
                    // throws on an empty list, and the catch then shows that exception's message.
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert("", result.SaveResultType.ErrorMessages.Aggregate((current, next) =>  current + ", " + next), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
            }
            catch (Exception ex)
            {
                await App.Current.MainPage.Navigation.NavigationStack.Last()
                    .DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), ex.Message, "OK");
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
