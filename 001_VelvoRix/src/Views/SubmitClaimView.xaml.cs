/*
 * Code-behind for the claim submission page. On each appearance it subscribes to a message that
 * writes a string into the receipt amount entry. When the client config enables it, it also shows
 * a localized information popup, except on the first appearance after a photo action, which
 * isPickerClicked marks. The attach button lets the user take or pick a photo, copies the image
 * into an Attachment's byte array and passes it to SubmitClaimViewModel.AddAttachment. A
 * text-changed handler keeps typed amounts to at most two digits after the first dot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.Claims;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    public partial class SubmitClaimView
    {
        /// <summary>
        /// Set just before the camera or photo picker opens. The next OnAppearing with the popup
        /// enabled sees it, skips the popup once and clears it.
        /// </summary>
        private bool isPickerClicked;

        public SubmitClaimView()
        {
            InitializeComponent();

            BindingContextChanged += SubmitClaimView_BindingContextChanged;
        }

        /// <summary>
        /// Acts only when both the context and NullablePicker are non-null: it hides the menu and
        /// resets the picker's nullable date to null, so the date starts empty.
        /// </summary>
        private void SubmitClaimView_BindingContextChanged(object sender, System.EventArgs e)
        {
            if (BindingContext != null && NullablePicker != null)
            {
                HideMenu();
                NullablePicker.NullableDate = null;
            }
        }
        protected override void OnAppearing()
        {
            try
            {
                base.OnAppearing();
                (BindingContext as IViewModel)?.SetSelectedMenuItem();
                InitializeMenu();
                // The message key is the amount entry's field name and the sender type is
                // Application, so a sender must use both to reach this handler. The string
                // argument becomes the entry's text.
                MessagingCenter.Subscribe<Application, string>(this, nameof(this.SubmitClaimData_ReceiptAmount), (sender, args) =>
                {
                    SubmitClaimData_ReceiptAmount.Text = args;
                });

                if (App.ClientUiConfig.MobileAppSubmitACliamDisplay == true)
                {
                    if (!this.isPickerClicked)
                    {
                        try
                        {
                            // The alert is posted to the main thread and not awaited, so
                            // OnAppearing returns before the user dismisses it. Its title, message
                            // and button text are all translated through the view model's
                            // localization service.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await DisplayAlert(((SubmitClaimViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_Information),
                                                  ((SubmitClaimViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_InformationPopup),
                                                       ((SubmitClaimViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));


                            });

                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    else
                    {
                        // Consuming the flag here means only one appearance is skipped per photo
                        // action.
                        this.isPickerClicked = false;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs the whole attach flow inside a main-thread lambda. The action sheet offers the two
        /// translated choices, and the returned text is compared with those same strings to choose
        /// a branch. Cancel, or any other result, matches neither branch and nothing is attached.
        /// </summary>
        private void Button_OnClicked(object sender, EventArgs e)
        {
            try
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    string takePhotoActionName = ((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_TakePhoto);
                    string pickPhotoActionName = ((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_PickPhoto);

                    var action = await DisplayActionSheet(
                                                           ((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_Options),
                                                           ((IViewModel)BindingContext).LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Cancel),
                                                           null,
                                                            takePhotoActionName,
                                                            pickPhotoActionName);

                    // The plugin is initialized after the sheet closes and before any branch reads
                    // its camera or picker capability flags.
                    await CrossMedia.Current.Initialize();

                    // The name is built from DateTime.Now.Ticks; for example, 12345 ticks gives
                    // file_12345.jpg. Camera photos are stored under this same name, while picked
                    // photos keep it only on the attachment.
                    var attachment = new Attachment
                    {
                        Name = "file_" + DateTime.Now.Ticks.ToString() + ".jpg",
                        Extension = "jpg"
                    };

                    MediaFile file = null;
                    if (action == takePhotoActionName)
                    {
                        try
                        {
                            // On Android the camera is used directly, with no runtime permission
                            // check in this method. Other platforms go through the
                            // CrossPermissions check below first.
                            if (Device.RuntimePlatform.ToLower() == "android")
                            {
                                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                                {
                                    await DisplayAlert("No Camera", "No camera available.", "Ok");
                                    return;
                                }

                                this.isPickerClicked = true;

                                // Photos are stored under the Sample directory at compression
                                // quality 70. A null result ends the flow without attaching
                                // anything.
                                file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                                {
                                    Directory = "Sample",
                                    Name = attachment.Name,
                                    CompressionQuality = 70,
                                });

                                if (file == null)
                                    return;

                                var count = file.GetStream().Length;

                                // The image is copied into memory before file.Dispose(), and the
                                // resulting byte array is what AddAttachment receives. The return
                                // that follows keeps Android from reaching the permission path
                                // below.
                                using (var memoryStream = new MemoryStream())
                                {
                                    file.GetStream().CopyTo(memoryStream);
                                    file.Dispose();
                                    attachment.Data = memoryStream.ToArray();
                                }

                                ((SubmitClaimViewModel)BindingContext).AddAttachment(attachment);

                                return;
                            }

                            // Permission is requested only when the current status is not Granted.
                            // The status for Permission.Camera in the request's results then
                            // replaces the earlier status.
                            var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                            if (cameraStatus != PermissionStatus.Granted)
                            {
                                var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                                cameraStatus = results[Permission.Camera];
                            }

                            if (cameraStatus == PermissionStatus.Granted)
                            {
                                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                                {
                                    await DisplayAlert("No Camera", "No camera available.", "Ok");
                                    return;
                                }

                                this.isPickerClicked = true;

                                file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                                {
                                    Directory = "Sample",
                                    Name = attachment.Name,
                                    CompressionQuality = 70,
                                });

                                if (file == null)
                                    return;

                                var count = file.GetStream().Length;

                                using (var memoryStream = new MemoryStream())
                                {
                                    file.GetStream().CopyTo(memoryStream);
                                    file.Dispose();
                                    attachment.Data = memoryStream.ToArray();
                                }

                                ((SubmitClaimViewModel)BindingContext).AddAttachment(attachment);

                                return;
                            }

                            // Reached when camera permission is still not granted after the
                            // request.
                            await DisplayAlert("Not Supported", "Northwind: Perks Hub doesn’t have access to your photos or videos. To enable access, open your phone Settings and find the “Northwind Perks Hub” app and turn on Photos.", "Ok");
                        }
                        catch (Exception ex)
                        {
                            //Unable to pick photo
                            if (Device.RuntimePlatform.ToLower() == "android")
                            {
                                // When the camera path throws, this alert is shown only on
                                // Android; on other platforms the error ends the flow with no
                                // message.
                                await DisplayAlert("Not Supported", "Northwind: Perks Hub doesn’t have access to your photos or videos. To enable access, open your phone Settings and find the “Northwind Perks Hub” app and turn on Photos.", "Ok");
                            }
                        }
                    }
                    else if (action == pickPhotoActionName)
                    {
                        try
                        {
                            // The pick branch checks Photos permission on every platform, Android
                            // included, and needs IsPickPhotoSupported rather than a camera.
                            var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Photos);
                            if (cameraStatus != PermissionStatus.Granted)
                            {
                                var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Photos);
                                cameraStatus = results[Permission.Photos];
                            }

                            if (cameraStatus == PermissionStatus.Granted)
                            {
                                if (!CrossMedia.Current.IsPickPhotoSupported)
                                {
                                    await DisplayAlert("Not Supported", "Storage not available", "Ok");
                                    return;
                                }

                                this.isPickerClicked = true;

                                // PhotoSize.Medium asks the plugin to resize the picked image. The
                                // attachment still carries the .jpg name and extension set
                                // earlier.
                                file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                                {
                                    PhotoSize = PhotoSize.Medium
                                });

                                if (file == null)
                                    return;

                                var count = file.GetStream().Length;

                                using (var memoryStream = new MemoryStream())
                                {
                                    file.GetStream().CopyTo(memoryStream);
                                    file.Dispose();
                                    attachment.Data = memoryStream.ToArray();
                                }

                                ((SubmitClaimViewModel)BindingContext).AddAttachment(attachment);

                                return;
                            }

                            // Reached when Photos permission is still not granted after the
                            // request.
                            await DisplayAlert("Not Supported", "Northwind: Perks Hub doesn’t have access to your photos or videos. To enable access, open your phone Settings and find the “Northwind Perks Hub” app and turn on Photos.", "Ok");
                        }
                        catch (Exception ex)
                        {
                            //Unable to pick photo
                            if (Device.RuntimePlatform.ToLower() == "android")
                            {
                                // As in the camera branch, an error in this branch shows the alert
                                // only on Android.
                                await DisplayAlert("Not Supported", "Northwind: Perks Hub doesn’t have access to your photos or videos. To enable access, open your phone Settings and find the “Northwind Perks Hub” app and turn on Photos.", "Ok");
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Removes one character whenever the new text has more than two characters after the first
        /// dot. For "12.345", IndexOf(".") is 2 and the length 6 exceeds 5, so the text becomes
        /// "12.34". For "12.34", the length 5 does not exceed 5, so the text stays.
        /// </summary>
        private void Entry_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                Entry currentEntry = (Entry)sender;

                if (e != null && e.NewTextValue != null && !string.IsNullOrWhiteSpace(e.NewTextValue) && e.NewTextValue.Contains(".") && e.NewTextValue.Length > e.NewTextValue.IndexOf(".") + 3)
                {
                    // Setting Text raises TextChanged again, so this repeats until the limit
                    // holds. For example, pasting "12.3456" trims to "12.345" and then to "12.34".
                    currentEntry.Text = currentEntry.Text.Remove(currentEntry.Text.Length - 1);
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
