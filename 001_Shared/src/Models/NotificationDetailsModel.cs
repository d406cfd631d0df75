namespace Shared.Models
{
    /// <summary>
    /// One notification detail row.
    /// </summary>
    public class NotificationDetailsModel
    {
    }
}
