/*
 * Lets the user add a photo to a document and keeps the description at most 128 characters long.
 * The constructor hooks the description's TextChanged event to trim longer text and show a
 * localized alert. The button handler shows an action sheet, then either takes a camera photo or
 * picks one from the gallery. It copies the image bytes into an Attachment and passes it to the
 * AddDocumentViewModel bound as BindingContext. The BindingContext must implement IViewModel for
 * the localized strings and be an AddDocumentViewModel for attachments to be added.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions.Abstractions;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.Claims;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    public partial class AddDocumentView : BaseContentPage
    {
        /// <summary>
        /// Guard flag, set while the handler writes trimmed text back to DocDescription, so the
        /// TextChanged event raised by that write returns at once instead of trimming again.
        /// </summary>
        private bool _isDescMaxLengthExceed;

        #region View Contructors

        /// <summary>
        /// AddDocumentView constructor
        /// </summary>
        public AddDocumentView()
        {
            InitializeComponent();

            this.DocDescription.TextChanged += async (sender, args) =>
            {
                // Returns on events caused by the handler's own assignment to DocDescription.Text
                // below.
                if (_isDescMaxLengthExceed)
                {
                    return;
                }

                var text = DocDescription.Text;
                // Remove(128) keeps indexes 0 to 127, so a 130-character paste is cut to its first
                // 128 characters.
                if (text.Length > 128)
                {
                    _isDescMaxLengthExceed = true;
                    text = text.Remove(128);
                    DocDescription.Unfocus();
                    // The alert is queued on the main thread and not awaited, so the trimmed text
                    // is written back and the flag cleared before it appears; it is shown on the
                    // last page of the main page's navigation stack.
                    Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                                ((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_Documents_MaxLength_Error),
                                ((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                        
                    });
                    // This assignment raises TextChanged again, and the flag set above makes that
                    // nested call return without work.
                    DocDescription.Text = text;
                    // Cleared after the write so the next user edit is checked again.
                    _isDescMaxLengthExceed = false;

                }
                else
                {
                    _isDescMaxLengthExceed = false;
                };
            };
        }

        #endregion

        #region View Overrides

        /// <summary>
        /// Marks this page's menu item as selected when a view model is bound, then builds the
        /// menu.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((IViewModel)BindingContext)?.SetSelectedMenuItem();
            InitializeMenu();
            
        }
        #endregion

        #region Action Events

        /// <summary>
        /// All the work runs inside a callback queued on the main thread, so the outer try/catch
        /// covers only the queuing and not the awaited steps inside the callback.
        /// </summary>
        private void Button_OnClicked(object sender, EventArgs e)
        {
            try
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var takePhotoActionName = ((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_TakePhoto);
                    var pickPhotoActionName = ((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_PickPhoto);
                    // Cancel, dismissal or any other answer matches neither action name, so after
                    // the media plugin is initialized nothing else happens.
                    var action = await DisplayActionSheet(((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_Options),
                    ((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Cancel), null, takePhotoActionName, pickPhotoActionName);

                    // The media plugin is initialized before any availability check or capture
                    // call.
                    await CrossMedia.Current.Initialize();
                    // The name comes from the current tick count, so if Ticks is 123456 the name
                    // is file_123456.jpg; the extension is always jpg.
                    var attachment = new Attachment
                    {
                        Name = "file_" + DateTime.Now.Ticks + ".jpg",
                        Extension = "jpg"
                    };
                    MediaFile file = null;

                    if (action == takePhotoActionName)
                    {
                        try
                        {
                            // The platform check ignores case; on Android the camera is used
                            // straight away, without the runtime permission check made on other
                            // platforms.
                            if (Xamarin.Forms.Device.RuntimePlatform.ToLower().Equals("Android".ToLower()))
                            {
                                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                                {
                                    await DisplayAlert("No Camera", "No camera available.", "Ok");
                                    return;
                                }
                                // The photo is saved under a Sample directory, with the generated
                                // attachment name and compression quality 70.
                                file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                                {
                                    Directory = "Sample",
                                    Name = attachment.Name,
                                    CompressionQuality = 70
                                });

                                // A null result means the camera closed without a photo, so
                                // nothing is added.
                                if (file == null)
                                {
                                    return;
                                }
                                var fileLoc = file.GetStream().Length;
                                // The image bytes are copied into memory before the MediaFile is
                                // disposed, so the attachment holds its own byte array.
                                using (var memoryStream = new System.IO.MemoryStream())
                                {
                                    file.GetStream().CopyTo(memoryStream);
                                    file.Dispose();
                                    attachment.Data = memoryStream.ToArray();
                                }
                                ((AddDocumentViewModel)BindingContext).AddAttachment(attachment);
								// This return keeps the permission flow below for non-Android
								// platforms only.
								return;
							}

                            // Camera permission is requested only when it is not already granted,
                            // and the request result is read by its Camera key.
                            var cameraPermissionStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                            if (cameraPermissionStatus != PermissionStatus.Granted)
                            {
                                cameraPermissionStatus = (await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera))[Permission.Camera];
                            }

                            if (cameraPermissionStatus == PermissionStatus.Granted)
                            {
                                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                                {
                                    await DisplayAlert("No Camera", "No camera available.", "Ok");
                                    return;
                                }
                                // Same capture and copy steps as the Android branch, reached only
                                // once permission is granted.
                                file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                                {
                                    Directory = "Sample",
                                    Name = attachment.Name,
                                    CompressionQuality = 70
                                });

                                if (file == null)
                                {
                                    return;
                                }
                                var fileLoc = file.GetStream().Length;
                                using (var memoryStream = new System.IO.MemoryStream())
                                {
                                    file.GetStream().CopyTo(memoryStream);
                                    file.Dispose();
                                    attachment.Data = memoryStream.ToArray();
                                }
                                ((AddDocumentViewModel)BindingContext).AddAttachment(attachment);
                            }
                            else
                            {
                                // When camera permission is refused, an alert asks the user to
                                // enable access in the device settings.
                                await DisplayAlert("Not Supported", "ELMEVEX: Staff Perks Hub doesn’t have access to your photos or "
                                    + "videos. To enable access, open your phone Settings and find the “ELMEVEX Staff Perks Hub” app and "
                                    + "turn on Photos.", "Ok");
                            }
                        }
                        catch (Exception ex)
                        {
                            // On Android, errors in the camera path show the access alert; on
                            // other platforms the user sees nothing.
                            if (Xamarin.Forms.Device.RuntimePlatform.ToLower().Equals("Android".ToLower()))
                            {
                                await DisplayAlert("Not Supported", "ELMEVEX: Staff Perks Hub doesn’t have access to your photos or "
                                    + "videos. To enable access, open your phone Settings and find the “ELMEVEX Staff Perks Hub” app and "
                                    + "turn on Photos.", "Ok");
                            }
                        }
                    }
                    else if (action == pickPhotoActionName)
                    {
                        try
                        {

                            // The gallery path checks photo permission on every platform and
                            // requests it when it is not granted.
                            var photoAccessPermissionStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Photos);
                            if (photoAccessPermissionStatus != PermissionStatus.Granted)
                            {
                                photoAccessPermissionStatus = (await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Permission.Photos))[Permission.Photos];
                            }

                            if (photoAccessPermissionStatus == PermissionStatus.Granted)
                            {                                
                                if (!CrossMedia.Current.IsPickPhotoSupported)
                                {
                                    await DisplayAlert("Not Supported", "Storage not available", "Ok");
                                    return;
                                }
                                // The picked image is scaled to the plugin's medium size, and the
                                // attachment keeps its generated name and jpg extension whatever
                                // the source file was.
                                file = await CrossMedia.Current.PickPhotoAsync(
                                new PickMediaOptions()
                                    {PhotoSize = PhotoSize.Medium });

                                // Null means the picker was dismissed without a choice.
                                if (file == null)
                                {
                                    return;
                                }

                                var fileLoc = file.GetStream().Length;
                                using (var memoryStream = new System.IO.MemoryStream())
                                {
                                    file.GetStream().CopyTo(memoryStream);
                                    file.Dispose();
                                    attachment.Data = memoryStream.ToArray();
                                }
                                ((AddDocumentViewModel)BindingContext).AddAttachment(attachment);
                            }
                            else
                            {
                                await DisplayAlert("Not Supported", "ELMEVEX: Staff "
                                    + "Perks Hub doesn’t have access to your photos or "
                                    + "videos. To enable access, open your phone Settings and find the “ELMEVEX Staff Perks Hub” app and "
                                    + "turn on Photos.", "Ok");
                            }
                        }
                        catch (Exception ex)
                        {
                            // As in the camera path, errors produce an alert only on Android.
                            if (Xamarin.Forms.Device.RuntimePlatform.ToLower().Equals("Android".ToLower()))
                            {
                                await DisplayAlert("Not Supported", "ELMEVEX: Staff Perks Hub doesn’t have access to your photos or "
                                    + "videos. To enable access, open your phone Settings and find the “ELMEVEX Staff Perks Hub” app and "
                                    + "turn on Photos.", "Ok");
                            }
                        }
                    }
                });
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Copies a media file's bytes into the attachment, disposes the file and adds the
		/// attachment to the bound view model. It awaits a one-millisecond delay first and returns
		/// without change when file is null.
		/// </summary>
		private async Task UploadPhoto(MediaFile file, Attachment attachment)
		{
            await Task.Delay(1);
			if (file == null)
			{
				return;
			}
			using (var memoryStream = new System.IO.MemoryStream())
			{
				file.GetStream().CopyTo(memoryStream);
				file.Dispose();
				attachment.Data = memoryStream.ToArray();
			}
			((AddDocumentViewModel)BindingContext).AddAttachment(attachment);
        }

		#endregion
	}
}
