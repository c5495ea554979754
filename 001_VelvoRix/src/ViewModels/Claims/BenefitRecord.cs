using System.Windows.Input;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.Claims
{
    /// <summary>
    /// Benefit Record
    /// </summary>
    /// <seealso cref="VelvoRix.ViewModels.BaseViewModels.ViewModelBase" />
    public class BenefitRecord : ViewModelBase
    {
        /// <summary>
        /// Backing field for IsExpanded. It is the only property on this record that raises a
        /// change notice.
        /// </summary>
        private bool _isExpanded;

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the is taxable.
        /// </summary>
        /// <value>
        /// The is taxable.
        /// </value>
        public bool IsTaxable { get; set; }
        /// <summary>
        /// Gets or sets the type of the claimant.
        /// </summary>
        /// <value>
        /// The type of the claimant.
        /// </value>
        public string ClaimantType { get; set; }
        /// <summary>
        /// Gets or sets the limit.
        /// </summary>
        /// <value>
        /// The limit.
        /// </value>
        public string Limit { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is expanded.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is expanded; otherwise, <c>false</c>.
        /// </value>
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;

                // The notice lets a bound view expand or collapse the record when
                // ExpandBenefitCommand or other code flips this value.
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        /// <summary>
        /// Gets or sets the expand benefit command.
        /// </summary>
        /// <value>
        /// The expand benefit command.
        /// </value>
        public ICommand ExpandBenefitCommand { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [show claimaint type].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show claimaint type]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowClaimaintType { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [show description].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show description]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowDescription { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [show limit].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show limit]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowLimit { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [show taxable].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show taxable]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowTaxable { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }
    }
}
