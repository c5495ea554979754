/*
 * Registered as the Android badge service; pushes the count to the launcher icon through
 * ShortcutBadger using the Forms context.
 */
using ME.Leolin.Shortcutbadger;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(VelvoRix.Android.BadgeService))]

namespace VelvoRix.Android
{
    public class BadgeService: IBadgeService
	{
		public void UpdateBadgeCount(int count)
		{
            ShortcutBadger.ApplyCount(Forms.Context, count);
        }
	}
}
