/*
 * ContentView that only stores a bindable float CornerRadius, default 0; nothing in this class
 * draws the rounding.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    public class ContentViewRoundedCorners : ContentView
    {
        /// <summary>
        /// The lambda overload takes the property name from CornerRadius.
        /// </summary>
        public static readonly BindableProperty CornerRaidusProperty =
            BindableProperty.Create<ContentViewRoundedCorners, float>(x => x.CornerRadius, default(float));

        public float CornerRadius
        {
            get { return (float)GetValue(CornerRaidusProperty); }
            set
            {
                SetValue(CornerRaidusProperty, value);
            }
        }

        public ContentViewRoundedCorners()
        {
        }
    }
}
