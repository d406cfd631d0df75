/*
 * Three game modes, values 0 to 2, each with a display title.
 */
using System.ComponentModel;

namespace Shared.Enums
{
    public enum GameModeEnum
    {
        [Description("Speed")]
        Speed,
        [Description("How Many")]
        HowMany,
        [Description("Just For Fun")]
        JustForFun
    }
}
