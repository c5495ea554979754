/*
 * Clips a ContentViewRoundedCorners to a rounded rectangle. The radius is converted to pixels on
 * first attach, the clip path is rebuilt on each size change, and Draw clips the canvas to it
 * around the normal drawing.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using VelvoRix.Views.CustomControls;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(ContentViewRoundedCorners), typeof(VelvoRix.Android.ContentViewRoundedCornersRenderer))]

namespace VelvoRix.Android
{
    class ContentViewRoundedCornersRenderer : VisualElementRenderer<ContentView>
    {
        RectF _bounds;
        float _cornerRadius;
        Path _path;

        protected override void OnElementChanged(ElementChangedEventArgs<ContentView> e)
        {
            base.OnElementChanged(e);
            // Only the first attachment to a rounded-corners view sets the radius; a replaced
            // element keeps the earlier value.
            if (e.OldElement != null || !(Element is ContentViewRoundedCorners))
            {
                return;
            }

            ContentViewRoundedCorners view = (ContentViewRoundedCorners)Element;
            // Converts the radius from dip to pixels. For example, 10 dip at a density of 2 gives
            // 20 px.
            _cornerRadius = TypedValue.ApplyDimension(ComplexUnitType.Dip, view.CornerRadius, Context.Resources.DisplayMetrics);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            if (w != oldw || h != oldh)
            {
                _bounds = new RectF(0, 0, w, h);
            }

            // The path is rebuilt on every size callback, using the current bounds and radius.
            _path = new Path();
            _path.Reset();
            _path.AddRoundRect(_bounds, _cornerRadius, _cornerRadius, Path.Direction.Cw);
            _path.Close();
        }

        public override void Draw(Canvas canvas)
        {
            // Save and Restore scope the clip, so it affects only this view's drawing.
            canvas.Save();
            canvas.ClipPath(_path);
            base.Draw(canvas);
            canvas.Restore();
        }
    }
}
