namespace Shared.Notifications.DWorldNotifications.BlogNews
{
    /// <summary>
    /// A blog post sent as a notification.
    /// </summary>
    public class BlogPostNotificationModel
    {
    }
}
