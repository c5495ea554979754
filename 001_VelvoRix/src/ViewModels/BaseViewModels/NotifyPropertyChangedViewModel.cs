using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelvoRix.ViewModels.BaseViewModels
{
    /// <summary>
    /// Raises PropertyChanged for the named property; without a name it uses the calling member.
    /// </summary>
    public class NotifyPropertyChangedViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
