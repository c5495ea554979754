/*
 * Playback states. NotReady is 0, so it is the default for any unset VideoStatus.
 */
namespace VelvoRix.VideoLibrary
{
    public enum VideoStatus
    {
        NotReady,
        Playing,
        Paused
    }
}
