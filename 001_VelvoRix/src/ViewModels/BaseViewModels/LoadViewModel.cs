using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.BaseViewModels
{
    /// <summary>
    /// A screen that loads its data through LoadDataCommand; the services in RestServices get the
    /// current authorization header before each load.
    /// </summary>
    public abstract class LoadViewModel : ViewModelBase
    {
        public ICommand LoadDataCommand { get; }

        protected LoadViewModel()
        {
            LoadDataCommand = new Command(async () =>
            {
                foreach (var restService in RestServices)
                {
                    restService.AddAuthorizationHeader();
                }
                await LoadData();
            });
        }

        public abstract Task LoadData();
    }
}
