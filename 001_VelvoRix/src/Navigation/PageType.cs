/*
 * Screens and actions, Logout among them, numbered in declaration order from Home (0) to
 * PrivacyPolicy (16). Inserting or reordering members changes those numbers.
 */
namespace VelvoRix.Navigation
{
    public enum PageType
    {
        Home,
        AboutMe,
        Benefits,
        Claims,
        ClaimSubmit,
        FsaStatement,
        Notifications,
        Rewards,
        Settings,
        Logout,
        PageDisplay,
        ExternalLink,
        CorrespondenceDocuments,
        ViewDocument,
        AddDocument,
        TRSDashboard,
        PrivacyPolicy
    }
}
