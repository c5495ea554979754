/*
 * The detail row of a dependant or beneficiary. The names and dates sit in PersonalDetails, and
 * this row adds the relationship, the national id and the yes/no facts, each with its own display
 * flag. Only IsExpanded raises PropertyChanged; the other properties must be set before the row is
 * bound.
 */
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.AboutMe
{
    /// <summary>
    /// The detail row of a dependant, beneficiary or allocation line.
    /// </summary>
    public class PersonViewModel : ViewModelBase, IPerson
    {
        private bool _isExpanded;

        public bool IsHeader { get; set; }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                // The event is raised on every set, even when the value has not changed.
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public PersonalDetailsViewModel PersonalDetails { get; set; }

        public string Relationship { get; set; }

        public string NationalId { get; set; }

        public bool ShowDOB { get; set; }

        public bool ShowNationalID { get; set; }

        /// <summary>
        /// The values from here down to IsSmoker are set apart from their ...Display flags below; a
        /// flag left false keeps its fact at false.
        /// </summary>
        public bool FullTimeStudent { get; set; }

        public bool ResidesWithEmployee { get; set; }

        public bool IsDisabled { get; set; }

        public bool IsSmoker { get; set; }

        public bool DependantResideWithEmployeeDisplay { get; set; }

        public bool DependentIsDisabledDisplay { get; set; }

        public bool DependentIsSmokerDisplay { get; set; }

        public bool DependentIsFullTimeStudentDisplay { get; set; }

        public bool IsDependantLegalNameVisible { get; set; }

        public bool IsDependantNationalIdTypeVisible { get; set; }

        public bool IsDepandantMaritalStatusVisible { get; set; }

        public bool IsDependantNationalIdVisible { get; set; }
    }
}
