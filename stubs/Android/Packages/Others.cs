// Stands in for the Android Init calls and namespaces of FFImageLoading.Forms, ImageCircle, OxyPlot.Xamarin.Forms,
// Telerik UI for Xamarin and Plugin.CurrentActivity: nothing is drawn here, so each Init has nothing to set up.
namespace FFImageLoading.Forms.Platform
{
    public class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}

namespace ImageCircle.Forms.Plugin.Droid
{
    public class ImageCircleRenderer
    {
        public static void Init()
        {
        }
    }
}

namespace OxyPlot.Xamarin.Forms.Platform.Android
{
    public class PlotViewRenderer
    {
        public static void Init()
        {
        }
    }
}

namespace Telerik.XamarinForms.Common.Android
{
    public static class TelerikForms
    {
        public static void Init()
        {
        }
    }
}

namespace Telerik.XamarinForms.InputRenderer.Android
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Telerik.XamarinForms.ChartRenderer.Android
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Plugin.CurrentActivity
{
    internal static class NamespaceAnchor
    {
    }
}
