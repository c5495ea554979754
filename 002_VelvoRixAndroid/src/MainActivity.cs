/*
 * Hosts the Xamarin.Forms app on Android. OnCreate configures the window, TLS, renderers, plugins
 * and analytics, puts crypto and provisioning services on App's static properties, loads the app
 * and then starts a foreground service unless a flag says it is already running. That flag
 * survives recreation through the saved-instance bundle and is also set by any intent carrying the
 * same key. Permission results go to the permissions plugin, and activity results complete a
 * pending image-pick task.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using FFImageLoading.Forms.Platform;
using Firebase.Analytics;
using Java.Net;
using OxyPlot.Xamarin.Forms.Platform.Android;
using Plugin.Fingerprint;
using System.Net;
using System.Threading.Tasks;
using ME.Leolin.Shortcutbadger;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;
using Platform = Xamarin.Forms.Platform.Android.Platform;
using Telerik.XamarinForms.InputRenderer.Android;
using Telerik.XamarinForms.ChartRenderer.Android;

namespace VelvoRix.Android
{
    /// <summary>
    /// The listed config changes do not recreate the activity, so rotation does not rerun OnCreate;
    /// with no launcher entry it must be started by an intent.
    /// </summary>
    [Activity(Label = "VelvoRix.Android"
        , ExcludeFromRecents = true
        , Icon = "@drawable/icon"
        , MainLauncher = false
        , ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize
        , Theme = "@style/android:Theme.Holo.Light"
        , ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        private Intent startServiceIntent;
        /// <summary>
        /// Saved under SERVICE_STARTED_KEY in OnSaveInstanceState so a recreated activity does not
        /// start the service again.
        /// </summary>
        private bool _isForegroundServiceStarted;
        private static readonly string TAG = typeof(MainActivity).FullName;
        private Intent stopServiceIntent;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // prevents screenshot
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);

            // Assigning Tls12 alone allows only TLS 1.2 for ServicePointManager-based connections,
            // and it is set before the services below are created.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            PlotViewRenderer.Init();
            // Must run before any fingerprint prompt so the plugin builds it from
            // CustomDialogFragment.
            CrossFingerprint.SetDialogFragmentType<CustomDialogFragment>();

            // Passes the launch intent through the same check as later intents, so one carrying
            // SERVICE_STARTED_KEY marks the service as already running.
            OnNewIntent(Intent);
            SetPageTitleCentered();

            Forms.SetFlags(new[] { "IndicatorView_Experimental" });
            Forms.Init(this, bundle);
            ImageCircle.Forms.Plugin.Droid.ImageCircleRenderer.Init();
            DLToolkit.Forms.Controls.FlowListView.Init();
            Forms.Init(this, bundle);

            // remove icon
            ActionBar.SetIcon(new global::Android.Graphics.Drawables.ColorDrawable(global::Android.Graphics.Color.Transparent));

            // init telerik
            Telerik.XamarinForms.Common.Android.TelerikForms.Init();

            CachedImageRenderer.Init(true);
            //GoogleAnalytics
            var firebase = FirebaseAnalytics.GetInstance(Xamarin.Forms.Forms.Context);
            firebase.SetAnalyticsCollectionEnabled(true);

            // Both managers are assigned before LoadApplication so they are in place when App
            // starts; crypto is first initialised with the RSA key from settings.
            App.CryptoServiceManager = new Services.CryptoServiceManager(new CryptoService());
            App.CryptoServiceManager.InitCrypto(Helpers.Settings.RSAKeyString);
            App.ProvisioningServiceManager = new Services.ProvisioningServiceManager(new ProvisioningService());
            LoadApplication(new App());

            // On recreation the saved flag replaces whatever OnNewIntent set above, and it
            // defaults to false when the key is absent.
            if (bundle != null)
                _isForegroundServiceStarted = bundle.GetBoolean(Helpers.Constants.SERVICE_STARTED_KEY, false);
            InitializeService();
        }

        public static MainActivity Current { get; private set; }
        /// <summary>
        /// Completed in OnActivityResult with the picked item's URI string, or null when nothing
        /// was picked.
        /// </summary>
        public TaskCompletionSource<string> PickImageTaskCompletionSource { set; get; }
        public static readonly int PickImageId = 1000;
        private void SetPageTitleCentered()
        {
            // The action bar title belongs to the platform, so its id is looked up by name in the
            // android package.
            var titleId = Resources.GetIdentifier("action_bar_title", "id", "android");
            var titleTextView = FindViewById<TextView>(titleId);
            // The cast assumes the title sits in a LinearLayout and throws otherwise.
            var t = (LinearLayout.LayoutParams)titleTextView.LayoutParameters;
            t.Gravity = GravityFlags.CenterHorizontal;
            // Full screen width makes the view span the bar, so centre gravity centres the text
            // across the screen.
            t.Width = Resources.DisplayMetrics.WidthPixels;
            titleTextView.LayoutParameters = t;
            titleTextView.Gravity = GravityFlags.Center;
            titleTextView.SetPadding(100, 0, 0, 0);
        }

        protected override void OnNewIntent(Intent intent)
        {
            // Only the key's presence counts, not its value; a null intent or one without extras
            // leaves the flag unchanged.
            if (intent?.Extras?.ContainsKey(Helpers.Constants.SERVICE_STARTED_KEY) == true)
                _isForegroundServiceStarted = true;
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutBoolean(Helpers.Constants.SERVICE_STARTED_KEY, _isForegroundServiceStarted);
            base.OnSaveInstanceState(outState);
        }


        private void InitializeService()
        {
            ShortcutBadger.RemoveCount(this);

            startServiceIntent = new Intent(this, typeof(ForegroundService));
            startServiceIntent.SetAction(Helpers.Constants.ACTION_START_SERVICE);
            stopServiceIntent = new Intent(this, typeof(ForegroundService));
            stopServiceIntent.SetAction(Helpers.Constants.ACTION_STOP_SERVICE);
            // Started once; a service already running keeps polling.
            if (!_isForegroundServiceStarted)
                StartService();
        }

        /// <summary>
        /// The call inside resolves to Context.StopService(Intent), not to this parameterless
        /// method.
        /// </summary>
        void StopService()
        {
            Log.Info(TAG, "User requested that the service be stopped.");
            StopService(stopServiceIntent);
            _isForegroundServiceStarted = false;
        }

        void StartService()
        {
            StartService(startServiceIntent);
            Log.Info(TAG, "User requested that the service be started.");
            _isForegroundServiceStarted = true;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == PickImageId)
            {
                // -1 is Android's RESULT_OK; a cancelled pick or a missing intent resolves the
                // task with null.
                if ((int)resultCode == -1 && data != null)
                {
                    PickImageTaskCompletionSource.SetResult(data.DataString);
                }
                else
                {
                    PickImageTaskCompletionSource.SetResult(null);
                }
            }
        }
    }
}
