/*
 * Describes a notification as read-only data: identity, owner and type, message and details text,
 * due-date display, booking and planning-resource fields. Only NotificationRemindMeLater,
 * Delivered and DeliveredDate have setters, so consumers can record snooze and delivery state
 * while every other value comes from the implementer. IsItTimeToNotify takes an integer day count
 * and returns whether to notify. GetNotificationList returns further INotification instances, so
 * one notification can expose a list of others.
 */
using System;
using System.Collections.Generic;
using Shared.Enums;

namespace Shared.Interfaces
{
    public interface INotification
    {
        int Id { get; }

        string NameId { get; }

        string NotificationDetailsLastUpdated { get; }

        NotificationOwnerEnum NotificationOwner { get; }

        NotificationTypeEnum NotificationType { get; }

        string Name { get; }

        bool DaysBeforeIsCalculated { get; }

        int DaysBefore { get; }

        string MessageTitle { get; }

        string MessageDescription { get; }

        string NotificationDetailsText { get; }

        string NotificationDetailsHtml { get; }

        DateTime? NotificationRemindMeLater { get; set; }

        bool Delivered { get; set; }

        DateTime DeliveredDate { get; set; }

        bool ShowOnNotificationList { get; }

        string DateDueOnString { get; }

        bool IsImportantDate { get; }

        string BookingDateTitle { get; }

        bool IsPlanningResource { get; }

        string PlanningResourceTitle { get; }

        int PlanningResourceOrderId { get; }//this will be used to order the plannign resources when needed.

        string PlanningResourceUrl { get; }

        string GetFormatDateDue();

        bool IsItTimeToNotify(int notifyDaysOut);

        IList<INotification> GetNotificationList();

    }
}
