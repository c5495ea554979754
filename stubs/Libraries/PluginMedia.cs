// Stands in for Plugin.Media (Xam.Plugin.Media): the "photo" is photo.jpg in the device folder; none there means the user cancelled.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public int CompressionQuality { get; set; }
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }

    public class MediaFile : IDisposable
    {
        private readonly byte[] _bytes;

        public MediaFile(byte[] bytes)
        {
            _bytes = bytes;
        }

        /// <summary>A new stream at position 0 on each call; callers read it more than once.</summary>
        public Stream GetStream()
        {
            return new MemoryStream(_bytes, false);
        }

        public void Dispose()
        {
        }
    }

    public interface IMedia
    {
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<bool> Initialize();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        private static readonly IMedia _current = new DeviceFolderMedia();

        public static IMedia Current
        {
            get { return _current; }
        }
    }

    internal class DeviceFolderMedia : IMedia
    {
        /// <summary>
        /// Fixed true here, while the plugin checks whether the device actually has a camera.
        /// </summary>
        public bool IsCameraAvailable => true;
        public bool IsTakePhotoSupported => true;
        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            // The options are ignored: nothing is saved under Directory or Name, and
            // CompressionQuality is not applied.
            return Task.FromResult(LoadPhoto());
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            // PhotoSize is ignored, so the picked photo is never scaled down.
            return Task.FromResult(LoadPhoto());
        }

        private static MediaFile LoadPhoto()
        {
            var folder = Environment.GetEnvironmentVariable("VELVORIX_DEVICE_DIR");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".velvorix-device");
            }
            var path = Path.Combine(folder, "photo.jpg");
            return File.Exists(path) ? new MediaFile(File.ReadAllBytes(path)) : null;
        }
    }
}
