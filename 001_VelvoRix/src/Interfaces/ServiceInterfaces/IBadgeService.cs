/*
 * Declares one call that sets a badge count to a given integer.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IBadgeService
    {
        void UpdateBadgeCount(int count);
    }
}
