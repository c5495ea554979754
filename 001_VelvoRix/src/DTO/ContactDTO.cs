/*
 * Describes a contact as a flat property bag on top of BaseDTO: name parts, two flags, one primary
 * email and phone, and lists of related identifiers. The lists are null until assigned; nothing
 * here creates them.
 */
using System.Collections.Generic;

namespace VelvoRix.DTO
{
    public class ContactDTO : BaseDTO
    {
        public List<string> BusinessUnitIdentifiers { get; set; }
        public string NameFirst { get; set; }
        public string NameMiddle { get; set; }
        public string NameLast { get; set; }
        public string NamePrefix { get; set; }
        public string NameSuffix { get; set; }
        public bool ShowInDashboard { get; set; }
        public bool ContactIsPrimary { get; set; }
        public string PrimaryEmail { get; set; }
        /// <summary>
        /// The email and phone type IDs are ints, whereas ContactTypeRecordIDs and
        /// GeographicUnitRecordIDs hold their IDs as strings.
        /// </summary>
        public int PrimaryEmailTypeRecordID { get; set; }
        public string PrimaryPhoneNumber { get; set; }
        public string PrimaryPhoneCountryCode { get; set; }
        public int PrimaryPhoneTypeRecordID { get; set; }
        public List<string> ContactTypeRecordIDs { get; set; }
        public List<string> GeographicUnitRecordIDs { get; set; }
    }
}
