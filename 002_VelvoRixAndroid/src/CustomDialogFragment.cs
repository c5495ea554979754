/*
 * Fingerprint prompt that reuses the plugin's dialog layout but removes its fallback password
 * button before the view is shown.
 */
using Android.Views;
using Android.OS;
using Plugin.Fingerprint.Dialog;
using VelvoRix.Android;


namespace VelvoRix.Android
{
    public class CustomDialogFragment : FingerprintDialogFragment
    {

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Gone, unlike Invisible, also frees the button's space.
            view.FindViewById<global::Android.Widget.Button>(Resource.Id.btnUsePassword).Visibility = ViewStates.Gone;

            return view;
        
        }
    }
}
