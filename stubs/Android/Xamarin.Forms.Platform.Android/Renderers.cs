// Stands in for Xamarin.Forms.Platform.Android's renderer bases: they hold an element and a native control but
// draw nothing; SetElement is the platform's entry point.
using System;
using System.ComponentModel;
using global::Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup where TElement : VisualElement
    {
        protected VisualElementRenderer() : base(global::Xamarin.Forms.Forms.Context)
        {
        }

        public TElement Element { get; private set; }

        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            // Only moves the PropertyChanged handler and raises OnElementChanged; unlike the
            // platform's renderer, nothing is measured, laid out or drawn.
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : global::Xamarin.Forms.View where TNativeView : global::Android.Views.View
    {
        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }
    }

    public class WebViewRenderer : ViewRenderer<global::Xamarin.Forms.WebView, global::Android.Webkit.WebView>
    {
        protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.WebView> e)
        {
            // Creates a bare Android WebView only: unlike the platform's WebViewRenderer, no
            // client is attached and the element's Source is never loaded.
            if (Control == null && e.NewElement != null)
                SetNativeControl(new global::Android.Webkit.WebView(Context));
            base.OnElementChanged(e);
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this global::Xamarin.Forms.Color self)
        {
            return new global::Android.Graphics.Color((byte)(255 * self.R), (byte)(255 * self.G), (byte)(255 * self.B), (byte)(255 * self.A));
        }
    }

    /// <summary>
    /// Nothing is laid out or drawn here, so the platform has no members.
    /// </summary>
    public class Platform
    {
        internal Platform()
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public class PickerRenderer : ViewRenderer<global::Xamarin.Forms.Picker, EditText>
    {
        protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.Picker> e)
        {
            if (Control == null && e.NewElement != null)
                SetNativeControl(new EditText(Context));
            base.OnElementChanged(e);
        }
    }
}
