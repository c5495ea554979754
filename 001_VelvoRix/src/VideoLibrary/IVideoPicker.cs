/*
 * Two contracts: one asynchronously picks a video file and returns it as a string, the other
 * exposes a player's status and duration.
 */
using System.Threading.Tasks;

namespace VelvoRix.VideoLibrary {
    #region Interfaces
    public interface IVideoPicker {
        Task<string> GetVideoFileAsync();
    }

    public interface IVideoPlayerController {
        VideoStatus Status { get; set; }
        System.TimeSpan Duration { get; set; }
    }
    #endregion
}
