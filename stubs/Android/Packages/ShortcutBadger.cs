// Stands in for ShortcutBadger (ME.Leolin.Shortcutbadger): the launcher badge, keeping its last count.
namespace ME.Leolin.Shortcutbadger
{
    public static class ShortcutBadger
    {
        /// <summary>
        /// The count on the launcher icon; 0 when removed.
        /// </summary>
        public static int Count { get; private set; }

        public static bool ApplyCount(global::Android.Content.Context context, int badgeCount)
        {
            Count = badgeCount;
            return true;
        }

        public static bool RemoveCount(global::Android.Content.Context context)
        {
            Count = 0;
            return true;
        }
    }
}
