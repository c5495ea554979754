/*
 * Checks the correspondence documents pages against the stub server: listing, opening, adding with
 * a photo, searching and deleting. Each test starts the app through OpenDocuments. The add page is
 * then filled with OpenAddDocument, PickPhoto supplies an attachment and SelectType switches the
 * document type. Results are checked in the view models, in files and intents on the emulated
 * device, and in the server's own list, which StoredNames reads through ICorrespondenceService.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.Content;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels;
using VelvoRix.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace VelvoRix.Tests
{
    public class DocumentsTests
    {
        /// <summary>
        /// Ten bytes, which is the size the upload test expects the server to store.
        /// </summary>
        private static readonly byte[] Photo = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 4, 0xFF, 0xD9 };

        /// <summary>
        /// Starts the app and signs in itself, then runs the menu entry's command directly and
        /// waits for the list to load.
        /// </summary>
        private static CorrespondenceDocumentsViewModel OpenDocuments()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var entry = App.MainMenu.MenuItems.Single(x => x.PageType == PageType.CorrespondenceDocuments);
            // Executes the entry's command with its name as the parameter.
            Phone.Do(() => entry.Command.Execute(entry.Name));
            var vm = Phone.Shows<CorrespondenceDocumentsViewModel>();
            Assert.True(Phone.WaitFor(() => !vm.IsBusy));
            return vm;
        }

        /// <summary>
        /// Taps "Add document" and fills the name and description of the page that opens.
        /// </summary>
        private static AddDocumentViewModel OpenAddDocument(string name, string description)
        {
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_PageName_AddDocument));
            var add = Phone.Shows<AddDocumentViewModel>();
            Assert.True(Phone.WaitFor(() => !add.IsBusy));
            Phone.Type(Phone.Elements(Phone.Page).OfType<Entry>().Single(), name);
            Phone.Do(() => Phone.Elements(Phone.Page).OfType<Editor>().Single().Text = description);
            return add;
        }

        /// <summary>
        /// Taps the attachment button and picks this photo from the gallery.
        /// </summary>
        private static void PickPhoto(byte[] photo)
        {
            // The photo only needs to exist while the gallery pick reads it, so it is written just
            // before and deleted right after.
            var path = Path.Combine(Forms.DeviceFolder, "photo.jpg");
            File.WriteAllBytes(path, photo);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Attachment));
            Assert.True(Phone.Dialog().IsActionSheet);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_PickPhoto));
            File.Delete(path);
        }

        private static void SelectType(string name)
        {
            // Picks the document type by its display name, and the add page then applies that
            // type's allowed extensions and size.
            Phone.Do(() => Phone.Elements(Phone.Page).OfType<Picker>().Single().SelectedItem = name);
        }

        /// <summary>
        /// Looked up again on each read so it reflects the current page and the button's current
        /// enabled state.
        /// </summary>
        private static Button SubmitButton => Phone.Elements(Phone.Page).OfType<Button>()
            .Single(b => b.Text == Phone.T(LocalizationKeys.VelvoRix_Documents_Submit));

        private static string[] StoredNames()
        {
            // Reads the server's document names through the service directly, bypassing the list
            // page and its search filter.
            return Phone.Await(Phone.Resolve<ICorrespondenceService>().GeCorrespondenceDocuments).Select(d => d.Document_Name).ToArray();
        }

        [Fact]
        public void DocumentsAreListedOpenedAddedWithAPhotoSearchedAndDeletedOnTheServer()
        {
            var vm = OpenDocuments();
            Assert.Equal(new[] { "Dental receipt", "Benefits confirmation" }, vm.CorrespondenceDocuments.Select(d => d.DocumentName));

            // A text file is written to the device folder under its file name and handed to a view intent.
            Phone.Do(() => vm.CorrespondenceDocuments[1].ViewCommand.Execute(null));
            // The view command runs in the background, so the test waits for busy to clear before
            // reading the file.
            Assert.True(Phone.WaitFor(() => !vm.IsBusy));
            var written = Path.Combine(Forms.DeviceFolder, "benefits-confirmation.txt");
            Assert.Equal("Your 2024 benefits confirmation.", File.ReadAllText(written));
            var intent = Context.StartedActivities.Last();
            Assert.Equal(Intent.ActionView, intent.Action);
            // The intent's data is the absolute file URI of the written file.
            Assert.Equal(new Uri(written).AbsoluteUri, intent.DataString);

            // An image opens in the preview page.
            Phone.Do(() => vm.CorrespondenceDocuments[0].ViewCommand.Execute(null));
            var preview = Phone.Shows<ViewDocumentViewModel>();
            Assert.True(Phone.WaitFor(() => !preview.IsBusy));
            // Reads three bytes of the preview's image starting at offset 1 as ASCII.
            Assert.Equal("PNG", Encoding.ASCII.GetString(preview.Image, 1, 3));
            Phone.Do(() => Phone.Page.Navigation.PopAsync());
            Phone.Shows<CorrespondenceDocumentsViewModel>();

            var add = OpenAddDocument("Eye exam", "Receipt for new glasses");
            // The add page opens with Medical receipt selected, whose limit is 2 MB.
            Assert.Equal("Medical receipt", add.Data.SelectedCorrespondenceTypeName);
            Assert.Equal("2 MB", add.Data.AllowedSize);
            PickPhoto(Photo);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_Documents_Submit));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_Document_SubmitSuccess), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));

            // After the success dialog the app is back on the list, which reloads with the new
            // document first.
            vm = Phone.Shows<CorrespondenceDocumentsViewModel>();
            Assert.True(Phone.WaitFor(() => !vm.IsBusy));
            Assert.Equal(new[] { "Eye exam", "Dental receipt", "Benefits confirmation" }, vm.CorrespondenceDocuments.Select(d => d.DocumentName));
            var stored = Phone.Await(() => Phone.Resolve<ICorrespondenceService>().GetCorrespondenceDocument(vm.CorrespondenceDocuments[0].DocumentRecordId));
            // The stored file name is the entered name plus the picked file's extension, and the
            // stored size is the photo's 10 bytes.
            Assert.Equal(("Eye exam.jpg", ".jpg", "Medical receipt", "Receipt for new glasses", 10L, Convert.ToBase64String(Photo)),
                (stored.Document_FileName, stored.Document_Extension, stored.CorrespondenceType_Name, stored.Document_Description, stored.Document_Size, stored.Doc));

            // The search keeps the names that contain the text.
            var search = ((CorrespondenceDocumentsView)Phone.Page).FindByName<Entry>("SearchEntry");
            Phone.Type(search, "receipt");
            // The filter matches names only: "Eye exam" has "receipt" only in its description and
            // drops out.
            Assert.Equal(new[] { "Dental receipt" }, vm.CorrespondenceDocuments.Select(d => d.DocumentName));
            Phone.Type(search, "Eye");
            var eye = Assert.Single(vm.CorrespondenceDocuments);

            Phone.Do(() => eye.DeleteCommand.Execute(null));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_Document_AreYouSureDelete), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Yes));
            // The delete removes the row from the filtered view as well as from the server.
            Assert.Empty(vm.CorrespondenceDocuments);
            Assert.Equal(new[] { "Dental receipt", "Benefits confirmation" }, StoredNames());
            Phone.Type(search, "");
            // Clearing the search shows the full list again, without the deleted document.
            Assert.Equal(new[] { "Dental receipt", "Benefits confirmation" }, vm.CorrespondenceDocuments.Select(d => d.DocumentName));
        }

        [Fact]
        public void AMissingNameDescriptionOrTypeKeepsTheDocumentFromBeingSubmitted()
        {
            OpenDocuments();
            var add = OpenAddDocument("Eye exam", "Receipt for new glasses");
            PickPhoto(Photo);
            Assert.True(SubmitButton.IsEnabled);

            // A name of only spaces counts as missing.
            Phone.Type(Phone.Elements(Phone.Page).OfType<Entry>().Single(), "   ");
            Assert.False(SubmitButton.IsEnabled);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_Documents_Submit));
            // Tapping the disabled button opens no dialog.
            Assert.Empty(Forms.Dialogs);
            Phone.Type(Phone.Elements(Phone.Page).OfType<Entry>().Single(), "Eye exam");
            Phone.Do(() => Phone.Elements(Phone.Page).OfType<Editor>().Single().Text = "");
            Assert.False(SubmitButton.IsEnabled);

            // A description longer than 128 characters is cut to 128 with a message.
            Phone.Do(() => Phone.Elements(Phone.Page).OfType<Editor>().Single().Text = new string('x', 130));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_Documents_MaxLength_Error), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            // The description is cut to its first 128 characters, and with the name and
            // description both filled, submit turns back on.
            Assert.Equal(128, add.Data.DocumentDescription.Length);
            Assert.True(SubmitButton.IsEnabled);

            // Without a type no photo is taken in, so nothing can be submitted.
            Phone.Do(() => Phone.Page.Navigation.PopAsync());
            add = OpenAddDocument("Eye exam", "Receipt for new glasses");
            // SelectedIndex −1 clears the type, so the pick below is dropped without any dialog.
            Phone.Do(() => Phone.Elements(Phone.Page).OfType<Picker>().Single().SelectedIndex = -1);
            Phone.Type(Phone.Elements(Phone.Page).OfType<Entry>().Single(), "Eye exam 2");
            PickPhoto(Photo);
            Assert.Empty(add.Attachments);
            Assert.False(SubmitButton.IsEnabled);
            // Nothing was sent: the server still has its two documents.
            Assert.Equal(2, StoredNames().Length);
        }

        [Fact]
        public void APhotoTheTypeDoesNotAllowIsRefusedWithTheTypesLimit()
        {
            OpenDocuments();
            var add = OpenAddDocument("Eye exam", "Receipt for new glasses");

            // Medical receipt allows 2 MB of the photo's own bytes.
            PickPhoto(new byte[2200000]);
            var dialog = Phone.Dialog();
            // The message is the localized size error followed by the type's limit.
            Assert.Equal((Phone.T(LocalizationKeys.VelvoRix_Common_Error), Phone.T(LocalizationKeys.VelvoRix_Document_MaxFileSizeError) + " 2 MB"), (dialog.Title, dialog.Message));
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.Empty(add.Attachments);
            PickPhoto(new byte[1600000]);
            Assert.Empty(Forms.Dialogs);
            // The attachment is removed by name, so the next type's check starts with none.
            Phone.Do(() => add.RemoveAttachment(Assert.Single(add.Attachments).Name));

            // Tax forms take pdf files only.
            SelectType("Tax form");
            Assert.Equal((".pdf", "1 MB"), (add.Data.AllowedTypes, add.Data.AllowedSize));
            PickPhoto(Photo);
            // The extension error ends with the allowed extensions.
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_Document_NotAllowedFileExtensionError) + ".pdf", Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.Empty(add.Attachments);
            Assert.False(SubmitButton.IsEnabled);

            SelectType("Letter");
            PickPhoto(Photo);
            Assert.Single(add.Attachments);
            Assert.True(SubmitButton.IsEnabled);
        }

        [Fact]
        public void AFileOpensOnlyWithStoragePermissionAndADeleteAnsweredNoKeepsTheDocument()
        {
            var vm = OpenDocuments();
            var started = Context.StartedActivities.Count;
            // The text file is deleted first, so its absence afterwards shows the denied open
            // wrote nothing.
            File.Delete(Path.Combine(Forms.DeviceFolder, "benefits-confirmation.txt"));
            PermissionsImplementation.Current.Status = PermissionStatus.Denied;
            try
            {
                Phone.Do(() => vm.CorrespondenceDocuments[1].ViewCommand.Execute(null));
                Assert.True(Phone.WaitFor(() => !vm.IsBusy));
            }
            finally
            {
                // Granted is restored in finally so the tests after this one are not left without
                // storage permission.
                PermissionsImplementation.Current.Status = PermissionStatus.Granted;
            }
            // No activity was started and no dialog was shown, so a denied open fails silently.
            Assert.Equal(started, Context.StartedActivities.Count);
            Assert.False(File.Exists(Path.Combine(Forms.DeviceFolder, "benefits-confirmation.txt")));
            Assert.Empty(Forms.Dialogs);

            Phone.Do(() => vm.CorrespondenceDocuments[0].DeleteCommand.Execute(null));
            // Answering No leaves both the list and the server unchanged.
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_No));
            Assert.Equal(2, vm.CorrespondenceDocuments.Count);
            Assert.Equal(new[] { "Dental receipt", "Benefits confirmation" }, StoredNames());
        }
    }
}
