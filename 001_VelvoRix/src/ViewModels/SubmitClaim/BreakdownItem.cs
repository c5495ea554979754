/*
 * Adds editing state to a claim breakdown DTO for one row of the claim form. Every property raises
 * its change notification through the inherited OnPropertyChanged. The four commands are plain
 * settable properties with no logic here, so the owner of the row supplies the edit, save, cancel
 * and remove behaviour.
 */
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Theming;

namespace VelvoRix.ViewModels.SubmitClaim
{
    /// <summary>
    /// A claim breakdown line as shown and edited on the claim form. DummyName and DummyAmount
    /// hold the edited values until SaveBreakdownCommand copies them into Name and Amount.
    /// </summary>
    public class BreakdownItem : EmployeeClaimItemBreakdownDTO
    {
        private string _dummyName;
        private string _dummyAmount;
        /// <summary>
        /// A new row starts in display mode; the display and edit flags are separate fields, so a
        /// switch between modes must set both.
        /// </summary>
        private bool _isDisplayMode = true;
        private bool _isEditMode;
        private bool _isBreakDownFromGI;
        private bool _showDeleteButton;

        /// <summary>
        /// Neither AppTheme nor LocalizationService raises a change notification, so they must be
        /// set before the row is bound.
        /// </summary>
        public ITheme AppTheme { get; set; }

        public ILocalizationService LocalizationService { get; set; }

        public string DummyName
        {
            get { return _dummyName; }
            set
            {
                _dummyName = value;
                OnPropertyChanged(nameof(DummyName));
            }
        }

        /// <summary>
        /// Kept as text, so the amount stays as typed while the row is edited; no conversion into
        /// Amount happens in this class.
        /// </summary>
        public string DummyAmount
        {
            get { return _dummyAmount; }
            set
            {
                _dummyAmount = value;
                OnPropertyChanged(nameof(DummyAmount));
            }
        }

        public bool IsDisplayMode
        {
            get { return _isDisplayMode; }
            set
            {
                _isDisplayMode = value;
                OnPropertyChanged(nameof(IsDisplayMode));
            }
        }

        public bool IsEditMode
        {
            get { return _isEditMode; }
            set
            {
                _isEditMode = value;
                OnPropertyChanged(nameof(IsEditMode));
            }
        }

        public bool IsBreakDownFromGI
        {
            get { return _isBreakDownFromGI; }
            set
            {
                _isBreakDownFromGI = value;
                OnPropertyChanged(nameof(IsBreakDownFromGI));
            }
        }

        public bool ShowDeleteButton
        {
            get { return _showDeleteButton; }
            set
            {
                _showDeleteButton = value;
                OnPropertyChanged(nameof(ShowDeleteButton));
            }
        }

        public ICommand EditBreakdownCommand { get; set; }

        public ICommand SaveBreakdownCommand { get; set; }

        public ICommand CancelBreakdownCommand { get; set; }

        public ICommand RemoveBreakdownCommand { get; set; }
    }
}
