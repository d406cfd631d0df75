/*
 * Names a family of apps, each paired through a System.ComponentModel Description with its display
 * title. Values are implicit, 0 for CountdownToTheMouse up to 15 for ChristmasCountdown, so
 * inserting or reordering a member renumbers every later one.
 */
using System.ComponentModel;

namespace Shared.Enums
{
    public enum AppNameEnum
    {
        [Description("Countdown To The Mouse WDW")]
        CountdownToTheMouse,

        [Description("Countdown To The Beach")]
        CountdownToTheBeach,

        [Description("Universal Studios Countdown")]
        UniversalStudiosCountdown,

        /// <summary>
        /// The title here shortens the member name's last word to a two-letter suffix, so a lookup
        /// by title must use the attribute text, not the name.
        /// </summary>
        [Description("Countdown To The Mouse DL")]
        CountdownToTheMouseDisneyland,

        [Description("Countdown To The Cruise")]
        CountdownToTheCruise,

        [Description("Count It Down")]
        CountItDown,

        [Description("Countdown To The Wedding")]
        CountdownToTheWedding,

        [Description("Disney Trivia")]
        DisneyTrivia,

        [Description("Birthday Countdown")]
        BirthdayCountdown,

        [Description("Countdown Widget And More")]
        CountdownWidgetAndMore,

        [Description("Dis Cruise Countdown")]
        DisCruiseCountdown,

        [Description("Holiday Countdown")]
        HolidayCountdown,

        [Description("New Year Countdown")]
        NewYearCountdown,

        [Description("Retirement Countdown")]
        RetirementCountdown,

        [Description("Vacation Countdown")]
        VacationCountdown,

        [Description("Christmas Countdown")]
        ChristmasCountdown,
    }
}
