using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace VelvoRix.Android.Adapters
{
    /// <summary>
    /// A hint, when given, is the first row, so every item sits one position further down. Rows
    /// get the remembered font and colour; the selected row shown in the closed spinner is cut to
    /// the picker's MaxLength, while the drop-down list shows full texts.
    /// </summary>
    public class BindablePickerArrayAdapter : ArrayAdapter, IStyledArrayAdapter, ISelectionAwareArrayAddapter
    {
        private string _fontFamily;
        private float _fontSize;
        private Color? _textColor;
        private int _selectedIndex = -1;
        private int _maxLength;

        public BindablePickerArrayAdapter(Context context, int textViewResourceId, List<string> items, string hint)
            : base(context, textViewResourceId, hint == null ? items : new[] { hint }.Concat(items).ToList())
        {
        }

        public void SetFontFamily(string fontFamily)
        {
            _fontFamily = fontFamily;
        }

        public void SetFontSize(float fontSize)
        {
            _fontSize = fontSize;
        }

        public void SetTestColor(Color color)
        {
            _textColor = color;
        }

        public void SetSelected(int index, int maxLength)
        {
            _selectedIndex = index;
            _maxLength = maxLength;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = Style(base.GetView(position, convertView, parent));
            if (position == _selectedIndex && view.Text != null && view.Text.Length > _maxLength)
                view.Text = view.Text.Substring(0, _maxLength);
            return view;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return Style(base.GetView(position, convertView, parent));
        }

        private TextView Style(View view)
        {
            var textView = (TextView)view;
            if (!string.IsNullOrEmpty(_fontFamily))
                textView.Typeface = Typeface.CreateFromAsset(Context.Assets, _fontFamily + ".ttf");
            textView.TextSize = _fontSize;
            if (_textColor.HasValue)
                textView.SetTextColor(_textColor.Value);
            return textView;
        }
    }
}
