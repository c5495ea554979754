using Android.Graphics;

namespace VelvoRix.Android.Adapters
{
    /// <summary>
    /// An adapter that applies the picker's font and text colour to the rows it creates.
    /// </summary>
    public interface IStyledArrayAdapter
    {
        void SetFontFamily(string fontFamily);
        void SetFontSize(float fontSize);
        void SetTestColor(Color color);
    }
}
