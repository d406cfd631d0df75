/*
 * Declares fetching notification detail models; both parameters are optional and default to null
 * and true.
 */
using Shared.Models;
using System.Collections.Generic;

namespace Shared.Interfaces
{
    public interface INotificationDetailsService2
    {
        List<NotificationDetailsModel> GetNotificationDetails(string renderNotificationName = null, bool hideShowOnNotificationList = true);
    }
}
