using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Util;
using ME.Leolin.Shortcutbadger;
using Autofac;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Infrastructure;
using VelvoRix.DTO;
using VelvoRix.Helpers;

namespace VelvoRix.Android
{
    [Service]
    public class ForegroundService : Service
    {
        static readonly string TAG = typeof(ForegroundService).FullName;

        Handler handler;
        Action runnable;
        bool isStarted;
        UtcTimestamper timestamper;

        public INotificationsService NotificationsService { get; set; }

        public string NotificationText { get; } = "DORLERIA service is running.";
        public string RestartTimerText { get; } = "Restart Timer";
        public string StopServiceText { get; } = "Stop Service";

        public override void OnCreate()
        {
            base.OnCreate();

            Log.Info(TAG, $"OnCreate: the service is initializing.");

            // Create a new timestamp-er:
            timestamper = new UtcTimestamper();

            // Create the Handler used to invoke the runnable on a timed interval:
            handler = new Handler();

            Autofac.IContainer container = AutofacConfig.GetConfiguredContainer();
            NotificationsService = container.Resolve<INotificationsService>();

            runnable = MainAction;
        }

        /// <summary>
        /// Runs on the handler's thread and reschedules itself every 120000 ms (two minutes); once
        /// the timestamper is null, the loop ends.
        /// </summary>
        private async void MainAction()
        {
            if (timestamper == null)
            {
                Log.Wtf(TAG, $"Why isn't there a Timestamper initialized?");
            }
            else
            {
                if (NotificationsService.IsAuthorized())
                {
                    var notifications = await NotificationsService.GetNotifications();
                    var notifs = NotificationsService.GetReceivedNotificationsIds();
                    // Only unread notifications not already recorded as received are counted, so
                    // each appears once in the badge.
                    var list = notifications.Result.Where(x => x.Read == false && !notifs.Contains(x.RecordID)).ToList();

                    // The stored ID list is overwritten with this round's new IDs, not appended
                    // to.
                    NotificationsService.SaveReceivedNotificationsIds(list.Select(x => x.RecordID).ToList());

                    foreach (var item in list)
                    {
                        // The same count is applied once per item; the badge ends at the count of
                        // new notifications, not the total unread.
                        if(Settings.ShowBadgeAppIcon)
                        {
                            ShortcutBadger.ApplyCount(this, list.Count());
                        }
                    }
                }
                
                if (timestamper == null)
                {
                    return;
                }

                var cont = timestamper.GetFormattedTimestamp();
                Log.Debug(TAG, cont);

                Intent intent = new Intent(Constants.NOTIFICATION_BROADCAST_ACTION);
                intent.PutExtra(Constants.BROADCAST_MESSAGE_KEY, cont);
                LocalBroadcastManager.GetInstance(this).SendBroadcast(intent);

                // Reposting here keeps the loop going; an exception thrown earlier skips this, and
                // the polling stops.
                handler.PostDelayed(runnable, Constants.DELAY_BETWEEN_LOG_MESSAGES);
            }
        }
        

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            switch (intent?.Action)
            {
                case Constants.ACTION_START_SERVICE:
                    // Guards against a second start posting another copy of the loop.
                    if (isStarted)
                    {
                        Log.Info(TAG, $"OnStartCommand: The service is already running.");
                    }
                    else
                    {
                        Log.Info(TAG, $"OnStartCommand: The service is starting.");
                        RegisterForegroundService();

                        handler.PostDelayed(runnable, Constants.DELAY_BETWEEN_LOG_MESSAGES);
                        isStarted = true;
                    }
                    break;
                case Constants.ACTION_STOP_SERVICE:
                    Log.Info(TAG, $"OnStartCommand: The service is stopping.");
                    // Clearing the timestamper makes any pending MainAction stop rescheduling.
                    timestamper = null;
                    StopForeground(true);
                    StopSelf();
                    isStarted = false;
                    break;
                case Constants.ACTION_RESTART_TIMER:
                    Log.Info(TAG, $"OnStartCommand: Restarting the timer.");
                    // Throws if the timestamper was already cleared by a stop.
                    timestamper.Restart();
                    break;
                default:
                    break;
            }

            // Sticky asks the system to recreate the service after it is killed, possibly with a
            // null intent; this is why Action is read with "?.".
            return StartCommandResult.Sticky;
        }

        public override IBinder OnBind(Intent intent)
        {
            // Return null because this is a pure started service. A hybrid service would return a binder that would
            // allow access to the GetFormattedStamp() method.
            return null;
        }

        public override void OnDestroy()
        {
            Log.Debug(TAG, GetFormattedTimestamp() ?? "The TimeStamper has been disposed.");
            Log.Info(TAG, $"OnDestroy: The started service is shutting down.");

            //Remove the handler. If the handler is delayed in calls to the runnable, removing the handler needs to occur first, to prevent an extra instance of the loop from starting.
            handler.RemoveCallbacks(runnable);

            //following line removes the notification from the notification bar when the foreground service is closed
            ((NotificationManager)GetSystemService(NotificationService)).Cancel(Constants.SERVICE_RUNNING_NOTIFICATION_ID);

            // Stop the handler from invoking the runnable.
            timestamper = null;

            // Set the toggle back to false, so the service can be restarted when called from the main activity.
            isStarted = false;

            // Run the standard OnDestroy() behavior.
            base.OnDestroy();
        }

        string GetFormattedTimestamp()
        {
            return timestamper?.GetFormattedTimestamp();
        }

        void RegisterForegroundService()
        {
            Notification notification = new Notification.Builder(this)
                .SetContentTitle(Resources.GetString(Resource.String.app_name))
                .SetContentText(NotificationText)
                .SetSmallIcon(Resource.Drawable.app_icon)
                .SetContentIntent(BuildIntentToShowMainActivity())
                .SetOngoing(true)
                .AddAction(BuildRestartTimerAction())
                .AddAction(BuildStopServiceAction())
                .Build();

            // Enlist this instance of the service as a foreground service
            StartForeground(Constants.SERVICE_RUNNING_NOTIFICATION_ID, notification);
            // The foreground state and its notification stay in place until the service is
            // stopped.
        }

        PendingIntent BuildIntentToShowMainActivity()
        {
            var notificationIntent = new Intent(this, typeof(MainActivity));
            notificationIntent.SetAction(Constants.ACTION_MAIN_ACTIVITY);
            // ClearTask only applies together with NewTask, so with this pair the task is not
            // cleared.
            notificationIntent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTask);
            notificationIntent.PutExtra(Constants.SERVICE_STARTED_KEY, true);

            var pendingIntent = PendingIntent.GetActivity(this, 0, notificationIntent, PendingIntentFlags.UpdateCurrent);
            return pendingIntent;
        }

        Notification.Action BuildRestartTimerAction()
        {
            var restartTimerIntent = new Intent(this, GetType());

            restartTimerIntent.SetAction(Constants.ACTION_RESTART_TIMER);
            // Request code 0 is shared with the stop action, but the different actions keep the
            // two pending intents distinct.
            var restartTimerPendingIntent = PendingIntent.GetService(this, 0, restartTimerIntent, 0);

            var builder = new Notification.Action.Builder(Resource.Drawable.ic_stat_av_timer, RestartTimerText, restartTimerPendingIntent);

            return builder.Build();
        }

        Notification.Action BuildStopServiceAction()
        {
            var stopServiceIntent = new Intent(this, GetType());
            stopServiceIntent.SetAction(Constants.ACTION_STOP_SERVICE);
            var stopServicePendingIntent = PendingIntent.GetService(this, 0, stopServiceIntent, 0);

            var builder = new Notification.Action.Builder(global::Android.Resource.Drawable.IcMediaPause, StopServiceText, stopServicePendingIntent);

            return builder.Build();
        }
    }

    public class UtcTimestamper
    {
        DateTime startTime;
        bool wasReset = false;

        public UtcTimestamper()
        {
            // Record the UTC time when the service is instantiated:
            startTime = DateTime.UtcNow;
        }

        public string GetFormattedTimestamp()
        {
            // Get the number of seconds since the service started and repackage
            //  it for return to the caller:
            var timeSinceStarted = DateTime.UtcNow.Subtract(startTime);

            // The "c" format prints the elapsed time as [d.]hh:mm:ss, for example
            // "00:02:00.1234567".
            return !wasReset ? 
                $"Service started at {startTime} ({timeSinceStarted:c} ago)." : 
                $"Service restarted at {startTime} ({timeSinceStarted:c} ago).";
        }

        public void Restart()
        {
            startTime = DateTime.UtcNow;
            wasReset = true;
        }
    }
}
