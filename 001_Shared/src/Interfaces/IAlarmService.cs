/*
 * Declares four parameterless alarm-scheduling operations; implementations decide all timing and
 * platform details.
 */
namespace Shared.Interfaces
{
    public interface IAlarmService
    {
        void SetAlarmRecalcAndSetDaysLeftStringAtMidnight();
        void SetNotificationsAlarm();
        void SetSlideshowAlarm();
        void SetDaysHoursMinuteAlarmForWidget();
    }
}
