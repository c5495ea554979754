using System.Collections.Generic;

namespace VelvoRix.DTO
{
    /// <summary>
    /// Everything the claim form needs for one spending account and, when one is chosen, one
    /// claim item (ExistingClaimItem, ExpenseCauses).
    /// </summary>
    public class ClaimInfoDTO
    {
        public CurrencyDTO ClaimCurrency { get; set; }
        public List<CurrencyDTO> Currencies { get; set; }
        public EmployeeSpendingAccountBalanceDTO CurrentSpendingAccountBalance { get; set; }
        public List<EmployeeClaimItemBreakdownDTO> EmployeeClaimItemBreakdowns { get; set; }
        public ClaimItemDTO ExistingClaimItem { get; set; }
        public List<ExpenseCauseDTO> ExpenseCauses { get; set; }
        public List<NetworkClinicDTO> NetworkClinics { get; set; }
        public List<ProviderTypeDTO> ProviderTypes { get; set; }
        public List<EmployeeSpendingAccountBenefitDTO> SpendingAccountBenefits { get; set; }
        public List<EmployeeSpendingAccountDTO> SpendingAccounts { get; set; }
    }

    /// <summary>
    /// The claim item chosen on the form. ClaimType_RecordID 2 is a medical claim (shows clinics);
    /// the attachment limits are null when the item sets none (sizes in bytes).
    /// </summary>
    public class ClaimItemDTO : BaseDTO
    {
        public bool CollectItemBreakdown { get; set; }
        public bool UseStaticItemBreakdown { get; set; }
        public int ClaimType_RecordID { get; set; }
        public List<ClaimSubItemDTO> ClaimSubItems { get; set; }
        public List<ClaimantDTO> Claimants { get; set; }
        public string AttachmentAllowedFileExtensions { get; set; }
        public int? AttachmentMaxFileInputsCount { get; set; }
        public int? AttachmentMaxFileSize { get; set; }
    }

    public class ClaimSubItemDTO : BaseDTO
    {
        public string Name { get; set; }
    }

    public class NetworkClinicDTO : BaseDTO
    {
        public string Name { get; set; }
    }

    public class ProviderTypeDTO : BaseDTO
    {
        public string Name { get; set; }
        public bool IsDefault { get; set; }
    }
}
