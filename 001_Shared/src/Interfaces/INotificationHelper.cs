/*
 * Groups notification operations behind one interface: alarm setup, building and sending
 * notifications, formatted toasts, resets, permission queries, and iOS pending-request handling.
 */
using Shared.Notifications;
using Shared.Notifications.DWorldNotifications.BlogNews;

namespace Shared.Interfaces
{
    public interface INotificationHelper
    {
        void SetNotificationAndDaysLeftAlarmsDependency();

        void DebugBuildAndSendNotificationDependency(string nameId);
        /// <summary>
        /// Two overloads accept either a NotificationBase or a BlogPostNotificationModel, so the
        /// argument type picks the overload.
        /// </summary>
        void BuildAndSendNotificationDependency(NotificationBase notification);
        void BuildAndSendNotificationDependency(BlogPostNotificationModel notification);

        void CreateFormattedToastDependency(string toastMessage);

        void DebugResetAllNotificationsDependency();
        void ResetNotificationsDependency();

        void IOSGetPendingNotificationRequestsAsyncDependency();
        /// <summary>
        /// Pending and delivered requests can be removed by one identifier or by an array of
        /// identifiers.
        /// </summary>
        void IOSRemovePendingAndDeliveredNotificationRequestsDependency(string notificationId);
        void IOSRemovePendingAndDeliveredNotificationRequestsDependency(string[] notificationIds);
        void IOSRemoveAllPendingNotificationRequestsDependency();
        void GetNotificationPermissionsDependency();

        /// <summary>
        /// The only member here that returns a value; every other member is void.
        /// </summary>
        bool IOSNotificationPermissionsIsGrantedDependency();
    }
}
