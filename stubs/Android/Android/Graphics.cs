// Stands in for Mono.Android's Android.Graphics: colours, shapes and a canvas that draws nothing.
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public static Color Transparent => new Color(0, 0, 0, 0);
    }

    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; }
        public float Top { get; }
        public float Right { get; }
        public float Bottom { get; }
    }

    public class Path : Java.Lang.Object
    {
        public enum Direction
        {
            Cw,
            Ccw,
        }

        public void Reset()
        {
        }

        public void AddRoundRect(RectF rect, float rx, float ry, Direction dir)
        {
        }

        public void Close()
        {
        }
    }

    public class Canvas : Java.Lang.Object
    {
        /// <summary>
        /// Always returns 1 and records nothing, and Restore pops nothing; Android's Save returns
        /// the save count from before the call, which grows with each unmatched Save.
        /// </summary>
        public int Save()
        {
            return 1;
        }

        public bool ClipPath(Path path)
        {
            return true;
        }

        public void Restore()
        {
        }
    }

    public class Typeface : Java.Lang.Object
    {
        private Typeface(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            return new Typeface(path);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}
