// Stands in for Mono.Android's Android.App: activities with their lifecycle, services and notifications.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// The Perform* methods play the system's part: they call the lifecycle callbacks.
    /// </summary>
    public class Activity : Context
    {
        public Intent Intent { get; set; }

        public Window Window { get; } = new Window();

        public ActionBar ActionBar { get; } = new ActionBar();

        public Activity()
        {
            // The action bar's title view, as the framework's decor holds it.
            Window.DecorView.AddView(new Android.Widget.TextView(this)
            {
                Id = Resources.GetIdentifier("action_bar_title", "id", "android"),
                LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent),
            });
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Window.DecorView.FindViewById<T>(id);
        }

        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        public void PerformStart() => OnStart();
        public void PerformRestart() => OnRestart();
        public void PerformResume() => OnResume();
        public void PerformPause() => OnPause();
        public void PerformStop() => OnStop();
        public void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        public void PerformSaveInstanceState(Bundle outState) => OnSaveInstanceState(outState);
        public void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        /// <summary>
        /// Empty, and no Perform method checks that an override called it; on Android an OnCreate
        /// override that skips base.OnCreate makes the framework throw SuperNotCalledException.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        public Android.Graphics.Drawables.Drawable Icon { get; private set; }

        public void SetIcon(Android.Graphics.Drawables.Drawable icon)
        {
            Icon = icon;
        }
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool ExcludeFromRecents { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    /// <summary>
    /// Started and stopped through Context.StartService/StopService.
    /// </summary>
    public abstract class Service : Context
    {
        private int _foregroundId;

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnDestroy()
        {
        }

        public void StartForeground(int id, Notification notification)
        {
            _foregroundId = id;
            NotificationManager.Instance.Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification)
                NotificationManager.Instance.Cancel(_foregroundId);
        }

        /// <summary>
        /// OnDestroy runs at once, inside this call, and only if the service's class is in
        /// RunningServices; on Android StopSelf only asks the system, and OnDestroy runs later on
        /// the main thread.
        /// </summary>
        public void StopSelf()
        {
            if (RunningServices.Remove(GetType()))
                OnDestroy();
        }
    }

    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    public class Notification : Java.Lang.Object
    {
        public string ContentTitle { get; private set; }
        public string ContentText { get; private set; }
        public int SmallIcon { get; private set; }
        public PendingIntent ContentIntent { get; private set; }
        public bool Ongoing { get; private set; }
        public List<Action> Actions { get; } = new List<Action>();

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder SetContentTitle(string title)
            {
                _notification.ContentTitle = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                _notification.ContentText = text;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                _notification.SmallIcon = icon;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                _notification.ContentIntent = intent;
                return this;
            }

            public Builder SetOngoing(bool ongoing)
            {
                _notification.Ongoing = ongoing;
                return this;
            }

            public Builder AddAction(Action action)
            {
                _notification.Actions.Add(action);
                return this;
            }

            public Notification Build()
            {
                return _notification;
            }
        }

        public class Action : Java.Lang.Object
        {
            public int Icon { get; private set; }
            public string Title { get; private set; }
            public PendingIntent Intent { get; private set; }

            public class Builder : Java.Lang.Object
            {
                private readonly Action _action;

                public Builder(int icon, string title, PendingIntent intent)
                {
                    _action = new Action { Icon = icon, Title = title, Intent = intent };
                }

                public Action Build()
                {
                    return _action;
                }
            }
        }
    }

    /// <summary>
    /// One for the device; Active holds the notifications shown, by id.
    /// </summary>
    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();

        public Dictionary<int, Notification> Active { get; } = new Dictionary<int, Notification>();

        public void Notify(int id, Notification notification)
        {
            Active[id] = notification;
        }

        public void Cancel(int id)
        {
            Active.Remove(id);
        }
    }

    public class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Intent intent)
        {
            Intent = intent;
        }

        public Intent Intent { get; }

        /// <summary>
        /// Ignores requestCode and flags and gives a new object on each call; on Android, calls
        /// with an equal intent and the same requestCode return the one PendingIntent, and
        /// UpdateCurrent replaces its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent);
        }

        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x8000000,
    }
}
