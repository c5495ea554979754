/*
 * Holds contact preferences as flat fields on BaseDTO: four preference flags, home and work postal
 * addresses with four street lines each, home and work email and phones, and three opt-in flags
 * for emails, post and calls.
 */
namespace VelvoRix.DTO
{
    public class ContactPreferencesDTO : BaseDTO
    {
        /// <summary>
        /// AlternateEmail is separate from HomeEmail and WorkEmail further down.
        /// </summary>
        public string AlternateEmail { get; set; }
        /// <summary>
        /// The four Preferred flags are independent bools; nothing here stops more than one, or
        /// none, being true.
        /// </summary>
        public bool HomeAddressPreferred { get; set; }
        public bool HomeEmailPreferred { get; set; }
        public bool HomePhonePreferred { get; set; }
        public bool SMSPreferred { get; set; }
        public string HomeStreetAddress1 { get; set; }
        public string HomeStreetAddress2 { get; set; }
        public string HomeStreetAddress3 { get; set; }
        public string HomeStreetAddress4 { get; set; }
        public string HomeCity { get; set; }
        public string HomeStateProvince { get; set; }
        public string HomePostalCode { get; set; }
        public string WorkStreetAddress1 { get; set; }
        public string WorkStreetAddress2 { get; set; }
        public string WorkStreetAddress3 { get; set; }
        public string WorkStreetAddress4 { get; set; }
        public string WorkCity { get; set; }
        public string WorkStateProvince { get; set; }
        public string WorkPostalCode { get; set; }
        public string HomeEmail { get; set; }
        public string WorkEmail { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public string HomeMobile { get; set; }
        public string WorkMobile { get; set; }
        public bool ReceiveEmails { get; set; }
        public bool ReceivePostalMail { get; set; }
        public bool ReceivePhoneCalls { get; set; }
    }
}
