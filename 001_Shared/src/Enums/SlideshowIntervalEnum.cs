/*
 * Slideshow intervals with StringValue labels; the numbers 1 to 7 are positions, not durations,
 * e.g. FiveMinute is 2.
 */
namespace Shared.Enums
{
    public enum SlideshowIntervalEnum
    {
        [StringValue("1 Min")]
        OneMinute = 1,
        [StringValue("5 Min")]
        FiveMinute = 2,
        [StringValue("15 Min")]
        FifteenMinute = 3,
        [StringValue("30 Min")]
        HalfHour = 4,
        [StringValue("1 Hr")]
        Hour = 5,
        [StringValue("12 Hrs")]
        HalfDay = 6,
        [StringValue("1 Day")]
        Day = 7
    }
}
