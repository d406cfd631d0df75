/*
 * Owners 1 to 3; numerically, OnSite | OffSite equals Both.
 */
namespace Shared.Enums
{
    public enum NotificationOwnerEnum
    {
        OnSite = 1,
        OffSite = 2,
        Both = 3
    }
}
