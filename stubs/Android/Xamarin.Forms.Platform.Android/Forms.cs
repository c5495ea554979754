// Stands in for Xamarin.Forms.Platform.Android's Forms class: Init installs a headless platform, and the static
// members below let whoever drives the device run the main thread and answer dialogs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        private static readonly object Subscriber = new object();
        private static readonly List<PendingDialog> PendingDialogs = new List<PendingDialog>();
        private static IReadOnlyList<string> _flags = new string[0];

        public static bool IsInitialized { get; private set; }

        public static global::Android.Content.Context Context { get; private set; }

        /// <summary>
        /// The phone's app storage: $VELVORIX_DEVICE_DIR, or ~/.velvorix-device.
        /// </summary>
        public static string DeviceFolder => Environment.GetEnvironmentVariable("VELVORIX_DEVICE_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".velvorix-device");

        /// <summary>
        /// The alerts and action sheets shown and not yet answered, oldest first.
        /// </summary>
        public static IReadOnlyList<PendingDialog> Dialogs => PendingDialogs;

        public static void SetFlags(params string[] flags)
        {
            if (IsInitialized)
                throw new InvalidOperationException("SetFlags must be called before Init");
            _flags = flags;
        }

        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
                return;

            MainLoop.Instance.Thread = Thread.CurrentThread;
            Device.PlatformServices = new HeadlessPlatformServices();
            Device.Info = new HeadlessDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlags(_flags);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.Register<IDeserializer, PropertiesDeserializer>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            MessagingCenter.Subscribe<Page, AlertArguments>(Subscriber, "Xamarin.SendAlert",
                (page, arguments) => PendingDialogs.Add(new PendingDialog(page, arguments)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Subscriber, "Xamarin.ShowActionSheet",
                (page, arguments) => PendingDialogs.Add(new PendingDialog(page, arguments)));
            IsInitialized = true;
        }

        internal static void Answered(PendingDialog dialog)
        {
            PendingDialogs.Remove(dialog);
        }

        /// <summary>
        /// Runs, on the calling thread (which becomes the main thread), the queued work that is due until none is;
        /// returns how much ran.
        /// </summary>
        public static int Pump()
        {
            return MainLoop.Instance.Pump();
        }

        /// <summary>
        /// Runs the main thread's loop on the calling thread until the condition holds (true) or the timeout
        /// (Timeout.InfiniteTimeSpan: none) passes (false).
        /// </summary>
        public static bool RunLoop(Func<bool> until, TimeSpan timeout)
        {
            return MainLoop.Instance.Run(until, timeout);
        }

        /// <summary>
        /// Lets the given time pass for the main thread's delayed work (Handler.PostDelayed, timers): what falls due
        /// within it runs at the next pump.
        /// </summary>
        public static void Elapse(TimeSpan time)
        {
            MainLoop.Instance.Elapse(time);
        }

        /// <summary>
        /// Runs the main thread's loop until no work has run for the given quiet time (true), or the
        /// timeout, if one is given, passes (false).
        /// </summary>
        public static bool RunUntilIdle(TimeSpan quiet, TimeSpan? timeout = null)
        {
            return MainLoop.Instance.Run(() => DateTime.UtcNow - MainLoop.Instance.LastWork >= quiet, timeout ?? Timeout.InfiniteTimeSpan);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}
