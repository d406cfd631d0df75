/*
 * Features to vote on, with Description titles. MoreThanOneCountdown takes implicit 0 and the rest
 * are explicit 2 to 4, so 1 names no member.
 */
using System.ComponentModel;

namespace Shared.Enums
{
    public enum VotingEnum
    {
        [Description("Ability To Add More Than One Countdown")]
        MoreThanOneCountdown,
        [Description("More Premade Mini Widget Designs")]
        AddMorePremadeMiniWidgetDesigns = 2,
        [Description("More Desktop Widget Designs")]
        AddMoreDesktopWidgetDesigns = 3,
        [Description("Ability To Add Customized Notes/Reminders")]
        AbilityToAddCustomizedNotes = 4
    }
}
