// Stands in for Mono.Android's Java.IO.File: a path on the device's file system.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
    }
}
