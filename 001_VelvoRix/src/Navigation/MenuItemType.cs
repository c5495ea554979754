/*
 * String keys for menu item kinds. Each constant's value is spelled exactly like its name, so text
 * read at runtime can be matched with an ordinary string comparison. Because they are const, they
 * can serve as switch case labels. They also sit apart from the PageType enum, and nothing here
 * maps one onto the other.
 */
namespace VelvoRix.Navigation
{
    public static class MenuItemType
    {
        public const string DeepLinks = "DeepLinks";
        public const string HomePage = "HomePage";
        public const string AboutMePage = "AboutMePage";
        public const string ClaimsPage = "ClaimsPage";
        public const string BenefitsPage = "BenefitsPage";
        public const string RewardsPage = "RewardsPage";
        public const string SubmitClaimPage = "SubmitClaimPage";
        public const string ClaimsStatementPage = "ClaimsStatementPage";
        public const string ViewDocumentsPage = "ViewDocumentsPage";
        public const string SettingsPage = "SettingsPage";
        public const string ExternalLink = "ExternalLink";
        public const string NotificationsPage = "NotificationsPage";
        public const string CurrentEventPage = "CurrentEventPage";
        public const string RenewalEventPage = "RenewalEventPage";
        public const string JoinerEventPage = "JoinerEventPage";
    }
}
