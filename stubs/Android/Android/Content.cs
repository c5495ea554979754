// Stands in for Mono.Android's Android.Content: contexts, intents and the recorded activity and service starts.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        private static int _startId;

        /// <summary>
        /// Every intent passed to StartActivity, oldest first; no other app is here to handle them.
        /// </summary>
        public static List<Intent> StartedActivities { get; } = new List<Intent>();

        /// <summary>
        /// The services started and not yet stopped, by their class.
        /// </summary>
        public static Dictionary<Type, Service> RunningServices { get; } = new Dictionary<Type, Service>();

        public Resources Resources { get; } = new Resources();

        public AssetManager Assets { get; } = new AssetManager();

        public Java.Lang.Object GetSystemService(string name)
        {
            return name == NotificationService ? NotificationManager.Instance : null;
        }

        public void StartActivity(Intent intent)
        {
            StartedActivities.Add(intent);
        }

        /// <summary>
        /// Creates the intent's service on its first start and hands it every start command.
        /// </summary>
        public void StartService(Intent service)
        {
            if (!RunningServices.TryGetValue(service.Component, out var running))
            {
                running = (Service)Activator.CreateInstance(service.Component);
                RunningServices[service.Component] = running;
                running.OnCreate();
            }
            running.OnStartCommand(service, 0, ++_startId);
        }

        public bool StopService(Intent name)
        {
            if (name == null || !RunningServices.TryGetValue(name.Component, out var running))
                return false;
            running.StopSelf();
            return true;
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, System.Type type)
        {
            Component = type;
        }

        public string Action { get; private set; }

        /// <summary>
        /// The class of the activity or service the intent names, if any.
        /// </summary>
        public System.Type Component { get; }

        public Bundle Extras { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        public string DataString => Data?.ToString();

        public string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            (Extras = Extras ?? new Bundle()).PutString(name, value);
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            (Extras = Extras ?? new Bundle()).PutBoolean(name, value);
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 0x8000,
        NewDocument = 0x80000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private static readonly Dictionary<string, int> Identifiers = new Dictionary<string, int>();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        /// <summary>
        /// Gives each resource name a lasting id the first time it is asked for.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var key = defPackage + ":" + defType + "/" + name;
            lock (Identifiers)
            {
                if (!Identifiers.TryGetValue(key, out var id))
                    Identifiers[key] = id = 0x01020001 + Identifiers.Count;
                return id;
            }
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            return new Android.Graphics.Drawables.Drawable();
        }

        /// <summary>
        /// No string table is loaded here, so every string resource reads as empty.
        /// </summary>
        public string GetString(int id)
        {
            return string.Empty;
        }
    }

    public class AssetManager : Java.Lang.Object
    {
    }
}
