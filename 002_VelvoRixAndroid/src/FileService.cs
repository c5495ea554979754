/*
 * Writes text or bytes to the root of external storage and can open the saved file in another app.
 * Both SaveFile overloads replace spaces in the name with underscores, delete any existing file of
 * that name and return the full path. OpenFile saves first, then sends a view intent chosen by
 * file extension. LoadFile reads text from the Personal special folder.
 */
using System;
using System.IO;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Widget;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;
using File = Java.IO.File;

[assembly: Xamarin.Forms.Dependency(typeof(VelvoRix.Android.FileService))]

namespace VelvoRix.Android
{
    public class FileService : IFileService
    {
        public string SaveFile(string filename, string content)
        {
            // Files go directly into the external storage root, not into an app-specific folder.
            string externalStorageDir = global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;

            if (!Directory.Exists(externalStorageDir))
            {
                Directory.CreateDirectory(externalStorageDir);
            }

            // Spaces become underscores. For example, "my report.pdf" is saved as "my_report.pdf".
            string filePath = Path.Combine(externalStorageDir, filename.Replace(' ', '_'));

            // An existing file of that name is deleted first, so the new content fully replaces
            // it.
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }

            System.IO.File.WriteAllText(filePath, content);

            return filePath;
        }

        public string SaveFile(string filename, byte[] content)
        {
            string externalStorageDir = global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;

            if (!Directory.Exists(externalStorageDir))
            {
                Directory.CreateDirectory(externalStorageDir);
            }

            string filePath = Path.Combine(externalStorageDir, filename.Replace(' ', '_'));

            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }

            System.IO.File.WriteAllBytes(filePath, content);

            return filePath;
        }

        public string LoadFile(string filename)
        {
            // Uses the same space-to-underscore rule, but reads from the Personal folder.
            return System.IO.File.ReadAllText(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), filename.Replace(' ', '_')));
        }

        public void OpenFile(string filename, string content)
        {
            // The file must exist on disk before the intent is sent, so saving happens first.
            string filePath = SaveFile(filename, content);

            OpenFileIntent(filePath);
        }
        public void OpenFile(string filename, byte[] content)
        {
            string filePath = SaveFile(filename, content);

            OpenFileIntent(filePath);
        }


        private static void OpenFileIntent(string filePath)
        {
            File file = new File(filePath);
            // Builds a file-scheme URI straight from the path.
            var uri = global::Android.Net.Uri.FromFile(file);

            Intent intent = new Intent(Intent.ActionView);
            string extension = Path.GetExtension(file.Path);
            string mimeType;
            // Case-sensitive match. ".pdf" and ".docx" get their own types; anything else,
            // including ".PDF", is sent as application/msword.
            if (extension == ".pdf")
                mimeType = "application/pdf";
            else if (extension == ".docx")
                mimeType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
            else
                mimeType = "application/msword";
            intent.SetDataAndType(uri, mimeType);
            // NewTask is needed because the intent starts from the Forms context rather than an
            // activity; NewDocument opens the viewer as its own document.
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.NewDocument);
            try
            {
                // If no app can handle the intent, the exception is caught and a short toast names
                // the extension.
                Forms.Context.StartActivity(intent);
            }
            catch (Exception)
            {
                Toast.MakeText(Forms.Context, "No Application Available to View " + extension, ToastLength.Short).Show();
            }
        }
    }
}
