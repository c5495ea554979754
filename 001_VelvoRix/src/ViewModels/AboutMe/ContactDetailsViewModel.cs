/*
 * Holds the employee's contact data as plain auto-properties, with a Type tag that picks its
 * template. None of them raises PropertyChanged, so a value changed after the row is bound does
 * not reach the view. Each group of address, phone and e-mail values comes with bool flags, and
 * nothing here derives any flag from its value.
 */
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.AboutMe
{
    /// <summary>
    /// The employee's home address, phones and e-mails, shown under the Contact card.
    /// </summary>
    public class ContactDetailsViewModel : ViewModelBase, IPersonalDetails
    {
        /// <summary>
        /// Stays false by default, which makes this a detail row and not a card header.
        /// </summary>
        public bool IsHeader { get; set; }

        // AboutMePersonalTemplateSelector picks the detail template by this Type.
        public string Type { get; set; } = "Contact";

        public string Country { get; set; }

        public string HomeAddress { get; set; }

        public string HomeAddress2 { get; set; }

        public string HomeAddress3 { get; set; }

        public string Town { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }

        public string PersonalPhone { get; set; }

        public string BusinessPhone { get; set; }

        public string PersonalEmail { get; set; }

        public string BusinessEmail { get; set; }

        /// <summary>
        /// This flag does not follow HomeAddress3, so whoever fills the row must set both.
        /// </summary>
        public bool IsHomeAddress3Visible { get; set; }

        public bool IsPersonalPhoneVisible { get; set; }

        public bool IsBusinessPhoneVisible { get; set; }

        public bool IsPersonalEmailVisible { get; set; }

        public bool IsBusinessEmailVisible { get; set; }

        /// <summary>
        /// Not kept in step with the two phone flags above; it can be false while either of them is
        /// true.
        /// </summary>
        public bool IsPhoneSectionVisible { get; set; }

        /// <summary>
        /// A separate flag from ProfileHomeStateProvinceDisplay, and both default to false.
        /// </summary>
        public bool HomeStateProvinceDisplay { get; set; }

        public bool ProfileHomeAddress1Display { get; set; }

        public bool ProfileHomeAddress2Display { get; set; }

        public bool ProfileHomeCityDisplay { get; set; }

        public bool ProfileHomeStateProvinceDisplay { get; set; }

        public bool ProfileHomePostalCodeDisplay { get; set; }

        public bool ProfileHomeCountryDisplay { get; set; }

        public bool ProfileHomeAddressDisplay { get; set; }
    }
}
