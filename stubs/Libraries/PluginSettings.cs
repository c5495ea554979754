// Stands in for Plugin.Settings (Xam.Plugins.Settings): values kept in settings.json in the device folder.
using System;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue);

        bool AddOrUpdateValue<T>(string key, T value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        private static readonly ISettings _current = new FileSettings();

        public static ISettings Current
        {
            get { return _current; }
        }
    }

    /// <summary>
    /// Reads the file on every get and writes it on every set, so other processes and a deleted
    /// file are seen at once. DateTime is kept as round-trip text, so ticks and kind survive.
    /// </summary>
    internal class FileSettings : ISettings
    {
        private readonly object _lock = new object();

        private static string FilePath
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("VELVORIX_DEVICE_DIR");
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".velvorix-device");
                }
                Directory.CreateDirectory(folder);
                // On Android the plugin keeps values in the app's shared preferences; here every
                // process that uses this folder shares one JSON file.
                return Path.Combine(folder, "settings.json");
            }
        }

        public T GetValueOrDefault<T>(string key, T defaultValue)
        {
            lock (_lock)
            {
                var token = Load()[key];
                if (token == null || token.Type == JTokenType.Null)
                {
                    return defaultValue;
                }
                if (typeof(T) == typeof(DateTime))
                {
                    return (T)(object)DateTime.Parse((string)token, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                }
                return token.ToObject<T>();
            }
        }

        public bool AddOrUpdateValue<T>(string key, T value)
        {
            lock (_lock)
            {
                var values = Load();
                values[key] = value is DateTime date
                    ? new JValue(date.ToString("o", CultureInfo.InvariantCulture))
                    : value == null ? JValue.CreateNull() : JToken.FromObject(value);
                File.WriteAllText(FilePath, values.ToString());
                return true;
            }
        }

        private static JObject Load()
        {
            var path = FilePath;
            if (!File.Exists(path))
            {
                return new JObject();
            }
            using (var reader = new JsonTextReader(new StringReader(File.ReadAllText(path))) { DateParseHandling = DateParseHandling.None })
            {
                return JObject.Load(reader);
            }
        }
    }
}
