using VelvoRix.ViewModels.Home;

namespace VelvoRix.Navigation
{
    /// <summary>
    /// An entry of the side menu; it has the same members as a home page tile.
    /// </summary>
    public class MainMenuItem : HomeMenuItem
    {
    }
}
