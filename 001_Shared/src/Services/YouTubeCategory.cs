/*
 * Enumerates video categories, each with a Description attribute whose text differs from the
 * member name for Info, Rides and Shorts.
 */
using System.ComponentModel;

namespace Shared.Services
{
    public enum YouTubeCategory
    {
        [Description("DoNotShowInApp")]
        DoNotShowInApp = 0,
        [Description("Informational")]
        Info = 1,
        [Description("Ride Video")]
        Rides = 2,
        [Description("Short")]
        Shorts = 3,
    }
}
