/*
 * Restyles the AppCompat picker for CustomPickerForBackground as a plain tappable text field. The
 * field has no background, no keyboard or cursor, a drop-down arrow and multiline text. The font
 * is loaded from an asset named after the element's FontFamily, both when the control is created
 * and whenever FontFamily changes.
 */
using System;
using System.ComponentModel;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using VelvoRix.Views.CustomControls;
using Color = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(CustomPickerForBackground), typeof(VelvoRix.Android.CustomPickerForBackgroundRenderer))]

namespace VelvoRix.Android
{
    public class CustomPickerForBackgroundRenderer : Xamarin.Forms.Platform.Android.AppCompat.PickerRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                return;
            }
            // Removes the native underline and background so the shared control's own background
            // shows.
            Control.SetBackgroundDrawable(null);
            Control.SetHorizontallyScrolling(false);
            // Together with the next two lines, stops the text field from taking typed input,
            // showing a cursor or opening the soft keyboard.
            Control.InputType = InputTypes.Null;
            Control.SetCursorVisible(false);
            Control.ShowSoftInputOnFocus = false;
            // The arrow is drawn at the right end of the text.
            Drawable drawable = Resources.GetDrawable(Resource.Drawable.arrow_drop_down_black);
            Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, drawable, null);
            Control.SetSingleLine(false);
            // The right padding is set to 50 px, leaving room for the arrow.
            Control.SetPadding(Control.PaddingLeft, Control.PaddingTop, 50, Control.PaddingBottom);
            UpdateTextFontFamily();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // FontFamily changes are handled here and return early, so the base renderer never
            // sees them.
            if (e.PropertyName == CustomPickerForBackground.FontFamilyProperty.PropertyName)
            {
                UpdateTextFontFamily();
                return;
            }

            base.OnElementPropertyChanged(sender, e);
        }

        private void UpdateTextFontFamily()
        {
            if (Control == null)
            {
                return;
            }

            var element = (CustomPickerForBackground)Element;
            if (element != null && !string.IsNullOrEmpty(element.FontFamily))
            {
                try
                {
                    // The asset name is the family plus ".ttf". For example, "Roboto" loads
                    // Roboto.ttf from Assets.
                    Typeface font = Typeface.CreateFromAsset(Forms.Context.Assets, $"{element.FontFamily}.ttf");
                    Control.Typeface = font;
                    // Font size is applied only when a font family is set and its file loads.
                    Control.TextSize = (float)element.FontSize;
                }
                catch (Exception ex)
                {
                    // A missing or unreadable font leaves the current typeface in place and only
                    // writes a console message.
                    Console.WriteLine(@"Current font family not found, please add .ttf file to Assets", ex.Message);
                }
            }
        }
    }
}
