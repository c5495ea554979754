/*
 * Submit-claim row with the same members as IPersonalDetails but without localization.
 */
namespace VelvoRix.ViewModels.SubmitClaim
{
    public interface ISubmitClaimDetails
    {
        bool IsHeader { get; set; }

        string Type { get; set; }
    }
}
