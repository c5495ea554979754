// Stands in for Mono.Android's Android.Views: a view tree without drawing.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Android.Content.Res.Resources Resources => Context?.Resources;

        public int Id { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public ViewStates Visibility { get; set; }

        public Drawable Background { get; private set; }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void SetBackgroundDrawable(Drawable background)
        {
            Background = background;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return FindViewTraversal(id) as T;
        }

        /// <summary>
        /// Views start with Id 0 here and any id, 0 included, can match, so FindViewById(0) on a
        /// fresh tree returns its root; Android starts views at NO_ID (-1) and returns null when
        /// asked for it.
        /// </summary>
        internal virtual View FindViewTraversal(int id)
        {
            return id == Id ? this : null;
        }

        public virtual void Draw(Canvas canvas)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => _children.Count;

        /// <summary>
        /// An index outside 0 to ChildCount - 1 throws ArgumentOutOfRangeException here; Android's
        /// GetChildAt returns null.
        /// </summary>
        public View GetChildAt(int index)
        {
            return _children[index];
        }

        public void AddView(View child)
        {
            _children.Add(child);
        }

        internal override View FindViewTraversal(int id)
        {
            if (id == Id)
                return this;
            foreach (var child in _children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    /// <summary>
    /// No layout resources are loaded here, so nothing can be inflated.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater();
        }

        public View Inflate(int resource, ViewGroup root)
        {
            throw new NotSupportedException("Layout resources are not available on the headless device.");
        }
    }

    public class Window : Java.Lang.Object
    {
        public ViewGroup DecorView { get; } = new Android.Widget.LinearLayout(null);

        public WindowManagerFlags Flags { get; private set; }

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
            Flags = (Flags & ~mask) | (flags & mask);
        }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        Secure = 0x2000,
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
    }
}
