/*
 * Explicit values skip 2 and 4, so casting either yields no member.
 */
namespace Shared.Enums
{
    public enum NotificationTypeEnum
    {
        Notification = 1,
        BlogNews = 3,
        AppReleaseNews = 5,
        FreeNotification = 6
    }
}
