namespace Shared.Notifications
{
    /// <summary>
    /// Base of the notifications the platform sends.
    /// </summary>
    public class NotificationBase
    {
    }
}
