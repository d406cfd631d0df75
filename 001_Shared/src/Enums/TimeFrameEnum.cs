/*
 * Time ranges 0 to 2, each with a Description display title.
 */
using System.ComponentModel;

namespace Shared.Enums
{
    public enum TimeFrameEnum
    {
        [Description("Week")]
        Week,
        [Description("Month")]
        Month,
        [Description("All Time")]
        AllTime
    }
}
