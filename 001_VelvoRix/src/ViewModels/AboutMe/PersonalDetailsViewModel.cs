/*
 * One class serves the employee, a dependant, a beneficiary and an allocation line, so a row fills
 * only the fields its kind uses. The rest keep their defaults: null for strings and lists, false
 * for flags, and DateTime.MinValue for the non-nullable dates. All members are auto-properties
 * without change notification, so they must be filled before binding. Each ...Display flag is
 * independent of the value it goes with, and nothing here computes one.
 */
using System;
using System.Collections.Generic;
using VelvoRix.DTO;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.AboutMe
{
    /// <summary>
    /// Personal details of the employee, a dependant or a beneficiary, or the data of an allocation line.
    /// </summary>
    public class PersonalDetailsViewModel : ViewModelBase, IPersonalDetails
    {
        public bool IsHeader { get; set; }

        // AboutMePersonalTemplateSelector picks the detail template by this Type.
        public string Type { get; set; } = "PersonalDetails";

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string LegalName { get; set; }

        public string PreferredName { get; set; }

        /// <summary>
        /// Not computed from PreferredName. It must be set along with it, or it stays false even
        /// when a preferred name is given.
        /// </summary>
        public bool PrefferedNameNotEmpty { get; set; }

        public string Gender { get; set; }

        public bool Smoker { get; set; }

        public bool Veteran { get; set; }

        public bool IsDisabled { get; set; }

        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue rather than null.
        /// DependantDateOfMarriage below is nullable and is null when there is no date.
        /// </summary>
        public DateTime DateOfBirth { get; set; }

        public DateTime EffectiveDate { get; set; }

        public string DependantLegalName { get; set; }

        public string DepandantMaritalStatus { get; set; }

        public string DependantNationalId { get; set; }

        public DateTime? DependantDateOfMarriage { get; set; }

        public string LookupNationalIDType_Name { get; set; }

        /// <summary>
        /// Set apart from DependantDateOfMarriage; having a date does not turn it on.
        /// </summary>
        public bool IsDependantDateOfMarriageVisible { get; set; }

        public string LineName { get; set; }

        public string LineRecordId { get; set; }

        /// <summary>
        /// Null until it is set, since there is no default image.
        /// </summary>
        public ImageSource IconSourceAllocation { get; set; }

        /// <summary>
        /// These two texts are not built from AllocationBeneficiary here; the list and the texts
        /// are filled separately.
        /// </summary>
        public string PrimeryBeneficiary { get; set; }

        public string ContingentBeneficiary { get; set; }

        /// <summary>
        /// Each entry is one beneficiary's share, and its BeneficiaryType tells primary from
        /// contingent.
        /// </summary>
        public List<AllocationBeneficiaryDTO> AllocationBeneficiary { get; set; }

        public bool ProfileEmployeeNameDisplay { get; set; }

        public bool ProfilePreferredNameDisplay { get; set; }

        public bool ProfileGenderDisplay { get; set; }

        public bool ProfileBirthDateDisplay { get; set; }

        public bool ProfilePersonalDetailsDisplay { get; set; }

        public bool ProfileDependentRelationshipDisplay { get; set; }

        public bool ProfileDependentGenderDisplay { get; set; }

        public bool ProfileDependentBirthDateDisplay { get; set; }

        public bool ProfileDependentNameDisplay { get; set; }

        public bool ProfileDependantDisplay { get; set; }

        public bool ProfileDependantDetailsDisplay { get; set; }

        public bool ProfileBeneficiaryRelationshipDisplay { get; set; }

        public bool ProfileBeneficiaryNameDisplay { get; set; }

        public bool EmployeeIsSmokerDisplay { get; set; }

        public bool EmployeeIsVeteranDisplay { get; set; }

        public bool EmployeeIsDisabledDisplay { get; set; }

        public bool EmployeeLegalNameDisplay { get; set; }
    }
}
