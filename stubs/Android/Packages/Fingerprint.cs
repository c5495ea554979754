// Stands in for Plugin.Fingerprint's Android part: the dialog's view. CrossFingerprint is in stubs/Libraries/PluginFingerprint.cs.
using System;
using System.Linq;
using System.Reflection;
using Android.OS;
using Android.Views;
using Android.Widget;
using Plugin.Fingerprint.Dialog;

namespace Plugin.Fingerprint.Dialog
{
    public class FingerprintDialogFragment : Java.Lang.Object
    {
        /// <summary>
        /// The dialog's layout: a "use password" button whose id is the app's Resource.Id.btnUsePassword, as the
        /// app's resources number it.
        /// </summary>
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var context = global::Xamarin.Forms.Forms.Context;
            var layout = new LinearLayout(context);
            layout.AddView(new Button(context) { Id = AppResourceId("btnUsePassword") });
            return layout;
        }

        private int AppResourceId(string name)
        {
            var ids = GetType().Assembly.GetTypes().FirstOrDefault(t => t.Name == "Id" && t.DeclaringType?.Name == "Resource");
            return (int)(ids?.GetField(name, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) ?? 0);
        }
    }
}
