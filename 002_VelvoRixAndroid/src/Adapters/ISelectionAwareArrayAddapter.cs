namespace VelvoRix.Android.Adapters
{
    /// <summary>
    /// An adapter told which position is selected, so it can shorten the text shown for it.
    /// </summary>
    public interface ISelectionAwareArrayAddapter
    {
        void SetSelected(int index, int maxLength);
    }
}
