// Stands in for Mono.Android's Android.Widget: the widgets the head and its renderers use, and the recorded toasts.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; }

        public GravityFlags Gravity { get; set; }

        public Typeface Typeface { get; set; }

        public float TextSize { get; set; }

        public Color CurrentTextColor { get; private set; }

        public InputTypes InputType { get; set; }

        public bool ShowSoftInputOnFocus { get; set; }

        public bool CursorVisible { get; private set; } = true;

        public bool HorizontallyScrolling { get; private set; }

        public bool SingleLine { get; private set; }

        public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color;
        }

        public void SetCursorVisible(bool visible)
        {
            CursorVisible = visible;
        }

        public void SetHorizontallyScrolling(bool whether)
        {
            HorizontallyScrolling = whether;
        }

        public void SetSingleLine(bool singleLine)
        {
            SingleLine = singleLine;
        }

        /// <summary>
        /// Stores the four drawables as given, without setting their bounds, unlike Android, which
        /// sizes each one to its intrinsic width and height.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            CompoundDrawables = new[] { left, top, right, bottom };
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public GravityFlags Gravity { get; set; }
        }
    }

    public interface ISpinnerAdapter : IDisposable
    {
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition { get; private set; } = -1;

        /// <summary>
        /// Ignores animate and the adapter, and raises ItemSelected at once with a null view and
        /// the position as id; on Android the event follows layout and carries the item's view.
        /// </summary>
        public void SetSelection(int position, bool animate)
        {
            if (position == SelectedItemPosition)
                return;
            SelectedItemPosition = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context)
        {
        }

        public ISpinnerAdapter Adapter { get; set; }
    }

    /// <summary>
    /// Holds its items; a view for an item is a TextView showing the item's text.
    /// </summary>
    public class ArrayAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        private readonly List<object> _items = new List<object>();

        /// <summary>
        /// textViewResourceId is ignored: GetView fills a plain TextView instead of inflating that
        /// layout as Android does.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId)
        {
            Context = context;
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList objects) : this(context, textViewResourceId)
        {
            foreach (var item in objects)
                _items.Add(item);
        }

        public Context Context { get; }

        public virtual int Count => _items.Count;

        public virtual object GetItem(int position)
        {
            return _items[position];
        }

        public virtual View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView as TextView ?? new TextView(Context);
            view.Text = GetItem(position)?.ToString();
            return view;
        }

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent);
        }

        /// <summary>
        /// Does nothing here, whereas Android tells the views attached to the adapter to refresh.
        /// </summary>
        public void NotifyDataSetChanged()
        {
        }
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string _text;

        private Toast(string text)
        {
            _text = text;
        }

        /// <summary>
        /// The text of every toast shown, oldest first.
        /// </summary>
        public static List<string> Shown { get; } = new List<string>();

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            Shown.Add(_text);
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
