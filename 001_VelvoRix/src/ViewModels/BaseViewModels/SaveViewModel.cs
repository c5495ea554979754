using System.Threading.Tasks;

namespace VelvoRix.ViewModels.BaseViewModels
{
    /// <summary>
    /// A loading screen that can also save; screens with nothing to save keep the empty default.
    /// </summary>
    public abstract class SaveViewModel : LoadViewModel
    {
        public virtual Task Save()
        {
            return Task.CompletedTask;
        }
    }
}
