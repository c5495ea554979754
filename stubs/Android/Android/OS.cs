// Stands in for Mono.Android's Android.OS: bundles, the main-thread handler and the storage folder.
using System;
using System.Collections.Generic;
using Xamarin.Forms.Platform.Android;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public bool ContainsKey(string key)
        {
            return _values.ContainsKey(key);
        }

        public ICollection<string> KeySet()
        {
            return _values.Keys;
        }

        public void PutString(string key, string value)
        {
            _values[key] = value;
        }

        public string GetString(string key)
        {
            return _values.TryGetValue(key, out var value) ? value as string : null;
        }

        public void PutBoolean(string key, bool value)
        {
            _values[key] = value;
        }

        public bool GetBoolean(string key, bool defaultValue)
        {
            return _values.TryGetValue(key, out var value) && value is bool b ? b : defaultValue;
        }
    }

    /// <summary>
    /// Posts to the main thread's loop (see Forms.Pump and Forms.RunLoop).
    /// </summary>
    public class Handler : Java.Lang.Object
    {
        /// <summary>
        /// Always posts to the main loop, whatever thread made the Handler; on Android a Handler
        /// built without a Looper posts to the looper of the thread that created it.
        /// </summary>
        public bool PostDelayed(Action r, long delayMillis)
        {
            MainLoop.Instance.Post(r, TimeSpan.FromMilliseconds(delayMillis));
            return true;
        }

        public void RemoveCallbacks(Action r)
        {
            MainLoop.Instance.Remove(r);
        }
    }

    public interface IBinder
    {
    }

    public static class Environment
    {
        /// <summary>
        /// The device folder (Forms.DeviceFolder).
        /// </summary>
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Xamarin.Forms.Forms.DeviceFolder);
    }
}
