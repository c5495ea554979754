// Stands in for the smaller Mono.Android namespaces the head uses: Text, Util, Net, Runtime, Webkit and the framework's Resource ids.
using System;
using Android.Content;

namespace Android.Text
{
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
    }
}

namespace Android.Util
{
    /// <summary>
    /// Writes to standard error, as logcat would show it.
    /// </summary>
    public static class Log
    {
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Wtf(string tag, string msg) => Write("F", tag, msg);

        private static int Write(string level, string tag, string msg)
        {
            Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            // Every level returns 0 here; Android's Log methods return the number of bytes
            // written.
            return 0;
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Each new DisplayMetrics reports a 1080 by 1920 pixel screen at density 3, so
        /// ApplyDimension turns 10 dip into 30 px; on Android these values come from the device.
        /// </summary>
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Density { get; set; } = 3f;
        public float ScaledDensity { get; set; } = 3f;
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip:
                    return value * metrics.Density;
                case ComplexUnitType.Sp:
                    return value * metrics.ScaledDensity;
                default:
                    return value;
            }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        /// <summary>
        /// Reads through System.Uri, which throws UriFormatException for relative text such as
        /// "a/b"; Android's Uri gives the path part instead.
        /// </summary>
        public string Path => new System.Uri(_text).LocalPath;

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);
        }

        public override string ToString()
        {
            return _text;
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Webkit
{
    public class WebView : Android.Views.ViewGroup
    {
        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public int ContentHeight { get; private set; }

        public int InitialScale { get; private set; }

        public void SetInitialScale(int scaleInPercent)
        {
            InitialScale = scaleInPercent;
        }

        public WebViewClient WebViewClient { get; private set; }

        public void SetWebViewClient(WebViewClient client)
        {
            WebViewClient = client;
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool SupportZoom { get; private set; }
        public bool BuiltInZoomControls { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool LoadWithOverviewMode { get; set; }

        public void SetSupportZoom(bool support)
        {
            SupportZoom = support;
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Drawable
        {
            public const int IcMediaPause = 17301539;
        }
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>
    /// Nothing registers a receiver here; Sent holds every broadcast, oldest first.
    /// </summary>
    public class LocalBroadcastManager : Java.Lang.Object
    {
        private static readonly LocalBroadcastManager Instance = new LocalBroadcastManager();

        public System.Collections.Generic.List<Intent> Sent { get; } = new System.Collections.Generic.List<Intent>();

        public static LocalBroadcastManager GetInstance(Context context)
        {
            return Instance;
        }

        public bool SendBroadcast(Intent intent)
        {
            Sent.Add(intent);
            return false;
        }
    }
}
