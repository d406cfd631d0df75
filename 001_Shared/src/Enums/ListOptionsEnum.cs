/*
 * List menu actions with display titles, numbered explicitly from 1 to 8, so
 * default(ListOptionsEnum), which is 0, matches no member.
 */
using System.ComponentModel;

namespace Shared.Enums
{
    public enum ListOptionsEnum
    {
        [Description("Collapse All Groups")]
        CollapseAllGroups = 1,

        [Description("Expand All Groups")]
        ExpandAllGroups = 2,

        [Description("Add Group")]
        AddGroup = 3,

        [Description("Add Item")]
        AddItem = 4,

        [Description("Email List")]
        EmailList = 5,

        /// <summary>
        /// This and the next action differ only in scope: the current list versus every list.
        /// </summary>
        [Description("Reset This List To Predefined")]
        ResetListToPredefined = 6,

        [Description("Reset ALL Lists To Predefined")]
        ResetAllListsToPredefined = 7,

        [Description("Print Current List To PDF")]
        PrintCurrentListToPdf = 8
    }
}
