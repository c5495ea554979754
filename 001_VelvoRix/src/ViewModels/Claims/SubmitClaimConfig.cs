/*
 * Groups boolean switches for the claim submission form, and every flag stays false until it is
 * set.
 */
namespace VelvoRix.ViewModels.Claims
{
    public class SubmitClaimConfig
    {
        public bool ShowDocumentAttachment { get; set; }
        /// <summary>
        /// Set independently of ShowDocumentAttachment, because this class enforces no relation
        /// between the two.
        /// </summary>
        public bool RequireDocumentAttachment { get; set; }
        public bool ShowFSABalance { get; set; }
        public bool ShowDocumentAttachmentFileMaxSize { get; set; }
        public bool ShowDocumentAttachmentFileMaxCount { get; set; }
        public bool ShowDocumentAttachmentFileExtension { get; set; }
        public bool ShowReceiptNumber { get; set; }
        public bool ShowIncludeTaxIndicator { get; set; }
        public bool ShowBreakdownSection { get; set; }
        public bool ShowBreakdownSectionHeader { get; set; }
        public bool ShowClinics { get; set; }

    }
}
